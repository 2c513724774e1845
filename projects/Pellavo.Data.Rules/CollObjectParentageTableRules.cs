using System;
using System.Data;

using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {
	/// Class that contains rules for the CollObjectParentageTable DataTable
	///<summary>
	/// Class that contains rules for the CollObjectParentageTable DataTable
	///</summary>
	public class CollObjectParentageTableRules : DataTableRules {
        public CollObjectParentageTableRules() :
            base() {
        }

        /// <summary>
        /// Fires whenever <see cref="Validate(DbSettings,DataTable,ILookupDataSet)" />
        /// validates a whole DataTable
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;

        /// <summary>
        /// Fires whenever <see cref="Validate(DbSettings,DataRow,ILookupDataSet)" />
        /// validates a single DataRow
        /// </summary>
        public override event TableRulesSyncRowEventHandler SyncRow;

        /// <summary>
        /// Formats the search (where) keys before the SELECT operation, 
        /// e.g. trims leading signs of unique IDs.
        /// <para>
        /// Normally, there is nothing to do here, e.g. often search arguments can be
        /// used as-is for database query
        /// </para>
        /// </summary>
        /// <param name="rwBase">The row that represents the search criteria</param>
        /// <remarks>
        /// Normally, there is nothing to do here, e.g. often search arguments 
        /// can be used as-is for database query
        /// </remarks>		
        public override void FormatSeek(DataRow rwBase) {
            // No formatting is usually done when reading values			
        }

        /// <summary>
        /// Validates a dataTable and all it's rows against business logic rules			
        /// </summary>
        /// <param name="dbSettings">Database settings for validation against the underlying database</param>
        /// <param name="dtBase">The DataTable that the rules should be validated against</param>
        /// <param name="lookupDataSet">Lookup dataset for validation against data is found outside the current table</param>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
            CollObjectParentageTable dt;
            dt = (CollObjectParentageTable)dtBase;
            // Empty rows are removed before SyncTable fires and before the loop, so neither
            // handlers nor per-row rules see them.
            CleanInvalidRows(dt);
            if (SyncTable != null) SyncTable(dt, new EventArgs());

            // all rows

            for (int i = 0; i < dt.Count; i++) {
                // The loop reads dt.Count on each pass, so rows removed earlier in
                // CleanInvalidRows are not visited.
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }

        /// <summary>
        /// Validates a single DataRow against business logic rules
        /// </summary>
        /// <param name="dbSettings">Database settings for validation against the underlying database</param>
        /// <param name="rwBase">The DataRow that the rules should be validated against</param>
        /// <param name="lookupDataSet">Lookup dataset for validation against data is found outside the current table</param>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
            CollObjectParentageTableRow rw;
            rw = (CollObjectParentageTableRow)rwBase;

            if (rw.HasErrors) rw.ClearErrors();

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted) return;

            if (SyncRow != null) SyncRow(rw, new EventArgs());

            if (
                rw.RowState == DataRowState.Deleted ||
                rw.RowState == DataRowState.Detached ||
                rw.RowState == DataRowState.Unchanged
            ) return;

            // An item cannot be its own first parent.
            if (Field.HasValue(rw.ValObjectID1) && rw.ValObjectID1.Equals(rw.ValObjectID))
                rw.SetColumnError(rw.Table.ColObjectID1, DataTableRules.ValueInvalidText());

            // A second parent needs a first parent, and it cannot be the item itself.
            if (Field.HasValue(rw.ValObjectID2)) {
                if (rw.ValObjectID2.Equals(rw.ValObjectID)) rw.SetColumnError(rw.Table.ColObjectID2, DataTableRules.ValueInvalidText());

                if (!Field.HasValue(rw.ValObjectID1))
                    rw.SetColumnError(rw.Table.ColObjectID1, DataTableRules.ValueInvalidText());
            }

            // A sex value without its parent is cleared, so it does not outlive a removed parent
            // ID.
            if (!Field.HasValue(rw.ValObjectID1)) rw.ValSex1 = Convert.DBNull;
            if (!Field.HasValue(rw.ValObjectID2)) rw.ValSex2 = Convert.DBNull;

            // The first parent defaults to female when no sex is given.
            if (Field.HasValue(rw.ValObjectID1) && !Field.HasValue(rw.ValSex1)) rw.ValSex1 = ParentSexType.Female;

            if (Field.HasValue(rw.ValObjectID2)) {
                if (!Field.HasValue(rw.ValSex2) && Field.HasValue(rw.ValSex1)) {
                    // The second parent defaults to male only when the first is female; otherwise
                    // it stays empty.
                    if ((ParentSexType)rw.ValSex1 == ParentSexType.Female) rw.ValSex2 = ParentSexType.Male;
                }
            }

            // Certainty flags always end up non-null; false is the default.
            if (!Field.HasValue(rw.ValCertain1)) rw.ValCertain1 = false;
            if (!Field.HasValue(rw.ValCertain2)) rw.ValCertain2 = false;

            PostValidate(rw);
        }

        /// <summary>
        /// Removes all empty rows from the CollObjectParentageTable
        /// </summary>
        /// <param name="dt">The CollObjectParentageTable instance to process</param>
        private static void CleanInvalidRows(CollObjectParentageTable dt) {
            // The loop runs backwards because removing a row moves the rows after it down by one
            // index.
            for (int i = dt.Count - 1; i >= 0; i--) {
                CollObjectParentageTableRow rw;
                rw = (CollObjectParentageTableRow)dt.Rows[i];

                if (rw.RowState != DataRowState.Deleted && IsInvalidRow(rw)) {
                    // Rows from the database are marked deleted so the delete reaches storage.
                    // Newly added rows are removed outright, because they were never stored.
                    if (rw.RowState != DataRowState.Added)
                        rw.Delete();
                    else
                        rw.Table.RemoveRow(rw);
                }
            }
        }

        /// <summary>
        /// Checks if a CollObjectParentageTableRow is valid
        /// </summary>
        /// <param name="rw">The CollObjectParentageTableRow instance to check</param>
        /// <returns><c>True</c> if the row is empty</returns>
        private static bool IsInvalidRow(CollObjectParentageTableRow rw) {
            bool isInvalid;
            isInvalid = true;

            // The owning item ID and the registration and modification audit columns are ignored.
            // A row that holds only these counts as empty.
            DataColumn[] arExceptColumns = new[] { rw.Table.ColObjectID, rw.Table.ColRegInit, rw.Table.ColRegDate, rw.Table.ColModInit, rw.Table.ColModDate };
            bool isExceptColumn;
            foreach (DataColumn colCheck in rw.Table.Columns) {
                isExceptColumn = false;
                foreach (DataColumn colExcept in arExceptColumns) {
                    if (colCheck.Equals(colExcept)) {
                        isExceptColumn = true;
                        break;
                    }
                }

                if (!isExceptColumn) {
                    // A certainty flag counts only when its parent ID is set; a default false
                    // alone does not keep a row.
                    if (colCheck.Equals(rw.Table.ColCertain1) && !Field.HasValue(rw.ValObjectID1)) continue;
                    if (colCheck.Equals(rw.Table.ColCertain2) && !Field.HasValue(rw.ValObjectID2)) continue;

                    if (Field.HasValue(rw[colCheck])) {
                        isInvalid = false;
                        break;
                    }
                }
            }

            return isInvalid;
        }

        /// <summary>
        /// Checks if a CollObjectParentageTable instance has any changes
        /// </summary>
        /// <param name="dt">The CollObjectParentageTable instance to process</param>
        /// <returns><c>True</c> if the table has any changes</returns>
        public static bool HasChanges(CollObjectParentageTable dt) {
            bool hasChanges = false;

            foreach (CollObjectParentageTableRow rw in dt) {
                // Empty rows are skipped, so an empty row that was added alone does not count as a
                // change.
                if (!IsInvalidRow(rw)) hasChanges = DataSetRules.HasChanges(rw, true);
                if (hasChanges) break;
            }

            return hasChanges;
        }
	} // Class
} // Namespace
