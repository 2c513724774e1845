/*
 * Validation rules for image data: ImageDataSetRules registers one ImageTableRules for the image
 * table and stamps modification details on rows synced through it. ImageTableRules.Validate(table)
 * raises SyncTable once and then validates each row by index. Per row it clears errors, commits
 * edits, raises SyncRow, and stops on deleted, detached or unchanged rows. Otherwise it assigns an
 * id, checks the object and taxon links, normalises the provider, loads or checks the full image,
 * and fills defaults before PostValidate. Static helpers fetch single image columns from the
 * database and detect changes while ignoring the full image column.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ImageDataSetRules : DataSetRules
    {
        public ImageDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            // Image rules are registered under the image table's name.
            AddTableRules(ImageTable.BaseTableName, new ImageTableRules());
        }

        public override void PrepareData(DataSet dsBase, bool clear)
        {
            base.PrepareData(dsBase, clear);
        }

        protected override void OnSyncTable(System.Data.DataTable tbl, EventArgs e) { }

        /// <summary>
        /// Looks up the current user's initials from the UserCredDataSet and passes them, along
        /// with LockModified, to Misc.SetModified for the row being synced.
        /// </summary>
        protected override void OnSyncRow(DataRow rw, EventArgs e)
        {
            string username = Pellavo.Data.Rules.UserCredDataSetRules.UserInit((UserCredDataSet)LookupDataSet.GetDataSet("UserCredDataSet"));
            Misc.SetModified(rw, username, this.LockModified);
        }

        #region Abstract Methods

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _lockModified = false;
        /// <summary>
        /// Flag forwarded to Misc.SetModified on every synced row; it starts as false.
        /// </summary>
        public bool LockModified
        {
            get { return _lockModified; }
            set { _lockModified = value; }
        }

        public override void FillData(DataSet dsBase)
        {
            ImageDataSet ds = (ImageDataSet)dsBase;
            base.FillData(ds);
        }

        /// <summary>
        /// Only casts, so a data set that is not an ImageDataSet throws InvalidCastException here.
        /// </summary>
        protected override void Typecheck(DataSet dsBase)
        {
            ImageDataSet ds = (ImageDataSet)dsBase;

        }
        #endregion
    }

    public class ImageTableRules : DataTableRules
    {
        public ImageTableRules()
        {
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IdGen _idgen = new IdGen();

        private TableRulesSyncTableEventHandler _syncTable;
        /// <summary>
        /// Explicit accessors keep the handlers in private delegate fields, so Validate can test
        /// them for null and call them directly.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable
        {
            add { _syncTable = (TableRulesSyncTableEventHandler)System.Delegate.Combine(_syncTable, value); }
            remove { _syncTable = (TableRulesSyncTableEventHandler)System.Delegate.Remove(_syncTable, value); }
        }

        private TableRulesSyncRowEventHandler _syncRow;
        public override event TableRulesSyncRowEventHandler SyncRow
        {
            add { _syncRow = (TableRulesSyncRowEventHandler)System.Delegate.Combine(_syncRow, value); }
            remove { _syncRow = (TableRulesSyncRowEventHandler)System.Delegate.Remove(_syncRow, value); }
        }

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ImageTable dt = (ImageTable)dtBase;
            if (_syncTable != null)
            {
                _syncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < dt.Count; i++)
            {
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }

        /// <summary>
        /// The order matters: errors are cleared first so that only this pass's errors remain, and
        /// EndEdit commits any pending edit so that RowState reflects it before it is tested.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ImageTableRow rw = (ImageTableRow)rwBase;

            // Initiate
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            // SyncRow handlers may edit, delete or detach the row, so RowState is checked again
            // after they run.
            if (_syncRow != null)
            {
                _syncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
            {
                return;
            }

            // Unchanged rows skip every check and default below, including id generation.
            if (rw.RowState == DataRowState.Unchanged)
            {
                return;
            }

            // A null or negative ImageID is treated as not yet assigned; for example, a new row
            // with ImageID -1 receives NextId's value.
            if (Convert.IsDBNull(rw.ValImageID) || Convert.ToInt32(rw.ValImageID) < 0)
            {
                rw.ValImageID = _idgen.NextId(dbSettings, rw.Table);
            }

            // TaxonID is effectively required: if both are missing, both columns get an error; if
            // only TaxonID is missing, it alone gets one; a TaxonID without an ObjectID passes.
            if (!Field.HasValue(rw.ValObjectID) && !Field.HasValue(rw.ValTaxonID))
            {
                rw.SetColumnError(rw.Table.ColObjectID, ValueMissingText());
                rw.SetColumnError(rw.Table.ColTaxonID, ValueMissingText());
            }
            else if (Field.HasValue(rw.ValObjectID) && (!Field.HasValue(rw.ValTaxonID)))
            {
                rw.SetColumnError(rw.Table.ColTaxonID, ValueMissingText());
            }

            if (Field.HasValue(rw.ValProvider))
            {
                string vendor = Field.ToString(rw.ValProvider);

                // The replacements run in sequence, so the first one's output feeds the second,
                // and both earlier spellings end up as the same final text.
                vendor = vendor.Replace("MG_computers", "eco_computers");
                vendor = vendor.Replace("eco_computers", "ECO_computers");

                rw.ValProvider = vendor;
            }

            // On a row that is not new, a null full image can mean it was never loaded; it is
            // fetched from the database when GetColUpdate returns true for that column.
            if (Convert.IsDBNull(rw.ValImageFull) && rw.RowState != DataRowState.Added)
            {
                if (DataTableRules.GetColUpdate(rw.Table.ColImageFull))
                {
                    rw.ValImageFull = GetImage(dbSettings, rw);
                }

                // AllowDBNull applies to the whole column, so it is relaxed for this row's null
                // and tightened only when OtherRowHasNull finds no other row holding null.
                rw.Table.ColImageFull.AllowDBNull = true;
            }
            else if (!OtherRowHasNull(rw, rw.Table.ColImageFull))
            {
                rw.Table.ColImageFull.AllowDBNull = false;
            }

            if (!System.Convert.IsDBNull(rw.ValImageFull))
            {
                // The stored size is the byte count of the image array, so a 2048-byte image gives
                // 2048.
                rw.ValImageSizeByte = ((byte[])rw.ValImageFull).Length;
            }

            if (!Caltevan.Data.Rules.DatePartial.IsValid(rw.ValImageDate))
            {
                rw.SetColumnError(rw.Table.ColImageDate, ValueInvalidText());
            }

            if (!Field.HasValue(rw.ValStatusType))
            {
                // Rows without a status get status type 2.
                rw.ValStatusType = 2;
            }

            if (!Field.HasValue(rw.ValImageUuid))
            {
                // A UUID is assigned only while the field is empty, so later validations keep it.
                rw.ValImageUuid = System.Guid.NewGuid().ToString();
            }

            // Update 
            PostValidate(rw);
        }

        /// <summary>
        /// Reads only the full image column for this row through a short-lived DataSetAccess and
        /// returns that value from the row GetFieldData hands back.
        /// </summary>
        public static object GetImage(DbSettings dbSettings, ImageTableRow rw)
        {
            using (DataSetAccess dataAccess = new DataSetAccess(dbSettings))
            {
                rw = (ImageTableRow)dataAccess.GetFieldData(rw, new DataColumn[] { rw.Table.ColImageFull });
            }

            return rw.ValImageFull;
        }

        /// <summary>
        /// Same single-column fetch as GetImage, but for the thumbnail column.
        /// </summary>
        public static object GetImageThumb(DbSettings dbSettings, ImageTableRow rw)
        {
            using (DataSetAccess dataAccess = new DataSetAccess(dbSettings))
            {
                rw = (ImageTableRow)dataAccess.GetFieldData(rw, new DataColumn[] { rw.Table.ColImageThumb });
            }

            return rw.ValImageThumb;
        }

        /// <summary>
        /// Stops at the first row with changes. For Modified rows it compares each column except
        /// the full image, so a row whose only change is a loaded image does not count. Rows in any
        /// other non-Unchanged state use DataSetRules.HasChanges(rw, true).
        /// </summary>
        public static bool HasChanges(ImageTable dt)
        {
            bool hasChanges = false;
            bool isFound;
            DataColumn[] excludeColumns = new DataColumn[] { dt.ColImageFull };
            foreach (ImageTableRow rw in dt)
            {
                if (rw.RowState == DataRowState.Unchanged)
                {
                    continue;
                }

                if (rw.RowState != DataRowState.Modified)
                {
                    hasChanges = DataSetRules.HasChanges(rw, true);
                }
                else
                {
                    foreach (DataColumn col in rw.Table.Columns)
                    {
                        isFound = false;
                        foreach (DataColumn exCol in excludeColumns)
                        {
                            if (col.Equals(exCol))
                            {
                                isFound = true;
                                break;
                            }
                        }

                        if (!isFound && Field.HasChanged(rw, col))
                        {
                            hasChanges = true;
                            break;
                        }
                    }
                }

                if (hasChanges)
                {
                    break;
                }
            }

            return hasChanges;
        }
    }
}
