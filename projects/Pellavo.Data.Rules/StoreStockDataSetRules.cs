/*
 * Registers the StockItem table rules and keeps one stock item row ready for editing. PrepareData
 * only guarantees a blank row. PrepareKeepData also carries five fields from the current first row
 * (store, stock type, material type, collector and collection date) into the new blank row.
 * CreateStockItemFullText passes the text building to StockItemTableRules with this object's
 * DbSettings. Row syncs stamp the current user's value through Misc.SetModified.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public class StoreStockDataSetRules : DataSetRules
	{
		#region Ctor

		public StoreStockDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet) : 
			base(dbSettings, lookupDataSet)
		{
			// Add rules for all tables
			AddTableRules("StockItem", new StockItemTableRules());
		}

		#endregion

		#region Prepare

		public override void PrepareData(DataSet dsBase, bool clear)
		{
			StoreStockDataSet ds = (StoreStockDataSet)dsBase;

			base.PrepareData(dsBase, clear);
			
			// A blank row is added only when the base preparation leaves the table empty, so
			// existing rows are kept as they are.
			if (ds.StockItemTable.Rows.Count == 0)
			{
				StockItemTableRow row = ds.StockItemTable.NewRow();
				ds.StockItemTable.AddRow(row);
			}
		}

		/// <summary>
		/// The values are captured before base.PrepareData because that call may clear the table.
		/// If rows remain afterwards, no row is added and the captured values go unused.
		/// </summary>
		public void PrepareKeepData(DataSet dsBase, bool clear)
		{
			StoreStockDataSet ds = (StoreStockDataSet)dsBase;

			StockItemTableRow row;
			object objStoreID = DBNull.Value;
			object objStockTypeID = DBNull.Value;
			object objMatTypeID = DBNull.Value;
			object objCollector = DBNull.Value;
			object objCollDate = DBNull.Value;
			// With an empty table all five carried values stay DBNull, and the new row starts
			// blank.
			if (ds.StockItemTable.Count > 0)
			{
				// Keep some data...
				objStoreID = ds.StockItemTable[0].ValStoreID;
				objStockTypeID = ds.StockItemTable[0].ValStockTypeID;
				objMatTypeID = ds.StockItemTable[0].ValMatTypeID;
				objCollector = ds.StockItemTable[0].ValCollector;
				objCollDate = ds.StockItemTable[0].ValCollDate;
			}

			base.PrepareData(dsBase, clear);
			if (ds.StockItemTable.Rows.Count == 0)
			{
				row = ds.StockItemTable.NewRow();
				row.ValStoreID = objStoreID;
				row.ValStockTypeID = objStockTypeID;
				row.ValMatTypeID = objMatTypeID;
				row.ValCollector = objCollector;
				row.ValCollDate = objCollDate;
				ds.StockItemTable.AddRow(row);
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
			StoreStockDataSet ds = (StoreStockDataSet)dsBase;
			base.FillData(ds);
		}

		#endregion

		#region CreateFullItemText

		/// <summary>
		/// A null row gives an empty string instead of an exception. Any other row is passed on
		/// together with this object's DbSettings.
		/// </summary>
		public string CreateStockItemFullText(StockItemTableRow rw)
		{
			if (rw == null)
				return string.Empty;

			return StockItemTableRules.CreateStockItemFullText(DbSettings, rw);
		}

		#endregion

		#region Typecheck

		protected override void Typecheck(DataSet dsBase)
		{
			StoreStockDataSet ds = (StoreStockDataSet)dsBase;
		}

		#endregion
	}
}
