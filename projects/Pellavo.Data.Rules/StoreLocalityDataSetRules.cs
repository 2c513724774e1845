/*
 * Registers the StockLocality table rules and keeps exactly one working row ready for editing.
 * PrepareData adds a blank StockLocality row whenever the table is empty after the base
 * preparation. DeleteData and CanDeleteData pass the delete question and the delete itself to
 * StoreAccess. After a delete the data set is prepared again with clearing, and it starts over
 * with one blank row. Row syncs stamp the current user's value via Misc.SetModified.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;
using Pellavo.Data.Access;

namespace Pellavo.Data.Rules
{
	public class StoreLocalityDataSetRules : DataSetRules
	{
		#region Ctor

		public StoreLocalityDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet) : 
			base(dbSettings, lookupDataSet)
		{
			// Add rules for all tables
			AddTableRules("StockLocality", new StockLocalityTableRules());
		}

		#endregion

		#region Prepare

		public override void PrepareData(DataSet dsBase, bool clear)
		{
			base.PrepareData(dsBase, clear);
			
			StoreLocalityDataSet ds = (StoreLocalityDataSet)dsBase;
				StockLocalityTableRow row;
			// A blank row is added only when preparation leaves the table empty, so an existing
			// row is kept as is.
			if (ds.StockLocalityTable.Rows.Count == 0)
			{
				row = ds.StockLocalityTable.NewRow();
				ds.StockLocalityTable.AddRow(row);
			}
		}

		#endregion

		#region SyncData

		protected override void OnSyncTable(DataTable tbl, EventArgs e)
		{
		}

		private bool m_lockModified;

		protected override void OnSyncRow(DataRow rw, EventArgs e)
		{
			UserCredDataSet dsCAC = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDS");
			string strUser = UserCredDataSetRules.UserInit(dsCAC);
			Misc.SetModified(rw, strUser, m_lockModified);
		}

		public bool LockModified
		{
			get { return m_lockModified; }
			set { m_lockModified = value; }
		}

		#endregion

		#region Fill

		public override void FillData(DataSet dsBase)
		{
			StoreLocalityDataSet ds = (StoreLocalityDataSet)dsBase;
			base.FillData(ds);

		}

		#endregion

		#region DeleteData

		/// <summary>
		/// Deletes by the LocID of the table's first row, so dt must hold at least one row or dt[0]
		/// throws. It always returns true, and database errors propagate as exceptions instead of a
		/// false result.
		/// </summary>
		public bool DeleteData(StoreLocalityDataSet ds, StockLocalityTable dt, object itemidTo)
		{

			StockLocalityTableRow row;
			StoreAccess access = new StoreAccess(DbSettings);
			try
			{
				row = dt[0];
				access.DeleteStockLocality(row.ValLocID, itemidTo);

			}
			finally
			{
				access.Dispose();
			}
			// Re-preparing with clear set reset the data set, which then ends up holding a single
			// blank row again.
			PrepareData (ds, true);
			return true;
		}

		#endregion

		#region CanDeleteRow

		/// <summary>
		/// Opens a short-lived StoreAccess just for this query and disposes it in finally, whether
		/// or not the query throws.
		/// </summary>
		public bool CanDeleteData(object itemid)
		{
			StoreAccess access = new StoreAccess(DbSettings);
			try
			{
				return access.CanDeleteStockLocality(itemid);
			}
			finally
			{
				access.Dispose();
			}
		}

		#endregion

		#region Typecheck

		protected override void Typecheck(DataSet dsBase)
		{
			StoreLocalityDataSet ds = (StoreLocalityDataSet)dsBase;
		}

		#endregion

	}
}
