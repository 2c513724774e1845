/*
 * Runs the same classification query as ExpTaxon003 over the taxa in TempTaxon. Its MergeStart
 * handler only applies default language values and leaves an empty ValTaxonClassID as it is.
 */
using System;
using System.Data;


using Caltevan.Data.Rules;

namespace Pellavo.Report.Core
{
	/// <summary>
	/// Query for export of the taxa in the registry and their associated alternative scientific names.
	/// </summary>
	public class ExpTaxon004 : DbReportBase
	{
		#region Constructors
		public ExpTaxon004(Caltevan.Data.Access.DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			// PlantList and TaxonArea have no join condition, so each classification row is
			// repeated for every combination of their rows until DISTINCT merges the identical
			// ones. The result is sorted by PlantListNo and then SortOrd.
			var qry = "SELECT DISTINCT " +
					  "Taxon.TaxonID, TaxonClassification.SortOrd, TaxonClassification.ValTaxonClassID, " +
					  "Taxon.SumAreaID, PlantList.PlantListNo, TaxonClassification.Taxon, " +
					  "TaxonClassification.HybridKey, TaxonClassification.OrigGenus, TaxonClassification.OrigEpi1, " +
					  "TaxonClassification.OrigRank1, TaxonClassification.OrigEpi2, TaxonClassification.OrigRank2, " +
					  "TaxonClassification.OrigEpi3, TaxonClassification.OrigAuth, TaxonClassification.OrigAuthor, " +
					  "TaxonClassification.Author3, TaxonClassification.Author2, TaxonClassification.Author, " +
					  "TaxonClassification.TaxName, TaxonClassification.TaxDate, TaxonClassification.TaxAuthor, " +
					  "TaxonClassification.TaxAuthor2, TaxonClassification.TaxAuthor3, TaxonClassification.Revisor, " +
					  "TaxonClassification.BaseCit, TaxonClassification.PathCit, TaxonClassification.ValProvinceID, " +
					  "TaxonClassification.ValCountryID, TempTaxon.RankISortOrd "

				+ "FROM " + Caltevan.Data.Access.SqlBuilder.GetSourceTable("PlantList", DbSettings.TableMapping)
				+ ", " + Caltevan.Data.Access.SqlBuilder.GetSourceTable("Taxon", DbSettings.TableMapping)
				+ ", " + Caltevan.Data.Access.SqlBuilder.GetSourceTable("TaxonArea", DbSettings.TableMapping)
				+ ", TempTaxon INNER JOIN TaxonClassification "
				+ "ON TempTaxon.TaxonID = TaxonClassification.Taxon "
				+ "WHERE Taxon.TaxonID = TempTaxon.TaxonID "
				+ "ORDER BY PlantList.PlantListNo, TaxonClassification.SortOrd";
			base.SqlQuery = qry;
			this.FieldHeader = true;
			this.MergeStart += this.OnMergeStart;
		}
		#endregion

		#region Eventhandlers
		private void OnMergeStart(Object sender, EventArgs e)
		{
			// Without a loaded data set there is nothing to edit, so the handler returns.
			if (this.DataSet == null)
				return;

			// Get already existing table.
			var query = this.DataSet.Tables[0];

			// Process all rows.
			foreach (DataRow row in query.Rows)
			{
				// The single edit per row is wrapped in BeginEdit/EndEdit so change events fire
				// once, at EndEdit.
				row.BeginEdit();
				// Use default language values when language is missing.
				ReportUtility.UseDefaultLanguageValues(row);
				row.EndEdit();
			}
		}
		#endregion
	} //class
} //namespace
