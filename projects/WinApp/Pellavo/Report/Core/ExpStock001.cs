/*
 * Builds the physical inventory export for the signed-in user's collection and then reshapes its
 * rows before they are merged. The constructor resolves mapped table names and stores a nested SQL
 * query keyed on the collection ID. It also stores the collection name and registers a MergeStart
 * handler. The handler works on the first table of the loaded DataSet. It adds pivoted taxon and
 * collection-object attribute columns, rewrites stock dates, turns stock status numbers into enum
 * names, and finally drops the key and code columns it no longer needs.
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
  /// ReportCore class for module Export, report Physical inventory.
  /// </summary>
  public class ExpStock001 : DbReportBase
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="T:ExpStock001" /> class.
    /// </summary>
    /// <param name="dbSettings">Database settings object.</param>
    /// <param name="lookupDataSet">Lookup data set object.</param>
    public ExpStock001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
      : base(dbSettings, lookupDataSet)
    {
      // Each logical table name is passed through dbSettings.TableMapping, so the query text uses
      // whatever physical table name that mapping returns.
      string tCollectionObject = SqlBuilder.GetSourceTable("CollectionObject", dbSettings.TableMapping);
      string tCollectionEvent = SqlBuilder.GetSourceTable("CollectionEvent", dbSettings.TableMapping);
      string tCollectionEntry = SqlBuilder.GetSourceTable("CollectionEntry", dbSettings.TableMapping);
      string tCollectionStock = SqlBuilder.GetSourceTable("CollectionStock", dbSettings.TableMapping);
      string tTaxonSeqRel = SqlBuilder.GetSourceTable("TaxonSeqRel", dbSettings.TableMapping);
      string tTaxonSeqNoMap = SqlBuilder.GetSourceTable("TaxonSeqNoMap", dbSettings.TableMapping);
      string tTaxonHead = SqlBuilder.GetSourceTable("TaxonHead", dbSettings.TableMapping);
      string tCollObjectHead = SqlBuilder.GetSourceTable("CollObjectHead", dbSettings.TableMapping);

      // The user credentials data set supplies both the collection ID that filters the query and
      // the collection name shown on the report.
      UserCredDataSet userData = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");

      // The innermost subquery takes the smallest CollectionEntry in CollObjectHead for the user's
      // collection; each outer IN step then walks one table further out until CollectionObject
      // rows are selected. Every level reuses the alias P, and the nearest scope wins. If the
      // collection has no rows, MIN yields NULL, "= NULL" matches nothing, and the result is
      // empty.
      SqlQuery =
        "SELECT P.* FROM " + tCollectionObject + " P WHERE P.CollectionObject IN" +
        " (SELECT P.CollectionObject FROM " + tTaxonSeqRel + " P WHERE P.TaxonSeqNoMap IN" +
        " (SELECT P.TaxonSeqNoMap FROM " + tCollectionEvent + " P WHERE P.CollectionObject IN" +
        " (SELECT P.CollectionObject FROM " + tCollectionEntry + " P WHERE P.CollectionEvent IN" +
        " (SELECT P.CollectionEvent FROM " + tCollectionStock + " P WHERE P." +
          "CollectionEntry = (SELECT MIN(P.CollectionEntry) FROM " + tCollObjectHead +
        " P WHERE P.CollectionID = " + UserCredDataSetRules.CollID(userData).ToString() + ")))))";

      this.FieldHeader = true;
      this.ReportCollection = UserCredDataSetRules.CollName(userData);

      // The handler is attached here, so every instance formats its rows the same way at merge
      // time.
      this.MergeStart += MergeStart_CompleteName;
    }

    #endregion

    #region Event handling methods

    private void MergeStart_CompleteName(object sender, EventArgs e)
    {
      // With no loaded data there is nothing to reshape, so the handler leaves the report
      // unchanged.
      if (DataSet == null)
      {
        return;
      }

      DataTable tab = DataSet.Tables[0];

      string fieldList;
      string query;

      DataColumn colStockStatus = tab.Columns["StockStatus"];
      DataColumn colStockStatusText = tab.Columns["StockStatusText"];

      DataColumn colStockDate = tab.Columns["StockDate"];
      DataColumn colStockDateDisplay = tab.Columns["StockDateDisplay"];

      DataColumn colCollObject = tab.Columns["CollectionObject"];
      DataColumn colTaxonSeqNo = tab.Columns["TaxonSeqNo"];

      DataColumn colStockNo = tab.Columns["StockNo"];

      DataTable tabTaxonAttr;
      DataTable tabCollObjectAttr;

      fieldList = FieldList;
      query = null;
      // An empty FieldList counts as "all fields". Otherwise this is a substring test, so any
      // field name containing "TaxonAttr" turns the lookup on.
      if (fieldList.Length == 0 || fieldList.Contains("TaxonAttr"))
      {
        query = ReportUtility.KeysToString(tab, colTaxonSeqNo, "TaxonSeqNo");
        // When KeysToString returns null, no attribute query is run and the table stays null;
        // AddPivotColumns and CopyPivotValues below still receive that null.
        tabTaxonAttr = (query != null) ? TaxonDataSetRules.TaxonAttr(DbSettings, query) : null;
      }
      else
      {
        tabTaxonAttr = null;
      }
      List<string> pivTaxonCols = ReportUtility.AddPivotColumns(tabTaxonAttr, tab);

      if (fieldList.Length == 0 || fieldList.Contains("CollObjectAttr"))
      {
        // The query variable is reused here; its earlier taxon value is overwritten before use.
        query = ReportUtility.KeysToString(tab, colCollObject, "CollectionObject");
        tabCollObjectAttr = (query != null) ? CollectionDataSetRules.CollObjectAttr(DbSettings, query) : null;
      }
      else
      {
        tabCollObjectAttr = null;
      }
      List<string> pivCollCols = ReportUtility.AddPivotColumns(tabCollObjectAttr, tab);

      // All per-row work happens between BeginEdit and EndEdit, so the changes are applied as one
      // edit per row.
      foreach (DataRow dr in tab.Rows)
      {
        dr.BeginEdit();

        ReportUtility.CopyPivotValues(tabTaxonAttr, dr, dr[colTaxonSeqNo], pivTaxonCols);
        ReportUtility.CopyPivotValues(tabCollObjectAttr, dr, dr[colCollObject], pivCollCols);

        ReportUtility.UseDefaultLanguageValues(dr, "StockText");

        // The display value is built from the original string captured here, not from the ISO
        // value written back on the next line. Empty dates leave both columns untouched.
        string stockDate = Field.ToString(dr[colStockDate]);
        if (stockDate.Length > 0)
        {
          dr[colStockDate] = Misc.ToISODate(stockDate);
          dr[colStockDateDisplay] = Misc.ToDisplayDate(stockDate);
        }

        string stockStatus = Field.ToString(dr[colStockStatus]);
        if (stockStatus.Length > 0)
        {
          // The stored number is mapped to its StockStatusType member name for the text column.
          dr[colStockStatusText] = Enum.GetName(typeof(StockStatusType), dr[colStockStatus]);
        }

        dr.EndEdit();
      }

      // The columns are removed only after the loop, because the loop still reads them through
      // these DataColumn references.
      tab.Columns.Remove(colCollObject);
      tab.Columns.Remove(colTaxonSeqNo);
      tab.Columns.Remove(colStockStatus);
      tab.Columns.Remove(colStockNo);
    }

    #endregion
  }
}
