/*
 * Exports taxon sequence relations joined with taxonomic groups for the user's collection. The SQL
 * joins the two mapped tables on mapped column names and filters by collection ID. At merge time
 * the handler adds language columns for Notes and SourceLink, then parses both and applies default
 * language values in every row of the first table.
 */
using System;
using System.Data;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Report.Core
{
  /// <summary>
  /// ReportCore class for module Export, report Taxonomic Groups with Common Name and Classification.
  /// </summary>
  public class ExpTaxTheme001 : DbReportBase
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="T:ExpTaxTheme001" /> class.
    /// </summary>
    /// <param name="dbSettings">Database settings object.</param>
    /// <param name="lookupDataSet">Lookup data set object.</param>
    public ExpTaxTheme001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
      : base(dbSettings, lookupDataSet)
    {
      string tTaxonSeqRel = SqlBuilder.GetSourceTable("TaxonSeqRel", dbSettings.TableMapping);
      string tTaxonSeqNoMap = SqlBuilder.GetSourceTable("TaxonSeqNoMap", dbSettings.TableMapping);

      string tTaxonGroup = SqlBuilder.GetSourceTable("TaxonGroup", dbSettings.TableMapping);
      string tTaxonHead = SqlBuilder.GetSourceTable("TaxonHead", dbSettings.TableMapping);

      UserCredDataSet userData = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");

      // The join compares columns named after mapped tables, so changing TableMapping also changes
      // which columns are compared.
      SqlQuery = "SELECT P.* FROM " + tTaxonSeqRel + " P, " + tTaxonGroup + " Q " +
                 "WHERE P." + tTaxonSeqNoMap + " = Q." + tTaxonHead + " AND " +
                 "P.CollectionID = " + UserCredDataSetRules.CollID(userData).ToString();

      this.FieldHeader = true;

      this.MergeStart += MergeStart_ParseLanguageValue;
    }

    #endregion

    #region Event handling methods

    private void MergeStart_ParseLanguageValue(object sender, EventArgs e)
    {
      if (DataSet == null)
      {
        return;
      }

      DataTable tab = DataSet.Tables[0];

      DataColumn colNotes = tab.Columns["Notes"];
      DataColumn colSourceLink = tab.Columns["SourceLink"];

      // Adding the columns before the loop means each row has somewhere to put its parsed language
      // parts.
      ReportUtility.AddLanguageColumns(colNotes);
      ReportUtility.AddLanguageColumns(colSourceLink);

      foreach (DataRow dr in tab.Rows)
      {
        // Each row is parsed and defaulted inside one BeginEdit/EndEdit pair;
        // UseDefaultLanguageValues runs after both columns are parsed.
        dr.BeginEdit();
        ReportUtility.ParseLanguageValue(dr, colNotes);
        ReportUtility.ParseLanguageValue(dr, colSourceLink);
        ReportUtility.UseDefaultLanguageValues(dr);
        dr.EndEdit();
      }
    }

    #endregion
  }
}
