/*
 * Validates the rows of an ExCollObjectParentageTable by the same sequence used for the other
 * ExColl tables: SyncTable first, then each row. Each row has its errors cleared and its edit
 * committed, and its state is checked before and after SyncRow. It then gets defaults and an
 * update kind check. When the update kind is not None, two collection objects are resolved through
 * direct database seeks within the user's collection, matching by accession number and year or by
 * object ID. Two sex columns are each kept in step with their text type column. PostValidate
 * finishes the row.
 */
using System;
using System.Data;

using Pellavo.Data.Common;
using Pellavo.Data.Access;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules {
	public class ExCollObjectParentageTableRules : DataTableRules {

		#region Events

		/// <summary>
		/// Backing delegates for SyncTable and SyncRow; Delegate.Combine and Remove keep every
		/// subscriber.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TableRulesSyncTableEventHandler SyncTableEvent;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TableRulesSyncRowEventHandler SyncRowEvent;

		public override event TableRulesSyncTableEventHandler SyncTable {
			add { SyncTableEvent = (TableRulesSyncTableEventHandler)Delegate.Combine(SyncTableEvent, value); }
			remove { SyncTableEvent = (TableRulesSyncTableEventHandler)Delegate.Remove(SyncTableEvent, value); }
		}

		public override event TableRulesSyncRowEventHandler SyncRow {
			add { SyncRowEvent = (TableRulesSyncRowEventHandler)Delegate.Combine(SyncRowEvent, value); }
			remove { SyncRowEvent = (TableRulesSyncRowEventHandler)Delegate.Remove(SyncRowEvent, value); }
		}

		#endregion

		/// <summary>
		/// Source of new ExItemID values for rows whose ID is null or negative.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IdGen idgen = new IdGen();

		#region Functions

		public override void FormatSeek(System.Data.DataRow rwBase) {
		}

		/// <summary>
		/// SyncTable is raised once before the rows are validated by index; the cast throws for any
		/// other table type.
		/// </summary>
		public override void Validate(DbSettings dbSettings, System.Data.DataTable dtBase, ILookupDataSet lookupDataSet) {
			ExCollObjectParentageTable tb = (ExCollObjectParentageTable)dtBase;

			if (SyncTableEvent != null)
				SyncTableEvent(dtBase, new EventArgs());

			for (int i = 0; i < tb.Count; i++)
				Validate(dbSettings, tb[i], lookupDataSet);
		}
		
		public override void Validate(DbSettings dbSettings, System.Data.DataRow rwBase, ILookupDataSet lookupDataSet) {

			ExCollObjectParentageTableRow dr = (ExCollObjectParentageTableRow)rwBase;
			if (dr.HasErrors)
				dr.ClearErrors();

			// Commits pending edits so the RowState checks below see them.
			dr.EndEdit();

			if (dr.RowState == DataRowState.Deleted)
				return;

			if (SyncRowEvent != null)
				SyncRowEvent(dr, new EventArgs());

			// Rechecked because SyncRow handlers may have deleted or detached the row.
			if (dr.RowState == DataRowState.Deleted || dr.RowState == DataRowState.Detached)
				return;

			if (dr.RowState == DataRowState.Unchanged)
				return;

			// The user credential set supplies the CollID used to scope both object seeks.
			UserCredDataSet userCredDs = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");

			if (Convert.IsDBNull(dr.ValExItemID) || Convert.ToInt32(dr.ValExItemID) < 0)
				dr.ValExItemID = idgen.NextId(dbSettings, dr.Table);
			if (Convert.IsDBNull(dr.ValExItemStatus))
				dr.ValExItemStatus = ExItemStatusType.None;
			if (Convert.IsDBNull(dr.ValExUpdKind))
				dr.ValExUpdKind = ExUpdKindType.None;

			// The extra true argument is passed only in this table's update kind check; a failure
			// marks the column and validation continues.
			if (!ExJobTableRules.IsUpdateKindValid(dr.ValExUpdKind, dr.ValObjectID, true))
				dr.SetColumnError(dr.Table.ColExUpdKind, DataTableRules.ValueInvalidText());

			// Comparing as Int32 ends validation for a None update kind; the object and sex checks
			// do not run.
			if (Convert.ToInt32(dr.ValExUpdKind) == (int)ExUpdKindType.None)
				return;

			EmptyField.ClearEmptyMarkWithColumn(dr, dr.Table.ColSexType1, dr.Table.ColSex1);
			EmptyField.ClearEmptyMarkWithColumn(dr, dr.Table.ColSexType2, dr.Table.ColSex2);

			EmptyField.ClearAllEmptyMarks(dr);

			// Validate CollObject 01
			if (Field.HasValue(dr.ValAccNo1) || Field.HasValue(dr.ValObjectID1)) {
				// A fresh CollectionSeekDataSet for each lookup keeps rows found for object 1 out
				// of the search for object 2.
				CollObject02View collView = new CollectionSeekDataSet().CollObject02View;
				OptimizeTableSearch(collView, true, false, new DataColumn[] { collView.ColObjectID, collView.ColAccYear, collView.ColAccNo });
				// Emptied so that only rows returned by this seek are counted.
				collView.Clear();
				CollObject02ViewRow objRow = null;

				CollObject02ViewRow searchRow = collView.NewRow();
				// The search row carries the criteria: the user's CollID plus either the accession
				// number or the object ID.
				searchRow.ValCollID = UserCredDataSetRules.CollID(userCredDs);
				// The accession number takes precedence over ObjectID1; the year is added only
				// when present, so a number alone may match several years.
				if (Field.HasValue(dr.ValAccNo1)) {
					searchRow.ValAccNo = dr.ValAccNo1;
					if (Field.HasValue(dr.ValAccYear1))
						searchRow.ValAccYear = dr.ValAccYear1;
				}
				else
					searchRow.ValObjectID = dr.ValObjectID1;

				// Results are sorted by AccYear ascending, then AccNo, and the first is taken:
				// AccNo 15 with no year, matching 2019 and 2021, resolves to 2019.
				DataSetRules.SeekDataDirect(dbSettings, collView, searchRow, collView.ColAccYear.ColumnName + ",ASC;"	+ collView.ColAccNo.ColumnName);

				if (collView.Count > 0)
					objRow = collView[0];

				// All three fields are overwritten from the match, so a row found by ObjectID1
				// also gets its year and number filled in.
				if (objRow != null) {
					dr.ValObjectID1 = objRow.ValObjectID;
					dr.ValAccYear1 = objRow.ValAccYear;
					dr.ValAccNo1 = objRow.ValAccNo;
				}
				else {
					// Errors go on the year and number columns even when the lookup was by object
					// ID.
					dr.SetColumnError(dr.Table.ColAccYear1, DataTableRules.ValueInvalidText());
					dr.SetColumnError(dr.Table.ColAccNo1, DataTableRules.ValueInvalidText());
				}
			}

			// Validate CollObject 02
			if (Field.HasValue(dr.ValAccNo2) || Field.HasValue(dr.ValObjectID2)) {
				// Same lookup as object 1, for the second object's columns.
				CollObject02View collView = new CollectionSeekDataSet().CollObject02View;
				OptimizeTableSearch(collView, true, false, new DataColumn[] { collView.ColObjectID, collView.ColAccYear, collView.ColAccNo });
				collView.Clear();
				CollObject02ViewRow objRow = null;

				CollObject02ViewRow searchRow = collView.NewRow();
				searchRow.ValCollID = UserCredDataSetRules.CollID(userCredDs);
				if (Field.HasValue(dr.ValAccNo2)) {
					searchRow.ValAccNo = dr.ValAccNo2;
					if (Field.HasValue(dr.ValAccYear2))
						searchRow.ValAccYear = dr.ValAccYear2;
				}
				else
					searchRow.ValObjectID = dr.ValObjectID2;

				DataSetRules.SeekDataDirect(dbSettings, collView, searchRow, collView.ColAccYear.ColumnName + ",ASC;"	+ collView.ColAccNo.ColumnName);

				if (collView.Count > 0)
					objRow = collView[0];

				if (objRow != null) {
					dr.ValObjectID2 = objRow.ValObjectID;
					dr.ValAccYear2 = objRow.ValAccYear;
					dr.ValAccNo2 = objRow.ValAccNo;
				}
				else {
					dr.SetColumnError(dr.Table.ColAccYear2, DataTableRules.ValueInvalidText());
					dr.SetColumnError(dr.Table.ColAccNo2, DataTableRules.ValueInvalidText());
				}
			}
			
			// The text type wins: SexType1 is parsed case-insensitively into ParentSexType; a
			// parse failure clears Sex1 and marks SexType1.
			if (Field.HasValue(dr.ValSex1) || Field.HasValue(dr.ValSexType1)) {
				if (Field.HasValue(dr.ValSexType1)) {
					try { dr.ValSex1 = Enum.Parse(typeof(ParentSexType), Field.ToString(dr.ValSexType1), true); }
					catch { dr.ValSex1 = Convert.DBNull; }
					if (!Field.HasValue(dr.ValSex1))
						dr.SetColumnError(dr.Table.ColSexType1, DataTableRules.ValueInvalidText());
				}
				else {
					// With only Sex1 set, its number is cast to ParentSexType and its name written
					// to SexType1; a value that cannot be converted to Int32 marks SexType1
					// instead.
					try { dr.ValSexType1 = ((ParentSexType)Convert.ToInt32(dr.ValSex1)).ToString(); }
					catch { dr.SetColumnError(dr.Table.ColSexType1, DataTableRules.ValueInvalidText()); }
				}
			}

			// Same pairing as Sex1 and SexType1, applied to the second pair.
			if (Field.HasValue(dr.ValSex2) || Field.HasValue(dr.ValSexType2)) {
				if (Field.HasValue(dr.ValSexType2)) {
					try { dr.ValSex2 = Enum.Parse(typeof(ParentSexType), Field.ToString(dr.ValSexType2), true); }
					catch { dr.ValSex2 = Convert.DBNull; }
					if (!Field.HasValue(dr.ValSex2))
						dr.SetColumnError(dr.Table.ColSexType2, DataTableRules.ValueInvalidText());
				}
				else {
					try { dr.ValSexType2 = ((ParentSexType)Convert.ToInt32(dr.ValSex2)).ToString(); }
					catch { dr.SetColumnError(dr.Table.ColSexType2, DataTableRules.ValueInvalidText()); }
				}
			}

			// Set some common values
			this.PostValidate(dr);
		}

		#endregion

	}
}
