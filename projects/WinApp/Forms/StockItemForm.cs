/*
 * Pairs a multi-select grid of stock item search results, bound to _dsView, with a vertical grid
 * that edits the single stock item row held in _dsStock. The constructor wires editor buttons to
 * popup lookup forms. Each popup form is created on first use, and the key of the row the user
 * picks is written back into the editor. The taxon and locality lookups refill their tables from
 * the database as the user types. OnLoad replaces the store code data with the shared instance,
 * prepares an empty edit row and applies the collection-based filters, in that order. Grid rows
 * can have their status changed in bulk, and the IPEN button either links one collection object to
 * the current item or stores one new stock item per selected object with the shared field values
 * copied.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Caltevan.Windows.Forms;
using Caltevan.Data.Rules;
using Caltevan.XtraEditors;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using Action = Caltevan.Windows.Forms.Action;

namespace WinApp.Forms
{
    /// <summary>
    /// Form för vy "Samlingsförteckning".
    /// </summary>
    /// <remarks>
    /// Denna formHanterar olika sätt att visa, redigera mm data i tabellerna
    /// 
    /// vStockItem01
    /// StockItemTable + editTables
    /// </remarks>
    public class StockItemForm : BaseGridSplitForm {

        /// <summary>
        /// These six popup forms start as null. Each button handler creates its form on first
        /// press, sizes it 50 pixels smaller than this form in both directions and reuses it
        /// afterwards. Dispose releases any that were created.
        /// </summary>
        private TaxaForm _form_Taxa;
        private StoreConfigForm _form_StoreConfig;
        private StockMaterialForm _form_Material;
        private StockItemTypeForm _form_StockItemType;
        private StockLocalityForm _form_Locality;
        private ChildForm _form_collObject;

        private System.ComponentModel.IContainer components;
        private BindingSource _viewStockItemBind;
        /// <summary>
        /// Search results shown in the left grid through _viewStockItemBind. UpdateSelectedRows
        /// refreshes single rows in it, while TableMappingsChanged and the multi-object branch of
        /// IPENnr_Pressed clear it completely.
        /// </summary>
        private StoreStockSeekDataSet _dsView;
        private DevExpress.XtraGrid.Columns.GridColumn _gridColStock;
        private DevExpress.XtraGrid.Columns.GridColumn _gridColTaxonID;
        private DevExpress.XtraGrid.Columns.GridColumn _gridColTaxonName;
        private DevExpress.XtraGrid.Columns.GridColumn _gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn _gridColSortType;
        private DevExpress.XtraGrid.Columns.GridColumn _gridColLocality;
        private DevExpress.XtraGrid.Columns.GridColumn _gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn _gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn _gridColStockType;
        private DevExpress.XtraGrid.Columns.GridColumn _gridColMarkType;
        private DevExpress.XtraGrid.Columns.GridColumn _StatusCol;
        private BindingSource _stockItemBind;
        /// <summary>
        /// Dataset behind the vertical grid through _stockItemBind. StockItemTable row 0 is the row
        /// being edited. TaxonName01View and StockLocalityTable hold the rows the taxon and
        /// locality lookup editors display, and several handlers load into them.
        /// </summary>
        private StoreStockDataSet _dsStock;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _rowStock;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _rowStore;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _rowTaxon;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _editorRow4;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _rowIPEN;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _rowLocality;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _rowCollector;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _rowMemo;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _editorRow9;
        /// <summary>
        /// OnLoad replaces this instance with StaticDataSet.StoreCode and rebinds the binding
        /// sources. After load, the store, stock type and material lookups read the shared store
        /// code data.
        /// </summary>
        private StoreCodeDataSet _dsCode2;
        private DevExpress.XtraEditors.Repository.PersistentRepository _persistentRepository;
        private RepositoryItemLookDynEdit _TaxonIDCol;
        private BindingSource _taxonNameBind;
        private RepositoryItemLookDynEdit _LocalityCol;
        private BindingSource _viewInstitutionBind;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow _multiRowStatus;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow _multiRow2;
        private RepositoryItemImageComboBoxEx _StatusEdit;
        private RepositoryItemLookDynEdit _StockItemType;
        private RepositoryItemLookDynEdit _CollMaterial;
        private RepositoryItemLookDynEdit _Locality;
        private RepositoryItemInputEdit _inputEdit3;
        private RepositoryItemInputEdit _inputEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit _memoEdit;
        private DevExpress.Utils.ImageCollection _statusImages;
        private BindingSource _viewStockTypeBind;
        private BindingSource _viewMaterialBind;
        private RepositoryItemInputEdit _inputEdit2;
        private RepositoryItemButtonInputEdit _IPENCreate;
        private RepositoryItemComboBoxEx _collectorCol;
        private BindingSource _localityBind;
        private RepositoryItemButtonInputEdit _IPENnr;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _rowAccInfo;
        private ComboBoxEditEx cbBackType;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow vertBandTvist;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow _multiRowTypeMaterial;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow vertBandQuant;
        private DevExpress.XtraGrid.Columns.GridColumn _gridColumn12;
        private ActionList _actionList;
        private Action _actLockFlag;
        private Action _actSelRow;
        private SimpleButton _btnSelRow;
        private ContextMenuStrip mnuPopup;
        private Action _actLock;
        private Action _actUnlock;
        private ToolStripMenuItem _mnuLock;
        private ToolStripMenuItem _mnuUnlock;
        private Action _actIPEN;
        private ToolStripMenuItem _mnuIPEN;
        private BindingSource _viewCodeList14Bind;
        private BindingSource _viewCodeList9Bind;
        private RepositoryItemLookDynEdit _codeList14Edit;
        private RepositoryItemLookDynEdit _codeList9Edit;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow _multiRow14;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow _multiRowIPEN;
        private RepositoryItemInputEdit _inputEditReadOnly;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow _multiRowProject;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties _propStatus;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties _prop2;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties _propIPEN;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties _propCodeList9;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties _propStockType;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties _propMaterial;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties _prop7;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties _propCodeList14;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties _prop9;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties _propProject;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties _prop11;
        private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties _prop12;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit _accnoFull;
        private RepositoryItemInputEdit _inputEdit1;
        private RepositoryItemLookDynEdit _projectEdit;
        private BindingSource _viewProjectBind;
        private RepositoryItemButtonInputEdit _cbBackPrimaryLabel;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow _rowUrl;

        /// <summary>
        /// Rules object for the stock dataset. It prepares empty and kept rows, seeks and stores
        /// rows, and builds the full text. UpdateSelectedRows and IPENnr_Pressed also use it on
        /// their own separate datasets.
        /// </summary>
        private StoreStockDataSetRules _theDataSetRules = new StoreStockDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
        private StoreCodeDataSetRules _storeCodeRules = new StoreCodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
        /// <summary>
        /// Scratch dataset for collection object lookups. FindObjectByNumberOrID clears it on every
        /// call, so a row returned earlier is no longer in the table after the next search. Read
        /// its values before searching again.
        /// </summary>
        private CollectionDataSet _dsTempIPEN = new CollectionDataSet();

        public StockItemForm() {
            InitializeComponent();

            // Set after InitializeComponent, so this width replaces any value from the layout
            // code.
            vertGrid.RowHeaderWidth = 85;

            // scaling
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
            Utility.SetToolbarHeight(this, mnuPopup, false);

            // edit lookup
            _Locality.FillLookUpTable += FillLocalityTable;
            // lu_EditValueChanged turns the taxon editor value into the TaxonID stored in the edit
            // row.
            _TaxonIDCol.EditValueChanged += new System.EventHandler(lu_EditValueChanged);
            _Locality.ButtonPressed += LocalityUpdate_Pressed;

            // Button index 1 is the second, plain button added to this editor in
            // InitializeComponent. It opens the store configuration form with the current value. A
            // returned row puts its StoreID into the editor; a null result leaves the value
            // unchanged. Errors are shown as a system error, and the cursor is restored in every
            // case.
            _LocalityCol.ButtonPressed += (object sender, ButtonPressedEventArgs e) => {
                try {
                    if (e.Button.Index == 1) {
                        Cursor.Current = Cursors.WaitCursor;

                        BaseEdit edit = sender as BaseEdit;
                        if (_form_StoreConfig == null) {
                            _form_StoreConfig = new StoreConfigForm();
                            _form_StoreConfig.Size = this.Size - new Size(50, 50);
                        }
                        StoreConfigTableRow row = _form_StoreConfig.ShowAsPopup(this, edit.EditValue) as StoreConfigTableRow;

                        if (row != null)
                            edit.EditValue = row.ValStoreID;
                    }
                }
                catch (Exception ex) { ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString()); }
                finally { Cursor.Current = Cursors.Default; }
            };

            // The stock item type, material and taxon buttons follow the same pattern: index 1
            // opens a popup form and writes the chosen key back into the editor.
            _StockItemType.ButtonPressed += StockItemType_Pressed;

            _CollMaterial.ButtonPressed += CollMaterial_Pressed;

            // FillAutoDetTable reloads TaxonName01View from the database for the text typed into
            // the taxon editor.
            _TaxonIDCol.FillLookUpTable += FillAutoDetTable;

            // knapp
            _TaxonIDCol.ButtonPressed += TaxonIDCol_Pressed;

            // combolistcollector
            _collectorCol.QueryPopUp += fillCollectors;
            // The second collector button replaces collector values across the table through
            // Utility.ReplaceValues, which gets fillCollectors to rebuild the list. It returns
            // silently without update access, even though ConfigCollLists already enables the
            // button by role.
            _collectorCol.ButtonPressed += (object sender, ButtonPressedEventArgs e) => {
                if (e.Button.Index == 1) {
                    // check access
                    if (UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.UpdateAccess) == false)
                        return;

                    ComboBoxEdit edit = sender as ComboBoxEdit;
                    StockItemTable tbl = _dsStock.StockItemTable;
                    // Nothing to replace when no edit row exists.
                    if (tbl.Count == 0) return;
                    Utility.ReplaceValues(edit, tbl.TableName, tbl.ColCollector.ColumnName, fillCollectors, this);
                }
            };

            // skapa ipennummer
            _IPENCreate.ButtonPressed += IPENCreate_Pressed;

            // accinfo
            _accnoFull.ButtonPressed += AccInfo_Pressed;

            // fulltext
            editFullText.EditValueChanged += FullText_EditValueChanged;

            // ipennr
            _IPENnr.ButtonPressed += IPENnr_Pressed;
            // Validation resolves the typed number to a collection object. If the text is not
            // empty and no object matches, validation is cancelled and focus stays in the editor.
            _IPENnr.Validating += IPENnr_Validating;

            // filterlistkontroll
            cbBackType.SelectedIndexChanged += TypeFilter_ItemChanged;

            // bakgrundsfärgning
            gridView.RowStyle += GridView_RowStyle;
            // When more than one row is selected, the detail grid is cleared instead of keeping
            // one of them loaded. GetData applies the same rule.
            gridView.SelectionChanged += GridView_SelectionChanged;
            // Only the first button of the URL editor acts. It opens the editor text as a URL, and
            // an empty text does nothing.
            _cbBackPrimaryLabel.ButtonPressed += (object e, ButtonPressedEventArgs args) => {
                try {
                    ButtonEdit b = (ButtonEdit)e;
                    if (args.Button.Equals(b.Properties.Buttons[0])) {
                        string url = Field.ToString(b.EditValue);
                        if (url.Length > 0)
                            Utility.OpenURL(url);
                    }
                }
                catch (Exception ex) { ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString()); }
            };

            // uppdatera sorteringsmöjlighet om taxonomin ändras
            CodeDataSetRules.TableMappingsChanged += TableMappingsChanged;
            // The event is reached through the class name, so it is static and its subscriber list
            // would keep this form alive. The handler is therefore removed when the form is
            // disposed.
            Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= TableMappingsChanged; };

        }

        // ----------------------------------------------------------------------

        protected override void OnLoad(EventArgs e) {

            // koppla detaildataset med ytterligare regler
            SetDetailRules(_theDataSetRules);

            // visa bandform
            SplitProportion = 0.55f;

            // The detail rules and split proportion are assigned before base.OnLoad. The code data
            // swap, data preparation and filters below run after it.
            base.OnLoad(e);

            // sätt upp codeds
            _dsCode2 = StaticDataSet.StoreCode;
            // _dsCode2 has just been pointed at the shared StoreCode dataset, so the binding
            // sources still attached to the old instances are rebound. After that, the lookups
            // read the shared data.
            DataBinding.RebindBindingSource(components, dsCode);
            DataBinding.RebindBindingSource(components, _dsCode2);

            // skapa data
            _theDataSetRules.PrepareData(_dsStock, false);

            // lägg upp reglister
            Utility.FillEnumComboBox<StockStatusType>(_StatusEdit, true);
            // This fills the grouping combo and selects index 3. The SelectedIndexChanged handler
            // wired in the constructor then groups the grid by both the mark type and sort type
            // columns.
            ConfigFilterList();

            // anpassa lookup-filter till ev inloggad samling
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // Store lookup rows are restricted to the logged-in user's collection.
            // TableMappingsChanged applies the same filter again.
            _viewInstitutionBind.Filter = StoreCodeDataSetRules.StoreIDFilter(_dsCode2, collID);

            // visa upp ev nycklar sist i datan
            ClearKeepVisible = true;

            // The code list filters and collector button depend on the user's collection and role,
            // so they are set once the code data is in place.
            ConfigColl();

            EnableActions = true;
            // EnableActions is turned on before the key row gets focus, so the action Update
            // handlers start running for the prepared row.
            FocusDataKeyRow();
        }

        /// <summary>
        /// Called from OnLoad and again from TableMappingsChanged. It reapplies the
        /// collection-dependent filters and then the role-dependent collector button state.
        /// </summary>
        protected void ConfigColl() {
            ConfigCodeLists();
            ConfigCollLists();
        }

        /// <summary>
        /// Sätt upp eller återkoppla regler beroende på inspärrningar
        /// och ev inloggad anknytning
        /// </summary>
        protected void ConfigCodeLists() {

            // The user's collection ID selects which code list entries the two lookups offer.
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

            // listtypsfilter
            _viewCodeList14Bind.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.MaterialType, collID);
            // The code list 14 lookup shows MaterialType entries and the code list 9 lookup shows
            // StockType entries. Both are sorted by the SortSeq column. The project lookup is only
            // sorted by name, not filtered.
            _viewCodeList14Bind.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;

            _viewCodeList9Bind.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.StockType, collID);
            _viewCodeList9Bind.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;
            _viewProjectBind.Sort = dsCode.ProjectTable.ColProjectName.ColumnName;
        }

        /// <summary>
        /// Kontrollera vilka knappar som kan synas för användaren (ferska detta).
        /// </summary>
        private void ConfigCollLists() {

            // With update access, the collector combo's replace button is enabled. The button
            // handler checks the same role again before acting.
            bool userInRole = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.UpdateAccess);

            Utility.EnableReplaceCombo(_collectorCol, userInRole);
        }

        // ---------------------------------------------------------------------------
        // Visa formen som ett popup-fönster

        /// <summary>
        /// Visa formen i modalt läge.
        /// </summary>
        /// <param name="owner">Ägarfönster</param>
        /// <param name="datakey">Datanyckel.</param>
        /// <returns>DataRow|null.</returns>
        public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata) {
            // Groups are collapsed before the modal display, so the grid opens showing group rows
            // rather than every expanded row.
            gridView.CollapseAllGroups();
            return base.ShowAsPopup(owner, datakey, returndata);
        }

        // -----------------------------------------------------
        // Track and Trace

        public override bool HasDataChanges(DataTable dt) {

            // Seven shared fields (store, stock type, material type, collector, collection date,
            // provenance and project) are held aside when Field.HasChanged reports them changed.
            // They are blanked while DataSetRules.HasChanges runs and then written back. Because
            // HasChanges runs while those fields are DBNull, its result does not reflect their new
            // values.
            StockItemTableRow rowData = CurrentRow() as StockItemTableRow;

            // checka bort kontrollfältens inblick i datan
            object
                objStore = Field.HasChanged(rowData, rowData.Table.ColStoreID) ? rowData.ValStoreID : null,
                objStockType = Field.HasChanged(rowData, rowData.Table.ColStockTypeID) ? rowData.ValStockTypeID : null,
                objMatType = Field.HasChanged(rowData, rowData.Table.ColMatTypeID) ? rowData.ValMatTypeID : null,
                objCollector = Field.HasChanged(rowData, rowData.Table.ColCollector) ? rowData.ValCollector : null,
                objCollDate = Field.HasChanged(rowData, rowData.Table.ColCollDate) ? rowData.ValCollDate : null,
                objProvenance = Field.HasChanged(rowData, rowData.Table.ColProvenanceID) ? rowData.ValProvenanceID : null,
                objProject = Field.HasChanged(rowData, rowData.Table.ColProjectID) ? rowData.ValProjectID : null;

            // A non-null holder means the field was marked changed. Only those fields are blanked.
            if (objStore != null) rowData.ValStoreID = Convert.DBNull;
            if (objStockType != null) rowData.ValStockTypeID = Convert.DBNull;
            if (objMatType != null) rowData.ValMatTypeID = Convert.DBNull;
            if (objCollector != null) rowData.ValCollector = Convert.DBNull;
            if (objCollDate != null) rowData.ValCollDate = Convert.DBNull;
            if (objProvenance != null) rowData.ValProvenanceID = Convert.DBNull;
            if (objProject != null) rowData.ValProjectID = Convert.DBNull;

            bool hasChanges = DataSetRules.HasChanges(dt, true);

            // The current row is fetched again after HasChanges, and the held values are restored
            // onto that row.
            rowData = CurrentRow() as StockItemTableRow;

            if (objStore != null) rowData.ValStoreID = objStore;
            if (objStockType != null) rowData.ValStockTypeID = objStockType;
            if (objMatType != null) rowData.ValMatTypeID = objMatType;
            if (objCollector != null) rowData.ValCollector = objCollector;
            if (objCollDate != null) rowData.ValCollDate = objCollDate;
            if (objProvenance != null) rowData.ValProvenanceID = objProvenance;
            if (objProject != null) rowData.ValProjectID = objProject;

            return hasChanges;
        }

        /// <summary>
        /// Rensa data med nyckelfält kvar.
        /// </summary>
        protected override void ClearKeepData() {
            // PrepareKeepData works on the dataset behind whatever table the vertical grid
            // currently shows. It is called with true, and then any status message is cleared.
            DataTable data = DataBinding.CurrentDataTable(vertGrid.DataSource);
            _theDataSetRules.PrepareKeepData(data.DataSet, true);
            ShowMessage();
        }

        /// <summary>
        /// Repetera data.
        /// </summary>
        protected override void RepeatData() {
            // A new entry is made from the current one. Row 0's values are copied, the dataset is
            // emptied and prepared, the values are pasted back, and the identity and object-linked
            // fields are blanked. For example, store, stock type, material, collector, dates and
            // project carry over to the new entry, while StockID, StockNo, TaxonID and ObjectID
            // start empty.
            try {
                // spara nycklar + navigeringsegenskaper med mera
                object[] objArray = _dsStock.StockItemTable[0].ItemArray;
                // The taxon name and locality tables are kept, so the lookup editors can still
                // show names for the copied locality and other looked-up values.
                foreach (DataTable dt in _dsStock.Tables)
                    if (
                        !dt.TableName.Equals(_dsStock.TaxonName01View.TableName) &&
                        !dt.TableName.Equals(_dsStock.StockLocalityTable.TableName))
                        dt.Clear();

                _theDataSetRules.PrepareData(_dsStock, false);

                // sätt och aktivera värden
                var row = _dsStock.StockItemTable[0];
                // Pasting the whole ItemArray restores every column at once, including the StockID
                // and other fields that the following lines blank.
                row.ItemArray = objArray;

                // These fields identify the original item or its linked object, or carry
                // registration and modification stamps, so the new entry must not inherit them.
                row.ValStockID = Convert.DBNull;
                row.ValStockNo = Convert.DBNull;
                row.ValTaxonID = Convert.DBNull;
                row.ValObjectID = Convert.DBNull;
                row.ValIpenNumber = Convert.DBNull;
                row.ValDetLevelID = Convert.DBNull;
                row.ValAccNoFull = Convert.DBNull;
                row.ValQuantity = Convert.DBNull;
                row.ValRegInit = Convert.DBNull;
                row.ValRegDate = Convert.DBNull;
                row.ValModInit = Convert.DBNull;
                row.ValModDate = Convert.DBNull;

                // visa att repeterangen är klar
                ShowMessage(PanelMessageType.Info, Strings.REPEATOK);

                // fokus till detaljvyn
                vertGrid.Focus();
            }
            catch (Exception ex) {
                // Any failure during the copy leaves the dataset in whatever state it reached and
                // only reports REPEATERROR with the exception text.
                ShowMessage(PanelMessageType.Error, Strings.REPEATERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Hämta data från databasen.
        /// </summary>
        /// <param name="param">Nyckelfältsvärde i nyckelfältet StockID.</param>
        protected override void SeekData(string param) {
            // PostEditor commits the value still in the active editor into row 0 before the store
            // check reads it.
            vertGrid.PostEditor();
            StockItemTableRow rw = _dsStock.StockItemTable[0];

            // kontrollera att storevariabeln är inkuldad
            // annars försök med samlingens förmodade
            if (!Field.HasValue(rw.ValStoreID)) {
                // With no store given, the store configuration rows are filtered to the user's
                // collection. For collection 12, the filter is the collection column name followed
                // by " = 12".
                DataView vw = new DataView(_dsCode2.StoreConfigTable);
                var collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                vw.RowFilter = _dsCode2.StoreConfigTable.ColCollID.ColumnName + " = " + collID.ToString();
                // A store is filled in only when exactly one store is configured for the
                // collection. With zero or several, the field stays empty.
                if (vw.Count == 1) {
                    StoreConfigTableRow storeRw = vw[0].Row as StoreConfigTableRow;
                    if (storeRw != null) rw.ValStoreID = storeRw.ValStoreID;
                }
                vw.Dispose();
                // Still no store means the column is marked with an error, VALUEMISSING is shown
                // and no search is run.
                if (!Field.HasValue(rw.ValStoreID)) {
                    rw.SetColumnError(rw.Table.ColStoreID, DataTableRules.ValueMissingText());
                    ShowMessage(PanelMessageType.Error, Strings.VALUEMISSING);
                    return;
                }
            }

            base.SeekData(param);
        }

        /// <summary>
        /// Copies the search criteria from the edit row into the seek row. Store, stock number,
        /// status and object ID are always copied. The remaining fields are copied only when no
        /// object ID is given, because the object ID alone then identifies what to find.
        /// </summary>
        protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwOrg) {

            StockItem01ViewRow sk = rwSeek as StockItem01ViewRow;
            StockItemTableRow sk_org = rwOrg as StockItemTableRow;

            // Both casts are unchecked 'as' casts, so the rows must be a StockItem01ViewRow and a
            // StockItemTableRow.
            sk.ValStoreID = sk_org.ValStoreID;
            sk.ValStockNo = sk_org.ValStockNo;
            sk.ValStatus = sk_org.ValStatus;

            sk.ValObjectID = sk_org.ValObjectID;

            if (!Field.HasValue(sk.ValObjectID)) { // sök med övriga fält om objekt saknas
                sk.ValStockTypeID = sk_org.ValStockTypeID;
                sk.ValMatTypeID = sk_org.ValMatTypeID;
                sk.ValTaxonID = sk_org.ValTaxonID;
                sk.ValLocID = sk_org.ValLocID;
                // The collector uses LikeValueEx, and the collection date first passes through
                // ToSearchDate and then LikeValue, so both take part in the search as patterns.
                sk.ValCollector = Field.LikeValueEx(sk_org.ValCollector);
                sk.ValCollDate = Field.LikeValue(Pellavo.Data.Rules.Misc.ToSearchDate(Field.ToString(sk_org.ValCollDate)));
                sk.ValIpenNumber = sk_org.ValIpenNumber;
                sk.ValProjectID = sk_org.ValProjectID;
            }

            // Returns null, so no sort string is supplied.
            return null;
        }

        /// <summary>
        /// Överlagrad version som om så avslutar "edit"-läget egenhändigt.
        /// </summary>
        /// <param name="rw">DataRow</param>
        protected override void GetData(DataRow rw) {
            // With several grid rows selected, the detail view is cleared instead of loading one
            // of them.
            if (gridView.SelectedRowsCount > 1) {
                ClearData();
                return;
            }

            base.GetData(rw);
        }

        /// <summary>
        /// Spara data på aktuell rad.
        /// </summary>
        /// <returns>Lyckat eller ej (boolean).</returns>
        protected override bool StoreData() {
            // The full text field is made transparent during the store and set back to WindowText
            // afterwards, whether or not the store succeeded.
            editFullText.ForeColor = Color.Transparent;
            bool stored = base.StoreData();
            // After a successful store, ClearKeepData prepares the next entry with key data kept.
            if (stored) ClearKeepData();
            editFullText.ForeColor = SystemColors.WindowText;
            return stored;
        }

        /// <summary>
        /// Anropas ifrån contextmenyn.
        /// </summary>
        /// <param name="newStatus">Statusparamater.</param>
        private void UpdateSelectedRows(StockStatusType newStatus) {

            // kontroller
            if (gridView.SelectedRowsCount == 0) return;

            // Status changes go through a separate StoreStockDataSet, so the row being edited in
            // _dsStock is not touched. An exception stops the loop: rows stored before it stay
            // stored, and the error is logged and shown.
            try {
                ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
                Cursor.Current = Cursors.WaitCursor;

                StockItemTableRow rw;
                StockItemTable tbl;
                StoreStockDataSet thedata = new StoreStockDataSet();

                tbl = thedata.StockItemTable;

                // suspend updates
                gridView.BeginDataUpdate();

                // In a grouped view, the selection can include group rows. GetDataRow returns null
                // for those, and they are skipped.
                foreach (int idx in gridView.GetSelectedRows()) {
                    StockItem01ViewRow row = gridView.GetDataRow(idx) as StockItem01ViewRow;
                    if (row == null) continue;

                    tbl.Clear();

                    // A new row carrying only the StockID serves as the search criteria. The
                    // search loads the matching stored row into tbl, which is cleared for each
                    // selected row.
                    rw = tbl.NewRow();
                    rw.ValStockID = row.ValStockID;

                    _theDataSetRules.SeekData(tbl, rw, null);

                    // The status is updated only when exactly one row comes back. The loaded row
                    // then replaces the criteria row.
                    if (tbl.Count == 1) {
                        rw = tbl[0];
                        // Rows that already have the requested status are not stored again.
                        if (!rw.ValStatus.Equals(newStatus)) {
                            rw.ValStatus = newStatus;
                            if (_theDataSetRules.StoreData(thedata, thedata.StockItemTable)) {
                                var dt = _dsView.StockItem01View;
                                // After a successful store, only that item's row in the view table
                                // is reloaded from the database, so the grid shows the new status.
                                DataTableRules.RefreshData(DbConfig.DbSettings, dt, rw.ValStockID);
                            }
                        }
                    }
                }

                ShowMessage(PanelMessageType.Info, Strings.STOREOK);

            }
            catch (Exception ex) {
                // The exception is logged as well as shown, because the loop may have stopped
                // partway through the selection.
                Caltevan.Common.Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.STOREERROR, ex.ToString());
            }
            finally {
                // resume updates
                gridView.EndDataUpdate();
                // EndDataUpdate in the finally block always pairs with BeginDataUpdate, and the
                // cursor is reset even after an error.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs when the static CodeDataSetRules event fires. It reapplies the store filter,
        /// empties both the edit data and the search results, and then rebuilds the code list
        /// filters and collector button state.
        /// </summary>
        private void TableMappingsChanged(object sender, EventArgs e) {
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            _viewInstitutionBind.Filter = StoreCodeDataSetRules.StoreIDFilter(_dsCode2, collID);
            ClearData();
            _dsView.Clear();
            ConfigColl();
        }

        /// <summary>
        /// Aktuell rad som besvarar ett nyckelvärde
        /// </summary>
        /// <param name="key"></param>
        /// <returns>Radnyckeln eller null.</returns>
        public override object RetrieveData(string key) {
            // det aktuella nyckelfältets värde.
            if (key == null) return null;
            // Only one key is answered, the one matching this localized text. It returns true when
            // the mapping type of the shown table for the user's collection is 2, and false
            // otherwise. A null key or any other key returns null.
            if (key.Equals(LocalizedText.Get(-2069522515))) {
                int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                DataTable tbl = DataBinding.CurrentDataTable(vertGrid.DataSource);
                if (codeRules.GetMappingType(dsCode, tbl.TableName, collID) == 2)
                    return true;
                else
                    return false;
            }
            return null;
        }

        // Events

        // lokaliteter

        private void FillLocalityTable(object sender, FillLookUpTableEventArgs e) {
            // Called by the locality lookup editor. The locality table is emptied first. When
            // e.Clear is set, it stays empty; otherwise it is searched with the first word of the
            // typed text as a like value, so typing "north ridge" searches for "north". Errors are
            // only logged.
            Cursor.Current = Cursors.WaitCursor;
            StoreStockDataSet ds = DataBinding.CurrentDataTable(vertGrid.DataSource).DataSet as StoreStockDataSet;
            try {
                ds.StockLocalityTable.Clear();
                if (e.Clear) return;

                StockLocalityTableRow rw = ds.StockLocalityTable.NewRow();
                rw.ValLocalityFull = Field.LikeValue(e.DisplayValue.ToString().FirstWord());

                DataSetRules.SeekDataDirect(DbConfig.DbSettings, ds, rw, null);

            }
            catch (Exception ex) { Caltevan.Common.Logger.LogError(ex); }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        // Knapp som öppnar formen för lokalitetssök
        private void LocalityUpdate_Pressed(object sender, ButtonPressedEventArgs e) {
            // Button index 1 opens the locality form. The chosen locality is loaded into
            // StockLocalityTable before the editor value is set, so the lookup has a row to
            // display for the new LocID. PostEditor then writes the value into the edit row.
            try {
                if (e.Button.Index == 1) {
                    Cursor.Current = Cursors.WaitCursor;

                    BaseEdit edit = sender as BaseEdit;
                    if (_form_Locality == null) {
                        _form_Locality = new StockLocalityForm();
                        _form_Locality.Size = this.Size - new Size(50, 50);
                    }
                    StockLocalityTableRow row = _form_Locality.ShowAsPopup(this, edit.EditValue) as StockLocalityTableRow;

                    if (row != null) {
                        DataTableRules.LookupData(DbConfig.DbSettings, _dsStock.StockLocalityTable, row.ValLocID, null);
                        edit.EditValue = row.ValLocID;
                        vertGrid.PostEditor();
                    }
                }
            }
            catch (Exception ex) { ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString()); }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Keeps the edit row's TaxonID in step with the taxon editor. It returns early when the
        /// editor already holds the row's TaxonID, and sets the TaxonID to DBNull when the editor
        /// is empty or nothing matches.
        /// </summary>
        private void lu_EditValueChanged(object sender, EventArgs e) {
            BaseEdit edit = sender as BaseEdit;
            StockItemTableRow rw = CurrentRow() as StockItemTableRow;
            if (edit == null || rw == null) return;

            // Returning here also covers the case where the editor already shows the row's
            // TaxonID.
            if (edit.EditValue?.Equals(rw.ValTaxonID) == true) return;

            TaxonName01ViewRow taxRow = null;
            if (Field.HasValue(edit.EditValue)) {
                var taxTbl = _dsStock.TaxonName01View;
                // The editor text is matched against the TaxonIDMod column of the loaded taxon
                // name rows, not against TaxonID.
                taxRow = DataTableRules.FindRowByField(taxTbl, taxTbl.ColTaxonIDMod, Field.ToString(edit.EditValue)) as TaxonName01ViewRow;
                // Matched values above 1000000 are replaced by the matched row's TaxonID. For
                // example, 1000345 matching a row whose TaxonID is 345 reloads the names for 345
                // and puts 345 into the editor.
                if (taxRow != null && Convert.ToInt32(edit.EditValue) > 1000000) {
                    TaxonName01ViewRow tmp = taxTbl.NewRow();
                    tmp.ValTaxonID = taxRow.ValTaxonID;
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, taxTbl, tmp, null);
                    // Events are locked while the editor value is replaced, so the change does not
                    // call this handler again.
                    edit.Properties.LockEvents();
                    edit.EditValue = taxRow.ValTaxonID;
                    edit.Properties.UnLockEvents();
                }
            }
            rw.ValTaxonID = taxRow != null ? taxRow.ValTaxonID : Convert.DBNull;
        }

        // Knapp som öppnar formen för taxasökning
        private void TaxonIDCol_Pressed(object sender, ButtonPressedEventArgs e) {
            // Button index 1 opens the taxa form. The chosen taxon's names are loaded into
            // TaxonName01View before the editor value changes, because lu_EditValueChanged looks
            // the new value up in that table.
            try {
                if (e.Button.Index == 1) {
                    Cursor.Current = Cursors.WaitCursor;

                    BaseEdit edit = sender as BaseEdit;
                    if (_form_Taxa == null) {
                        _form_Taxa = new TaxaForm();
                        _form_Taxa.Size = this.Size - new Size(50, 50);
                    }
                    TaxonTableRow row = _form_Taxa.ShowAsPopup(this, edit.EditValue) as TaxonTableRow;

                    if (row != null) {
                        TaxonName01View view = _dsStock.TaxonName01View;
                        TaxonName01ViewRow t = view.NewRow();
                        t.ValTaxonID = row.ValTaxonID;
                        DataSetRules.SeekDataDirect(DbConfig.DbSettings, view, t, null);
                        edit.EditValue = Convert.ToInt32(row.ValTaxonID);
                    }
                }

            }
            catch (Exception ex) { ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString()); }
            finally { Cursor.Current = Cursors.Default; }
        }

        // Knapp som öppnar formen för matrialsök
        private void CollMaterial_Pressed(object sender, ButtonPressedEventArgs e) {
            // Button index 1 opens the material form, and the chosen MatTypeID becomes the editor
            // value.
            try {
                if (e.Button.Index == 1) {
                    Cursor.Current = Cursors.WaitCursor;

                    BaseEdit edit = sender as BaseEdit;
                    if (_form_Material == null) {
                        _form_Material = new StockMaterialForm();
                        _form_Material.Size = this.Size - new Size(50, 50);
                    }
                    StockMaterialTableRow row = _form_Material.ShowAsPopup(this, edit.EditValue) as StockMaterialTableRow;

                    if (row != null)
                        edit.EditValue = row.ValMatTypeID;
                }

            }
            catch (Exception ex) { ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString()); }
            finally { Cursor.Current = Cursors.Default; }
        }

        // Knapp som öppnar formen för objekttypssök
        private void StockItemType_Pressed(object sender, ButtonPressedEventArgs e) {
            // Button index 1 opens the stock item type form, and the chosen StockTypeID becomes
            // the editor value.
            try {
                if (e.Button.Index == 1) {
                    Cursor.Current = Cursors.WaitCursor;

                    BaseEdit edit = sender as BaseEdit;
                    if (_form_StockItemType == null) {
                        _form_StockItemType = new StockItemTypeForm();
                        _form_StockItemType.Size = this.Size - new Size(50, 50);
                    }
                    StockItemTypeTableRow row = _form_StockItemType.ShowAsPopup(this, edit.EditValue) as StockItemTypeTableRow;

                    if (row != null)
                        edit.EditValue = row.ValStockTypeID;
                }

            }
            catch (Exception ex) { ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString()); }
            finally { Cursor.Current = Cursors.Default; }
        }

        // Fyll insamlarlistan
        private void fillCollectors(object sender, System.ComponentModel.CancelEventArgs e) {
            // Fills the collector combo with the collector column values from the database. The
            // popup is cancelled when the list comes back with zero entries. It is also passed to
            // Utility.ReplaceValues to rebuild the list.
            ComboBoxEdit edit = (ComboBoxEdit)sender;
            StockItemTable tbl = _dsStock.StockItemTable;
            DataColumn col = tbl.ColCollector;
            e.Cancel = Utility.FillComboList(DbConfig.DbSettings, edit, tbl, col) == 0;
        }

        // Skapa ipennummer från land, institution och löpnummer
        private void IPENCreate_Pressed(object sender, ButtonPressedEventArgs e) {
            // Builds an IPEN number from the country code of the row's locality, a localized fixed
            // text, the institution code of the user's collection, and a reference number from
            // CreateStockItemRefNo. It runs for any button of the editor. A null result leaves the
            // field unchanged.
            BaseEdit edit = sender as BaseEdit;
            StockItemTableRow rw = CurrentRow() as StockItemTableRow;
            string countryCode = string.Empty;
            string instCode = string.Empty;

            if (Field.HasValue(rw.ValLocID)) {
                // FindByLocID only sees locality rows already loaded into StockLocalityTable, so
                // an unloaded locality gives an empty country code.
                StockLocalityTableRow loc = _dsStock.StockLocalityTable.FindByLocID(Convert.ToInt32(rw.ValLocID));
                if (loc != null)
                    countryCode = Field.ToString(loc.ValCountryCode);
            }

            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            InstitutionTableRow inst = InstitutionTableRules.GetInstData(dsCode, collID);
            // With no institution row for the collection, the institution code stays empty.
            if (inst != null)
                instCode = Field.ToString(inst.ValInstCode);

            string ipen = IPENnumber.Create(dsCode, countryCode, LocalizedText.Get(-2069520192), instCode, StockItemTableRules.CreateStockItemRefNo(rw, _dsCode2.StoreConfigTable));
            if (ipen != null) {
                edit.EditValue = ipen;
                vertGrid.PostEditor();
            }
        }

        // Uppdatera accinfo från kopplat objekt
        private void AccInfo_Pressed(object sender, ButtonPressedEventArgs e) {
            // Button index 1 reloads the object-related fields from the linked ObjectID and shows
            // the new AccInfo text. Without a current row or an ObjectID, nothing happens, and
            // exceptions are discarded without a message.
            if (e.Button.Index == 1) {
                BaseEdit edit = sender as BaseEdit;
                StockItemTableRow rw = CurrentRow() as StockItemTableRow;
                if (rw == null || !Field.HasValue(rw.ValObjectID)) return;

                try {
                    CollObjectTableRow objRow = FindObjectByNumberOrID(Convert.ToInt32(rw.ValObjectID));
                    if (objRow != null) {
                        FillObjectRelatedFields(rw, objRow);
                        vertGrid.Refresh();
                        edit.EditValue = rw.ValAccInfo;
                    }
                }
                catch (Exception ex) { ex.ToString(); }
            }
        }

        // Sätta upp automatisk artbestämning
        private void FillAutoDetTable(object sender, FillLookUpTableEventArgs e) {
            // Taxon lookup fill for the typed text. Only the first word is used, and the table is
            // left empty when the editor asks for a clear. Errors are logged, and the cursor is
            // always restored.
            Cursor.Current = Cursors.WaitCursor;
            StoreStockDataSet ds = DataBinding.CurrentDataTable(vertGrid.DataSource).DataSet as StoreStockDataSet;

            try {
                ds.TaxonName01View.Clear();

                if (e.Clear) return;

                int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

                TaxonName01ViewRow rw = ds.TaxonName01View.NewRow();
                string name = e.DisplayValue.ToString().FirstWord();
                // A leading minus is rewritten before the like value is built. For example, "-abc"
                // becomes "* -abc".
                if (name.StartsWith("-")) name = "* -" + name.Substring(1);
                rw.ValTaxonName = Field.LikeValue(name);
                // The taxon search is restricted to the collection's taxon group, and the
                // restriction is lifted right after, also when the search throws.
                DataTableRules.SetTableAuth(rw.Table, CollectionTableRules.GetTaxGroup(DbConfig.DbSettings, dsCode.CollectionTable, collID));
                try {
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, ds, rw, null);
                } finally {
                    DataTableRules.SetTableAuth(rw.Table, string.Empty);
                }
            }
            catch (Exception ex) { Caltevan.Common.Logger.LogError(ex); }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        // Kontrollera ipennr
        private void IPENnr_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // The message is cleared first. An empty text unlinks the object by writing blank
            // values into the object-related fields. A found object fills those fields and puts
            // its AccNoFull into the editor. Any other text cancels validation. Exceptions are
            // discarded and do not cancel validation.
            ShowMessage();

            StockItemTableRow rowStockItem = CurrentRow() as StockItemTableRow;
            if (rowStockItem == null) return;

            TextEdit edit = sender as TextEdit;

            try {
                // ta bort relaterat och koppla upp igen?
                if (edit == null || Field.ToString(edit.EditValue).Length == 0) {
                    FillObjectRelatedFields(rowStockItem, null);
                    vertGrid.Refresh();
                    return;
                }

                var objRow = FindObjectByNumberOrID(Field.ToString(edit.EditValue));
                if (objRow != null) {
                    FillObjectRelatedFields(rowStockItem, objRow);
                    vertGrid.Refresh();
                    // The editor is rewritten with the object's full accession number, replacing
                    // whatever form of the number was typed.
                    edit.EditValue = rowStockItem.ValAccNoFull;
                    return;
                }

                // ogiltigt nr
                e.Cancel = true;
            }
            catch (Exception ex) { ex.ToString(); }
        }

        /// <summary>
        /// Söker objektet i databasen (_dsTempIPEN.CollObjectTable).
        /// </summary>
        /// <param name="str">IPEN-nr eller annan löpande referens (objektsnr).</param>
        /// <returns>Objektsposten eller null.</returns>
        private CollObjectTableRow FindObjectByNumberOrID(string str) {
            // Parses the text into search criteria with ParseAccNoObject, using the user's
            // collection row. The search is also limited to the collection ID. Returns the first
            // matching row when several match, null when none match, and null on any exception.
            try {
                _dsTempIPEN.Clear();
                var dt = _dsTempIPEN.CollObjectTable;

                var collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                var collection = CollectionTableRules.GetCollData(dsCode.CollectionTable, collID);

                var rw = dt.NewRow();

                CollObjectTableRules.ParseAccNoObject(str, rw, collection);

                rw.ValCollID = collID;

                DataSetRules.SeekDataDirect(DbConfig.DbSettings, dt, rw, null);

                // The row belongs to _dsTempIPEN, which the next call to either overload clears.
                return dt.Count > 0 ? dt[0] : null;
            }
            catch { return null; }
        }

        /// <summary>
        /// Same search as the string overload, but by ObjectID within the user's collection. Any
        /// exception also gives null.
        /// </summary>
        private CollObjectTableRow FindObjectByNumberOrID(int objectID) {
            try {
                _dsTempIPEN.Clear();
                var dt = _dsTempIPEN.CollObjectTable;

                var collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

                var rw = dt.NewRow();

                rw.ValObjectID = objectID;
                rw.ValCollID = collID;

                DataSetRules.SeekDataDirect(DbConfig.DbSettings, dt, rw, null);

                return dt.Count > 0 ? dt[0] : null;
            }
            catch { return null; }
        }

        /// <summary>
        /// Copies the object's accession number, ObjectID, TaxonID, IPEN number and determination
        /// level into the stock row, and builds the AccInfo text from the object. A null stock row
        /// does nothing.
        /// </summary>
        private void FillObjectRelatedFields(StockItemTableRow rw, CollObjectTableRow rwObj) {
            if (rw == null) return;

            // With no object, a new unattached row stands in. Each field then receives that row's
            // column default, which clears the link.
            if (rwObj == null) rwObj = _dsTempIPEN.CollObjectTable.NewRow();

            // ipennr
            rw.ValAccNoFull = rwObj.ValAccNoFull;

            // ev objektnr
            rw.ValObjectID = rwObj.ValObjectID;

            // taxonnr
            rw.ValTaxonID = rwObj.ValTaxonID;

            // H7 - texten
            rw.ValAccInfo = StockItemTableRules.CreateAccInfo(DbConfig.DbSettings, rwObj.ValObjectID, rwObj, true);

            // koppla upp reserverade fält
            rw.ValIpenNumber = rwObj.ValIpenNumber;
            rw.ValDetLevelID = rwObj.ValDetLevelID;

            // When the object has a taxon, its name rows with NameStatus 0 are loaded into
            // _dsStock's TaxonName01View, so the taxon lookup can show it. This happens even when
            // the stock row belongs to another dataset.
            if (Field.HasValue(rwObj.ValTaxonID)) {
                var ds = _dsStock;
                TaxonName01ViewRow taxa = ds.TaxonName01View.NewRow();
                taxa.ValTaxonID = rwObj.ValTaxonID;
                taxa.ValNameStatus = 0;
                DataSetRules.SeekDataDirect(DbConfig.DbSettings, ds.TaxonName01View, taxa, null);
            }
        }

        /// <summary>
        /// Hantera knappklick
        /// Koppla upp referensdata
        /// </summary>
        private void IPENnr_Pressed(object sender, ButtonPressedEventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            ShowMessage();

            // Pending editor input is committed first, so the required-field check below sees the
            // latest store, stock type and material values.
            vertGrid.PostEditor();

            StockItemTableRow rowStockItem = CurrentRow() as StockItemTableRow;

            TextEdit edit = sender as TextEdit;
            if (edit == null || rowStockItem == null) return;

            // All three of store, stock type and material type must be set. Otherwise a warning
            // dialog explains STOCKITEMREQ and nothing else happens.
            if (!Field.HasValue(rowStockItem.ValStoreID) ||
                !Field.HasValue(rowStockItem.ValStockTypeID) ||
                !Field.HasValue(rowStockItem.ValMatTypeID)) {
                using (MsgForm msgform = new MsgForm()) {
                    msgform.ShowIcon = MessageBoxIcon.Warning;
                    msgform.ShowMsg = Strings.VALUEMISSING;
                    msgform.ShowDesc = Strings.STOCKITEMREQ;
                    msgform.ShowButtons = MessageBoxButtons.OK;
                    msgform.ShowDialog(this);
                }
                return;
            }

            try {
                if (_form_collObject == null) {
                    // The collection object form is created once through ChildForm.CreateChildForm
                    // and then reused. It must implement ICollFormPopup, because the selection is
                    // read through that interface.
                    _form_collObject = ChildForm.CreateChildForm(LocalizedText.Get(-2069520136), LocalizedText.Get(-2069520228), null);
                    _form_collObject.Size = this.Size - new Size(50, 50);
                }
                ICollFormPopup popForm = _form_collObject as ICollFormPopup;
                popForm.PopupMultiSelect = true;
                popForm.PopupSelectItems = false;

                // The popup allows multi-select. Its return value is ignored, and the picked rows
                // are read afterwards through GetSelectedRows.
                _form_collObject.ShowAsPopup(this, rowStockItem.ValObjectID, true);

                // hämta ev vald post(er)
                CollObject01View objects = popForm.GetSelectedRows();
                if (objects == null || objects.Count == 0) return;

                // om enstaka objekt markerats
                if (objects.Count == 1) {

                    CollObjectTableRow sel = FindObjectByNumberOrID(Convert.ToInt32(objects[0].ValObjectID));
                    FillObjectRelatedFields(rowStockItem, sel);
                    vertGrid.Refresh();
                    edit.EditValue = objects[0].ValAccNoFull;
                    vertGrid.FocusNext();
                    ShowMessage();
                    return;
                }

                // flera markerade - skapa en ny post per objekt med gemensamma värden
                ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
                Cursor.Current = Cursors.WaitCursor;

                // With several picks, the shared values are captured before ClearData and
                // _dsView.Clear wipe the edit row and the results. Each new row receives these
                // values.
                object
                    objStore = rowStockItem.ValStoreID,
                    objStockType = rowStockItem.ValStockTypeID,
                    objMatType = rowStockItem.ValMatTypeID,
                    objCollector = rowStockItem.ValCollector,
                    objCollDate = rowStockItem.ValCollDate,
                    objProvenance = rowStockItem.ValProvenanceID,
                    objProject = rowStockItem.ValProjectID;

                ClearData();
                _dsView.Clear();

                // Each new item is stored through its own dataset. The table is cleared after
                // every store, so each StoreData call sees exactly one row.
                StoreStockDataSet thedata = new StoreStockDataSet();
                StockItemTable tbl = thedata.StockItemTable;
                string ids = string.Empty;
                int errors = 0;

                // Example: with three objects picked and one not found, two items are stored and
                // errors is 1. The two stored items are still shown, but STOREERROR is reported.
                foreach (CollObject01ViewRow row in objects) {

                    CollObjectTableRow sel = FindObjectByNumberOrID(Convert.ToInt32(row.ValObjectID));
                    if (sel == null) { errors++; continue; }

                    StockItemTableRow newRow = tbl.NewRow();
                    FillObjectRelatedFields(newRow, sel);

                    newRow.ValStoreID = objStore;
                    newRow.ValStockTypeID = objStockType;
                    newRow.ValMatTypeID = objMatType;
                    newRow.ValCollector = objCollector;
                    newRow.ValCollDate = objCollDate;
                    newRow.ValProvenanceID = objProvenance;
                    newRow.ValProjectID = objProject;

                    tbl.AddRow(newRow);

                    // The StockID is read after StoreData succeeds and is appended with a
                    // localized separator. A failed store is counted as an error, and the loop
                    // continues.
                    if (_theDataSetRules.StoreData(thedata, tbl))
                        ids = ids + newRow.ValStockID.ToString() + LocalizedText.Get(-2069525701);
                    else
                        errors++;

                    tbl.Clear();
                }

                // visa de sparade posterna
                if (ids.Length > 0) {
                    // TrimEnd strips trailing comma characters from the ID list. The list is then
                    // wrapped in a localized prefix and suffix and used as the filter that loads
                    // the newly stored items into the result grid.
                    string filter = LocalizedText.Get(-2069520256) + ids.TrimEnd(',') + LocalizedText.Get(-2069520215);
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, _dsView.StockItem01View, filter);
                }

                if (errors > 0)
                    ShowMessage(PanelMessageType.Error, Strings.STOREERROR);
                else
                    ShowMessage(PanelMessageType.Info, Strings.STOREOK);

            }
            catch (Exception ex) {
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Händelsehanterare för fältet Fulltext - sätt den sammanställda fulltexten.
        /// </summary>
        private void FullText_EditValueChanged(object sender, EventArgs e) {
            (sender as TextEdit).Text = _theDataSetRules.CreateStockItemFullText(_dsStock.StockItemTable[0]);
        }

        /// <summary>
        /// Group rows have negative handles and are skipped, as are selected rows so the selection
        /// colour stays. Rows whose status cell equals the integer 0 get a WhiteSmoke background.
        /// </summary>
        private void GridView_RowStyle(object sender, RowStyleEventArgs e) {

            if (e.RowHandle < 0) return;
            if (((e.State & DevExpress.XtraGrid.Views.Base.GridRowCellState.Selected) ==
                DevExpress.XtraGrid.Views.Base.GridRowCellState.Selected))
                return;

            // STATUS
            object val = gridView.GetRowCellValue(e.RowHandle, _StatusCol);
            if ((val != null) && (val.Equals(0))) {
                Color newColor = Color.WhiteSmoke;
                // The background is assigned only when it differs from the current colour.
                if (e.Appearance.BackColor != newColor)
                    e.Appearance.BackColor = newColor;
            }
        }

        private void GridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            if (gridView.SelectedRowsCount > 1) ClearData();
        }

        // ---------------------------------------------------------

        private void ConfigFilterList() {
            // The list is rebuilt with four localized entries. Their positions 0 to 3 are what
            // TypeFilter_ItemChanged maps to grouping settings.
            cbBackType.Properties.Items.Clear();
            cbBackType.Properties.Items.Add(LocalizedText.Get(-2069522454));
            cbBackType.Properties.Items.Add(LocalizedText.Get(-2069522531));
            cbBackType.Properties.Items.Add(LocalizedText.Get(-2069522542));
            cbBackType.Properties.Items.Add(LocalizedText.Get(-2069522553));
            // Index 3, grouping by both columns, is the starting grouping.
            cbBackType.SelectedIndex = 3;
        }

        /// <summary>
        /// Index 0 removes grouping. Index 1 groups by the mark type column, index 2 by the sort
        /// type column, and index 3 by mark type outside and sort type inside. A negative index,
        /// meaning no selection, leaves the grouping as it is.
        /// </summary>
        private void TypeFilter_ItemChanged(object sender, EventArgs e) {
            int selectedIndex = cbBackType.SelectedIndex;
            if (selectedIndex < 0) return;

            if (selectedIndex == 0) {
                _gridColMarkType.GroupIndex = -1;
                _gridColSortType.GroupIndex = -1;
            }
            else if (selectedIndex == 1) {
                _gridColMarkType.GroupIndex = 0;
                _gridColSortType.GroupIndex = -1;
            }
            else if (selectedIndex == 2) {
                _gridColMarkType.GroupIndex = -1;
                _gridColSortType.GroupIndex = 0;
            }
            else if (selectedIndex == 3) {
                _gridColMarkType.GroupIndex = 0;
                _gridColSortType.GroupIndex = 1;
            }

            // RefreshData applies the changed group indexes to the grid.
            gridView.RefreshData();
        }

        /// <summary>
        /// Row data indication is run for the rows under both category bands.
        /// </summary>
        protected override void IndicateRowData() {
            IndicateVGridRowData(vertBandTvist);
            IndicateVGridRowData(vertBandQuant);
        }

        /// <summary>
        /// Välj statusändringar flera eller ensam
        /// </summary>
        private void selRow_Click(object sender, EventArgs e) {
            // The grid's context menu opens at the grid's top-left corner, giving the toolbar
            // button the same lock, unlock and IPEN entries as a right click.
            gridControl.ContextMenuStrip.Show(gridControl, new System.Drawing.Point(0, 0), ToolStripDropDownDirection.Default);
        }

        /// <summary>
        /// The select-rows action is available whenever the result view holds any rows.
        /// </summary>
        private void selRow_Current_Update(object sender, EventArgs e) {
            ((Action)sender).Enabled = _dsView.StockItem01View.Count > 0;
        }

        /// <summary>
        /// Each menu action hides the menu first and then applies one status to all selected rows:
        /// lock sets Out, unlock sets In, and the IPEN entry sets Few.
        /// </summary>
        private void selRow_Lock_Click(object sender, EventArgs e) {
            gridControl.ContextMenuStrip.Hide();
            UpdateSelectedRows(StockStatusType.Out);
        }

        /// <summary>
        /// The status actions need at least one result row and at least one selected grid row.
        /// </summary>
        private void selRow_Lock_Update(object sender, EventArgs e) {
            ((Action)sender).Enabled = _dsView.StockItem01View.Count > 0 && gridView.SelectedRowsCount >= 1;
        }

        private void selRow_Unlock_Click(object sender, EventArgs e) {
            gridControl.ContextMenuStrip.Hide();
            UpdateSelectedRows(StockStatusType.In);
        }

        private void selRow_Unlock_Update(object sender, EventArgs e) {
            ((Action)sender).Enabled = _dsView.StockItem01View.Count > 0 && gridView.SelectedRowsCount >= 1;
        }

        private void selRow_IPEN_Click(object sender, EventArgs e) {
            gridControl.ContextMenuStrip.Hide();
            UpdateSelectedRows(StockStatusType.Few);
        }

        private void selRow_IPEN_Update(object sender, EventArgs e) {
            ((Action)sender).Enabled = _dsView.StockItem01View.Count > 0 && gridView.SelectedRowsCount >= 1;
        }

        /// <summary>
        /// Aktivera knappen för nytt ipennummer.
        /// </summary>
        private void btnLockFlag_Update(object sender, EventArgs e) {

            // The IPEN create button is enabled only while the edit row has no IPEN number.
            // Without a current row, the button's state is left unchanged.
            StockItemTableRow rw = CurrentRow() as StockItemTableRow;
            if (rw == null) return;

            _IPENCreate.Buttons[0].Enabled = !Field.HasValue(rw.ValIpenNumber);
        }

        /// <summary>
        /// The popup forms are disposed only when disposing is true, and only those that were
        /// actually created.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            if (disposing) {
                if (_form_Taxa != null) _form_Taxa.Dispose();
                if (_form_StoreConfig != null) _form_StoreConfig.Dispose();
                if (_form_Material != null) _form_Material.Dispose();
                if (_form_StockItemType != null) _form_StockItemType.Dispose();
                if (_form_Locality != null) _form_Locality.Dispose();
                if (_form_collObject != null) _form_collObject.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The left grid is bound to _viewStockItemBind over _dsView, and the
        /// vertical grid to _stockItemBind over _dsStock. Both share _persistentRepository for
        /// their editors, and the context menu entries are tied to the actions in _actionList.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources;
            DevExpress.Utils.SerializableAppearanceObject appearance1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject appearance2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject appearance3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject appearance4 = new DevExpress.Utils.SerializableAppearanceObject();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(StockItemForm));
            this._propStatus = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this._StatusEdit = new RepositoryItemImageComboBoxEx();
            this._statusImages = new DevExpress.Utils.ImageCollection(this.components);
            this._prop2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this._inputEdit1 = new RepositoryItemInputEdit();
            this._prop11 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this._prop12 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this._inputEdit2 = new RepositoryItemInputEdit();
            this._propStockType = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this._StockItemType = new RepositoryItemLookDynEdit();
            this._viewStockTypeBind = new BindingSource(this.components);
            this._dsCode2 = new StoreCodeDataSet();
            this._propMaterial = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this._CollMaterial = new RepositoryItemLookDynEdit();
            this._viewMaterialBind = new BindingSource(this.components);
            this._prop7 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this._inputEdit3 = new RepositoryItemInputEdit();
            this._propCodeList14 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this._codeList14Edit = new RepositoryItemLookDynEdit();
            this._viewCodeList14Bind = new BindingSource(this.components);
            this._prop9 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this._propProject = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this._projectEdit = new RepositoryItemLookDynEdit();
            this._viewProjectBind = new BindingSource(this.components);
            this._inputEditReadOnly = new RepositoryItemInputEdit();
            this._propIPEN = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this._IPENCreate = new RepositoryItemButtonInputEdit();
            this._propCodeList9 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this._codeList9Edit = new RepositoryItemLookDynEdit();
            this._viewCodeList9Bind = new BindingSource(this.components);
            this._StatusCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this._dsView = new StoreStockSeekDataSet();
            this._dsStock = new StoreStockDataSet();
            this._viewStockItemBind = new BindingSource(this.components);
            this._stockItemBind = new BindingSource(this.components);
            this._rowStock = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._rowStore = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._LocalityCol = new RepositoryItemLookDynEdit();
            this._viewInstitutionBind = new BindingSource(this.components);
            this._rowTaxon = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._TaxonIDCol = new RepositoryItemLookDynEdit();
            this._taxonNameBind = new BindingSource(this.components);
            this._editorRow4 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._rowIPEN = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._IPENnr = new RepositoryItemButtonInputEdit();
            this._rowLocality = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._Locality = new RepositoryItemLookDynEdit();
            this._localityBind = new BindingSource(this.components);
            this._rowCollector = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._collectorCol = new RepositoryItemComboBoxEx();
            this._rowMemo = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._memoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this._editorRow9 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this._inputEdit4 = new RepositoryItemInputEdit();
            this._gridColStock = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gridColTaxonID = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gridColTaxonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gridColSortType = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gridColLocality = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gridColStockType = new DevExpress.XtraGrid.Columns.GridColumn();
            this._gridColMarkType = new DevExpress.XtraGrid.Columns.GridColumn();
            this._persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this._accnoFull = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this._cbBackPrimaryLabel = new RepositoryItemButtonInputEdit();
            this._multiRowStatus = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this._multiRow2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this._rowAccInfo = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.cbBackType = new ComboBoxEditEx();
            this.vertBandTvist = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this._multiRowTypeMaterial = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.vertBandQuant = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this._multiRow14 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this._multiRowProject = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this._gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._actionList = new ActionList(this.components);
            this._actLockFlag = new Action(this.components);
            this._actSelRow = new Action(this.components);
            this._actLock = new Action(this.components);
            this._actUnlock = new Action(this.components);
            this._actIPEN = new Action(this.components);
            this._btnSelRow = new SimpleButton();
            this._mnuLock = new ToolStripMenuItem();
            this._mnuUnlock = new ToolStripMenuItem();
            this._mnuIPEN = new ToolStripMenuItem();
            this.mnuPopup = new ContextMenuStrip(this.components);
            this._multiRowIPEN = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this._rowUrl = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertGrid)).BeginInit();
            this.pnlRightTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).BeginInit();
            this.pnlRight.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlTopRightL.SuspendLayout();
            this.headerPanel2.SuspendLayout();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._StatusEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._StockItemType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewStockTypeBind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsCode2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._CollMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewMaterialBind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._codeList14Edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewCodeList14Bind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._projectEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewProjectBind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputEditReadOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._IPENCreate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._codeList9Edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewCodeList9Bind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewStockItemBind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stockItemBind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._LocalityCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewInstitutionBind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._TaxonIDCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._taxonNameBind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._IPENnr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._Locality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._localityBind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._collectorCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._memoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._accnoFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbBackPrimaryLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBackType.Properties)).BeginInit();
            this.mnuPopup.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.ContextMenuStrip = this.mnuPopup;
            this.gridControl.DataSource = this._viewStockItemBind;
            this.gridControl.ExternalRepository = this._persistentRepository;
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = (Color)resources.GetObject(LocalizedText.Get(-2069523894));
            this.gridView.Appearance.Empty.BackColor2 = (Color)resources.GetObject(LocalizedText.Get(-2069523940));
            this.gridView.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject(LocalizedText.Get(-2069523913));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = (Color)resources.GetObject(LocalizedText.Get(-2069523772));
            this.gridView.Appearance.GroupRow.BackColor2 = (Color)resources.GetObject(LocalizedText.Get(-2069523815));
            this.gridView.Appearance.GroupRow.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject(LocalizedText.Get(-2069523793));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this._gridColStock,
                this._gridColTaxonID,
                this._gridColTaxonName,
                this._gridColumn4,
                this._gridColSortType,
                this._gridColLocality,
                this._gridColumn7,
                this._gridColMarkType,
                this._gridColumn8,
                this._gridColStockType,
                this._gridColumn12,
                this._StatusCol});
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsNavigation.UseTabKey = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this._gridColTaxonName, DevExpress.Data.ColumnSortOrder.Ascending),
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this._gridColumn8, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // vertGrid
            // 
            this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
            this.vertGrid.Appearance.Empty.BackColor = (Color)resources.GetObject(LocalizedText.Get(-2069520223));
            this.vertGrid.Appearance.Empty.BackColor2 = (Color)resources.GetObject(LocalizedText.Get(-2069520005));
            this.vertGrid.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject(LocalizedText.Get(-2069520114));
            this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.BackColor = (Color)resources.GetObject(LocalizedText.Get(-2069520093));
            this.vertGrid.Appearance.FocusedRow.ForeColor = (Color)resources.GetObject(LocalizedText.Get(-2069519886));
            this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.HideSelectionRow.BackColor = (Color)resources.GetObject(LocalizedText.Get(-2069519999));
            this.vertGrid.Appearance.HideSelectionRow.ForeColor = (Color)resources.GetObject(LocalizedText.Get(-2069518770));
            this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.ReadOnlyRow.ForeColor = (Color)resources.GetObject(LocalizedText.Get(-2069518821));
            this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.RowHeaderPanel.BackColor = (Color)resources.GetObject(LocalizedText.Get(-2069518805));
            this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.vertGrid.DataSource = this._stockItemBind;
            this.vertGrid.ExternalRepository = this._persistentRepository;
            this.vertGrid.OptionsView.AutoScaleBands = true;
            this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
            resources.ApplyResources(this.vertGrid, LocalizedText.Get(-2069518602));
            this.vertGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
                this._rowStock,
                this._rowStore,
                this._multiRowStatus,
                this.vertBandTvist,
                this._rowTaxon,
                this._editorRow4,
                this._rowLocality,
                this._multiRowIPEN,
                this.vertBandQuant,
                this._editorRow9,
                this._rowUrl,
                this._rowMemo,
                this._multiRow2});
            // 
            // editFullText
            // 
            this.editFullText.DataBindings.Add(new Binding(LocalizedText.Get(-2069522278), this._stockItemBind, LocalizedText.Get(-2069522482), true));
            this.editFullText.Properties.Appearance.BackColor = (Color)resources.GetObject(LocalizedText.Get(-2069518619));
            this.editFullText.Properties.Appearance.Options.UseBackColor = true;
            // 
            // headerPanel1
            // 
            this.headerPanel1.Controls.Add(this._btnSelRow);
            this.headerPanel1.Controls.Add(this.cbBackType);
            this.headerPanel1.Controls.SetChildIndex(this.label12, 0);
            this.headerPanel1.Controls.SetChildIndex(this.cbBackType, 0);
            this.headerPanel1.Controls.SetChildIndex(this._btnSelRow, 0);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, LocalizedText.Get(-2069522045));
            // 
            // _propStatus
            // 
            resources.ApplyResources(this._propStatus, LocalizedText.Get(-2069518672));
            this._propStatus.FieldName = LocalizedText.Get(-2069522899);
            this._propStatus.RowEdit = this._StatusEdit;
            // 
            // _StatusEdit
            // 
            resources.ApplyResources(this._StatusEdit, LocalizedText.Get(-2069522910));
            this._StatusEdit.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069522734)))});
            this._StatusEdit.ImmediatePopup = true;
            this._StatusEdit.Name = LocalizedText.Get(-2069522910);
            this._StatusEdit.ShowDropDown = ShowDropDown.DoubleClick;
            this._StatusEdit.SmallImages = this._statusImages;
            // 
            // _statusImages
            // 
            resources.ApplyResources(this._statusImages, LocalizedText.Get(-2069522694));
            this._statusImages.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(LocalizedText.Get(-2069522710));
            // 
            // _prop2
            // 
            resources.ApplyResources(this._prop2, LocalizedText.Get(-2069518512));
            this._prop2.FieldName = LocalizedText.Get(-2069528498);
            this._prop2.RowEdit = this._inputEdit1;
            // 
            // _inputEdit1
            // 
            this._inputEdit1.Appearance.BackColor = (Color)resources.GetObject(LocalizedText.Get(-2069518480));
            this._inputEdit1.Appearance.Options.UseBackColor = true;
            this._inputEdit1.Appearance.Options.UseTextOptions = true;
            this._inputEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this._inputEdit1, LocalizedText.Get(-2069518578));
            this._inputEdit1.InputData = InputData.Int;
            this._inputEdit1.Name = LocalizedText.Get(-2069518578);
            // 
            // _prop11
            // 
            resources.ApplyResources(this._prop11, LocalizedText.Get(-2069524760));
            this._prop11.FieldName = LocalizedText.Get(-2069525250);
            // 
            // _prop12
            // 
            resources.ApplyResources(this._prop12, LocalizedText.Get(-2069524820));
            this._prop12.FieldName = LocalizedText.Get(-2069525363);
            this._prop12.RowEdit = this._inputEdit2;
            // 
            // _inputEdit2
            // 
            resources.ApplyResources(this._inputEdit2, LocalizedText.Get(-2069518529));
            this._inputEdit2.InputData = InputData.Date;
            this._inputEdit2.Name = LocalizedText.Get(-2069518529);
            // 
            // _propStockType
            // 
            resources.ApplyResources(this._propStockType, LocalizedText.Get(-2069518551));
            this._propStockType.FieldName = LocalizedText.Get(-2069527863);
            this._propStockType.RowEdit = this._StockItemType;
            // 
            // _StockItemType
            // 
            resources.ApplyResources(this._StockItemType, LocalizedText.Get(-2069518391));
            this._StockItemType.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069518348))),
                new EditorButton()});
            this._StockItemType.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069518433)), resources.GetString(LocalizedText.Get(-2069518462)), (int)resources.GetObject(LocalizedText.Get(-2069518426)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069519286)), resources.GetString(LocalizedText.Get(-2069519250)), (bool)resources.GetObject(LocalizedText.Get(-2069519342)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069519306))),
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069519142)), resources.GetString(LocalizedText.Get(-2069519106)), (int)resources.GetObject(LocalizedText.Get(-2069519134)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069519226)), resources.GetString(LocalizedText.Get(-2069519189)), (bool)resources.GetObject(LocalizedText.Get(-2069519032)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069518995))),
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069519086)), resources.GetString(LocalizedText.Get(-2069519049)), (int)resources.GetObject(LocalizedText.Get(-2069518892)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069518855)), resources.GetString(LocalizedText.Get(-2069518946)), (bool)resources.GetObject(LocalizedText.Get(-2069518973)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069518944)), (DevExpress.Data.ColumnSortOrder)resources.GetObject(LocalizedText.Get(-2069517755)))});
            this._StockItemType.DataSource = this._viewStockTypeBind;
            this._StockItemType.DisplayMember = LocalizedText.Get(-2069527903);
            this._StockItemType.DropDownRows = 10;
            this._StockItemType.Name = LocalizedText.Get(-2069518391);
            this._StockItemType.PopupWidth = 250;
            this._StockItemType.ShowDropDown = ShowDropDown.DoubleClick;
            this._StockItemType.ValueMember = LocalizedText.Get(-2069527863);
            // 
            // _viewStockTypeBind
            // 
            this._viewStockTypeBind.DataMember = LocalizedText.Get(-2069527299);
            this._viewStockTypeBind.DataSource = this._dsCode2;
            this._viewStockTypeBind.Sort = LocalizedText.Get(-2069517718);
            // 
            // _dsCode2
            // 
            this._dsCode2.DataSetName = LocalizedText.Get(-2069523650);
            this._dsCode2.EnforceConstraints = false;
            this._dsCode2.Locale = new System.Globalization.CultureInfo(LocalizedText.Get(-2069523675));
            this._dsCode2.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // _propMaterial
            // 
            resources.ApplyResources(this._propMaterial, LocalizedText.Get(-2069517800));
            this._propMaterial.FieldName = LocalizedText.Get(-2069517768);
            this._propMaterial.RowEdit = this._CollMaterial;
            // 
            // _CollMaterial
            // 
            resources.ApplyResources(this._CollMaterial, LocalizedText.Get(-2069517784));
            this._CollMaterial.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069517606))),
                new EditorButton()});
            this._CollMaterial.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069517572)), resources.GetString(LocalizedText.Get(-2069517594)), (int)resources.GetObject(LocalizedText.Get(-2069517687)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069517652)), resources.GetString(LocalizedText.Get(-2069517481)), (bool)resources.GetObject(LocalizedText.Get(-2069517446)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069517539))),
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069517568)), resources.GetString(LocalizedText.Get(-2069517525)), (int)resources.GetObject(LocalizedText.Get(-2069517362)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069517327)), resources.GetString(LocalizedText.Get(-2069517419)), (bool)resources.GetObject(LocalizedText.Get(-2069517383)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069518243))),
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069518271)), resources.GetString(LocalizedText.Get(-2069518235)), (int)resources.GetObject(LocalizedText.Get(-2069518327)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069518291)), resources.GetString(LocalizedText.Get(-2069518127)), (bool)resources.GetObject(LocalizedText.Get(-2069518091)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069518183)), (DevExpress.Data.ColumnSortOrder)resources.GetObject(LocalizedText.Get(-2069518147)))});
            this._CollMaterial.DataSource = this._viewMaterialBind;
            this._CollMaterial.DisplayMember = LocalizedText.Get(-2069518175);
            this._CollMaterial.DropDownRows = 10;
            this._CollMaterial.Name = LocalizedText.Get(-2069517784);
            this._CollMaterial.PopupWidth = 250;
            this._CollMaterial.ShowDropDown = ShowDropDown.DoubleClick;
            this._CollMaterial.ValueMember = LocalizedText.Get(-2069517768);
            // 
            // _viewMaterialBind
            // 
            this._viewMaterialBind.DataMember = LocalizedText.Get(-2069517993);
            this._viewMaterialBind.DataSource = this._dsCode2;
            this._viewMaterialBind.Sort = LocalizedText.Get(-2069517718);
            // 
            // _prop7
            // 
            resources.ApplyResources(this._prop7, LocalizedText.Get(-2069518013));
            this._prop7.FieldName = LocalizedText.Get(-2069527742);
            this._prop7.RowEdit = this._inputEdit3;
            // 
            // _inputEdit3
            // 
            resources.ApplyResources(this._inputEdit3, LocalizedText.Get(-2069520874));
            this._inputEdit3.InputData = InputData.DateTime;
            this._inputEdit3.Name = LocalizedText.Get(-2069520874);
            // 
            // _propCodeList14
            // 
            resources.ApplyResources(this._propCodeList14, LocalizedText.Get(-2069517981));
            this._propCodeList14.FieldName = LocalizedText.Get(-2069518077);
            this._propCodeList14.RowEdit = this._codeList14Edit;
            // 
            // _codeList14Edit
            // 
            resources.ApplyResources(this._codeList14Edit, LocalizedText.Get(-2069518034));
            this._codeList14Edit.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069517862)))});
            this._codeList14Edit.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069517826)), resources.GetString(LocalizedText.Get(-2069517854)), (int)resources.GetObject(LocalizedText.Get(-2069517945)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069517916)), resources.GetString(LocalizedText.Get(-2069516727)), (bool)resources.GetObject(LocalizedText.Get(-2069516690)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069516781))),
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069516752)), resources.GetString(LocalizedText.Get(-2069516587)), (int)resources.GetObject(LocalizedText.Get(-2069516550)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069516641)), resources.GetString(LocalizedText.Get(-2069516611)), (bool)resources.GetObject(LocalizedText.Get(-2069516637)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069516479))),
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069516441)), resources.GetString(LocalizedText.Get(-2069516539)), (int)resources.GetObject(LocalizedText.Get(-2069516501)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069516343)), resources.GetString(LocalizedText.Get(-2069516305)), (bool)resources.GetObject(LocalizedText.Get(-2069516403)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069516365)), (DevExpress.Data.ColumnSortOrder)resources.GetObject(LocalizedText.Get(-2069517231)))});
            this._codeList14Edit.DataSource = this._viewCodeList14Bind;
            this._codeList14Edit.DisplayMember = LocalizedText.Get(-2069521333);
            this._codeList14Edit.Name = LocalizedText.Get(-2069518034);
            this._codeList14Edit.ShowDropDown = ShowDropDown.DoubleClick;
            this._codeList14Edit.ValueMember = LocalizedText.Get(-2069521286);
            // 
            // _viewCodeList14Bind
            // 
            this._viewCodeList14Bind.DataMember = LocalizedText.Get(-2069521297);
            this._viewCodeList14Bind.DataSource = this.dsCode;
            // 
            // _prop9
            // 
            resources.ApplyResources(this._prop9, LocalizedText.Get(-2069524500));
            this._prop9.FieldName = LocalizedText.Get(-2069517193);
            // 
            // _propProject
            // 
            resources.ApplyResources(this._propProject, LocalizedText.Get(-2069525482));
            this._propProject.FieldName = LocalizedText.Get(-2069517210);
            this._propProject.RowEdit = this._projectEdit;
            // 
            // _projectEdit
            // 
            resources.ApplyResources(this._projectEdit, LocalizedText.Get(-2069517290));
            this._projectEdit.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069517305)))});
            this._projectEdit.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069517272)), resources.GetString(LocalizedText.Get(-2069517103)), (int)resources.GetObject(LocalizedText.Get(-2069517061)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069517155)), resources.GetString(LocalizedText.Get(-2069517177)), (bool)resources.GetObject(LocalizedText.Get(-2069517143)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069516973))),
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069516939)), resources.GetString(LocalizedText.Get(-2069517025)), (int)resources.GetObject(LocalizedText.Get(-2069517055)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069517013)), resources.GetString(LocalizedText.Get(-2069516850)), (bool)resources.GetObject(LocalizedText.Get(-2069516815)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069516908)))});
            this._projectEdit.DataSource = this._viewProjectBind;
            this._projectEdit.DisplayMember = LocalizedText.Get(-2069516865);
            this._projectEdit.DropDownRows = 15;
            this._projectEdit.Name = LocalizedText.Get(-2069517290);
            this._projectEdit.PopupWidth = 300;
            this._projectEdit.ShowDropDown = ShowDropDown.DoubleClick;
            this._projectEdit.ValueMember = LocalizedText.Get(-2069517210);
            // 
            // _viewProjectBind
            // 
            this._viewProjectBind.DataMember = LocalizedText.Get(-2069516887);
            this._viewProjectBind.DataSource = this.dsCode;
            // 
            // _inputEditReadOnly
            // 
            this._inputEditReadOnly.Appearance.BackColor = (Color)resources.GetObject(LocalizedText.Get(-2069507489));
            this._inputEditReadOnly.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._inputEditReadOnly, LocalizedText.Get(-2069507471));
            this._inputEditReadOnly.Name = LocalizedText.Get(-2069507471);
            this._inputEditReadOnly.ReadOnly = true;
            // 
            // _propIPEN
            // 
            resources.ApplyResources(this._propIPEN, LocalizedText.Get(-2069507554));
            this._propIPEN.FieldName = LocalizedText.Get(-2069527671);
            this._propIPEN.RowEdit = this._IPENCreate;
            // 
            // _IPENCreate
            // 
            resources.ApplyResources(this._IPENCreate, LocalizedText.Get(-2069507522));
            this._IPENCreate.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069507542)), resources.GetString(LocalizedText.Get(-2069507378)), (int)resources.GetObject(LocalizedText.Get(-2069507341)), (bool)resources.GetObject(LocalizedText.Get(-2069507440)), (bool)resources.GetObject(LocalizedText.Get(-2069507403)), (bool)resources.GetObject(LocalizedText.Get(-2069507238)), (ImageLocation)resources.GetObject(LocalizedText.Get(-2069507201)), ImageResources.Generate(), new DevExpress.Utils.KeyShortcut(Keys.None), appearance1, resources.GetString(LocalizedText.Get(-2069507300)), null, null, (bool)resources.GetObject(LocalizedText.Get(-2069507327)))});
            this._IPENCreate.CharacterCasing = CharacterCasing.Upper;
            this._IPENCreate.Mask.EditMask = resources.GetString(LocalizedText.Get(-2069507290));
            this._IPENCreate.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject(LocalizedText.Get(-2069507136));
            this._IPENCreate.Name = LocalizedText.Get(-2069507522);
            // 
            // _propCodeList9
            // 
            resources.ApplyResources(this._propCodeList9, LocalizedText.Get(-2069507102));
            this._propCodeList9.FieldName = LocalizedText.Get(-2069527779);
            this._propCodeList9.RowEdit = this._codeList9Edit;
            // 
            // _codeList9Edit
            // 
            resources.ApplyResources(this._codeList9Edit, LocalizedText.Get(-2069520846));
            this._codeList9Edit.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069520676)))});
            this._codeList9Edit.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069520698)), resources.GetString(LocalizedText.Get(-2069520664)), (int)resources.GetObject(LocalizedText.Get(-2069520749)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069520714)), resources.GetString(LocalizedText.Get(-2069520551)), (bool)resources.GetObject(LocalizedText.Get(-2069520516)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069520537))),
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069520630)), resources.GetString(LocalizedText.Get(-2069520595)), (int)resources.GetObject(LocalizedText.Get(-2069520432)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069520389)), resources.GetString(LocalizedText.Get(-2069520481)), (bool)resources.GetObject(LocalizedText.Get(-2069520509)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069520473)), (DevExpress.Data.ColumnSortOrder)resources.GetObject(LocalizedText.Get(-2069507198)))});
            this._codeList9Edit.DataSource = this._viewCodeList9Bind;
            this._codeList9Edit.DisplayMember = LocalizedText.Get(-2069521333);
            this._codeList9Edit.Name = LocalizedText.Get(-2069520846);
            this._codeList9Edit.ShowDropDown = ShowDropDown.DoubleClick;
            this._codeList9Edit.ValueMember = LocalizedText.Get(-2069521286);
            // 
            // _viewCodeList9Bind
            // 
            this._viewCodeList9Bind.DataMember = LocalizedText.Get(-2069521297);
            this._viewCodeList9Bind.DataSource = this.dsCode;
            // 
            // _StatusCol
            // 
            resources.ApplyResources(this._StatusCol, LocalizedText.Get(-2069522883));
            this._StatusCol.ColumnEdit = this._StatusEdit;
            this._StatusCol.FieldName = LocalizedText.Get(-2069522899);
            this._StatusCol.Name = LocalizedText.Get(-2069522883);
            // 
            // _dsView
            // 
            this._dsView.DataSetName = LocalizedText.Get(-2069507162);
            this._dsView.EnforceConstraints = false;
            this._dsView.Locale = new System.Globalization.CultureInfo(LocalizedText.Get(-2069523675));
            this._dsView.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // _dsStock
            // 
            this._dsStock.DataSetName = LocalizedText.Get(-2069508022);
            this._dsStock.EnforceConstraints = false;
            this._dsStock.Locale = new System.Globalization.CultureInfo(LocalizedText.Get(-2069523675));
            this._dsStock.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // _viewStockItemBind
            // 
            this._viewStockItemBind.DataMember = LocalizedText.Get(-2069507982);
            this._viewStockItemBind.DataSource = this._dsView;
            // 
            // _stockItemBind
            // 
            this._stockItemBind.DataMember = LocalizedText.Get(-2069508068);
            this._stockItemBind.DataSource = this._dsStock;
            // 
            // _rowStock
            // 
            resources.ApplyResources(this._rowStock, LocalizedText.Get(-2069508084));
            this._rowStock.Properties.Caption = resources.GetString(LocalizedText.Get(-2069508035));
            this._rowStock.Properties.FieldName = LocalizedText.Get(-2069521003);
            // 
            // _rowStore
            // 
            resources.ApplyResources(this._rowStore, LocalizedText.Get(-2069515927));
            this._rowStore.Properties.Caption = resources.GetString(LocalizedText.Get(-2069516006));
            this._rowStore.Properties.FieldName = LocalizedText.Get(-2069523558);
            this._rowStore.Properties.RowEdit = this._LocalityCol;
            // 
            // _LocalityCol
            // 
            resources.ApplyResources(this._LocalityCol, LocalizedText.Get(-2069523576));
            this._LocalityCol.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069523531))),
                new EditorButton()});
            this._LocalityCol.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069524390)), resources.GetString(LocalizedText.Get(-2069524353)), (int)resources.GetObject(LocalizedText.Get(-2069524451)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069524477)), resources.GetString(LocalizedText.Get(-2069524447)), (bool)resources.GetObject(LocalizedText.Get(-2069524281)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069524251)), (DevExpress.Data.ColumnSortOrder)resources.GetObject(LocalizedText.Get(-2069524341))),
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069524311)), resources.GetString(LocalizedText.Get(-2069524145)), (int)resources.GetObject(LocalizedText.Get(-2069524115)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069524212)), resources.GetString(LocalizedText.Get(-2069524173)), (bool)resources.GetObject(LocalizedText.Get(-2069524014)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069523983)))});
            this._LocalityCol.DataSource = this._viewInstitutionBind;
            this._LocalityCol.DisplayMember = LocalizedText.Get(-2069524080);
            this._LocalityCol.Name = LocalizedText.Get(-2069523576);
            this._LocalityCol.PopupWidth = 300;
            this._LocalityCol.ShowDropDown = ShowDropDown.DoubleClick;
            this._LocalityCol.ValueMember = LocalizedText.Get(-2069523558);
            // 
            // _viewInstitutionBind
            // 
            this._viewInstitutionBind.DataMember = LocalizedText.Get(-2069524096);
            this._viewInstitutionBind.DataSource = this._dsCode2;
            // 
            // _rowTaxon
            // 
            resources.ApplyResources(this._rowTaxon, LocalizedText.Get(-2069507879));
            this._rowTaxon.Properties.Caption = resources.GetString(LocalizedText.Get(-2069507894));
            this._rowTaxon.Properties.FieldName = LocalizedText.Get(-2069507866);
            this._rowTaxon.Properties.RowEdit = this._TaxonIDCol;
            // 
            // _TaxonIDCol
            // 
            this._TaxonIDCol.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069507948))),
                new EditorButton()});
            this._TaxonIDCol.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069507905)), resources.GetString(LocalizedText.Get(-2069507934)), (int)resources.GetObject(LocalizedText.Get(-2069507770)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069507734)), resources.GetString(LocalizedText.Get(-2069507826)), (bool)resources.GetObject(LocalizedText.Get(-2069507790)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069507626)), (DevExpress.Data.ColumnSortOrder)resources.GetObject(LocalizedText.Get(-2069507590))),
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069507682)), resources.GetString(LocalizedText.Get(-2069507710)), (int)resources.GetObject(LocalizedText.Get(-2069507674)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069506485)), resources.GetString(LocalizedText.Get(-2069506456)), (bool)resources.GetObject(LocalizedText.Get(-2069506547)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069506510)))});
            this._TaxonIDCol.DataSource = this._taxonNameBind;
            this._TaxonIDCol.DisplayMember = LocalizedText.Get(-2069527959);
            this._TaxonIDCol.DropDownRows = 20;
            this._TaxonIDCol.FilterModeEx = FilterModeEx.TaxonName;
            this._TaxonIDCol.ImmediatePopup = true;
            this._TaxonIDCol.Name = LocalizedText.Get(-2069506345);
            resources.ApplyResources(this._TaxonIDCol, LocalizedText.Get(-2069506345));
            this._TaxonIDCol.PopupWidth = 500;
            this._TaxonIDCol.ShowDropDown = ShowDropDown.DoubleClick;
            this._TaxonIDCol.TextEditStyle = TextEditStyles.Standard;
            this._TaxonIDCol.ValueMember = LocalizedText.Get(-2069506366);
            // 
            // _taxonNameBind
            // 
            this._taxonNameBind.DataMember = LocalizedText.Get(-2069506317);
            this._taxonNameBind.DataSource = this._dsStock;
            // 
            // _editorRow4
            // 
            resources.ApplyResources(this._editorRow4, LocalizedText.Get(-2069506403));
            this._editorRow4.Properties.Caption = resources.GetString(LocalizedText.Get(-2069506417));
            this._editorRow4.Properties.FieldName = LocalizedText.Get(-2069506396);
            // 
            // _rowIPEN
            // 
            resources.ApplyResources(this._rowIPEN, LocalizedText.Get(-2069506213));
            this._rowIPEN.Properties.Caption = resources.GetString(LocalizedText.Get(-2069506234));
            this._rowIPEN.Properties.FieldName = LocalizedText.Get(-2069527751);
            this._rowIPEN.Properties.RowEdit = this._IPENnr;
            // 
            // _IPENnr
            // 
            resources.ApplyResources(this._IPENnr, LocalizedText.Get(-2069506276));
            this._IPENnr.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this._IPENnr.Name = LocalizedText.Get(-2069506276);
            // 
            // _rowLocality
            // 
            resources.ApplyResources(this._rowLocality, LocalizedText.Get(-2069506285));
            this._rowLocality.Properties.Caption = resources.GetString(LocalizedText.Get(-2069506302));
            this._rowLocality.Properties.FieldName = LocalizedText.Get(-2069506084);
            this._rowLocality.Properties.RowEdit = this._Locality;
            // 
            // _Locality
            // 
            resources.ApplyResources(this._Locality, LocalizedText.Get(-2069506096));
            this._Locality.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069506110))),
                new EditorButton()});
            this._Locality.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(resources.GetString(LocalizedText.Get(-2069506076)), resources.GetString(LocalizedText.Get(-2069506162)), (int)resources.GetObject(LocalizedText.Get(-2069506127)), (DevExpress.Utils.FormatType)resources.GetObject(LocalizedText.Get(-2069506988)), resources.GetString(LocalizedText.Get(-2069506945)), (bool)resources.GetObject(LocalizedText.Get(-2069506974)), (DevExpress.Utils.HorzAlignment)resources.GetObject(LocalizedText.Get(-2069507067)), (DevExpress.Data.ColumnSortOrder)resources.GetObject(LocalizedText.Get(-2069507032)))});
            this._Locality.DataSource = this._localityBind;
            this._Locality.DisplayMember = LocalizedText.Get(-2069527593);
            this._Locality.DropDownRows = 18;
            this._Locality.FilterModeEx = FilterModeEx.MultiLike;
            this._Locality.ImmediatePopup = true;
            this._Locality.Name = LocalizedText.Get(-2069506096);
            this._Locality.PopupWidth = 600;
            this._Locality.ShowDropDown = ShowDropDown.DoubleClick;
            this._Locality.TextEditStyle = TextEditStyles.Standard;
            this._Locality.ValueMember = LocalizedText.Get(-2069506084);
            // 
            // _localityBind
            // 
            this._localityBind.DataMember = LocalizedText.Get(-2069506861);
            this._localityBind.DataSource = this._dsStock;
            // 
            // _rowCollector
            // 
            resources.ApplyResources(this._rowCollector, LocalizedText.Get(-2069506817));
            this._rowCollector.Properties.Caption = resources.GetString(LocalizedText.Get(-2069506838));
            this._rowCollector.Properties.FieldName = LocalizedText.Get(-2069527571);
            this._rowCollector.Properties.RowEdit = this._collectorCol;
            // 
            // _collectorCol
            // 
            resources.ApplyResources(this._collectorCol, LocalizedText.Get(-2069506944));
            this._collectorCol.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069506893))),
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069506730)), resources.GetString(LocalizedText.Get(-2069506694)), (int)resources.GetObject(LocalizedText.Get(-2069506786)), (bool)resources.GetObject(LocalizedText.Get(-2069506814)), (bool)resources.GetObject(LocalizedText.Get(-2069506778)), (bool)resources.GetObject(LocalizedText.Get(-2069506614)), (ImageLocation)resources.GetObject(LocalizedText.Get(-2069506578)), ImageResources.Replace(), new DevExpress.Utils.KeyShortcut(Keys.None), appearance2, resources.GetString(LocalizedText.Get(-2069506670)), null, null, (bool)resources.GetObject(LocalizedText.Get(-2069506634)))});
            this._collectorCol.DropDownRows = 20;
            this._collectorCol.ImmediatePopup = true;
            this._collectorCol.Name = LocalizedText.Get(-2069506944);
            this._collectorCol.PopupSizeable = true;
            this._collectorCol.ShowDropDown = ShowDropDown.DoubleClick;
            // 
            // _rowMemo
            // 
            resources.ApplyResources(this._rowMemo, LocalizedText.Get(-2069514403));
            this._rowMemo.Properties.Caption = resources.GetString(LocalizedText.Get(-2069514418));
            this._rowMemo.Properties.FieldName = LocalizedText.Get(-2069514390);
            this._rowMemo.Properties.RowEdit = this._memoEdit;
            // 
            // _memoEdit
            // 
            this._memoEdit.AcceptsReturn = false;
            this._memoEdit.AcceptsTab = false;
            resources.ApplyResources(this._memoEdit, LocalizedText.Get(-2069505446));
            this._memoEdit.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069505468)))});
            this._memoEdit.Name = LocalizedText.Get(-2069505446);
            this._memoEdit.PopupFormSize = new Size(600, 200);
            this._memoEdit.ShowIcon = false;
            // 
            // _editorRow9
            // 
            this._editorRow9.Appearance.Options.UseTextOptions = true;
            this._editorRow9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this._editorRow9, LocalizedText.Get(-2069505426));
            this._editorRow9.Properties.Caption = resources.GetString(LocalizedText.Get(-2069505511));
            this._editorRow9.Properties.FieldName = LocalizedText.Get(-2069505481);
            this._editorRow9.Properties.RowEdit = this._inputEdit4;
            // 
            // _inputEdit4
            // 
            this._inputEdit4.Appearance.Options.UseTextOptions = true;
            this._inputEdit4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this._inputEdit4, LocalizedText.Get(-2069505497));
            this._inputEdit4.InputData = InputData.Real;
            this._inputEdit4.Name = LocalizedText.Get(-2069505497);
            // 
            // _gridColStock
            // 
            resources.ApplyResources(this._gridColStock, LocalizedText.Get(-2069520924));
            this._gridColStock.FieldName = LocalizedText.Get(-2069521003);
            this._gridColStock.Name = LocalizedText.Get(-2069520924);
            // 
            // _gridColTaxonID
            // 
            resources.ApplyResources(this._gridColTaxonID, LocalizedText.Get(-2069505322));
            this._gridColTaxonID.FieldName = LocalizedText.Get(-2069507866);
            this._gridColTaxonID.Name = LocalizedText.Get(-2069505322);
            // 
            // _gridColTaxonName
            // 
            resources.ApplyResources(this._gridColTaxonName, LocalizedText.Get(-2069527938));
            this._gridColTaxonName.FieldName = LocalizedText.Get(-2069527959);
            this._gridColTaxonName.Name = LocalizedText.Get(-2069527938);
            // 
            // _gridColumn4
            // 
            resources.ApplyResources(this._gridColumn4, LocalizedText.Get(-2069505337));
            this._gridColumn4.FieldName = LocalizedText.Get(-2069505295);
            this._gridColumn4.Name = LocalizedText.Get(-2069505337);
            // 
            // _gridColSortType
            // 
            resources.ApplyResources(this._gridColSortType, LocalizedText.Get(-2069528020));
            this._gridColSortType.FieldName = LocalizedText.Get(-2069522542);
            this._gridColSortType.Name = LocalizedText.Get(-2069528020);
            // 
            // _gridColLocality
            // 
            resources.ApplyResources(this._gridColLocality, LocalizedText.Get(-2069505312));
            this._gridColLocality.FieldName = LocalizedText.Get(-2069506084);
            this._gridColLocality.Name = LocalizedText.Get(-2069505312);
            // 
            // _gridColumn7
            // 
            resources.ApplyResources(this._gridColumn7, LocalizedText.Get(-2069515520));
            this._gridColumn7.FieldName = LocalizedText.Get(-2069515545);
            this._gridColumn7.Name = LocalizedText.Get(-2069515520);
            // 
            // _gridColumn8
            // 
            resources.ApplyResources(this._gridColumn8, LocalizedText.Get(-2069527728));
            this._gridColumn8.ColumnEdit = this._inputEdit3;
            this._gridColumn8.FieldName = LocalizedText.Get(-2069527742);
            this._gridColumn8.Name = LocalizedText.Get(-2069527728);
            // 
            // _gridColStockType
            // 
            resources.ApplyResources(this._gridColStockType, LocalizedText.Get(-2069527844));
            this._gridColStockType.FieldName = LocalizedText.Get(-2069527863);
            this._gridColStockType.Name = LocalizedText.Get(-2069527844);
            // 
            // _gridColMarkType
            // 
            resources.ApplyResources(this._gridColMarkType, LocalizedText.Get(-2069527881));
            this._gridColMarkType.FieldName = LocalizedText.Get(-2069527903);
            this._gridColMarkType.Name = LocalizedText.Get(-2069527881);
            // 
            // _persistentRepository
            // 
            this._persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this._TaxonIDCol,
                this._LocalityCol,
                this._StatusEdit,
                this._StockItemType,
                this._CollMaterial,
                this._Locality,
                this._inputEdit3,
                this._inputEdit4,
                this._memoEdit,
                this._inputEdit2,
                this._IPENCreate,
                this._collectorCol,
                this._IPENnr,
                this._codeList14Edit,
                this._codeList9Edit,
                this._inputEditReadOnly,
                this._accnoFull,
                this._inputEdit1,
                this._projectEdit,
                this._cbBackPrimaryLabel});
            // 
            // _accnoFull
            // 
            this._accnoFull.AcceptsReturn = false;
            this._accnoFull.AcceptsTab = false;
            resources.ApplyResources(this._accnoFull, LocalizedText.Get(-2069505385));
            this._accnoFull.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069505408))),
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069505367)), resources.GetString(LocalizedText.Get(-2069505197)), (int)resources.GetObject(LocalizedText.Get(-2069505163)), (bool)resources.GetObject(LocalizedText.Get(-2069505249)), (bool)resources.GetObject(LocalizedText.Get(-2069505279)), (bool)resources.GetObject(LocalizedText.Get(-2069505237)), (ImageLocation)resources.GetObject(LocalizedText.Get(-2069505075)), ImageResources.Refresh(), new DevExpress.Utils.KeyShortcut(Keys.None), appearance3, resources.GetString(LocalizedText.Get(-2069505033)), null, null, (bool)resources.GetObject(LocalizedText.Get(-2069505127)))});
            this._accnoFull.Name = LocalizedText.Get(-2069505385);
            this._accnoFull.PopupFormSize = new Size(500, 200);
            this._accnoFull.ShowIcon = false;
            // 
            // _cbBackPrimaryLabel
            // 
            resources.ApplyResources(this._cbBackPrimaryLabel, LocalizedText.Get(-2069505149));
            this._cbBackPrimaryLabel.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069505104)), resources.GetString(LocalizedText.Get(-2069505955)), (int)resources.GetObject(LocalizedText.Get(-2069505973)), (bool)resources.GetObject(LocalizedText.Get(-2069505935)), (bool)resources.GetObject(LocalizedText.Get(-2069506017)), (bool)resources.GetObject(LocalizedText.Get(-2069506043)), (ImageLocation)resources.GetObject(LocalizedText.Get(-2069505997)), ImageResources.Link(), new DevExpress.Utils.KeyShortcut(Keys.None), appearance4, resources.GetString(LocalizedText.Get(-2069505831)), null, null, (bool)resources.GetObject(LocalizedText.Get(-2069505849)))});
            this._cbBackPrimaryLabel.Name = LocalizedText.Get(-2069505149);
            // 
            // _multiRowStatus
            // 
            this._multiRowStatus.Appearance.Options.UseTextOptions = true;
            this._multiRowStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this._multiRowStatus, LocalizedText.Get(-2069515057));
            this._multiRowStatus.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                this._propStatus,
                this._prop2});
            // 
            // _multiRow2
            // 
            resources.ApplyResources(this._multiRow2, LocalizedText.Get(-2069505811));
            this._multiRow2.OptionsRow.AllowFocus = false;
            this._multiRow2.OptionsRow.AllowMove = false;
            this._multiRow2.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                this._prop11,
                this._prop12});
            // 
            // _rowAccInfo
            // 
            resources.ApplyResources(this._rowAccInfo, LocalizedText.Get(-2069505893));
            this._rowAccInfo.Properties.Caption = resources.GetString(LocalizedText.Get(-2069505916));
            this._rowAccInfo.Properties.FieldName = LocalizedText.Get(-2069505888);
            this._rowAccInfo.Properties.RowEdit = this._accnoFull;
            // 
            // cbBackType
            // 
            resources.ApplyResources(this.cbBackType, LocalizedText.Get(-2069522127));
            this.cbBackType.Name = LocalizedText.Get(-2069522127);
            this.cbBackType.Properties.Appearance.BackColor = (Color)resources.GetObject(LocalizedText.Get(-2069521954));
            this.cbBackType.Properties.Appearance.Options.UseBackColor = true;
            this.cbBackType.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(LocalizedText.Get(-2069521941)))});
            this.cbBackType.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // vertBandTvist
            // 
            this.vertBandTvist.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
                this._rowIPEN,
                this._rowAccInfo});
            resources.ApplyResources(this.vertBandTvist, LocalizedText.Get(-2069505706));
            this.vertBandTvist.OptionsRow.AllowMove = false;
            this.vertBandTvist.Properties.Caption = resources.GetString(LocalizedText.Get(-2069505721));
            // 
            // _multiRowTypeMaterial
            // 
            resources.ApplyResources(this._multiRowTypeMaterial, LocalizedText.Get(-2069505693));
            this._multiRowTypeMaterial.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                this._propStockType,
                this._propMaterial});
            // 
            // vertBandQuant
            // 
            this.vertBandQuant.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
                this._multiRowTypeMaterial,
                this._multiRow14,
                this._rowCollector,
                this._multiRowProject});
            resources.ApplyResources(this.vertBandQuant, LocalizedText.Get(-2069505783));
            this.vertBandQuant.OptionsRow.AllowMove = false;
            this.vertBandQuant.Properties.Caption = resources.GetString(LocalizedText.Get(-2069505733));
            // 
            // _multiRow14
            // 
            resources.ApplyResources(this._multiRow14, LocalizedText.Get(-2069505584));
            this._multiRow14.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                this._prop7,
                this._propCodeList14});
            // 
            // _multiRowProject
            // 
            resources.ApplyResources(this._multiRowProject, LocalizedText.Get(-2069505538));
            this._multiRowProject.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                this._prop9,
                this._propProject});
            // 
            // _gridColumn12
            // 
            resources.ApplyResources(this._gridColumn12, LocalizedText.Get(-2069528483));
            this._gridColumn12.FieldName = LocalizedText.Get(-2069528498);
            this._gridColumn12.Name = LocalizedText.Get(-2069528483);
            // 
            // _actionList
            // 
            this._actionList.Actions.AddRange(new Action[] {
                this._actLockFlag,
                this._actSelRow,
                this._actLock,
                this._actUnlock,
                this._actIPEN});
            this._actionList.ImageList = null;
            this._actionList.ShowTextOnToolBar = false;
            this._actionList.Tag = null;
            // 
            // _actLockFlag
            // 
            this._actLockFlag.Checked = false;
            this._actLockFlag.Enabled = true;
            this._actLockFlag.Hint = null;
            this._actLockFlag.Shortcut = Shortcut.None;
            resources.ApplyResources(this._actLockFlag, LocalizedText.Get(-2069505564));
            this._actLockFlag.Visible = true;
            this._actLockFlag.Update += new System.EventHandler(this.btnLockFlag_Update);
            // 
            // _actSelRow
            // 
            this._actSelRow.Checked = false;
            this._actSelRow.Enabled = true;
            resources.ApplyResources(this._actSelRow, LocalizedText.Get(-2069522339));
            this._actSelRow.Image = ImageResources.SelectRows();
            this._actSelRow.Shortcut = Shortcut.None;
            this._actSelRow.Visible = true;
            this._actSelRow.Execute += new System.EventHandler(this.selRow_Click);
            this._actSelRow.Update += new System.EventHandler(this.selRow_Current_Update);
            // 
            // _actLock
            // 
            this._actLock.Checked = false;
            this._actLock.Enabled = true;
            resources.ApplyResources(this._actLock, LocalizedText.Get(-2069505648));
            this._actLock.Image = ImageResources.Lock();
            this._actLock.Shortcut = Shortcut.None;
            this._actLock.Visible = true;
            this._actLock.Execute += new System.EventHandler(this.selRow_Lock_Click);
            this._actLock.Update += new System.EventHandler(this.selRow_Lock_Update);
            // 
            // _actUnlock
            // 
            this._actUnlock.Checked = false;
            this._actUnlock.Enabled = true;
            resources.ApplyResources(this._actUnlock, LocalizedText.Get(-2069505662));
            this._actUnlock.Image = ImageResources.Unlock();
            this._actUnlock.Shortcut = Shortcut.None;
            this._actUnlock.Visible = true;
            this._actUnlock.Execute += new System.EventHandler(this.selRow_Unlock_Click);
            this._actUnlock.Update += new System.EventHandler(this.selRow_Unlock_Update);
            // 
            // _actIPEN
            // 
            this._actIPEN.Checked = false;
            this._actIPEN.Enabled = true;
            resources.ApplyResources(this._actIPEN, LocalizedText.Get(-2069505619));
            this._actIPEN.Image = ImageResources.Accession();
            this._actIPEN.Shortcut = Shortcut.None;
            this._actIPEN.Visible = true;
            this._actIPEN.Execute += new System.EventHandler(this.selRow_IPEN_Click);
            this._actIPEN.Update += new System.EventHandler(this.selRow_IPEN_Update);
            // 
            // _btnSelRow
            // 
            this._actionList.SetAction(this._btnSelRow, this._actSelRow);
            this._btnSelRow.Image = ImageResources.SelectRows();
            this._btnSelRow.ImageLocation = ImageLocation.MiddleLeft;
            resources.ApplyResources(this._btnSelRow, LocalizedText.Get(-2069522424));
            this._btnSelRow.Name = LocalizedText.Get(-2069522424);
            this._btnSelRow.TabStop = false;
            // 
            // _mnuLock
            // 
            this._actionList.SetAction(this._mnuLock, this._actLock);
            this._mnuLock.Image = ImageResources.Lock();
            this._mnuLock.Name = LocalizedText.Get(-2069522370);
            resources.ApplyResources(this._mnuLock, LocalizedText.Get(-2069522370));
            // 
            // _mnuUnlock
            // 
            this._actionList.SetAction(this._mnuUnlock, this._actUnlock);
            this._mnuUnlock.Image = ImageResources.Unlock();
            this._mnuUnlock.Name = LocalizedText.Get(-2069522393);
            resources.ApplyResources(this._mnuUnlock, LocalizedText.Get(-2069522393));
            // 
            // _mnuIPEN
            // 
            this._actionList.SetAction(this._mnuIPEN, this._actIPEN);
            this._mnuIPEN.Image = ImageResources.Accession();
            this._mnuIPEN.Name = LocalizedText.Get(-2069504424);
            resources.ApplyResources(this._mnuIPEN, LocalizedText.Get(-2069504424));
            // 
            // mnuPopup
            // 
            this.mnuPopup.Items.AddRange(new ToolStripItem[] {
                this._mnuLock,
                this._mnuUnlock,
                this._mnuIPEN});
            this.mnuPopup.Name = LocalizedText.Get(-2069520810);
            resources.ApplyResources(this.mnuPopup, LocalizedText.Get(-2069520810));
            // 
            // _multiRowIPEN
            // 
            resources.ApplyResources(this._multiRowIPEN, LocalizedText.Get(-2069504447));
            this._multiRowIPEN.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
                this._propIPEN,
                this._propCodeList9});
            // 
            // _rowUrl
            // 
            resources.ApplyResources(this._rowUrl, LocalizedText.Get(-2069504401));
            this._rowUrl.Properties.Caption = resources.GetString(LocalizedText.Get(-2069504488));
            this._rowUrl.Properties.FieldName = LocalizedText.Get(-2069504460);
            this._rowUrl.Properties.RowEdit = this._cbBackPrimaryLabel;
            // 
            // StockItemForm
            // 
            resources.ApplyResources(this, LocalizedText.Get(-2069522673));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = LocalizedText.Get(-2069504470);
            this.Controls.SetChildIndex(this.headerPanel, 0);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.ctlSplitter, 0);
            this.Controls.SetChildIndex(this.pnlRight, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertGrid)).EndInit();
            this.pnlRightTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlDetail.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel1.PerformLayout();
            this.pnlTopRightL.ResumeLayout(false);
            this.headerPanel2.ResumeLayout(false);
            this.headerPanel2.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._StatusEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._StockItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewStockTypeBind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsCode2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._CollMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewMaterialBind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._codeList14Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewCodeList14Bind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._projectEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewProjectBind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputEditReadOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._IPENCreate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._codeList9Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewCodeList9Bind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dsStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewStockItemBind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stockItemBind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._LocalityCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewInstitutionBind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._TaxonIDCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._taxonNameBind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._IPENnr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._Locality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._localityBind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._collectorCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._memoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._inputEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._accnoFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbBackPrimaryLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBackType.Properties)).EndInit();
            this.mnuPopup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
