/*
 * Provides the data set rules for store catalogs. It registers the rules for the catalog item
 * table and the catalog item view, and stamps each synchronised row with the current user's
 * initials. When a catalog edition is still in preparation, SeekData first rebuilds that catalog's
 * items from the store's stock items, then performs the normal seek. FinishCatalog and
 * UpdateEmptyCatalogItem pass work to StoreAccess; after a successful finish, FinishCatalog
 * refreshes the edition table and clears the catalog data set.
 */
using System;
using System.Data;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Access;

namespace Pellavo.Data.Rules
{
	public class StoreCatalogDataSetRules : DataSetRules
	{
		#region constructor

		public StoreCatalogDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet) 
			: base(dbSettings, lookupDataSet)
		{
			// Rules are registered by base table or view name, which ties each rules object to its
			// table.
			this.AddTableRules(CatalogItemTable.BaseTableName, new CatalogItemTableRules());
			this.AddTableRules(CatalogItem01View.BaseViewName, new CatalogItem01ViewRules());
		}

		public override void PrepareData(DataSet dsBase, bool clear)
		{
			base.PrepareData(dsBase, clear);
		}

		bool _lockModified = false;
		protected override void OnSyncTable(DataTable tbl, EventArgs e)
		{
		}
		protected override void OnSyncRow(DataRow rw, EventArgs e)
		{
			UserCredDataSet dsUser = (UserCredDataSet) this.LookupDataSet.GetDataSet(UserCredDataSetRules.CDataSetName);
			string by = UserCredDataSetRules.UserInit(dsUser);
			// LockModified is passed on to Misc.SetModified together with the user's initials.
			Misc.SetModified(rw, by, this.LockModified);
		}

		public bool LockModified
		{
			get {return _lockModified;}
			set {_lockModified=value;}
		}

		#endregion

		#region fill, seek and typecheck functions

		public override void FillData(DataSet dsBase)
		{
			StoreCatalogDataSet ds = (StoreCatalogDataSet) dsBase;

			base.FillData(ds);
		}
		public override void SeekData(DataSet ds, DataRow rw, string order)
		{
			StoreCatalogDataSet dsCat = ds as StoreCatalogDataSet;
			CatalogItem01ViewRow rwCatitem = rw as CatalogItem01ViewRow;

			// A seek without both a store ID and a catalog ID loads nothing and leaves the data
			// set as it is.
			if (! Field.HasValue(rwCatitem.ValStoreID))
				return;
			if (! Field.HasValue(rwCatitem.ValCatID))
				return;

			// make a fake record
			CatalogEditionTable tblCatedit = new CatalogEditionTable();
			CatalogEditionTableRow rwCatedit = tblCatedit.NewRow();
			// If the catalog edition is not found, the seek is skipped entirely.
			if (DataTableRules.LookupData(base.DbSettings, tblCatedit, rwCatitem.ValCatID, rwCatedit))
			{
				// if status is started, the data are incomplete
				// app then needs to create catalogitem table from the stockitem table
				if (rwCatedit.ValStatus.Equals((int) CatalogStatusType.InPrep))
				{
					int storeid = Convert.ToInt32(rwCatitem.ValStoreID);
					int catid = Convert.ToInt32(rwCatitem.ValCatID);
                    LoadAuxiliaryData(storeid, catid, dsCat);
				}

				base.SeekData(dsCat, rwCatitem, order);
			}
		}

		/// <summary>
		/// Create catalog items
		/// Create entries in CatalogItemTable using StockItemTable as a base
		/// </summary>
		private void LoadAuxiliaryData(int storeid, int catid, StoreCatalogDataSet ds)
		{
			string sql;
			int id;

			// clear existing entries
			string tbStock = SqlBuilder.GetSourceTable(CodeDataSet.StockItemTableName, base.DbSettings.TableMapping);
			string tbCat = SqlBuilder.GetSourceTable("CatalogItemTable", base.DbSettings.TableMapping);
			sql = "SELECT * FROM " + catid.ToString() + " TABLE OF " + tbCat;
			ds.CatalogItemTable.Clear();
			
			// get new from db
			this.SeekData(ds.CatalogItemTable, sql);
			if (ds.CatalogItemTable.Count > 0) 
				this.DeleteData(ds, ds.CatalogItemTable);

			// get catalog items from store items
			sql = "SELECT * FROM ONLY " + storeid.ToString() + " TABLE OF " + tbStock 
				+ " LEFT JOIN " + catid.ToString()
				+ " ORDER BY val_segnr, val_colsortid";
			ds.StockItemTable.Clear();
			this.SeekData(ds.StockItemTable, sql);
			if (ds.StockItemTable.Count > 0)
			{
				// create new catalog items based on stock items
				IdGen idGen = new IdGen();
				// Reserves a block of IDs sized to the stock item count, then numbers the rows
				// locally. Example: for 3 stock items with NextId returning 100, the IDs are 100,
				// 101 and 102.
				idGen.Increment = ds.StockItemTable.Count;
				id = (int) idGen.NextId(base.DbSettings, ds.CatalogItemTable);
				// Clears the table so the new rows start in an empty table.
				ds.CatalogItemTable.Clear();
				foreach (StockItemTableRow rwStock in ds.StockItemTable)
				{
					CatalogItemTableRow rwCatitem = ds.CatalogItemTable.NewRow();
					rwCatitem.ValCatItemID = id++;
					// Each new item starts with its alternative ID equal to its own ID and is not
					// marked as used.
					rwCatitem.ValAltCatItemID = rwCatitem.ValCatItemID;
					rwCatitem.ValCatID = catid;
					rwCatitem.ValStockID = rwStock.ValStockID;
					rwCatitem.ValUseItem = false;
					ds.CatalogItemTable.AddRow(rwCatitem);
				}
				this.StoreData(ds, ds.CatalogItemTable);
			}

			// Both tables are cleared so that only the following base seek fills the data set.
			ds.StockItemTable.Clear();
			ds.CatalogItemTable.Clear();
		}

		/// <summary>
		/// Finish a started catalog edition
		/// </summary>
		public bool FinishCatalog(StoreCodeDataSet dsCode, int catID, StoreCatalogDataSet dsCat)
		{
			bool bOk = false;

			// make a fake record using existing table code
			CatalogEditionTable tblCatedit = new CatalogEditionTable();
			CatalogEditionTableRow rwCatedit = tblCatedit.NewRow();
			// Returns false when the edition does not exist, is not in preparation, or the finish
			// call fails.
			if (! DataTableRules.LookupData(base.DbSettings, tblCatedit, catID, rwCatedit))
				return bOk;

			// call finish if the status is started
			if (rwCatedit.ValStatus.Equals((int) CatalogStatusType.InPrep))
			{
				int storeid = Convert.ToInt32(rwCatedit.ValStoreID);
				// The using block disposes the access object even if the finish call throws.
				using (StoreAccess sa = new Pellavo.Data.Access.StoreAccess(base.DbSettings))
				{
					bOk = sa.FinishCatalog(storeid, catID);
				}
				// refresh edition table
				if (bOk)
				{
					// After a successful finish, the edition table is refilled so it shows the new
					// status, and the catalog data set is cleared.
					DataSetRules.FillDataDirect(base.DbSettings, dsCode, dsCode.CatalogEditionTable, null);
					dsCat.Clear();
				}
			}
			return bOk;
		}

		public bool UpdateEmptyCatalogItem(int catID, int emptyStockID, int altItemID, int altNewItemID)
		{
			using (StoreAccess sa = new Pellavo.Data.Access.StoreAccess(base.DbSettings))
			{
				return sa.UpdateEmptyCatalogItem(catID, emptyStockID, altItemID, altNewItemID);
			}
		}

		protected override void Typecheck(DataSet dsBase)
		{
			// The cast throws if the data set is not a StoreCatalogDataSet.
			StoreCatalogDataSet ds = (StoreCatalogDataSet) dsBase;
		}

		#endregion

	}
}
