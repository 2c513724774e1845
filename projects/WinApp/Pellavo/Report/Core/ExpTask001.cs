/*
 * Builds the task export for the user's collection and post-processes each row for output. The
 * constructor resolves mapped table names and builds a long nested IN/NOT IN query filtered by the
 * collection ID, then registers a MergeStart handler. The handler loads the user and collection
 * settings and decides whether the user may see confidential data. It optionally pulls taxon,
 * collection-object and collection-item attributes as pivot columns. It then normalises dates,
 * enum codes, entry numbers, hidden localities, flags and note text in each row, and removes the
 * raw code columns at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Caltevan.Data.Rules;
using Caltevan.Data.Access;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
  /// <summary>
  /// ReportCore class for module Export, report Tasks.
  /// </summary>
  public class ExpTask001 : DbReportBase
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="T:ExpTask001" /> class.
    /// </summary>
    /// <param name="dbSettings">Database settings object.</param>
    /// <param name="lookupDataSet">Lookup data set object.</param>
    public ExpTask001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
      : base(dbSettings, lookupDataSet)
    {
      // The logical names are mapped through dbSettings.TableMapping; tCollectionObject and
      // tContentText are each used more than once in the query.
      string tCollectionEvent = SqlBuilder.GetSourceTable("CollectionEvent", dbSettings.TableMapping);
      string tCollectionEventEntry = SqlBuilder.GetSourceTable("CollectionEventEntry", dbSettings.TableMapping);
      string tCollectionObject = SqlBuilder.GetSourceTable("CollectionObject", dbSettings.TableMapping);
      string tCollectionObjectEntry = SqlBuilder.GetSourceTable("CollectionObjectEntry", dbSettings.TableMapping);
      string tContent = SqlBuilder.GetSourceTable("Content", dbSettings.TableMapping);
      string tContent_ = SqlBuilder.GetSourceTable("Content_", dbSettings.TableMapping);
      string tContentText = SqlBuilder.GetSourceTable("ContentText", dbSettings.TableMapping);
      string tParent = SqlBuilder.GetSourceTable("Parent", dbSettings.TableMapping);
      string tStock = SqlBuilder.GetSourceTable("Stock", dbSettings.TableMapping);
      string tSelection = SqlBuilder.GetSourceTable("Selection", dbSettings.TableMapping);

      UserCredDataSet userData = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");

      // The first chain walks inward through nine IN subqueries from CollectionEvent to
      // CollectionObjectEntry. The NOT IN chain drops every EventID reachable from ContentText
      // rows whose text equals the fixed literal. The final AND keeps only rows of the user's
      // collection.
      SqlQuery =
        "SELECT P.* FROM " + tCollectionEvent + " P WHERE P.EventID IN" +
        " (SELECT P.EventID FROM " + tCollectionEventEntry + " P WHERE P.SeqNo IN" +
        " (SELECT P.SeqNo FROM " + tContent + " P WHERE P.CollectObjectID IN" +
        " (SELECT P.CollectObjectID FROM " + tCollectionObject + " P WHERE P.LinkID IN" +
        " (SELECT P.LinkID FROM " + tContent_ + " P WHERE P.OrderNo IN" +
        " (SELECT P.OrderNo FROM " + tContentText + " P WHERE P.ParentID IN" +
        " (SELECT P.ParentID FROM " + tParent + " P WHERE P.StockID IN" +
        " (SELECT P.StockID FROM " + tStock + " P WHERE P.SelectID IN" +
        " (SELECT P.SelectID FROM " + tSelection + " P WHERE P.CollectObjectEntry IN" +
        " (SELECT P.CollectObjectEntry FROM " + tCollectionObjectEntry + " P)))))))))" +
        " AND P.EventID NOT IN" +
        " (SELECT P.EventID FROM " + tCollectionObject + " P WHERE P.CollectObjectID IN" +
        " (SELECT P.CollectObjectID FROM " + tCollectionObject + " P WHERE P.SeqNo IN" +
        " (SELECT P.SeqNo FROM " + tContentText + " P WHERE P.OrderNo IN" +
        " (SELECT P.OrderNo FROM " + tContentText + " P WHERE P.ContentText = 'Stripning'))))" +
        " AND P.CollectionID = " + UserCredDataSetRules.CollID(userData).ToString();

      this.FieldHeader = true;
      this.ReportCollection = UserCredDataSetRules.CollName(userData);

      // Attached in the constructor, so the handler runs against whatever DataSet the base class
      // has loaded at merge time.
      this.MergeStart += MergeStart_CompleteName;
    }

    #endregion

    #region Event handling methods

    private void MergeStart_CompleteName(object sender, EventArgs e)
    {
      if (DataSet == null)
      {
        return;
      }

      DataTable tab = DataSet.Tables[0];

      // User and collection data are read again here rather than kept from the constructor;
      // collData drives the alpha item number choice below.
      UserCredDataSet userData = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDataSet");
      CollectionTableRow collData =
        CollectionTableRules.GetCollData(((CodeDataSet)LookupDataSet.GetDataSet("CodeDataSet")).CollectionTable,
                                         UserCredDataSetRules.CollID(userData));
      // Any user who is not a SuperUser for CallingForm is treated as restricted, and for such
      // users localities flagged confidential are masked.
      bool confidential = !(UserCredDataSetRules.IsUserInRole(userData, CallingForm, AccessLevel.SuperUser));

      string fieldList;
      string query;

      DataColumn colConfidential = tab.Columns["Confidential"];

      DataColumn colEventStatus = tab.Columns["EventStatus"];

      DataColumn colEventDate1 = tab.Columns["EventDate1"];
      DataColumn colEventDate2 = tab.Columns["EventDate2"];
      DataColumn colEventDate3 = tab.Columns["EventDate3"];
      DataColumn colStartDate = tab.Columns["StartDate"];
      DataColumn colEndDate = tab.Columns["EndDate"];

      DataColumn colEventStatus__ = tab.Columns["EventStatus__"];
      DataColumn colEntryKind__ = tab.Columns["EntryKind__"];
      DataColumn colEntryStatus__ = tab.Columns["EntryStatus__"];
      DataColumn colEntryNo = tab.Columns["EntryNo"];

      DataColumn colEntryKind = tab.Columns["EntryKind"];
      DataColumn colEntryStatus = tab.Columns["EntryStatus"];
      DataColumn colEntityNo = tab.Columns["EntityNo"];

      DataColumn colGroupIdAlt1 = tab.Columns["GroupIdAlt1"];
      DataColumn colGroupIdAlt2 = tab.Columns["GroupIdAlt2"];

      DataColumn colGroupText1 = tab.Columns["GroupText1"];
      DataColumn colGroupText2 = tab.Columns["GroupText2"];

      DataColumn colMaturityNo2 = tab.Columns["MaturityNo2"];
      DataColumn colMaturityText2 = tab.Columns["MaturityText2"];
      DataColumn colMaturityNo3 = tab.Columns["MaturityNo3"];
      DataColumn colMaturityText3 = tab.Columns["MaturityText3"];

      DataColumn colLocality = tab.Columns["Locality"];
      DataColumn colLocalityNotes = tab.Columns["LocalityNotes"];
      DataColumn colNotes = tab.Columns["Notes"];

      DataColumn colTaxonAttrSeqNo = tab.Columns["TaxonAttrSeqNo"];
      DataColumn colCollObjectAttrTagNo = tab.Columns["CollObjectAttrTagNo"];
      DataColumn colCollItemAttrTagNo = tab.Columns["CollItemAttrTagNo"];

      // Read once before the loop, so all rows use the same numbering style.
      bool alphaItemNo = CollectionTableRules.UseAlphaItemNo(collData);

      DataTable tabTaxonAttr;
      DataTable tabCollObjectAttr;
      DataTable tabCollItemAttr;

      fieldList = FieldList;
      query = null;
      // An empty FieldList means every field is wanted. Otherwise a substring match on the
      // attribute group name enables its lookup.
      if (fieldList.Length == 0 || fieldList.Contains("TaxonAttr"))
      {
        query = ReportUtility.KeysToString(tab, colTaxonAttrSeqNo, "TaxonSeqNo");
        tabTaxonAttr = (query != null) ? TaxonDataSetRules.TaxonAttr(DbSettings, query) : null;
      }
      else
      {
        tabTaxonAttr = null;
      }
      List<string> pivTaxonCols = ReportUtility.AddPivotColumns(tabTaxonAttr, tab);

      if (fieldList.Length == 0 || fieldList.Contains("CollObjectAttr"))
      {
        query = ReportUtility.KeysToString(tab, colCollObjectAttrTagNo, "CollectionObject");
        tabCollObjectAttr = (query != null) ? CollectionDataSetRules.CollObjectAttr(DbSettings, query) : null;
      }
      else
      {
        tabCollObjectAttr = null;
      }
      List<string> pivCollCols = ReportUtility.AddPivotColumns(tabCollObjectAttr, tab);

      if (fieldList.Length == 0 || fieldList.Contains("CollItemAttr"))
      {
        // Item attributes are keyed on CollItemAttrTagNo but passed under the key name
        // "CollectionObject", the same name used for object attributes.
        query = ReportUtility.KeysToString(tab, colCollItemAttrTagNo, "CollectionObject");
        tabCollItemAttr = (query != null) ? CollectionDataSetRules.CollItemAttr(DbSettings, query) : null;
      }
      else
      {
        tabCollItemAttr = null;
      }
      List<string> pivItemCols = ReportUtility.AddPivotColumns(tabCollItemAttr, tab);

      // Each row's changes are wrapped in BeginEdit/EndEdit so they are applied as one edit.
      foreach (DataRow dr in tab.Rows)
      {
        dr.BeginEdit();

        // The three CopyPivotValues calls read the tag and sequence columns, which must still
        // exist here; they are removed only after the loop.
        ReportUtility.CopyPivotValues(tabTaxonAttr, dr, dr[colTaxonAttrSeqNo], pivTaxonCols);
        ReportUtility.CopyPivotValues(tabCollObjectAttr, dr, dr[colCollObjectAttrTagNo], pivCollCols);
        ReportUtility.CopyPivotValues(tabCollItemAttr, dr, dr[colCollItemAttrTagNo], pivItemCols);

        ReportUtility.UseDefaultLanguageValues(dr);

        // All five dates are converted unconditionally, unlike the status fields below, so empty
        // values also go through Misc.ToISODate.
        dr[colEventDate1] = Misc.ToISODate(Field.ToString(dr[colEventDate1]));
        dr[colEventDate2] = Misc.ToISODate(Field.ToString(dr[colEventDate2]));
        dr[colEventDate3] = Misc.ToISODate(Field.ToString(dr[colEventDate3]));
        dr[colStartDate] = Misc.ToISODate(Field.ToString(dr[colStartDate]));
        dr[colEndDate] = Misc.ToISODate(Field.ToString(dr[colEndDate]));

        // Each code is turned into its enum member name only when the source cell is non-empty;
        // otherwise the text column keeps its loaded value.
        if (Field.ToString(dr[colEventStatus]).Length > 0)
        {
          dr[colEventStatus__] = Enum.GetName(typeof(EventStatus), dr[colEventStatus]);
        }

        if (Field.ToString(dr[colEntryKind]).Length > 0)
        {
          dr[colEntryKind__] = Enum.GetName(typeof(EventEntryKind), dr[colEntryKind]);
        }

        if (Field.ToString(dr[colEntryStatus]).Length > 0)
        {
          dr[colEntryStatus__] = Enum.GetName(typeof(EventEntryStatus), dr[colEntryStatus]);
        }

        // With alphaItemNo set, EntityNo must convert to an Int32, and Misc.ToHexavigesimal builds
        // the text. Otherwise EntityNo is copied into EntryNo unchanged.
        if (Field.ToString(dr[colEntityNo]).Length > 0)
        {
          if (alphaItemNo)
          {
            dr[colEntryNo] = Misc.ToHexavigesimal(Convert.ToInt32(dr[colEntityNo]));
          }
          else
          {
            dr[colEntryNo] = dr[colEntityNo];
          }
        }

        // Masking needs all three conditions. For example, a restricted user and Confidential = 2
        // gives "***", while Confidential = 1 or a SuperUser keeps the real locality.
        if (confidential &&
            Field.HasValue(dr[colConfidential]) && Convert.ToInt32(dr[colConfidential]) == 2)
        {
          dr[colLocality] = "***";
        }

        // Both group ID columns are decoded with the same ParentSexType enum.
        if (Field.ToString(dr[colGroupIdAlt1]).Length > 0)
        {
          dr[colGroupText1] = Enum.GetName(typeof(ParentSexType), dr[colGroupIdAlt1]);
        }

        if (Field.ToString(dr[colGroupIdAlt2]).Length > 0)
        {
          dr[colGroupText2] = Enum.GetName(typeof(ParentSexType), dr[colGroupIdAlt2]);
        }

        // Any non-zero maturity number becomes "Yes". Zero or an empty cell leaves the text column
        // as loaded.
        if (Field.HasValue(dr[colMaturityNo2]) && Convert.ToInt32(dr[colMaturityNo2]) != 0)
        {
          dr[colMaturityText2] = "Yes";
        }

        if (Field.HasValue(dr[colMaturityNo3]) && Convert.ToInt32(dr[colMaturityNo3]) != 0)
        {
          dr[colMaturityText3] = "Yes";
        }

        if (Field.HasValue(dr[colNotes]))
        {
          // Stored line-break markers become real newlines and vertical tabs become spaces, e.g.
          // "A<BR>B\vC" becomes "A\nB C".
          dr[colNotes] = Field.ToString(dr[colNotes]).Replace("<BR>", "\n").Replace('\v', ' ');
        }

        if (Field.HasValue(dr[colLocalityNotes]))
        {
          dr[colLocalityNotes] = Field.ToString(dr[colLocalityNotes]).Replace("<BR>", "\n").Replace('\v', ' ');
        }

        dr.EndEdit();
      }

      // The raw code and key columns are dropped after the loop so that only the derived text
      // columns reach the export.
      tab.Columns.Remove(colTaxonAttrSeqNo);
      tab.Columns.Remove(colEntityNo);
      tab.Columns.Remove(colEventStatus);
      tab.Columns.Remove(colEntryKind);
      tab.Columns.Remove(colEntryStatus);
      tab.Columns.Remove(colConfidential);
      tab.Columns.Remove(colGroupIdAlt1);
      tab.Columns.Remove(colMaturityNo2);
      tab.Columns.Remove(colGroupIdAlt2);
      tab.Columns.Remove(colMaturityNo3);
      tab.Columns.Remove(colCollObjectAttrTagNo);
      tab.Columns.Remove(colCollItemAttrTagNo);
    }

    #endregion
  }
}
