using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules of the PermitTable: a new permit gets its id, and its full name is built from its number, issuer and date.
    /// </summary>
    public class PermitTableRules : DataTableRules
    {
        private IdGen _idGen = new IdGen();

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            PermitTable tbl = (PermitTable)dtBase;
            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < tbl.Count; i++)
            {
                Validate(dbSettings, tbl[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            PermitTableRow rw = (PermitTableRow)rwBase;
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (SyncRow != null)
            {
                SyncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached || rw.RowState == DataRowState.Unchanged)
            {
                return;
            }

            if (Convert.IsDBNull(rw.ValPermitID) || Convert.ToInt32(rw.ValPermitID) < 0)
            {
                rw.ValPermitID = _idGen.NextId(dbSettings, rw.Table);
            }

            if (!Field.HasValue(rw.ValPermitNumber))
            {
                rw.SetColumnError(rw.Table.ColPermitNumber, ValueMissingText());
            }

            if (!DatePartial.IsValid(Field.ToString(rw.ValPermitDate)))
            {
                rw.SetColumnError(rw.Table.ColPermitDate, ValueInvalidText());
            }

            // A document name needs its content.
            if (Field.HasValue(rw.ValDocFilename) && !Field.HasValue(rw.ValDocContent) && rw.RowState == DataRowState.Added)
            {
                rw.SetColumnError(rw.Table.ColDocFilename, ValueInvalidText());
            }

            // Built last, because CreateFullName returns an empty name once any column error has
            // been set.
            rw.ValPermitFullName = CreateFullName(rw);

            PostValidate(rw);
        }

        /// <summary>
        /// Joins the permit number, the issuer and the date, e.g. "12/2020, County Board, 20200115";
        /// returns empty when the row has errors or no number.
        /// </summary>
        public static string CreateFullName(PermitTableRow rw)
        {
            if (rw.HasErrors || !Field.HasValue(rw.ValPermitNumber))
            {
                return string.Empty;
            }

            string result = Field.ToString(rw.ValPermitNumber);
            if (Field.HasValue(rw.ValPermitIssuer))
            {
                result += ", " + Field.ToString(rw.ValPermitIssuer);
            }
            if (Field.HasValue(rw.ValPermitDate))
            {
                result += ", " + Field.ToString(rw.ValPermitDate);
            }
            return result;
        }

        /// <summary>
        /// Reads the permit's document content from the database into the row.
        /// </summary>
        public static void GetDocument(DbSettings dbSettings, PermitTableRow rw)
        {
            using (DataSetAccess dsAccess = new DataSetAccess(dbSettings))
            {
                dsAccess.GetFieldData(rw, new DataColumn[] { rw.Table.ColDocContent });
            }
        }
    }

    /// <summary>
    /// Rules of the PermitTypeTable: each type of a permit names its code.
    /// </summary>
    public class PermitTypeTableRules : DataTableRules
    {
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            PermitTypeTable tbl = (PermitTypeTable)dtBase;
            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < tbl.Count; i++)
            {
                Validate(dbSettings, tbl[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            PermitTypeTableRow rw = (PermitTypeTableRow)rwBase;
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (SyncRow != null)
            {
                SyncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached || rw.RowState == DataRowState.Unchanged)
            {
                return;
            }

            if (!Field.HasValue(rw.ValPermitCodeID))
            {
                rw.SetColumnError(rw.Table.ColPermitCodeID, ValueMissingText());
            }

            PostValidate(rw);
        }
    }
}
