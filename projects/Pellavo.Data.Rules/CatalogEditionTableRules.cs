/*
 * Validates catalog-edition rows before they are stored. The table overload raises SyncTable once
 * and then runs the row overload on each row. The row overload commits edits and raises SyncRow.
 * For rows that are new or changed, it then assigns a missing ID, rebuilds the full edition text,
 * defaults the status and calls PostValidate. CreateEditionFull builds that text from the row and
 * the StoreConfigTable of the StoreCodeDataSet lookup, and UpdateEditionFull reapplies it to every
 * row and stores the table directly.
 */
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public class CatalogEditionTableRules : DataTableRules
	{
		#region declarations

		event TableRulesSyncTableEventHandler _SyncTable;
		event TableRulesSyncRowEventHandler _SyncRow;
		/// <summary>
		/// Supplies new ValCatID values for rows whose ID is null or negative.
		/// </summary>
		IdGen _idGen = new IdGen();
		#endregion

		public CatalogEditionTableRules()
		{
		}

		#region public methods

		public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler SyncRow
		{
			add
			{
				_SyncRow += value;
			}

			remove
			{
				_SyncRow -= value;
			}
		}

		public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler SyncTable
		{
			add
			{
				_SyncTable += value;
			}

			remove
			{
				_SyncTable -= value;
			}
		}

		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			CatalogEditionTable tbl = (CatalogEditionTable)dtBase;
			if (_SyncTable != null)
				_SyncTable(dtBase, new System.EventArgs());
			for (int i = 0; i < tbl.Count; i++)
			{
				DataRow row = tbl[i];
				this.Validate(dbSettings, row, lookupDataSet);
				// A row detached by a SyncRow handler leaves the table's rows, so the rows after
				// it move down one index; stepping i back keeps the next row from being skipped.
				if (row.RowState == DataRowState.Detached)
					i--;
			}
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			CatalogEditionTableRow rw = (CatalogEditionTableRow)rwBase;

			if (rw.HasErrors)
				rw.ClearErrors();

			// Committing pending edits first lets the RowState checks below see them.
			rw.EndEdit();

			if (rw.RowState == System.Data.DataRowState.Deleted)
				return;

			if (_SyncRow != null)
				_SyncRow(rw, new System.EventArgs());

			// Read again because a SyncRow handler may have deleted or detached the row.
			if ((rw.RowState == DataRowState.Deleted) || (rw.RowState == DataRowState.Detached))
				return;

			// Unchanged rows get no new ID, no rebuilt edition text and no PostValidate.
			if (rw.RowState == DataRowState.Unchanged)
				return;

			StoreCodeDataSet dsStoreCode = (StoreCodeDataSet)lookupDataSet.GetDataSet("StoreCodeDataSet");

			// Null or negative IDs, e.g. -1, are replaced with a generated one; zero and positive
			// IDs are kept.
			if ((System.Convert.IsDBNull(rw.ValCatID)) || (System.Convert.ToInt32(rw.ValCatID) < 0))
				rw.ValCatID = _idGen.NextId(dbSettings, rw.Table);

			rw.ValCatEditionFull = CreateEditionFull(rw, dsStoreCode.StoreConfigTable);

            // Only a null status is set, so a status already on the row is kept.
            if (System.Convert.IsDBNull(rw.ValStatus))
                rw.ValStatus = 2;

			PostValidate(rw);
		}

		/// <summary>
		/// Example: year Y, store code S and edition E give "Y - S E", and with no edition the
		/// result is "Y - S". A missing year, or no store config row for ValStoreID, gives an empty
		/// string.
		/// </summary>
		public static string CreateEditionFull(Pellavo.Data.Common.CatalogEditionTableRow rw, Pellavo.Data.Common.StoreConfigTable tblStoreConfig)
		{
			string editionFull = string.Empty;

			if (!Field.HasValue(rw.ValCatYear))
				return editionFull;

			StoreConfigTableRow rwStore = StoreConfigTableRules.GetStoreConfigData(rw.ValStoreID, tblStoreConfig);
			if (rwStore == null)
				return editionFull;

			editionFull = Field.ToString(rw.ValCatYear) + " - " + Field.ToString(rwStore.ValStoreCode);

			if (Field.HasValue(rw.ValCatEdition))
				editionFull += " " + Field.ToString(rw.ValCatEdition);

			return editionFull;
		}

		public static void UpdateEditionFull(DbSettings dbSettings, StoreCodeDataSet dsStoreCode)
		{
			CatalogEditionTable tblEdition = dsStoreCode.CatalogEditionTable;
			foreach (CatalogEditionTableRow rw in tblEdition)
				rw.ValCatEditionFull = CreateEditionFull(rw, dsStoreCode.StoreConfigTable);

			// The whole table goes to StoreDataDirect after every row has been recomputed.
			DataSetRules.StoreDataDirect(dbSettings, tblEdition.DataSet, tblEdition);
		}
		#endregion
	}
}
