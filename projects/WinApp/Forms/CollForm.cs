/*
 * Builds the collection editing window: field initializers create two rule objects and the empty
 * datasets, lookup dictionaries and binding sources, and the constructor then sizes grids and
 * wires control events to the form's handler methods. Most of the body is event wiring, grouped by
 * area: item tree, collection grid, plot, taxon, locality and place lookups, contacts, images,
 * permits, documents, determinations, attributes, propagation, search conditions and the
 * recent-accession menu. InitializeComponent has to run first, because every later statement reads
 * controls it creates. Two static events are also subscribed, and the Disposed handler removes
 * them again so those handlers are not called on a disposed form.
 */
using System;
using System.ComponentModel;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

namespace WinApp.Forms
{
	public partial class CollForm : ChildForm, ICollFormPopup
	{
        /// <summary>
        /// Field initializers run before the constructor body, so this rules object already exists
        /// when InitializeComponent and the event wiring run. It is built from the shared
        /// DbConfig.DbSettings and StaticDataSet.LookupData.
        /// </summary>
        private Pellavo.Data.Rules.CollectionDataSetRules collectionRules =
            new Pellavo.Data.Rules.CollectionDataSetRules(
                Pellavo.Data.Rules.DbConfig.DbSettings,
                Pellavo.Data.Rules.StaticDataSet.LookupData);

        /// <summary>
        /// Built from the same settings and lookup data as collectionRules. The constructor
        /// subscribes to CodeDataSetRules.TableMappingsChanged, which is static and so shared by
        /// every instance.
        /// </summary>
        private Pellavo.Data.Rules.CodeDataSetRules codeRules =
            new Pellavo.Data.Rules.CodeDataSetRules(
            Pellavo.Data.Rules.DbConfig.DbSettings,
            Pellavo.Data.Rules.StaticDataSet.LookupData);

        // Taxon data tables
        private Pellavo.Data.Common.TaxonDataSet taxonData = new Pellavo.Data.Common.TaxonDataSet(); 
        /// <summary>
        /// Keyed by string and starts empty; the constructor adds no entries, so any lookup here
        /// must tolerate a missing key until something fills it.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Data.DataView> 
            dataViews = new System.Collections.Generic.Dictionary<string, System.Data.DataView>();

        /// <summary>
        /// Same string-keyed pattern as dataViews, holding BindingSource objects instead of
        /// DataView objects; also starts empty.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Windows.Forms.BindingSource>
            bindingSources = new System.Collections.Generic.Dictionary<string, System.Windows.Forms.BindingSource>();

        /// <summary>
        /// Constructed with 10 as its only argument. Its ListChanged event is wired near the end of
        /// the constructor to PopulateRecentMenu, so the recent menu is rebuilt whenever this list
        /// raises ListChanged.
        /// </summary>
        private MruList<MruItem> recentAccessions = new MruList<MruItem>(10);

        /// <summary>
        /// collectionBindings, objectBindings and itemBindings are created unbound; the constructor
        /// gives none of them a DataSource.
        /// </summary>
        private System.Windows.Forms.BindingSource collectionBindings = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource objectBindings = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource itemBindings = new System.Windows.Forms.BindingSource();

        private float baseWidth = 0.4f;

        private float baseHeight = 0.45f;

        private float baseScale = 0.30f;

        /// <summary>
        /// lastFilterText and filterText both start as string.Empty, so the two are equal until one
        /// of them is assigned.
        /// </summary>
        private string lastFilterText = string.Empty;
        private string filterText = string.Empty;
        private Pellavo.Data.Common.LocalityDataSet localityData = new Pellavo.Data.Common.LocalityDataSet();

        /// <summary>
        /// checkedComboBoxes and checkedComboBoxCache hold the same value type under string keys.
        /// Both start empty and the constructor never touches them.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit> 
            checkedComboBoxes = new System.Collections.Generic.Dictionary<string, DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit>();

        private System.Collections.Generic.Dictionary<string, DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit> 
            checkedComboBoxCache = new System.Collections.Generic.Dictionary<string, DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit>();

        /// <summary>
        /// Holds plain object references and starts empty; nothing in the constructor adds to it.
        /// </summary>
        private System.Collections.Generic.List<object> trackedObjects = new System.Collections.Generic.List<object>();

        public CollForm()
		{
            // Must stay first: every later statement dereferences designer-created controls such
            // as parentageVerticalGrid, itemTree and collectionGrid, which would still be null
            // before this call.
            InitializeComponent();
            // GetType() returns the runtime type, so for a plain CollForm this is
            // "WinApp.Forms.CollForm"; a subclass would store its own full name instead.
            this.userName = this.GetType().FullName;
            // The row height is computed once and applied to every grid on the form. This has to
            // happen before the next two statements, because they read Rows[0].Height and would
            // otherwise size the groups from the designer heights.
            int gridRowHeight = Utility.CalcGridRowHeight();
            Utility.SetGridRowHeightAll(this, gridRowHeight);
            // Height is row count times (row height + 1), plus 5, plus the button panel. For
            // example, 6 rows of 20 pixels with a 30-pixel panel give 6 * 21 + 5 + 30 = 161.
            // Reading Rows[0] requires the grid to have at least one row.
            parentageGroup.Height = Utility.GetVGridRowCount(parentageVerticalGrid.Rows) * (parentageVerticalGrid.Rows[0].Height + 1) + 5 + parentageButtonPanel.Height;
			// Same formula without a button panel and with 3 instead of 5. For example, 4 rows of
			// 20 pixels give 4 * 21 + 3 = 87. This also depends on Rows[0] existing.
			imageGrid.Height = Utility.GetVGridRowCount(imageGrid.Rows) * (imageGrid.Rows[0].Height + 1) + 3;
            // Appended after any designer-defined items, so the no-limit entry comes last in the
            // list.
            maxRowsCombo.Items.Add(Strings.NOMAXLIMIT);
            // Fixed header widths: 80 pixels for collObjectGrid and 110 for itemGrid2. They are
            // not scaled with the computed row height.
            collObjectGrid.RowHeaderWidth = 80;
            itemGrid2.RowHeaderWidth = 110;
            // Called twice: first over the form, then with this.components. That container holds
            // designer components that are not child controls, so the first call cannot reach
            // them.
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, this.components);
            // A form's KeyDown only sees keystrokes typed in child controls when KeyPreview is
            // enabled; otherwise this handler fires only when the form itself has focus.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleAltHomeKey);
            // item tree
            this.itemTree.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.SetNodeImageByStatus);
            // Shared static helper; the same ShownEditor pattern is used below for the image,
            // permit, document, web link and relation grids.
            this.itemTree.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraTreeList.SetEditorMaxlength);
            // After a node is dragged, UpdateItemNodeCurrent runs for the moved node.
            this.itemTree.AfterDragNode += new DevExpress.XtraTreeList.NodeEventHandler(this.UpdateItemNodeCurrent);
            this.itemTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnFocusedItemChanged);
            // Leaving the tree calls RefreshItemProperties, the same handler that the place, item
            // type, subtype and comment editors use on Leave.
            this.itemTree.Leave += new EventHandler(this.RefreshItemProperties);
            // CellValueChanging fires while the user is still editing, before the value is posted.
            // CellValueChanged fires after posting, so the two handlers see the edit at different
            // stages even though they share a delegate type.
            this.itemTree.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.OnItemCellValueChanged);
            this.itemTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.OnTreeCellValueChanged);
            this.itemTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTreeKeyDown);
            // collection grid
            this.collectionGridControl.DoubleClick += new EventHandler(this.ToggleRow);
            // Hooked to ProcessGridKey on the grid control rather than KeyDown, so this handler
            // sees keys as part of the grid's own key processing.
            this.collectionGridControl.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);
            this.collectionGrid.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
            // CustomSummaryCalculate is raised only for summaries whose type is Custom, so
            // CalculateCollObjectCount affects only those summary items.
            this.collectionGrid.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.CalculateCollObjectCount);
            this.collectionGrid.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.ShadeRowByCellValue);
            // The grid raises CustomColumnSort only for columns whose SortMode is Custom; other
            // columns sort by value and never reach SortAlphanumericColumns.
            this.collectionGrid.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.SortAlphanumericColumns);
            // plot
            this.plotLookupEdit.FillLookUpTable += new Caltevan.XtraEditors.FillLookUpTableEventHandler(this.FillPlotLookup);
            // ButtonPressed fires for every editor button, so OnPlotButtonPressed must tell the
            // buttons apart itself.
            this.plotLookupEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPlotButtonPressed);
            this.plotLookupEdit.EditValueChanged += new EventHandler(this.OnPlotChanged);
            // taxon
            this.taxonLookupEdit.FillLookUpTable += new Caltevan.XtraEditors.FillLookUpTableEventHandler(this.OnTaxonLookUpFill);
            this.taxonLookupEdit.EditValueChanged += new EventHandler(this.OnTaxonLookUpChanged);
            this.taxonLookupEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnTaxaButtonPressed);
            this.detTypeEdit.EditValueChanged += new EventHandler(this.OnDetTypeChanged);
            this.taxonName02LookupEdit.FillLookUpTable += new Caltevan.XtraEditors.FillLookUpTableEventHandler(this.FillTaxonName02Lookup);
            // locality
            this.localityLookupEdit.FillLookUpTable += new Caltevan.XtraEditors.FillLookUpTableEventHandler(this.FillLocalityLookup);
            this.localityLookupEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnLocalityButtonPressed);
            // EditValueChanging carries ChangingEventArgs, so the handler runs before the new
            // value is committed and could cancel it.
            this.localityLookupEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.UpdateLookupButtonState);
            this.placeMapEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPlaceMapButtonPressed);
            this.placeMapEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.UpdateGridLookupButtonState);
            this.placeMapEdit.Leave += new System.EventHandler(this.RefreshItemProperties);
            this.placeCoordinateEdit.Leave += new System.EventHandler(this.RefreshItemProperties);
            // All three place editors share ValidateMapCoordinates, so changing any one of them
            // re-checks the map coordinates.
            this.placeLookupEdit.EditValueChanged += new System.EventHandler(this.ValidateMapCoordinates);
            this.placeMapEdit.EditValueChanged += new System.EventHandler(this.ValidateMapCoordinates);
            this.placeCoordinateEdit.EditValueChanged += new System.EventHandler(this.ValidateMapCoordinates);
            // custom sorted columns
            this.placeGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.CompareAlphanumericColumns);
            this.placeGridView.Columns["LocalityName"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.placeGridView.Columns["SamplingYear"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.placeGridView.Columns["Area"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // Same setup as placeGridView: a shared comparer and the same three custom-sorted
            // columns.
            this.placeMapGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.CompareAlphanumericColumns);
            this.placeMapGridView.Columns["LocalityName"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.placeMapGridView.Columns["SamplingYear"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.placeMapGridView.Columns["Area"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // Third view with the same comparer and columns; a column added to one view needs the
            // same line on the others to sort the same way.
            this.placeCoordinateGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.CompareAlphanumericColumns);
            this.placeCoordinateGridView.Columns["LocalityName"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.placeCoordinateGridView.Columns["SamplingYear"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.placeCoordinateGridView.Columns["Area"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // place references
            this.placeRefEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillPlaceRefList);
            this.placeRefEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPlaceRefButtonPressed);
            // placeRefEdit2 shares the fill handler with placeRefEdit but gets no ButtonPressed
            // handler, so its buttons have no custom action here.
            this.placeRefEdit2.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillPlaceRefList);
            this.placeSubRefEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillPlaceSubRefList);
            this.placeSubRefEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPlaceSubRefButtonPressed);
            // item editors
            this.itemTypeEdit.Leave += new System.EventHandler(this.RefreshItemProperties);
            // Runs when the item type editor gains focus, before the user types, so a default can
            // be in place at the start of editing.
            this.itemTypeEdit.Enter += new System.EventHandler(this.SetDefaultItemType);
            this.itemSubTypeEdit.Leave += new System.EventHandler(this.RefreshItemProperties);
            this.itemCommentEdit.Leave += new System.EventHandler(this.RefreshItemProperties);
            // FillLookUpTable is an event of the Caltevan editor; LoadItemReferences supplies the
            // rows for the item reference lookup.
            this.itemReferenceEdit.FillLookUpTable += new Caltevan.XtraEditors.FillLookUpTableEventHandler(this.LoadItemReferences);
            // toggle button
            this.expandToggleButton.ToggleChanged += new EventHandler<EventArgs>(this.ToggleTreeExpansion);
            this.coordinateButtonEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnCoordButtonPressed);
            // contacts
            this.contactLookupEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnContactSelectPressed);
            this.contactLookupEdit.EditValueChanged += new EventHandler(this.OnContactValueChanged);
            this.contactLookupEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.OnContactCustomDisplay);
            // The lookup's own popup view is hooked, not the editor, and only its Survey column is
            // set to Custom sort, so only that column reaches OnContactColumnSort.
            this.contactLookupEdit.View.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.OnContactColumnSort);
            this.contactLookupEdit.View.Columns["Survey"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.contactGridLookupEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnContactEditPressed);
            this.contactGridLookupEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.OnContactLookupDisplayText);
            // Same pattern for the second contact lookup, with its own display-text and sort
            // handlers.
            this.contactGridLookupEdit.View.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.OnContactLookupColumnSort);
            this.contactGridLookupEdit.View.Columns["Survey"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // item labels
            this.itemLabelEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnItemLabelPressed);
            this.itemLabelEdit2.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnItemLabelSecondPressed);
            // images
            this.imageGridControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnImageDragEnter);
            this.imageGridControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnImageFilesDropped);
            this.imageGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnImagePasteKeyDown);
            // imageCardView uses the shared static HandleTabs helper for key handling instead of a
            // form method.
            this.imageCardView.KeyDown += new System.Windows.Forms.KeyEventHandler(Caltevan.XtraEditors.XtraGrid.HandleTabs);
            this.imageCardView.ShownEditor += new EventHandler(this.OnImageColumnEditChanged);
            this.imageCardView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.OnFocusedImageRowChanged);
            this.imageGrid.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraVerticalGrid.SetGridEditorMaxlength);
            // CustomRecordCellEdit lets the handler choose a repository editor for each record's
            // cell instead of one fixed editor per row.
            this.imageGrid.CustomRecordCellEdit += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler(this.OnGetCustomRowCellEdit);
            // permits
            this.permitGrid.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
            // GotFocus on many grids (permits, documents, web links, external relations, objects,
            // items, determination history, collection object) all route to OnRefreshRequested.
            this.permitGrid.GotFocus += new System.EventHandler(this.OnRefreshRequested);
            this.permitGrid.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
            // documents
            this.docGrid.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
            // docGrid and docGridView each get the same pair of maxlength and refresh handlers.
            this.docGrid.GotFocus += new System.EventHandler(this.OnRefreshRequested);
            this.docGridView.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
            this.docGridView.GotFocus += new System.EventHandler(this.OnRefreshRequested);
            // web links
            this.webLinkGrid.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
            this.webLinkGrid.GotFocus += new System.EventHandler(this.OnRefreshRequested);
            // external relations
            this.extRelationGrid.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
            this.extRelationGrid.GotFocus += new System.EventHandler(this.OnRefreshRequested);
            // collectors
            this.collTeamCombo.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillCollectorList);
            this.collTeamCombo.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnCollectorButtonPressed);
            // determination
            this.detTaxonEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.PopulateTaxonItems);
            // QueryCloseUp also carries CancelEventArgs, so DisableAutoComplete runs before the
            // dropdown closes and could keep it open.
            this.detTaxonEdit.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.DisableAutoComplete);
            this.detTaxonEdit.Leave += new System.EventHandler(this.OnDetTaxonChanged);
            this.valueListPopupEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.SetValueListFromPopup);
            // QueryResultValue lets QueryValueList supply the value stored when the popup closes.
            this.valueListPopupEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.QueryValueList);
            this.detTeamCombo.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillDetPersonList);
            this.detTeamCombo.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDetPersonButtonPressed);
            this.taxonNameLookupEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.FormatLookupDisplayText);
            this.detTaxonNameLookupEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.FormatLookupDisplayText);
            // ProcessNewValue is raised when text entered in the lookup matches no list entry;
            // AcceptNewLookupValue decides what happens to it.
            this.detTaxonNameLookupEdit.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.AcceptNewLookupValue);
            this.ipenButtonEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnCreateIpenPressed);
            this.purposeComboEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillPurposeList);
            this.purposeComboEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPurposeButtonPressed);
            this.collectorEdit.EditValueChanged += new System.EventHandler(this.OnCollectorChanged);
            this.determinerEdit.EditValueChanged += new System.EventHandler(this.OnDeterminerChanged);
            // splitters
            this.firstSplitter.SplitterMoving += new System.Windows.Forms.SplitterEventHandler(this.OnFirstSplitterMoved);
            this.secondSplitter.SplitterMoving += new System.Windows.Forms.SplitterEventHandler(this.OnSecondSplitterMoved);

            // Switching tab pages calls OnTabPageChanged.
            tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabPageChanged);
                 
            this.objectGrid.GotFocus += new System.EventHandler(this.OnRefreshRequested);
            this.itemGrid.GotFocus += new System.EventHandler(this.OnRefreshRequested);
            this.detHistoryGridView.GotFocus += new System.EventHandler(this.OnRefreshRequested);
            // detHistoryGridView gets the vertical-grid variant of the maxlength helper, while the
            // permit and document grids get the XtraGrid variant.
            this.detHistoryGridView.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraVerticalGrid.SetGridEditorMaxlength);

            // collection object
            collObjectGrid.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraVerticalGrid.SetGridEditorMaxlength);
            this.collObjectGrid.GotFocus += new System.EventHandler(this.OnRefreshRequested);
            // ConfigureRowCellEditor picks the editor for each record's cell. SetTaxonNameCellText
            // runs at draw time, so it changes what is painted, not the stored value.
            collObjectGrid.CustomRecordCellEdit += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler(this.ConfigureRowCellEditor);
            collObjectGrid.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(this.SetTaxonNameCellText);

            // item
            this.itemGrid2.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraVerticalGrid.SetGridEditorMaxlength);
            // itemGrid2 gets its own per-record editor handler, separate from collObjectGrid.
            itemGrid2.CustomRecordCellEdit += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler(this.ConfigureItemRowCellEditor);

            // data tables
            collectionData.CollObjectTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.OnDataColumnChanged);
            collectionData.CollObjectTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.OnDetColumnChanging);
            // CollItemTable shares OnDataColumnChanged with CollObjectTable but gets no second
            // handler.
            collectionData.CollItemTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.OnDataColumnChanged);

            // search editors
            this.accNoEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEnterKey);
            this.taxonNameEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEnterKey);
            this.taxonNameEdit.EditValueChanged += new EventHandler(this.UpdateTaxonNameText);
            this.groupNameEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEnterKey);
            this.groupNameEdit.EditValueChanged += new EventHandler(this.UpdateTaxonGroupText);
            this.originEdit.EditValueChanged += new EventHandler(this.UpdateOriginText);
            // Changing the selection in these two combos refreshes their tooltips.
            this.restrictComboBox.SelectedValueChanged += new EventHandler(this.UpdateAiyToolTip);
            this.accessComboBox.SelectedValueChanged += new EventHandler(this.UpdateAixToolTip);

            // attributes
            this.objectGrid.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.AssignObjectAttrEditor);
            this.objectGrid.ShownEditor += new EventHandler(this.PrepareObjectAttrEditor);
            this.itemGrid.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.AssignItemAttrEditor);
            this.itemGrid.ShownEditor += new EventHandler(this.PrepareItemAttrEditor);
            // The attribute combos refill on every popup, and their buttons replace the attribute
            // values.
            this.objectAttrComboEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillObjectAttrComboList);
            this.objectAttrComboEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ReplaceObjectAttrValues);
            this.itemAttrComboEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillItemAttrComboList);
            this.itemAttrComboEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ReplaceItemAttrValues);

            // propagation
            this.propMaterialEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillPropMaterialList);
            this.propMaterialEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPropMaterialButtonPressed);
            this.propEnvironmentEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillPropEnvironmentList);
            this.propEnvironmentEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPropEnvironmentButtonPressed);
            this.propTreatmentEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillPropTreatmentList);
            this.propTreatmentEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPropTreatmentButtonPressed);
            this.propMediumEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillPropMediumList);
            this.propMediumEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPropMediumButtonPressed);
            this.propContainerEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillPropContainerList);
            this.propContainerEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPropContainerButtonPressed);
            this.propContainerEdit2.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillPropContainerList);
            this.propFailureEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillPropFailureList);
            this.propFailureEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPropFailureButtonPressed);

            // image details
            this.imagePictureEdit.DoubleClick += new EventHandler(this.OnImageViewerRequested);
            this.providerComboEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillProviderCombo);
            this.providerComboEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ReplaceProviderValues);
            this.originComboEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillOriginCombo);
            this.originComboEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnReplaceValuesClick);
            // buttonEditor's buttons call OnOpenImageClick.
            this.buttonEditor.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnOpenImageClick);

            // web link menus
            this.webLinkMenuItem.DropDown = new System.Windows.Forms.ToolStripDropDownMenu();
            this.webLinkMenuItem.DropDown.Opening += new System.ComponentModel.CancelEventHandler(this.BuildWebLinkMenu);
            this.webLinkMenuItem2.DropDown = new System.Windows.Forms.ToolStripDropDownMenu();
            this.webLinkMenuItem2.DropDown.Opening += new System.ComponentModel.CancelEventHandler(this.BuildWebLinkMenu);

            // relations
            this.accNoLookupEdit.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.ProcessAccessionNumber);
            this.accNoLookupEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnSelectObjectButtonPressed);
            // attributeGrid assigns a per-cell editor through SetAccNoRepositoryItem.
            this.attributeGrid.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.SetAccNoRepositoryItem);
            this.parentageButtonEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnParentageButtonPressed);
            // CustomColumnDisplayText changes only the shown text; the cell value stays as it is.
            this.relationGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.BlankUnlinkedItemDisplayText);
            this.eventButtonEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnEventButtonPressed);
            this.publicationButtonEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPublicationButtonPressed);
            this.documentButtonEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDocumentButtonPressed);
            this.docTypeLookupEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.OnCustomDisplayText);

            // permits and documents
            this.permitLookupEdit.FillLookUpTable += new Caltevan.XtraEditors.FillLookUpTableEventHandler(this.FillPermitLookup);
            this.permitLookupEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPermitButtonPressed);
            this.docPathEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDocButtonPressed);
            // docPathEdit can veto edits before they commit through ChangingEventArgs, and
            // Ctrl-style key presses go to OnPasteKeyDown.
            this.docPathEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnRestrictEditChanging);
            this.docPathEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPasteKeyDown);
            // Dragging files over the document grid calls OnDocDragEnter, and dropping them calls
            // OnDocDragDrop. The image grid uses the same pair of events with its own handlers.
            this.docGridControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDocDragEnter);
            this.docGridControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDocDragDrop);
            this.webLinkDescriptionEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.PickWebLinkDescription);
            this.webLinkDescriptionEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.FillWebLinkDescriptionList);
            this.webLinkButtonEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OpenFocusedWebLink);
            this.permitCommentEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.OnPermitCommentListOpening);
            this.permitCommentEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnPermitCommentButtonPressed);

            // search conditions
            this.collectionCondition.ValueChanged += new EventHandler<QueryBuilder.Common.QbConditionEventArgs>(this.OnConditionChangedRefreshFilters);
            this.collectionCondition.OperatorChanged += new EventHandler<QueryBuilder.Common.QbConditionEventArgs>(this.OnConditionChangedRefreshFilters);
            this.countryCondition.ValueChanged += new EventHandler<QueryBuilder.Common.QbConditionEventArgs>(this.ReloadCountryData);
            this.countryCondition.OperatorChanged += new EventHandler<QueryBuilder.Common.QbConditionEventArgs>(this.ReloadCountryData);
            // The event condition reacts to being selected or deselected rather than to value
            // changes.
            this.eventCondition.IsSelectedChanged += new EventHandler<QueryBuilder.Common.QbConditionEventArgs>(this.LoadCollEvents);
            this.taxRankCondition.ValueChanged += new EventHandler<QueryBuilder.Common.QbConditionEventArgs>(this.FillTaxRankGroup);
            // The item number condition gets its editor from a static helper instead of an event
            // handler.
            QbConditionHelper.SetItemNoEditor(this.itemNoCondition);

            // result tree
            this.expandAllButton.Click += new EventHandler(this.ExpandAllRows);
            this.collapseAllButton.Click += new EventHandler(this.CollapseAllRows);
            this.groupModeCombo.SelectedIndexChanged += new EventHandler(this.ApplyGroupMode);

            // recent accessions
            this.recentAccessions.ListChanged += new EventHandler<EventArgs>(this.PopulateRecentMenu);
            this.recentMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OpenRecentItem);

            // Both events are static, so they hold a reference to this form for as long as it
            // stays subscribed, independent of the form's own lifetime.
            Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChanged += new Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChangedEventHandler(this.ResetCollData);
            Pellavo.Data.Rules.AppConfig.AppConfigChanged += new Pellavo.Data.Rules.AppConfigChangedEventHandler(this.OnLongLocationSettingChanged);
            // Removes both static subscriptions on dispose. Without this, the form could not be
            // collected, and a later mapping or config change would call ResetCollData or
            // OnLongLocationSettingChanged on disposed controls. Removing by method group works
            // because the delegate has the same target and method as the one added.
            Disposed += delegate { Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChanged -= ResetCollData; Pellavo.Data.Rules.AppConfig.AppConfigChanged -= OnLongLocationSettingChanged; };
        }
	}
}
