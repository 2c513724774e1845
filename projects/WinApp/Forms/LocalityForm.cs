/*
 * Edits locality records in a split layout: a list grid over gridDS and a vertical detail grid
 * over vertDS, which holds the record being edited as row 0. The constructor wires editor events.
 * A map button picks coordinates; the division-1 and division-2 combos query the database when
 * they open and write names and IDs back to the current row. Cell-edit and cell-draw handlers
 * enable buttons and warn about names that have no ID. OnLoad sets the rules, filters the lookup
 * lists and restores the MRU list. Overrides supply the store, delete, repeat and search steps
 * that the base form drives.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

using Microsoft.Win32;

using Caltevan.Common;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Caltevan.Data.Rules;

using Pellavo.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
    /// <summary>
    /// The overrides in this class are hooks that BaseGridSplitForm calls. The fields hold lookup
    /// datasets and two child forms, each created on first use.
    /// </summary>
    public class LocalityForm : BaseGridSplitForm
    {
        #region Private field
        /// <summary>
        /// Built once per form from the shared database settings and static lookup data.
        /// SetDetailRules hands it to the base form in OnLoad. PrepareData produces fresh detail
        /// rows in OnLoad and RepeatData, and DeleteData takes the replacement locality ID.
        /// </summary>
        private readonly LocalityDataSetRules theRules = new LocalityDataSetRules(
            DbConfig.DbSettings, StaticDataSet.LookupData);
        /// <summary>
        /// Scratch dataset for IsValidRegion1/2 during cell painting. Its view tables are cleared
        /// on every check, so they are kept apart from the vertDS views that fill the combo popups.
        /// </summary>
        private LocalityDataSet lookupDS = new LocalityDataSet();
        /// <summary>
        /// Created on the first press of a combo's third button, then reused for later presses and
        /// disposed in Dispose.
        /// </summary>
        private RegionForm regionForm;
        /// <summary>
        /// Created on the first map-button press and recreated if the user has closed (disposed)
        /// it. The size is set only when it is created.
        /// </summary>
        private GMapViewForm gmapForm;
        #endregion

        #region Designer fields
        private IContainer components;
        private GridColumn colCountry;
        private GridColumn colLocalityFull;
        private GridColumn colLocID;
        private EditorRow rowReg;
        private EditorRow rowDiv1Name;
        private EditorRow rowDiv2Name;
        private EditorRow rowLocality;
        private EditorRow editorRow1;
        private EditorRow rowCoord;
        private EditorRow editorRow2;
        private EditorRow editorRow3;
        private MultiEditorRow multiEditorRow1;
        private MultiEditorRow multiEditorRow2;
        private MultiEditorRow multiEditorRow3;
        private MultiEditorRow multiEditorRow4;
        private MultiEditorRow multiEditorRow5;
        private MultiEditorRow multiEditorRow6;
        private MultiEditorRow multiEditorRow7;
        private MultiEditorRow multiEditorRow8;
        private CategoryRow rowSubHeader;
        private MultiEditorRowProperties multiEditorRowProperties1;
        private MultiEditorRowProperties multiEditorRowProperties2;
        private MultiEditorRowProperties multiEditorRowProperties3;
        private MultiEditorRowProperties multiEditorRowProperties4;
        private MultiEditorRowProperties multiEditorRowProperties5;
        private MultiEditorRowProperties multiEditorRowProperties6;
        private MultiEditorRowProperties multiEditorRowProperties7;
        private MultiEditorRowProperties multiEditorRowProperties8;
        private MultiEditorRowProperties multiEditorRowProperties9;
        private MultiEditorRowProperties multiEditorRowProperties10;
        private MultiEditorRowProperties multiEditorRowProperties11;
        private MultiEditorRowProperties multiEditorRowProperties12;
        private MultiEditorRowProperties multiEditorRowProperties13;
        private MultiEditorRowProperties multiEditorRowProperties14;
        private MultiEditorRowProperties multiEditorRowProperties15;
        private MultiEditorRowProperties multiEditorRowProperties16;
        private MultiEditorRowProperties multiEditorRowProperties17;
        private MultiEditorRowProperties multiEditorRowProperties18;
        private BindingSource bsCountryCode;
        private BindingSource bsCodeList;
        /// <summary>
        /// Given a filter and a sort in OnLoad that limit it to the country-list code type for the
        /// user's collection.
        /// </summary>
        private BindingSource bsCountryList;
        /// <summary>
        /// Filtered in OnLoad to the division-1 view code type for the user's collection, sorted by
        /// the code list's sort sequence.
        /// </summary>
        private BindingSource bsCountry1Div01View;
        private BindingSource bsGrid;
        private BindingSource bsVert;
        private PersistentRepository persistentRepository;
        private RepositoryItemLookDynEdit riCountryCode;
        private RepositoryItemLookDynEdit riCodeList;
        private RepositoryItemLookDynEdit riCountryList;
        private RepositoryItemLookDynEdit riCountry1Div01View;
        private RepositoryItemMemoExEdit riMemoEx;
        private RepositoryItemMemoExEdit riMemoExLocality;
        private RepositoryItemInputEdit riInputEdit1;
        private RepositoryItemInputEdit riInputEdit2;
        private RepositoryItemInputEdit riInputEdit3;
        private RepositoryItemInputEdit riInputEditId;
        /// <summary>
        /// Filled from the CoordFormatType enum in OnLoad. The map handler writes the same enum
        /// type into the row's coordinate-format field.
        /// </summary>
        private RepositoryItemImageComboBoxEx rcCoordFormat;
        /// <summary>
        /// Filled from the GeoDatumType enum in OnLoad, matching the values the map handler stores
        /// in the row.
        /// </summary>
        private RepositoryItemImageComboBoxEx rcGeoDatum;
        /// <summary>
        /// The division-1 combo. Its dropdown is built in CountryQueryPopUp, its value is converted
        /// in the inline EditValueChanging handler, and its button with index 1 or 2 is handled by
        /// RepositoryItemCombo_Country1Div01View_ButtonPressed.
        /// </summary>
        private RepositoryItemComboBoxEx repositoryItemCombo_Country1Div01View;
        /// <summary>
        /// The division-2 combo, wired the same way as the division-1 combo, but to
        /// RegionQueryPopUp and the Country2 handlers.
        /// </summary>
        private RepositoryItemComboBoxEx repositoryItemCombo_Country2Div01View;
        /// <summary>
        /// Button editor that hides its text box and shows only the map-image button. Its
        /// ButtonPressed handler opens the map popup.
        /// </summary>
        private RepositoryItemButtonEdit repositoryItemButtonEditRegDiv2;
        private RepositoryItemCheckEdit riCheckEdit;
        /// <summary>
        /// Holds the rows listed in the left grid through bsGrid. The handler for changed
        /// code-table mappings clears it.
        /// </summary>
        private LocalityDataSet gridDS;
        /// <summary>
        /// Holds the single row shown in the vertical grid through bsVert. It also owns the
        /// Country1Div01View and Country2Div01View tables that the combo popups fill.
        /// </summary>
        private LocalityDataSet vertDS;
        #endregion

        #region Constructor
        public LocalityForm()
        {
            InitializeComponent();
            vertGrid.RowHeaderWidth = 90;
            // Scale Editor's button according to screen resolution
            Utility.ScaleEditorButton(this);
            // Runs a second time with the components container so that items registered there,
            // such as the binding sources and persistentRepository, are included as well.
            Utility.ScaleEditorButton(this, components);
            // Opens the map centred on the row's decimal latitude and longitude. If the user
            // confirms a point, it stores the decimal values, the converted original coordinates,
            // the datum and the format in the row.
            repositoryItemButtonEditRegDiv2.ButtonPressed +=
                delegate(object sender, ButtonPressedEventArgs e)
                {
                    try
                    {
                        this.ShowMessage();
                        Cursor.Current = Cursors.WaitCursor;

                        // With no current locality row, there is nothing to place. The return
                        // still passes through finally, which resets the cursor.
                        var data = CurrentRow() as LocalityTableRow;
                        if (data == null) return;
                        // A closed popup is disposed, so a new one is created. A live one is
                        // reused with the size it was given when created.
                        if (gmapForm == null || gmapForm.IsDisposed)
                        {
                            gmapForm = new GMapViewForm();
                            gmapForm.Size = this.Size - new Size(50, 50);
                        }

                        // Both decimal values must be present. If either is missing, the marker
                        // goes to 0,0 with the empty-marker text and the last argument is true.
                        // For example, latitude 59.3 with no longitude still gives 0,0.
                        var hasCoord = Field.HasValue(data.ValCoordLatDD) && Field.HasValue(data.ValCoordLongDD);
                        gmapForm.SetSingleMarker(
                            hasCoord ? Convert.ToDouble(data.ValCoordLatDD) : 0,
                            hasCoord ? Convert.ToDouble(data.ValCoordLongDD) : 0,
                            hasCoord ? Strings.MARKERDRAG : Strings.MARKERDRAGEMPTY,
                            UserCredDataSetRules.CollName(StaticDataSet.UserCred) + "; " + Field.ToString(data.ValLocalityFull),
                            !hasCoord);

                        // A null result means no point was confirmed, and the row is left
                        // unchanged. Otherwise geo[0] is stored as latitude and geo[1] as
                        // longitude.
                        var geo = gmapForm.ShowAsPopup(this, true);
                        if (geo != null)
                        {
                            // With no stored datum or format, WGS84 and DM are used, and
                            // those defaults are written back to the row along with the
                            // coordinates.
                            var gd = (GeoDatumType)(
                                Field.HasValue(data.ValGeoDatum) ? Convert.ToInt32(data.ValGeoDatum) : (int)GeoDatumType.WGS84);
                            var cf = (CoordFormatType)(
                                Field.HasValue(data.ValCoordFormat) ? Convert.ToInt32(data.ValCoordFormat) : (int)CoordFormatType.DM);
                            // The decimal pair is converted into the display datum and format. An
                            // empty first string means the conversion gave nothing, and the row is
                            // left untouched.
                            var coords = GeoCoord.Convert2Coord(geo, gd, cf);
                            if (coords[0].Length > 0)
                            {
                                // The open cell editor is closed first, so its pending value is
                                // posted before the fields below are set instead of after them.
                                vertGrid.CloseEditor();
                                data.ValCoordLatDD = geo[0];
                                data.ValCoordLongDD = geo[1];
                                data.ValCoordOrigX = coords[0];
                                data.ValCoordOrigY = coords[1];
                                data.ValGeoDatum = gd;
                                data.ValCoordFormat = cf;
                                // The fields were written straight to the data row, so the grid is
                                // refreshed to show them.
                                vertGrid.Refresh();
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // Errors are shown in the form's message panel and are not passed on.
                        this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, exc.ToString());
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                };

            repositoryItemCombo_Country1Div01View.QueryPopUp +=
                new CancelEventHandler(CountryQueryPopUp);
            // A picked Division1Item becomes its display text in the editor. Its name and ID go to
            // the row, and an item without an ID clears the row's ID. Typed text is stored as the
            // name and always clears the ID. For example, an item with Id 12 sets Div1ID to 12,
            // while typing the same text sets Div1ID to DBNull.
            repositoryItemCombo_Country1Div01View.EditValueChanging +=
                delegate(object sender, ChangingEventArgs e)
                {
                    var cbe = sender as ComboBoxEdit;
                    var data = CurrentRow() as LocalityTableRow;
                    var val = e.NewValue as Division1Item;
                    if (val != null)
                    {
                        // Replacing the item object with its display string keeps the editor
                        // holding plain text, which the bound name column expects.
                        e.NewValue = val.Display;
                        data.ValDiv1Name = val.Display;
                        if (Field.HasValue(val.Id))
                            data.ValDiv1ID = val.Id;
                        else
                            data.ValDiv1ID = DBNull.Value;
                    }
                    else
                    {
                        data.ValDiv1Name = e.NewValue;
                        data.ValDiv1ID = DBNull.Value;
                    }
                    // Button index 1 is the second button added in InitializeComponent. It is
                    // enabled only for users with editing rights and only while the new value is
                    // not empty.
                    cbe.Properties.Buttons[1].Enabled =
                        UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass,
                            AccessLevel.Editing) && Field.HasValue(e.NewValue);
                };
            repositoryItemCombo_Country1Div01View.ButtonPressed +=
                new ButtonPressedEventHandler(this.RepositoryItemCombo_Country1Div01View_ButtonPressed);

            repositoryItemCombo_Country2Div01View.QueryPopUp +=
                new CancelEventHandler(RegionQueryPopUp);
            repositoryItemCombo_Country2Div01View.EditValueChanging +=
                new ChangingEventHandler(RepositoryItemCombo_Country2Div01View_EditValueChanging);
            repositoryItemCombo_Country2Div01View.ButtonPressed +=
                new ButtonPressedEventHandler(this.RepositoryItemCombo_Country2Div01View_ButtonPressed);

            // Runs for each cell the vertical grid prepares an editor for. It sets button states
            // from the current row, because one repository item is shared by every record.
            vertGrid.CustomRecordCellEdit +=
                delegate(object sender, GetCustomRowCellEditEventArgs e)
                {
                    if (e.Row.Properties.FieldName ==
                        vertDS.LocalityTable.ColDiv1Name.ColumnName)
                    {
                        var editor = e.RepositoryItem as RepositoryItemComboBox;
                        if (editor == null) return;

                        var data = CurrentRow() as LocalityTableRow;
                        if (data == null) return;
                        // Same rule as the EditValueChanging handler, but based on the name
                        // already stored in the row rather than a value being typed.
                        editor.Buttons[1].Enabled =
                            UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass,
                                AccessLevel.Editing) && Field.HasValue(data.ValDiv1Name);
                        return;
                    }

                    if (e.Row.Properties.FieldName ==
                        vertDS.LocalityTable.ColDiv2Name.ColumnName)
                    {
                        var editor = e.RepositoryItem as RepositoryItemComboBox;
                        if (editor == null) return;

                        var data = CurrentRow() as LocalityTableRow;
                        if (data == null) return;
                        editor.Buttons[1].Enabled =
                            UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass,
                                AccessLevel.Editing) && Field.HasValue(data.ValDiv2Name);
                        return;
                    }

                    if (e.Row.Properties.FieldName ==
                        vertDS.LocalityTable.ColCoordLatDD.ColumnName)
                    {
                        var editor = e.RepositoryItem as RepositoryItemButtonEdit;
                        if (editor == null || !(CurrentRow() is LocalityTableRow)) return;

                        // The map button is usable only when the Modules value has bit 4 set. For
                        // example, Modules 6 (4 + 2) enables it and Modules 3 disables it.
                        var isEditable = (((int)SysConfig.Value.Modules & 4) == 4);
                        editor.Buttons[0].Enabled = isEditable;
                    }
                };

            // Marks a division cell with a warning when it holds a name without an ID, but only if
            // the database has predefined divisions for that country (and, for division 2, for
            // that division-1 ID). Each draw of these cells runs a lookup query.
            vertGrid.CustomDrawRowValueCell +=
                delegate(object sender, CustomDrawRowValueCellEventArgs e)
                {
                    var showWarning = false;
                    if (e.Row.Properties.FieldName ==
                        vertDS.LocalityTable.ColDiv2Name.ColumnName)
                    {
                        var data = CurrentRow() as LocalityTableRow;
                        if (data == null) return;

                        // IsValidRegion2 returns false without a division-1 ID. So a division-2
                        // name typed under a free-text division 1 gets no warning.
                        if (!Field.HasValue(data.ValDiv2ID) &&
                            Field.HasValue(data.ValDiv2Name) &&
                            IsValidRegion2(data.ValCountryCode, data.ValDiv1ID))
                            showWarning = true;
                    }
                    else
                        if (e.Row.Properties.FieldName ==
                            vertDS.LocalityTable.ColDiv1Name.ColumnName)
                    {
                        var data = CurrentRow() as LocalityTableRow;
                        if (data == null) return;

                        if (!Field.HasValue(data.ValDiv1ID) &&
                            Field.HasValue(data.ValDiv1Name) &&
                            IsValidRegion1(data.ValCountryCode))
                            showWarning = true;
                    }

                    if (showWarning)
                        Utility.SetVGridCellWarning(vertGrid, e, Strings.VALUENOTPREDEF);
                };

            // Code table mappings changed: drop the loaded data
            CodeDataSetRules.TableMappingsChangedEventHandler onMappingsChanged =
                delegate
                {
                    // Clears the detail data and the list dataset, then raises a list-changed
                    // event on the MRU list.
                    this.ClearData();
                    gridDS.Clear();
                    mruList.RaiseListChanged();
                };
            CodeDataSetRules.TableMappingsChanged += onMappingsChanged;
            // The event is reached through the type, so it holds a reference to this handler.
            // Removing it on Disposed stops it from running against a disposed form and lets the
            // form be collected.
            Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= onMappingsChanged; };

        }

        protected override void OnLoad(EventArgs e)
        {
            // The detail rules and split proportion are set before base.OnLoad runs. The code
            // bindings are rebound after it, against dsCode.
            SetDetailRules(theRules);
            this.SplitProportion = 0.5f;
            base.OnLoad(e);
            DataBinding.RebindBindingSource(components, dsCode);

            // Get prepared data (first one to start with)
            theRules.PrepareData(vertDS, false);

            // Visibility of rows
            rowCoord.Visible = (((int)SysConfig.Value.Modules & 128) == 128);
            // Same bitmask test as for rowCoord. For example, Modules 640 (512 + 128) shows both
            // rows, and Modules 128 shows only the coordinate row.
            rowReg.Visible = (((int)SysConfig.Value.Modules & 512) == 512);

            // Sorted list of contries and their regions
            int COLLID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // The filter keeps only the country-list code type for the user's collection. Sorting
            // uses the code list's sort-sequence column.
            bsCountryList.Filter = CodeListTableRules.Filter(dsCode.CodeListTable,
                CodeListType.Country_List, COLLID);
            bsCountryList.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;

            bsCountry1Div01View.Filter = CodeListTableRules.Filter(dsCode.CodeListTable,
                CodeListType.Country1Div01View, COLLID);
            bsCountry1Div01View.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;

            Utility.FillEnumComboBox<CoordFormatType>(rcCoordFormat, true);
            Utility.FillEnumComboBox<GeoDatumType>(rcGeoDatum, true);

            // MRU
            actMruList.Visible = true;
            // If the stored MRU text cannot be read, the exception is swallowed and the list keeps
            // its current contents.
            try
            {
                this.mruList.List = JsonHelper.Deserialize<List<MruItem>>(
                    AppConfig.UsageState.MruLocality);
            }
            catch { }

            // Customizing actions
            actDelete.Text = StringResources.GetString(116656324);
            this.EnableActions = true;

            // Set focus in grid
            FocusDataKeyRow();
        }
        #endregion

        #region Event handler, editor
        /// <summary>
        /// Fills the division-2 dropdown each time it opens, from a database lookup of the row's
        /// country code and division-1 name, sorted by division-2 name. Cancel starts as true, so
        /// any early return, an empty result or an exception suppresses the popup.
        /// </summary>
        private void RegionQueryPopUp(Object sender, CancelEventArgs e)
        {
            var cboReg = ((ComboBoxEdit)sender);
            var cboList = cboReg.Properties.Items;
            cboList.BeginUpdate();
            cboList.Clear();
            e.Cancel = true;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The vertDS view serves as a scratch table that is cleared before every seek. Old
                // results therefore never mix with the new ones.
                var view = vertDS.Country2Div01View;
                var data = CurrentRow() as LocalityTableRow;
                if (data == null) return;
                if (!Field.HasValue(data.ValCountryCode)) return;

                view.Clear();
                var region = view.NewRow();
                region.ValCountryCode = data.ValCountryCode;
                region.ValDiv1Name = data.ValDiv1Name;
                DataSetRules.SeekDataDirect(DbConfig.DbSettings, view, region, view.ColDiv2Name.ColumnName);
                if (view.Count > 0)
                {
                    foreach (Country2Div01ViewRow row in view)
                        cboList.Add(
                            new Division2Item(row.ValDiv1ID, row.ValDiv1Name,
                                row.ValDiv2ID, row.ValDiv2Name, row.ValOfficial));
                }

                // The popup opens only when at least one entry was added.
                e.Cancel = cboList.Count == 0;
            }
            catch { }
            finally
            {
                // Runs on every path, including the early returns, so the BeginUpdate above is
                // always paired.
                cboList.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Same pattern as RegionQueryPopUp, but matched only on the country code and sorted by
        /// division-1 name, producing Division1Item entries.
        /// </summary>
        private void CountryQueryPopUp(Object sender, CancelEventArgs e)
        {
            var cboReg = ((ComboBoxEdit)sender);
            var cboList = cboReg.Properties.Items;
            cboList.BeginUpdate();
            cboList.Clear();
            e.Cancel = true;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var view = vertDS.Country1Div01View;
                var data = CurrentRow() as LocalityTableRow;
                if (data == null) return;
                if (!Field.HasValue(data.ValCountryCode)) return;

                view.Clear();
                var region = view.NewRow();
                region.ValCountryCode = data.ValCountryCode;
                DataSetRules.SeekDataDirect(DbConfig.DbSettings, view, region, view.ColDiv1Name.ColumnName);
                if (view.Count > 0)
                {
                    foreach (Country1Div01ViewRow row in view)
                        cboList.Add(
                            new Division1Item(row.ValDiv1ID, row.ValDiv1Name, row.ValOfficial));
                }

                e.Cancel = cboList.Count == 0;
            }
            catch { }
            finally
            {
                cboList.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Button 1 passes the current name and descriptive strings to Utility.ReplaceValues, which
        /// is given the popup filler and the display converter as callbacks. Button 2 opens
        /// RegionForm and applies the division chosen there.
        /// </summary>
        private void RepositoryItemCombo_Country1Div01View_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                var cbe = sender as ComboBoxEdit;
                if (e.Button.Index == 1) // Systasks?
                {
                    if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass,
                            AccessLevel.Editing))
                        return;

                    // The button needs text in the combo, a current row and a country code.
                    // Without any of them it returns silently.
                    if (String.IsNullOrEmpty(cbe.Text)) return;

                    var data = CurrentRow() as LocalityTableRow;
                    if (data == null || !Field.HasValue(data.ValCountryCode)) return;

                    var t = data.Table;
                    // When the row has no division-1 ID, a resource string stands in for the ID in
                    // the description.
                    var v = Field.HasValue(data.ValDiv1ID) ?
                        data.ValDiv1ID.ToString() : StringResources.GetString(116707879);
                    var branchName = t.ColDiv1ID.ColumnName + "=" + v + " as " +
                        t.ColDiv1Name.ColumnName + StringResources.GetString(116707896);
                    var changeData =
                        t.ColCountryCode.ColumnName + "='" +
                        Field.ToString(data.ValCountryCode) + StringResources.GetString(116707907) +
                        t.ColDiv1Name.ColumnName + StringResources.GetString(116707896);

                    Utility.ReplaceValues(
                        cbe,
                        t.TableName,
                        t.ColDiv1Name.ColumnName,
                        branchName,
                        changeData,
                        CountryQueryPopUp,
                        CountryServer_EditValueChanging,
                        this);

                    this.ShowMessage(PanelMessageType.Info,
                        Strings.SYSTASKLOCALITYFormat(StringResources.GetString(116707926)));
                }
                else if (e.Button.Index == 2)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (regionForm == null)
                    {
                        regionForm = new RegionForm();
                        regionForm.Size = this.Size - new Size(50, 50);
                    }
                    var data = CurrentRow() as LocalityTableRow;
                    // Five slots: country code, division-1 ID and the combo's current value, with
                    // the last two empty. The division-2 handler fills all five.
                    var popupData = new object[] { data.ValCountryCode, data.ValDiv1ID, cbe.EditValue, null, null };
                    var rowRegion = regionForm.ShowAsPopup(this, popupData) as Country2Div01ViewRow;
                    if (rowRegion != null)
                    {
                        // A Division1Item is the same type the EditValueChanging handler turns
                        // into a name and an ID for the row.
                        cbe.EditValue = new Division1Item(rowRegion.ValDiv1ID, rowRegion.ValDiv1Name, true);
                        // The row is read again after the modal popup, and the region's country
                        // code is copied into it. A division picked under another country switches
                        // the record's country too.
                        data = CurrentRow() as LocalityTableRow;
                        data.ValCountryCode = rowRegion.ValCountryCode;
                        vertGrid.Refresh();
                    }
                }
            }
            catch (Exception exc)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, exc.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirrors the division-1 handler for division 2. The description strings also carry the
        /// division-1 name, and RegionForm receives both levels of the current values.
        /// </summary>
        private void RepositoryItemCombo_Country2Div01View_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                var cbe = sender as ComboBoxEdit;
                if (e.Button.Index == 1) // Systasks?
                {
                    if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass,
                            AccessLevel.Editing))
                        return;

                    if (String.IsNullOrEmpty(cbe.Text)) return;

                    var data = CurrentRow() as LocalityTableRow;
                    if (data == null || !Field.HasValue(data.ValCountryCode)) return;

                    var t = data.Table;
                    var v = Field.HasValue(data.ValDiv2ID) ?
                        data.ValDiv2ID.ToString() : StringResources.GetString(116707879);
                    var branchName = t.ColDiv2ID.ColumnName + "=" + v + " as " +
                        t.ColDiv2Name.ColumnName + StringResources.GetString(116707896);
                    // With a division-1 name, the fragment is "='name" followed by a resource
                    // suffix. Without one, a different resource string takes its place.
                    var d1 = Field.HasValue(data.ValDiv1Name) ?
                        "='" + Field.ToString(data.ValDiv1Name) + StringResources.GetString(116707982) :
                        StringResources.GetString(116707966);
                    var changeData =
                        t.ColCountryCode.ColumnName + "='" +
                        Field.ToString(data.ValCountryCode) + StringResources.GetString(116707907) +
                        t.ColDiv1Name.ColumnName + d1 + StringResources.GetString(116707969) +
                        t.ColDiv2Name.ColumnName + StringResources.GetString(116707896);

                    Utility.ReplaceValues(
                        cbe,
                        t.TableName,
                        t.ColDiv2Name.ColumnName,
                        branchName,
                        changeData,
                        RegionQueryPopUp,
                        CountryServer_EditValueChanging,
                        this);

                    this.ShowMessage(PanelMessageType.Info,
                        Strings.SYSTASKLOCALITYFormat(StringResources.GetString(116707926)));
                }
                else if (e.Button.Index == 2)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (regionForm == null)
                    {
                        regionForm = new RegionForm();
                        regionForm.Size = this.Size - new Size(50, 50);
                    }
                    var data = CurrentRow() as LocalityTableRow;
                    // Country, division-1 ID, division-1 name, division-2 ID and the combo's
                    // value, in the slot order the division-1 handler also uses.
                    var popupData = new object[] { data.ValCountryCode, data.ValDiv1ID, data.ValDiv1Name,
                        data.ValDiv2ID, cbe.EditValue };
                    var rowRegion = regionForm.ShowAsPopup(this, popupData) as Country2Div01ViewRow;
                    if (rowRegion != null)
                    {
                        cbe.EditValue = new Division2Item(
                            rowRegion.ValDiv1ID, rowRegion.ValDiv1Name,
                            rowRegion.ValDiv2ID, rowRegion.ValDiv2Name, true);
                        data = CurrentRow() as LocalityTableRow;
                        data.ValCountryCode = rowRegion.ValCountryCode;
                        vertGrid.Refresh();
                    }
                }
            }
            catch (Exception exc)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, exc.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// A picked Division2Item with a division-2 ID also sets the row's division-1 name and ID
        /// from the item, so choosing a division 2 sets its parent too. An item without that ID
        /// clears only Div2ID. Typed text clears Div2ID as well.
        /// </summary>
        private void RepositoryItemCombo_Country2Div01View_EditValueChanging(
            object sender, ChangingEventArgs e)
        {
            var cbe = sender as ComboBoxEdit;
            var data = CurrentRow() as LocalityTableRow;
            var val = e.NewValue as Division2Item;
            if (val != null)
            {
                e.NewValue = val.Display;
                data.ValDiv2Name = val.Display;
                if (Field.HasValue(val.Value2))
                {
                    data.ValDiv1Name = val.Name1;
                    data.ValDiv1ID = val.Value1;
                    data.ValDiv2ID = val.Value2;
                }
                else
                {
                    data.ValDiv2ID = DBNull.Value;
                }
            }
            else
            {
                data.ValDiv2Name = e.NewValue;
                data.ValDiv2ID = DBNull.Value;
            }
            // Same rule as for division 1: the button is enabled only for editing users, and only
            // while the new value is not empty.
            cbe.Properties.Buttons[1].Enabled =
                UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass,
                    AccessLevel.Editing) && Field.HasValue(e.NewValue);
        }

        /// <summary>
        /// Used only as the callback given to Utility.ReplaceValues. It turns either item type into
        /// its display text and writes nothing to the row.
        /// </summary>
        private void CountryServer_EditValueChanging(
            object sender, ChangingEventArgs e)
        {
            if (e.NewValue is Division1Item)
            {
                var value = e.NewValue as Division1Item;
                if (value != null) { e.NewValue = value.Display; }
            }
            else
                if (e.NewValue is Division2Item)
                {
                    var value = e.NewValue as Division2Item;
                    if (value != null) { e.NewValue = value.Display; }
                }
        }
        #endregion

        #region Misc public methods
        /// <summary>
        /// The MRU list is saved as JSON into the usage state before the base deactivation runs.
        /// Serialization errors are ignored.
        /// </summary>
        public override void Deactivated()
        {
                // Save the MRU list
                try
                {
                    AppConfig.UsageState.MruLocality =
                        JsonHelper.Serialize(mruList.List);
                }
                catch { }

            base.Deactivated();
        }

        /// <summary>
        /// Returns null when there is no current row. The name is cut to 100 characters plus "...",
        /// so a 150-character name becomes 103 characters. The ID is converted with Convert.ToInt32
        /// from the LocID field.
        /// </summary>
        protected override MruItem CreateMruItem()
        {
            var currRow = CurrentRow() as LocalityTableRow;
            if (currRow == null) return null;

            string name = Field.ToString(currRow.ValLocalityFull);
            const int MAXNAMELENGTH = 100;
            if (name.Length > MAXNAMELENGTH)
                name = name.Substring(0, MAXNAMELENGTH) + "...";
            return new MruItem(
                UserCredDataSetRules.CollKey(StaticDataSet.UserCred),
                Convert.ToInt32(currRow.ValLocID), name);
        }

        #endregion

        #region Popup picker
        /// <summary>
        /// The list grid is grouped on one level by country, so the picker opens with every country
        /// group collapsed before the base form shows it.
        /// </summary>
        public override System.Data.DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
        {
            // Collapse all
            gridView.CollapseAllGroups();

            return base.ShowAsPopup(owner, datakey, returndata);
        }
        /// <summary>
        /// Same as the single-key overload, for several keys.
        /// </summary>
        public override System.Data.DataRow ShowAsPopup(IWin32Window owner, object[] datakeys, bool returndata)
        {
            // Collapse all
            gridView.CollapseAllGroups();

            return base.ShowAsPopup(owner, datakeys, returndata);
        }
        #endregion

        #region Update
        protected override bool StoreData()
        {
            // Get the current datatable
            DataBinding.CurrentDataTable(vertGrid.DataSource);

            // Any edit made? End it
            vertGrid.CloseEditor();

            ShowMessage();

            // Warn if a changed locality is used by many records
            var vertRow = vertDS.LocalityTable[0];
            // The check applies only to a stored record (one with an ID) that has pending changes.
            // New records skip it.
            if (Field.HasValue(vertRow.ValLocID) && DataSetRules.HasChanges(vertRow, true))
            {
                // Get number of children records
                var findKey = StringResources.GetString(116707847) + vertRow.ValLocID.ToString();
                // Counts rows that refer to this locality, using a table name and key prefix taken
                // from resources with the locality ID appended.
                var numAffected = UtilityAccess.GetRowCount(DbConfig.DbSettings,
                    StringResources.GetString(116707860), findKey);
                // Strictly more than 10. A count of exactly 10 saves without asking. Any answer
                // other than Yes returns false and nothing is stored.
                if (numAffected > 10)
                {
                    using (var frmMsg = new MsgForm())
                    {
                        frmMsg.ShowIcon = MessageBoxIcon.Warning;
                        frmMsg.ShowMsg = Strings.LOCALITYCHANGE;
                        frmMsg.ShowDesc = Strings.LOCALITYCHANGEMSGFormat(numAffected);
                        frmMsg.ShowDescBackColor = SystemColors.Info;
                        frmMsg.ShowButtons = MessageBoxButtons.YesNo;
                        if (frmMsg.ShowDialog(this) != DialogResult.Yes)
                            return false;

                        // Processes pending window messages after the dialog closes, before the
                        // save starts.
                        Application.DoEvents();
                    }
                }
            }

            // DataSetRules stuffs it
            return base.StoreData();
        }

        /// <summary>
        /// The user confirms the delete in LocalityDeleteForm, which may return a replacement
        /// locality ID that goes to theRules.DeleteData. If the dialog is cancelled, false is
        /// returned before anything is deleted.
        /// </summary>
        protected override bool DeleteData()
        {
            // Get the current datatable
            var vertTable = DataBinding.CurrentDataTable(
                vertGrid.DataSource) as LocalityTable;

            // Any edit made? End it
            vertGrid.CloseEditor();

            ShowMessage();

            // Use special delete form
            bool deletedOK = false;
            using (var deleteForm = new LocalityDeleteForm())
            {
                deleteForm.SetItemId(Convert.ToInt32(vertTable[0].ValLocID));
                if (deleteForm.ShowDialog(this) != DialogResult.Yes)
                    return false;
                var newLocalityID = deleteForm.NewItemId;

                // And finally the locality
                try
                {
                    ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
                    Cursor.Current = Cursors.WaitCursor;

                    // The list key is captured before the delete, because SyncGridList needs it
                    // afterwards to remove the entry from the list grid.
                    var sels = CreateGridListKey();

                    // A false result with errors on the table shows the data-error message;
                    // otherwise the generic delete-error message is shown. Either way deletedOK
                    // stays false.
                    if (theRules.DeleteData(vertTable.DataSet as LocalityDataSet,
                        vertTable, newLocalityID))
                    {
                        SyncGridList(sels, false);  // Delete from grid-list
                        ShowMessage(PanelMessageType.Info, Strings.DELETEOK);
                        deletedOK = true;
                    }
                    else
                        if (vertTable.HasErrors)
                            ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
                        else
                            ShowMessage(PanelMessageType.Error, Strings.DELETEERROR);
                }
                catch (Exception exc)
                {
                    Logger.LogError(exc);
                    this.ShowMessage(PanelMessageType.Error,
                        Strings.DELETEERROR, exc.ToString());
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            return deletedOK;
        }
        #endregion

        #region Repeat
        /// <summary>
        /// Starts a new record that copies the current one. Identity, full name, altitude, original
        /// text, coordinates and registration and modification stamps are cleared. Country,
        /// divisions, locality text and geodetic datum are kept.
        /// </summary>
        protected override void RepeatData()
        {
            var cmBind = (CurrencyManager)this.BindingContext[bsVert];
            try
            {
                cmBind.EndCurrentEdit();
                // Binding is suspended so that the grid does not react to the table while it is
                // briefly empty. ResumeBinding in finally runs even when an error occurs.
                cmBind.SuspendBinding();

                // The values are copied before Clear removes the row. Assigning them afterwards
                // overwrites every default that PrepareData set.
                var backRow = vertDS.LocalityTable[0].ItemArray;
                vertDS.LocalityTable.Clear();
                theRules.PrepareData(vertDS, false);
                vertDS.LocalityTable[0].ItemArray = backRow;

                var vertRow = vertDS.LocalityTable[0];
                vertRow.ValLocID = DBNull.Value;
                vertRow.ValLocalityFull = DBNull.Value;
                vertRow.ValAltitudeFrom = DBNull.Value;
                vertRow.ValAltitudeTo = DBNull.Value;
                vertRow.ValOrigLocality = DBNull.Value;
                vertRow.ValOrigInterpretID = DBNull.Value;
                vertRow.ValCoordOrigX = DBNull.Value;
                vertRow.ValCoordOrigY = DBNull.Value;
                vertRow.ValCoordOk = DBNull.Value;
                vertRow.ValCoordFormat = DBNull.Value;
                vertRow.ValCoordLatDD = DBNull.Value;
                vertRow.ValCoordLongDD = DBNull.Value;
                vertRow.ValExternalRef = DBNull.Value;
                vertRow.ValRegInit = DBNull.Value;
                vertRow.ValRegDate = DBNull.Value;
                vertRow.ValModInit = DBNull.Value;
                vertRow.ValModDate = DBNull.Value;

                this.ShowMessage(PanelMessageType.Info, Strings.REPEATOK);
            }
            catch (Exception exc)
            {
                this.ShowMessage(PanelMessageType.Error,
                    Strings.REPEATERROR, exc.ToString());
            }
            finally
            {
                cmBind.ResumeBinding();
            }
        }
        #endregion

        #region Search
        /// <summary>
        /// Fills the seek row from the form's row. Text fields are wrapped with Field.LikeValue and
        /// the other fields are copied as they are. The full-locality column is returned for
        /// sorting the results.
        /// </summary>
        protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwOrg)
        {
            var search = rwSeek as LocalityTableRow;
            var org = rwOrg as LocalityTableRow;

            search.ValLocID = org.ValLocID; // Locality ID
            search.ValCountryCode = org.ValCountryCode;
            search.ValOceanID = org.ValOceanID;
            search.ValDiv1Name = Field.LikeValue(org.ValDiv1Name);
            search.ValDiv2Name = Field.LikeValue(org.ValDiv2Name);
            search.ValLocality = Field.LikeValue(org.ValLocality);
            search.ValOrigLocality = Field.LikeValue(org.ValOrigLocality);
            search.ValOrigInterpretID = org.ValOrigInterpretID;
            search.ValCoordOrigX = Field.LikeValue(org.ValCoordOrigX);
            search.ValCoordOrigY = Field.LikeValue(org.ValCoordOrigY);
            search.ValCoordLatDD = org.ValCoordLatDD;
            search.ValCoordLongDD = org.ValCoordLongDD;
            search.ValCoordOk = org.ValCoordOk;
            search.ValGeoDatum = org.ValGeoDatum;
            search.ValCoordFormat = org.ValCoordFormat;
            search.ValExternalRef = Field.LikeValue(org.ValExternalRef);

            return search.Table.ColLocalityFull.ColumnName;
        }
        #endregion

        #region Misc help methods
        /// <summary>
        /// True when the lookup finds at least one division-1 entry for the country. It returns
        /// false for a missing country code and for any exception.
        /// </summary>
        private bool IsValidRegion1(object countryCode)
        {
            try
            {
                if (!Field.HasValue(countryCode)) return false;
                var view = lookupDS.Country1Div01View;
                view.Clear();
                var region = view.NewRow();
                region.ValCountryCode = countryCode;
                DataSetRules.SeekDataDirect(DbConfig.DbSettings, view, region, null);
                return (view.Count > 0);
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Needs both the country code and the division-1 ID. It is true when at least one
        /// division-2 entry exists for that pair.
        /// </summary>
        private bool IsValidRegion2(object countryCode, object div1Id)
        {
            try
            {
                if (!Field.HasValue(countryCode) || !Field.HasValue(div1Id)) return false;
                var view = lookupDS.Country2Div01View;
                view.Clear();
                var region = view.NewRow();
                region.ValCountryCode = countryCode;
                region.ValDiv1ID = div1Id;
                DataSetRules.SeekDataDirect(DbConfig.DbSettings, view, region, null);
                return (view.Count > 0);
            }
            catch { }
            return false;
        }
        #endregion

        #region Paint methods
        /// <summary>
        /// Indicate data for passed row
        /// </summary>
        protected override void IndicateRowData()
        {
            // Points the base form's row indicator at the sub-header category row.
            BaseGridSplitForm.IndicateVGridRowData(rowSubHeader);
        }
        #endregion

        #region Designer
        /// <summary>
        /// The two child forms are created outside the designer, so they are disposed here along
        /// with the components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            if (disposing && regionForm != null)
                regionForm.Dispose();
            if (disposing && gmapForm != null)
                gmapForm.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and configures the controls between BeginInit and EndInit pairs. The list grid is
        /// bound to bsGrid and grouped by country, and the vertical grid to bsVert. Both use
        /// editors from persistentRepository, and the lookup editors read code lists from dsCode.
        /// Each division combo gets three buttons: the dropdown at index 0, the task button at
        /// index 1 and a plain one at index 2.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(LocalityForm));
            var appearanceMapButton = new DevExpress.Utils.SerializableAppearanceObject();
            var appearanceDiv1Button = new DevExpress.Utils.SerializableAppearanceObject();
            var appearanceDiv2Button = new DevExpress.Utils.SerializableAppearanceObject();
            multiEditorRowProperties1 = new MultiEditorRowProperties();
            riInputEdit1 = new RepositoryItemInputEdit();
            multiEditorRowProperties2 = new MultiEditorRowProperties();
            multiEditorRowProperties3 = new MultiEditorRowProperties();
            riCountryList = new RepositoryItemLookDynEdit();
            bsCountryList = new BindingSource(components);
            multiEditorRowProperties4 = new MultiEditorRowProperties();
            multiEditorRowProperties5 = new MultiEditorRowProperties();
            multiEditorRowProperties6 = new MultiEditorRowProperties();
            riCheckEdit = new RepositoryItemCheckEdit();
            multiEditorRowProperties9 = new MultiEditorRowProperties();
            multiEditorRowProperties10 = new MultiEditorRowProperties();
            repositoryItemButtonEditRegDiv2 = new RepositoryItemButtonEdit();
            multiEditorRowProperties13 = new MultiEditorRowProperties();
            multiEditorRowProperties14 = new MultiEditorRowProperties();
            riInputEdit2 = new RepositoryItemInputEdit();
            multiEditorRowProperties7 = new MultiEditorRowProperties();
            rcGeoDatum = new RepositoryItemImageComboBoxEx();
            multiEditorRowProperties8 = new MultiEditorRowProperties();
            rcCoordFormat = new RepositoryItemImageComboBoxEx();
            multiEditorRowProperties11 = new MultiEditorRowProperties();
            riInputEdit3 = new RepositoryItemInputEdit();
            multiEditorRowProperties12 = new MultiEditorRowProperties();
            colCountry = new GridColumn();
            riCountryCode = new RepositoryItemLookDynEdit();
            bsCountryCode = new BindingSource(components);
            colLocalityFull = new GridColumn();
            persistentRepository = new PersistentRepository(components);
            riCodeList = new RepositoryItemLookDynEdit();
            bsCodeList = new BindingSource(components);
            riMemoEx = new RepositoryItemMemoExEdit();
            repositoryItemCombo_Country1Div01View = new RepositoryItemComboBoxEx();
            repositoryItemCombo_Country2Div01View = new RepositoryItemComboBoxEx();
            riMemoExLocality = new RepositoryItemMemoExEdit();
            riCountry1Div01View = new RepositoryItemLookDynEdit();
            bsCountry1Div01View = new BindingSource(components);
            riInputEditId = new RepositoryItemInputEdit();
            gridDS = new LocalityDataSet();
            rowReg = new EditorRow();
            rowDiv1Name = new EditorRow();
            rowDiv2Name = new EditorRow();
            rowLocality = new EditorRow();
            multiEditorRow1 = new MultiEditorRow();
            multiEditorRow2 = new MultiEditorRow();
            multiEditorRow4 = new MultiEditorRow();
            editorRow1 = new EditorRow();
            rowCoord = new EditorRow();
            editorRow2 = new EditorRow();
            multiEditorRow3 = new MultiEditorRow();
            colLocID = new GridColumn();
            vertDS = new LocalityDataSet();
            bsVert = new BindingSource(components);
            bsGrid = new BindingSource(components);
            rowSubHeader = new CategoryRow();
            multiEditorRow5 = new MultiEditorRow();
            multiEditorRow6 = new MultiEditorRow();
            editorRow3 = new EditorRow();
            multiEditorRow7 = new MultiEditorRow();
            multiEditorRowProperties15 = new MultiEditorRowProperties();
            multiEditorRowProperties16 = new MultiEditorRowProperties();
            multiEditorRow8 = new MultiEditorRow();
            multiEditorRowProperties17 = new MultiEditorRowProperties();
            multiEditorRowProperties18 = new MultiEditorRowProperties();
            ((ISupportInitialize)dsCode).BeginInit();
            ((ISupportInitialize)gridControl).BeginInit();
            ((ISupportInitialize)gridView).BeginInit();
            ((ISupportInitialize)vertGrid).BeginInit();
            pnlRightTop.SuspendLayout();
            ((ISupportInitialize)editFullText.Properties).BeginInit();
            pnlRight.SuspendLayout();
            pnlDetail.SuspendLayout();
            headerPanel1.SuspendLayout();
            pnlTopRightL.SuspendLayout();
            headerPanel2.SuspendLayout();
            headerPanel.SuspendLayout();
            ((ISupportInitialize)editTemp.Properties).BeginInit();
            ((ISupportInitialize)riInputEdit1).BeginInit();
            ((ISupportInitialize)riCountryList).BeginInit();
            ((ISupportInitialize)bsCountryList).BeginInit();
            ((ISupportInitialize)riCheckEdit).BeginInit();
            ((ISupportInitialize)repositoryItemButtonEditRegDiv2).BeginInit();
            ((ISupportInitialize)riInputEdit2).BeginInit();
            ((ISupportInitialize)rcGeoDatum).BeginInit();
            ((ISupportInitialize)rcCoordFormat).BeginInit();
            ((ISupportInitialize)riInputEdit3).BeginInit();
            ((ISupportInitialize)riCountryCode).BeginInit();
            ((ISupportInitialize)bsCountryCode).BeginInit();
            ((ISupportInitialize)riCodeList).BeginInit();
            ((ISupportInitialize)bsCodeList).BeginInit();
            ((ISupportInitialize)riMemoEx).BeginInit();
            ((ISupportInitialize)repositoryItemCombo_Country1Div01View).BeginInit();
            ((ISupportInitialize)repositoryItemCombo_Country2Div01View).BeginInit();
            ((ISupportInitialize)riMemoExLocality).BeginInit();
            ((ISupportInitialize)riCountry1Div01View).BeginInit();
            ((ISupportInitialize)bsCountry1Div01View).BeginInit();
            ((ISupportInitialize)riInputEditId).BeginInit();
            ((ISupportInitialize)gridDS).BeginInit();
            ((ISupportInitialize)vertDS).BeginInit();
            ((ISupportInitialize)bsVert).BeginInit();
            ((ISupportInitialize)bsGrid).BeginInit();
            SuspendLayout();
            //
            // lblSubHeading
            //
            resources.ApplyResources(lblSubHeading, StringResources.GetString(116685577));
            //
            // gridControl
            //
            gridControl.DataSource = bsGrid;
            gridControl.ExternalRepository = persistentRepository;
            //
            // gridView
            //
            gridView.Appearance.Empty.BackColor = (Color)resources.GetObject(StringResources.GetString(116685065));
            gridView.Appearance.Empty.BackColor2 = (Color)resources.GetObject(StringResources.GetString(116685091));
            gridView.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject(StringResources.GetString(116685140));
            gridView.Appearance.Empty.Options.UseBackColor = true;
            gridView.Appearance.GroupRow.BackColor = (Color)resources.GetObject(StringResources.GetString(116685195));
            gridView.Appearance.GroupRow.BackColor2 = (Color)resources.GetObject(StringResources.GetString(116685246));
            gridView.Appearance.GroupRow.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject(StringResources.GetString(116685292));
            gridView.Appearance.GroupRow.Options.UseBackColor = true;
            gridView.Columns.AddRange(new GridColumn[] { colLocID, colCountry, colLocalityFull });
            gridView.GroupCount = 1;
            resources.ApplyResources(gridView, StringResources.GetString(116685589));
            gridView.OptionsBehavior.AllowIncrementalSearch = true;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowGroup = false;
            gridView.OptionsDetail.EnableMasterViewMode = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableFooterMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsNavigation.AutoFocusNewRow = true;
            gridView.OptionsNavigation.UseTabKey = false;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridView.OptionsView.ShowGroupedColumns = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(colCountry, DevExpress.Data.ColumnSortOrder.Ascending) });
            //
            // vertGrid
            //
            vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
            vertGrid.Appearance.Empty.BackColor = (Color)resources.GetObject(StringResources.GetString(116656935));
            vertGrid.Appearance.Empty.BackColor2 = (Color)resources.GetObject(StringResources.GetString(116656985));
            vertGrid.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject(StringResources.GetString(116657010));
            vertGrid.Appearance.Empty.Options.UseBackColor = true;
            vertGrid.Appearance.FocusedRow.BackColor = (Color)resources.GetObject(StringResources.GetString(116657057));
            vertGrid.Appearance.FocusedRow.ForeColor = (Color)resources.GetObject(StringResources.GetString(116657110));
            vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
            vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
            vertGrid.Appearance.HideSelectionRow.BackColor = (Color)resources.GetObject(StringResources.GetString(116656647));
            vertGrid.Appearance.HideSelectionRow.ForeColor = (Color)resources.GetObject(StringResources.GetString(116656690));
            vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
            vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
            vertGrid.Appearance.ReadOnlyRow.ForeColor = (Color)resources.GetObject(StringResources.GetString(116656761));
            vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            vertGrid.Appearance.RowHeaderPanel.BackColor = (Color)resources.GetObject(StringResources.GetString(116656809));
            vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            vertGrid.DataSource = bsVert;
            vertGrid.ExternalRepository = persistentRepository;
            vertGrid.OptionsView.AutoScaleBands = true;
            vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
            vertGrid.Rows.AddRange(new BaseRow[] {
                multiEditorRow8, rowReg, rowDiv1Name, rowDiv2Name, rowLocality, multiEditorRow1,
                multiEditorRow7, rowSubHeader, rowCoord, editorRow3, editorRow2, multiEditorRow3 });
            resources.ApplyResources(vertGrid, StringResources.GetString(116656858));
            //
            // editFullText
            //
            editFullText.DataBindings.Add(new Binding(StringResources.GetString(116669662), bsVert,
                StringResources.GetString(116708254), true));
            editFullText.Properties.Appearance.BackColor = (Color)resources.GetObject(StringResources.GetString(116656885));
            editFullText.Properties.Appearance.Options.UseBackColor = true;
            //
            // multiEditorRowProperties1
            //
            resources.ApplyResources(multiEditorRowProperties1, StringResources.GetString(116677172));
            multiEditorRowProperties1.FieldName = StringResources.GetString(116707994);
            multiEditorRowProperties1.RowEdit = riInputEdit1;
            //
            // riInputEdit1
            //
            resources.ApplyResources(riInputEdit1, StringResources.GetString(116708007));
            riInputEdit1.InputData = InputData.Real;
            riInputEdit1.InputFilter = StringResources.GetString(116708017);
            riInputEdit1.InputFormat = StringResources.GetString(116708063);
            riInputEdit1.Name = StringResources.GetString(116708007);
            //
            // multiEditorRowProperties2
            //
            resources.ApplyResources(multiEditorRowProperties2, StringResources.GetString(116677286));
            multiEditorRowProperties2.FieldName = StringResources.GetString(116708077);
            multiEditorRowProperties2.RowEdit = riInputEdit1;
            //
            // multiEditorRowProperties3
            //
            resources.ApplyResources(multiEditorRowProperties3, StringResources.GetString(116677966));
            multiEditorRowProperties3.FieldName = StringResources.GetString(116708092);
            multiEditorRowProperties3.RowEdit = riCountryList;
            //
            // riCountryList
            //
            resources.ApplyResources(riCountryList, StringResources.GetString(116708617));
            riCountryList.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(StringResources.GetString(116708631))) });
            riCountryList.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116708661)),
                    resources.GetString(StringResources.GetString(116708699)),
                    (int)resources.GetObject(StringResources.GetString(116708728)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116708761)),
                    resources.GetString(StringResources.GetString(116708798)),
                    (bool)resources.GetObject(StringResources.GetString(116708831)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116708860))) });
            riCountryList.DataSource = bsCountryList;
            riCountryList.DisplayMember = StringResources.GetString(116685934);
            riCountryList.Name = StringResources.GetString(116708617);
            riCountryList.PopupWidth = 100;
            riCountryList.ShowDropDown = ShowDropDown.DoubleClick;
            riCountryList.ShowHeader = false;
            riCountryList.ValueMember = StringResources.GetString(116685934);
            //
            // bsCountryList
            //
            bsCountryList.DataMember = StringResources.GetString(116685610);
            bsCountryList.DataSource = dsCode;
            //
            // multiEditorRowProperties4
            //
            resources.ApplyResources(multiEditorRowProperties4, StringResources.GetString(116673810));
            multiEditorRowProperties4.FieldName = StringResources.GetString(116708381);
            //
            // multiEditorRowProperties5
            //
            resources.ApplyResources(multiEditorRowProperties5, StringResources.GetString(116678552));
            multiEditorRowProperties5.FieldName = StringResources.GetString(116708396);
            //
            // multiEditorRowProperties6
            //
            resources.ApplyResources(multiEditorRowProperties6, StringResources.GetString(116676337));
            multiEditorRowProperties6.FieldName = StringResources.GetString(116708415);
            multiEditorRowProperties6.RowEdit = riCheckEdit;
            //
            // riCheckEdit
            //
            riCheckEdit.AllowGrayed = true;
            resources.ApplyResources(riCheckEdit, StringResources.GetString(116708429));
            riCheckEdit.Name = StringResources.GetString(116708429);
            riCheckEdit.NullStyle = StyleIndeterminate.Unchecked;
            //
            // multiEditorRowProperties9
            //
            resources.ApplyResources(multiEditorRowProperties9, StringResources.GetString(116674367));
            multiEditorRowProperties9.FieldName = StringResources.GetString(116682503);
            //
            // multiEditorRowProperties10
            //
            resources.ApplyResources(multiEditorRowProperties10, StringResources.GetString(116673721));
            multiEditorRowProperties10.FieldName = StringResources.GetString(116682557);
            multiEditorRowProperties10.RowEdit = repositoryItemButtonEditRegDiv2;
            //
            // repositoryItemButtonEditRegDiv2
            //
            resources.ApplyResources(repositoryItemButtonEditRegDiv2, StringResources.GetString(116680776));
            repositoryItemButtonEditRegDiv2.Buttons.AddRange(new EditorButton[] {
                new EditorButton(
                    (ButtonPredefines)resources.GetObject(StringResources.GetString(116680791)),
                    resources.GetString(StringResources.GetString(116680826)),
                    (int)resources.GetObject(StringResources.GetString(116680856)),
                    (bool)resources.GetObject(StringResources.GetString(116680894)),
                    (bool)resources.GetObject(StringResources.GetString(116680924)),
                    (bool)resources.GetObject(StringResources.GetString(116680930)),
                    (ImageLocation)resources.GetObject(StringResources.GetString(116681472)),
                    (Image)ImageResources.MapImage(),
                    new DevExpress.Utils.KeyShortcut(Keys.None),
                    appearanceMapButton,
                    resources.GetString(StringResources.GetString(116681510)),
                    null,
                    null,
                    (bool)resources.GetObject(StringResources.GetString(116681540))) });
            repositoryItemButtonEditRegDiv2.Name = StringResources.GetString(116680776);
            repositoryItemButtonEditRegDiv2.TextEditStyle = TextEditStyles.HideTextEditor;
            //
            // multiEditorRowProperties13
            //
            resources.ApplyResources(multiEditorRowProperties13, StringResources.GetString(116674440));
            multiEditorRowProperties13.FieldName = StringResources.GetString(116682623);
            //
            // multiEditorRowProperties14
            //
            resources.ApplyResources(multiEditorRowProperties14, StringResources.GetString(116711442));
            multiEditorRowProperties14.FieldName = StringResources.GetString(116682652);
            multiEditorRowProperties14.RowEdit = riInputEdit2;
            //
            // riInputEdit2
            //
            resources.ApplyResources(riInputEdit2, StringResources.GetString(116674475));
            riInputEdit2.InputData = InputData.All;
            riInputEdit2.Name = StringResources.GetString(116674475);
            //
            // multiEditorRowProperties7
            //
            resources.ApplyResources(multiEditorRowProperties7, StringResources.GetString(116673266));
            multiEditorRowProperties7.FieldName = StringResources.GetString(116678868);
            multiEditorRowProperties7.RowEdit = rcGeoDatum;
            //
            // rcGeoDatum
            //
            resources.ApplyResources(rcGeoDatum, StringResources.GetString(116678665));
            rcGeoDatum.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(StringResources.GetString(116678683))) });
            rcGeoDatum.ImmediatePopup = true;
            rcGeoDatum.Name = StringResources.GetString(116678665);
            rcGeoDatum.ShowDropDown = ShowDropDown.DoubleClick;
            //
            // multiEditorRowProperties8
            //
            resources.ApplyResources(multiEditorRowProperties8, StringResources.GetString(116676108));
            multiEditorRowProperties8.FieldName = StringResources.GetString(116678840);
            multiEditorRowProperties8.RowEdit = rcCoordFormat;
            //
            // rcCoordFormat
            //
            resources.ApplyResources(rcCoordFormat, StringResources.GetString(116679135));
            rcCoordFormat.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(StringResources.GetString(116679146))) });
            rcCoordFormat.ImmediatePopup = true;
            rcCoordFormat.Name = StringResources.GetString(116679135);
            rcCoordFormat.ShowDropDown = ShowDropDown.DoubleClick;
            //
            // multiEditorRowProperties11
            //
            resources.ApplyResources(multiEditorRowProperties11, StringResources.GetString(116677127));
            multiEditorRowProperties11.FieldName = StringResources.GetString(116708441);
            multiEditorRowProperties11.RowEdit = riInputEdit3;
            //
            // riInputEdit3
            //
            resources.ApplyResources(riInputEdit3, StringResources.GetString(116708452));
            riInputEdit3.InputData = InputData.Real;
            riInputEdit3.Name = StringResources.GetString(116708452);
            //
            // multiEditorRowProperties12
            //
            resources.ApplyResources(multiEditorRowProperties12, StringResources.GetString(116674409));
            multiEditorRowProperties12.FieldName = StringResources.GetString(116708474);
            multiEditorRowProperties12.RowEdit = riInputEdit3;
            //
            // colCountry
            //
            resources.ApplyResources(colCountry, StringResources.GetString(116655147));
            colCountry.ColumnEdit = riCountryCode;
            colCountry.FieldName = StringResources.GetString(116670581);
            colCountry.Name = StringResources.GetString(116655147);
            //
            // riCountryCode
            //
            riCountryCode.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(StringResources.GetString(116670513))) });
            riCountryCode.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116657216)),
                    resources.GetString(StringResources.GetString(116657259)),
                    (int)resources.GetObject(StringResources.GetString(116657293)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116657303)),
                    resources.GetString(StringResources.GetString(116657337)),
                    (bool)resources.GetObject(StringResources.GetString(116657347)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116657381)),
                    (DevExpress.Data.ColumnSortOrder)resources.GetObject(StringResources.GetString(116657935))) });
            riCountryCode.DataSource = bsCountryCode;
            riCountryCode.DisplayMember = StringResources.GetString(116670552);
            riCountryCode.DropDownRows = 20;
            riCountryCode.Name = StringResources.GetString(116670570);
            resources.ApplyResources(riCountryCode, StringResources.GetString(116670570));
            riCountryCode.ShowDropDown = ShowDropDown.DoubleClick;
            riCountryCode.ValueMember = StringResources.GetString(116670581);
            //
            // bsCountryCode
            //
            bsCountryCode.DataMember = StringResources.GetString(116670599);
            bsCountryCode.DataSource = dsCode;
            //
            // colLocalityFull
            //
            resources.ApplyResources(colLocalityFull, StringResources.GetString(116708486));
            colLocalityFull.FieldName = StringResources.GetString(116708254);
            colLocalityFull.Name = StringResources.GetString(116708486);
            colLocalityFull.OptionsColumn.AllowEdit = false;
            colLocalityFull.OptionsColumn.AllowFocus = false;
            //
            // persistentRepository
            //
            persistentRepository.Items.AddRange(new RepositoryItem[] {
                riCountryCode, riCodeList, riMemoEx, riInputEdit1, riCountryList, rcCoordFormat,
                rcGeoDatum, repositoryItemCombo_Country1Div01View, repositoryItemCombo_Country2Div01View,
                riInputEdit2, repositoryItemButtonEditRegDiv2, riMemoExLocality, riInputEdit3,
                riCheckEdit, riCountry1Div01View, riInputEditId });
            //
            // riCodeList
            //
            resources.ApplyResources(riCodeList, StringResources.GetString(116708524));
            riCodeList.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(StringResources.GetString(116708541))) });
            riCodeList.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116708554)),
                    resources.GetString(StringResources.GetString(116708563)),
                    (int)resources.GetObject(StringResources.GetString(116708603)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116709123)),
                    resources.GetString(StringResources.GetString(116709163)),
                    (bool)resources.GetObject(StringResources.GetString(116709171)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116709211)),
                    (DevExpress.Data.ColumnSortOrder)resources.GetObject(StringResources.GetString(116709219))),
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116709259)),
                    resources.GetString(StringResources.GetString(116709267)),
                    (int)resources.GetObject(StringResources.GetString(116709307)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116709314)),
                    resources.GetString(StringResources.GetString(116709349)),
                    (bool)resources.GetObject(StringResources.GetString(116708876)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116708887))),
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116708926)),
                    resources.GetString(StringResources.GetString(116708929)),
                    (int)resources.GetObject(StringResources.GetString(116708968)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116708979)),
                    resources.GetString(StringResources.GetString(116709018)),
                    (bool)resources.GetObject(StringResources.GetString(116709053)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116709060))),
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116709103)),
                    resources.GetString(StringResources.GetString(116709110)),
                    (int)resources.GetObject(StringResources.GetString(116705561)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116705568)),
                    resources.GetString(StringResources.GetString(116705611)),
                    (bool)resources.GetObject(StringResources.GetString(116705618)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116705653))),
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116705692)),
                    resources.GetString(StringResources.GetString(116705703)),
                    (int)resources.GetObject(StringResources.GetString(116705742)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116705745)),
                    resources.GetString(StringResources.GetString(116705784)),
                    (bool)resources.GetObject(StringResources.GetString(116705283)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116705322))) });
            riCodeList.DataSource = bsCodeList;
            riCodeList.DisplayMember = StringResources.GetString(116705357);
            riCodeList.DropDownRows = 18;
            riCodeList.Name = StringResources.GetString(116708524);
            riCodeList.PopupWidth = 500;
            riCodeList.ShowDropDown = ShowDropDown.DoubleClick;
            riCodeList.ValueMember = StringResources.GetString(116705373);
            //
            // bsCodeList
            //
            bsCodeList.DataMember = StringResources.GetString(116705363);
            bsCodeList.DataSource = dsCode;
            //
            // riMemoEx
            //
            riMemoEx.AcceptsTab = false;
            resources.ApplyResources(riMemoEx, StringResources.GetString(116680747));
            riMemoEx.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(StringResources.GetString(116680707))) });
            riMemoEx.Name = StringResources.GetString(116680747);
            riMemoEx.PopupFormSize = new Size(600, 200);
            riMemoEx.ShowIcon = false;
            //
            // repositoryItemCombo_Country1Div01View
            //
            resources.ApplyResources(repositoryItemCombo_Country1Div01View, StringResources.GetString(116705383));
            repositoryItemCombo_Country1Div01View.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(StringResources.GetString(116705397))),
                new EditorButton(
                    (ButtonPredefines)resources.GetObject(StringResources.GetString(116705411)),
                    resources.GetString(StringResources.GetString(116705448)),
                    (int)resources.GetObject(StringResources.GetString(116705457)),
                    (bool)resources.GetObject(StringResources.GetString(116705502)),
                    (bool)resources.GetObject(StringResources.GetString(116705511)),
                    (bool)resources.GetObject(StringResources.GetString(116706060)),
                    (ImageLocation)resources.GetObject(StringResources.GetString(116706069)),
                    (Image)ImageResources.SysTaskImage(),
                    new DevExpress.Utils.KeyShortcut(Keys.None),
                    appearanceDiv1Button,
                    resources.GetString(StringResources.GetString(116706082)),
                    null,
                    null,
                    (bool)resources.GetObject(StringResources.GetString(116706123))),
                new EditorButton() });
            repositoryItemCombo_Country1Div01View.DropDownRows = 15;
            repositoryItemCombo_Country1Div01View.ImmediatePopup = true;
            repositoryItemCombo_Country1Div01View.Name = StringResources.GetString(116705383);
            repositoryItemCombo_Country1Div01View.PopupSizeable = true;
            repositoryItemCombo_Country1Div01View.ShowDropDown = ShowDropDown.DoubleClick;
            //
            // repositoryItemCombo_Country2Div01View
            //
            resources.ApplyResources(repositoryItemCombo_Country2Div01View, StringResources.GetString(116706128));
            repositoryItemCombo_Country2Div01View.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(StringResources.GetString(116706150))),
                new EditorButton(
                    (ButtonPredefines)resources.GetObject(StringResources.GetString(116706188)),
                    resources.GetString(StringResources.GetString(116706197)),
                    (int)resources.GetObject(StringResources.GetString(116706210)),
                    (bool)resources.GetObject(StringResources.GetString(116706251)),
                    (bool)resources.GetObject(StringResources.GetString(116706256)),
                    (bool)resources.GetObject(StringResources.GetString(116706297)),
                    (ImageLocation)resources.GetObject(StringResources.GetString(116705798)),
                    (Image)ImageResources.SysTaskImage(),
                    new DevExpress.Utils.KeyShortcut(Keys.None),
                    appearanceDiv2Button,
                    resources.GetString(StringResources.GetString(116705839)),
                    null,
                    null,
                    (bool)resources.GetObject(StringResources.GetString(116705844))),
                new EditorButton() });
            repositoryItemCombo_Country2Div01View.DropDownRows = 15;
            repositoryItemCombo_Country2Div01View.ImmediatePopup = true;
            repositoryItemCombo_Country2Div01View.Name = StringResources.GetString(116706128);
            repositoryItemCombo_Country2Div01View.PopupSizeable = true;
            repositoryItemCombo_Country2Div01View.ShowDropDown = ShowDropDown.DoubleClick;
            //
            // riMemoExLocality
            //
            riMemoExLocality.AcceptsReturn = false;
            riMemoExLocality.AcceptsTab = false;
            resources.ApplyResources(riMemoExLocality, StringResources.GetString(116674645));
            riMemoExLocality.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(StringResources.GetString(116674663))) });
            riMemoExLocality.Name = StringResources.GetString(116674645);
            riMemoExLocality.PopupFormSize = new Size(600, 200);
            riMemoExLocality.ShowIcon = false;
            //
            // riCountry1Div01View
            //
            resources.ApplyResources(riCountry1Div01View, StringResources.GetString(116705885));
            riCountry1Div01View.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject(StringResources.GetString(116705898))) });
            riCountry1Div01View.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116705931)),
                    resources.GetString(StringResources.GetString(116705960)),
                    (int)resources.GetObject(StringResources.GetString(116705992)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116706024)),
                    resources.GetString(StringResources.GetString(116706568)),
                    (bool)resources.GetObject(StringResources.GetString(116706600)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116706632))),
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116706664)),
                    resources.GetString(StringResources.GetString(116706696)),
                    (int)resources.GetObject(StringResources.GetString(116706728)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116706760)),
                    resources.GetString(StringResources.GetString(116706795)),
                    (bool)resources.GetObject(StringResources.GetString(116706314)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116706341))),
                new LookUpColumnInfo(
                    resources.GetString(StringResources.GetString(116706372)),
                    resources.GetString(StringResources.GetString(116706407)),
                    (int)resources.GetObject(StringResources.GetString(116706438)),
                    (DevExpress.Utils.FormatType)resources.GetObject(StringResources.GetString(116706465)),
                    resources.GetString(StringResources.GetString(116706496)),
                    (bool)resources.GetObject(StringResources.GetString(116706531)),
                    (DevExpress.Utils.HorzAlignment)resources.GetObject(StringResources.GetString(116707074)),
                    (DevExpress.Data.ColumnSortOrder)resources.GetObject(StringResources.GetString(116707133))) });
            riCountry1Div01View.DataSource = bsCountry1Div01View;
            riCountry1Div01View.DisplayMember = StringResources.GetString(116685960);
            riCountry1Div01View.Name = StringResources.GetString(116705885);
            riCountry1Div01View.PopupWidth = 200;
            riCountry1Div01View.ShowDropDown = ShowDropDown.DoubleClick;
            riCountry1Div01View.ValueMember = StringResources.GetString(116675685);
            //
            // bsCountry1Div01View
            //
            bsCountry1Div01View.DataMember = StringResources.GetString(116685610);
            bsCountry1Div01View.DataSource = dsCode;
            //
            // riInputEditId
            //
            riInputEditId.Appearance.BackColor = (Color)resources.GetObject(StringResources.GetString(116657582));
            riInputEditId.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(riInputEditId, StringResources.GetString(116657609));
            riInputEditId.InputData = InputData.Int;
            riInputEditId.Name = StringResources.GetString(116657609);
            //
            // gridDS
            //
            gridDS.DataSetName = StringResources.GetString(116708300);
            gridDS.EnforceConstraints = false;
            gridDS.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            gridDS.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            //
            // rowReg
            //
            resources.ApplyResources(rowReg, StringResources.GetString(116707164));
            rowReg.Properties.Caption = resources.GetString(StringResources.GetString(116707183));
            rowReg.Properties.FieldName = StringResources.GetString(116705373);
            rowReg.Properties.RowEdit = riCodeList;
            //
            // rowDiv1Name
            //
            resources.ApplyResources(rowDiv1Name, StringResources.GetString(116707211));
            rowDiv1Name.Properties.Caption = resources.GetString(StringResources.GetString(116707225));
            rowDiv1Name.Properties.FieldName = StringResources.GetString(116707256);
            rowDiv1Name.Properties.RowEdit = repositoryItemCombo_Country1Div01View;
            //
            // rowDiv2Name
            //
            resources.ApplyResources(rowDiv2Name, StringResources.GetString(116707273));
            rowDiv2Name.Properties.Caption = resources.GetString(StringResources.GetString(116707295));
            rowDiv2Name.Properties.FieldName = StringResources.GetString(116707326);
            rowDiv2Name.Properties.RowEdit = repositoryItemCombo_Country2Div01View;
            //
            // rowLocality
            //
            resources.ApplyResources(rowLocality, StringResources.GetString(116706831));
            rowLocality.Properties.Caption = resources.GetString(StringResources.GetString(116706841));
            rowLocality.Properties.FieldName = StringResources.GetString(116708287);
            rowLocality.Properties.RowEdit = riMemoExLocality;
            //
            // multiEditorRow1
            //
            multiEditorRow1.Appearance.Options.UseTextOptions = true;
            multiEditorRow1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(multiEditorRow1, StringResources.GetString(116706868));
            multiEditorRow1.PropertiesCollection.AddRange(new MultiEditorRowProperties[] {
                multiEditorRowProperties1, multiEditorRowProperties2, multiEditorRowProperties3 });
            //
            // multiEditorRow2
            //
            resources.ApplyResources(multiEditorRow2, StringResources.GetString(116676220));
            multiEditorRow2.PropertiesCollection.AddRange(new MultiEditorRowProperties[] {
                multiEditorRowProperties4, multiEditorRowProperties5, multiEditorRowProperties6 });
            //
            // multiEditorRow4
            //
            multiEditorRow4.Appearance.Options.UseTextOptions = true;
            multiEditorRow4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(multiEditorRow4, StringResources.GetString(116668657));
            multiEditorRow4.PropertiesCollection.AddRange(new MultiEditorRowProperties[] {
                multiEditorRowProperties9, multiEditorRowProperties10 });
            //
            // editorRow1
            //
            resources.ApplyResources(editorRow1, StringResources.GetString(116706886));
            editorRow1.Properties.Caption = resources.GetString(StringResources.GetString(116706925));
            editorRow1.Properties.FieldName = StringResources.GetString(116706949);
            //
            // rowCoord
            //
            resources.ApplyResources(rowCoord, StringResources.GetString(116706967));
            rowCoord.Properties.Caption = resources.GetString(StringResources.GetString(116706982));
            rowCoord.Properties.FieldName = StringResources.GetString(116707010);
            //
            // editorRow2
            //
            resources.ApplyResources(editorRow2, StringResources.GetString(116668878));
            editorRow2.Properties.Caption = resources.GetString(StringResources.GetString(116668889));
            editorRow2.Properties.FieldName = StringResources.GetString(116684984);
            editorRow2.Properties.RowEdit = riMemoEx;
            //
            // multiEditorRow3
            //
            resources.ApplyResources(multiEditorRow3, StringResources.GetString(116668651));
            multiEditorRow3.OptionsRow.AllowFocus = false;
            multiEditorRow3.OptionsRow.AllowMove = false;
            multiEditorRow3.PropertiesCollection.AddRange(new MultiEditorRowProperties[] {
                multiEditorRowProperties13, multiEditorRowProperties14 });
            //
            // colLocID
            //
            resources.ApplyResources(colLocID, StringResources.GetString(116707024));
            colLocID.FieldName = StringResources.GetString(116708267);
            colLocID.Name = StringResources.GetString(116707024);
            //
            // vertDS
            //
            vertDS.DataSetName = StringResources.GetString(116708300);
            vertDS.EnforceConstraints = false;
            vertDS.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            vertDS.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            //
            // bsVert
            //
            bsVert.DataMember = StringResources.GetString(116708287);
            bsVert.DataSource = vertDS;
            //
            // bsGrid
            //
            bsGrid.DataMember = StringResources.GetString(116708287);
            bsGrid.DataSource = gridDS;
            //
            // rowSubHeader
            //
            rowSubHeader.Appearance.Options.HighPriority = true;
            rowSubHeader.ChildRows.AddRange(new BaseRow[] {
                multiEditorRow2, multiEditorRow5, multiEditorRow4, multiEditorRow6, editorRow1 });
            resources.ApplyResources(rowSubHeader, StringResources.GetString(116707041));
            rowSubHeader.OptionsRow.AllowMove = false;
            rowSubHeader.Properties.Caption = resources.GetString(StringResources.GetString(116707058));
            //
            // multiEditorRow5
            //
            resources.ApplyResources(multiEditorRow5, StringResources.GetString(116676331));
            multiEditorRow5.PropertiesCollection.AddRange(new MultiEditorRowProperties[] {
                multiEditorRowProperties7, multiEditorRowProperties8 });
            //
            // multiEditorRow6
            //
            resources.ApplyResources(multiEditorRow6, StringResources.GetString(116669215));
            multiEditorRow6.PropertiesCollection.AddRange(new MultiEditorRowProperties[] {
                multiEditorRowProperties11, multiEditorRowProperties12 });
            //
            // editorRow3
            //
            resources.ApplyResources(editorRow3, StringResources.GetString(116703528));
            editorRow3.Properties.Caption = resources.GetString(StringResources.GetString(116703543));
            editorRow3.Properties.FieldName = StringResources.GetString(116703599);
            //
            // multiEditorRow7
            //
            resources.ApplyResources(multiEditorRow7, StringResources.GetString(116703609));
            multiEditorRow7.PropertiesCollection.AddRange(new MultiEditorRowProperties[] {
                multiEditorRowProperties15, multiEditorRowProperties16 });
            //
            // multiEditorRowProperties15
            //
            resources.ApplyResources(multiEditorRowProperties15, StringResources.GetString(116703624));
            multiEditorRowProperties15.FieldName = StringResources.GetString(116703659);
            multiEditorRowProperties15.RowEdit = riMemoEx;
            //
            // multiEditorRowProperties16
            //
            resources.ApplyResources(multiEditorRowProperties16, StringResources.GetString(116703668));
            multiEditorRowProperties16.FieldName = StringResources.GetString(116703703);
            multiEditorRowProperties16.RowEdit = riCountry1Div01View;
            //
            // multiEditorRow8
            //
            resources.ApplyResources(multiEditorRow8, StringResources.GetString(116656045));
            multiEditorRow8.PropertiesCollection.AddRange(new MultiEditorRowProperties[] {
                multiEditorRowProperties17, multiEditorRowProperties18 });
            //
            // multiEditorRowProperties17
            //
            resources.ApplyResources(multiEditorRowProperties17, StringResources.GetString(116703741));
            multiEditorRowProperties17.FieldName = StringResources.GetString(116670581);
            multiEditorRowProperties17.RowEdit = riCountryCode;
            //
            // multiEditorRowProperties18
            //
            resources.ApplyResources(multiEditorRowProperties18, StringResources.GetString(116703260));
            multiEditorRowProperties18.FieldName = StringResources.GetString(116708267);
            multiEditorRowProperties18.RowEdit = riInputEditId;
            //
            // LocalityForm
            //
            resources.ApplyResources(this, StringResources.GetString(116685006));
            AutoScaleMode = AutoScaleMode.Font;
            Name = StringResources.GetString(116703295);
            ((ISupportInitialize)dsCode).EndInit();
            ((ISupportInitialize)gridControl).EndInit();
            ((ISupportInitialize)gridView).EndInit();
            ((ISupportInitialize)vertGrid).EndInit();
            pnlRightTop.ResumeLayout(false);
            ((ISupportInitialize)editFullText.Properties).EndInit();
            pnlRight.ResumeLayout(false);
            pnlDetail.ResumeLayout(false);
            headerPanel1.ResumeLayout(false);
            headerPanel1.PerformLayout();
            pnlTopRightL.ResumeLayout(false);
            headerPanel2.ResumeLayout(false);
            headerPanel2.PerformLayout();
            headerPanel.ResumeLayout(false);
            headerPanel.PerformLayout();
            ((ISupportInitialize)editTemp.Properties).EndInit();
            ((ISupportInitialize)riInputEdit1).EndInit();
            ((ISupportInitialize)riCountryList).EndInit();
            ((ISupportInitialize)bsCountryList).EndInit();
            ((ISupportInitialize)riCheckEdit).EndInit();
            ((ISupportInitialize)repositoryItemButtonEditRegDiv2).EndInit();
            ((ISupportInitialize)riInputEdit2).EndInit();
            ((ISupportInitialize)rcGeoDatum).EndInit();
            ((ISupportInitialize)rcCoordFormat).EndInit();
            ((ISupportInitialize)riInputEdit3).EndInit();
            ((ISupportInitialize)riCountryCode).EndInit();
            ((ISupportInitialize)bsCountryCode).EndInit();
            ((ISupportInitialize)riCodeList).EndInit();
            ((ISupportInitialize)bsCodeList).EndInit();
            ((ISupportInitialize)riMemoEx).EndInit();
            ((ISupportInitialize)repositoryItemCombo_Country1Div01View).EndInit();
            ((ISupportInitialize)repositoryItemCombo_Country2Div01View).EndInit();
            ((ISupportInitialize)riMemoExLocality).EndInit();
            ((ISupportInitialize)riCountry1Div01View).EndInit();
            ((ISupportInitialize)bsCountry1Div01View).EndInit();
            ((ISupportInitialize)riInputEditId).EndInit();
            ((ISupportInitialize)gridDS).EndInit();
            ((ISupportInitialize)vertDS).EndInit();
            ((ISupportInitialize)bsVert).EndInit();
            ((ISupportInitialize)bsGrid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
