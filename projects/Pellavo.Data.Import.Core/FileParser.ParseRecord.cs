/*
 * Turns one parsed import row into staging rows of a job data set, then resolves that row's taxon
 * group against existing groups. ParseRecord clears the per-row fields, sends each mapped column
 * value to a handler chosen by its target table, collects column errors as text, and makes sure
 * parent object and taxon rows exist when dependent rows do. PrepTaxGroup reads the rwExTaxGroup,
 * rwExTaxonName and rowAction state that ParseRecord leaves behind, so it must run after
 * ParseRecord for the same row. It takes a rank hint from the group name, builds search filters,
 * and either reuses a matching row or turns the staged row into a new one with a negative id. It
 * then links the taxon name to the resulting group id.
 */
using System;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using LumenWorks.Framework.IO.Csv;
using System.Data;


namespace Pellavo.Data.Import.Core
{
  public partial class FileParser : IDisposable
  {
    /// <summary>
    /// Returns all column errors for the row as newline-separated text, or an empty string when
    /// there are none; repeatCount is passed out separately.
    /// </summary>
    private string ParseRecord(int rowno, string[] headers, string[] values, Common.ExJobDataSet ds,  out int repeatCount)
    {
      #region Reset row variables
      // The row fields are instance state shared across rows, so they are cleared first; otherwise
      // values from the previous record would merge into this one.
      rwExObj = null;
      rwExItems.Clear();
      rwExObjAttr.Clear();
      rwExItemAttr.Clear();
      rwExTaxonAttr.Clear();
      rwExObjParentage = null;
      rwExLoc = null;
      rwExPlot = null;
      rwExCollLoc = null;
      rwExTaxonName = null;
      rwExTaxon = null;
      rwExTaxonCommonName = null;
      rwExTaxonParentage = null;
      rwExTaxonTheme = null;
      rwExTaxonDoc = null;
      rwExTaxonWebLink = null;
      rwExTaxGroup = null;
      rwExImage = null;
      rwExPermit = null;
      rwExObjPermit = null;
      rwExPubl = null;
      rwExTaxonPubl = null;
      rwExObjPubl = null;
      rwExObjDoc = null;
      rwExObjExtRelation = null;
      rwExCollEvent = null;
      rwExCollEventEntry = null;
      rwExCollInsp = null;
      rwExCollObs = null;
      rwExCollObjectWebLink = null;
      rwExDetHistory = null;
      rwExExtContact = null;
      rwExIndividual = null;
      rwExTeam = null;
      rwExStockItem = null;
      rwExStockLocality = null;
      // Stays 1 unless a General "Repeat" column supplies a value.
      repeatCount = 1;
      rowAction = String.Empty;
      #endregion

      // headers and values are read with the same index, so values needs at least as many entries
      // as headers.
      int c = headers.Length;
      FieldInfo f;
      String res = String.Empty;
      String prefix = "Row " + rowno + " : ";
      String colerr = null;
      for (int i = 0; i < c; i++)
      {
        // A column whose header has no entry in fm is skipped without any message.
        if (fm.GetValue(headers[i], out f))
        {
          try
          {
            // Cleared for each column so an error from an earlier column is not reported again.
            colerr = null;
            // AddValue takes the current row for the table (null for the first column of that
            // table) and returns the row to reuse, so all columns of one table fill one row. The
            // item and attribute collections are filled in place instead. Action is trimmed and
            // upper-cased. Repeat goes through Convert.ToInt32, so a non-numeric value throws and
            // is reported by the catch below. Table names not listed here are ignored.
            if (f.TableName == "ExCollObject")
              rwExObj = AddValue(ds, rwExObj, f, values[i], out colerr) as ExCollObjectTableRow;
            else if (f.TableName == "ExCollItem")
              AddValue(ds, rwExItems, f, values[i], out colerr);
            else if (f.TableName == "ExLocality")
              rwExLoc = AddValue(ds, rwExLoc, f, values[i], out colerr) as ExLocalityTableRow;
            else if (f.TableName == "ExPlot")
              rwExPlot = AddValue(ds, rwExPlot, f, values[i], out colerr) as ExPlotTableRow;
            else if (f.TableName == "ExCollLocation")
              rwExCollLoc = AddValue(ds, rwExCollLoc, f, values[i], out colerr) as ExCollLocationTableRow;
            else if (f.TableName == "ExTaxonName")
              rwExTaxonName = AddValue(ds, rwExTaxonName, f, values[i], out colerr) as ExTaxonNameTableRow;
            else if (f.TableName == "ExTaxon")
              rwExTaxon = AddValue(ds, rwExTaxon, f, values[i], out colerr) as ExTaxonTableRow;
            else if (f.TableName == "ExTaxonCommonName")
              rwExTaxonCommonName = AddValue(ds, rwExTaxonCommonName, f, values[i], out colerr) as ExTaxonCommonNameTableRow;
            else if (f.TableName == "ExTaxonParentage")
              rwExTaxonParentage = AddValue(ds, rwExTaxonParentage, f, values[i], out colerr) as ExTaxonParentageTableRow;
            else if (f.TableName == "ExTaxonTheme")
              rwExTaxonTheme = AddValue(ds, rwExTaxonTheme, f, values[i], out colerr) as ExTaxonThemeTableRow;
            else if (f.TableName == "ExTaxonDoc")
              rwExTaxonDoc = AddValue(ds, rwExTaxonDoc, f, values[i], out colerr) as ExTaxonDocTableRow;
            else if (f.TableName == "ExTaxonWebLink")
              rwExTaxonWebLink = AddValue(ds, rwExTaxonWebLink, f, values[i], out colerr) as ExTaxonWebLinkTableRow;
            else if (f.TableName == "ExTaxGroup")
              rwExTaxGroup = AddValue(ds, rwExTaxGroup, f, values[i], out colerr) as ExTaxGroupTableRow;
            else if (f.TableName == "ExImage")
              rwExImage = AddValue(ds, rwExImage, f, values[i], out colerr) as ExImageTableRow;
            else if (f.TableName == "ExCollObjectParentage")
              rwExObjParentage = AddValue(ds, rwExObjParentage, f, values[i], out colerr) as ExCollObjectParentageTableRow;
            else if (f.TableName == "ExCollObjectAttr")
              AddAttrValue(ds, rwExObjAttr, f, values[i], out colerr);
            else if (f.TableName == "ExTaxonAttr")
              AddAttrValue(ds, rwExTaxonAttr, f, values[i], out colerr);
            else if (f.TableName == "ExPermit")
              rwExPermit = AddValue(ds, rwExPermit, f, values[i], out colerr) as ExPermitTableRow;
            else if (f.TableName == "ExCollObjectPermit")
              rwExObjPermit = AddValue(ds, rwExObjPermit, f, values[i], out colerr) as ExCollObjectPermitTableRow;
            else if (f.TableName == "ExPublication")
              rwExPubl = AddValue(ds, rwExPubl, f, values[i], out colerr) as ExPublicationTableRow;
            else if (f.TableName == "ExTaxonPubl")
              rwExTaxonPubl = AddValue(ds, rwExTaxonPubl, f, values[i], out colerr) as ExTaxonPublTableRow;
            else if (f.TableName == "ExCollItemAttr")
              AddAttrValue(ds, rwExItemAttr, f, values[i], out colerr);
            else if (f.TableName == "ExCollObjectPubl")
              rwExObjPubl = AddValue(ds, rwExObjPubl, f, values[i], out colerr) as ExCollObjectPublTableRow;
            else if (f.TableName == "ExCollObjectDoc")
              rwExObjDoc = AddValue(ds, rwExObjDoc, f, values[i], out colerr) as ExCollObjectDocTableRow;
            else if (f.TableName == "ExCollObjectExtRelation")
              rwExObjExtRelation = AddValue(ds, rwExObjExtRelation, f, values[i], out colerr) as ExCollObjectExtRelationTableRow;
            else if (f.TableName == "ExCollObjectWebLink")
              rwExCollObjectWebLink = AddValue(ds, rwExCollObjectWebLink, f, values[i], out colerr) as ExCollObjectWebLinkTableRow;
            else if (f.TableName == "ExDetHistory")
              rwExDetHistory = AddValue(ds, rwExDetHistory, f, values[i], out colerr) as ExDetHistoryTableRow;
            else if (f.TableName == "ExCollEvent")
              rwExCollEvent = AddValue(ds, rwExCollEvent, f, values[i], out colerr) as ExCollEventTableRow;
            else if (f.TableName == "ExCollEventEntry")
              rwExCollEventEntry = AddValue(ds, rwExCollEventEntry, f, values[i], out colerr) as ExCollEventEntryTableRow;
            else if (f.TableName == "ExCollInsp")
              rwExCollInsp = AddValue(ds, rwExCollInsp, f, values[i], out colerr) as ExCollInspTableRow;
            else if (f.TableName == "ExCollObs")
              rwExCollObs = AddValue(ds, rwExCollObs, f, values[i], out colerr) as ExCollObsTableRow;
            else if (f.TableName == "ExExtContact")
              rwExExtContact = AddValue(ds, rwExExtContact, f, values[i], out colerr) as ExExtContactTableRow;
            else if (f.TableName == "ExIndividual")
              rwExIndividual = AddValue(ds, rwExIndividual, f, values[i], out colerr) as ExIndividualTableRow;
            else if (f.TableName == "ExTeam")
              rwExTeam = AddValue(ds, rwExTeam, f, values[i], out colerr) as ExTeamTableRow;
            else if (f.TableName == "ExStockItem")
              rwExStockItem = AddValue(ds, rwExStockItem, f, values[i], out colerr) as ExStockItemTableRow;
            else if (f.TableName == "ExStockLocality")
              rwExStockLocality = AddValue(ds, rwExStockLocality, f, values[i], out colerr) as ExStockLocalityTableRow;
            else if ((f.TableName == "General") && (f.FieldName.Equals("Action", StringComparison.OrdinalIgnoreCase)))
              rowAction = values[i].Trim().Length == 0 ? String.Empty : values[i].Trim().ToUpperInvariant();
            else if ((f.TableName == "General") && (f.FieldName.Equals("Repeat", StringComparison.OrdinalIgnoreCase)))
              repeatCount = values[i].Trim().Length == 0 ? 1 : Convert.ToInt32(values[i]);

            // A column error is prefixed with the row, for example "Row 12 : " followed by the
            // message.
            if (colerr != null)
              res += prefix + colerr + Environment.NewLine;
          }
          catch (Exception e)
          {
            // An exception in one column is recorded and parsing continues with the next column.
            res += prefix + e.Message + Environment.NewLine;
          }
        }
      }

      #region Sometimes we need the collectionobject row created even if it contains no value
      if (rwExObj == null)
      {
        // Items, object parentage, object attributes or an object web link all depend on an object
        // row. One is created by writing a single space into the field mapped as "Comment", using
        // the same AddValue path as a real column.
        if ((rwExItems.Count > 0) || (rwExObjParentage != null) || (rwExObjAttr.Count > 0) || (rwExCollObjectWebLink != null))
        {
          fm.GetValue("Comment", out f);
          rwExObj = AddValue(ds, rwExObj, f, " ", out colerr) as ExCollObjectTableRow;
        }
      }
      #endregion

      #region Sometimes we need the taxon row created even if it contains no value
      if (rwExTaxon == null)
      {
        // A taxon name, common name, parentage, theme or web link forces a taxon row, created the
        // same way by writing a space into "TaxonComment".
        if ((rwExTaxonName != null) || (rwExTaxonCommonName != null) || (rwExTaxonParentage != null) || (rwExTaxonTheme != null) || (rwExTaxonWebLink != null))
        {
          fm.GetValue("TaxonComment", out f);
          rwExTaxon = AddValue(ds, rwExTaxon, f, " ", out colerr) as ExTaxonTableRow;
        }
      }
      #endregion

      #region Safety check on repeateCount
      //Less likely than failing on repeating the wrong number of records
      if (repeatCount < 1 || repeatCount > 99)
      {
        // Out-of-range values such as 0, -3 or 150 fall back to 1, and the message is added to the
        // row's error text.
        repeatCount = 1;
        res += prefix + "Repeat not between 1 and 99, using 1" + Environment.NewLine;
      }
      #endregion

      // An empty string means the row parsed without column errors.
      return res;
    }

    /// <summary>
    /// Reports problems through rowError, parseError and parseInfo instead of a return value, and
    /// returns early when the row has no taxon group.
    /// </summary>
    private void PrepTaxGroup(int rowno)
    {
      if (rwExTaxGroup == null)//Stop if there is no such row.
        return;

      #region Filter the name for possible rank
      // The group name may carry a tab-separated rank code: "Abc\tG" gives the name "Abc" and the
      // code "G". Only the first two parts are used.
      String[] filter = Field.ToString(rwExTaxGroup.ValGroupName).Split('\t');
      rwExTaxGroup.ValGroupName = EmptyField.ToString(filter[0]);
      String rankquery = String.Empty;
      int rankLevel;
      TaxRankTable tblRank;
      TaxRankTableRow rwRank;
      // A rank is derived only when a code is present and no rank id was set. "G" gives level 6,
      // "F" gives level 4, and any other code gives -1, which is looked up the same way. If no
      // rank row has that level, the row is marked as failed.
      if (filter.Length >= 2 && DBNull.Value.Equals(rwExTaxGroup.ValRankID))
      {
        rankLevel = (filter[1] == "G") ? 6 :
                    (filter[1] == "F") ? 4 :
                    -1;
        tblRank = dsCode.TaxRankTable;
        rwRank = DataTableRules.FindRowByField(tblRank, tblRank.ColRankLevel, rankLevel.ToString()) as TaxRankTableRow;
        if (rwRank != null)
        {
          rwExTaxGroup.ValRankID = rwRank.ValRankID;
          // The rank condition is appended to the name condition of the search filters below.
          rankquery = "AND " + SearchExpr(rwExTaxGroup.Table.ColRankID, rwRank.ValRankID);
        }
        else
        {
          rowError = true;
          parseError.Append("Unknown rank: " + Field.ToString(rwExTaxGroup.ValGroupName) + Environment.NewLine);
        }
      }
      #endregion

      String parentquery = String.Empty;
      // The current user's collection is used for both parent-group lookups.
      int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
      CollectionTableRow rwCol = CollectionTableRules.GetCollData(dsCode.CollectionTable, collID);
      // The parent filter applies only under zoological nomenclature, where group names are
      // unique per parent, and only when a parent name was given.
      if (SysConfig.Value.NomenclType == Pellavo.Data.Rules.NomenclType.Zoological && Field.HasValue(rwExTaxGroup.ValGroupNameParent))
      {
        // The parent is looked up by name, and its id narrows the search to groups under that
        // parent.
        TaxGroupTableRow rwGroup = TaxGroupTableRules.GetTaxGroup(DbConfig.DbSettings, null, rwExTaxGroup.ValGroupNameParent, rwCol);
        if (rwGroup != null)
        {
          parentquery = "AND " + SearchExpr(rwExTaxGroup.Table.ColGroupIDParent, rwGroup.ValGroupID);
        }
        else
        {
          rowError = true;
          parseError.Append("Unknown parent group: " + Field.ToString(rwExTaxGroup.ValGroupNameParent) + Environment.NewLine);
        }
      }

      #region Preparation of search
      // Both filters accept only group status 0 or 2 and match the name after
      // Hybrid.TranslateName. The second filter also adds the collection-specific clause from
      // CollectionTableRules.GetTaxGroup. Both filters are passed to FindRow.
      String statusquery = rwExTaxGroup.Table.ColGroupStatus.ColumnName + " IN (0,2) " +
              "AND ( " + SearchExpr(rwExTaxGroup.Table.ColGroupName, Hybrid.TranslateName(rwExTaxGroup.ValGroupName)) +  
              rankquery + ") " + parentquery;
      String fallbackstatusquery = rwExTaxGroup.Table.ColGroupStatus.ColumnName + " IN (0,2) " +
              "AND " + SearchExpr(rwExTaxGroup.Table.ColGroupName, Hybrid.TranslateName(rwExTaxGroup.ValGroupName)) +
              rankquery + CollectionTableRules.GetTaxGroup(DbConfig.DbSettings, dsCode.CollectionTable, collID, tblTaxGroup.TableName, "AND", false) +
              parentquery;
      #endregion
      #region rwExTaxGroup is used as lookup filter and is cleared when an existing row is found
      // FindRow returns a staging row for an existing group, or null when none matches.
      ExTaxGroupTableRow rw = FindRow(rwExTaxGroup.Table, tblTaxGroup, statusquery, fallbackstatusquery) as ExTaxGroupTableRow;
      String err, info;
      int idNeg;
      if (rw != null)
      {
        err = null;
        // UpdateValue runs only when the action contains "U". Because of the short-circuit, err
        // can only become non-null in that case.
        if (rowAction.Contains("U") && UpdateValue(rwExTaxGroup, rw, out err))
          rw.ValExUpdKind = ExUpdKindType.Update;
        if (err != null)
        {
          rowError = true;
          parseError.Append("Row " + rowno + " : " + err + Environment.NewLine);
        }
        // The first source row is kept, so later rows matching the same group do not overwrite it.
        if (!Field.HasValue(rw.ValExSourceRow))
          rw.ValExSourceRow = rowno;
        rwExTaxGroup = null;
      }
      else
      {
        // With action "X", an unknown group without a given id drops the taxon group silently. It
        // is logged as information, not as an error.
        if (!Field.HasValue(rwExTaxGroup.ValGroupID) && rowAction.Contains("X"))
        {
          info = "Row " + rowno + " : Unknown genus - row ignored " + Environment.NewLine;
          parseInfo.Append(info);
          rwExTaxGroup = null;
          return;
        }
        // The new group gets the negated row number as its id, so row 12 gives -12. Status 0 keeps
        // it within the status values the search filters accept.
        idNeg = rowno * -1;
        rwExTaxGroup.ValGroupID = idNeg;
        rwExTaxGroup.ValExUpdKind = ExUpdKindType.Add;
        rwExTaxGroup.ValExSourceRow = rowno;
        rwExTaxGroup.ValGroupStatus = 0;
        rwExTaxGroup.ValGroupName = Field.ToString(Hybrid.TranslateName(rwExTaxGroup.ValGroupName));
        rw = rwExTaxGroup;
      }
      #endregion

      TaxGroupTableRow rwParent = null;
      // Whichever of parent id or parent name is missing is looked up from the other. When both or
      // neither are present, no lookup happens.
      if (Field.HasValue(rw.ValGroupIDParent) && !Field.HasValue(rw.ValGroupNameParent))
      {
        rwParent = TaxGroupTableRules.GetTaxGroup(DbConfig.DbSettings, rw.ValGroupIDParent, null, rwCol);
      }
      else if (!Field.HasValue(rw.ValGroupIDParent) && Field.HasValue(rw.ValGroupNameParent))
      {
        rwParent = TaxGroupTableRules.GetTaxGroup(DbConfig.DbSettings, null, rw.ValGroupNameParent, rwCol);
      }
      // A group that resolves to itself as parent is not linked to itself.
      if (rwParent != null && !rw.ValGroupID.Equals(rwParent.ValGroupID))
      {
        if (!Field.HasValue(rw.ValGroupIDParent)) rw.ValGroupIDParent = rwParent.ValGroupID;
        if (!Field.HasValue(rw.ValGroupNameParent)) rw.ValGroupNameParent = rwParent.ValGroupName;
      }
      // The taxon name points at the existing group id or at the negative id of the new group.
      if (rwExTaxonName != null) rwExTaxonName.ValGroupID = rw.ValGroupID;
    }
  }
}
