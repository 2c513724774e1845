/*
 * Exports taxon web links for the user's collection by joining the mapped TaxonSeqRel and
 * TaxonWebLink tables on mapped column names. The merge handler only applies default language
 * values to each row of the first table.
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
  /// ReportCore class for module Export, report Web Link Table.
  /// </summary>
  public class ExpTaxWebLink001 : DbReportBase
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="T:ExpTaxWebLink001" /> class.
    /// </summary>
    /// <param name="dbSettings">Database settings object.</param>
    /// <param name="lookupDataSet">Lookup data set object.</param>
    public ExpTaxWebLink001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
      : base(dbSettings, lookupDataSet)
    {
      string tTaxonSeqRel = SqlBuilder.GetSourceTable("TaxonSeqRel", dbSettings.TableMapping);
      string tTaxonSeqNoMap = SqlBuilder.GetSourceTable("TaxonSeqNoMap", dbSettings.TableMapping);
      string tTaxonLink = SqlBuilder.GetSourceTable("TaxonLink", dbSettings.TableMapping);
      string tTaxonWebLink = SqlBuilder.GetSourceTable("TaxonWebLink", dbSettings.TableMapping);

      UserCredDataSet userData = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");

      // The join condition uses mapped table names as column names, so the query depends on the
      // current TableMapping.
      SqlQuery = "SELECT P.* FROM " + tTaxonSeqRel + " P, " + tTaxonWebLink + " Q " +
                 "WHERE P." + tTaxonSeqNoMap + " = Q." + tTaxonLink + " AND " +
                 "P.CollectionID = " + UserCredDataSetRules.CollID(userData).ToString();

      this.FieldHeader = true;

      // Without loaded data the handler returns at once; otherwise every row gets the
      // default-language step inside its own edit.
      this.MergeStart += delegate(object sender, EventArgs e)
      {
        if (DataSet == null)
        {
          return;
        }

        DataTable tab = DataSet.Tables[0];

        foreach (DataRow dr in tab.Rows)
        {
          dr.BeginEdit();
          ReportUtility.UseDefaultLanguageValues(dr);
          dr.EndEdit();
        }
      };
    }

    #endregion
  }
}
