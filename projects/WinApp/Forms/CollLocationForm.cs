/*
 * Edits the current collection's location records as a tree bound through bsCode to dsCode's
 * CollLocation table, with nodes keyed by ValPlaceID and parented by ValRelPlaceID. The
 * constructor wires tree and editor events and subscribes to two static CodeDataSetRules events,
 * which Dispose removes again. OnLoad filters and sorts the binding sources and calls ConfigColl,
 * and the mappings-changed handler reruns it. Map coordinates come from the Y-coordinate cell's
 * two buttons: one opens a coordinate calculator, the other a reused map popup. Both convert the
 * chosen latitude and longitude with the collection's datum and format before writing decimal
 * degrees and map X/Y back to the focused row. The collection id is read from
 * StaticDataSet.UserCred in each handler rather than stored, and callers get the selected rows or
 * a new-coordinate flag through GetSelectedRows and RetrieveData.
 */
using System;
using System.Windows.Forms;
using Pellavo.Data.Rules;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using Pellavo.Data.Common;
using System.Data;

namespace WinApp.Forms
{
    /// <summary>
    /// ลงพิกัด
    /// </summary>
    public class CollLocationForm : BaseTreeForm, ICollLocationFormPopup
    {
        // สำหรับการเรียกใช้แผนที่
        GMapViewForm mapForm = null;
        /// <summary>
        /// Source for the repItemType lookup; OnLoad sorts it by the item-type sort sequence
        /// column.
        /// </summary>
        protected BindingSource bsItemType;
        /// <summary>
        /// Source for the repLocationType lookup; OnLoad limits it to location types whose
        /// PlaceKindType is 2 and sorts it by sort sequence.
        /// </summary>
        protected BindingSource bsLocType;

        /// <summary>
        /// สร้างฟอร์ม พร้อมกำหนดคุณสมบัติของ cell
        /// </summary>
        public CollLocationForm()
        {
            // Must run first: the scaling calls and the event wiring below use the tree and the
            // editors it creates.
            InitializeComponent();

            // Scale EditorButton according to Screen DPI (Dots Per Inch)
            // DevXpress haven't done this internally, we have to do it ourself
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);

            // One handler serves both buttons of the Y-coordinate cell editor and tells them apart
            // by button index.
            this.repCollCoordY.ButtonPressed += new ButtonPressedEventHandler(repCollCoordY_ButtonPressed);
            this.treeList.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(treeList_CustomNodeCellEdit);
            this.treeList.ValidatingEditor += new BaseContainerValidateEditorEventHandler(treeList_ValidatingEditor);
            this.treeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(treeList_NodeCellStyle);
            this.treeList.CompareNodeValues += new CompareNodeValuesEventHandler(treeList_CompareNodeValues);

            // Rebuilds the map-reference drop-down each time it opens, so the list shows what the
            // database holds at that moment for the user's collection.
            repLocMap.QueryPopUp += delegate(object sender, System.ComponentModel.CancelEventArgs e)
            {
                ComboBoxItemCollection items = ((ComboBoxEdit)sender).Properties.Items;
                items.BeginUpdate();
                items.Clear();
                // Cancelled up front so that a failure, including an exception swallowed below,
                // keeps an empty list from popping up.
                e.Cancel = true;

                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    CollLocationTable table = dsCode.CollLocationTable;

                    Int32 collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                    // The id is appended as an integer, so for collection 12 the filter reads
                    // "<CollID column> = 12 AND <MapRef column> IS NOT NULL" with the table's real
                    // column names.
                    String condString = table.ColCollID.ColumnName + " = " + collId.ToString() + " AND " +
                        table.ColMapRef.ColumnName + " IS NOT NULL";
                    DataSet ds = DataTableRules.QueryFieldValues(
                        DbConfig.DbSettings,
                        table.TableName,
                        table.ColMapRef.ColumnName,
                        condString);

                    if (ds != null && ds.Tables.Count > 0)
                        foreach (DataRow row in ds.Tables[0].Rows)
                            items.Add(row[0]);
                    // Only a non-empty result lets the popup open.
                    e.Cancel = items.Count == 0;
                }
                catch
                {
                }
                finally
                {
                    // Runs on every path, so BeginUpdate is always paired and the cursor is
                    // restored.
                    items.EndUpdate();
                    Cursor.Current = Cursors.Default;
                }
            };

            // These are static events, so they keep a reference to this form until Dispose
            // unsubscribes.
            CodeDataSetRules.TableMappingsChanged += new CodeDataSetRules.TableMappingsChangedEventHandler(codeRules_TableMappingsChanged);
            CodeDataSetRules.TableReloaded += new CodeDataSetRules.TableReloadedEventHandler(codeRules_TableReloaded);
        }

        void treeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            // Only the place code and place name fields get custom ordering; every other column
            // keeps the tree's default comparison.
            if (e.Column.FieldName == "ValPlaceCode" || e.Column.FieldName == "ValPlaceName")
            {
                // An exception from the comparator leaves e.Result as it was when the handler was
                // called.
                try
                {
                    // ทำ natural sort
                    e.Result = new Caltevan.XtraEditors.AlphanumComparatorFast().Compare(e.NodeValue1, e.NodeValue2);
                }
                catch
                {
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {

            // The base load runs before the binding sources are rebound, filtered and sorted here.
            base.OnLoad(e);
            DataBinding.RebindBindingSource(components, dsCode);
            // Passing false refreshes the bound values without signalling a change of the data
            // schema.
            this.bsCode.ResetBindings(false);
            treeList.ContextMenuStrip = null;

            // The designer turns focused-row and focused-cell highlighting off; they are switched
            // on here at run time.
            treeList.OptionsSelection.EnableAppearanceFocusedRow = true;
            treeList.OptionsSelection.EnableAppearanceFocusedCell = true;

            // Only locations are shown, the category this screen gives the nodes it adds.
            this.bsCode.Filter =
                this.dsCode.CollLocationTable.ColCategory.ColumnName +
                " = " +
                (Int32)LocationCategory.Location;

            this.bsItemType.Sort = this.dsCode.CollItemType01View.ColSortseq.ColumnName;

            this.bsLocType.Filter = this.dsCode.CollLocationTypeTable.ColPlaceKindType.ColumnName + " = 2";
            this.bsLocType.Sort = this.dsCode.CollLocationTypeTable.ColSortseq.ColumnName;

            Utility.FillEnumComboBox<LocationPublishType>(repLocPublish, true);
            ConfigColl();
            // forces the control to create all the handles so we don't need to wait for it later
            this.treeList.ForceInitialize();
            // Collapsing after ForceInitialize makes every node start collapsed, whatever data was
            // loaded.
            this.treeList.CollapseAll();

            // must be enable here so that it's not enabled when loaded from open design
            this.EnableActions = true;
        }

        /// <summary>
        /// Reapplies the column layout and the coordinate input format from the current
        /// collection's settings; runs on load and whenever table mappings change.
        /// </summary>
        protected void ConfigColl()
        {
            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // Preserved collections hide both map-coordinate columns with VisibleIndex -1; every
            // other collection type places them right after the ColValMapRef column.
            if (CollectionTableRules.GetCollType(CollectionTableRules.GetCollData(dsCode.CollectionTable, collId)) == CollType.Preserved)
            {
                this.treeList.Columns[this.ColValMapCoordX.FieldName].VisibleIndex = -1;
                this.treeList.Columns[this.ColValMapCoordY.FieldName].VisibleIndex = -1;
            }
            else
            {
                // Example: if ColValMapRef sits at visible index 5, X goes to 6 and Y to 7; if it
                // is hidden at -1, X and Y land at 0 and 1.
                int usedIndex = this.treeList.Columns[this.ColValMapRef.FieldName].VisibleIndex;
                this.treeList.Columns[this.ColValMapCoordX.FieldName].VisibleIndex = usedIndex + 1;
                this.treeList.Columns[this.ColValMapCoordY.FieldName].VisibleIndex = usedIndex + 2;
            }

            // Configuration
            CollMapTableRow data = CollMapTableRules.GetCollMapData(dsCode, collId);
            // With no map settings row for the collection the X editor gets an empty input format,
            // otherwise one derived from the stored coordinate format.
            if (data == null)
            {
                this.repLocAzimCoordX.InputFormat = String.Empty;
            }
            else
            {
                this.repLocAzimCoordX.InputFormat = GeoCoord.InputFormat((CoordFormatType)Convert.ToInt32(data.ValCoordFormat));
            }
            // The Y editor copies the X editor's format, so both coordinate cells accept the same
            // input.
            this.repCollCoordY.InputFormat = this.repLocAzimCoordX.InputFormat;
        }

        void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node == null || e.Node.TreeList == null)
                return;
            // Nodes that are part of a multi-node selection are left to the tree's selection
            // colours.
            if (e.Node.Selected && e.Node.TreeList.Selection.Count > 1)
                return;

            // Back Color
            object isUsed = e.Node.GetValue(ColValInactive);

            // Window is the default; only a boxed Boolean false in ValInactive gives WhiteSmoke,
            // so DBNull or a non-Boolean value such as 0 keeps the default.
            Color backColor = SystemColors.Window;
            // Color of FocusedRow/FocusedCell/Selected will be overide by TreeView behavior
            if (isUsed != null && isUsed.Equals(false))
                backColor = Color.WhiteSmoke;

            if (e.Appearance.BackColor != backColor)
                e.Appearance.BackColor = backColor;

            // Fore Color
            if (e.Appearance.ForeColor != SystemColors.WindowText)
                e.Appearance.ForeColor = SystemColors.WindowText;
        }

        void treeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Runs on each cell-editor request for the Y-coordinate column, so the button states
            // follow the current settings instead of being fixed at load.
            if (e.Column.FieldName == dsCode.CollLocationTable.ColMapCoordY.ColumnName)
            {
                RepositoryItemButtonEdit repLocAzimCoordX = e.RepositoryItem as RepositoryItemButtonEdit;
                if (repLocAzimCoordX == null)
                    return;
                // Example: Modules 6 gives 6 & 4 = 4 and enables the map button at index 1;
                // Modules 3 gives 0 and disables it.
                bool hasConfReport = ((int)SysConfig.Value.Modules & 4) == 4; // true if it has Report module
                repLocAzimCoordX.Buttons[1].Enabled = hasConfReport;


                int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                CollMapTableRow data = CollMapTableRules.GetCollMapData(dsCode, collId);
                // The calculator button at index 0 shows only when the collection has a map
                // settings row whose ValUseAzimDist does not equal 0.
                bool useAzimDist = (data != null) && !data.ValUseAzimDist.Equals(0);
                repLocAzimCoordX.Buttons[0].Visible = useAzimDist;
            }
        }

        void treeList_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            TreeList tl = sender as TreeList;
            if (tl == null)
                return;
            TreeListColumn column = tl.FocusedColumn;
            if (column == null)
                return;
            // String and byte-array columns return here, so a cleared value in them stays null or
            // DBNull.
            if (column.ColumnType == typeof(String) || column.ColumnType == typeof(Byte[]))
                return;
            // The type test uses the tree's focused column; every other cleared value is stored as
            // 0 instead of null or DBNull.
            if (e.Value == null || System.Convert.IsDBNull(e.Value))
            {
                e.Value = 0;

                // Just in case that the value to be changed to comes from something like a combobox/lookup
                // which Displaymember and Valuemember are different, we need to clear other columns as well.
                if (column.FieldName == dsCode.CollLocationTable.ColPlaceTypeID.ColumnName)
                {
                    // The row is reached through the focused node; a node without a
                    // CollLocationTableRow is left untouched.
                    DataRowView focusedRowView = tl.GetDataRecordByNode(tl.FocusedNode) as DataRowView;
                    if (focusedRowView == null)
                        return;
                    CollLocationTableRow row = focusedRowView.Row as CollLocationTableRow;
                    if (row == null)
                        return;
                    row.ValCategory = 0;
                }
            }
        }

        protected override void AfterInsert(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // After the base class adds the node, its row's ValCategory is set to 0, the same
            // value a cleared place type gets in treeList_ValidatingEditor.
            base.AfterInsert(node);
            DataRowView focusedRowView = treeList.GetDataRecordByNode(node) as DataRowView;
            if (focusedRowView == null)
                return;
            CollLocationTableRow row = focusedRowView.Row as CollLocationTableRow;
            if (row == null)
                return;
            row.ValCategory = 0;
        }

        void repCollCoordY_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                Int32 collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                string collName = UserCredDataSetRules.CollName(StaticDataSet.UserCred);

                // Posts any pending edit to the row first, so the calculator text and stored
                // coordinates read below include what the user just typed.
                treeList.PostEditor();
                DataRowView focusedRowView = treeList.GetDataRecordByNode(treeList.FocusedNode) as DataRowView;
                if (focusedRowView == null)
                    return;
                CollLocationTableRow collLocRow = focusedRowView.Row as CollLocationTableRow;
                if (collLocRow == null)
                    return;

                CollMapTableRow collMapRow = CollMapTableRules.GetCollMapData(dsCode, collId);
                // Without a map settings row for the collection neither button changes anything.
                if (collMapRow == null)
                    return;

                // Coord using coordinate calculator
                if (e.Button.Index == 0)
                {
                    using (CalcCoordForm calcForm = new CalcCoordForm())
                    {
                        calcForm.CoordText = Field.ToString(collLocRow.ValCoordCalc);
                        // Only a Yes result continues; any other result leaves the row unchanged.
                        if (calcForm.ShowDialog(this) != DialogResult.Yes)
                            return;

                        double[] latLon = calcForm.LatLon;
                        if (latLon != null)
                        {
                            // Missing datum falls back to value 1 and missing format to DMS.
                            // The map branch below repeats these defaults, so the two must be
                            // changed together or the calculator and the map will store
                            // coordinates differently.
                            GeoDatumType datum = (GeoDatumType)(Field.HasValue(collMapRow.ValGeoDatum) ? System.Convert.ToInt32(collMapRow.ValGeoDatum) : 1);
                            CoordFormatType format = (CoordFormatType)(Field.HasValue(collMapRow.ValCoordFormat) ? System.Convert.ToInt32(collMapRow.ValCoordFormat) : (Int32)CoordFormatType.DMS);

                            string[] coord = GeoCoord.Convert2Coord(latLon, datum, format);
                            // Only update when there is output
                            if (coord[0].Length > 0)
                            {
                                treeList.CloseEditor();
                                // Decimal-degree latitude and longitude are stored as the dialog
                                // returned them, whatever display format the collection uses.
                                collLocRow.ValCoordLatDD = latLon[0];
                                collLocRow.ValCoordLongDD = latLon[1];
                                // Skip UTM and MGRS
                                int offset = ((format == CoordFormatType.UTM || format == CoordFormatType.MGRS) ? 2 : 0);
                                // UTM and MGRS output puts the map X/Y pair at indexes 2
                                // and 3 of the converted array, so the first two entries are
                                // skipped; every other format reads them from indexes 0 and 1.
                                // Converting to either of those formats must therefore return at
                                // least four strings.
                                collLocRow.ValMapCoordX = coord[offset];
                                collLocRow.ValMapCoordY = coord[offset + 1];
                                // Unlike the map branch, this one also stores the calculator input
                                // text, which prefills the dialog the next time it opens for this
                                // row.
                                collLocRow.ValCoordCalc = calcForm.CoordText;
                                treeList.Refresh();
                            }
                        }
                    }
                }
                // Default
                else if (e.Button.Index == 1)
                {
                    // The wait cursor is reset by the finally block at the end, whichever way this
                    // branch exits.
                    Cursor.Current = Cursors.WaitCursor;

                    CollLocationTableRules.SetCoord(collLocRow, dsCode);

                    // A single map form is kept in mapForm and reused across presses; it is
                    // rebuilt only when missing or disposed, and Dispose releases it with this
                    // form.
                    if (mapForm == null || mapForm.IsDisposed)
                    {
                        mapForm = new GMapViewForm();
                        // Sized 50 pixels narrower and shorter than this form, so a 1000 x 700
                        // form gives a 950 x 650 map.
                        mapForm.Size = this.Size - new System.Drawing.Size(50, 50);
                    }
                    double[] posLatLon = new double[2];
                    // Case marker has been defined, then center
                    bool hasCoord = Field.HasValue(collLocRow.ValCoordLatDD) && Field.HasValue(collLocRow.ValCoordLongDD);
                    // When there is no marker, center with centerpoint
                    if (hasCoord)
                    {
                        posLatLon[0] = Convert.ToDouble(collLocRow.ValCoordLatDD);
                        posLatLon[1] = Convert.ToDouble(collLocRow.ValCoordLongDD);
                    }
                    else
                    {
                        posLatLon[0] = Convert.ToDouble(collMapRow.ValCenterLatDD);
                        posLatLon[1] = Convert.ToDouble(collMapRow.ValCenterLongDD);
                    }
                    string markerDesc = hasCoord ? Strings.MARKERDRAG : Strings.MARKERDRAGEMPTY;
                    // The same point is passed as the view centre and as the red pin, and the
                    // label stacks the collection name, place code and the text
                    // LangHandler.GetDefaultText returns for the place name on separate lines.
                    mapForm.SetSingleMarker(posLatLon[0], posLatLon[1],
                        markerDesc,
                        collName + "\n" + Field.ToString(collLocRow.ValPlaceCode) + "\n" + Field.ToString(LangHandler.GetDefaultText(collLocRow.ValPlaceName)),
                        Convert.ToInt32(collMapRow.ValMapType),
                        MarkerType.PinRed,  posLatLon[0], posLatLon[1],
                        Convert.ToInt32(collMapRow.ValDefaultZoom), true);
                    // Locations of the collection are looked up with the current place id and
                    // added as markers, using the location and item marker types from the map
                    // settings in that order.
                    DataSet locLookup = CodeDataSetRules.GetLocations(DbConfig.DbSettings, collId, collLocRow.ValPlaceID);
                    if (locLookup != null)
                    {
                        mapForm.SetMarkers(locLookup.Tables[0],new MarkerType[]{(MarkerType)collMapRow.ValMarkerTypeLoc,(MarkerType)collMapRow.ValMarkerTypeItem});
                    }
                    double[] result = mapForm.ShowAsPopup(this, true);
                    // On a null result from the popup the row is left unchanged.
                    if (result != null)
                    {
                        GeoDatumType datum = (GeoDatumType)(Field.HasValue(collMapRow.ValGeoDatum) ? System.Convert.ToInt32(collMapRow.ValGeoDatum) : 1);
                        CoordFormatType format = (CoordFormatType)(Field.HasValue(collMapRow.ValCoordFormat) ? (Int32)collMapRow.ValCoordFormat : (Int32)CoordFormatType.DMS);

                        string[] coord = GeoCoord.Convert2Coord(result, datum, format);
                        if (coord[0].Length > 0)
                        {
                            treeList.CloseEditor();
                            // Unlike the calculator branch, ValCoordCalc is not written here, so
                            // the row keeps its old calculator text.
                            collLocRow.ValCoordLatDD = result[0];
                            collLocRow.ValCoordLongDD = result[1];
                            // Skip UTM and MGRS
                            int offset = ((format == CoordFormatType.UTM || format == CoordFormatType.MGRS) ? 2 : 0);
                            collLocRow.ValMapCoordX = coord[offset];
                            collLocRow.ValMapCoordY = coord[offset + 1];
                            treeList.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in either branch is shown in the form's message panel with the full
                // exception text instead of being thrown on.
                ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public override object RetrieveData(string key)
        {
            // Only the CoordEnableNew key is answered; any other key gets null.
            switch (key)
            {
                case "CoordEnableNew":
                    Int32 collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                    DataTable table = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(this.treeList.DataSource);
                    // New coordinate entries are allowed only when the mapping type of the bound
                    // table for this collection is MappingTypeCollection.
                    if (codeRules.GetMappingType(dsCode, table.TableName, collId) == CodeDataSetRules.MappingTypeCollection)
                        return true;
                    return false;
                default:
                    return null;
            }
        }

        protected override void PrintList()
        {
            // Prints the tree with the system name and the heading label's current text.
            XtraPrinting.PrintComponent(this.treeList, SysConfig.Value.SystemName, this.lblHeading.Text, this, true);
        }

        /// <summary>
        /// The override has no body and does not call the base, so a refresh request does nothing
        /// on this form.
        /// </summary>
        protected override void RefreshData()
        {
        }


        protected override void codeRules_TableMappingsChanged(object sender, EventArgs e)
        {
            // Reruns ConfigColl so column visibility and coordinate input formats follow the new
            // mapping settings.
            ConfigColl();
        }

        /// <summary>
        /// Subscribed in the constructor and removed in Dispose, but does nothing when a table is
        /// reloaded.
        /// </summary>
        void codeRules_TableReloaded(object sender, Pellavo.Data.Rules.TableReloadedEventArgs e)
        {
        }

        #region ICollLocationFormPopup Members

        public CollLocationTable GetSelectedRows()
        {
            // Returns null when nothing is selected; otherwise a new CollLocationTable with copies
            // made by ImportRow, so changing the result does not touch dsCode.
            if (treeList.Selection.Count == 0)
                return null;
            CollLocationTable result = new CollLocationTable();
            // Nodes without a DataRowView or row are skipped, so a non-null result can still be
            // empty.
            foreach (TreeListNode node in treeList.Selection)
            {
                DataRowView focusedRowView = treeList.GetDataRecordByNode(node) as DataRowView;
                if (focusedRowView != null && focusedRowView.Row != null)
                    result.ImportRow(focusedRowView.Row);
            }
            return result;
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The static CodeDataSetRules events are removed first, because they would otherwise
            // keep this form referenced after disposal.
            if (disposing)
            {
                CodeDataSetRules.TableMappingsChanged -= new CodeDataSetRules.TableMappingsChangedEventHandler(codeRules_TableMappingsChanged);
                CodeDataSetRules.TableReloaded -= new CodeDataSetRules.TableReloadedEventHandler(codeRules_TableReloaded);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && mapForm != null)
            {
                mapForm.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the editors, columns and binding sources, binds the tree to bsCode with
        /// ValPlaceID as key and ValRelPlaceID as parent, and puts the editors in the repository
        /// the tree uses as ExternalRepository.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollLocationForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.ColValInactive = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repCategory = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.ilSmall = new DevExpress.Utils.ImageCollection(this.components);
            this.repLocationType = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsLocType = new System.Windows.Forms.BindingSource(this.components);
            this.repItemType = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsItemType = new System.Windows.Forms.BindingSource(this.components);
            this.repLocNote = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repLocAzimCoordX = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repCollCoordY = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.repositoryItemPersistent = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repLocMap = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
            this.repLocPublish = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.ilLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.repLang = new Caltevan.XtraEditors.RepositoryItemLangEdit();
            this.ColPlaceID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColPlaceOwner = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColValCategory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColPlaceCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColPlaceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColValFullDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColValPlaceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColValMapRef = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColValNote = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColValMapCoordX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColValMapCoordY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColValCoordLongDD = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColValCoordLatDD = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColValMapPublish = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColDisplayPosX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColDisplayPosY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColValCoordCalc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColDisplayPosCoordY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColImages = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColValNoteI = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.headerPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLocType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocAzimCoordX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCollCoordY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocPublish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLang)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("treeList.Appearance.Empty.BackColor")));
            this.treeList.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("treeList.Appearance.Empty.BackColor2")));
            this.treeList.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("treeList.Appearance.Empty.GradientMode")));
            this.treeList.Appearance.Empty.Options.UseBackColor = true;
            this.treeList.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("treeList.Appearance.HorzLine.BackColor")));
            this.treeList.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeList.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("treeList.Appearance.VertLine.BackColor")));
            this.treeList.Appearance.VertLine.Options.UseBackColor = true;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.ColPlaceID,
            this.ColPlaceOwner,
            this.ColValCategory,
            this.ColPlaceCode,
            this.ColPlaceName,
            this.ColValFullDescription,
            this.ColImages,
            this.ColValPlaceName,
            this.ColValMapRef,
            this.ColValMapCoordX,
            this.ColValMapCoordY,
            this.ColValCoordLongDD,
            this.ColValCoordLatDD,
            this.ColValNote,
            this.ColValMapPublish,
            this.ColValInactive,
            this.ColValNoteI,
            this.ColDisplayPosX,
            this.ColDisplayPosY,
            this.ColValCoordCalc,
            this.ColDisplayPosCoordY});
            this.treeList.DataSource = this.bsCode;
            this.treeList.ExternalRepository = this.repositoryItemPersistent;
            this.treeList.KeyFieldName = "ValPlaceID";
            this.treeList.OptionsBehavior.AutoNodeHeight = false;
            this.treeList.OptionsBehavior.DragNodes = true;
            this.treeList.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList.OptionsBehavior.UseTabKey = true;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.OptionsSelection.MultiSelect = true;
            this.treeList.ParentFieldName = "ValRelPlaceID";
            resources.ApplyResources(this.treeList, "treeList");
            // 
            // bsCode
            // 
            this.bsCode.DataMember = "CollLocation";
            this.bsCode.DataSource = this.dsCode;
            // 
            // headerPanel1
            // 
            resources.ApplyResources(this.headerPanel1, "headerPanel1");
            // 
            // ColValInactive
            // 
            resources.ApplyResources(this.ColValInactive, "ColValInactive");
            this.ColValInactive.ColumnEdit = this.repCategory;
            this.ColValInactive.FieldName = "ValInactive";
            this.ColValInactive.Name = "ColValInactive";
            this.ColValInactive.Tag = "RowStatus";
            // 
            // repCategory
            // 
            resources.ApplyResources(this.repCategory, "repCategory");
            this.repCategory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repCategory.Buttons"))))});
            this.repCategory.ImmediatePopup = true;
            this.repCategory.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repCategory.Items"), resources.GetObject("repCategory.Items1"), ((int)(resources.GetObject("repCategory.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repCategory.Items3"), resources.GetObject("repCategory.Items4"), ((int)(resources.GetObject("repCategory.Items5"))))});
            this.repCategory.Name = "repCategory";
            this.repCategory.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repCategory.SmallImages = this.ilSmall;
            // 
            // ilSmall
            // 
            resources.ApplyResources(this.ilSmall, "ilSmall");
            this.ilSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilSmall.ImageStream")));
            // 
            // repLocationType
            // 
            resources.ApplyResources(this.repLocationType, "repLocationType");
            this.repLocationType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repLocationType.Buttons"))))});
            this.repLocationType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repLocationType.Columns"), resources.GetString("repLocationType.Columns1"), ((int)(resources.GetObject("repLocationType.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repLocationType.Columns3"))), resources.GetString("repLocationType.Columns4"), ((bool)(resources.GetObject("repLocationType.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repLocationType.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repLocationType.Columns7")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repLocationType.Columns8"), resources.GetString("repLocationType.Columns9"))});
            this.repLocationType.DataSource = this.bsLocType;
            this.repLocationType.DisplayMember = "CollLocTypeName";
            this.repLocationType.DropDownRows = 10;
            this.repLocationType.Name = "repLocationType";
            this.repLocationType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repLocationType.ValueMember = "CollLocTypeID";
            // 
            // bsLocType
            // 
            this.bsLocType.DataMember = "CollLocationType";
            this.bsLocType.DataSource = this.dsCode;
            // 
            // repItemType
            // 
            resources.ApplyResources(this.repItemType, "repItemType");
            this.repItemType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemType.Buttons"))))});
            this.repItemType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repItemType.Columns"), resources.GetString("repItemType.Columns1"), ((int)(resources.GetObject("repItemType.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repItemType.Columns3"))), resources.GetString("repItemType.Columns4"), ((bool)(resources.GetObject("repItemType.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repItemType.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repItemType.Columns7"), resources.GetString("repItemType.Columns8"), ((int)(resources.GetObject("repItemType.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repItemType.Columns10"))), resources.GetString("repItemType.Columns11"), ((bool)(resources.GetObject("repItemType.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repItemType.Columns13"))))});
            this.repItemType.DataSource = this.bsItemType;
            this.repItemType.DisplayMember = "CollItemTypeName";
            this.repItemType.Name = "repItemType";
            this.repItemType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repItemType.ValueMember = "CollItemTypeID";
            // 
            // bsItemType
            // 
            this.bsItemType.DataMember = "CollItemType01";
            this.bsItemType.DataSource = this.dsCode;
            // 
            // repLocNote
            // 
            this.repLocNote.AcceptsTab = false;
            this.repLocNote.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repLocNote.Buttons"))))});
            this.repLocNote.Name = "repLocNote";
            this.repLocNote.PopupFormSize = new System.Drawing.Size(600, 200);
            this.repLocNote.ShowIcon = false;
            // 
            // repLocAzimCoordX
            // 
            this.repLocAzimCoordX.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repLocAzimCoordX.InputData = Caltevan.XtraEditors.InputData.Number;
            this.repLocAzimCoordX.Name = "repLocAzimCoordX";
            // 
            // repCollCoordY
            // 
            resources.ApplyResources(this.repCollCoordY, "repCollCoordY");
            this.repCollCoordY.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repCollCoordY.Buttons"))), resources.GetString("repCollCoordY.Buttons1"), ((int)(resources.GetObject("repCollCoordY.Buttons2"))), ((bool)(resources.GetObject("repCollCoordY.Buttons3"))), ((bool)(resources.GetObject("repCollCoordY.Buttons4"))), ((bool)(resources.GetObject("repCollCoordY.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repCollCoordY.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repCollCoordY.Buttons7"), null, null, ((bool)(resources.GetObject("repCollCoordY.Buttons8")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repCollCoordY.Buttons9"))), resources.GetString("repCollCoordY.Buttons10"), ((int)(resources.GetObject("repCollCoordY.Buttons11"))), ((bool)(resources.GetObject("repCollCoordY.Buttons12"))), ((bool)(resources.GetObject("repCollCoordY.Buttons13"))), ((bool)(resources.GetObject("repCollCoordY.Buttons14"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repCollCoordY.Buttons15"))), global::ImageResources.GetMapImage(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("repCollCoordY.Buttons16"), null, null, ((bool)(resources.GetObject("repCollCoordY.Buttons17"))))});
            this.repCollCoordY.InputData = Caltevan.XtraEditors.InputData.Number;
            this.repCollCoordY.Name = "repCollCoordY";
            // 
            // repositoryItemPersistent
            // 
            this.repositoryItemPersistent.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repLocNote,
            this.repLocAzimCoordX,
            this.repItemType,
            this.repCollCoordY,
            this.repLocationType,
            this.repLocMap,
            this.repCategory,
            this.repLocPublish,
            this.repLang});
            // 
            // repLocMap
            // 
            resources.ApplyResources(this.repLocMap, "repLocMap");
            this.repLocMap.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repLocMap.Buttons"))))});
            this.repLocMap.DropDownRows = 20;
            this.repLocMap.ImmediatePopup = true;
            this.repLocMap.Name = "repLocMap";
            this.repLocMap.PopupFormSize = new System.Drawing.Size(200, 0);
            this.repLocMap.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // repLocPublish
            // 
            resources.ApplyResources(this.repLocPublish, "repLocPublish");
            this.repLocPublish.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repLocPublish.Buttons"))))});
            this.repLocPublish.ImmediatePopup = true;
            this.repLocPublish.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repLocPublish.Items"), resources.GetObject("repLocPublish.Items1"), ((int)(resources.GetObject("repLocPublish.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repLocPublish.Items3"), resources.GetObject("repLocPublish.Items4"), ((int)(resources.GetObject("repLocPublish.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("repLocPublish.Items6"), resources.GetObject("repLocPublish.Items7"), ((int)(resources.GetObject("repLocPublish.Items8"))))});
            this.repLocPublish.Name = "repLocPublish";
            this.repLocPublish.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repLocPublish.SmallImages = this.ilLarge;
            // 
            // ilLarge
            // 
            resources.ApplyResources(this.ilLarge, "ilLarge");
            this.ilLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilLarge.ImageStream")));
            // 
            // repLang
            // 
            resources.ApplyResources(this.repLang, "repLang");
            this.repLang.Name = "repLang";
            // 
            // ColPlaceID
            // 
            resources.ApplyResources(this.ColPlaceID, "ColPlaceID");
            this.ColPlaceID.FieldName = "ValPlaceID";
            this.ColPlaceID.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColPlaceID.Name = "ColPlaceID";
            // 
            // ColPlaceOwner
            // 
            resources.ApplyResources(this.ColPlaceOwner, "ColPlaceOwner");
            this.ColPlaceOwner.FieldName = "ValRelPlaceID";
            this.ColPlaceOwner.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColPlaceOwner.Name = "ColPlaceOwner";
            // 
            // ColValCategory
            // 
            resources.ApplyResources(this.ColValCategory, "ColValCategory");
            this.ColValCategory.FieldName = "ValCategory";
            this.ColValCategory.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColValCategory.Name = "ColValCategory";
            // 
            // ColPlaceCode
            // 
            resources.ApplyResources(this.ColPlaceCode, "ColPlaceCode");
            this.ColPlaceCode.FieldName = "ValPlaceCode";
            this.ColPlaceCode.Name = "ColPlaceCode";
            // 
            // ColPlaceName
            // 
            resources.ApplyResources(this.ColPlaceName, "ColPlaceName");
            this.ColPlaceName.ColumnEdit = this.repLang;
            this.ColPlaceName.FieldName = "ValPlaceName";
            this.ColPlaceName.Name = "ColPlaceName";
            // 
            // ColValFullDescription
            // 
            resources.ApplyResources(this.ColValFullDescription, "ColValFullDescription");
            this.ColValFullDescription.FieldName = "ValFullDescription";
            this.ColValFullDescription.Name = "ColValFullDescription";
            this.ColValFullDescription.OptionsColumn.ReadOnly = true;
            // 
            // ColValPlaceName
            // 
            resources.ApplyResources(this.ColValPlaceName, "ColValPlaceName");
            this.ColValPlaceName.ColumnEdit = this.repLocMap;
            this.ColValPlaceName.FieldName = "ValMapRef";
            this.ColValPlaceName.Name = "ColValPlaceName";
            // 
            // ColValMapRef
            // 
            resources.ApplyResources(this.ColValMapRef, "ColValMapRef");
            this.ColValMapRef.ColumnEdit = this.repItemType;
            this.ColValMapRef.FieldName = "CollItemTypeID";
            this.ColValMapRef.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColValMapRef.Name = "ColValMapRef";
            // 
            // ColValNote
            // 
            resources.ApplyResources(this.ColValNote, "ColValNote");
            this.ColValNote.ColumnEdit = this.repLocNote;
            this.ColValNote.FieldName = "ValNote";
            this.ColValNote.Name = "ColValNote";
            // 
            // ColValMapCoordX
            // 
            resources.ApplyResources(this.ColValMapCoordX, "ColValMapCoordX");
            this.ColValMapCoordX.ColumnEdit = this.repLocAzimCoordX;
            this.ColValMapCoordX.FieldName = "ValMapCoordX";
            this.ColValMapCoordX.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColValMapCoordX.Name = "ColValMapCoordX";
            // 
            // ColValMapCoordY
            // 
            resources.ApplyResources(this.ColValMapCoordY, "ColValMapCoordY");
            this.ColValMapCoordY.ColumnEdit = this.repCollCoordY;
            this.ColValMapCoordY.FieldName = "ValMapCoordY";
            this.ColValMapCoordY.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColValMapCoordY.Name = "ColValMapCoordY";
            // 
            // ColValCoordLongDD
            // 
            resources.ApplyResources(this.ColValCoordLongDD, "ColValCoordLongDD");
            this.ColValCoordLongDD.FieldName = "ValCoordLongDD";
            this.ColValCoordLongDD.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColValCoordLongDD.Name = "ColValCoordLongDD";
            // 
            // ColValCoordLatDD
            // 
            resources.ApplyResources(this.ColValCoordLatDD, "ColValCoordLatDD");
            this.ColValCoordLatDD.FieldName = "ValCoordLatDD";
            this.ColValCoordLatDD.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColValCoordLatDD.Name = "ColValCoordLatDD";
            // 
            // ColValMapPublish
            // 
            resources.ApplyResources(this.ColValMapPublish, "ColValMapPublish");
            this.ColValMapPublish.ColumnEdit = this.repLocPublish;
            this.ColValMapPublish.FieldName = "ValMapPublish";
            this.ColValMapPublish.Name = "ColValMapPublish";
            // 
            // ColDisplayPosX
            // 
            resources.ApplyResources(this.ColDisplayPosX, "ColDisplayPosX");
            this.ColDisplayPosX.FieldName = "DisplayPosX";
            this.ColDisplayPosX.Name = "ColDisplayPosX";
            // 
            // ColDisplayPosY
            // 
            resources.ApplyResources(this.ColDisplayPosY, "ColDisplayPosY");
            this.ColDisplayPosY.FieldName = "DisplayPosY";
            this.ColDisplayPosY.Format.FormatString = "P";
            this.ColDisplayPosY.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ColDisplayPosY.Name = "ColDisplayPosY";
            // 
            // ColValCoordCalc
            // 
            resources.ApplyResources(this.ColValCoordCalc, "ColValCoordCalc");
            this.ColValCoordCalc.FieldName = "ValCoordCalc";
            this.ColValCoordCalc.Name = "ColValCoordCalc";
            // 
            // ColDisplayPosCoordY
            // 
            resources.ApplyResources(this.ColDisplayPosCoordY, "ColDisplayPosCoordY");
            this.ColDisplayPosCoordY.FieldName = "DisplayPosCoordY";
            this.ColDisplayPosCoordY.Format.FormatString = "P";
            this.ColDisplayPosCoordY.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ColDisplayPosCoordY.Name = "ColDisplayPosCoordY";
            // 
            // ColImages
            // 
            resources.ApplyResources(this.ColImages, "ColImages");
            this.ColImages.ColumnEdit = this.repLocationType;
            this.ColImages.FieldName = "CollLocTypeID";
            this.ColImages.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColImages.Name = "ColImages";
            this.ColImages.Tag = "ValMapRefType";
            // 
            // ColValNoteI
            // 
            resources.ApplyResources(this.ColValNoteI, "ColValNoteI");
            this.ColValNoteI.FieldName = "ValNoteI";
            this.ColValNoteI.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColValNoteI.Name = "ColValNoteI";
            // 
            // CollLocationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CollLocationForm";
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.headerPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocAzimCoordX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCollCoordY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLocPublish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repLang)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repLocNote;
        /// <summary>
        /// Editor of the map X column; ConfigColl sets its input format, and repCollCoordY copies
        /// it.
        /// </summary>
        private Caltevan.XtraEditors.RepositoryItemInputEdit repLocAzimCoordX;
        private DevExpress.XtraEditors.Repository.PersistentRepository repositoryItemPersistent;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repItemType;
        /// <summary>
        /// Editor of the map Y column: button 0 opens the calculator and button 1 the map, both
        /// handled in repCollCoordY_ButtonPressed, with their state set per cell in
        /// treeList_CustomNodeCellEdit.
        /// </summary>
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repCollCoordY;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repLocationType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColPlaceID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColPlaceOwner;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValCategory;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColPlaceCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColPlaceName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValFullDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValPlaceName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValMapRef;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValNote;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValMapCoordX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValMapCoordY;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValCoordLongDD;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValCoordLatDD;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValMapPublish;
        /// <summary>
        /// Column of ValInactive; its value decides the node back colour in treeList_NodeCellStyle.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValInactive;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColDisplayPosX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColDisplayPosY;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValCoordCalc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColDisplayPosCoordY;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColImages;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ColValNoteI;
        /// <summary>
        /// Editor of the ValMapRef column; its items are reloaded from the database each time its
        /// popup opens.
        /// </summary>
        private Caltevan.XtraEditors.RepositoryItemComboBoxEx repLocMap;
        private DevExpress.Utils.ImageCollection ilLarge;
        private DevExpress.Utils.ImageCollection ilSmall;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repLocPublish;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repCategory;
        private Caltevan.XtraEditors.RepositoryItemLangEdit repLang;
        #endregion
    }
}
