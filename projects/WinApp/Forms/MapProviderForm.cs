/*
 * Shows the map provider table in a grouped grid where rows whose provider type is 0 can be edited
 * in full, while other rows can be edited only in four columns. Two grid events work together on
 * this: CustomRowCellEdit swaps in a read-only editor for locked cells, and CustomDrawCell paints
 * those same cells grey, so editing and colour follow one rule. Insert and delete are blocked
 * while a non-zero-type row is focused. A successful save reloads the custom providers from the
 * table and rebuilds the map-type list. A button in the provider-name cell opens a map viewer for
 * that row, but only once both service URL and layer have values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;
using Caltevan.XtraEditors;
using Caltevan.Windows.Forms;

namespace WinApp.Forms
{
  public class MapProviderForm : BaseGridForm
  {
    /// <summary>
    /// Built in the constructor as a clone of mapButtonEdit with its first button disabled; given
    /// to provider-name cells whose service URL or layer is empty, so no map can be opened for
    /// them.
    /// </summary>
    private RepositoryItemButtonInputEdit disabledMapButtonEdit = null;

    /// <summary>
    /// Map viewer reused across button presses; it is recreated only when it is null or has been
    /// disposed.
    /// </summary>
    private GMapViewForm mapViewForm = null;

    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components;

    private GridColumn colDbId, colTableId, colProviderGroup, colProviderName, colActive, colProviderDesc,
      colServiceUrl, colCreatedBy, colLayer, colServiceVendor, colComment, colAttribution, colSortSeq;

    private PersistentRepository persistentRepository;
    private RepositoryItemMemoExEdit attributionMemoEdit, memoEdit;
    private RepositoryItemInputEdit decimalInputEdit;
    private RepositoryItemComboBoxEx serviceVendorComboBox;
    private RepositoryItemImageComboBoxEx providerGroupComboBox;
    /// <summary>
    /// Grey, read-only, unfocusable editor that CustomRowCellEdit assigns to every locked cell.
    /// </summary>
    private RepositoryItemInputEdit readOnlyInputEdit;
    private PictureEdit logoPictureEdit;
    private RepositoryItemButtonInputEdit mapButtonEdit;
    private GridColumn colMapType;
    /// <summary>
    /// Its items are not set by the designer; RefreshDropDownLists rebuilds them on load and after
    /// each successful save.
    /// </summary>
    private RepositoryItemImageComboBoxEx mapTypeComboBox;
    private RepositoryItemImageComboBoxEx providerTypeComboBox;
    private GridColumn colProviderType;
    #endregion

    public MapProviderForm() : base()
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();

      // This makes the button images smaller when running on a machine with higher DPI
      Utility.ScaleEditorButton(this);
      Utility.ScaleEditorButton(this, components);

      // This CustomDrawCell handler greys the cells that gridView_CustomRowCellEdit makes
      // read-only.
      gridView.CustomDrawCell += gridView_CustomDrawRowIndicatorCell;
      gridView.CustomRowCellEdit += gridView_CustomRowCellEdit;
      mapButtonEdit.ButtonPressed += mapButtonEdit_ButtonPressed;

      // Create a second button editor that is always disabled
      disabledMapButtonEdit = (RepositoryItemButtonInputEdit)mapButtonEdit.Clone();
      // The clone is taken after InitializeComponent, so it already has the designer's button at
      // index 0, and disabling it leaves mapButtonEdit untouched.
      disabledMapButtonEdit.Buttons[0].Enabled = false;
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // Rebind all binding sources because this formreferences many tables that have multiple binding
      // sourced. We want all of them to get the right instances.
      DataBinding.RebindBindingSource(components, dsCode);
      bsCode.ResetBindings(false);

      // Fill the image boxes for the provider group and provider type
      Utility.FillEnumComboBox<MapProviderGroup>(providerGroupComboBox, true);
      Utility.FillEnumComboBox<MapProviderKind>(providerTypeComboBox, true);
      // Runs after the rebinding above, so the provider list is read from the table instance the
      // grid now shows.
      RefreshDropDownLists();

      gridControl.ContextMenuStrip = null; // Disable Popupmenu
      AllowNewGroup = false; // No new group allowed (inserted via popup menu)
      gridView.RefreshData(); // Call this to apply colors etc.
      EnableActions = true; // Let user select menus
    }

    protected override bool StoreData()
    {
      // The provider lists are refreshed only when the base save reports success; after a failed
      // save they stay as they were.
      bool data = base.StoreData();

      if (data)
      {
        // Refresh the lists in the providers class
        GMapProviderTypes.RefreshCustomProviders(dsCode.MapProviderTable);
        // The custom providers are reloaded from the saved table before the change is raised, and
        // the form's own drop-down is rebuilt last from that same table.
        GMapProviderTypes.RaiseProvidersChanged();
        RefreshDropDownLists();
      }
      return data;
    }

    private void RefreshDropDownLists()
    {
      // Add all provider names to the drop-down lists
      mapTypeComboBox.Items.Clear();
      // The items are cleared first so that repeat calls do not add duplicates; each pair becomes
      // an item shown by its Value and stored as its int Key.
      IEnumerable<KeyValuePair<int, string>> providers = GMapProviderTypes.GetAllProviders(dsCode.MapProviderTable);
      foreach(var provider in providers)
      {
        mapTypeComboBox.Items.Add(new ImageComboBoxItem(provider.Value, provider.Key));
      }
    }

    protected override void InsertRow(ColumnView cv)
    {
      base.InsertRow(cv);

      // Manipulate the inserted row
      MapProviderTableRow row = CurrentRow() as MapProviderTableRow;
      // The RowState check keeps these defaults off an existing row if the base insert did not add
      // one. Closing and reopening the editor makes CustomRowCellEdit choose again, now for a
      // type-0 row.
      if (row != null && row.RowState == DataRowState.Added)
      {
        row.ValProviderType = 0;
        row.ValActive = true;
        cv.CloseEditor();
        cv.ShowEditor();
      }
    }

    protected override bool CanInsertRow(ColumnView cv)
    {
      // Check that valid is not a predefined provider
      if (cv.FocusedRowHandle < 0) return true; // Grid is empty - OK to insert

      MapProviderTableRow row = XtraGrid.GetFocusedGridRow(cv) as MapProviderTableRow;
      // Example: a focused row of type 2 blocks insertion, while a type-0 row or a non-table row
      // allows it.
      if (row != null && !row.ValProviderType.Equals(0))
        return false;
      return true;
    }

    protected override void DeleteRow(ColumnView cv)
    {
      // Only delete custom rows
      MapProviderTableRow row = XtraGrid.GetFocusedGridRow(cv) as MapProviderTableRow;
      // Repeats the CanDeleteRow test, so a direct call still leaves non-zero-type rows in place,
      // without any message.
      if (row != null && !row.ValProviderType.Equals(0))
        return;

      base.DeleteRow(cv);
    }

    protected override bool CanDeleteRow(ColumnView cv)
    {
      // Check that valid is not a predefined provider
      if (cv.FocusedRowHandle < 0) return false;

      MapProviderTableRow row = XtraGrid.GetFocusedGridRow(cv) as MapProviderTableRow;
      if (row != null && !row.ValProviderType.Equals(0))
        return false;
      return true;
    }

    private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
      // GetDataRow gives no table row for handles without data, and those cells keep their column
      // editor.
      MapProviderTableRow row = gridView.GetDataRow(e.RowHandle) as MapProviderTableRow;
      if (row == null)
        return;

      // Some cells are always editable independent of the provider type
      bool allowEdit = AllowedProviderCell(row, e.Column.FieldName);
      // Locked cells stop here, so a non-zero-type row never reaches the map-button choice below.
      if (!allowEdit)
      {
        e.RepositoryItem = readOnlyInputEdit;
        return;
      }

      // When clicking the provider name we need to check validity of service url and layer
      if (e.Column.FieldName == row.Table.ColProviderName.ColumnName) // Provider Name
      {
        // Example: a URL with an empty layer gets the disabled clone, and only when both are
        // filled does the cell get the working button.
        bool validUrl = Field.HasValue(row.ValServiceUrl) && Field.HasValue(row.ValLayer);
        e.RepositoryItem = validUrl ? mapButtonEdit : disabledMapButtonEdit;
        return;
      }
    }

    private void gridView_CustomDrawRowIndicatorCell(object sender, RowCellCustomDrawEventArgs e)
    {
      MapProviderTableRow row = gridView.GetDataRow(e.RowHandle) as MapProviderTableRow;
      if (row == null)
        return;

      // Some cells are always editable independent of the provider type
      if (!AllowedProviderCell(row, e.Column.FieldName))
      {
        e.Appearance.BackColor = SystemColors.Control;
        return;
      }
    }

    private static bool AllowedProviderCell(MapProviderTableRow row, string fieldName)
    {
      // Example: on a type-1 row the Comment cell is allowed, but ServiceUrl is not; on a type-0
      // row every column is allowed.
      var table = row.Table;
      if (fieldName == table.ColProviderType.ColumnName
        || fieldName == table.ColActive.ColumnName
        || fieldName == table.ColComment.ColumnName
        || fieldName == table.ColSortSeq.ColumnName)
      {
        return true;
      }
      // All cells of custom providers are editable
      if (row.ValProviderType.Equals(0))
      {
        return true;
      }

      return false;
    }

    private void mapButtonEdit_ButtonPressed(object sender, ButtonPressedEventArgs e)
    {
      ShowMessage();

      Cursor.Current = Cursors.WaitCursor;
      try
      {
        // Close editor and save data to cell
        gridView.PostEditor();
        MapProviderTableRow row = CurrentRow() as MapProviderTableRow;
        // Checks the same condition that chose the button editor, this time against the values
        // just posted.
        if (row == null || !Field.HasValue(row.ValServiceUrl) || !Field.HasValue(row.ValLayer))
          return;

        // Construct the form lazily
        if (mapViewForm == null || mapViewForm.IsDisposed)
        {
          // Create the map form and make it slightly smaller than this form
          mapViewForm = new GMapViewForm();
          // Example: a form of 900×700 gives a viewer of 850×650.
          mapViewForm.Size = Size - new Size(50, 50);
        }

        mapViewForm.IncludeAllProviders = true;
        mapViewForm.LoadProviders();
        // Providers are loaded with IncludeAllProviders set before the current map type is picked
        // from the row's ValDbID as an int.
        mapViewForm.CurrentMapType = Convert.ToInt32(row.ValDbID);
        mapViewForm.ShowAsPopup(this, false);
      }
      catch (Exception ex)
      {
        // Any failure is shown with its full exception text, and the finally block resets the
        // cursor even after the early return.
        ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
      }
      finally { Cursor.Current = Cursors.Default; }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Releases the components the designer placed in the container.
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Code Generated by the Designer

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapProviderForm));
      this.colDbId = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTableId = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colProviderGroup = new DevExpress.XtraGrid.Columns.GridColumn();
      this.providerGroupComboBox = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
      this.colProviderName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mapButtonEdit = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
      this.colActive = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colProviderDesc = new DevExpress.XtraGrid.Columns.GridColumn();
      this.memoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
      this.colServiceUrl = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
      this.decimalInputEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
      this.colLayer = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colServiceVendor = new DevExpress.XtraGrid.Columns.GridColumn();
      this.serviceVendorComboBox = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
      this.colComment = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colAttribution = new DevExpress.XtraGrid.Columns.GridColumn();
      this.attributionMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
      this.colSortSeq = new DevExpress.XtraGrid.Columns.GridColumn();
      this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
      this.readOnlyInputEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
      this.mapTypeComboBox = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
      this.providerTypeComboBox = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
      this.logoPictureEdit = new DevExpress.XtraEditors.PictureEdit();
      this.colMapType = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colProviderType = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
      this.pnlMain.SuspendLayout();
      this.headerPanel1.SuspendLayout();
      this.pnlMain2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.providerGroupComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mapButtonEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.memoEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.decimalInputEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.serviceVendorComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.attributionMemoEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.readOnlyInputEdit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mapTypeComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.providerTypeComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.logoPictureEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // gridControl
      // 
      this.gridControl.DataSource = this.bsCode;
      this.gridControl.ExternalRepository = this.persistentRepository;
      // 
      // gridView
      // 
      this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor")));
      this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor2")));
      this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.Empty.GradientMode")));
      this.gridView.Appearance.Empty.Options.UseBackColor = true;
      this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor")));
      this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor2")));
      this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.GroupRow.GradientMode")));
      this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
      this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDbId,
            this.colTableId,
            this.colProviderGroup,
            this.colProviderName,
            this.colActive,
            this.colProviderType,
            this.colProviderDesc,
            this.colServiceUrl,
            this.colCreatedBy,
            this.colLayer,
            this.colServiceVendor,
            this.colComment,
            this.colMapType,
            this.colAttribution,
            this.colSortSeq});
      this.gridView.GroupCount = 1;
      resources.ApplyResources(this.gridView, "gridView");
      this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
      this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
      this.gridView.OptionsCustomization.AllowFilter = false;
      this.gridView.OptionsCustomization.AllowGroup = false;
      this.gridView.OptionsDetail.EnableMasterViewMode = false;
      this.gridView.OptionsMenu.EnableColumnMenu = false;
      this.gridView.OptionsMenu.EnableFooterMenu = false;
      this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
      this.gridView.OptionsNavigation.AutoFocusNewRow = true;
      this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
      this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
      this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.gridView.OptionsView.ShowGroupPanel = false;
      this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colProviderGroup, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSortSeq, DevExpress.Data.ColumnSortOrder.Ascending)});
      // 
      // bsCode
      // 
      this.bsCode.DataMember = "MapProviderTable";
      this.bsCode.DataSource = this.dsCode;
      // 
      // headerPanel1
      // 
      this.headerPanel1.Controls.Add(this.logoPictureEdit);
      this.headerPanel1.Controls.SetChildIndex(this.btnExpand, 0);
      this.headerPanel1.Controls.SetChildIndex(this.btnCollapse, 0);
      this.headerPanel1.Controls.SetChildIndex(this.logoPictureEdit, 0);
      // 
      // colDbId
      // 
      resources.ApplyResources(this.colDbId, "dzm");
      this.colDbId.FieldName = "ValDbID";
      this.colDbId.Name = "dzm";
      // 
      // colTableId
      // 
      resources.ApplyResources(this.colTableId, "dzq");
      this.colTableId.FieldName = "TableID";
      this.colTableId.Name = "dzq";
      // 
      // colProviderGroup
      // 
      resources.ApplyResources(this.colProviderGroup, "dzc");
      this.colProviderGroup.ColumnEdit = this.providerGroupComboBox;
      this.colProviderGroup.FieldName = "ValProviderGroup";
      this.colProviderGroup.Name = "dzc";
      this.colProviderGroup.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
      // 
      // providerGroupComboBox
      // 
      resources.ApplyResources(this.providerGroupComboBox, "dzw");
      this.providerGroupComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dzw.Buttons9"))))});
      this.providerGroupComboBox.Name = "dzw";
      // 
      // colProviderName
      // 
      resources.ApplyResources(this.colProviderName, "dzd");
      this.colProviderName.ColumnEdit = this.mapButtonEdit;
      this.colProviderName.FieldName = "ValProviderName";
      this.colProviderName.Name = "dzd";
      // 
      // mapButtonEdit
      // 
      resources.ApplyResources(this.mapButtonEdit, "dzr");
      this.mapButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dzr.Buttons2"))), resources.GetString("dzr.Buttons3"), ((int)(resources.GetObject("dzr.Buttons4"))), ((bool)(resources.GetObject("dzr.Buttons5"))), ((bool)(resources.GetObject("dzr.Buttons6"))), ((bool)(resources.GetObject("dzr.Buttons7"))), DevExpress.XtraEditors.ImageLocation.MiddleCenter, ImageResources.Map64(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("dzr.Buttons8"), null, null, true)});
      this.mapButtonEdit.Name = "dzr";
      // 
      // colActive
      // 
      resources.ApplyResources(this.colActive, "dzl");
      this.colActive.FieldName = "ValActive";
      this.colActive.Name = "dzl";
      // 
      // colProviderDesc
      // 
      resources.ApplyResources(this.colProviderDesc, "dze");
      this.colProviderDesc.ColumnEdit = this.memoEdit;
      this.colProviderDesc.FieldName = "ValProviderDesc";
      this.colProviderDesc.Name = "dze";
      // 
      // memoEdit
      // 
      this.memoEdit.AcceptsReturn = false;
      this.memoEdit.AcceptsTab = false;
      resources.ApplyResources(this.memoEdit, "dzs");
      this.memoEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dzs.Buttons"))))});
      this.memoEdit.Name = "dzs";
      this.memoEdit.PopupFormSize = new System.Drawing.Size(600, 200);
      this.memoEdit.ShowIcon = false;
      // 
      // colServiceUrl
      // 
      resources.ApplyResources(this.colServiceUrl, "dzf");
      this.colServiceUrl.ColumnEdit = this.memoEdit;
      this.colServiceUrl.FieldName = "ValServiceUrl";
      this.colServiceUrl.Name = "dzf";
      // 
      // colCreatedBy
      // 
      resources.ApplyResources(this.colCreatedBy, "dzn");
      this.colCreatedBy.FieldName = "CreatedBy";
      this.colCreatedBy.Name = "dzn";
      // 
      // decimalInputEdit
      // 
      resources.ApplyResources(this.decimalInputEdit, "dzu");
      this.decimalInputEdit.InputData = Caltevan.XtraEditors.InputData.Real;
      this.decimalInputEdit.Name = "dzu";
      // 
      // colLayer
      // 
      resources.ApplyResources(this.colLayer, "dzh");
      this.colLayer.ColumnEdit = this.memoEdit;
      this.colLayer.FieldName = "ValLayer";
      this.colLayer.Name = "dzh";
      // 
      // colServiceVendor
      // 
      resources.ApplyResources(this.colServiceVendor, "dzg");
      this.colServiceVendor.ColumnEdit = this.serviceVendorComboBox;
      this.colServiceVendor.FieldName = "ValServiceVendor";
      this.colServiceVendor.Name = "dzg";
      // 
      // serviceVendorComboBox
      // 
      resources.ApplyResources(this.serviceVendorComboBox, "edd");
      this.serviceVendorComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edd.Buttons10"))))});
      this.serviceVendorComboBox.Items.AddRange(new object[] {
            resources.GetString("edd.Items"),
            resources.GetString("edd.Items1"),
            resources.GetString("edd.Items2"),
            resources.GetString("edd.Items3")});
      this.serviceVendorComboBox.Name = "edd";
      this.serviceVendorComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      // 
      // colComment
      // 
      resources.ApplyResources(this.colComment, "dzk");
      this.colComment.ColumnEdit = this.memoEdit;
      this.colComment.FieldName = "ValComment";
      this.colComment.Name = "dzk";
      // 
      // colAttribution
      // 
      resources.ApplyResources(this.colAttribution, "dzo");
      this.colAttribution.ColumnEdit = this.attributionMemoEdit;
      this.colAttribution.FieldName = "ValAttribution";
      this.colAttribution.Name = "dzo";
      // 
      // attributionMemoEdit
      // 
      resources.ApplyResources(this.attributionMemoEdit, "dzt");
      this.attributionMemoEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dzt.Buttons1"))))});
      this.attributionMemoEdit.Name = "dzt";
      this.attributionMemoEdit.PopupFormSize = new System.Drawing.Size(600, 200);
      this.attributionMemoEdit.ShowIcon = false;
      // 
      // colSortSeq
      // 
      resources.ApplyResources(this.colSortSeq, "dzj");
      this.colSortSeq.ColumnEdit = this.decimalInputEdit;
      this.colSortSeq.FieldName = "ValSortSeq";
      this.colSortSeq.Name = "dzj";
      // 
      // persistentRepository
      // 
      this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.attributionMemoEdit,
            this.memoEdit,
            this.decimalInputEdit,
            this.serviceVendorComboBox,
            this.providerGroupComboBox,
            this.readOnlyInputEdit,
            this.mapButtonEdit,
            this.mapTypeComboBox,
            this.providerTypeComboBox});
      // 
      // readOnlyInputEdit
      // 
      this.readOnlyInputEdit.AllowFocused = false;
      this.readOnlyInputEdit.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.readOnlyInputEdit.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.readOnlyInputEdit, "dzx");
      this.readOnlyInputEdit.Name = "dzx";
      this.readOnlyInputEdit.ReadOnly = true;
      // 
      // mapTypeComboBox
      // 
      resources.ApplyResources(this.mapTypeComboBox, "edf");
      this.mapTypeComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edf.Buttons11"))))});
      this.mapTypeComboBox.DropDownRows = 20;
      this.mapTypeComboBox.Name = "edf";
      // 
      // providerTypeComboBox
      // 
      resources.ApplyResources(this.providerTypeComboBox, "edg");
      this.providerTypeComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edg.Buttons12"))))});
      this.providerTypeComboBox.Name = "edg";
      // 
      // logoPictureEdit
      // 
      this.logoPictureEdit.EditValue = ImageResources.Pellavo_Grey_32();
      resources.ApplyResources(this.logoPictureEdit, "dzy");
      this.logoPictureEdit.Name = "dzy";
      this.logoPictureEdit.Properties.AllowFocused = false;
      this.logoPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.logoPictureEdit.Properties.Appearance.Options.UseBackColor = true;
      this.logoPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.logoPictureEdit.Properties.ReadOnly = true;
      // 
      // colMapType
      // 
      resources.ApplyResources(this.colMapType, "dzb");
      this.colMapType.ColumnEdit = this.mapTypeComboBox;
      this.colMapType.FieldName = "ValMapType";
      this.colMapType.Name = "dzb";
      // 
      // colProviderType
      // 
      resources.ApplyResources(this.colProviderType, "dza");
      this.colProviderType.ColumnEdit = this.providerTypeComboBox;
      this.colProviderType.FieldName = "ValProviderType";
      this.colProviderType.Name = "dza";
      // 
      // MapProviderForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "MapProviderForm";
      this.Controls.SetChildIndex(this.pnlMain, 0);
      ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
      this.pnlMain.ResumeLayout(false);
      this.headerPanel1.ResumeLayout(false);
      this.pnlMain2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.providerGroupComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mapButtonEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.memoEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.decimalInputEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.serviceVendorComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.attributionMemoEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.readOnlyInputEdit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mapTypeComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.providerTypeComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.logoPictureEdit.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
