/*
 * Exports the items of the user's current collection, one row each, with taxonomy, dimension, fire
 * and map data from outer-joined views. Rows are ordered by ValCollPop, ValCollLine, ValCollYear
 * and ValCollNo. A MergeStart handler adds pivoted taxon, object and item attribute columns chosen
 * by codes in FieldList. It then rewrites each row: default-language values, labels blanked for
 * repeated locations, descriptions hidden from non-admins, item numbers, ISO and display date
 * forms, status and condition names, and project codes. Helper columns used only for this work are
 * removed at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
  /// <summary>
  /// Subclasses inherit the whole query and the row formatting from this constructor.
  /// </summary>
  public class ExpHistItemBase : DbReportBase
  {
    #region Constructors

    /// <summary>
    /// Every view name is "v" plus the mapped table name. The collection ID is fixed into the SQL
    /// text when the object is built.
    /// </summary>
    public ExpHistItemBase(DbSettings dbSettings, ILookupDataSet lookupDataSet)
      : base(dbSettings, lookupDataSet)
    {
      // Get table mappings
      string collectionItem = SqlBuilder.GetSourceTable("CollectionItem", dbSettings.TableMapping);
      string collectionObject = SqlBuilder.GetSourceTable("CollectionObject", dbSettings.TableMapping);
      string taxa = SqlBuilder.GetSourceTable("Taxa", dbSettings.TableMapping);
      string taxon = SqlBuilder.GetSourceTable("Taxon", dbSettings.TableMapping);
      string taxon_detrev = SqlBuilder.GetSourceTable("Taxon_detrev", dbSettings.TableMapping);
      string taxon_import = SqlBuilder.GetSourceTable("Taxon_import", dbSettings.TableMapping);
      string itemDetrevminiature = SqlBuilder.GetSourceTable("ItemDetrevminiature", dbSettings.TableMapping);
      string itemWeight = SqlBuilder.GetSourceTable("ItemWeight", dbSettings.TableMapping);
      string firetype = SqlBuilder.GetSourceTable("FireType", dbSettings.TableMapping);
      string itemFire = SqlBuilder.GetSourceTable("ItemFire", dbSettings.TableMapping);
      string mapblock = SqlBuilder.GetSourceTable("MapBlock", dbSettings.TableMapping);

      // Load current collection ID
      UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

      // Create SQL query
      base.SqlQuery =
        "SELECT " +

        "[V].[ValItemID]," +
        "[V].[ValCollObjectID]," +
        "[V].[ValTaxonID]," +
        "[V].[ValCollMapNo]," +
        "[V].[ValCollPop]," +
        "[V].[ValCollLine]," +
        "[V].[ValCollYear]," +
        "[V].[ValCollNo]," +
        "[V].[ValPrevCollNo]," +
        "[V].[ValEPrevCollNo]," +
        "[V].[ValEPrevItemDesc]," +
        "[V].[ValCollModeID]," +
        "[V].[ValCollTechID]," +
        "[V].[ValCollThemeID]," +
        "[V].[ValCollSiteID]," +
        "[V].[ValSpareSite]," +
        "[V].[ValCollMill]," +
        "[V].[ValCollWidth]," +
        "[V].[ValCollLength]," +
        "[V].[ValCollPosition]," +
        "[V].[ValCollRot]," +
        "[V].[ValAreaID]," +
        "[V].[ValPositionID]," +
        "[V].[ValPositionDesc]," +
        "[V].[ValSpareArea]," +
        "[V].[ValLocID]," +
        "[V].[ValLocationID]," +
        "[V].[ValLocalityID]," +
        "[V].[ValParishID]," +
        "[V].[ValMunicipalityID]," +
        "[V].[ValCountryID]," +
        "[V].[ValRegistrant]," +
        "[V].[ValLabel]," +
        "[V].[ValItemDesc]," +
        "[V].[ValTaxonDesc]," +
        "[V].[ValAltTaxon]," +
        "[V].[ValStatusID]," +
        "[V].[Val001]," +
        "[V].[ValQuality]," +
        "[V].[ValSpareStatus]," +
        "[V].[Val002]," +
        "[V].[ValEPrevMat]," +
        "[V].[ValTaxonDetrevID]," +
        "[V].[Val003]," +
        "[V].[ValImportID]," +
        "[V].[ValCmaID]," +
        "[V].[Val019]," +
        "[V].[Val020]," +
        "[V].[Val029]," +
        "[V].[Val035]," +
        "[V].[Val057]," +
        "[V].[ValCrystalID]," +
        "[V].[ValInclusionID]," +
        "[V].[ValConditionID]," +
        "[V].[ValConditionNote]," +
        "[V].[ValCleanDesc]," +
        "[V].[Val015]," +
        "[V].[ValRestauration]," +
        "[V].[Val011]," +
        "[V].[Val012]," +
        "[V].[Val013]," +
        "[V].[ValIgchip]," +
        "[V].[ValIgpiefe]," +
        "[V].[ValComingFrom]," +
        "[V].[Val008]," +
        "[V].[Val007]," +
        "[V].[Val006]," +
        "[V].[ValCoordNorth]," +
        "[V].[ValCoordEast]," +
        "[V].[ValLat]," +
        "[V].[ValLon]," +
        "[V].[ValHasH], " +
        "[T].[Val057]," +
        "[T].[ValEcLifeform]," +
        "[T].[ValKingdom]," +
        "[T].[ValPhylum]," +
        "[T].[ValSClass]," +
        "[T].[ValOrder]," +
        "[T].[ValFamily]," +
        "[T].[ValGenus]," +
        "[T].[ValSpecies]," +
        "[T].[ValSubSpecies]," +
        "[T].[ValSubSpecificRank], " +
        "[P].[ValKingdom] AS P_ValKingdom," +
        "[P].[ValPhylum] AS P_ValPhylum," +
        "[P].[ValSClass] AS P_ValSClass," +
        "[P].[ValOrder] AS P_ValOrder," +
        "[P].[ValFamily] AS P_ValFamily," +
        "[P].[ValGenus] AS P_ValGenus," +
        "[P].[ValSpecies] AS P_ValSpecies," +
        "[P].[ValSubSpecies] AS P_ValSubSpecies," +
        "[P].[ValSubSpecificRank] AS P_ValSubSpecificRank, " +
        "[Q].[ValKingdom] AS Q_ValKingdom," +
        "[Q].[ValPhylum] AS Q_ValPhylum," +
        "[Q].[ValSClass] AS Q_ValSClass," +
        "[Q].[ValOrder] AS Q_ValOrder," +
        "[Q].[ValFamily] AS Q_ValFamily," +
        "[Q].[ValGenus] AS Q_ValGenus," +
        "[Q].[ValSpecies] AS Q_ValSpecies," +
        "[Q].[ValSubSpecies] AS Q_ValSubSpecies," +
        "[Q].[ValSubSpecificRank] AS Q_ValSubSpecificRank, " +
        "[R].[ValKingdom] AS R_ValKingdom," +
        "[R].[ValPhylum] AS R_ValPhylum," +
        "[R].[ValSClass] AS R_ValSClass," +
        "[R].[ValOrder] AS R_ValOrder," +
        "[R].[ValFamily] AS R_ValFamily," +
        "[R].[ValGenus] AS R_ValGenus," +
        "[R].[ValSpecies] AS R_ValSpecies," +
        "[R].[ValSubSpecies] AS R_ValSubSpecies," +
        "[R].[ValSubSpecificRank] AS R_ValSubSpecificRank, " +
        "[TR].[ValHeight]," +
        "[TR].[ValWidth]," +
        "[TR].[ValLength]," +
        "[TR].[ValDiameter]," +
        "[TR].[ValDimensionComment], " +
        "[TR].[ValDist]," +
        "[TR].[ValDimensionID], " +
        "[TR].[ValWeightID]," +
        "[TR].[ValEWasheros]," +
        "[TR].[ValEWasherosGr]," +
        "[TR].[ValEWasherosAmt]," +
        "[TR].[ValEWasherosDate], " +
        "[TF].[ValFiretypeID]," +
        "[TF].[ValFirespecID]," +
        "[TF].[ValFiretypeSpec]," +
        "[TF].[ValFire]," +
        "[TF].[ValFireSpec], " +
        "[M].[ValMapCode] " +

        "FROM [v" + collectionItem + "] AS [V] " +
        "LEFT OUTER JOIN [v" + collectionObject + "] AS [C] ON [C].[CollObjectID] = [V].[ValCollObjectID] " +
        "LEFT OUTER JOIN [v" + taxon + "] AS [P] ON [P].[TaxonID] = [C].[ValTaxonID_FK] " +
        "LEFT OUTER JOIN [v" + taxon_detrev + "] AS [Q] ON [Q].[TaxonID] = [V].[ValTaxonDetrevID] " +
        "LEFT OUTER JOIN [v" + itemDetrevminiature + "] AS [TR] ON [TR].[ItemDetrevminiatureID] = [V].[ValCmaID] " +
        "LEFT OUTER JOIN [v" + itemFire + "] AS [TF] ON [TF].[ItemFireID] = [V].[ValCollFireID] " +
        "LEFT OUTER JOIN [v" + taxa + "] AS [T] ON [T].[TaxonomyID] = [V].[ValTaxonID] " +
        "LEFT OUTER JOIN [v" + collectionObject + "] AS [CP] ON [CP].[CollObjectID] = [C].[ParentCollObjectID_FK] " +
        "LEFT OUTER JOIN [v" + taxon_import + "] AS [R] ON [R].[TaxonomyID] = [V].[ValImportID] " +
        "LEFT OUTER JOIN [v" + itemWeight + "] AS [TW] ON [TW].[ItemWeightID] = [TR].[ValWeightID] " +
        "LEFT OUTER JOIN [v" + firetype + "] AS [TE] ON [TE].[FireTypeID] = [TF].[ValFiretypeID] " +
        "LEFT OUTER JOIN [v" + mapblock + "] AS [M] ON [M].[MapBlockID] = [C].[ValCollMapNo] " +
        "WHERE [V].[ValCollID] = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() +
        " ORDER BY [V].[ValCollPop], [V].[ValCollLine], [V].[ValCollYear], [V].[ValCollNo]";

      // Header row on; ReportCollection takes the current collection name.
      FieldHeader = true;
      ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

      // Formatting of fields after export and before merge
      MergeStart += delegate(object sender, EventArgs args)
      {
        // Does nothing when no data was loaded; all work is on the first table.
        if (DataSet == null)
          return;

        DataTable dataTable = DataSet.Tables[0];

        #region Foreach DataRow
        string value;

        UserCredDataSet userCredDS = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
        CodeDataSet codeDS = (CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName);
        // Found by the current collection ID; only used to decide whether item numbers go through
        // Misc.ToHexavigesimal.
        CollectionTableRow collData = CollectionTableRules.GetCollData(codeDS.CollectionTable, UserCredDataSetRules.CollID(userCredDS));

        // Only users in the Admin role, checked against CallingForm, see descriptions of
        // restricted items.
        bool hideRestricted = !UserCredDataSetRules.IsUserInRole(userCredDS, CallingForm, AccessLevel.Admin);

        // Adds a leading and a trailing comma so an exact code can be matched. FieldList "100,102"
        // becomes ",100,102,". Running this handler twice adds more commas each time.
        if (FieldList.Length > 0)
          FieldList = "," + FieldList + ",";

        // Columns are looked up once by name before the loop. Each .VAL column receives display
        // text beside its source column.
        DataColumn columnLabel = dataTable.Columns["ValLabel"];
        DataColumn columnCollObjectID = dataTable.Columns["ValCollObjectID"];
        DataColumn columnItemID = dataTable.Columns["ValItemID"];
        DataColumn columnTaxonID = dataTable.Columns["ValTaxonID"];
        DataColumn columnLocID = dataTable.Columns["ValLocID"];
        DataColumn columnItemDesc = dataTable.Columns["ValItemDesc"];
        DataColumn columnSpareStatus = dataTable.Columns["ValSpareStatus"];
        DataColumn columnAreaID = dataTable.Columns["ValAreaID"];
        DataColumn columnProjectCodesVAL = dataTable.Columns["ProjectCode.VAL"];
        DataColumn columnIgPiece = dataTable.Columns["ValIgpiefe"];
        DataColumn columnIgPieceVAL = dataTable.Columns["IgPiece.VAL"];
        DataColumn columnCollNo = dataTable.Columns["ValCollNo"];
        DataColumn columnItemNo = dataTable.Columns["ValItemNo"];
        DataColumn columnAHasH = dataTable.Columns["ValHasH"];
        DataColumn columnStatusID = dataTable.Columns["ValStatusID"];
        DataColumn columnStatusVAL = dataTable.Columns["Status.VAL"];
        DataColumn columnIsChanged = dataTable.Columns["ValIsChanged"];
        DataColumn columnIsChangedVAL = dataTable.Columns["IsChanged.VAL"];
        DataColumn columnChangedDate = dataTable.Columns["ValChangedDate"];
        DataColumn columnChangedDateVAL = dataTable.Columns["ChangedDate.VAL"];
        DataColumn columnTRDist = dataTable.Columns["ValDist"];
        DataColumn columnTRDistVAL = dataTable.Columns["Dist.VAL"];
        DataColumn columnConditionVAL = dataTable.Columns["Condition.VAL"];
        DataColumn columnConditionID = dataTable.Columns["ValConditionID"];
        DataColumn columnEWasherosDate = dataTable.Columns["ValEWasherosDate"];
        DataColumn columnEWasherosDateVAL = dataTable.Columns["EWasherosDate.VAL"];
        DataColumn columnConditionNote = dataTable.Columns["ValConditionNote"];
        DataColumn columnCleanDesc = dataTable.Columns["ValCleanDesc"];

        bool useAlphaItemNo = CollectionTableRules.UseAlphaItemNo(collData);
        string keysList;
        // Holds the wrapped FieldList; an empty list switches every pivot on.
        string strValue = FieldList;
        keysList = null;

        // A pivot runs when FieldList is empty or contains its code. FieldList "100", wrapped to
        // ",100,", runs only the taxon pivot, while ",102," switches on both the object and the
        // item pivot. For a running pivot, the row keys are joined with commas and the matching
        // attribute table is fetched. When no key list comes back, the attribute table stays null.
        bool pivotTaxonAttr = (strValue.Length == 0 || strValue.Contains(",100,"));
        keysList = (pivotTaxonAttr) ? ReportUtility.KeysToString(dataTable, columnTaxonID, ",") : null;
        DataTable dtTaxonAttr = (pivotTaxonAttr && keysList != null) ? TaxonDataSetRules.TaxonAttr(DbSettings, keysList) : null;
        // The returned names are passed to CopyPivotValues for every row.
        List<string> listTaxonAttr = ReportUtility.AddPivotColumns(dtTaxonAttr, dataTable);

        bool pivotObjectAttr = (strValue.Length == 0 || strValue.Contains(",102,"));
        keysList = (pivotObjectAttr) ? ReportUtility.KeysToString(dataTable, columnCollObjectID, ",") : null;
        DataTable dtObjectAttr = (pivotObjectAttr && keysList != null) ? CollectionDataSetRules.CollObjectAttr(DbSettings, keysList) : null;
        List<string> listObjectAttr = ReportUtility.AddPivotColumns(dtObjectAttr, dataTable);

        bool pivotItemAttr = (strValue.Length == 0 || strValue.Contains(",102,"));
        keysList = (pivotItemAttr) ? ReportUtility.KeysToString(dataTable, columnItemID, ",") : null;
        DataTable dtItemAttr = (pivotItemAttr && keysList != null) ? CollectionDataSetRules.CollItemAttr(DbSettings, keysList) : null;
        List<string> listItemAttr = ReportUtility.AddPivotColumns(dtItemAttr, dataTable);
        
        // Start value for the previous-location check, so the first row keeps its label unless its
        // LocID equals the int -9999.
        object lastLocID = -9999;

        foreach (DataRow row in dataTable.Rows)
        {
          row.BeginEdit();

          // Pivot values are copied first, keyed by the row's taxon, object and item IDs;
          // default-language values follow.
          ReportUtility.CopyPivotValues(dtTaxonAttr, row, row[columnTaxonID], listTaxonAttr);
          ReportUtility.CopyPivotValues(dtObjectAttr, row, row[columnCollObjectID], listObjectAttr);
          ReportUtility.CopyPivotValues(dtItemAttr, row, row[columnItemID], listItemAttr);

          ReportUtility.UseDefaultLanguageValues(row);

          value = string.Empty;

          // row item label
          if (row[columnLocID].Equals(lastLocID))
          {
            // Consecutive rows with the same LocID keep only the first label. LocIDs 5, 5, 7 leave
            // labels on rows one and three and blank row two. Equal LocIDs that are not adjacent
            // both keep their label, and two adjacent DBNull LocIDs also count as equal.
            row[columnLabel] = "";
          }
          // Updated on every row, so the comparison is always with the row just before.
          lastLocID = row[columnLocID];

          #region Hide restricted items
          // When ValSpareStatus is 2 and the user is not an admin, ValItemDesc becomes the word
          // Restricted. Rows where Field.HasValue is false stop before Convert.ToInt32 runs.
          if (hideRestricted && Field.HasValue(row[columnSpareStatus]) && Convert.ToInt32(row[columnSpareStatus]) == 2)
          {
            row[columnItemDesc] = "Restricted";
          }
          #endregion
          #region Substitute special characters
          // Character 11 ('\v') in condition notes and cleaning descriptions becomes a space.
          if (Field.HasValue(row[columnConditionNote]))
            row[columnConditionNote] = Field.ToString(row[columnConditionNote]).Replace("\r\n", "\r\n").Replace('\v', ' ');
          if (Field.HasValue(row[columnCleanDesc]))
            row[columnCleanDesc] = Field.ToString(row[columnCleanDesc]).Replace("\r\n", "\r\n").Replace('\v', ' ');
          #endregion
          #region Substitute ItemNo
          // ValItemNo is filled from ValCollNo without any prefix. It goes through
          // Misc.ToHexavigesimal when the collection uses alpha item numbers.
          value = Field.ToString(row[columnCollNo]);
          if (value.Length > 0)
          {
            if (useAlphaItemNo)
              row[columnItemNo] = Misc.ToHexavigesimal(Convert.ToInt32(row[columnCollNo]));
            else
              row[columnItemNo] = row[columnCollNo];
          }
          #endregion
          #region Substitute IgPiece
          // Date fields are handled in pairs: the source column gets Misc.ToISODate of its text,
          // and the matching .VAL column gets Misc.ToDisplayDate. Empty values leave both
          // untouched. IsChanged, ChangedDate, Dist and EWasherosDate follow the same pattern.
          value = Field.ToString(row[columnIgPiece]);
          if (value.Length > 0)
          {
            row[columnIgPiece] = Misc.ToISODate(value);
            row[columnIgPieceVAL] = Misc.ToDisplayDate(value);
          }
          #endregion
          #region Substitute Status
          value = Field.ToString(row[columnStatusID]);
          if (value.Length > 0)
          {
            // Status and condition names go into the .VAL columns, and the numeric ID columns are
            // dropped after the loop.
            row[columnStatusVAL] = Enum.GetName(typeof(ItemStatusType), row[columnStatusID]);
          }
          #endregion
          #region Substitute IsChanged
          value = Field.ToString(row[columnIsChanged]);
          if (value.Length > 0)
          {
            row[columnIsChanged] = Misc.ToISODate(value);
            row[columnIsChangedVAL] = Misc.ToDisplayDate(value);
          }

          value = Field.ToString(row[columnChangedDate]);
          if (value.Length > 0)
          {
            row[columnChangedDate] = Misc.ToISODate(value);
            row[columnChangedDateVAL] = Misc.ToDisplayDate(value);
          }
          #endregion
          #region Substitute TrDist
          value = Field.ToString(row[columnTRDist]);
          if (value.Length > 0)
          {
            row[columnTRDist] = Misc.ToISODate(value);
            row[columnTRDistVAL] = Misc.ToDisplayDate(value);
          }
          #endregion
          #region Substitute EWasherosDate
          value = Field.ToString(row[columnEWasherosDate]);
          if (value.Length > 0)
          {
            row[columnEWasherosDate] = Misc.ToISODate(value);
            row[columnEWasherosDateVAL] = Misc.ToDisplayDate(value);
          }
          #endregion
          #region Substitute Condition
          value = Field.ToString(row[columnConditionID]);
          if (value.Length > 0)
          {
            row[columnConditionVAL] = Enum.GetName(typeof(ItemConditionType), row[columnConditionID]);
          }
          #endregion
          #region Substitute ProjectCodes
          // Project codes are looked up in the code data set's ProjectTable from the row's
          // ValAreaID text. This runs for every row, empty area included.
          row[columnProjectCodesVAL] = ReportUtility.GetProjectCodes(codeDS.ProjectTable, Field.ToString(row[columnAreaID]), false);
          #endregion

          row.EndEdit();
        }

        // Removal waits until after the loop because each of these columns except ValHasH is read
        // inside it. ValHasH is read nowhere and is simply dropped.
        dataTable.Columns.Remove(columnConditionID);
        dataTable.Columns.Remove(columnAHasH);
        dataTable.Columns.Remove(columnSpareStatus);
        dataTable.Columns.Remove(columnAreaID);
        dataTable.Columns.Remove(columnTaxonID);
        dataTable.Columns.Remove(columnCollNo);
        dataTable.Columns.Remove(columnLocID);
        dataTable.Columns.Remove(columnStatusID);
        #endregion
      };
    }
    #endregion
  }
}
