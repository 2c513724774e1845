/*
 * Manages the item search form: the constructor wires handlers onto the designer-built controls,
 * and OnLoad binds the shared code dataset, sets sorts and filters, and gives each query builder
 * condition its lookup source. Changing the item type clears the search results, the edit fields
 * and the label lookup, then reapplies item-type filters. Changing the label lookup rebuilds the
 * report info for the chosen item type and label, then creates a report. Static events from
 * CodeDataSetRules and AppConfig are removed again in Disposed handlers, so the static publishers
 * don't keep a disposed form alive. OnLoad has to assign dataSet before anything that reads its
 * tables, and ConfigColl adapts grid columns and item type lists to the current user's collection
 * type.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using QueryBuilder.Common;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Pellavo.Report.Core;

namespace WinApp.Forms
{
    public partial class ItemManageForm : ChildForm
    {
        #region Private variables

        /// <summary>
        /// Datatable rules for the collection database
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CollectionDataSetRules collectionDataSetRules = new CollectionDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        /// <summary>
        /// Datatable rules for the code database
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CodeDataSetRules codeDataSetRules = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        /// <summary>
        /// Form used for label reports
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private WinApp.Forms.LabelForm labelForm = new WinApp.Forms.LabelForm();

        /// <summary>
        /// Custom attributes used in query builder
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Dictionary<string, DataView> dataViewsByName = new Dictionary<string, DataView>();

        /// <summary>
        /// Query conditions
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QueryBuilder.Common.QbConditions ConditionList = new QueryBuilder.Common.QbConditions();

        /// <summary>
        /// DataSet to hold result of the collection search
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CollectionSeekDataSet ObjectSeekDataSet = new CollectionSeekDataSet();

        /// <summary>
        /// BindingSource for location list sorted by place code
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BindingSource locationCodeSource = new BindingSource();

        /// <summary>
        /// BindingSource for location list sorted by place code tree
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BindingSource locationTreeSource = new BindingSource();

        /// <summary>
        /// BindingSource for location list sorted by place name
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BindingSource locationNameSource = new BindingSource();

        #endregion  Private variables

        #region Constructor

        /// <summary>
        /// Attaches handlers only. Data binding, sorts and lookup sources are set in OnLoad, so any
        /// handler that reads dataSet works only after the form has loaded.
        /// </summary>
        public ItemManageForm()
        {
            InitializeComponent();

            // The first call covers the form's controls and the second covers the items in the
            // component container, so editor buttons in both are scaled.
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, this.Components);

            // The full type name is the permission key that OnLoad passes to IsUserInRole, so
            // renaming the class or its namespace changes which permissions apply.
            accessKey = this.GetType().FullName;

            // The NOMAXLIMIT entry is appended after any items the designer defined. OnLoad later
            // selects index 0.
            CalviTix.Items.Add(Strings.NOMAXLIMIT);

            // Register event handlers for widgets allowing keyboard input
            this.txtCommonMulti.KeyDown += new KeyEventHandler(this.OnSearchKeyDown);
            // All of these inputs share OnSearchKeyDown, so keyboard handling for searching is in
            // one place.
            this.AccNoInput.KeyDown += new KeyEventHandler(this.OnSearchKeyDown);
            this.ceUpdatedBy.KeyDown += new KeyEventHandler(this.OnSearchKeyDown);
            this.mainLookup.KeyDown += new KeyEventHandler(this.OnSearchKeyDown);
            this.ceIdentifiedBy.KeyDown += new KeyEventHandler(this.OnSearchKeyDown);
            this.textEdit2.KeyDown += new KeyEventHandler(this.OnSearchKeyDown);
            this.textEdit3.KeyDown += new KeyEventHandler(this.OnSearchKeyDown);
            this.textEdit7.KeyDown += new KeyEventHandler(this.OnSearchKeyDown);
            this.investigationTextEdit.KeyDown += new KeyEventHandler(this.OnSearchKeyDown);

            // Resets the search state before filtering for the new type. Setting
            // CollectionLookup.EditValue to null raises that lookup's own change handler, which
            // disposes the current report, clears reportInfo and then returns early because there
            // is no value.
            ItemTypeCombo.EditValueChanged += new EventHandler((object e, EventArgs s) =>
            {
                collectionSeekDataSet.Clear();    // Clear any search data
                ClearEditFields();
                CollectionLookup.EditValue = null;
                IsCustomQuery = false;

                // The sender arrives in the parameter named e and is cast to BaseEdit to read the
                // newly chosen item type.
                BaseEdit edit = e as BaseEdit;
                this.ApplyItemTypeFilters(edit.EditValue);
                ShowMessage();
            });

            // Runs OnEventsLoading before the popup opens. The CancelEventArgs lets that handler
            // stop the popup.
            this.ceIdentifiedBy.QueryPopUp += new CancelEventHandler(this.OnEventsLoading);

            // Disposes the previous report and clears reportInfo on every change, so a stale
            // report is never kept when the new selection gives no label.
            CollectionLookup.EditValueChanged += new EventHandler(delegate(object e, EventArgs s)
                {
                    if (this.currentReport != null)
                    {
                        this.currentReport.Dispose();
                        this.currentReport = null;
                    }
                    this.reportInfo = null;

                    BaseEdit edit = e as BaseEdit;
                    // Both the label value and the item type are needed for the lookup key. If
                    // either is empty, reportInfo stays null and no report is created.
                    if (!Field.HasValue(edit.EditValue) || !Field.HasValue(ItemTypeCombo.EditValue))
                    {
                        return;
                    }

                    // A new row from LabelList01View is passed to LookupData with the key pair
                    // (item type, selected label). Its fields are then read as the result of the
                    // lookup.
                    LabelList01ViewRow newRow = this.dataSet.LabelList01View.NewRow();
                    DataTableRules.LookupData(DbConfig.DbSettings,
                        this.dataSet.LabelList01View, new[] { ItemTypeCombo.EditValue, edit.EditValue }, newRow);
                    // The report info is built only when the lookup returned a label type ID.
                    // Otherwise reportInfo stays null.
                    if (Field.HasValue(newRow.ValLabelTypeID))
                    {
                        this.reportInfo = new ReportInfo();

                        this.reportInfo.ReportTypeID = newRow.ValLabelTypeID;
                        this.reportInfo.ReportKind = ReportKindType.Label;
                        this.reportInfo.ReportCode = Field.ToString(newRow.ValLabelCode);
                        this.reportInfo.ReportName = Field.ToString(newRow.ValLabelName);
                        this.reportInfo.ReportDescr = Field.ToString(newRow.ValLabelDescr);
                        this.reportInfo.ReportFields = Field.ToString(newRow.ValLabelFields);
                        this.reportInfo.ReportFile = Field.ToString(newRow.ValLabelFile);
                        this.reportInfo.ReportClass = Field.ToString(newRow.ValLabelClass);
                        this.reportInfo.CondCode = Field.ToString(newRow.ValCondCode);
                        this.reportInfo.DataFile = Field.ToString(newRow.ValDataFile);

                        // The label form gets the new report info before CreateReport runs.
                        this.labelForm.SetReportInfo(this.reportInfo);

                        CreateReport();
                    }
                });

            // OnLabelTypeDisplayText supplies the text that the label lookup shows for its value.
            CollectionLookup.CustomDisplayText
                    += new CustomDisplayTextEventHandler(this.OnLabelTypeDisplayText);

            // Double-clicking the collection search grid opens the focused collection.
            this.gridCollectionSearch.DoubleClick += new EventHandler(this.OpenFocusedCollection);

            this.editRepositoryImage.ButtonClick += new ButtonPressedEventHandler(this.OnOpenButtonPressed);

            // Keeps the record counter in step with the focused row. With handle 4 and 20 data
            // rows, the format string gets "5" and "20". A negative handle shows only the count
            // "20", no rows leaves the counter empty, and any exception also leaves it empty.
            this.ResultsGridView.FocusedRowChanged += new FocusedRowChangedEventHandler((object e, FocusedRowChangedEventArgs s) =>
            {
                // The sender again comes in the parameter named e. A sender that is not a BaseView
                // is treated like an empty grid.
                BaseView gridView = e as BaseView;
                if (gridView == null || gridView.DataRowCount == 0)
                {
                    ceRecNo.Text = String.Empty;
                    return;
                }
                try
                {
                    if (s.FocusedRowHandle < 0)
                    {
                        ceRecNo.Text = gridView.DataRowCount.ToString();
                    }
                    else
                    {
                        ceRecNo.Text = String.Format(StringLookup.cm(861094457),
                            ((s.FocusedRowHandle + 1).ToString()),
                            gridView.DataRowCount.ToString());
                    }
                }
                catch
                {
                    ceRecNo.Text = String.Empty;
                }
            });

            // OnRowStyleHighlightZero decides the style of each row in the results grid.
            this.ResultsGridView.RowStyle += new RowStyleEventHandler(this.OnRowStyleHighlightZero);

            // Sort the accno.fill.item strings linguisticly, but with numeric sorting where possible.
            this.ResultsGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler((object e, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs s) =>
            {
                // Only the two full accession number columns are sorted here. Setting Handled to
                // true replaces the grid's default comparison, and every other column keeps the
                // default sort.
                if (s.Column.FieldName == "ValAccNoFull" || s.Column.FieldName == "ValItemAccNoFull")
                {
                    s.Result = new Caltevan.XtraEditors.AlphanumComparatorFast().Compare(s.Value1, s.Value2);
                    s.Handled = true;
                }
            });

            // OnSelectAllChanged reacts to the select-all check box.
            SelectAllCheck.CheckedChanged += new EventHandler(this.OnSelectAllChanged);
            // When the event condition is selected, the event table is reloaded with the note
            // entries of the user's collection. For collection ID 7, the filter ends with the
            // CollID column "=7 AND " and the EventEntryKind column "=" followed by the integer of
            // EventEntryKind.Note. The condition's value is then cleared, so an earlier choice
            // isn't kept.
            eventCondition.IsSelectedChanged += (object e, QbConditionEventArgs s) =>
            {
                if (s.Condition.IsSelected)
                {
                    int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                    CollEventTable table = this.eventDataSet.CollEventTable;
                    table.Clear();
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, table,
                        StringLookup.cm(861097134) + table.ColCollID.ColumnName + "=" + collID.ToString() +
                        " AND " + table.ColEventEntryKind.ColumnName + "=" + ((int)EventEntryKind.Note).ToString());
                    s.Condition.Value = null;
                }
            };

            // A new tax rank refills the tax rank groups for that rank and the user's collection,
            // and clears the group condition so a group picked for the previous rank is not kept.
            // A value that doesn't parse as an integer, null included, returns early and leaves
            // both unchanged.
            filterConditionTaxRankID.ValueChanged += (object e, QbConditionEventArgs s) =>
            {
                // The collection data is fetched before parsing, but it is used only when the rank
                // parses.
                int taxRankID = 0;
                int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                CollectionTableRow collData = CollectionTableRules.GetCollData(dataSet.CollectionTable, collID);
                if (!int.TryParse(Field.ToString(s.Condition.Value), out taxRankID))
                {
                    return;
                }
                TaxRankTableRules.FillTaxRankGroup(DbConfig.DbSettings, dataSet.TaxRankGroup01View, taxRankID, collData);
                filterConditionTaxRankGroupID.Value = null;
            };

            // Gives the item number condition the editor that QbConditionHelper sets up for it.
            QbConditionHelper.SetItemNoEditor(this.ItemNoCondition);

            // OnComboBoxDropDown runs before the object owner combo opens its list.
            editRepositoryFilterConditionObjectOwner.QueryPopUp += new CancelEventHandler(this.OnComboBoxDropDown);

            // Both lookup views share OnCustomColumnSort. In DevExpress grids, CustomColumnSort
            // fires only for columns whose SortMode is Custom, so each column that needs it is
            // switched below.
            mainLookup.Properties.View.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.OnCustomColumnSort);
            // Set custom sort for all required columns

            mainLookup.Properties.View.Columns["StrValue"].SortMode = ColumnSortMode.Custom;
            mainLookup.Properties.View.Columns["StrChildLevel"].SortMode = ColumnSortMode.Custom;
            mainLookup.Properties.View.Columns["StrText"].SortMode = ColumnSortMode.Custom;

            // Uses the same custom sort as the main lookup, on the same three columns.
            ResultLookup.Properties.View.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.OnCustomColumnSort);
            // Set custom sort for all required columns

            ResultLookup.Properties.View.Columns["StrValue"].SortMode = ColumnSortMode.Custom;
            ResultLookup.Properties.View.Columns["StrChildLevel"].SortMode = ColumnSortMode.Custom;
            ResultLookup.Properties.View.Columns["StrText"].SortMode = ColumnSortMode.Custom;

            // A change of table mappings clears the form through OnClearClick, and a change of
            // application config refreshes the location mode.
            CodeDataSetRules.TableMappingsChanged += OnClearClick;
            AppConfig.AppConfigChanged += new AppConfigChangedEventHandler(this.RefreshLocationMode);
            // These subscriptions are to static events, so they are removed on dispose. Without
            // this, the publishers would keep the disposed form reachable and would keep calling
            // it.
            Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= OnClearClick; AppConfig.AppConfigChanged -= RefreshLocationMode; };
        }

        #endregion Constructor

        #region Overridden methods

        /// <summary>
        /// Overridden OnLoad-method
        /// </summary>
        /// <param name="e">Parameter passed to base method</param>
        protected override void OnLoad(EventArgs e)
        {
            // Raises the base load handling first. Everything after it configures data that
            // depends on the shared dataset.
            base.OnLoad(e);

            // Points the form at the shared code dataset and rebinds the binding sources in the
            // components to it. Every sort, filter and lookup below reads tables from this
            // dataset.
            dataSet = StaticDataSet.Code;
            DataBinding.RebindBindingSource(this.Components, dataSet);

            // Refills both item type combos whenever CollItemType01View is reloaded, using the
            // same fill that ConfigColl runs. Reloads of any other table are ignored.
            CodeDataSetRules.TableReloadedEventHandler onItemTypesReloaded = (object sender, TableReloadedEventArgs s) => {
                if (s.DataTable.Equals(dataSet.CollItemType01View))
                {
                    Utility.FillImageComboBox(ItemTypeCombo, dataSet.CollItemType01View,
                       dataSet.CollItemType01View.ColItemTypeID,
                       dataSet.CollItemType01View.ColItemTypeName,
                       dataSet.CollItemType01View.ColItemImage);

                    Utility.FillImageComboBox(editRepositoryCollType, dataSet.CollItemType01View,
                       dataSet.CollItemType01View.ColItemTypeID,
                       dataSet.CollItemType01View.ColItemTypeName,
                       dataSet.CollItemType01View.ColItemImage);
                }
            };
            // The handler is on a static event, so the Disposed handler on the next line removes
            // it again.
            CodeDataSetRules.TableReloaded += onItemTypesReloaded;
            Disposed += delegate { CodeDataSetRules.TableReloaded -= onItemTypesReloaded; };

            // Set parent for search conditions
            AdvancedSearch.Parent = this;

            // The form title is shown in numChildrenNone and also fills the sub-heading's format
            // string in lower case, for example a title of "Items" inserts "items".
            numChildrenNone.Text = this.Text;
            lblSubHeading.Text = String.Format(lblSubHeading.Text, this.Text.ToLower());

            // Allows setting the desired permissions for the data fields
            collectionDataSetRules.PrepareData(this.collectionDataSet, true);

            // Starts with an empty edit row before the grids are configured.
            ClearEditRow();

            // The row height is computed once and applied to every grid on the form.
            int rowHeight = Utility.CalcGridRowHeight();
            Utility.SetGridRowHeightAll(this, rowHeight);

            BottomPanel.Visible = true;
            BottomPanel.ShowCloseButton = false;

            // Forces the grid to initialise so its columns exist before BestFitColumns sizes them.
            this.ResultsGridView.GridControl.ForceInitialize();
            this.ResultsGridView.BestFitColumns();

            // The nomenclature condition shows only for botanical nomenclature. The project
            // condition tests bit 512 in Modules: 514 & 512 gives 512, so it is enabled, while 256
            // & 512 gives 0, so it is hidden.
            filterConditionNomenclType.Status = (SysConfig.Value.NomenclType == NomenclType.Botanical) ? ConditionStatus.Enabled : ConditionStatus.Hidden;
            filterConditionProjectID.Status = ((int)SysConfig.Value.Modules & 512) == 512 ? ConditionStatus.Enabled : ConditionStatus.Hidden;

            // The three label lookups are sorted by label code.
            lookUpEditLabelImagePreview.Sort = this.dataSet.LabelTypeTable.ColLabelCode.ColumnName;
            lookUpEditLabelTypes.Sort = this.dataSet.LabelTypeTable.ColLabelCode.ColumnName;
            lookupEditFileInLabels.Sort = this.dataSet.LabelTypeTable.ColLabelCode.ColumnName;

            // Statuses are ordered by item type, then sort sequence, then status text. The file-in
            // status lookup uses the same order.
            lookUpEditStatis.Sort = this.dataSet.ItemStatusTable.ColItemTypeID.ColumnName + "," + this.dataSet.ItemStatusTable.ColSortseq.ColumnName + "," + this.dataSet.ItemStatusTable.ColStatusText.ColumnName;
            lookUpEditFileInStatus.Sort = this.dataSet.ItemStatusTable.ColItemTypeID.ColumnName + "," + this.dataSet.ItemStatusTable.ColSortseq.ColumnName + "," + this.dataSet.ItemStatusTable.ColStatusText.ColumnName;

            // The main location condition lists only active locations of category 1. Its file-in
            // counterpart lists category 1 locations whether active or not.
            filterConditionCollLocation.Filter = this.dataSet.CollLocationTable.ColActive.ColumnName + "=True and " + this.dataSet.CollLocationTable.ColCategory.ColumnName + "=1";
            filterConditionCollLocationInFile.Filter = this.dataSet.CollLocationTable.ColCategory.ColumnName + "=1";

            // The three location sources share the file-in condition's data and category filter
            // and differ only in sort order: place code, code tree and place name. They are handed
            // to conditions by lookup name below.
            locationCodeSource.DataSource = filterConditionCollLocationInFile.DataSource;
            locationCodeSource.DataMember = filterConditionCollLocationInFile.DataMember;
            locationCodeSource.Filter = this.dataSet.CollLocationTable.ColCategory.ColumnName + "=1";
            locationCodeSource.Sort = this.dataSet.CollLocationTable.ColPlaceCode.ColumnName;

            locationTreeSource.DataSource = filterConditionCollLocationInFile.DataSource;
            locationTreeSource.DataMember = filterConditionCollLocationInFile.DataMember;
            locationTreeSource.Filter = locationCodeSource.Filter;
            locationTreeSource.Sort = this.dataSet.CollLocationTable.ColPlaceCodeTree.ColumnName;

            locationNameSource.DataSource = filterConditionCollLocationInFile.DataSource;
            locationNameSource.DataMember = filterConditionCollLocationInFile.DataMember;
            locationNameSource.Filter = locationCodeSource.Filter;
            locationNameSource.Sort = this.dataSet.CollLocationTable.ColPlaceName.ColumnName;

            filterConditionProject.Sort = this.dataSet.ProjectTable.ColProjectCode.ColumnName;
            // Event types are ordered by event kind, then by event ID descending.
            filterConditionCnType.Sort = this.eventDataSet.CollEventTable.ColEventKind.ColumnName + "," + this.eventDataSet.CollEventTable.ColEventID.ColumnName + " desc";
            filterConditionExtContact.Sort = this.dataSet.ExtContactTable.ColContactNameFull.ColumnName;
            filterConditionOwner.Sort = this.dataSet.PersonnelTable.ColFullName.ColumnName;

            // Set the collection item type in the combobox
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // Selects the collection's default item type. This raises the EditValueChanged handler
            // set in the constructor, which clears the search data and applies the item type
            // filters.
            ItemTypeCombo.EditValue = CodeDataSetRules.GetDefaultID(dataSet, typeof(CollItemTypeTable), dataSet.CollItemTypeTable.ColItemTypeID.ColumnName, collID);
            cbiStatus.EditValue = 0;

            // Read-only users see only external contacts whose status is Active.
            if (AccessReadOnly())
            {
                this.filterConditionExtContact.Filter = this.dataSet.ExtContactTable.ColStatus.ColumnName + "=" + ((int)ExtContactStatusType.Active).ToString();
            }

            // Turn smart input on or off based on permission level
            SpecialCondition.Status = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, accessKey, AccessLevel.ReadWrite) ? ConditionStatus.Enabled : ConditionStatus.VisibleProtected;

            // Init QueryBuilder where necessary
            foreach (QbCondition condition in this.AdvancedSearch.Conditions)
            {
                // Each condition gets the connection's provider type before its lookup data is
                // assigned.
                condition.DataProviderType = DbConfig.DbSettings.ConnType;
                // A condition with an empty lookup name keeps its current lookup data.
                if (condition.LookupDataName.Length > 0)
                {
                    // The names are compared in order and the first match wins. A name matching
                    // none of them falls through to the dataset table of that name.
                    if (condition.LookupDataName == StringLookup.cm(861044271))
                    {
                        condition.LookupData = lookUpEditStatis;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096904))
                    {
                        condition.LookupData = LabelTypeSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861044274))
                    {
                        condition.LookupData = MaterialSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861044227))
                    {
                        condition.LookupData = ReceivedSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096310))
                    {
                        condition.LookupData = ObjectStatusSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861044329))
                    {
                        condition.LookupData = lookUpEditLabelImagePreview;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861044348))
                    {
                        condition.LookupData = lookUpEditLabelTypes;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096850))
                    {
                        condition.LookupData = ConditionSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096721))
                    {
                        // The three location lookups use the binding sources set up above, each
                        // with its own sort order.
                        condition.LookupData = locationCodeSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096826))
                    {
                        condition.LookupData = locationTreeSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096775))
                    {
                        condition.LookupData = locationNameSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861095986))
                    {
                        condition.LookupData = filterConditionProject;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861095969))
                    {
                        condition.LookupData = CollectorSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096934))
                    {
                        condition.LookupData = filterConditionOwner;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861095938))
                    {
                        condition.LookupData = PlaceSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096608))
                    {
                        condition.LookupData = filterConditionCnType;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096638))
                    {
                        condition.LookupData = filterConditionExtContact;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096748))
                    {
                        condition.LookupData = ItemTypeIdSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096712))
                    {
                        condition.LookupData = LabelStatusTwoSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096262))
                    {
                        condition.LookupData = AccTypeSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096279))
                    {
                        condition.LookupData = StatusSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096120))
                    {
                        condition.LookupData = ObjectFlagSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096073))
                    {
                        condition.LookupData = CountSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096091))
                    {
                        condition.LookupData = LabelStatusSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096172))
                    {
                        condition.LookupData = CustodySource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096189))
                    {
                        condition.LookupData = LabelCountSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096488))
                    {
                        condition.LookupData = GroupSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096645))
                    {
                        condition.LookupData = PlaceCodeSource;
                    }
                    else if (condition.LookupDataName == StringLookup.cm(861096566))
                    {
                        condition.LookupData = TaxonSource;
                    }
                    else
                    {
                        // The DataTableCollection string indexer returns null when no table has
                        // that name, so an unknown lookup name leaves the condition with null
                        // lookup data.
                        condition.LookupData = dataSet.Tables[condition.LookupDataName];
                    }
                }
            }

            // General
            // -------
            QbConditionHelperBase.AddCustomAttr(DbConfig.DbSettings, StaticDataSet.UserCred, this.AdvancedSearch.Conditions,
                AttributeType.Accession, this.collectionSeekDataSet.CollObject01View.TableName + "." + this.collectionSeekDataSet.CollObject01View.ColObjectID.ColumnName, "StrCboSelect", this.dataViewsByName, dataSet);

            // Adds the item custom attributes, keyed on the ItemID column qualified as table name
            // + "." + column name. Like the accession call before it, it records the views it
            // creates in dataViewsByName.
            QbConditionHelperBase.AddCustomAttr(DbConfig.DbSettings, StaticDataSet.UserCred, this.AdvancedSearch.Conditions,
                AttributeType.Item, this.collectionSeekDataSet.CollObject01View.TableName + "." + this.collectionSeekDataSet.CollObject01View.ColItemID.ColumnName, "IntCboItemType", this.dataViewsByName, dataSet);

            // Adds the taxon custom attributes in the same way, keyed on the qualified TaxonID
            // column.
            QbConditionHelperBase.AddCustomAttr(DbConfig.DbSettings, StaticDataSet.UserCred, this.AdvancedSearch.Conditions,
                AttributeType.Taxon, this.collectionSeekDataSet.CollObject01View.TableName + "." + this.collectionSeekDataSet.CollObject01View.ColTaxonID.ColumnName, "IntCboTaxonDataID", this.dataViewsByName, dataSet);

            // Event
            QbConditionHelperBase.AttachEventHandlers(this.AdvancedSearch.Conditions);
            // The conditions are built after they have their lookup data, custom attributes and
            // event handlers.
            this.BuildSearchConditions();
            // Selects the first item of CalviTix, with the NOMAXLIMIT entry added by the
            // constructor already in its list.
            CalviTix.SelectedIndex = 0;
            {
                // Prepares the search result table for lookups on its key and accession columns.
                // The last two are the columns that ResultsGridView sorts with the alphanumeric
                // comparer.
                CollObject03View table = ObjectSeekDataSet.CollObject03View;
                DataTableRules.OptimizeTableSearch(table, true, false, new DataColumn[] {
                    table.ColObjectID, table.ColItemID,
                    table.ColAccYear, table.ColAccNo, table.ColItemNo,
                    table.ColItemTypeID,
                    table.ColAccNoFull,     // Sorted in column
                    table.ColItemAccNoFull });// Sorted in column

                // Set default values from AppSettings.
                SetLongLocationCode(AppConfig.GlobalOptions.LongLocationCode);

                // Applies the collection-specific layout and then reads the search columns.
                ConfigColl();
                this.GetSearchColumns();

                // The widths of the three status labels are scaled to the form's current scaling.
                ceRecNo.Width = Utility.ScaleFieldWidth(ceRecNo.Width, this);
                modifiedLabel.Width = Utility.ScaleFieldWidth(modifiedLabel.Width, this);
                maxRowsLabel.Width = Utility.ScaleFieldWidth(maxRowsLabel.Width, this);

                // Both status editors are filled from the ItemStatusType enum.
                Utility.FillEnumComboBox<ItemStatusType>(editRepositoryStatus, true);
                Utility.FillEnumComboBox<ItemStatusType>(editRepositoryFileInStatusConditionStatus, true);

                // Initialises the tax rank condition. Its ValueChanged handler, set in the
                // constructor, keeps the tax rank groups in step with the chosen rank.
                this.InitQueryCondition(this.filterConditionTaxRankID);
            }
        }

        /// <summary>
        /// Adapts the grid and item type lists to the current user's collection. Because it is
        /// protected, it can run again after load to reapply these settings.
        /// </summary>
        protected void ConfigColl()
        {
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            CollType collType = CollectionTableRules.GetCollType(CollectionTableRules.GetCollData(this.dataSet.CollectionTable, collID));

            // Sync - Set visible by collection info
            gridColProjectID.Visible = (collType == CollType.Living);
            // Setting VisibleIndex to -1 hides a column. For preserved collections, the collection
            // column is placed right after the collection type column, for example at index 4 when
            // the type column is at 3.
            gridColCollection.VisibleIndex = (collType == CollType.Preserved) ? gridColCollectionType.VisibleIndex + 1 : -1;
            // In the same way, the project column follows the project activity column only for
            // preserved collections.
            gridColProject1.VisibleIndex = (collType == CollType.Preserved) ? gridColProjectActivityID.VisibleIndex + 1 : -1;

            // Clears the results grid's Tag.
            this.ResultsGridView.Tag = null;

            // Fills the item type combo and the repository item type editor with ID, name and
            // image from CollItemType01View. The reload handler in OnLoad repeats this fill.
            Utility.FillImageComboBox(ItemTypeCombo, dataSet.CollItemType01View,
               dataSet.CollItemType01View.ColItemTypeID,
               dataSet.CollItemType01View.ColItemTypeName,
               dataSet.CollItemType01View.ColItemImage);

            Utility.FillImageComboBox(editRepositoryCollType, dataSet.CollItemType01View,
               dataSet.CollItemType01View.ColItemTypeID,
               dataSet.CollItemType01View.ColItemTypeName,
               dataSet.CollItemType01View.ColItemImage);

            // The file-in object type lookup is filled from the ItemStatusType enum, then the code
            // lists are configured.
            Utility.FillEnumComboBox<ItemStatusType>(lookupEditFileInEntoObjectType, true);
            ConfigCodeLists();

            // Finishes by refreshing the collection settings.
            this.RefreshCollectionSettings();
        }

        #endregion Overridden methods
    }
}
