/*
 * Validates ExImageTable rows in the same way as the other Ex table rules, and converts image data
 * for those rows. The table-level Validate raises SyncTable and then checks each row. The
 * row-level Validate skips deleted, detached and unchanged rows, and for other rows sets the id,
 * status and update kind, requires a taxon, rewrites the provider text and resolves the license
 * code. Each OpenAndPrepImageData overload copies the row's same-named columns and their errors
 * into a new ImageTableRow, lets ImageHandler fill that row from a file name, stream or image, and
 * then copies the same-named columns back.
 */
using System;
using System.Data;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Regler för tabell 'ExImageTable'.
    /// </summary>
    public class ExImageTableRules : global::Caltevan.Data.Rules.DataTableRules
    {
        #region Events

        /// <summary>
        /// Synkronisering av tabell.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;

        /// <summary>
        /// Synkronisering av rad.
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;
        #endregion


        /// <summary>
        /// Generator för unika ID-nummer.
        /// </summary>
        private global::Caltevan.Data.Rules.IdGen idGen = new global::Pellavo.Data.Rules.IdGen();

        /// <summary>
        /// Objektstransformationer som skall göras vid val av fil.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// Validerar hela tabellen.
        /// </summary>
        public override void Validate(global::Caltevan.Data.Access.DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            // The cast throws InvalidCastException for any table type other than ExImageTable.
            ExImageTable dt = (ExImageTable)dtBase;
            if (SyncTable != null)
                SyncTable(dtBase, new EventArgs());

            // Each row goes through the row-level Validate below, using the same settings and
            // lookup data.
            for (int i = 0; i < dt.Count; i++)
                Validate(dbSettings, dt[i], lookupDataSet);
        }

        /// <summary>
        /// Validates one row, records problems as column errors, and fills in the id, defaults and
        /// license columns.
        /// </summary>
        public override void Validate(global::Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExImageTableRow rw = (ExImageTableRow)rwBase;

            // Clearing errors first and then committing the edit makes each run start from the
            // row's current values.
            if (rw.HasErrors) rw.ClearErrors();
            rw.EndEdit();

            // A deleted row's values cannot be read, so the row is left before SyncRow is raised.
            if (rw.RowState == DataRowState.Deleted)
                return;

            if (SyncRow != null)
                SyncRow(rw, new EventArgs());

            // SyncRow handlers may have deleted or removed the row, so its state is checked again.
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
                return;

            // Unchanged rows are not validated, and their earlier errors have already been
            // cleared.
            if (rw.RowState == DataRowState.Unchanged)
                return;

            // *** Original row state is Added or Modified ***

            #region Init lookup data

            UserCredDataSet userCredDataSet = (UserCredDataSet)lookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
            CodeDataSet codeDataSet = (CodeDataSet)lookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName);

            // collID scopes the license lookup to the collection of the current credentials.
            object collID = UserCredDataSetRules.CollID(userCredDataSet);

            #endregion

            #region Kolumnvalidering

            // ExItemID
            if (Convert.IsDBNull(rw.ValExItemID) ||
                Convert.ToInt32(rw.ValExItemID) < 0)
                rw.ValExItemID = idGen.NextId(dbSettings, rw.Table);

            // ExItemStatus
            if (Convert.IsDBNull(rw.ValExItemStatus))
                rw.ValExItemStatus = ExItemStatusType.None;

            // ExUpdKind
            if (Convert.IsDBNull(rw.ValExUpdKind))
                rw.ValExUpdKind = ExUpdKindType.None;
            // The update kind is checked together with the image id. A failure marks the column
            // but does not stop validation.
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValImageID))
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());

            // Inget mer att göra vid borttagning
            if (rw.ValExUpdKind.Equals((int)ExUpdKindType.Delete))
                return;

            #region License

            EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColLicenseCode, rw.Table.ColLicenseID);
            EmptyField.ClearAllEmptyMarks(rw);
            // A taxon is always required. With neither id, both columns are marked. With only
            // ObjectID, TaxonID is marked. With TaxonID set, no error is added.
            if (!Field.HasValue(rw.ValObjectID) &&
                !Field.HasValue(rw.ValTaxonID))
            {
                rw.SetColumnError(rw.Table.ColObjectID, ValueMissingText());
                rw.SetColumnError(rw.Table.ColTaxonID, ValueMissingText());
            }
            else if (Field.HasValue(rw.ValObjectID) &&
                !Field.HasValue(rw.ValTaxonID))
                rw.SetColumnError(rw.Table.ColTaxonID, ValueMissingText());

            #endregion

            // A missing status is stored as the int value of Full.
            if (!Field.HasValue(rw.ValStatusType)) rw.ValStatusType = (int)ImageStatusType.Full;

            #region Provider

            if (Field.HasValue(rw.ValProvider))
            {
                string provider = Field.ToString(rw.ValProvider);
                // The two replacements run in this order, so "milj" becomes "miljö" and then
                // "miljökan". Text that already holds "miljökan" is first reduced to "milj", so
                // the result stays the same on each run.
                provider = provider.Replace("miljökan", "milj");
                provider = provider.Replace("milj", "miljö");
                provider = provider.Replace("miljö", "miljökan");
                // The rewritten text is written back even when no replacement changed it.
                rw.ValProvider = provider;
            }

            #endregion

            #region License

            if (Field.HasValue(rw.ValLicenseCode) ||
                Field.HasValue(rw.ValLicenseID))
            {
                CodeListTableRow clRow = null;

                // A license code is used for the lookup first. The id is used only when no code is
                // set.
                if (Field.HasValue(rw.ValLicenseCode))
                {
                    clRow = CodeListTableRules.FindCode(codeDataSet, collID, rw.ValLicenseCode,
                        CodeListType.LicenseType);
                }
                else
                {
                    clRow = CodeListTableRules.FindID(codeDataSet, collID, rw.ValLicenseID,
                        CodeListType.LicenseType);
                }

                if (clRow != null)
                {
                    // A found code-list row sets both columns, so the id and code always match
                    // after validation.
                    rw.ValLicenseID = clRow.ValCodeID;
                    rw.ValLicenseCode = clRow.ValCodeValue;
                }
                else
                    rw.SetColumnError(rw.Table.ColLicenseCode, ValueInvalidText());
            }

            #endregion

            #endregion

            // Rows with update kind Delete return earlier and never reach PostValidate.
            PostValidate(rw);
        }

        #region Bild metoder

        /// <summary>
        /// Builds a temporary ImageTableRow that ImageHandler can work on, because ImageHandler
        /// takes that row type rather than the Ex row.
        /// </summary>
        public static void OpenAndPrepImageData(Pellavo.Data.Common.ExImageTableRow rw, string filename, int megapix, string imagedate)
        {
            Pellavo.Data.Common.ImageTable tbImage = new Pellavo.Data.Common.ImageTable();
            Pellavo.Data.Common.ImageTableRow rwImage = tbImage.NewRow();
            // The current values go in first, so ImageHandler starts from the row's data instead
            // of a blank row.
            CopyColumnValues(rw, rwImage);
            ImageHandler.OpenAndPrepImageData(rwImage, filename, megapix, imagedate);
            // Copying back moves the values and errors that ImageHandler set onto the Ex row.
            CopyColumnValues(rwImage, rw);
        }

        /// <summary>
        /// Works like the file-name overload, but ImageHandler reads the image from the given
        /// stream.
        /// </summary>
        public static void OpenAndPrepImageData(Pellavo.Data.Common.ExImageTableRow rw, System.IO.Stream stream, int megapix, string imagedate)
        {
            Pellavo.Data.Common.ImageTable tbImage = new Pellavo.Data.Common.ImageTable();
            Pellavo.Data.Common.ImageTableRow rwImage = tbImage.NewRow();
            CopyColumnValues(rw, rwImage);
            ImageHandler.OpenAndPrepImageData(rwImage, stream, megapix, imagedate);
            CopyColumnValues(rwImage, rw);
        }

        /// <summary>
        /// Works like the file-name overload, but ImageHandler starts from an image already in
        /// memory.
        /// </summary>
        public static void OpenAndPrepImageData(Pellavo.Data.Common.ExImageTableRow rw, System.Drawing.Image img, int megapix, string imagedate)
        {
            Pellavo.Data.Common.ImageTable tbImage = new Pellavo.Data.Common.ImageTable();
            Pellavo.Data.Common.ImageTableRow rwImage = tbImage.NewRow();
            CopyColumnValues(rw, rwImage);
            ImageHandler.OpenAndPrepImageData(rwImage, img, megapix, imagedate);
            CopyColumnValues(rwImage, rw);
        }

        /// <summary>
        /// Only columns whose names exist in both tables are copied, and other target columns are
        /// left as they are. The error text is copied too, so an empty error on the source clears
        /// the error on the target column.
        /// </summary>
        private static void CopyColumnValues(Pellavo.Data.Common.ExImageTableRow from, Pellavo.Data.Common.ImageTableRow to)
        {
            Pellavo.Data.Common.ExImageTable tbFrom = from.Table;
            Pellavo.Data.Common.ImageTable tbTo = to.Table;
            foreach (DataColumn colFrom in tbFrom.Columns)
            {
                if (tbTo.Columns.Contains(colFrom.ColumnName))
                {
                    DataColumn colTo = tbTo.Columns[colFrom.ColumnName];
                    to[colTo] = from[colFrom];
                    to.SetColumnError(colTo, from.GetColumnError(colFrom));
                }
            }
        }

        /// <summary>
        /// This is the reverse copy. It uses the same name matching and also carries the error text
        /// back to the Ex row.
        /// </summary>
        private static void CopyColumnValues(Pellavo.Data.Common.ImageTableRow from, Pellavo.Data.Common.ExImageTableRow to)
        {
            Pellavo.Data.Common.ImageTable tbFrom = from.Table;
            Pellavo.Data.Common.ExImageTable tbTo = to.Table;
            foreach (DataColumn colFrom in tbFrom.Columns)
            {
                if (tbTo.Columns.Contains(colFrom.ColumnName))
                {
                    DataColumn colTo = tbTo.Columns[colFrom.ColumnName];
                    to[colTo] = from[colFrom];
                    to.SetColumnError(colTo, from.GetColumnError(colFrom));
                }
            }
        }

        #endregion
    }
}
