/*
 * Configures the lookup editors, grouping and advanced-search handlers of a collection form that
 * can also act as a popup for picking rows. ConfigCodeLists gives each code-list editor a filter
 * built from a code-list type and the current user's collection ID.
 * OnConditionChangedRefreshFilters later replaces several of those filters with versions narrowed
 * by the item type chosen in the search panel. The other condition handlers reload country, event
 * and tax-rank data, and two of them clear the values of dependent child conditions.
 * GetSelectedRows returns the grid's chosen rows once for each time PopupMultiSelect arms the
 * shared isSelectionActive flag. The button-state handlers share lastLocationId through
 * HasLocalityCoordinates so that a location already checked is not looked up again.
 */
using System;
using System.Data;

using Caltevan.Windows.Forms;
using QueryBuilder.Common;

using Pellavo.Data.Rules;
using Pellavo.Data.Common;

using Field = Caltevan.Data.Rules.Field;
using DataTableRules = Caltevan.Data.Rules.DataTableRules;

namespace WinApp.Forms
{
  public partial class CollForm : ChildForm, ICollFormPopup
  {
    #region IPopupFilter Members

    public bool PopupSelectItems
    {
      get
      {
        return selectItems;

      }
      set
      {
        selectItems = value;
      }
    }

    public bool PopupActiveItems
    {
      get
      {
        return activeItems;
      }
      set
      {
        activeItems = value;
      }
    }

    /// <summary>
    /// Reads and writes isSelectionActive, the same flag GetSelectedRows checks and clears, so
    /// setting it to true arms one later call of GetSelectedRows.
    /// </summary>
    public bool PopupMultiSelect
    {
      get
      {
        return isSelectionActive;
      }
      set
      {
        isSelectionActive = value;
      }
    }
    #endregion
    #region ICollFormPopup Members

    /// <summary>
    /// Returns null unless the selection flag is armed.
    /// </summary>
    public CollObject01View GetSelectedRows()
    {
      if (isSelectionActive == false)
      {
        return null;
      }
      // The flag is cleared before any rows are read, so a second call returns null until
      // PopupMultiSelect is set to true again.
      isSelectionActive = false;

      CollObject01View o01 = new CollObject01View();
      // Item ID is made nullable so that imported rows whose item ID is null do not break that
      // column's constraint.
      o01.ColItemID.AllowDBNull = true;

      // With nothing selected, the first row is selected so the caller still receives a row.
      if (collectionGrid.GetSelectedRows().Length == 0)
      {
        collectionGrid.SelectRow(0);
      }

      foreach (int rh in collectionGrid.GetSelectedRows())
      {
        // Negative handles are group rows in the DevExpress grid and carry no data row, so only
        // data rows are imported.
        if (rh >= 0)
        {
          o01.ImportRow(collectionGrid.GetDataRow(rh));
        }
      }

      return o01;
    }
    #endregion

    #region Popup configurations

    /// <summary>
    /// Every editor here gets the same kind of filter: rows of one CodeListType for the user's
    /// collection ID. Most are sorted by sort sequence alone. StrataLocation,
    /// EventLocationDesignation, ObjectStatus and SubProgram each feed two editors, and
    /// SpTypeStatus feeds three. Those pairs must stay in step, because a mismatch would offer
    /// different codes for the same field.
    /// </summary>
    protected void ConfigCodeLists()
    {
      // Read once and reused for every filter below.
      int collID = Pellavo.Data.Rules.UserCredDataSetRules.CollID(StaticDataSet.UserCred);

      repositoryItemLookUpEditPackLabelType.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.PackLabelType, collID);
      repositoryItemLookUpEditPackLabelType.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditCollMethod.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.CollMethod, collID);
      repositoryItemLookUpEditCollMethod.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      gridLookUpEditEventHabitat.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventHabitat, collID);
      gridLookUpEditEventHabitat.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditEventAcidity.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventAcidity, collID);
      repositoryItemLookUpEditEventAcidity.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditEventAltitude.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventAltitude, collID);
      repositoryItemLookUpEditEventAltitude.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      gridLookUpEditEventMoisture.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventMoisture, collID);
      gridLookUpEditEventMoisture.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditEventPopulation.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventPopulation, collID);
      repositoryItemLookUpEditEventPopulation.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditEventSoilMoisture.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventSoilMoisture, collID);
      repositoryItemLookUpEditEventSoilMoisture.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditEventQuality.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventQuality, collID);
      repositoryItemLookUpEditEventQuality.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditEventSoilType.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventSoilType, collID);
      repositoryItemLookUpEditEventSoilType.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditEventTemperature.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventTemperature, collID);
      repositoryItemLookUpEditEventTemperature.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditEventSoilGround.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventSoilGround, collID);
      repositoryItemLookUpEditEventSoilGround.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditEventWeather.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventWeather, collID);
      repositoryItemLookUpEditEventWeather.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditComment.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.Comment, collID);
      repositoryItemLookUpEditComment.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditEventWind.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventWind, collID);
      repositoryItemLookUpEditEventWind.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditRockType.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.RockType, collID);
      repositoryItemLookUpEditRockType.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditWaterMass.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.WaterMass, collID);
      repositoryItemLookUpEditWaterMass.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditObjConcentration.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.ObjConcentration, collID);
      repositoryItemLookUpEditObjConcentration.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditObjClassification.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.ObjClassification, collID);
      repositoryItemLookUpEditObjClassification.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditDescriptTrend.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.DescriptTrend, collID);
      repositoryItemLookUpEditDescriptTrend.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditStrataLocation.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.StrataLocation, collID);
      repositoryItemLookUpEditStrataLocation.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      gridLookUpEditStrataLocation.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.StrataLocation, collID);
      gridLookUpEditStrataLocation.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemLookUpEditTypeStatus.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.SpTypeStatus, collID);
      // The second sort key puts codes that share a sort sequence in order by code name.
      repositoryItemLookUpEditTypeStatus.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName +
        "," + codeData.CodeListTable.ColCodeName.ColumnName;

      lookUpEditLocationDesignation.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventLocationDesignation, collID);
      // Sorting by item type first keeps codes of one item type together, then orders them by code
      // name.
      lookUpEditLocationDesignation.Sort =
        codeData.CodeListTable.ColItemTypeID.ColumnName +
        "," + codeData.CodeListTable.ColCodeName.ColumnName;

      // OnConditionChangedRefreshFilters overwrites this filter, and those of the object-status,
      // subprogram and type-designation repository items, whenever the search condition changes.
      repositoryItemLookUpEditEventLocationDesignation.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.EventLocationDesignation, collID);
      repositoryItemLookUpEditEventLocationDesignation.Sort =
        codeData.CodeListTable.ColItemTypeID.ColumnName +
        "," + codeData.CodeListTable.ColCodeName.ColumnName;

      lookUpEditObjectStatus.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.ObjectStatus, collID);
      lookUpEditObjectStatus.Sort =
        codeData.CodeListTable.ColItemTypeID.ColumnName +
        "," + codeData.CodeListTable.ColCodeName.ColumnName;

      repositoryItemLookUpEditObjectStatus.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.ObjectStatus, collID);
      repositoryItemLookUpEditObjectStatus.Sort =
        codeData.CodeListTable.ColItemTypeID.ColumnName +
        "," + codeData.CodeListTable.ColCodeName.ColumnName;

      lookUpEditSubProgram.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.SubProgram, collID);
      lookUpEditSubProgram.Sort =
        codeData.CodeListTable.ColItemTypeID.ColumnName +
        "," + codeData.CodeListTable.ColCodeName.ColumnName;

      repositoryItemLookUpEditSubProgram.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.SubProgram, collID);
      repositoryItemLookUpEditSubProgram.Sort =
        codeData.CodeListTable.ColItemTypeID.ColumnName +
        "," + codeData.CodeListTable.ColCodeName.ColumnName;

      lookUpEditTypeDesignation.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.SpTypeStatus, collID);
      lookUpEditTypeDesignation.Sort =
        codeData.CodeListTable.ColItemTypeID.ColumnName +
        "," + codeData.CodeListTable.ColCodeName.ColumnName;

      repositoryItemLookUpEditTypeDesignation.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.SpTypeStatus, collID);
      repositoryItemLookUpEditTypeDesignation.Sort =
        codeData.CodeListTable.ColItemTypeID.ColumnName +
        "," + codeData.CodeListTable.ColCodeName.ColumnName;

      repositoryItemLookUpEditMicroShelfId.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.MicroShelf, collID);
      repositoryItemLookUpEditMicroShelfId.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName +
        "," + codeData.CodeListTable.ColCodeName.ColumnName;

      repositoryItemLookUpEditObjHabitat.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.ObjHabitat, collID);
      repositoryItemLookUpEditObjHabitat.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;

      repositoryItemNonTaxaCountUnitCodeId.Filter =
        CodeListTableRules.Filter(codeData.CodeListTable, CodeListType.NonTaxaCountUnit, collID);
      repositoryItemNonTaxaCountUnitCodeId.Sort =
        codeData.CodeListTable.ColSortSeq.ColumnName;
    }

    /// <summary>
    /// Checks once whether the user has Update access and passes that same flag to every team and
    /// event combo.
    /// </summary>
    private void ApplyRoleAccess()
    {
      bool enable = Pellavo.Data.Rules.UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
      userName, Pellavo.Data.Rules.AccessLevel.Update);

      Utility.EnableReplaceCombo(detTeamCombo, enable);
      Utility.EnableReplaceCombo(collTeamCombo, enable);
      Utility.EnableReplaceCombo(comboBoxHabitat, enable);
      Utility.EnableReplaceCombo(comboBoxAcidity, enable);
      Utility.EnableReplaceCombo(comboBoxAltitude, enable);
      Utility.EnableReplaceCombo(comboBoxMoisture, enable);
      Utility.EnableReplaceCombo(comboBoxPopulation, enable);
      Utility.EnableReplaceCombo(comboBoxSoilMoisture, enable);
      Utility.EnableReplaceCombo(comboBoxQuality, enable);
      Utility.EnableReplaceCombo(comboBoxSoilType, enable);
      Utility.EnableReplaceCombo(comboBoxTemperature, enable);
      Utility.EnableReplaceCombo(comboBoxSoilGround, enable);
      Utility.EnableReplaceCombo(comboBoxWeather, enable);
      Utility.EnableReplaceCombo(comboBoxWind, enable);
      Utility.EnableReplaceCombo(comboBoxRockType, enable);
    }
    #endregion

    #region Column filter

    /// <summary>
    /// The order of the items is the index scheme read by ApplyGroupMode. Indices 0 to 3 are always
    /// present. Index 4 exists only when the lowest bit of SysConfig.Value.Modules is set. For
    /// example, Modules 5 (binary 101) adds a fifth item, and Modules 6 (binary 110) leaves four.
    /// </summary>
    private void FillGroupModeItems()
    {
      groupModeCombo.Properties.Items.Clear();
      groupModeCombo.Properties.Items.Add(StringLookup.cm(861097364));
      groupModeCombo.Properties.Items.Add(StringLookup.cm(861097455));
      groupModeCombo.Properties.Items.Add(StringLookup.cm(861097467));
      groupModeCombo.Properties.Items.Add(StringLookup.cm(861097416));
      if (((int)SysConfig.Value.Modules & 1) == 1)
      {
        groupModeCombo.Properties.Items.Add(StringLookup.cm(861097437));
      }
      // Index 0 is the mode that ApplyGroupMode treats as no grouping at all.
      groupModeCombo.SelectedIndex = 0;
    }

    /// <summary>
    /// Sets the grouping of the grid from the selected group mode.
    /// </summary>
    private void ApplyGroupMode(object sender, EventArgs e)
    {
      int myFilter = groupModeCombo.SelectedIndex;

      // SelectedIndex is -1 when nothing is selected, and in that case the current grouping is
      // left alone.
      if (myFilter < 0)
      {
        return;
      }

      // GroupIndex -1 removes a column from grouping, and 0 is the outermost group level. Mode 3
      // groups by the common column first and nests the under column inside it.
      if (myFilter == 0)
      {
        layoutAccCommonGroupList.GroupIndex = -1;
        layoutAccUnderGroupList.GroupIndex = -1;
        layoutAccSortGroupList.GroupIndex = -1;
      }
      else if (myFilter == 1)
      {
        layoutAccCommonGroupList.GroupIndex = -1;
        layoutAccUnderGroupList.GroupIndex = 0;
        layoutAccSortGroupList.GroupIndex = -1;
      }

      else if (myFilter == 2)
      {
        layoutAccCommonGroupList.GroupIndex = 0;
        layoutAccUnderGroupList.GroupIndex = -1;
        layoutAccSortGroupList.GroupIndex = -1;
      }
      else if (myFilter == 3)
      {
        layoutAccCommonGroupList.GroupIndex = 0;
        layoutAccUnderGroupList.GroupIndex = 1;
        layoutAccSortGroupList.GroupIndex = -1;
      }
      else if (myFilter == 4)
      {
        // Only reachable when FillGroupModeItems added the fifth item.
        layoutAccCommonGroupList.GroupIndex = -1;
        layoutAccUnderGroupList.GroupIndex = -1;
        layoutAccSortGroupList.GroupIndex = 0;
      }
    }

    /// <summary>
    /// Sets all groups to expanded.
    /// </summary>
    private void ExpandAllRows(object sender, EventArgs e)
    {
      collectionGrid.ExpandAllGroups();
      // AutoExpandAllGroups keeps groups created later, for example after a change of group mode,
      // expanded as well.
      collectionGrid.OptionsBehavior.AutoExpandAllGroups = true;
      // Keyboard focus goes back to the grid after the button click.
      collectionGrid.Focus();
    }

    private void CollapseAllRows(object sender, EventArgs e)
    { 
      collectionGrid.CollapseAllGroups();
      // Cleared so that groups created by later regrouping start collapsed.
      collectionGrid.OptionsBehavior.AutoExpandAllGroups = false;
      collectionGrid.Focus();
    }

    private void OnConditionChangedRefreshFilters(object sender, QbConditionEventArgs e)
    {
      // The literal FALSE makes every filter built below match no rows. This happens when the
      // condition has no value or uses an operator that takes no operand.
      string itemTypeCondition = "FALSE";
      bool setValues =
        (e.Condition.Operator == OperatorType.HasValue) ||
        (e.Condition.Operator == OperatorType.IsEmpty) ||
        (e.Condition.Operator == OperatorType.IsNotEmpty) ||
        (e.Condition.Operator == OperatorType.HasNoValue);

      // Example: a value of 3 gives "<item type column>=3 ", and each code-list filter then
      // becomes that text joined by AND to the type and collection filter.
      if (e.Condition.Value != null && !setValues)
      {
        itemTypeCondition =
          collectionData.CollItemTable.ColItemTypeID.ColumnName + "=" + Field.ToString(e.Condition.Value) + " ";
      }
      int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

      // The room editor is filtered by item type alone, so it shows nothing until an item type
      // value is given.
      repositoryItemLookUpEditRoom.Filter =
        itemTypeCondition;

      repositoryItemLookUpEditEventLocationDesignation.Filter =
        itemTypeCondition +
        " AND " + CodeListTableRules.Filter(
          codeData.CodeListTable, CodeListType.EventLocationDesignation, collID);
      repositoryItemLookUpEditObjectStatus.Filter =
        itemTypeCondition +
        " AND " + CodeListTableRules.Filter(
          codeData.CodeListTable, CodeListType.ObjectStatus, collID);
      repositoryItemLookUpEditSubProgram.Filter =
        itemTypeCondition +
        " AND " + CodeListTableRules.Filter(
          codeData.CodeListTable, CodeListType.SubProgram, collID);
      repositoryItemLookUpEditTypeDesignation.Filter =
        itemTypeCondition +
        " AND " + CodeListTableRules.Filter(
          codeData.CodeListTable, CodeListType.SpTypeStatus, collID);
      // Event labels are limited to active label types with usage 1, and object labels below to
      // usage 2. Both filters also join a looked-up fragment and exclude usage 9.
      repositoryItemLookUpEditEventLabel.Filter =
        itemTypeCondition + " AND " +
        codeData.LabelTypeTable.ColActive.ColumnName + "=1 AND " +
          codeData.LabelTypeTable.ColLabelUsage.ColumnName + "=" + 1.ToString() + StringLookup.cm(861096410) +
          codeData.LabelTypeTable.ColLabelUsage.ColumnName + " <> 9";
      repositoryItemLookUpEditObjLabels.Filter =
        itemTypeCondition + " AND " +
        codeData.LabelTypeTable.ColActive.ColumnName + "=1 AND " +
          codeData.LabelTypeTable.ColLabelUsage.ColumnName + "=" + 2.ToString() + StringLookup.cm(861096410) +
          codeData.LabelTypeTable.ColLabelUsage.ColumnName + " <> 9";

      // Child conditions are reset because the values they held were chosen under the previous
      // parent value.
      foreach (QueryBuilder.Common.QbCondition n in advancedSearch.Conditions.FindChildren(e.Condition))
      {
        n.Value = null;
      }
    }

    /// <summary>
    /// Both country division views are always emptied. They are reloaded only when the condition
    /// has a usable value, so clearing the value leaves both lists empty.
    /// </summary>
    private void ReloadCountryData(object sender, QbConditionEventArgs e)
    {
      string m;

      Pellavo.Data.Common.Country1Div01View r1 = localityData.Country1Div01View;
      Pellavo.Data.Common.Country2Div01View r2 = localityData.Country2Div01View;

      m = string.Empty;
      bool setValues =
        e.Condition.Operator == OperatorType.HasValue ||
        e.Condition.Operator == OperatorType.IsEmpty ||
        e.Condition.Operator == OperatorType.IsNotEmpty ||
        e.Condition.Operator == OperatorType.HasNoValue;

      if (Field.HasValue(e.Condition.Value) && (setValues == false))
      {
        // Single quotes in the value are doubled so it stays one SQL literal. For example, O'Brien
        // becomes O''Brien.
        m = StringLookup.cm(861097223) + Field.ToString(e.Condition.Value).Replace("'", "''") + "'";
      }

      r1.Clear();
      r2.Clear();

      if (m.Length > 0)
      {
        Caltevan.Data.Rules.DataSetRules.SeekDataDirect(DbConfig.DbSettings, r1, m + StringLookup.cm(861097340));
        // The row filter is reset so that no earlier filter hides the rows that were just loaded.
        r1.DefaultView.RowFilter = string.Empty;
        Caltevan.Data.Rules.DataSetRules.SeekDataDirect(DbConfig.DbSettings, r2, m + StringLookup.cm(861097285));
        r2.DefaultView.RowFilter = string.Empty;
      }
      foreach (QueryBuilder.Common.QbCondition n in advancedSearch.Conditions.FindChildren(e.Condition))
      {
        n.Value = null;
      }
    }
    #endregion

    #region GUI fields

    /// <summary>
    /// Runs only for a selected condition. It replaces the event table's contents with the user's
    /// collection's events whose entry kind is 0.
    /// </summary>
    private void LoadCollEvents(object sender, QbConditionEventArgs e)
    {
      if (e.Condition.IsSelected == false)
      {
        return;
      }

      int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
      Pellavo.Data.Common.CollEventTable k = collEventData.CollEventTable;
      k.Clear();

      // Example: for collection ID 12, the text after the looked-up prefix is "<CollID column>=12
      // AND <EventEntryKind column>=0".
      Caltevan.Data.Rules.DataSetRules.SeekDataDirect(DbConfig.DbSettings, k,
        StringLookup.cm(861097134) + k.ColCollID.ColumnName + "=" + collID.ToString() + " AND " + k.ColEventEntryKind.ColumnName + "=" + ((short)0).ToString());

      // The condition's value is reset after the table is reloaded.
      e.Condition.Value = null;
    }

    /// <summary>
    /// Fills the tax-rank group view for the rank ID held in the condition, using the user's
    /// collection row.
    /// </summary>
    private void FillTaxRankGroup(object sender, QbConditionEventArgs e)
    {
      int id = 0;

      int collID = Pellavo.Data.Rules.UserCredDataSetRules.CollID(StaticDataSet.UserCred);
      Pellavo.Data.Common.CollectionTableRow R = Pellavo.Data.Rules.CollectionTableRules.GetCollData(codeData.CollectionTable, collID);

      // A null or non-numeric value returns early and leaves the group view and the editor
      // untouched. For example, "7" gives id 7, and "abc" returns.
      if (int.TryParse(Field.ToString(e.Condition.Value), out id) == false)
      {
        return;
      }

      Pellavo.Data.Rules.TaxRankTableRules.FillTaxRankGroup(Pellavo.Data.Rules.DbConfig.DbSettings, codeData.TaxRankGroup01View, id, R);
      // The group editor's value is reset after the view is refilled.
      repositoryItemLookUpEditTRankGroup.Value = null;
    }

    /// <summary>
    /// Loads the tax-rank count table for the user's collection and then gives the condition a
    /// default of 2.
    /// </summary>
    private void InitTaxRankCount(QueryBuilder.Common.QbCondition c)
    {
      int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
      Pellavo.Data.Common.CollectionTableRow R = CollectionTableRules.GetCollData(codeData.CollectionTable, collID);

      TaxRankTableRules.FillTaxRankCount(DbConfig.DbSettings, codeData.TaxRankCountTable, R, true);
      // Any exception from the assignments below is swallowed, so the method returns normally even
      // if they fail part way.
      try
      {
        // Set default value.
        c.Value = null;
        c.ValueDefault = null;
        c.ValueDefault = 2;
      }
      catch
      {
        // ignore
      }
    }

    /// <summary>
    /// Each letter stands for one expanded category, using the letters written by
    /// SaveExpandedGroups. The stored string is applied only when it is longer than one character.
    /// For example, "CD" expands the event and place categories and collapses the other three.
    /// </summary>
    private void RestoreExpandedGroups()
    {
      string g = Pellavo.Data.Rules.AppConfig.GlobalOptions.AccExpandGroup;
      if (g.Length > 1)
      {
        eventCategory.Expanded = g.Contains("C");
        identifierCategory.Expanded = g.Contains("B");
        placeCategory.Expanded = g.Contains("D");
        titleCategory.Expanded = g.Contains("O");
        dateCategory.Expanded = g.Contains("E");
      }
    }

    /// <summary>
    /// Builds the string of letters in a fixed order from the categories that are expanded. With
    /// none expanded, it stores an empty string.
    /// </summary>
    private void SaveExpandedGroups()
    {
      string g = string.Empty;
      if (eventCategory.Expanded)
      {
        g += "C";
      }
      if (identifierCategory.Expanded)
      {
        g += "B";
      }
      if (placeCategory.Expanded)
      {
        g += "D";
      }
      if (titleCategory.Expanded)
      {
        g += "O";
      }
      if (dateCategory.Expanded)
      {
        g += "E";
      }
      Pellavo.Data.Rules.AppConfig.GlobalOptions.AccExpandGroup = g;
    }
    #endregion

    #region Grid

    private void ToggleTreeExpansion(object sender, EventArgs e)
    {
      // The toggle button's Down state decides whether the whole tree is expanded or collapsed.
      if (treeExpandButton.Down)
      {
        itemTree.ExpandAll();
      }
      else
      {
        itemTree.CollapseAll();
      }

      itemTree.Focus();
    }

    /// <summary>
    /// Shows the full name of a person in the lookup editors.
    /// </summary>
    private void FormatLookupDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
    {
      DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookup;

      // The handler serves both standalone lookup editors and grid repository items, and both
      // provide a RepositoryItemLookUpEdit.
      if (sender is DevExpress.XtraEditors.LookUpEdit)
      {
        lookup = (sender as DevExpress.XtraEditors.LookUpEdit).Properties;
      }
      else
      {
        lookup = sender as DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit;
      }

      // The raw key is shown as text by default. It is replaced by the full name only when the key
      // resolves to a PersonnelTableRow, so lookups on other tables keep the raw text.
      e.DisplayText = Caltevan.Data.Rules.Field.ToString(e.Value);
      if ((lookup != null) && (Field.HasValue(e.Value)))
      {
        DataRowView l = lookup.GetDataSourceRowByKeyValue(e.Value) as DataRowView;
        if (l != null)
        {
          Pellavo.Data.Common.PersonnelTableRow R = l.Row as Pellavo.Data.Common.PersonnelTableRow;
          if (R != null)
          {
            e.DisplayText = Field.ToString(R.ValFullName);
          }
        }
      }
    }

    /// <summary>
    /// Text typed into a LookDynEdit that is not in its list is stored as the edit value. Empty
    /// text and other sender types are ignored.
    /// </summary>
    private void AcceptNewLookupValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
    {
      if (Field.HasValue(e.DisplayValue) == false)
      {
        return;
      }
      Caltevan.XtraEditors.LookDynEdit lookupEdit = (sender as Caltevan.XtraEditors.LookDynEdit);
      if (lookupEdit == null)
      {
        return;
      }
      lookupEdit.EditValue = e.DisplayValue;
    }

    #region Search Location

    /// <summary>
    /// Button 2 is enabled only when IsCollModuleEnabled allows it and the chosen location has both
    /// coordinates.
    /// </summary>
    private void UpdateLookupButtonState(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
      DevExpress.XtraEditors.LookUpEdit edit = sender as DevExpress.XtraEditors.LookUpEdit;
      if (edit == null)
      {
        return;
      }

      // Passing false for fromResult makes HasLocalityCoordinates clear lastLocationId, except
      // when the new value equals it. In that case it returns the button's current state without a
      // lookup.
      edit.Properties.Buttons[2].Enabled = IsCollModuleEnabled() && HasLocalityCoordinates(e.NewValue, edit.Properties.Buttons[2].Enabled, false);
    }

    /// <summary>
    /// Nothing is changed while the dropdown is open. Otherwise button 1 follows CanUseCollMap and
    /// TryLoadCollLocation.
    /// </summary>
    private void UpdateGridLookupButtonState(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
      Caltevan.XtraEditors.GridLookupEditEx edit = sender as Caltevan.XtraEditors.GridLookupEditEx;

      if ((edit == null) || (edit.IsPopupOpen))
      {
        return;
      }

      edit.Properties.Buttons[1].Enabled = CanUseCollMap() && TryLoadCollLocation(e.NewValue, edit.Properties.Buttons[1].Enabled, false);
    }

    #endregion

    /// <summary>
    /// Only rows with at least one map coordinate are checked. If only one coordinate has
    /// changed, both columns are flagged with the coordinate check message.
    /// </summary>
    private void ValidateMapCoordinates(object sender, EventArgs e)
    {
      // The check runs against the grid's focused item row.
      Pellavo.Data.Common.CollItemTableRow R = GetGridFocusedRow() as Pellavo.Data.Common.CollItemTableRow;

      if (R == null)
      {
        return;
      }

      // Rows with neither coordinate are skipped.
      if (!(Field.HasValue(R.ValMapCoordX) || Field.HasValue(R.ValMapCoordY)))
      {
        return;
      }

      // Example: X edited and Y not gives true != false, so both columns are flagged. When both or
      // neither changed, no error is set, and errors already present are not cleared here.
      if (Field.HasChanged(R, R.Table.ColMapCoordX) != Field.HasChanged(R, R.Table.ColMapCoordY))
      {
        R.SetColumnError(R.Table.ColMapCoordX, Strings.COORDCHECK);
        R.SetColumnError(R.Table.ColMapCoordY, Strings.COORDCHECK);
      }

    }

    /// <summary>
    /// For the three looked-up field names, the comparison is handed to AlphanumComparatorFast.
    /// Handled tells the grid to use e.Result instead of its own ordering. All other columns keep
    /// the default sort.
    /// </summary>
    private void CompareAlphanumericColumns(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
    {
      if ((e.Column.FieldName == StringLookup.cm(861096364)) ||
        (e.Column.FieldName == StringLookup.cm(861096320)) ||
        (e.Column.FieldName == StringLookup.cm(861096380)))
      {

        e.Result = new Caltevan.XtraEditors.AlphanumComparatorFast().Compare(e.Value1, e.Value2);

        e.Handled = true;
      }
    }

    /// <summary>
    /// Adjusts the shared repository items for the vertical grid's current row just before a cell
    /// editor is shown.
    /// </summary>
    private void ConfigureRowCellEditor(object sender, DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventArgs e)
    {
      if (e.Row.Properties.FieldName == collectionData.CollObjectTable.ColLocID.ColumnName)
      {
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit edit = e.RepositoryItem as DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit;
        Pellavo.Data.Common.CollObjectTableRow R = CurrentRow() as Pellavo.Data.Common.CollObjectTableRow;

        if ((edit == null) || (R == null))
        {
          return;
        }
        // Unlike UpdateLookupButtonState, this call passes true for fromResult. The location ID is
        // then remembered in lastLocationId, and later checks of the same ID reuse the button's
        // state.
        edit.Buttons[2].Enabled = IsCollModuleEnabled() && HasLocalityCoordinates(R.ValLocID, edit.Buttons[2].Enabled, true);
      }
      else if (e.Row.Properties.FieldName == collectionData.CollObjectTable.ColOriginName.ColumnName)
      {
        Pellavo.Data.Common.CollObjectTableRow R = CurrentRow() as Pellavo.Data.Common.CollObjectTableRow;

        if (R == null)
        {
          return;
        }
        // For a read-only contact, the person editor masks its text with '*', turns off the
        // dropdown and hides its first button. Otherwise all three are restored.
        Pellavo.Data.Common.ExtContactTableRow contact = FindContact(R.ValContactID);

        char c = '\0';
        if (IsContactReadOnly(contact))
        {
          c = '*';
        }

        // PasswordChar is only written when it differs from the value already set.
        if (repositoryItemButtonEditContactPerson.PasswordChar != c)
        {
          repositoryItemButtonEditContactPerson.PasswordChar = c;
        }
        if (c == '*')
        {
          repositoryItemButtonEditContactPerson.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
          repositoryItemButtonEditContactPerson.Buttons[0].Visible = false;
        }
        else
        {
          repositoryItemButtonEditContactPerson.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
          repositoryItemButtonEditContactPerson.Buttons[0].Visible = true;
        }
      }
    }

    /// <summary>
    /// Draws the taxon name in place of the stored name ID. It draws empty text when no taxon row
    /// is found.
    /// </summary>
    private void SetTaxonNameCellText(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventArgs e)
    {
      if (e.Row.Properties.FieldName == collectionData.CollObjectTable.ColDetNameID.ColumnName)
      {
        Pellavo.Data.Common.CollObjectTableRow R = CurrentRow() as Pellavo.Data.Common.CollObjectTableRow;
        if (R == null)
        {
          return;
        }

        Pellavo.Data.Common.TaxonNameTableRow C = FindTaxonName(R.ValDetNameID);

        e.CellText = (C != null ? Field.ToString(C.ValTaxonName) : string.Empty);
      }
    }
    #endregion
    #region Coordinates for location

    /// <summary>
    /// Returns whether the locality with key v has both decimal latitude and longitude. A value
    /// equal to lastLocationId returns buttonValue unchanged without a database lookup. Example:
    /// ConfigureRowCellEditor asks for ID 15 with both coordinates, gets true, and stores 15. A
    /// later call for 15 returns the button's current state. A call from UpdateLookupButtonState
    /// for 20 queries again and clears the stored ID.
    /// </summary>
    private bool HasLocalityCoordinates(object v, bool buttonValue, bool fromResult)
    {
      bool c = false;

      if (Field.HasValue(v))
      {
        if (v.Equals(lastLocationId))
        {
          return buttonValue;
        }

        // A failing lookup returns false and sets v to null, so the failing ID is not remembered.
        try
        {
          Pellavo.Data.Common.LocalityTableRow C = collectionData.LocalityTable.NewRow();
          DataTableRules.LookupData(DbConfig.DbSettings, collectionData.LocalityTable, v, C);
          if (Field.HasValue(C.ValCoordLatDD) && Field.HasValue(C.ValCoordLongDD))
          {
            c = true;
          }
        }
        catch
        {
          v = null;
        }
      }

      // Only calls with fromResult true store the checked value. All other calls reset the stored
      // value to null.
      lastLocationId = (fromResult ? v : null);
      return c;
    }
    #endregion
  }
}
