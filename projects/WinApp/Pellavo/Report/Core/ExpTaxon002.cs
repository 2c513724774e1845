/*
 * Builds a taxon export that selects every column of the taxon name, taxon, group, rank,
 * collection and column path tables, plus one path detail option aliased Domain. The query has no
 * WHERE clause, so names from all collections are returned. On MergeStart, the first result table
 * is edited in place: language values are parsed for TaxonName and NameCat, and parent group
 * columns and two optional pivots (common names and attributes) are filled. QR and restriction
 * codes are turned into text, and the code and key columns are dropped afterwards.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Caltevan.Data.Rules;

namespace Pellavo.Report.Core
{
	/// <summary>
	/// Query for export of the taxa in the registry and their associated alternative scientific names.
	/// </summary>
	public class ExpTaxon002 : DbReportBase
	{
		#region Constructors
		public ExpTaxon002(Caltevan.Data.Access.DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			var taxonName = Caltevan.Data.Access.SqlBuilder.GetSourceTable("TaxonName", dbSettings.TableMapping);
			var taxon = Caltevan.Data.Access.SqlBuilder.GetSourceTable("Taxon", dbSettings.TableMapping);
			var taxGroup = Caltevan.Data.Access.SqlBuilder.GetSourceTable("TaxGroup", dbSettings.TableMapping);
			var taxRank = Caltevan.Data.Access.SqlBuilder.GetSourceTable("TaxRank", dbSettings.TableMapping);
			var collData = Caltevan.Data.Access.SqlBuilder.GetSourceTable("CollData", dbSettings.TableMapping);
			var collTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable("CollTable", dbSettings.TableMapping);
			var colPath = Caltevan.Data.Access.SqlBuilder.GetSourceTable("ColPath", dbSettings.TableMapping);
			var colPathDet = Caltevan.Data.Access.SqlBuilder.GetSourceTable("ColPathDet", dbSettings.TableMapping);
			// The four outer joins keep names whose collection, collection type or column path has
			// no match. A column path with several detail rows produces one output row per detail
			// row, each with its own Domain.
			base.SqlQuery = "SELECT " +
				taxonName + ".*, " +
				taxon + ".*, " +
				taxGroup + ".*, " +
				taxRank + ".*, " +
				collData + ".*, " +
				colPath + ".*, " +
				colPathDet + ".OptionStr AS Domain" +
				" FROM ((((((" + taxonName +
				" INNER JOIN " + taxon + " ON " + taxonName + ".Taxon = " + taxon + ".TaxonID) " +
				" INNER JOIN " + taxGroup + " ON " + taxon + ".TaxGroupID = " + taxGroup + ".TaxGroupID) " +
				" INNER JOIN " + taxRank + " ON " + taxon + ".TaxRankID = " + taxRank + ".TaxRankID) " +
				" LEFT OUTER JOIN " + collData + " ON " + collData + ".CollID = " + taxonName + ".CollID) " +
				" LEFT OUTER JOIN " + collTable + " ON " + collData + ".CollType = " + collTable + ".CollTypeID) " +
				" LEFT OUTER JOIN " + colPath + " ON " + colPath + ".Colltable = " + collTable + ".CollTableID) " +
				" LEFT OUTER JOIN " + colPathDet + " ON " + colPathDet + ".ColPath = " + colPath + ".ColPathID;";
			this.FieldHeader = true;
			this.MergeStart += this.OnMergeStart;
		}
		#endregion

		#region Eventhandlers
		private void OnMergeStart(Object sender, EventArgs e)
		{
			if (this.DataSet == null)
				return;
			// Get already existing table.
			var srcQuery = this.DataSet.Tables[0];
			// The collection row found here only feeds CreateParentGroupTable. It does not narrow
			// the rows, which the query has already fixed.
			var collData = (Pellavo.Data.Common.UserCredDataSet)this.LookupDataSet.GetDataSet(Pellavo.Data.Common.UserCredDataSet.BaseDataSetName);
			var codeData = (Pellavo.Data.Common.CodeDataSet)this.LookupDataSet.GetDataSet(Pellavo.Data.Common.CodeDataSet.BaseDataSetName);
			var collTable = codeData.CollectionTable;
			var collRow = Pellavo.Data.Rules.CollectionTableRules.GetCollData(collTable, Pellavo.Data.Rules.UserCredDataSetRules.CollID(collData));

			// Get source columns.
			var col1 = srcQuery.Columns["TaxonID"];
			var col11 = srcQuery.Columns["TaxGroupID"];
			var col6 = srcQuery.Columns["NoParent"];
			var col18 = srcQuery.Columns["TaxonName"];
			var col19 = srcQuery.Columns["NameCat"];
			var col47 = srcQuery.Columns["QRCode"];
			var col48 = srcQuery.Columns["QRCodeText"];
			var col43 = srcQuery.Columns["ViewRestrict"];
			var col44 = srcQuery.Columns["ViewRestrictText"];
			var col45 = srcQuery.Columns["EditRestrict"];
			var col46 = srcQuery.Columns["EditRestrictText"];

			// Language columns are added before the loop for the two columns that
			// ParseLanguageValue handles for each row.
			ReportUtility.AddLanguageColumns(col18);
			ReportUtility.AddLanguageColumns(col19);

			var fieldList = this.FieldList;
			string taxonIDList = null;
			var processedTaxGroups = new Pellavo.Data.Common.TaxGroupTable();
			var parentGroupTable = Pellavo.Data.Rules.TaxGroupTableRules.CreateParentGroupTable(DbSettings, collRow);
			// The gating works as in ExpTaxon001. An empty FieldList enables both pivots;
			// otherwise only the pivots whose filter name is listed are fetched, each keyed by a
			// comma-joined list of all TaxonIDs.
			bool isIncluded1 = this.SelectList.Contains("ParentGroupNames");
			var parentGroupColumns = ReportUtility.AddParentGroupColumns(parentGroupTable, srcQuery, isIncluded1);
			bool isIncluded2 = (fieldList.Length == 0) || fieldList.Contains("CommonNameFilter");
			taxonIDList = isIncluded2 ? ReportUtility.KeysToString(srcQuery, col1, ",") : null;
			var commonNameTable = (!isIncluded2 || taxonIDList == null) ? null :
				Pellavo.Data.Rules.TaxonDataSetRules.TaxonCommonNames(DbSettings, taxonIDList);
			var commonNameColumns = ReportUtility.AddPivotColumns(commonNameTable, srcQuery);
			bool isIncluded3 = (fieldList.Length == 0) || fieldList.Contains("TaxonAttrFilter");
			taxonIDList = isIncluded3 ? ReportUtility.KeysToString(srcQuery, col1, ",") : null;
			var taxonAttrTable = (!isIncluded3 || taxonIDList == null) ? null :
				Pellavo.Data.Rules.TaxonDataSetRules.TaxonAttr(DbSettings, taxonIDList);
			var taxonAttrColumns = ReportUtility.AddPivotColumns(taxonAttrTable, srcQuery);

			// Each row is parsed, given its parent groups and pivot values, defaulted for
			// language, and then has its codes converted to text, all within one BeginEdit/EndEdit
			// pair.
			foreach (DataRow row in srcQuery.Rows)
			{
				row.BeginEdit();
				ReportUtility.ParseLanguageValue(row, col18);
				ReportUtility.ParseLanguageValue(row, col19);
				ReportUtility.CopyParentGroupValues(
					Pellavo.Data.Rules.TaxGroupTableRules.GetParentGroups(DbSettings, parentGroupTable, processedTaxGroups, row[col11], row[col6], codeData.TaxRankTable),
					row, parentGroupColumns);
				ReportUtility.CopyPivotValues(commonNameTable, row, row[col1], commonNameColumns);
				ReportUtility.CopyPivotValues(taxonAttrTable, row, row[col1], taxonAttrColumns);
				ReportUtility.UseDefaultLanguageValues(row);

				if (Caltevan.Data.Rules.Field.HasValue(row[col47]))
					row[col48] = System.Enum.GetName(typeof(Pellavo.Data.Rules.QRCodeType), row[col47]);

				// Both restriction texts are written on every row, including rows with an empty
				// restriction code.
				row[col44] = ReportUtility.RestrictionText(row[col43]);
				row[col46] = ReportUtility.RestrictionText(row[col45]);
            
				row.EndEdit();
			}

			// TaxonID is removed here as well, but only after the loop has used it as the pivot
			// key.
			srcQuery.Columns.Remove(col45);
			srcQuery.Columns.Remove(col43);
			srcQuery.Columns.Remove(col47);
			srcQuery.Columns.Remove(col1);
			srcQuery.Columns.Remove(col11);
			srcQuery.Columns.Remove(col6);
		}

		#endregion
	} //class
} //namespace
