/*
 * Holds the validation rules and lookup helpers for three typed tables: tax group web links, tax
 * ranks and taxon attributes. Each row validation runs the same sequence. It clears errors, ends
 * the edit, skips deleted rows, raises SyncRow, skips rows that are now deleted, detached or
 * unchanged, fills a null or negative ID from IdGen, applies field defaults and checks, then calls
 * PostValidate. Table validation raises SyncTable and then validates every row. The rank rules
 * also renumber temporary IDs before the rows are validated, reorder rows by Sortseq afterwards,
 * and offer static helpers that build comma-separated rank ID lists or fill count tables by query.
 */
namespace Pellavo.Data.Rules
{
	using System;
	using System.Data;
	using System.Xml.Schema;
	using ADO = Caltevan.Data.Access;
	using ADR = Caltevan.Data.Rules;
	using CBC = Pellavo.Data.Common;

	#region TaxGroupWebLinkTableRules

	public partial class TaxGroupWebLinkTableRules : ADR.DataTableRules
	{
		public override event ADR.DataTableRules.TableRulesSyncTableEventHandler SyncTable;
		public override event ADR.DataTableRules.TableRulesSyncRowEventHandler SyncRow;

		#region Fields

		/// <summary>
		/// Supplies a new ID for any row whose ID is null or negative.
		/// </summary>
		IdGen _IdGen = new IdGen();

		#endregion Fields

		#region Methods

		public override void FormatSeek(DataRow rwBase)
		{
		}

		/// <summary>
		/// SyncTable is raised before any row is validated, so its handler sees the table as the
		/// caller left it.
		/// </summary>
		public override void Validate(ADO.DbSettings dbSettings, DataTable dtBase, ADR.ILookupDataSet lookupDataSet)
		{
			CBC.TaxGroupWebLinkTable tbl = (CBC.TaxGroupWebLinkTable)dtBase;

			if (this.SyncTable != null) {
				this.SyncTable(dtBase, new EventArgs());
			}

			for (int i = 0; i < tbl.Count; i++) {
				this.Validate(dbSettings, tbl[i], lookupDataSet);
			}
		}

		/// <summary>
		/// Does nothing to rows that are deleted, detached or unchanged. Only added or modified
		/// rows get IDs and defaults.
		/// </summary>
		public override void Validate(ADO.DbSettings dbSettings, DataRow rwBase, ADR.ILookupDataSet lookupDataSet)
		{
			CBC.TaxGroupWebLinkTableRow rw = (CBC.TaxGroupWebLinkTableRow)rwBase;

			// Reset
			if (rw.HasErrors)
				rw.ClearErrors();
			// Ending the edit first makes RowState reflect any pending changes before it is
			// tested.
			rw.EndEdit();
			if (rw.RowState == DataRowState.Deleted)
				return;
			// The SyncRow handler may delete or remove the row, so its state is checked again
			// afterwards.
			if (this.SyncRow != null) {
				this.SyncRow(rw, new EventArgs());
			}
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) {
				return;
			}
			if (rw.RowState == DataRowState.Unchanged)
				return;

			// Fields

			// ID
			if (Convert.IsDBNull(rw.ValGroupLinkID) || Convert.ToInt32(rw.ValGroupLinkID) < 0) {
				// A negative ID counts as temporary and is replaced just like a null one.
				rw.ValGroupLinkID = this._IdGen.NextId(dbSettings, rw.Table);
			}


			// A missing rank or one below 1 becomes 1. For example, 0 or -3 both end up as 1.
			if (!ADR.Field.HasValue(rw.ValUrlRank) || Convert.ToInt32(rw.ValUrlRank) < 1) {
				rw.ValUrlRank = 1;
			}

			this.PostValidate(rw);

		}
		#endregion Methods
	}

	#endregion TaxGroupWebLinkTableRules

	#region TaxRankTableRules

	public partial class TaxRankTableRules : ADR.DataTableRules
	{
		public override event ADR.DataTableRules.TableRulesSyncTableEventHandler SyncTable;
		public override event ADR.DataTableRules.TableRulesSyncRowEventHandler SyncRow;

		#region Fields

		IdGen _IdGen = new IdGen();

		#endregion Fields

		#region Methods

		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(ADO.DbSettings dbSettings, DataTable dtBase, ADR.ILookupDataSet lookupDataSet)
		{
			CBC.TaxRankTable tbl = (CBC.TaxRankTable)dtBase;

			if (this.SyncTable != null) {
				this.SyncTable(dtBase, new EventArgs());
			}

			// Runs before the row loop because the row Validate would replace a negative ID
			// without updating the rows that point to it as parent.
			this.CheckParents(dbSettings, tbl);

			for (int i = 0; i < tbl.Count; i++) {
				this.Validate(dbSettings, tbl[i], lookupDataSet);
			}

			// Sort table
			TaxRankTableRules.SortTable(tbl);
		}

		public override void Validate(ADO.DbSettings dbSettings, DataRow rwBase, ADR.ILookupDataSet lookupDataSet)
		{
			CBC.TaxRankTableRow rw = (CBC.TaxRankTableRow)rwBase;

			// Reset
			if (rw.HasErrors)
				rw.ClearErrors();
			rw.EndEdit();
			if (rw.RowState == DataRowState.Deleted)
				return;
			if (this.SyncRow != null) {
				this.SyncRow(rw, new EventArgs());
			}
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) {
				return;
			}
			if (rw.RowState == DataRowState.Unchanged)
				return;

			// Fields

			// ID
			if (Convert.IsDBNull(rw.ValRankID) || Convert.ToInt32(rw.ValRankID) < 0) {
				rw.ValRankID = this._IdGen.NextId(dbSettings, rw.Table);
			}

			// A missing or zero parent makes the rank its own parent. For example, a new row given
			// ID 42 gets parent 42.
			if (!ADR.Field.HasValue(rw.ValRankIDParent) || Convert.ToInt32(rw.ValRankIDParent) == 0) {
				rw.ValRankIDParent = rw.ValRankID;
			}

			if (Convert.IsDBNull(rw.ValIsSpecific))
				rw.ValIsSpecific = false;
			if (Convert.ToBoolean(rw.ValIsSpecific)) {
				bool isValid = false;
				if (ADR.Field.HasValue(rw.ValRankLevel)) {
					int rankLevel = Convert.ToInt32(rw.ValRankLevel);
					// Integer division drops the odd remainder. A level of 4 gives 4/2*2 = 4 and
					// passes, 5 gives 4 and fails, 8 fails the <= 6 test. A missing level sets no
					// error.
					if (rankLevel / 2 * 2 == rankLevel && rankLevel <= 6) {
						isValid = true;
					}
					if (!isValid) {
						rw.SetColumnError(rw.Table.ColIsSpecific, ADR.DataTableRules.ValueInvalidText());
					}
				}
			}

			this.PostValidate(rw);

		}
		#endregion Methods
	}

	#region TableRules

	public partial class TaxRankTableRules
	{
		/// <summary>
		/// For each live row with a negative ID and a non-null parent, this takes a new ID and
		/// rewrites every live row whose parent equals the old negative value. For example, ID -1
		/// with a child whose parent is -1 becomes ID 57 and parent 57, including the row's own
		/// parent if it pointed to itself.
		/// </summary>
		private void CheckParents(ADO.DbSettings dbSettings, CBC.TaxRankTable tbl)
		{
			if (tbl.Count == 0)
				return;

			foreach (CBC.TaxRankTableRow rw in tbl) {
				if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) {
					continue;
				}
				if (Convert.IsDBNull(rw.ValRankID) || Convert.IsDBNull(rw.ValRankIDParent))
					continue;

				int rankID = Convert.ToInt32(rw.ValRankID);
				if (rankID >= 0) {
					continue;
				}

				// rankID keeps the old negative value so the inner loop can still match parents
				// against it after the row's ID changes.
				int tmpParentID = (int)this._IdGen.NextId(dbSettings, rw.Table);
				rw.ValRankID = tmpParentID;

				foreach (CBC.TaxRankTableRow rw2 in tbl) {
					if (rw2.RowState == DataRowState.Deleted || rw2.RowState == DataRowState.Detached) {
						continue;
					}
					if (Convert.IsDBNull(rw2.ValRankIDParent)) {
						continue;
					}

					int rankIDParent = Convert.ToInt32(rw2.ValRankIDParent);
					if (rankIDParent != rankID) {
						continue;
					}

					rw2.ValRankIDParent = tmpParentID;
				}
			}

		}

		/// <summary>
		/// Rebuilds the table in Sortseq order by copying rows into a temporary table, clearing the
		/// original and importing them back.
		/// </summary>
		private static void SortTable(CBC.TaxRankTable tbl)
		{
			if (tbl.Count == 0)
				return;
			if (tbl.HasErrors)
				return;

			CBC.TaxRankTable tblTmp = new CBC.TaxRankTable();

			// Sort
			foreach (CBC.TaxRankTableRow rw in tbl.Select(string.Empty, tbl.ColSortseq.ColumnName + " ASC")) {
				tblTmp.ImportRow(rw);
			}

			// Deleted
			foreach (CBC.TaxRankTableRow rw in tbl) {
				if (rw.RowState == DataRowState.Deleted) {
					tblTmp.ImportRow(rw);
				}
			}

			tbl.Clear();
			foreach (CBC.TaxRankTableRow rw in tblTmp) {
				tbl.ImportRow(rw);
			}
		}

		#endregion TableRules

		#region Methods

		/// <summary>
		/// Returns the IDs, comma-separated, of ranks from the start row downward in Sortseq order,
		/// or an empty string if startID is not found. A stopAtMain of 0 never stops. Any positive
		/// value stops at the first row with an even RankLevel, and 2 also includes that row.
		/// Example: start at Sortseq 10, level 4, then 11 at level 5 and 12 at level 6, with the
		/// start included. A value of 2 yields all three IDs, while 1 yields the first two.
		/// </summary>
		public static string GetRankIDsBelow(CBC.TaxRankTable tbl, int startID, bool inclStart, int stopAtMain)
		{
			string retVal = string.Empty;

			CBC.TaxRankTableRow rw = tbl.FindByRankID(startID);
			if (rw == null) {
				return string.Empty;
			}

			int sortseq = Convert.ToInt32(rw.ValSortseq);
			if (!inclStart)
				sortseq++;

			DataView vw = new DataView((DataTable)tbl);
			vw.Sort = tbl.ColSortseq.ColumnName + " ASC";
			vw.RowFilter = tbl.ColSortseq.ColumnName + " >= " + sortseq.ToString();

			bool first = true;
			foreach (DataRowView dvw in vw) {

				rw = dvw.Row as CBC.TaxRankTableRow;

				if (stopAtMain > 0) {
					// When the start row is included it is never tested as a stop row. When it is
					// excluded, the very first row can stop the walk.
					if (!inclStart || inclStart && !first) {
						int rankLevel = Convert.ToInt32(rw.ValRankLevel);
						if (rankLevel / 2 * 2 == rankLevel) {
							if (stopAtMain == 2) {
								retVal = retVal + rw.ValRankID.ToString() + ",";
							}
							break;
						}
					}
				}

				retVal = retVal + rw.ValRankID.ToString() + ",";

				first = false;

			}
			vw.Dispose();

			return retVal.TrimEnd(',');
		}

		/// <summary>
		/// Mirrors GetRankIDsBelow, but walks upward by sorting Sortseq descending and filtering
		/// values at or below the start.
		/// </summary>
		public static string GetRankIDsAbove(CBC.TaxRankTable tbl, int startID, bool inclStart, int stopAtMain)
		{
			string retVal = string.Empty;

			CBC.TaxRankTableRow rw = tbl.FindByRankID(startID);
			if (rw == null) {
				return string.Empty;
			}

			int sortseq = Convert.ToInt32(rw.ValSortseq);
			if (!inclStart)
				sortseq--;

			DataView vw = new DataView((DataTable)tbl);
			vw.Sort = tbl.ColSortseq.ColumnName + " DESC";
			vw.RowFilter = tbl.ColSortseq.ColumnName + " <= " + sortseq.ToString();

			bool first = true;
			foreach (DataRowView dvw in vw) {

				rw = dvw.Row as CBC.TaxRankTableRow;

				if (stopAtMain > 0) {
					if (!inclStart || inclStart && !first) {
						int rankLevel = Convert.ToInt32(rw.ValRankLevel);
						if (rankLevel / 2 * 2 == rankLevel) {
							if (stopAtMain == 2) {
								retVal = retVal + rw.ValRankID.ToString() + ",";
							}
							break;
						}
					}
				}

				retVal = retVal + rw.ValRankID.ToString() + ",";

				first = false;

			}

			vw.Dispose();

			return retVal.TrimEnd(',');
		}

		/// <summary>
		/// Returns the IDs of rows flagged IsSpecific, in the view's default order, or an empty
		/// string if there are none.
		/// </summary>
		public static string GetTaxonUseRankIDs(CBC.TaxRankTable tbl)
		{
			string retVal = string.Empty;

			DataView vw = new DataView((DataTable)tbl);
			vw.RowFilter = tbl.ColIsSpecific.ColumnName + " = 1";

			foreach (DataRowView dvw in vw) {

				CBC.TaxRankTableRow rw = dvw.Row as CBC.TaxRankTableRow;
				retVal += rw.ValRankID.ToString() + ",";

			}

			vw.Dispose();
			return retVal.TrimEnd(',');
		}

		public static string GetRankIDsGroup(CBC.TaxRankTable tbl, int startID)
		{
			string retVal = string.Empty;

			CBC.TaxRankTableRow rw = tbl.FindByRankID(startID);
			if (rw == null) {
				return string.Empty;
			}

			// Rounds the start level down to even, so a start at level 5 collects every live row
			// at level 4 or 5.
			int rankLevelStart = Convert.ToInt32(rw.ValRankLevel) / 2 * 2;

			foreach(CBC.TaxRankTableRow rwRead in tbl) {
				if (rwRead.RowState == DataRowState.Deleted || rwRead.RowState == DataRowState.Detached) {
					continue;
				}
				int rankLevel = Convert.ToInt32(rwRead.ValRankLevel);
				if (rankLevel == rankLevelStart || rankLevel == rankLevelStart + 1) {
					retVal += rwRead.ValRankID.ToString() + ",";
				}
			}

			return retVal.TrimEnd(',');

		}

		#region Queries

		public static void FillTaxRankCount(ADO.DbSettings dbSettings, CBC.TaxRankCountTable tbl, CBC.CollectionTableRow rwColl)
		{
			FillTaxRankCount(dbSettings, tbl, rwColl, false);
		}

		public static void FillTaxRankCount(ADO.DbSettings dbSettings, CBC.TaxRankCountTable tbl, CBC.CollectionTableRow rwColl, bool inclGenus)
		{

			// With inclGenus the lower bound on QryTaxaRank drops from 6 to 5, letting one more
			// rank into the query.
			int maxRank = (inclGenus) ? 5 : 6;

			// Init
			tbl.Clear();

			// Select query; a collection without taxonomic groups adds no group filter
			string taxGroup = CollectionTableRules.GetTaxGroup(dbSettings, rwColl, "tx", "tn", true);
			string sqSel;
			sqSel = "SELECT DISTINCT sort.RankID, sort.RankLevel, sort.RankText, sort.Synonym, sort.Sortseq FROM (tblTaxa tx " +
					"INNER JOIN tblTaxonNamesLookup tn ON tx.TaxID = tn.TaxID) " +
					"INNER JOIN tblSortKey AS sort ON tn.QryTaxaRank = sort.QryTaxaRank " +
					"AND ((sort.IsAccepted = 1 AND tn.SortKeyAcceptedID = sort.SortKeyID) OR (sort.IsAccepted = 0 AND tn.SortKeySynonymID = sort.SortKeyID)) " +
					"WHERE (tn.QryTaxaRank>=" + maxRank.ToString() + ")" + (taxGroup.Length > 0 ? " AND " + taxGroup : string.Empty) +
					" ORDER BY sort.Sortseq;";

			ADO.DataSetAccess dsa = new ADO.DataSetAccess(dbSettings, true);
            try {
                using (IDbCommand dbc = ADO.SqlBuilder.DbCommand(dsa.DbProviderType)) {
                    dbc.CommandText = sqSel;
                    dsa.SeekData(tbl, dbc);
                }
            }
            finally {
				// The access object is disposed even when SeekData throws.
				dsa.Dispose();
			}
		}

		public static void FillTaxRankGroup(ADO.DbSettings dbSettings, CBC.TaxRankGroup01View tbl, int rankID, CBC.CollectionTableRow rwColl)
		{

			// Init
			tbl.Clear();
			// A rank ID of zero or less leaves the table cleared and runs no query.
			if (rankID <= 0) {
				return;
			}

            // Select query; a collection without taxonomic groups adds no group filter
            string taxGroup = CollectionTableRules.GetTaxGroup(dbSettings, rwColl, null, "rank", true);
            string sqSel;
            // Counts taxa per rank by mapping each name's rank through the rank group lookup and
            // keeping only the requested rank.
            sqSel = "SELECT count(tx.TaxID) AS NumberOfTaxa, rank.RankID " +
                    "FROM ((tblTaxa tx INNER JOIN tblTaxonNamesLookup tn ON tx.TaxID = tn.TaxID) " +
                    "LEFT JOIN tblRankGroupLookup rg ON tn.QryTaxaRank = rg.RankID) " +
                    "LEFT JOIN tblTaxonRank rank ON rg.QryTaxaRank = rank.RankID " +
                    "WHERE rank.RankID = " + rankID.ToString() + (taxGroup.Length > 0 ? " AND " + taxGroup : string.Empty) +
                    " GROUP BY rank.RankID ORDER BY rank.RankID;";

			ADO.DataSetAccess dsa = new ADO.DataSetAccess(dbSettings, true);
            try {
                using (IDbCommand dbc = ADO.SqlBuilder.DbCommand(dsa.DbProviderType)) {
                    dbc.CommandText = sqSel;
                    dsa.SeekData(tbl, dbc);
                }
            }
            finally {
				dsa.Dispose();
			}
		}

		#endregion Queries

		#endregion Methods

	}

	#endregion TaxRankTableRules

	#region TaxonAttrTableRules

	public partial class TaxonAttrTableRules : ADR.DataTableRules
	{
		public override event ADR.DataTableRules.TableRulesSyncTableEventHandler SyncTable;
		public override event ADR.DataTableRules.TableRulesSyncRowEventHandler SyncRow;

		#region Fields

		IdGen _IdGen = new IdGen();

		#endregion Fields

		#region Methods

		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(ADO.DbSettings dbSettings, DataTable dtBase, ADR.ILookupDataSet lookupDataSet)
		{
			CBC.TaxonAttrTable tbl = (CBC.TaxonAttrTable)dtBase;

			if (this.SyncTable != null) {
				this.SyncTable(dtBase, new EventArgs());
			}

			// Added rows with no value are removed before validation, so they are never given IDs
			// or checked.
			DeleteAddedNoValue(tbl);

			for (int i = 0; i < tbl.Count; i++) {
				this.Validate(dbSettings, tbl[i], lookupDataSet);
			}
		}

		public override void Validate(ADO.DbSettings dbSettings, DataRow rwBase, ADR.ILookupDataSet lookupDataSet)
		{
			CBC.TaxonAttrTableRow rw = (CBC.TaxonAttrTableRow)rwBase;

			// Reset
			if (rw.HasErrors)
				rw.ClearErrors();
			rw.EndEdit();
			if (rw.RowState == DataRowState.Deleted)
				return;
			if (this.SyncRow != null) {
				this.SyncRow(rw, new EventArgs());
			}
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) {
				return;
			}
			if (rw.RowState == DataRowState.Unchanged)
				return;

			// Fields
			CBC.CodeDataSet ds = (CBC.CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");

			// ID
			if (Convert.IsDBNull(rw.ValAttrID) || Convert.ToInt32(rw.ValAttrID) < 0) {
				rw.ValAttrID = this._IdGen.NextId(dbSettings, rw.Table);
			}

			string valueWithCode = null;
			// On success the value is replaced by the converted output. On failure the original
			// value stays and the column is flagged.
			if (!DataColumnTableRules.ValidateConvertValue(dbSettings, rw.ValColumnID, rw.ValColumnValue, ds, out valueWithCode)) {
				rw.SetColumnError(rw.Table.ColColumnValue, ADR.DataTableRules.ValueInvalidText());
			} else {
				rw.ValColumnValue = valueWithCode;
			}


			this.PostValidate(rw);

		}
		#endregion Methods

	}

	public partial class TaxonAttrTableRules
	{
		private static void DeleteAddedNoValue(CBC.TaxonAttrTable tbl)
		{
			// Check the rows in reverse order
			for (int i = tbl.Count - 1; i >= 0; i--) {
				CBC.TaxonAttrTableRow rw = tbl[i];
				if (IsAddedNoValue(rw)) {
					tbl.RemoveRow(rw);
				}
			}
		}

		/// <summary>
		/// True only for a row that is newly added and has no value.
		/// </summary>
		private static bool IsAddedNoValue(CBC.TaxonAttrTableRow rw)
		{
			if (rw.RowState != DataRowState.Added) {
				return false;
			}
			if (ADR.Field.HasValue(rw.ValColumnValue)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Added rows with no value are ignored because Validate would discard them. The loop stops
		/// at the first row reporting changes.
		/// </summary>
		public static bool HasChanges(CBC.TaxonAttrTable dt)
		{
			bool retVal = false;
			foreach (CBC.TaxonAttrTableRow rw in dt) {
				if (!IsAddedNoValue(rw)) {
					retVal = ADR.DataSetRules.HasChanges(rw, true);
				}
				if (retVal)
					break;
			}
			return retVal;
		}

	}

	#endregion TaxonAttrTableRules

}
