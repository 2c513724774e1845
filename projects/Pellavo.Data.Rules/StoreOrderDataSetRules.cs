/*
 * Registers rules for order slips and the order item view, and keeps one order slip row ready for
 * editing. PrepareData remembers the current slip's CatID before the base preparation and gives it
 * to a new blank slip, so the catalog survives a reset. Row sync stamps the user value and copies
 * cascading parent key values into child rows, falling back to the first order slip. CompleteAll
 * passes work to StoreAccess for an edition whose status is 1.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;
using Pellavo.Data.Access;

// Web services
using Pellavo.Data.Rules.WebStore;


namespace Pellavo.Data.Rules
{
	public class StoreOrderDataSetRules : DataSetRules
	{
		#region Ctor

		public StoreOrderDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet) : 
			base(dbSettings, lookupDataSet)
		{
			// Add rules for all tables
			AddTableRules("OrderSlip", new OrderSlipTableRules());
			AddTableRules(OrderItem01View.BaseViewName, new OrderItem01ViewRules());
		}

		#endregion

		#region Prepare

		public override void PrepareData(DataSet dsBase, bool clear)
		{

			// The CatID must be read before base.PrepareData, which may clear the slip table. For
			// example, a slip with CatID 12 is followed by a blank slip that again carries CatID
			// 12.
			StoreOrderDataSet ds = (StoreOrderDataSet)dsBase;
			object objCatID = DBNull.Value;
			if (ds.OrderSlipTable.Count > 0)
			{
				objCatID = ds.OrderSlipTable[0].ValCatID;
			}

			base.PrepareData(dsBase, clear);
			
			// A new slip is added only when preparation leaves the table empty. Without a prior
			// slip, its CatID is DBNull.
			if (ds.OrderSlipTable.Rows.Count == 0)
			{
				OrderSlipTableRow row;

				row = ds.OrderSlipTable.NewRow();
				row.ValCatID = objCatID;
				ds.OrderSlipTable.AddRow(row);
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

			StoreOrderDataSet ds = (StoreOrderDataSet) rw.Table.DataSet;
			// OrderSlipTable[0] is the fallback parent for child rows that have no parent row yet,
			// so the slip table must hold a row when any row is synced.
			OrderSlipTableRow rwp = ds.OrderSlipTable[0];
			foreach (DataRelation relatedTable in rw.Table.ParentRelations)
			{
				// Only relations with cascading updates are followed. Each parent key value is
				// copied into the child column when they differ, and the parent found becomes the
				// next fallback.
				if (relatedTable.ChildKeyConstraint != null && relatedTable.ChildKeyConstraint.UpdateRule == Rule.Cascade)
				{
					DataRow rwNext = rw.GetParentRow(relatedTable);
					if (rwNext == null)
						rwNext = rwp;

					for (int i = 0; i < relatedTable.ParentColumns.Length; i++)
					{
						if (!rw[relatedTable.ChildColumns[i]].Equals(rwNext[relatedTable.ParentColumns[i]]))
							rw[relatedTable.ChildColumns[i]] = rwNext[relatedTable.ParentColumns[i]];
					}

					rwp = rwNext as OrderSlipTableRow;
				}
			}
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
			StoreOrderDataSet ds = (StoreOrderDataSet)dsBase;
			base.FillData(ds);
		}

		#endregion

		#region Web

		/// <summary>
		/// Returns the count from StoreAccess.CompleteAll, or 0 when the edition is missing or its
		/// status is not 1. Convert.ToInt32 throws for a catID that is not numeric.
		/// </summary>
		public int CompleteAll(object catID)
		{
			int nCount = 0;

			CatalogEditionTable tblEdition = new CatalogEditionTable();
			CatalogEditionTableRow rwEdition = tblEdition.NewRow();
			if (!DataTableRules.LookupData(DbSettings, tblEdition, catID, rwEdition))
				return 0;	// shouldn't happen...

			if (rwEdition.ValStatus.Equals(1))
			{
				StoreAccess access = new StoreAccess(DbSettings);
				try
				{
					int nCatID = Convert.ToInt32(catID);
					nCount = access.CompleteAll(nCatID);
				}
				finally
				{
					access.Dispose();
				}

			}
			return nCount;
		}

		#endregion

		#region Typecheck

		protected override void Typecheck(DataSet dsBase)
		{
			StoreOrderDataSet ds = (StoreOrderDataSet)dsBase;
		}

		#endregion

	}
}
