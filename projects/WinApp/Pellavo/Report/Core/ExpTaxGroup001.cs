/*
 * Exports taxonomic groups together with extra group fields configured for the user's collection.
 * The constructor builds a query that joins TaxonGroup with a derived table on TaxonSeqNo. The
 * query carries a " WHERE (::)" marker, which a QueryStart handler turns back into a plain WHERE
 * in the command text. A MergeStart handler then adds language columns, fills status and flag
 * text, cleans author and note values, and removes the raw numeric columns.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Report.Core
{
  /// <summary>
  /// ReportCore class for module Export, report Taxonomic Groups.
  /// </summary>
  public class ExpTaxGroup001 : DbReportBase
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="T:ExpTaxGroup001" /> class.
    /// </summary>
    /// <param name="dbSettings">Database settings object.</param>
    /// <param name="lookupDataSet">Lookup data set object.</param>
    public ExpTaxGroup001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
      : base(dbSettings, lookupDataSet)
    {
      string tCollectionObject = SqlBuilder.GetSourceTable("CollectionObject", dbSettings.TableMapping);
      string tTaxonHead = SqlBuilder.GetSourceTable("TaxonHead", dbSettings.TableMapping);

      UserCredDataSet userData = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");
      CollectionTableRow collData =
        CollectionTableRules.GetCollData(((CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet")).CollectionTable,
                                         UserCredDataSetRules.CollID(userData));

      // The returned field list is spliced directly into the SELECT clause, between the
      // derived-table columns and P.*.
      string queryFields = CollectionTableRules.GetTaxGroup(DbSettings, collData, "TaxonGroup", "TaxonGrp", true);

      SqlQuery =
        "SELECT Q." + tCollectionObject + ", Q." + tTaxonHead + ", " + queryFields +
        ", P.* FROM TaxonGroup P, (SELECT " + tCollectionObject + ", " + tTaxonHead + ", TaxonSeqNo FROM " + tTaxonHead +
        ") Q WHERE (::) P.TaxonSeqNo = Q.TaxonSeqNo";

      this.FieldHeader = true;

      // Only the text from "FROM TaxonGroup" onward is rewritten, so a "(::)" marker in the SELECT
      // part, such as one coming from queryFields, is left alone. If the marker text is missing
      // (IndexOf returns -1) or sits at position 0, the command text is not changed.
      this.QueryStart += delegate(object sender, EventArgs e)
      {
        string sqlText = SqlQueryMod.CommandText;
        int iSelStart = sqlText.IndexOf("FROM TaxonGroup");
        if (iSelStart > 0)
        {
          string partSelect = sqlText.Substring(0, iSelStart);
          string partFrom = sqlText.Substring(iSelStart).Replace(" WHERE (::)", " WHERE");
          SqlQueryMod.CommandText = partSelect + partFrom;
        }
      };

      this.MergeStart += delegate(object sender, EventArgs e)
      {
        if (DataSet == null)
        {
          return;
        }

        DataTable tab = DataSet.Tables[0];

        string colValue;

        DataColumn colNumStatus = tab.Columns["GroupStatusType"];

        DataColumn colStatusText = tab.Columns["StatusText"];
        DataColumn colAuthorText = tab.Columns["Author"];
        DataColumn colHasAttr = tab.Columns["HasAttr"];
        DataColumn colHasAttrText = tab.Columns["TaxonGroupStatusText"];
        DataColumn colRefcolAuthorText = tab.Columns["RefcolAuthor"];
        DataColumn colDescription = tab.Columns["Description"];

        DataColumn colNotes = tab.Columns["Notes"];

        // The language columns are added once, before the loop, so that ParseLanguageValue can
        // write into them for each row.
        ReportUtility.AddLanguageColumns(colRefcolAuthorText);
        ReportUtility.AddLanguageColumns(colDescription);

        foreach (DataRow dr in tab.Rows)
        {
          dr.BeginEdit();

          ReportUtility.ParseLanguageValue(dr, colRefcolAuthorText);
          ReportUtility.ParseLanguageValue(dr, colDescription);

          // This runs after both columns have been parsed for the row.
          ReportUtility.UseDefaultLanguageValues(dr);

          colValue = Field.ToString(dr[colAuthorText]);
          if (colValue.Length > 0)
          {
            // Only non-empty author strings go through Author.RemoveMarks.
            dr[colAuthorText] = Author.RemoveMarks(colValue);
          }

          if (Field.HasValue(dr[colNumStatus]))
          {
            // Any stored status value is mapped to its GroupStatusType name; an empty cell leaves
            // StatusText as loaded.
            dr[colStatusText] = Enum.GetName(typeof(GroupStatusType), dr[colNumStatus]);
          }

          // A non-zero HasAttr becomes "Yes". Zero or an empty cell leaves the text as loaded.
          if (Field.HasValue(dr[colHasAttr]) && Convert.ToInt32(dr[colHasAttr]) != 0)
          {
            dr[colHasAttrText] = "Yes";
          }

          if (Field.HasValue(dr[colNotes]))
          {
            // "<BR>" markers become newlines and vertical tabs become spaces.
            dr[colNotes] = Field.ToString(dr[colNotes]).Replace("<BR>", "\n").Replace('\v', ' ');
          }

          dr.EndEdit();
        }

        // The numeric source columns are removed after the loop, which still reads them, leaving
        // only their text forms.
        tab.Columns.Remove(colNumStatus);
        tab.Columns.Remove(colHasAttr);
      };

      this.IncludeTitle = true;
    }

    #endregion
  }
}
