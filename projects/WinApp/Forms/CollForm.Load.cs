using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using Pellavo.Map;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;

using Convert = System.Convert;

namespace WinApp.Forms
{
  using QueryBuilder.Common;

  using Pellavo.Report;



  public partial class CollForm : ChildForm, ICollFormPopup {
#if REPEAT // a repeat of the fields of CollForm.cs, which is the copy built (with their initial values)
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private CollectionDataSetRules collectionRules;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private CodeDataSetRules codeRules;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private TaxonDataSet taxonData;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Dictionary<string, DataView> dataViews;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Dictionary<string, BindingSource> bindingSources;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private MruList<MruItem> recentAccessions;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private BindingSource collectionBindings;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private BindingSource objectBindings;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private BindingSource itemBindings;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private float baseWidth;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private float baseHeight;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private float baseScale;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string lastFilterText;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string filterText;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private LocalityDataSet localityData;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Dictionary<string, RepositoryItemCheckedComboBoxEdit> checkedComboBoxes;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Dictionary<string, RepositoryItemCheckedComboBoxEdit> checkedComboBoxCache;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<object> trackedObjects;
#endif

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);

      // Reloading the form with the same shared code set only refocuses the key row and skips
      // every step below; the subscriptions and views are set up once per code set, so running
      // them again would attach the handlers twice.
      if (codeData == StaticDataSet.Code) {
        this.FocusDataKeyRow();
        return;
      }
      // The field is set before the bindings and handlers below, so a later load with the same
      // code set takes the early return above.
      codeData = StaticDataSet.Code;

      DataBinding.RebindBindingSource(this.components, codeData);
      codeData.RestrictionTable.RowChanged += OnRestrictionRowChanged;
      Disposed += delegate { codeData.RestrictionTable.RowChanged -= OnRestrictionRowChanged; };

      // The handler is removed from the static TableReloaded event when the form is disposed; it
      // only refills the loan type combo when the reloaded table is the item type view, so other
      // reloads leave the combo as it is.
      CodeDataSetRules.TableReloadedEventHandler onTableReloaded = (sender, args) => {
        if (args.DataTable.Equals(codeData.CollItemType01View)) {
          Utility.FillImageComboBox(lookUpLoanType, codeData.CollItemType01View, codeData.CollItemType01View.ColItemTypeID, codeData.CollItemType01View.ColItemTypeName, codeData.CollItemType01View.ColItemImage);
        }
      };
      CodeDataSetRules.TableReloaded += onTableReloaded;
      Disposed += delegate { CodeDataSetRules.TableReloaded -= onTableReloaded; };

      loadingPanel.Parent = this;
      advancedSearch.Parent = this;

      this.layoutControlItem20.Text = Text;
      this.lblSubHeading.Text = string.Format(this.lblSubHeading.Text, Text.ToLower());

      // The collection data is prepared before the grid and tree are forced to initialize, so
      // their columns can bind to the prepared tables.
      this.collectionRules.PrepareData(collectionData, true);

      this.collectionGrid.GridControl.ForceInitialize();
      itemTree.ForceInitialize();

      this.rowCollabList.Properties.ReadOnly = true;

      // Bit 256 of the module flags switches between the Diversitas ID row and the sample GUID
      // row, so exactly one of the two is shown.
      this.rowDiversitasID.Visible = ((int)SysConfig.Value.Modules & 256) == 256;
      this.rowSampleGuidID.Visible = !(((int)SysConfig.Value.Modules & 256) == 256);

      this.rowITIS.Visible = SysConfig.Value.NomenclType == NomenclType.Zoological;
      this.rowMycoBank.Visible = SysConfig.Value.NomenclType == NomenclType.Botanical;

      this.diversitasExCheckBox.Status = SysConfig.Value.NomenclType == NomenclType.Botanical ? ConditionStatus.VisibleEnabled : ConditionStatus.VisibleProtected;
      // Bit 512 of the module flags decides whether the accession type condition can be searched
      // or only selected.
      this.accTypeSpecCheckBox.Status = ((int)SysConfig.Value.Modules & 512) == 512 ? ConditionStatus.VisibleEnabled : ConditionStatus.VisibleProtected;

      this.itemCollTypesView.Filter = codeData.DataColumnTable.ColAttributeType.ColumnName + " = " + ((int)AttributeType.Accession).ToString();
      this.itemCollTypesView.Sort = codeData.DataColumnTable.ColSortSeq.ColumnName;

      this.modColDetailsView.Filter = codeData.DataColumnTable.ColAttributeType.ColumnName + " = " + ((int)AttributeType.Item).ToString();
      this.modColDetailsView.Sort = codeData.DataColumnTable.ColSortSeq.ColumnName;


      // Only current items are listed; a row whose current flag is zero is hidden, and any nonzero
      // value counts as current.
      this.collItemsView.Filter = collectionData.CollItemTable.ColIsCurrent.ColumnName + " <> 0";
      this.collItemsView.Sort = collectionData.CollItemTable.ColItemNo.ColumnName;

      // Label usage 0 appears in both this view and the next, while 1 and 2 each appear in only
      // one, so a type with usage 0 can be picked in either list.
      this.labelTypeView01.Filter = codeData.LabelTypeTable.ColActive.ColumnName + " <> 0" +
                                    " and " + codeData.LabelTypeTable.ColLabelUsage.ColumnName + " in (0, 1)";
      this.labelTypeView01.Sort = codeData.LabelTypeTable.ColLabelCode.ColumnName;

      this.labelTypeView02.Filter = codeData.LabelTypeTable.ColActive.ColumnName + " <> 0" +
                                    " and " + codeData.LabelTypeTable.ColLabelUsage.ColumnName + " in (0, 2)";
      this.labelTypeView02.Sort = codeData.LabelTypeTable.ColLabelCode.ColumnName;

      this.labelTypeView03.Filter = codeData.LabelTypeTable.ColActive.ColumnName + " <> 0";
      this.labelTypeView03.Sort = codeData.LabelTypeTable.ColLabelCode.ColumnName;

      this.labelTypeView04.Filter = codeData.LabelTypeTable.ColActive.ColumnName + " <> 0";
      this.labelTypeView04.Sort = codeData.LabelTypeTable.ColLabelCode.ColumnName;

      // Events are ordered by kind and then newest ID first within each kind.
      this.collEventView.Sort = eventData.CollEventTable.ColEventKind.ColumnName + " asc, " +
                                 eventData.CollEventTable.ColEventID.ColumnName + " desc";

      // These sort strings use ToString on the column objects and not ColumnName, and the last key
      // carries no direction, so it sorts ascending by default.
      this.itemStatusView_Events.Sort = codeData.ItemStatusTable.ColItemTypeID.ColumnName + " asc, " +
                                         codeData.ItemStatusTable.ColSortseq?.ToString() + " asc, " +
                                        codeData.ItemStatusTable.ColStatusText?.ToString();

      this.itemStatusView_Item.Sort = codeData.ItemStatusTable.ColItemTypeID.ColumnName + " asc, " +
                                         codeData.ItemStatusTable.ColSortseq?.ToString() + " asc, " +
                                        codeData.ItemStatusTable.ColStatusText?.ToString();

      this.spacimenView.Sort = collectionData.CollItemRef01View.ColSortSeq.ColumnName + " asc, " +
                               collectionData.CollItemRef01View.ColItemNo?.ToString();

      this.extContactView02.Sort = codeData.ExtContactTable.ColContactNameFull.ColumnName;
      this.extContactView03.Filter = codeData.ExtContactTable.ColRelationTemplate.ColumnName + " = " + "1";
      this.extContactView04.Filter = codeData.ExtContactTable.ColRelationTemplate.ColumnName + " = " + "1";
      this.extContactView04.Sort = codeData.ExtContactTable.ColContactNameFull.ColumnName;

      this.personnelView01.Sort = codeData.PersonnelTable.ColFullName.ColumnName;

      this.imageView_Collection.Sort = collectionData.ImageTable.ColStatusType.ColumnName + " asc, " +
                                        collectionData.ImageTable.ColImageID.ColumnName;

      // Only category 0 locations feed the three binding sources below; they share this source and
      // filter and differ only in sort order, by code, code tree and name.
      this.collLocationCountryView.Filter = codeData.CollLocationTable.ColCategory.ColumnName + " = 0";

      // DataMember is set before DataSource, the same order for each of the three bindings.
      this.collectionBindings.DataMember = this.collLocationCountryView.DataMember;
      this.collectionBindings.DataSource = this.collLocationCountryView.DataSource;
      this.collectionBindings.Filter = this.collLocationCountryView.Filter;
      this.collectionBindings.Sort = codeData.CollLocationTable.ColPlaceCode.ColumnName;

      this.objectBindings.DataMember = this.collLocationCountryView.DataMember;
      this.objectBindings.DataSource = this.collLocationCountryView.DataSource;
      this.objectBindings.Filter = this.collLocationCountryView.Filter;
      this.objectBindings.Sort = codeData.CollLocationTable.ColPlaceCodeTree.ColumnName;

      this.itemBindings.DataMember = this.collLocationCountryView.DataMember;
      this.itemBindings.DataSource = this.collLocationCountryView.DataSource;
      this.itemBindings.Filter = this.collLocationCountryView.Filter;
      this.itemBindings.Sort = codeData.CollLocationTable.ColPlaceName.ColumnName;

      this.projectView01.Sort = codeData.ProjectTable.ColProjectCode.ColumnName;

      Utility.FillEnumComboBox<MegaPixType>(imageTypeCombo, true);
      imageTypeCombo.EditValue = (int)AppConfig.GlobalOptions.MaxImageRes;

      Utility.FillEnumComboBox<ExtContactStatusType>(lookupColRole, true);
      Utility.FillEnumComboBox<ExtContactStatusType>(lookupCollabRole, true);

      Utility.FillEnumComboBox<ParentSexType>(repositoryParentRel, true);

      Utility.FillEnumComboBox<ItemStatusType>(repositoryItemStatus_Item, true);
      Utility.FillEnumComboBox<ItemStatusType>(repositoryItemStatus_Events, true);
      Utility.FillEnumComboBox<ItemConditionType>(repositoryItemCondition, true);

      Utility.FillEnumComboBox<EventKindAcc>(repositoryItemEventKind, true);
      Utility.FillEnumComboBox<EventStatus>(repositoryItemEventStatus, true);
      Utility.FillEnumComboBox<EventPriority>(repositoryItemEventPriority, true, true);

      Utility.FillEnumComboBox<PermitStatusType>(repositoryEventPermitStatus, true);

      Utility.FillEnumComboBox<ExtRelationType>(repositoryRelationType, true, true);

      FillGroupModeItems();

      // Status descriptions are cleared after the combo is filled, so the item status column shows
      // the images without text.
      foreach (ImageComboBoxItem item in repositoryItemStatus_Item.Items) {
        item.Description = string.Empty;
      }

      // In read-only access only contacts with status 2 are offered in the first two contact
      // lists.
      if (AccessReadOnly()) {
        extContactView01.Filter = codeData.ExtContactTable.ColStatus.ColumnName + " = 2";
        extContactView02.Filter = codeData.ExtContactTable.ColStatus.ColumnName + " = 2";
      }

      // Each search condition gets the connection type; a condition with an empty lookup name is
      // skipped and keeps its lookup data, and a name that matches none of the branches is looked
      // up as a table of the code set by that name.
      foreach (QbCondition item in advancedSearch.Conditions) {
        item.DataProviderType = DbConfig.DbSettings.ConnType;

        if (item.LookupDataName.Length == 0) continue;
        if (item.LookupDataName == StringLookup.cm(861096290)) {
          item.LookupData = this.collectionView;
        } else if (item.LookupDataName == StringLookup.cm(861096310)) {
          item.LookupData = this.collTypeDetView;
        } else if (item.LookupDataName == StringLookup.cm(861096262)) {
          item.LookupData = this.collItemNumerationView;
        } else if (item.LookupDataName == StringLookup.cm(861096279)) {
          item.LookupData = this.collItemTypeView;
        } else if (item.LookupDataName == StringLookup.cm(861096120)) {
          item.LookupData = this.collectionTypeView;
        } else if (item.LookupDataName == StringLookup.cm(861096073)) {
          item.LookupData = this.collectionTypeView01;
        } else if (item.LookupDataName == StringLookup.cm(861096091)) {
          item.LookupData = this.collectionTypeView02;
        } else if (item.LookupDataName == StringLookup.cm(861096172)) {
          item.LookupData = this.collectionTypeView03;
        } else if (item.LookupDataName == StringLookup.cm(861096189)) {
          item.LookupData = this.itemTypeView01;
        } else if (item.LookupDataName == StringLookup.cm(861096143)) {
          item.LookupData = this.itemTypeView02;
        } else if (item.LookupDataName == StringLookup.cm(861096145)) {
          item.LookupData = this.itemTypeView03;
        } else if (item.LookupDataName == StringLookup.cm(861095969)) {
          item.LookupData = this.itemTypeView04;
        } else if (item.LookupDataName == nameof(CodeDataSet.ProjectView)) {
          item.LookupData = this.projectView01;
        } else if (item.LookupDataName == StringLookup.cm(861095938)) {
          item.LookupData = this.restrictionView01;
        } else if (item.LookupDataName == StringLookup.cm(861095956)) {
          item.LookupData = this.restrictionView02;
        } else if (item.LookupDataName == StringLookup.cm(861096036)) {
          item.LookupData = this.itemStatusView_Item;
        } else if (item.LookupDataName == StringLookup.cm(861096010)) {
          item.LookupData = this.itemStatusView02;
        } else if (item.LookupDataName == StringLookup.cm(861096030)) {
          item.LookupData = this.itemStatusView03;
        } else if (item.LookupDataName == nameof(CodeDataSet.LabelTypeView03)) {
          item.LookupData = this.labelTypeView03;
        } else if (item.LookupDataName == StringLookup.cm(861096844)) {
          item.LookupData = this.labelTypeView04;
        } else if (item.LookupDataName == StringLookup.cm(861096850)) {
          item.LookupData = this.parentRoleView;
        } else if (item.LookupDataName == StringLookup.cm(861096934)) {
          item.LookupData = this.personnelView01;
        } else if (item.LookupDataName == StringLookup.cm(861096904)) {
          item.LookupData = this.personnelRoleView;
        } else if (item.LookupDataName == StringLookup.cm(861096923)) {
          item.LookupData = this.personnelView02;
        } else if (item.LookupDataName == StringLookup.cm(861096748)) {
          item.LookupData = this.locationView01;
        } else if (item.LookupDataName == StringLookup.cm(861096712)) {
          item.LookupData = this.locationView02;
        } else if (item.LookupDataName == nameof(CodeDataSet.CollLocationCode)) {
          item.LookupData = this.collectionBindings;
        } else if (item.LookupDataName == nameof(CodeDataSet.CollLocationCodeTree)) {
          item.LookupData = this.objectBindings;
        } else if (item.LookupDataName == StringLookup.cm(861096775)) {
          item.LookupData = this.itemBindings;
        } else if (item.LookupDataName == StringLookup.cm(861096608)) {
          item.LookupData = this.collEventView;
        } else if (item.LookupDataName == nameof(CodeDataSet.ExtContactEventTempView)) {
          item.LookupData = this.extContactView02;
        } else if (item.LookupDataName == nameof(CodeDataSet.ExtContactCollabTempView)) {
          item.LookupData = this.extContactView04;
        } else if (item.LookupDataName == StringLookup.cm(861096596)) {
          item.LookupData = this.extContactView05;
        } else if (item.LookupDataName == StringLookup.cm(861096678)) {
          item.LookupData = this.unitStatusView;
        } else if (item.LookupDataName == StringLookup.cm(861096649)) {
          item.LookupData = this.relationView;
        } else if (item.LookupDataName == StringLookup.cm(861096645)) {
          item.LookupData = this.taxonView;
        } else if (item.LookupDataName == StringLookup.cm(861096488)) {
          item.LookupData = this.stratigView;
        } else if (item.LookupDataName == StringLookup.cm(861096505)) {
          item.LookupData = this.lithologyView;
        } else if (item.LookupDataName == StringLookup.cm(861096457)) {
          item.LookupData = this.countryView;
        } else if (item.LookupDataName == nameof(LocalityDataSet.Country1Div01View)) {
          item.LookupData = localityData.Country1Div01View.DefaultView;
        } else if (item.LookupDataName == nameof(LocalityDataSet.Country2Div01View)) {
          item.LookupData = localityData.Country2Div01View.DefaultView;
        } else if (item.LookupDataName == StringLookup.cm(861096566)) {
          item.LookupData = this.mappingCoordinateFormatView;
        } else {
          item.LookupData = codeData.Tables[item.LookupDataName];
        }
      }

      // some additional stuff for the query
      QbConditionHelperBase.AddCustomAttr(DbConfig.DbSettings, StaticDataSet.UserCred, advancedSearch.Conditions,
                                          AttributeType.Accession,
                                          seekData.CollObject01View.TableName + "." +
                                          seekData.CollObject01View.ColObjectID.ColumnName, "Obj", dataViews, codeData);

      // Custom attributes are added for objects, items and taxa, each keyed by its ID column of
      // the search view and tagged with its own prefix, so the conditions can tell them apart.
      QbConditionHelperBase.AddCustomAttr(DbConfig.DbSettings, StaticDataSet.UserCred, advancedSearch.Conditions,
                                          AttributeType.Item,
                                          seekData.CollObject01View.TableName + "." + seekData.CollObject01View.ColItemID.ColumnName, "Itm", dataViews, codeData);

      QbConditionHelperBase.AddCustomAttr(DbConfig.DbSettings, StaticDataSet.UserCred, advancedSearch.Conditions,
                                          AttributeType.Taxon,
                                          seekData.CollObject01View.TableName + "." + seekData.CollObject01View.ColTaxonID.ColumnName, "Spc", dataViews, codeData);

      // Handlers are attached only after all custom attributes are added, so the added conditions
      // are included.
      QbConditionHelperBase.AttachEventHandlers(advancedSearch.Conditions);

      // The row limit combo starts on its first entry.
      this.maxRowsCombo.SelectedIndex = 0;

      // The collection type settings run before the grid columns are read, since they change which
      // columns are visible.
      ConfigColl();
      GetGridColumns(false);

      SetLongLocation(AppConfig.GlobalOptions.LongLocationCode);
      ApplyItemFilters(null);

      // A missing or malformed recent accession list is ignored, and the list keeps whatever it
      // held before.
      try {
        this.recentAccessions.List = JsonHelper.Deserialize<List<MruItem>>(AppConfig.UsageState.MruAccession);
      } catch {
        // ignored
      }
      RebindDataSource();

      // Label widths are scaled to the form's current scale so they fit on high DPI displays.
      this.rowCountLabel.Width = Utility.ScaleFieldWidth(this.rowCountLabel.Width, this);
      this.modifiedLabel.Width = Utility.ScaleFieldWidth(this.modifiedLabel.Width, this);

      FocusDataKeyRow();

      SetReadOnlyLayout();
    }

    protected override void OnClosing(CancelEventArgs e) {
      // Only a modal form can be kept open; a non-modal form closes whatever CanDeactivate would
      // return.
      if (Modal)
        e.Cancel = !CanDeactivate();
      base.OnClosing(e);
    }

    /// <summary>
    /// Shows categories, rows and tree columns to suit the type of the user's current collection,
    /// then fills the code lists.
    /// </summary>
    protected void ConfigColl() {
      int collID =
        UserCredDataSetRules.CollID(StaticDataSet.UserCred);

      CollType collType = CollectionTableRules.GetCollType(
        CollectionTableRules.GetCollData(codeData.CollectionTable, collID));

      placeCategory.Expanded = collType == CollType.Preserved;
      titleCategory.Expanded = true;
      dateCategory.Expanded = collType == CollType.Preserved;

      // Saved expanded groups are restored after the defaults, so they override the place, title
      // and date settings; the reference category is set after the restore, so its default always
      // wins.
      RestoreExpandedGroups();

      referenceCategory.Expanded = collType == CollType.Preserved;

      row_NITA_LOANLIM_COLL.Visible = collType == CollType.Living;

      this.placeCodeBtn.Status =
        collType == CollType.Living ? ConditionStatus.VisibleEnabled : ConditionStatus.VisibleProtected;
      this.undertakingsBtn.Status =
        collType == CollType.Living ? ConditionStatus.VisibleEnabled : ConditionStatus.VisibleProtected;

      // configuration of coll specific fields
      collectionGrid.Tag = null;

      bool restrictedColumns = DbConfig.UseSpecialConfig(StringLookup.cm(861097355));
      bool taxonColumns = DbConfig.UseSpecialConfig(StringLookup.cm(861097349));
      // A visible index of -1 hides a tree column.
      if (restrictedColumns) treeCol_NITA_CITES_ENDANGERED.VisibleIndex = -1;

      // New columns are numbered after the columns already visible; the pre-increment leaves a gap
      // of one index, for example with 5 visible columns the first added one gets index 6.
      var treeNextIdx = itemTree.VisibleColumns.Count;

      this.treeCol_ITEM_BC_GROUP.VisibleIndex = (collType != CollType.Living) ? -1 :
        ++treeNextIdx;
      this.treeCol_NITA_HOLOTYPE.VisibleIndex = !taxonColumns ? -1 :
        ++treeNextIdx;
      // This column shows only for natural collections with the restricted column setting on.
      this.treeCol_NITA_HOLO.VisibleIndex = (collType != CollType.Living) || !restrictedColumns ? -1 :
        ++treeNextIdx;
      // The fossil age column is always shown, after any columns added before it.
      this.treeCol_NITA_FOSSIL_AGE.VisibleIndex = ++treeNextIdx;

      this.rowOWNING_INSTITUTE_NAME.Status = collType == CollType.Living ? ConditionStatus.VisibleEnabled : ConditionStatus.VisibleProtected;

      // The loan type combo is filled here as well as on table reload, so it has data before any
      // reload happens.
      Utility.FillImageComboBox(lookUpLoanType, codeData.CollItemType01View, codeData.CollItemType01View.ColItemTypeID, codeData.CollItemType01View.ColItemTypeName, codeData.CollItemType01View.ColItemImage);

      // The four restriction combos are filled from the same table with the same columns, so they
      // list the same entries.
      Utility.FillImageComboBoxEx(repositoryItemStatus_Lim, codeData.RestrictionTable, codeData.RestrictionTable.ColRestrictID, codeData.RestrictionTable.ColRestrictName, codeData.RestrictionTable.ColBlockType);
      Utility.FillImageComboBoxEx(repositoryItemStatus_Event, codeData.RestrictionTable, codeData.RestrictionTable.ColRestrictID, codeData.RestrictionTable.ColRestrictName, codeData.RestrictionTable.ColBlockType);
      Utility.FillImageComboBoxEx(repositoryItemStatus_Down, codeData.RestrictionTable, codeData.RestrictionTable.ColRestrictID, codeData.RestrictionTable.ColRestrictName, codeData.RestrictionTable.ColBlockType);
      Utility.FillImageComboBoxEx(restrictComboBox, codeData.RestrictionTable, codeData.RestrictionTable.ColRestrictID, codeData.RestrictionTable.ColRestrictName, codeData.RestrictionTable.ColBlockType);

      InitTaxRankCount(taxRankCondition);

      ConfigCodeLists();

      ApplyCoordInputFormat();

      // Collection rows are refreshed after the code lists are configured, and parts are disabled
      // and role access applied last, so those settings override the visibility chosen above.
      RefreshCollectionRows();

      DisableFormParts();

      ApplyRoleAccess();
    }
  }
}
