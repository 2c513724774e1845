/*
 * Builds a taxon export for the current user's collection. The constructor assembles one SQL query
 * that joins taxon names to their taxon, group and rank rows, adds classification data from Tax
 * and TaxTax, and filters on the collection ID. When the base report raises MergeStart,
 * OnMergeStart reshapes the first result table in place. It adds language, parent group and pivot
 * columns (common names, attributes, themes, literature and web references) and fills them row by
 * row. It also turns dates, enum codes, flags and author strings into display values, then drops
 * the raw code and key columns it no longer needs.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Caltevan.Data.Rules;

namespace Pellavo.Report.Core
{
	public class ExpTaxon001 : DbReportBase
	{
		#region Constructors
		public ExpTaxon001(Caltevan.Data.Access.DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			// Each logical table name is resolved through the settings' table mapping, so the SQL
			// below uses whatever source name the mapping returns instead of the literal name.
			var taxonName = Caltevan.Data.Access.SqlBuilder.GetSourceTable("TaxonName", dbSettings.TableMapping);
			var taxon = Caltevan.Data.Access.SqlBuilder.GetSourceTable("Taxon", dbSettings.TableMapping);
			var taxGroup = Caltevan.Data.Access.SqlBuilder.GetSourceTable("TaxGroup", dbSettings.TableMapping);
			var taxRank = Caltevan.Data.Access.SqlBuilder.GetSourceTable("TaxRank", dbSettings.TableMapping);
			var tax = Caltevan.Data.Access.SqlBuilder.GetSourceTable("Tax", dbSettings.TableMapping);
			var taxTax = Caltevan.Data.Access.SqlBuilder.GetSourceTable("TaxTax", dbSettings.TableMapping);
			// The user credentials supply the current collection ID. That ID picks the collection
			// row here and is also written into the WHERE clause below.
			var collData = (Pellavo.Data.Common.UserCredDataSet)this.LookupDataSet.GetDataSet(Pellavo.Data.Common.UserCredDataSet.BaseDataSetName);
			var codeData = (Pellavo.Data.Common.CodeDataSet)this.LookupDataSet.GetDataSet(Pellavo.Data.Common.CodeDataSet.BaseDataSetName);
			var collTable = codeData.CollectionTable;
			var collRow = Pellavo.Data.Rules.CollectionTableRules.GetCollData(collTable, Pellavo.Data.Rules.UserCredDataSetRules.CollID(collData));
			// The returned text is inserted verbatim into the SELECT list after NoParent, so it
			// must be a complete column expression for the Tax table's DomainGroup.
			var domainGroup = Pellavo.Data.Rules.CollectionTableRules.GetTaxGroup(DbSettings, collRow, "Tax", "DomainGroup", false);
			// Taxon, group and rank are inner joins, so a name missing any of them is dropped. Tax
			// and TaxTax are left outer joins, so a name without classification still appears,
			// with null TaxName, TaxAuthor and TaxOrder. The parentheses group each join onto the
			// result of the one before it.
			base.SqlQuery = "SELECT " +
				taxonName + ".TaxonID, " +
				taxGroup + ".DomainGroup AS DomainGroup, " +
				taxon + ".TaxGroupID, " +
				taxon + ".TaxRankID, " +
				taxon + ".FloraNo, " +
				taxon + ".NoParent, " +
				domainGroup + ", " +
				taxGroup + ".GroupGISortOrd, " +
				taxRank + ".RankISortOrd, " +
				taxon + ".HybridStatus, " +
				taxon + ".IsDiff, " +
				taxonName + ".TaxonSortOrd, " +
				taxonName + ".NameStatus, " +
				taxonName + ".NameCat, " +
				taxonName + ".TaxonName, " +
				taxonName + ".Author, " +
				taxonName + ".Author2, " +
				taxonName + ".Author3, " +
				taxonName + ".OrigAuthor, " +
				taxonName + ".SearchString, " +
				taxonName + ".RankGISortOrd, " +
				tax + ".TaxName, " +
				tax + ".Author AS TaxAuthor, " +
				tax + ".Author2 AS TaxAuthor2, " +
				taxTax + ".TaxOrder AS TaxOrder " +
				"FROM ((((" + taxonName +
				" INNER JOIN " + taxon + " ON " + taxonName + ".Taxon = " + taxon + ".TaxonID) " +
				" INNER JOIN " + taxGroup + " ON " + taxon + ".TaxGroupID = " + taxGroup + ".TaxGroupID) " +
				" INNER JOIN " + taxRank + " ON " + taxon + ".TaxRankID = " + taxRank + ".TaxRankId) " +
				" LEFT OUTER JOIN " + tax + " ON " + taxon + ".TaxonID = " + tax + ".Taxon) " +
				" LEFT OUTER JOIN " + taxTax + " ON " + taxTax + ".Tax = " + tax + ".TaxID " +
				"WHERE (((" + taxonName + ".CollID=" + Pellavo.Data.Rules.UserCredDataSetRules.CollID(collData).ToString() + ")));";
			// OnMergeStart is attached once per report instance and runs whenever the base class
			// raises MergeStart.
			this.FieldHeader = true;
			this.MergeStart += this.OnMergeStart;
			this.IncludeTitle = true;
		}
		#endregion

		#region Eventhandlers
		/// <summary>
		/// Edits DataSet.Tables[0] in place and returns without change when no data set has been
		/// loaded.
		/// </summary>
		private void OnMergeStart(Object sender, EventArgs e)
		{
			if (this.DataSet == null)
				return;
			// Get already existing table
			var sourceQuery = this.DataSet.Tables[0];
			// Create taxon name table for the name lookup
			var taxonNameTable = new Pellavo.Data.Common.TaxonDataSet().TaxonNameTable;
			// One scratch row is reused for every source row. LookupData fills it, and its values
			// are read only right after a successful lookup, so leftovers from an earlier row are
			// never used.
			var taxonNameRow = taxonNameTable.NewRow();
			var collData = (Pellavo.Data.Common.UserCredDataSet)this.LookupDataSet.GetDataSet(Pellavo.Data.Common.UserCredDataSet.BaseDataSetName);
			var codeData = (Pellavo.Data.Common.CodeDataSet)this.LookupDataSet.GetDataSet(Pellavo.Data.Common.CodeDataSet.BaseDataSetName);
			var collRow = Pellavo.Data.Rules.CollectionTableRules.GetCollData(codeData.CollectionTable, Pellavo.Data.Rules.UserCredDataSetRules.CollID(collData));
			// Get source columns
			
			var col1 = sourceQuery.Columns["TaxonID"];
			// Each column is fetched by name once, so the row loop below indexes by DataColumn and
			// not by string.
			var col20 = sourceQuery.Columns["SearchString"];
			var col17 = sourceQuery.Columns["NameStatus"];
			var col33 = sourceQuery.Columns["NameStatusText"];
			var col29 = sourceQuery.Columns["TaxName"];
			var col30 = sourceQuery.Columns["TaxAuthor"];
			var col7 = sourceQuery.Columns["GroupCat"];
			var col8 = sourceQuery.Columns["GroupStatus"];
			var col21 = sourceQuery.Columns["Author"];
			var col22 = sourceQuery.Columns["Author2"];
			var col23 = sourceQuery.Columns["Author3"];
			var col24 = sourceQuery.Columns["OrigAuthor"];
			var col26 = sourceQuery.Columns["FloraNo"];
			var col27 = sourceQuery.Columns["HybridStatus"];
			var col28 = sourceQuery.Columns["IsDiff"];
			var col34 = sourceQuery.Columns["IsDiffText"];
			var col32 = sourceQuery.Columns["TaxOrder"];
			var col35 = sourceQuery.Columns["TaxOrderText"];
			var col36 = sourceQuery.Columns["TaxDate"];
			var col37 = sourceQuery.Columns["TaxDateText"];
			var col4 = sourceQuery.Columns["RankGISortOrd"];
			var col5 = sourceQuery.Columns["RankISortOrd"];
			var col38 = sourceQuery.Columns["TaxGroupName"];
			var col39 = sourceQuery.Columns["TaxRankName"];
			var col40 = sourceQuery.Columns["TaxonText"];
			var col18 = sourceQuery.Columns["TaxonName"];
			var col41 = sourceQuery.Columns["TaxonNote"];
			var col31 = sourceQuery.Columns["TaxAuthor2"];
			var col11 = sourceQuery.Columns["TaxGroupID"];
			var col6 = sourceQuery.Columns["NoParent"];
			var col19 = sourceQuery.Columns["NameCat"];
			var col42 = sourceQuery.Columns["NameNote"];
			var col43 = sourceQuery.Columns["ViewRestrict"];
			var col44 = sourceQuery.Columns["ViewRestrictText"];
			var col45 = sourceQuery.Columns["EditRestrict"];
			var col46 = sourceQuery.Columns["EditRestrictText"];
			var col47 = sourceQuery.Columns["QRCode"];
			var col48 = sourceQuery.Columns["QRCodeText"];
			var col49 = sourceQuery.Columns["CreateDate"];
			var col50 = sourceQuery.Columns["CreateDateText"];
			var col51 = sourceQuery.Columns["ChangeDate"];
			var col52 = sourceQuery.Columns["ChangeDateText"];

			// Language columns are added for the same seven source columns that ParseLanguageValue
			// handles, in the same order, for each row in the loop.
			ReportUtility.AddLanguageColumns(col38);
			ReportUtility.AddLanguageColumns(col39);
			ReportUtility.AddLanguageColumns(col40);
			ReportUtility.AddLanguageColumns(col18);
			ReportUtility.AddLanguageColumns(col41);
			ReportUtility.AddLanguageColumns(col19);
			ReportUtility.AddLanguageColumns(col42);

			var fieldList = this.FieldList;
			string taxonIDList = null;
			// processedTaxGroups starts empty and is shared by every GetParentGroups call in the
			// loop, not recreated per row.
			var processedTaxGroups = new Pellavo.Data.Common.TaxGroupTable();
			var parentGroupTable = Pellavo.Data.Rules.TaxGroupTableRules.CreateParentGroupTable(DbSettings, collRow);
			// Whether ParentGroupNames appears in the select list is passed to
			// AddParentGroupColumns as a flag.
			bool isIncluded1 = this.SelectList.Contains("ParentGroupNames");
			var parentGroupColumns = ReportUtility.AddParentGroupColumns(parentGroupTable, sourceQuery, isIncluded1);
			// All five pivot blocks follow one pattern. A block is enabled when the field list is
			// empty or names its filter. The TaxonIDs of all rows are then joined with commas, and
			// the pivot table is fetched only if the block is enabled and the list is not null.
			// AddPivotColumns is called even when the table is null. Example: with FieldList
			// ["TaxonAttrFilter"], only the attribute pivot is fetched, while an empty list
			// fetches all five.
			bool isIncluded2 = (fieldList.Length == 0) || fieldList.Contains("CommonNameFilter");
			// taxonIDList is rebuilt for each block and set to null for a disabled block, so no
			// block ever sees the list left by an earlier one.
			taxonIDList = isIncluded2 ? ReportUtility.KeysToString(sourceQuery, col1, ",") : null;
			var commonNameTable = (!isIncluded2 || taxonIDList == null) ? null :
				Pellavo.Data.Rules.TaxonDataSetRules.TaxonCommonNames(DbSettings, taxonIDList);
			var commonNameColumns = ReportUtility.AddPivotColumns(commonNameTable, sourceQuery);

			bool isIncluded3 = (fieldList.Length == 0) || fieldList.Contains("TaxonAttrFilter");
			taxonIDList = isIncluded3 ? ReportUtility.KeysToString(sourceQuery, col1, ",") : null;
			var taxonAttrTable = (!isIncluded3 || taxonIDList == null) ? null :
				Pellavo.Data.Rules.TaxonDataSetRules.TaxonAttr(DbSettings, taxonIDList);
			var taxonAttrColumns = ReportUtility.AddPivotColumns(taxonAttrTable, sourceQuery);

			bool isIncluded4 = (fieldList.Length == 0) || fieldList.Contains("TaxonThemeFilter");
			taxonIDList = isIncluded4 ? ReportUtility.KeysToString(sourceQuery, col1, ",") : null;
			var taxonThemeTable = (!isIncluded4 || taxonIDList == null) ? null :
				Pellavo.Data.Rules.TaxonDataSetRules.TaxonThemes(DbSettings, taxonIDList);
			var taxonThemeColumns = ReportUtility.AddPivotColumns(taxonThemeTable, sourceQuery);

			bool isIncluded5 = (fieldList.Length == 0) || fieldList.Contains("TaxonLibRefFilter");
			taxonIDList = isIncluded5 ? ReportUtility.KeysToString(sourceQuery, col1, ",") : null;
			var taxonLibRefTable = (!isIncluded5 || taxonIDList == null) ? null :
				Pellavo.Data.Rules.TaxonDataSetRules.TaxonLibRef(DbSettings, taxonIDList);
			var taxonLibRefColumns = ReportUtility.AddPivotColumns(taxonLibRefTable, sourceQuery);
			
			bool isIncluded6 = (fieldList.Length == 0) || fieldList.Contains("TaxonWebRefFilter");
			taxonIDList = isIncluded6 ? ReportUtility.KeysToString(sourceQuery, col1, ",") : null;
			var taxonWebRefTable = (!isIncluded6 || taxonIDList == null) ? null :
				Pellavo.Data.Rules.TaxonDataSetRules.TaxonWebRef(DbSettings, taxonIDList);
			var taxonWebRefColumns = ReportUtility.AddPivotColumns(taxonWebRefTable, sourceQuery);

			foreach (DataRow row in sourceQuery.Rows)
			{
				// BeginEdit holds back change events and validation until EndEdit, so all the
				// writes below land on the row together.
				row.BeginEdit();
				ReportUtility.ParseLanguageValue(row, col38);
				ReportUtility.ParseLanguageValue(row, col39);
				ReportUtility.ParseLanguageValue(row, col40);
				ReportUtility.ParseLanguageValue(row, col18);
				ReportUtility.ParseLanguageValue(row, col41);
				ReportUtility.ParseLanguageValue(row, col19);
				ReportUtility.ParseLanguageValue(row, col42);
				// Parent groups are resolved from this row's TaxGroupID and NoParent together with
				// the rank table, then copied into the columns added before the loop.
				ReportUtility.CopyParentGroupValues(
					Pellavo.Data.Rules.TaxGroupTableRules.GetParentGroups(DbSettings, parentGroupTable, processedTaxGroups, row[col11], row[col6], codeData.TaxRankTable),
					row, parentGroupColumns);
				// Each pivot is matched on the row's TaxonID. For a disabled block the table
				// passed here is null.
				ReportUtility.CopyPivotValues(commonNameTable, row, row[col1], commonNameColumns);
				ReportUtility.CopyPivotValues(taxonAttrTable, row, row[col1], taxonAttrColumns);
				ReportUtility.CopyPivotValues(taxonThemeTable, row, row[col1], taxonThemeColumns);
				ReportUtility.CopyPivotValues(taxonLibRefTable, row, row[col1], taxonLibRefColumns);
				ReportUtility.CopyPivotValues(taxonWebRefTable, row, row[col1], taxonWebRefColumns);
				// Runs after every language and pivot column for the row has been filled.
				ReportUtility.UseDefaultLanguageValues(row);

				// Get primary name string S.langPNxxx
				if (Caltevan.Data.Rules.DataTableRules.LookupData(DbSettings, taxonNameTable, row[col20], taxonNameRow))
				{
					// The lookup is keyed on SearchString. On a hit, TaxName, TaxAuthor and
					// TaxAuthor2 are replaced with names built from the found name row; the two
					// CreateNameTagged calls differ only in their boolean. On a miss, the values
					// from the Tax join stay.
					row[col29] = Pellavo.Data.Rules.TaxonNameTableRules.CreateNameTagged(DbSettings, taxonNameRow, false, collRow);
					row[col30] = Pellavo.Data.Rules.TaxonNameTableRules.CreateNameTagged(DbSettings, taxonNameRow, true, collRow);
					row[col31] = Pellavo.Data.Rules.TaxonNameTableRules.CreateGenusSpeciesName(DbSettings, taxonNameRow, false, false, collRow);
				}

				// Remove marks from author's name
				string val;
				// Only non-empty author strings go through RemoveMarks; empty or missing authors
				// are left as loaded.
				val = Caltevan.Data.Rules.Field.ToString(row[col21]);
				if (val.Length > 0)
					row[col21] = Pellavo.Data.Rules.Author.RemoveMarks(val);
				val = Caltevan.Data.Rules.Field.ToString(row[col22]);
				if (val.Length > 0)
					row[col22] = Pellavo.Data.Rules.Author.RemoveMarks(val);
				val = Caltevan.Data.Rules.Field.ToString(row[col23]);
				if (val.Length > 0)
					row[col23] = Pellavo.Data.Rules.Author.RemoveMarks(val);
				val = Caltevan.Data.Rules.Field.ToString(row[col24]);
				if (val.Length > 0)
					row[col24] = Pellavo.Data.Rules.Author.RemoveMarks(val);

				// Both the ISO and the display form are derived from the same original string.
				// That is why val is read once, before TaxDate is overwritten.
				val = Caltevan.Data.Rules.Field.ToString(row[col36]);
				if (val.Length > 0)
				{
					row[col36] = Pellavo.Data.Rules.Misc.ToISODate(val);
					row[col37] = Pellavo.Data.Rules.Misc.ToDisplayDate(val);
				}

				// Enum.GetName turns the stored numeric code into the member name. NameStatusText
				// is left untouched when NameStatus has no value.
				if (Caltevan.Data.Rules.Field.HasValue(row[col17]))
					row[col33] = System.Enum.GetName(typeof(Pellavo.Data.Rules.NameStatusType), row[col17]);
				// The GroupCat code is named through GroupStatusType, and the result is written to
				// GroupStatus.
				if (Caltevan.Data.Rules.Field.HasValue(row[col7]))
					row[col8] = System.Enum.GetName(typeof(Pellavo.Data.Rules.GroupStatusType), row[col7]);

				// Any non-zero FloraNo writes "X" to HybridStatus, and zero or missing leaves it
				// as loaded. FloraNo is removed after the loop, so this mark is what remains of
				// it.
				if (Caltevan.Data.Rules.Field.HasValue(row[col26]) && System.Convert.ToInt32(row[col26]) != 0)
					row[col27] = "X";
				// A non-zero IsDiff writes "X" to IsDiffText. IsDiff itself is removed after the
				// loop.
				if (Caltevan.Data.Rules.Field.HasValue(row[col28]) && System.Convert.ToInt32(row[col28]) != 0)
					row[col34] = "X";

				// TaxOrder is handled like a date: the column gets the ISO form and TaxOrderText
				// gets the display form.
				val = Caltevan.Data.Rules.Field.ToString(row[col32]);
				if (val.Length > 0)
				{
					row[col32] = Pellavo.Data.Rules.Misc.ToISODate(val);
					row[col35] = Pellavo.Data.Rules.Misc.ToDisplayDate(val);
				}

				// "\r\n" becomes "\r" and vertical tabs become spaces, the same cleanup
				// ExpTaxonFile001 applies to DocTitle.
				if (Caltevan.Data.Rules.Field.HasValue(row[col4]))
					row[col4] = Caltevan.Data.Rules.Field.ToString(row[col4]).Replace("\r\n", "\r").Replace('\v', ' ');
				if (Caltevan.Data.Rules.Field.HasValue(row[col5]))
					row[col5] = Caltevan.Data.Rules.Field.ToString(row[col5]).Replace("\r\n", "\r").Replace('\v', ' ');

				if (Caltevan.Data.Rules.Field.HasValue(row[col47]))
					row[col48] = System.Enum.GetName(typeof(Pellavo.Data.Rules.QRCodeType), row[col47]);

				// CreateDate and ChangeDate follow the TaxDate pattern: ISO text in place, display
				// text in the paired column, and nothing written when the value is empty.
				val = Caltevan.Data.Rules.Field.ToString(row[col49]);
				if (val.Length > 0)
				{
					row[col49] = Pellavo.Data.Rules.Misc.ToISODate(val);
					row[col50] = Pellavo.Data.Rules.Misc.ToDisplayDate(val);
				}
				val = Caltevan.Data.Rules.Field.ToString(row[col51]);
				if (val.Length > 0)
				{
					row[col51] = Pellavo.Data.Rules.Misc.ToISODate(val);
					row[col52] = Pellavo.Data.Rules.Misc.ToDisplayDate(val);
				}

				// RestrictionText is called for each row even when the code is empty, so both
				// restriction text columns are always written.
				row[col44] = ReportUtility.RestrictionText(row[col43]);
				row[col46] = ReportUtility.RestrictionText(row[col45]);
            
				row.EndEdit();
			}

			// The code and key columns are removed only after the loop, because the loop still
			// reads them. TaxonID and the text columns derived from them stay in the output.
			sourceQuery.Columns.Remove(col47);
			sourceQuery.Columns.Remove(col28);
			sourceQuery.Columns.Remove(col45);
			sourceQuery.Columns.Remove(col43);
			sourceQuery.Columns.Remove(col7);
			sourceQuery.Columns.Remove(col26);
			sourceQuery.Columns.Remove(col17);
			sourceQuery.Columns.Remove(col11);
			sourceQuery.Columns.Remove(col6);

		}

		#endregion
	} //class
} //namespace
