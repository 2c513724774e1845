/*
 * Registers rules for four store code tables (CatalogEdition, StockItemType, StockMaterial,
 * StoreConfig) and adds data-set level steps on top of DataSetRules. Each synchronized row is
 * stamped through Misc.SetModified with the current user's value and the LockModified flag. A
 * successful save of the StoreConfig table is followed by a rebuild of the catalog edition full
 * text. Two static helpers build row filter expressions from the StoreConfig table for callers
 * that filter store data by collector.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public class StoreCodeDataSetRules : DataSetRules
	{
		#region Ctor

		public StoreCodeDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet) :			base(dbSettings, lookupDataSet)
		{
			// Add rules for all tables
			AddTableRules("CatalogEdition", new CatalogEditionTableRules());
			AddTableRules("StockItemType", new StockItemTypeTableRules());
			AddTableRules("StockMaterial", new StockMaterialTableRules());
			AddTableRules("StoreConfig", new StoreConfigTableRules());
		}

		#endregion

		#region Prepare

		public override void PrepareData(DataSet dsBase, bool clear)
		{
			base.PrepareData(dsBase, clear);
		}

		#endregion

		#region SyncData

		protected override void OnSyncTable(DataTable tbl, EventArgs e)
		{
		}

		private bool m_lockModified;

		/// <summary>
		/// Runs for each synchronized row. It expects the lookup to hold a UserCredDataSet under
		/// the name UserCredDS, and any other data set there fails the cast.
		/// </summary>
		protected override void OnSyncRow(DataRow rw, EventArgs e)
		{
			UserCredDataSet dsCAC = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDS");
			string strUser = UserCredDataSetRules.UserInit(dsCAC);
			Misc.SetModified(rw, strUser, m_lockModified);
		}

		/// <summary>
		/// Read by OnSyncRow on every row sync and passed on to Misc.SetModified, so set it before
		/// validation starts for it to take effect.
		/// </summary>
		public bool LockModified
		{
			get { return m_lockModified; }
			set { m_lockModified = value; }
		}

		#endregion

		#region Fill

		public override void FillData(DataSet dsBase)
		{
			StoreCodeDataSet ds = (StoreCodeDataSet)dsBase;
			base.FillData(ds);
		}

		#endregion

		#region StoreData

		public override bool StoreData(DataSet dsBase, DataTable dt)
		{
			StoreCodeDataSet ds = (StoreCodeDataSet)dsBase;
			bool bDataSaved = base.StoreData(ds, dt);

			// The edition rebuild runs only after a save that returned true and only for the
			// StoreConfig table. Other tables and failed saves skip it, and the base result is
			// returned unchanged either way.
			if (bDataSaved && dt.TableName == ds.StoreConfigTable.TableName)
			{
				// Also update the full textfield in CatalogEdition 
				// due to changed name...
				CatalogEditionTableRules.UpdateEditionFull(DbSettings, ds);
			}
			
			return bDataSaved;
		}

		#endregion

		#region Filters

		/// <summary>
		/// Builds a row filter that matches rows of the given collector plus rows with no
		/// collector. For collID 7 it gives "CollID IN(7) OR CollID IS NULL" with the actual column
		/// name.
		/// </summary>
		static public string StoreConfigFilter(StoreCodeDataSet ds, object collID)
		{
			StoreConfigTable tbl = ds.StoreConfigTable;
			return tbl.ColCollID.ColumnName + " IN(" +
				Field.ToString(collID) + ") OR " +
				tbl.ColCollID.ColumnName + " IS NULL";
		}

		/// <summary>
		/// Lists the StoreID of every config row whose CollID does not equal collID and ORs in rows
		/// with no StoreID. With no such rows it returns an empty string rather than a filter.
		/// </summary>
		static public string StoreIDFilter(StoreCodeDataSet ds, object collID)
		{
			StoreConfigTable tbl = ds.StoreConfigTable;
			string strFilter = string.Empty;
			int nPkCount = 0;
			foreach (StoreConfigTableRow row in tbl)
			{
				// object.Equals compares boxed values, so a DBNull CollID never matches and that
				// store is listed. A boxed int 7 also does not equal a boxed long 7, so the type
				// passed in must match the column's type.
				if (!row.ValCollID.Equals(collID))
				{
					if (nPkCount > 0)
						strFilter += ",";
					strFilter += Field.ToString(row.ValStoreID);
					nPkCount++;
				}
			}
			// Example: for rows (StoreID 1, CollID 7), (2, 8), (3, null) and collID 7, stores 2
			// and 3 are collected and wrapped as "<StoreID column> IN(2,3) OR <StoreID column> IS
			// NULL".
			if (strFilter.Length > 0)
				strFilter = tbl.ColStoreID.ColumnName + " IN(" + strFilter +
					")" + " OR "+ tbl.ColStoreID.ColumnName + " IS NULL";
			return strFilter;
		}

		#endregion

		#region Typecheck

		/// <summary>
		/// The cast alone checks the type: a data set of any other type throws
		/// InvalidCastException.
		/// </summary>
		protected override void Typecheck(DataSet dsBase)
		{
			StoreCodeDataSet ds = (StoreCodeDataSet)dsBase;
		}

		#endregion

	}
}
