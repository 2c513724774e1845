/*
 * Fetches order baskets from a web store service into the local database and keeps basket item
 * rows keyed to their baskets during sync. GetWebOrderBasket looks up the catalog edition and its
 * store configuration, calls the service for the orders as XML, and loads them into a fresh
 * StoreOrderBasketDataSet. Baskets that already exist locally are marked unchanged so that only
 * new ones are inserted. After a successful save, every received basket ID is reported back to the
 * service. Row sync stamps the user value and then copies cascading parent key values into child
 * rows.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using System.Collections.Generic;

// Web services
using System.Xml;
using Pellavo.Data.Rules.WebStore;
using System.Net;

namespace Pellavo.Data.Rules
{
	public class StoreOrderBasketDataSetRules : DataSetRules
	{
		#region Ctor

		public StoreOrderBasketDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet) : 
			base(dbSettings, lookupDataSet)
		{
			// Add rules for all tables
			AddTableRules("OrderBasket", new OrderBasketTableRules());
			AddTableRules("OrderBasketItem", new OrderBasketItemTableRules());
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

		protected override void OnSyncRow(DataRow rw, EventArgs e)
		{
			UserCredDataSet dsCAC = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDS");
			string strUser = UserCredDataSetRules.UserInit(dsCAC);
			Misc.SetModified(rw, strUser, m_lockModified);

			// Force update of related records

			StoreOrderBasketDataSet ds = (StoreOrderBasketDataSet) rw.Table.DataSet;
			// OrderBasketTable[0] is the fallback parent, so the table must hold a row when any
			// row is synced.
			OrderBasketTableRow rwp = ds.OrderBasketTable[0];
			foreach (DataRelation relatedTable in rw.Table.ParentRelations)
			{
				// Only relations with cascading updates are followed. For each one the parent key
				// columns are copied into the matching child columns.
				if (relatedTable.ChildKeyConstraint != null && relatedTable.ChildKeyConstraint.UpdateRule == Rule.Cascade)
				{
					// When the row has no parent row yet, the previous fallback parent is used.
					// For example, a new item row without a BasketID receives the BasketID of the
					// first basket row.
					DataRow rwNext = rw.GetParentRow(relatedTable);
					if (rwNext == null)
						rwNext = rwp;

					for (int i = 0; i < relatedTable.ParentColumns.Length; i++)
					{
						// Values are written only when they differ, so rows whose keys already
						// match are not touched again.
						if (!rw[relatedTable.ChildColumns[i]].Equals(rwNext[relatedTable.ParentColumns[i]]))
							rw[relatedTable.ChildColumns[i]] = rwNext[relatedTable.ParentColumns[i]];
					}

					rwp = rwNext as OrderBasketTableRow;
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
			StoreOrderBasketDataSet ds = (StoreOrderBasketDataSet)dsBase;
			base.FillData(ds);
		}

		#endregion

		#region Web

		/// <summary>
		/// Returns the number of baskets new to the local database that were saved. It returns 0
		/// when the edition is missing or its status is not 1, when no store config exists, when
		/// the service returns no baskets, or when the save fails.
		/// </summary>
		public int GetWebOrderBasket(object catID)
		{
			StoreOrderBasketDataSet ds;
			int nCount = 0;

			StoreCodeDataSet dsCode = (StoreCodeDataSet)LookupDataSet.GetDataSet("StoreCodeDS");

			// Get collector edition

			CatalogEditionTable tblEdition = new CatalogEditionTable();
			CatalogEditionTableRow rwEdition = tblEdition.NewRow();

			if (!DataTableRules.LookupData(DbSettings, tblEdition, catID, rwEdition))
				return 0;	// shouldn't happen...

			// Equals on the boxed status is true only for a boxed int 1, so a status of another
			// numeric type also returns 0 here.
			if (!rwEdition.ValStatus.Equals(1))
				return 0;

			// Get store config	

			StoreConfigTable tblConfig = dsCode.StoreConfigTable;
			StoreConfigTableRow rwConfig = tblConfig.NewRow();

			// Fills rwConfig from the database using the edition's StoreID. The URL, UUID and
			// password for the service calls all come from this row.
			if (!DataTableRules.LookupData(DbSettings, tblConfig, rwEdition.ValStoreID, rwConfig))
			{
				// error: There is no store configuration for the catalog. Check the Store Config and the collector's part of the Store Code.
				return 0;
			}

			// ServicePointManager settings are process-wide, so this changes the allowed TLS
			// protocols for every later connection in the process, not only this one.
			System.Net.ServicePointManager.SecurityProtocol =
				SecurityProtocolType.Tls | SecurityProtocolType.Tls12;

			WebStoreWS ws = new WebStoreWS();
			ws.Url = Field.ToString(rwConfig.ValWSUrl);
			ws.Proxy = WebRequest.GetSystemWebProxy();
			if (ws.Proxy != null)
				ws.Proxy.Credentials = CredentialCache.DefaultCredentials;
			// The timeout is in milliseconds, so 120000 allows two minutes per call.
			ws.Timeout = 120000;

			XmlNode nodeData = ws.GetOrdersXML
				(UuidConvert.ToUuidKey(Field.ToString(rwConfig.ValStoreUuid)), 
				Convert.ToInt32(rwEdition.ValCatID),
				Field.ToString(rwConfig.ValWSPassword),
				true);

			if (nodeData != null)
			{
				ds = new StoreOrderBasketDataSet();
				string strNamespace = ds.Namespace;

				// The data set's namespace is set to the XML node's namespace for the read so that
				// elements match the tables. It is then restored to its own value.
				ds.Namespace = nodeData.NamespaceURI;
				ds.ReadXml(new XmlNodeReader(nodeData), XmlReadMode.IgnoreSchema);
				ds.Namespace = strNamespace;

				if (ds.OrderBasketTable.Count == 0)
					return 0;

				// check local edition

				StoreOrderBasketDataSet dsLocal = new StoreOrderBasketDataSet();
				OrderBasketTableRow rwLocal = dsLocal.OrderBasketTable.NewRow();
				SeekData(dsLocal, rwLocal, null);

				List<int> keys = new List<int>();
				foreach (OrderBasketTableRow row in ds.OrderBasketTable)
				{
					// A basket already stored locally is marked unchanged together with its items.
					// The save then does not insert them again, and they are not counted.
					if (DataTableRules.LookupData(DbSettings, dsLocal.OrderBasketTable, row.ValBasketID, null))
					{
						row.AcceptChanges();

						foreach (OrderBasketItemTableRow itemrow in ds.OrderBasketItemTable)
						{
							if (itemrow.ValBasketID.Equals(row.ValBasketID))
								itemrow.AcceptChanges();
						}
					}
					else
					{
						nCount++;
					}

					// Every received basket ID goes into keys, old ones included. With three
					// received baskets of which one already exists locally, nCount is 2 and keys
					// holds 3 IDs.
					keys.Add(Convert.ToInt32(row.ValBasketID));
				}

				// The service is told that orders were received only after the local save
				// succeeds. On failure nothing is reported and the method returns 0.
				if (StoreData(ds, ds.OrderBasketTable))
				{
					ws.SetOrderReceived
						(UuidConvert.ToUuidKey(Field.ToString(rwConfig.ValStoreUuid)), 
						Convert.ToInt32(rwEdition.ValCatID),
						Field.ToString(rwConfig.ValWSPassword),
						keys.ToArray());
				}
				else
				{
					// storedata failed
					nCount = 0;
				}
			}

			return nCount;
			
		}

		#endregion

		#region Typecheck

		protected override void Typecheck(DataSet dsBase)
		{
			StoreOrderBasketDataSet ds = (StoreOrderBasketDataSet)dsBase;
		}

		#endregion
	}
}
