/*
 * Edits plot records: a list grid bound to collectionDataSet sits beside a vertical grid that
 * edits the current plot in dataSet through bindingSource. The constructor wires editor events so
 * the locality field can be searched by its first typed word, picked in a LocalityForm popup, or
 * shown on a map once its locality has both coordinates. The collector combo's replace button is
 * offered only to users with configuration access. OnLoad hands the rules object to the base form
 * before loading, then prepares data and applies access settings. A static mappings event clears
 * and reloads the form until it is disposed.
 */
namespace WinApp.Forms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Caltevan.Common;
    using Caltevan.Data.Rules;
    using Caltevan.Windows.Forms;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraVerticalGrid.Events;
    using DevExpress.XtraVerticalGrid.Rows;
    using Caltevan.XtraEditors;

    public class PlotForm : BaseGridSplitForm
    {
        /// <summary>
        /// Built from the shared database settings and lookup data; handed to the base form in
        /// OnLoad and used again by PrepareData there and in RepeatData.
        /// </summary>
        private Pellavo.Data.Rules.PlotDataSetRules rules = new Pellavo.Data.Rules.PlotDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);

        public PlotForm()
        {
            this.InitializeComponent();

            // Set after InitializeComponent so it overrides the width applied from resources.
            vertGrid.RowHeaderWidth = 60;

            Utility.ScaleEditorButton(this);
            // The second call reaches items held in the component container, such as the
            // persistent repository, which are not child controls of the form.
            Utility.ScaleEditorButton(this, this.components);

            #region special event handling

            // Runs whenever the vertical grid prepares a cell editor, so button states are
            // recomputed for the record now shown rather than kept from an earlier one.
            vertGrid.CustomRecordCellEdit += (e, s) =>
            {
                if (s.Row.Properties.FieldName == dataSet.PlotTable.ColLocID.ColumnName)
                {
                    RepositoryItemLookUpEdit ri = s.RepositoryItem as RepositoryItemLookUpEdit;
                    PlotTableRow row = this.CurrentRow() as PlotTableRow;
                    if (ri == null || row == null)
                        return;
                    // Buttons[2] is the third repoLocality button, the one with the map image; it
                    // stays usable only when the current locality has coordinates.
                    ri.Buttons[2].Enabled = this.SetGoogleButtonState(row.ValLocID, ri.Buttons[2].Enabled);

                }

                

                if (s.Row.Properties.FieldName == dataSet.PlotTable.ColCollector.ColumnName)
                {
                    RepositoryItemComboBox ri = s.RepositoryItem as RepositoryItemComboBox;
                    if (ri == null)
                        return;
                    PlotTableRow row = this.CurrentRow() as PlotTableRow;
                    if (row == null)
                        return;


                    // Example: a user without Config access, or a row whose collector is empty,
                    // sees the edit button disabled; both conditions must hold to enable it.
                    ri.Buttons[1].Enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.thisClass, AccessLevel.Config) &&
                        Caltevan.Data.Rules.Field.HasValue(row.ValCollector);
                }


            };

            //FillLookUpTable-Event hook
            this.repoLocality.FillLookUpTable += new FillLookUpTableEventHandler((e, aea) =>
                {
                    // The wait cursor is reset in finally, so it is restored even on the early
                    // return for Clear.
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                    PlotDataSet ds = this.dataSet;
                    try
                    {
                        // Old matches are dropped first, so a cleared lookup leaves the list
                        // empty.
                        ds.LocalityTable.Clear();
                        if (aea.Clear)
                            return;

                        LocalityTableRow lRow = ds.LocalityTable.NewRow();
                        // Only the first word of the typed text is searched, turned into a pattern
                        // by Field.LikeValue; typing "North Ridge" searches on "North".
                        lRow.ValLocalityFull = Field.LikeValue(aea.DisplayValue.ToString().FirstWord());
                        DataSetRules.SeekDataDirect(DbConfig.DbSettings, ds, lRow, null);

                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex);
                    }
                    finally
                    {
                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                    }
                });

            //Editbutton pressed 
            this.repoLocality.ButtonPressed += new ButtonPressedEventHandler((e, aea) =>
                {
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        // Index 1 is the second, plain button of repoLocality; it opens the
                        // locality picker.
                        if (aea.Button.Index == 1)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            DevExpress.XtraEditors.BaseEdit be = e as DevExpress.XtraEditors.BaseEdit;
                            // The picker form is created once and reused, sized 50 pixels smaller
                            // than this form in each direction.
                            if (locFrm == null)
                            {
                                locFrm = new LocalityForm();
                                locFrm.Size = this.Size - new Size(50, 50);
                            }

                            LocalityTableRow latRow = locFrm.ShowAsPopup(this, be.EditValue) as LocalityTableRow;

                            if (latRow != null)
                            {
                                // The chosen locality is loaded into dataSet.LocalityTable before
                                // the value is set, so the lookup can show its text.
                                DataTableRules.LookupData(DbConfig.DbSettings, dataSet.LocalityTable, latRow.ValLocID, null);

                                be.EditValue = latRow.ValLocID;
                                // Writes the new ID from the editor into the bound plot row.
                                vertGrid.PostEditor();
                            }
                        }
                        else if (aea.Button.Index == 2)//Google
                        {
                            // Posting first makes CurrentRow carry the ID just typed rather than
                            // the previous value.
                            vertGrid.PostEditor();
                            PlotTableRow pRow = this.CurrentRow() as PlotTableRow;
                            if (pRow == null)
                                return;
                            LocalityTableRow row = dataSet.LocalityTable.NewRow();
                            DataTableRules.LookupData(DbConfig.DbSettings,
                                dataSet.LocalityTable,
                                pRow.ValLocID,
                                row);

                            // Without both latitude and longitude there is nothing to place, so no
                            // map opens.
                            if (!Field.HasValue(row.ValCoordLatDD) ||
                                !Field.HasValue(row.ValCoordLongDD))
                                return;

                            string collname = UserCredDataSetRules.CollName(StaticDataSet.UserCred);

                            // create new mapping dialog an single marker
                            if (mapFrm == null || mapFrm.IsDisposed)
                            {
                                mapFrm = new GMapViewForm();
                                mapFrm.Size = this.Size - new Size(50, 50);
                            }
                            // The marker label is the collection name, a resource text and the
                            // full locality name joined together.
                            mapFrm.SetSingleMarker(Convert.ToDouble(row.ValCoordLatDD), Convert.ToDouble(row.ValCoordLongDD), Field.ToString(row.ValLocalityFull), collname + StringResources.GetString(116683819) + Field.ToString(row.ValLocalityFull), false);

                            mapFrm.ShowAsPopup(this, false);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }

                });

            // Rows[2] is rowLocID by the order rows are added in InitializeComponent; reordering
            // them would attach this to another row. It updates the map button as the value
            // changes, before the edit is posted.
            this.vertGrid.Rows[2].Properties.RowEdit.EditValueChanging +=
                new ChangingEventHandler((e, cea) =>
                    {
                        LookUpEdit le = e as LookUpEdit;
                        if (le == null)
                            return;
                        le.Properties.Buttons[2].Enabled = SetGoogleButtonState(cea.NewValue, le.Properties.Buttons[2].Enabled);
                    });


            this.repoCollector.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repoCollector_QueryPopUp);
            // Index 1 is the second collector button, the edit button added in
            // InitializeComponent.
            this.repoCollector.ButtonPressed += new ButtonPressedEventHandler((e, aea) =>
            {
                if (aea.Button.Index == 1)//Edit
                {
                    if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.thisClass, AccessLevel.Config))
                        return;
                    ComboBoxEdit cbe = e as ComboBoxEdit;
                    PlotTable tbl = dataSet.PlotTable;
                    // With no plot loaded there is no value to replace.
                    if (tbl.Count == 0)
                        return;
                    // The popup handler is passed along so the combo list can be refilled after
                    // values are replaced.
                    Utility.ReplaceValues(
                        cbe, tbl.TableName,
                        tbl.ColCollector.ColumnName,
                        new System.ComponentModel.CancelEventHandler(this.repoCollector_QueryPopUp), this);
                }
            });
            

            

            // Code mappings changed elsewhere make loaded data stale, so both data sets are
            // cleared and access settings reapplied.
            Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChangedEventHandler onMappingsChanged = (e, s) =>
            {
                this.ClearData();
                this.collectionDataSet.Clear();
                this.ConfigColl();
            };
            Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChanged += onMappingsChanged;
            // The event is static and would keep this form reachable; unsubscribing on Disposed
            // lets it be collected.
            Disposed += delegate { Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChanged -= onMappingsChanged; };

            #endregion
        }

        #region overrides

        protected override void OnLoad(EventArgs e)
        {
            // Must run before base.OnLoad so the base form loads with these rules.
            this.SetDetailRules(rules);
            this.SplitProportion = 0.5f;

            base.OnLoad(e);

            // Rebinding after base.OnLoad makes binding sources in the container pick up dsCode as
            // filled during load.
            Caltevan.Windows.Forms.DataBinding.RebindBindingSource(this.components, this.dsCode);
            rules.PrepareData( this.dataSet, false);

            ConfigColl();
            this.EnableActions = true;
            // Actions are enabled only after data and access settings are ready.
            this.FocusDataKeyRow();

            
            
        }

        protected void ConfigColl()
        {
            ApplyConfig();
        }

        /// <summary>
        /// Re-evaluated on load and after mapping changes, since access decides whether the
        /// collector combo allows replacing values.
        /// </summary>
        void ApplyConfig()
        {
            bool writeaccess = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.thisClass, AccessLevel.Config);
            Utility.EnableReplaceCombo(repoCollector, writeaccess);


        }

        public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
        {
            
            // The list grid groups by one column; collapsing groups opens the popup with a compact
            // list.
            gridView.CollapseAllGroups();
            return base.ShowAsPopup(owner, datakey, returndata);
        }

        /// <summary>
        /// Copies the first plot row into a fresh one so a similar plot can be entered quickly.
        /// </summary>
        protected override void RepeatData()
        {
            CurrencyManager currencyMan = (CurrencyManager)this.BindingContext[this.bindingSource];
            try
            {
                currencyMan.EndCurrentEdit();
                // Binding is suspended so controls don't react while the table is cleared and
                // refilled; ResumeBinding in finally restores it even on error.
                currencyMan.SuspendBinding();

                // The values are saved before Clear, which would drop the row they come from.
                object[] o = this.dataSet.PlotTable[0].ItemArray;

                this.dataSet.PlotTable.Clear();

                this.rules.PrepareData( this.dataSet, false);

                // PrepareData must leave at least one row here, or indexing [0] throws and the
                // error message is shown.
                this.dataSet.PlotTable[0].ItemArray = o;

                PlotTableRow row = this.dataSet.PlotTable[0];

                // Identity and registration fields are emptied so the copy is saved as a new plot
                // with its own number and audit data.
                row.ValPlotID = System.Convert.DBNull;
                row.ValPlotNo = System.Convert.DBNull;
                row.ValPlotFull = System.Convert.DBNull;
                row.ValRegInit = System.Convert.DBNull;
                row.ValRegDate = System.Convert.DBNull;
                row.ValModInit = System.Convert.DBNull;
                row.ValModDate = System.Convert.DBNull;

                this.ShowMessage(PanelMessageType.Info, Strings.REPEATOK);
            }
            catch (Exception e)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.REPEATERROR, e.ToString());
            }
            finally
            {
                currencyMan.ResumeBinding();
            }
        }

        protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwOrg)
        {
            Plot01ViewRow keyRow = rwSeek as Plot01ViewRow;
            PlotTableRow row = rwOrg as PlotTableRow;

            //set Search criterias

            keyRow.ValProjectID = row.ValProjectID;
            keyRow.ValPlotNo = row.ValPlotNo;
            keyRow.ValLocID = row.ValLocID;
            // Collector and date are searched as patterns, allowing partial matches; the date is
            // first turned into search text.
            keyRow.ValCollector = Field.LikeValue(row.ValCollector);
            keyRow.ValCollDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(row.ValCollDate)));

            

            // The returned column name sets the sort order of the search result to the full
            // locality name.
            return keyRow.Table.ColLocalityFull.ColumnName;

        }

        #endregion

        #region events 

        /// <summary>
        /// Returns true only when locID has a value and its locality row has both coordinates; an
        /// empty ID gives false.
        /// </summary>
        private bool SetGoogleButtonState(object locID, bool currentState)
        {
            bool enabled = false;
            if (Field.HasValue(locID))
            {
                // The same ID as last time reuses the last result and skips the database
                // lookup, because this runs on every cell edit.
                if (locID.Equals(lastLocID))
                    return lastLocEnabled;

                LocalityTableRow row = dataSet.LocalityTable.NewRow();
                DataTableRules.LookupData(DbConfig.DbSettings, dataSet.LocalityTable, locID, row);
                if (Field.HasValue(row.ValCoordLatDD) && Field.HasValue(row.ValCoordLongDD))
                    enabled = true;
            }
            // Empty IDs are recorded too, so a later real ID never matches a stale cached one.
            lastLocID = locID;
            lastLocEnabled = enabled;
            return enabled;
        }

        private void repoCollector_QueryPopUp(object sender, CancelEventArgs cea)
        {
            ComboBoxEdit cbe = (ComboBoxEdit)sender;
            PlotTable tbl = dataSet.PlotTable;
            System.Data.DataColumn col = tbl.ColCollector;
            // When the fill yields no entries the popup is cancelled rather than opened empty.
            cea.Cancel = Utility.FillComboList(DbConfig.DbSettings, cbe, tbl, col) == 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // Both popup forms are created on first use, so either may still be null here.
                if (locFrm != null)
                    locFrm.Dispose();
                if (mapFrm != null)
                    mapFrm.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region non visual components

        private LocalityForm locFrm;
        private GMapViewForm mapFrm;
        /// <summary>
        /// Last ID passed to SetGoogleButtonState; starts null, which never equals a real ID.
        /// </summary>
        private object lastLocID;
        /// <summary>
        /// Map button state computed for lastLocID.
        /// </summary>
        private bool lastLocEnabled;
        private System.ComponentModel.IContainer components;
        private GridColumn colProjectID;
        private GridColumn colPlotNo;
        private GridColumn colLocalityFull;
        private Caltevan.Windows.Forms.Panel panel1;
        private PersistentRepository persistentRepository;
        private EditorRow rowProjectID;
        private EditorRow rowPlotNo;
        private EditorRow rowLocID;
        private EditorRow rowCollector;
        private EditorRow rowCollDate;
        private EditorRow rowText1;
        private EditorRow rowText2;
        private MultiEditorRow rowRegistration;
        private BindingSource projectBindingSource;
        private RepositoryItemLookDynEdit repoProject;
        private RepositoryItemInputEdit repoInteger;
        private RepositoryItemInputEdit repoDate;
        private RepositoryItemMemoExEdit repoMemo;
        private RepositoryItemLookDynEdit repoLocality;
        private BindingSource localityBindingSource;
        private RepositoryItemComboBoxEx repoCollector;
        private BindingSource collectionBindingSource;
        private BindingSource bindingSource;
        private PlotDataSet dataSet;
        /// <summary>
        /// Holds the list shown in the left grid, kept apart from dataSet so editing one record
        /// does not disturb the list.
        /// </summary>
        private PlotDataSet collectionDataSet;
        private EditorRow rowNotes;
        private MultiEditorRow rowMulti;
        private RepositoryItemInputEdit repoDateTime;
        private RepositoryItemMemoExEdit repoMemoShort;
        private MultiEditorRowProperties propMultiLeft;
        private MultiEditorRowProperties propMultiRight;
        private MultiEditorRowProperties propRegInit;
        private MultiEditorRowProperties propRegDate;

        #endregion

        /// <summary>
        /// Builds the designer layout: both grids share persistentRepository for their editors, and
        /// the vertical grid's row order fixes the Rows[2] index used in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.propRegInit = new MultiEditorRowProperties();
            this.propRegDate = new MultiEditorRowProperties();
            this.repoDateTime = new RepositoryItemInputEdit();
            this.propMultiLeft = new MultiEditorRowProperties();
            this.propMultiRight = new MultiEditorRowProperties();
            this.colLocalityFull = new GridColumn();
            this.repoLocality = new RepositoryItemLookDynEdit();
            this.localityBindingSource = new BindingSource(this.components);
            this.dataSet = new PlotDataSet();
            this.colProjectID = new GridColumn();
            this.repoProject = new RepositoryItemLookDynEdit();
            this.projectBindingSource = new BindingSource(this.components);
            this.colPlotNo = new GridColumn();
            this.repoInteger = new RepositoryItemInputEdit();
            this.panel1 = new Caltevan.Windows.Forms.Panel();
            this.persistentRepository = new PersistentRepository(this.components);
            this.repoDate = new RepositoryItemInputEdit();
            this.repoMemo = new RepositoryItemMemoExEdit();
            this.repoCollector = new RepositoryItemComboBoxEx();
            this.repoMemoShort = new RepositoryItemMemoExEdit();
            this.rowProjectID = new EditorRow();
            this.rowPlotNo = new EditorRow();
            this.rowLocID = new EditorRow();
            this.rowCollector = new EditorRow();
            this.rowCollDate = new EditorRow();
            this.rowText1 = new EditorRow();
            this.rowText2 = new EditorRow();
            this.rowRegistration = new MultiEditorRow();
            this.collectionBindingSource = new BindingSource(this.components);
            this.collectionDataSet = new PlotDataSet();
            this.bindingSource = new BindingSource(this.components);
            this.rowNotes = new EditorRow();
            this.rowMulti = new MultiEditorRow();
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
            ((System.ComponentModel.ISupportInitialize)(this.repoDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLocality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localityBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoInteger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoCollector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoMemoShort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.collectionBindingSource;
            this.gridControl.ExternalRepository = this.persistentRepository;
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685065))));
            this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685091))));
            this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116685140))));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685195))));
            this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116685246))));
            this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116685292))));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new GridColumn[] {
            this.colProjectID,
            this.colPlotNo,
            this.colLocalityFull});
            this.gridView.GroupCount = 1;
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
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
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupedColumns = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(this.colProjectID, DevExpress.Data.ColumnSortOrder.Ascending),
            new GridColumnSortInfo(this.colPlotNo, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // vertGrid
            // 
            this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
            this.vertGrid.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656935))));
            this.vertGrid.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656985))));
            this.vertGrid.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116657010))));
            this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116657057))));
            this.vertGrid.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116657110))));
            this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656647))));
            this.vertGrid.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656690))));
            this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656761))));
            this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656809))));
            this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.vertGrid.DataSource = this.bindingSource;
            this.vertGrid.ExternalRepository = this.persistentRepository;
            this.vertGrid.OptionsView.AutoScaleBands = true;
            this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
            resources.ApplyResources(this.vertGrid, StringResources.GetString(116656858));
            this.vertGrid.Rows.AddRange(new BaseRow[] {
            this.rowProjectID,
            this.rowPlotNo,
            this.rowLocID,
            this.rowNotes,
            this.rowMulti,
            this.rowCollector,
            this.rowCollDate,
            this.rowText1,
            this.rowText2,
            this.rowRegistration});
            // 
            // editFullText
            // 
            this.editFullText.DataBindings.Add(new System.Windows.Forms.Binding(StringResources.GetString(116669662), this.bindingSource, StringResources.GetString(116700931), true));
            this.editFullText.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656885))));
            this.editFullText.Properties.Appearance.Options.UseBackColor = true;
            // 
            // propRegInit
            // 
            resources.ApplyResources(this.propRegInit, StringResources.GetString(116677966));
            this.propRegInit.FieldName = StringResources.GetString(116682623);
            // 
            // propRegDate
            // 
            resources.ApplyResources(this.propRegDate, StringResources.GetString(116673810));
            this.propRegDate.FieldName = StringResources.GetString(116682652);
            this.propRegDate.RowEdit = this.repoDateTime;
            // 
            // repoDateTime
            // 
            resources.ApplyResources(this.repoDateTime, StringResources.GetString(116674475));
            this.repoDateTime.InputData = InputData.DateTime;
            this.repoDateTime.Name = StringResources.GetString(116674475);
            // 
            // propMultiLeft
            // 
            resources.ApplyResources(this.propMultiLeft, StringResources.GetString(116677172));
            this.propMultiLeft.FieldName = StringResources.GetString(116700944);
            // 
            // propMultiRight
            // 
            resources.ApplyResources(this.propMultiRight, StringResources.GetString(116677286));
            this.propMultiRight.FieldName = StringResources.GetString(116700967);
            // 
            // colLocalityFull
            // 
            resources.ApplyResources(this.colLocalityFull, StringResources.GetString(116707024));
            this.colLocalityFull.FieldName = StringResources.GetString(116708254);
            this.colLocalityFull.Name = StringResources.GetString(116707024);
            this.colLocalityFull.OptionsColumn.AllowEdit = false;
            this.colLocalityFull.OptionsColumn.ReadOnly = true;
            // 
            // repoLocality
            // 
            this.repoLocality.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject(StringResources.GetString(116700987))))),
            new EditorButton(),
            new EditorButton(((ButtonPredefines)(resources.GetObject(StringResources.GetString(116701021)))), resources.GetString(StringResources.GetString(116701030)), ((int)(resources.GetObject(StringResources.GetString(116701067)))), ((bool)(resources.GetObject(StringResources.GetString(116701100)))), ((bool)(resources.GetObject(StringResources.GetString(116701105)))), ((bool)(resources.GetObject(StringResources.GetString(116701146)))), ((ImageLocation)(resources.GetObject(StringResources.GetString(116701183)))), ImageResources.MapImage(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString(StringResources.GetString(116700672)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116700709)))))});
            this.repoLocality.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(resources.GetString(StringResources.GetString(116700750)), resources.GetString(StringResources.GetString(116700752)), ((int)(resources.GetObject(StringResources.GetString(116700789)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116700830)))), resources.GetString(StringResources.GetString(116700835)), ((bool)(resources.GetObject(StringResources.GetString(116700868)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116700905)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringResources.GetString(116700914)))))});
            this.repoLocality.DataSource = this.localityBindingSource;
            this.repoLocality.DisplayMember = StringResources.GetString(116708254);
            this.repoLocality.DropDownRows = 18;
            this.repoLocality.FilterModeEx = FilterModeEx.MultiLike;
            this.repoLocality.ImmediatePopup = true;
            this.repoLocality.Name = StringResources.GetString(116697367);
            resources.ApplyResources(this.repoLocality, StringResources.GetString(116697367));
            this.repoLocality.PopupWidth = 600;
            this.repoLocality.ShowDropDown = ShowDropDown.DoubleClick;
            this.repoLocality.TextEditStyle = TextEditStyles.Standard;
            this.repoLocality.ValueMember = StringResources.GetString(116708267);
            // 
            // localityBindingSource
            // 
            this.localityBindingSource.DataMember = StringResources.GetString(116708287);
            this.localityBindingSource.DataSource = this.dataSet;
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = StringResources.GetString(116697377);
            this.dataSet.EnforceConstraints = false;
            this.dataSet.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.dataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // colProjectID
            // 
            resources.ApplyResources(this.colProjectID, StringResources.GetString(116697395));
            this.colProjectID.ColumnEdit = this.repoProject;
            this.colProjectID.FieldName = StringResources.GetString(116677998);
            this.colProjectID.Name = StringResources.GetString(116697395);
            this.colProjectID.OptionsColumn.AllowEdit = false;
            this.colProjectID.OptionsColumn.ReadOnly = true;
            // 
            // repoProject
            // 
            resources.ApplyResources(this.repoProject, StringResources.GetString(116678014));
            this.repoProject.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject(StringResources.GetString(116678025)))))});
            this.repoProject.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(resources.GetString(StringResources.GetString(116678032)), resources.GetString(StringResources.GetString(116678075)), ((int)(resources.GetObject(StringResources.GetString(116678109)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116678119)))), resources.GetString(StringResources.GetString(116677641)), ((bool)(resources.GetObject(StringResources.GetString(116677651)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116677685)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringResources.GetString(116677727))))),
            new LookUpColumnInfo(resources.GetString(StringResources.GetString(116677729)), resources.GetString(StringResources.GetString(116677771)), ((int)(resources.GetObject(StringResources.GetString(116677805)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116677814)))), resources.GetString(StringResources.GetString(116677851)), ((bool)(resources.GetObject(StringResources.GetString(116677884)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116678401)))))});
            this.repoProject.DataSource = this.projectBindingSource;
            this.repoProject.DisplayMember = StringResources.GetString(116678442);
            this.repoProject.DropDownRows = 15;
            this.repoProject.Name = StringResources.GetString(116678014);
            this.repoProject.PopupWidth = 300;
            this.repoProject.ShowDropDown = ShowDropDown.DoubleClick;
            this.repoProject.ValueMember = StringResources.GetString(116677998);
            // 
            // projectBindingSource
            // 
            this.projectBindingSource.DataMember = StringResources.GetString(116678452);
            this.projectBindingSource.DataSource = this.dsCode;
            // 
            // colPlotNo
            // 
            resources.ApplyResources(this.colPlotNo, StringResources.GetString(116697436));
            this.colPlotNo.FieldName = StringResources.GetString(116697452);
            this.colPlotNo.Name = StringResources.GetString(116697436);
            this.colPlotNo.OptionsColumn.AllowEdit = false;
            this.colPlotNo.OptionsColumn.AllowFocus = false;
            // 
            // repoInteger
            // 
            resources.ApplyResources(this.repoInteger, StringResources.GetString(116719593));
            this.repoInteger.InputData = InputData.Int;
            this.repoInteger.Name = StringResources.GetString(116719593);
            // 
            // panel1
            // 
            this.panel1.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panel1.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right;
            resources.ApplyResources(this.panel1, StringResources.GetString(116664671));
            this.panel1.Name = StringResources.GetString(116664671);
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new RepositoryItem[] {
            this.repoProject,
            this.repoInteger,
            this.repoDate,
            this.repoMemo,
            this.repoLocality,
            this.repoCollector,
            this.repoDateTime,
            this.repoMemoShort});
            // 
            // repoDate
            // 
            resources.ApplyResources(this.repoDate, StringResources.GetString(116678474));
            this.repoDate.InputData = InputData.Date;
            this.repoDate.Name = StringResources.GetString(116678474);
            // 
            // repoMemo
            // 
            this.repoMemo.AcceptsTab = false;
            resources.ApplyResources(this.repoMemo, StringResources.GetString(116680747));
            this.repoMemo.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject(StringResources.GetString(116680707)))))});
            this.repoMemo.Name = StringResources.GetString(116680747);
            this.repoMemo.PopupFormSize = new System.Drawing.Size(600, 200);
            this.repoMemo.ShowIcon = false;
            // 
            // repoCollector
            // 
            resources.ApplyResources(this.repoCollector, StringResources.GetString(116697443));
            this.repoCollector.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject(StringResources.GetString(116697484))))),
            new EditorButton(((ButtonPredefines)(resources.GetObject(StringResources.GetString(116697489)))), resources.GetString(StringResources.GetString(116697525)), ((int)(resources.GetObject(StringResources.GetString(116697561)))), ((bool)(resources.GetObject(StringResources.GetString(116697597)))), ((bool)(resources.GetObject(StringResources.GetString(116697089)))), ((bool)(resources.GetObject(StringResources.GetString(116697125)))), ((ImageLocation)(resources.GetObject(StringResources.GetString(116697161)))), ImageResources.EditImage(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString(StringResources.GetString(116697197)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116697201)))))});
            this.repoCollector.DropDownRows = 15;
            this.repoCollector.ImmediatePopup = true;
            this.repoCollector.Name = StringResources.GetString(116697443);
            this.repoCollector.PopupSizeable = true;
            this.repoCollector.ShowDropDown = ShowDropDown.DoubleClick;
            // 
            // repoMemoShort
            // 
            this.repoMemoShort.AcceptsReturn = false;
            this.repoMemoShort.AcceptsTab = false;
            resources.ApplyResources(this.repoMemoShort, StringResources.GetString(116674645));
            this.repoMemoShort.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject(StringResources.GetString(116674663)))))});
            this.repoMemoShort.Name = StringResources.GetString(116674645);
            this.repoMemoShort.PopupFormSize = new System.Drawing.Size(600, 200);
            this.repoMemoShort.ShowIcon = false;
            // 
            // rowProjectID
            // 
            resources.ApplyResources(this.rowProjectID, StringResources.GetString(116697237));
            this.rowProjectID.Properties.Caption = resources.GetString(StringResources.GetString(116697254));
            this.rowProjectID.Properties.FieldName = StringResources.GetString(116677998);
            this.rowProjectID.Properties.RowEdit = this.repoProject;
            // 
            // rowPlotNo
            // 
            resources.ApplyResources(this.rowPlotNo, StringResources.GetString(116697308));
            this.rowPlotNo.Properties.Caption = resources.GetString(StringResources.GetString(116697324));
            this.rowPlotNo.Properties.FieldName = StringResources.GetString(116697452);
            // 
            // rowLocID
            // 
            resources.ApplyResources(this.rowLocID, StringResources.GetString(116697865));
            this.rowLocID.Properties.Caption = resources.GetString(StringResources.GetString(116697886));
            this.rowLocID.Properties.FieldName = StringResources.GetString(116708267);
            this.rowLocID.Properties.RowEdit = this.repoLocality;
            // 
            // rowCollector
            // 
            resources.ApplyResources(this.rowCollector, StringResources.GetString(116697912));
            this.rowCollector.Properties.Caption = resources.GetString(StringResources.GetString(116697925));
            this.rowCollector.Properties.FieldName = StringResources.GetString(116697955);
            this.rowCollector.Properties.RowEdit = this.repoCollector;
            // 
            // rowCollDate
            // 
            resources.ApplyResources(this.rowCollDate, StringResources.GetString(116697971));
            this.rowCollDate.Properties.Caption = resources.GetString(StringResources.GetString(116698013));
            this.rowCollDate.Properties.FieldName = StringResources.GetString(116698040);
            this.rowCollDate.Properties.RowEdit = this.repoDate;
            // 
            // rowText1
            // 
            resources.ApplyResources(this.rowText1, StringResources.GetString(116698057));
            this.rowText1.Properties.Caption = resources.GetString(StringResources.GetString(116698078));
            this.rowText1.Properties.FieldName = StringResources.GetString(116668787);
            this.rowText1.Properties.RowEdit = this.repoMemo;
            // 
            // rowText2
            // 
            resources.ApplyResources(this.rowText2, StringResources.GetString(116668878));
            this.rowText2.Properties.Caption = resources.GetString(StringResources.GetString(116668889));
            this.rowText2.Properties.FieldName = StringResources.GetString(116684984);
            this.rowText2.Properties.RowEdit = this.repoMemo;
            // 
            // rowRegistration
            // 
            resources.ApplyResources(this.rowRegistration, StringResources.GetString(116676582));
            this.rowRegistration.OptionsRow.AllowFocus = false;
            this.rowRegistration.OptionsRow.AllowMove = false;
            this.rowRegistration.PropertiesCollection.AddRange(new MultiEditorRowProperties[] {
            this.propRegInit,
            this.propRegDate});
            // 
            // collectionBindingSource
            // 
            this.collectionBindingSource.DataMember = StringResources.GetString(116698104);
            this.collectionBindingSource.DataSource = this.collectionDataSet;
            // 
            // collectionDataSet
            // 
            this.collectionDataSet.DataSetName = StringResources.GetString(116697377);
            this.collectionDataSet.EnforceConstraints = false;
            this.collectionDataSet.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.collectionDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = StringResources.GetString(116697615);
            this.bindingSource.DataSource = this.dataSet;
            // 
            // rowNotes
            // 
            resources.ApplyResources(this.rowNotes, StringResources.GetString(116697600));
            this.rowNotes.Properties.Caption = resources.GetString(StringResources.GetString(116697619));
            this.rowNotes.Properties.FieldName = StringResources.GetString(116697679);
            this.rowNotes.Properties.RowEdit = this.repoMemoShort;
            // 
            // rowMulti
            // 
            resources.ApplyResources(this.rowMulti, StringResources.GetString(116676331));
            this.rowMulti.PropertiesCollection.AddRange(new MultiEditorRowProperties[] {
            this.propMultiLeft,
            this.propMultiRight});
            // 
            // PlotForm
            // 
            resources.ApplyResources(this, StringResources.GetString(116685006));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = StringResources.GetString(116697693);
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
            this.pnlTopRightL.PerformLayout();
            this.headerPanel2.ResumeLayout(false);
            this.headerPanel2.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoLocality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localityBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoInteger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoCollector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repoMemoShort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
