/*
 * Exports the common names of the user's collection and strips embedded taxon and attribute text
 * from each name. The SQL filters by collection ID and excludes names ending in " species". The
 * MergeStart handler then edits each row of the first table in place.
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
  /// ReportCore class for module Export, report Common Name.
  /// </summary>
  public class ExpTaxCommonName001 : DbReportBase
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="T:ExpTaxCommonName001" /> class.
    /// </summary>
    /// <param name="dbSettings">Database settings object.</param>
    /// <param name="lookupDataSet">Lookup data set object.</param>
    public ExpTaxCommonName001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
      : base(dbSettings, lookupDataSet)
    {
      UserCredDataSet userData = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");

      // LIKE '% species' needs a space before "species", so a name that is just "species" is still
      // returned.
      SqlQuery = "SELECT P.* FROM TaxonCommonName P WHERE P.CollectionID = " +
        UserCredDataSetRules.CollID(userData).ToString() + " AND P.CommonName NOT LIKE '% species'";

      this.FieldHeader = true;

      // The handler is an anonymous delegate, so it can only be detached through the same delegate
      // instance, which is not kept.
      this.MergeStart += delegate(object sender, EventArgs e)
      {
        if (DataSet == null)
        {
          return;
        }

        DataTable tab = DataSet.Tables[0];

        string colValue;

        DataColumn colCommonName = tab.Columns["CommonName"];
        DataColumn colTaxonName = tab.Columns["TaxonName"];
        DataColumn colAttrText1 = tab.Columns["AttrText1"];
        DataColumn colAttrText2 = tab.Columns["AttrText2"];

        foreach (DataRow dr in tab.Rows)
        {
          dr.BeginEdit();
          // This runs before the replacements, so they work on whatever value it leaves in
          // CommonName.
          ReportUtility.UseDefaultLanguageValues(dr);

          // The three removals chain, each reading the cell as updated by the previous one. For
          // example, "Red fox Vulpes" with TaxonName "Vulpes" becomes "Red fox".
          colValue = Field.ToString(dr[colTaxonName]);
          if (colValue.Length > 0)
          {
            string removeSpecies = " " + colValue;
            dr[colCommonName] = Field.ToString(dr[colCommonName]).Replace(removeSpecies, string.Empty);
          }

          colValue = Field.ToString(dr[colAttrText1]);
          if (colValue.Length > 0)
          {
            // Only the parenthesised form is removed, and the space before it stays: "Fox (X)"
            // with AttrText1 "X" gives "Fox ".
            string removeGembel = "(" + colValue + ")";
            dr[colCommonName] = Field.ToString(dr[colCommonName]).Replace(removeGembel, string.Empty);
          }

          colValue = Field.ToString(dr[colAttrText2]);
          if (colValue.Length > 0)
          {
            // A space-prefixed occurrence of AttrText2 is removed anywhere in the name, not only
            // at its end.
            string removeGembel = " " + colValue;
            dr[colCommonName] = Field.ToString(dr[colCommonName]).Replace(removeGembel, string.Empty);
          }
          dr.EndEdit();
        }
      };
    }

    #endregion
  }
}
