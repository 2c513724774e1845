/*
 * Data-set rules for the single-row LocalityDataSet, registering LocalityTableRules for its table.
 * PrepareData guarantees the table holds at least one row, which DeleteData depends on when it
 * reads dt[0]. Row sync stamps modification data using the current user's initials, found in the
 * lookup UserCredDataSet, together with the LockModified flag. Deletion and the can-delete check
 * go through CodeAccess, and a successful deletion re-prepares the data set.
 */
using System;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Access;
using Caltevan.Data.Access;

namespace Pellavo.Data.Rules
{
	public class LocalityDataSetRules : DataSetRules
	{
		public LocalityDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			this.AddTableRules(LocalityTable.BaseTableName, new LocalityTableRules());
		}

		public override void PrepareData(System.Data.DataSet dsBase, bool clear)
		{
			base.PrepareData(dsBase, clear);

			LocalityDataSet ds = (LocalityDataSet)dsBase;

			// Ensures the table is never empty after preparation, so code that reads row 0 always
			// finds one.
			if (ds.LocalityTable.Rows.Count == 0) { ds.LocalityTable.AddRow(ds.LocalityTable.NewRow()); }
		}

		/// <summary>
		/// Syncronize table
		/// </summary>
		/// <param name="tbl"></param>
		/// <param name="e"></param>
		protected override void OnSyncTable(System.Data.DataTable tbl, EventArgs e) { }

		protected override void OnSyncRow(System.Data.DataRow rw, EventArgs e)
		{
			// The lookup set must already hold a UserCredDataSet; the cast fails otherwise.
			UserCredDataSet credDS = (UserCredDataSet)this.LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
			string userInit = UserCredDataSetRules.UserInit(credDS);
			Misc.SetModified(rw, userInit, this.LockModified);
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool mLockModified;

		#region Public methods
		public bool LockModified
		{
			get { return mLockModified; }
			// Passed to Misc.SetModified on every synced row.
			set { mLockModified = value; }
		}

		public override void FillData(System.Data.DataSet dsBase)
		{
			LocalityDataSet ds = (LocalityDataSet)dsBase;

			base.FillData(ds);
		}

		public bool DeleteData(LocalityDataSet ds, LocalityTable dt, object itemidTo)
		{
			CodeAccess access = new CodeAccess(this.DbSettings);
			try
			{
				LocalityTableRow row = dt[0];
				// Deletes the locality whose ID is in the first row, passing itemidTo through to
				// CodeAccess unchanged.
				access.DeleteLocality(row.ValLocID, itemidTo);
			}
			finally { access.Dispose(); }

			// Clears and re-prepares the data set, which leaves one fresh empty row. Returns true
			// whenever no exception was thrown.
			this.PrepareData(ds, true);

			return true;
		}

		public bool CanDeleteData(object itemid)
		{
			CodeAccess access = new CodeAccess(this.DbSettings);
			try { return access.CanDeleteLocality(itemid); }
			finally { access.Dispose(); }
		}

		protected override void Typecheck(System.Data.DataSet dsBase)
		{
			// The cast throws InvalidCastException when the data set is not a LocalityDataSet.
			LocalityDataSet ds = (LocalityDataSet)dsBase;
		}
		#endregion
	}
}
