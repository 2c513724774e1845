/*
 * Lets a user pick a catalog and search criteria, load the matching catalog items into a grid,
 * flip each item's done flag, save the edits and finish the catalog. The search editors are bound
 * to row 0 of dsSearch's CatalogItem01View. SeekData copies those values into a seek row for
 * _ds.SeekData, which fills dsItems, and gvItems shows dsItems through bsItems. The catalog status
 * lives in _finished. CheckFinished sets it whenever the catalog choice changes or a catalog is
 * finished, and the status then gates the save, finish, menu and set/reset actions and whether the
 * done column can be edited. OnLoad must run before any search, because it swaps in the shared
 * code datasets, prepares dsItems and creates the search row. Clear and close call CanDeactivate
 * first, so unsaved grid edits are confirmed before they are dropped.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Action = Caltevan.Windows.Forms.Action;

namespace WinApp.Forms {
    public partial class CatalogItemForm : ChildForm {
        #region Fields

        /// <summary>
        /// Holds the form type's full name and serves as the key for every IsUserInRole check in
        /// this form.
        /// </summary>
        private string _frmMenuName;
        /// <summary>
        /// Set only by ShowAsPopup just before ShowDialog, and read by ApplyDataKey during OnLoad.
        /// </summary>
        private object _dataKey;
        /// <summary>
        /// Status of the selected catalog. It keeps its type's default value until CheckFinished
        /// first assigns it.
        /// </summary>
        private CatalogStatusType _finished;
        /// <summary>
        /// Created on the first press of the catalog editor's second button and reused after that;
        /// the designer half's Dispose releases it.
        /// </summary>
        private CatalogEditionForm _catEditForm;
        /// <summary>
        /// Prepares dsItems, runs the item search, stores edits and finishes a catalog.
        /// </summary>
        private readonly StoreCatalogDataSetRules _ds = new StoreCatalogDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
        /// <summary>
        /// Used only by RetrieveData to read the mapping type of the item table.
        /// </summary>
        private readonly CodeDataSetRules _css = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
        #endregion Fields

        #region Constructors

        public CatalogItemForm() {
            // The handlers below can be attached only after InitializeComponent has created the
            // controls they refer to.
            InitializeComponent();
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
            Utility.SetToolbarHeight(this, cmsGrid, false);

            _frmMenuName = GetType().FullName;

            // SetGridEditorMaxlength is applied each time a grid cell editor opens.
            gvItems.ShownEditor += Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength;
            gvItems.GotFocus += gvItems_GotFocus;
            // Keeps the rowCnt status label in step with the focused row; see ShowSeekListInfo.
            gvItems.FocusedRowChanged += ShowSeekListInfo;
            gvItems.RowStyle += GvViewRowStyle;

            cboCatalog.EditValueChanged += _catEditValueChanged;
            cboCatalog.ButtonPressed += _catTextEditButtonPressed;
            // Pressing Enter in any of these four criteria editors runs the search; see
            // Enter_KeyDown.
            cboCatalog.KeyDown += Enter_KeyDown;
            lkpCriteria.KeyDown += Enter_KeyDown;
            txtCriteria2.KeyDown += Enter_KeyDown;
            txtCriteria1.KeyDown += Enter_KeyDown;
            cboGrouping.SelectedIndexChanged += cboGrouping_SelectedIndexChanged;

            // TableMappingsChanged is a static event, so the delegate would keep this form
            // reachable. The Disposed handler on the next line detaches it so a disposed form no
            // longer reacts to the event.
            CodeDataSetRules.TableMappingsChanged += new CodeDataSetRules.TableMappingsChangedEventHandler(CodeDataSetRules_TableMappingsChanged);
            Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= CodeDataSetRules_TableMappingsChanged; };
        }
        #endregion Constructors

        #region Public Methods

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // The shared static datasets used below are not set up at design time.
            if (DesignMode) return;

            // Reassigning these fields does not change the DataSource that bsCatalog, bsLookup and
            // bsMadeLocation got from the designer instances. The two RebindBindingSource calls
            // are what carry the components over to the shared instances.
            codeDataSet = StaticDataSet.Code;
            storeCodeDataSet = StaticDataSet.StoreCode;
            DataBinding.RebindBindingSource(components, codeDataSet);
            DataBinding.RebindBindingSource(components, storeCodeDataSet);
            _ds.PrepareData(dsItems, false);

            lblFormName.Text = Text;
            // lblListName's text is used as a format string, and the lowercase form title fills
            // its placeholder.
            lblListName.Text = string.Format(lblListName.Text, Text.ToLower());

            int gridrowheight = Utility.CalcGridRowHeight();
            Utility.SetGridRowHeightAll(this, gridrowheight);

            gridItems.ForceInitialize();

            // Gives the check box the same height as the text editors in the search panel.
            chkCriteria.Height = txtCriteria1.Height;

            // The user's collection id limits the catalog list to that collection's stores and the
            // made-location lookup to MadeLocation codes. The lookup list is sorted by its
            // sort-sequence column.
            int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            bsCatalog.Filter = StoreCodeDataSetRules.StoreIDFilter(storeCodeDataSet, collid);
            bsMadeLocation.Filter = CodeListTableRules.Filter(codeDataSet.CodeListTable, CodeListType.MadeLocation, collid);
            bsMadeLocation.Sort = codeDataSet.CodeListTable.ColSortSeq.ColumnName;

            // ClearNoResource creates the single search row. Setting the grouping combo's index
            // fires cboGrouping_SelectedIndexChanged. ApplyDataKey runs last because it needs the
            // grid's data source to be bound.
            ClearNoResource();
            GvViewSortOption();
            SetEntityCode();
            ApplyDataKey();

            // Scales the fixed status-label widths to the form's current scaling.
            rowCnt.Width = Utility.ScaleFieldWidth(rowCnt.Width, this);
            statusModified.Width = Utility.ScaleFieldWidth(statusModified.Width, this);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }

        public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata) {
            // Without ReadOnly access the dialog is never shown and the caller gets null.
            if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, _frmMenuName, AccessLevel.ReadOnly))
                return null;

            // Turns the borderless child form into a sizable, centered modal dialog with a visible
            // close action and a header collapsed to 1 pixel.
            FormBorderStyle = FormBorderStyle.Sizable;
            ShowIcon = false;
            ControlBox = true;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            BringToFront();
            Utility.SetToolbarHeight(tspMain, AppConfig.GlobalOptions.LargeToolbar);
            actionClose.Visible = true;
            pnlHeader.Height = 1;

            _dataKey = datakey;
            ShowMessage();

            // Only an OK result returns the grid's current row. ActionexitExecute sets Cancel, so
            // closing through the close action yields null.
            return ShowDialog(owner) == DialogResult.OK ? _ActionhisSelected() : null;
        }

        public override DataRow ShowAsPopup(IWin32Window owner, object datakey)
        {
            return ShowAsPopup(owner, datakey, false);
        }

        public override bool CanDeactivate()
        {
            // The leave is allowed at once when unsaved-change confirmation is off or the user may
            // not create or delete.
            if (!AppConfig.GlobalOptions.ConfirmUnsaved ||
                !UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, _frmMenuName, AccessLevel.CreateDelete))
                return true;

            var itemDataTable = DataBinding.CurrentDataTable(gridItems.DataSource);
            // CloseEditor and UpdateCurrentRow push any open cell edit into its row, so HasChanges
            // also counts an edit the user has not yet committed.
            gvItems.CloseEditor();
            gvItems.UpdateCurrentRow();
            if (!DataSetRules.HasChanges(itemDataTable, true)) return true;

            using (var msgForm = new MsgForm())
            {
                msgForm.ShowIcon = MessageBoxIcon.Question;
                msgForm.ShowMsg = Strings.NOTSAVED;
                msgForm.ShowDesc = Strings.NOTSAVEDMSG;
                msgForm.ShowDescBackColor = SystemColors.Info;
                msgForm.ShowButtons = MessageBoxButtons.OKCancel;

                // The form stays open (false) unless the dialog returns No. After a No, the edits
                // are rejected, any exception from RejectChanges is ignored, and the leave goes
                // ahead.
                if (msgForm.ShowDialog(this) != DialogResult.No) return false;
                Application.DoEvents();
            }
            try {
                itemDataTable.RejectChanges();
            } catch {
            }

            ShowMessage();
            return true;
        }

        /// <summary>
        /// Answers one resource-keyed query: true when the mapping type of the item table for the
        /// user's collection is 2, false otherwise. A null key or any other key returns null.
        /// </summary>
        public override object RetrieveData(string key) {
            if (key == null)
                return null;
            if (key.Equals(LocalizedText.cm(-2069522515))) {
                int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                DataTable itemDataTable = DataBinding.CurrentDataTable(gridItems.DataSource);
                if (_css.GetMappingType(codeDataSet, itemDataTable.TableName, collid) == 2)
                    return true;
                return false;
            }
            return null;
        }

        public override void ParentToolStrip(ToolStripPanel panel, bool visible) {
            if (visible)
                panel.Join(toolStrip);
            else
                panel.Controls.Remove(toolStrip);
        }

        /// <summary>
        /// The designer marks the File and Help menus MatchOnly and inserts the Data menu at index
        /// 1. In both branches the form's own menu is hidden, so its commands appear only through
        /// the host's menu.
        /// </summary>
        public override void ParentMenuStrip(MenuStrip strip, bool visible) {
            if (visible) {
                ToolStripManager.Merge(menuStrip, strip);
            } else {
                ToolStripManager.RevertMerge(strip, menuStrip);
            }
            menuStrip.Visible = false;
        }

        public override void ParentStatusStrip(StatusStrip strip, bool visible) {
            if (visible) {
                // The host's status items are cleared first, so after the merge the host shows
                // only this form's four labels.
                strip.Items.Clear();
                ToolStripManager.Merge(statusStrip, strip);
            } else {
                ToolStripManager.RevertMerge(strip, statusStrip);
            }
            statusStrip.Visible = false;
        }

        public override void ShowModified(string moduser, string moddate) {
            // Both arguments must be non-null because Trim is called on them. SetEntityCode passes
            // two empty strings to blank the label.
            statusModified.Text = moduser.Trim() + LocalizedText.cm(-2069523372) + moddate.Trim();
        }

        /// <summary>
        /// No view or no data rows gives an empty label. A negative handle (a group row or no
        /// focus) shows the total row count. A data row shows its 1-based position and the total:
        /// focused handle 4 of 20 rows passes "5" and "20" to the format.
        /// </summary>
        public void ShowSeekListInfo(object sender, FocusedRowChangedEventArgs e) {
            var gvView = sender as BaseView;
            if (gvView == null || gvView.DataRowCount == 0) {
                rowCnt.Text = string.Empty;
                return;
            }
            try {
                if (e.FocusedRowHandle < 0)
                    rowCnt.Text = gvView.DataRowCount.ToString();
                else
                    rowCnt.Text = string.Format(LocalizedText.cm(-2069523380), (e.FocusedRowHandle + 1).ToString(), gvView.DataRowCount.ToString());
            } catch {
                rowCnt.Text = string.Empty;
            }
        }

        /// <summary>
        /// Status text goes to statusMessage and detail text to statusInfo, with SYSTEMERROR as the
        /// fallback caption.
        /// </summary>
        public override void ShowMessage(PanelMessageType type, string text, string info) {
            ShowMessage(statusMessage, statusInfo, type, text, info, Strings.SYSTEMERROR);
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// A null _dataKey means the form was not opened through ShowAsPopup, so nothing is
        /// applied. A key without a value (per Field.HasValue) resets the search instead.
        /// </summary>
        private void ApplyDataKey() {
            if (_dataKey == null)
                return;
            if (!Field.HasValue(_dataKey)) {
                Clear();
                return;
            }
            DataTable itemDataTable = DataBinding.CurrentDataTable(gridItems.DataSource);
            itemDataTable.NewRow()[itemDataTable.PrimaryKey[0].ColumnName] = _dataKey;
        }

        /// <summary>
        /// Returns the row behind bsItems' current position. The result is null when the list is
        /// empty (position -1) or the current item is not a DataRowView.
        /// </summary>
        private DataRow _ActionhisSelected()
        {
            var bindingSource = gridItems.DataSource as BindingSource;
            if (bindingSource == null || bindingSource.Position < 0) return null;

            var currentRowView = bindingSource.Current as DataRowView;
            return currentRowView == null ? null : currentRowView.Row;
        }

        private bool _ActionselectGridbtnCopyExecutable()
        {
            return actionList.Enabled;
        }

        private void _ActionselectGridbtnCopyEnabled(bool enabled)
        {
            actionList.Enabled = enabled;
        }

        /// <summary>
        /// Resets the criteria, empties the loaded items and moves focus to the catalog picker, so
        /// the next step starts from a blank search.
        /// </summary>
        private void Clear() {
            // Clear data.
            ClearNoResource();
            dsItems.Clear();

            cboCatalog.Focus();
            // Display message.
            ShowMessage();
        }

        private void ClearNoResource() {
            // Pending editor values are committed to dsSearch before they are overwritten, so a
            // later commit cannot put old text back.
            Utility.EndCurrentEdits(this, components, dsSearch);

            CatalogItem01View masterTable = dsSearch.CatalogItem01View;
            // Only the first call, from OnLoad, finds the table empty. Later calls reuse row 0, so
            // the editors stay bound to the same row.
            if (masterTable.Count == 0) {
                masterTable.AddRow(masterTable.NewRow());
            }

            CatalogItem01ViewRow masterRow = masterTable[0];
            if (masterRow.HasErrors)
                masterRow.ClearErrors();

            foreach (DataColumn column in masterTable.Columns) {
                // Writing to a read-only DataColumn throws, so the flag is lifted, and it stays
                // lifted, before each column is blanked to DBNull.
                if (column.ReadOnly)
                    column.ReadOnly = false;
                masterRow[column] = DBNull.Value;
            }
        }

        private void Enter_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Marking Enter as handled keeps the editor from processing the key itself. An
                // empty editor does not start a search, so Enter in a blank catalog box does
                // nothing.
                e.Handled = true;

                var edit = sender as BaseEdit;
                if (edit != null && edit.Text.Length == 0)
                    return;

                ActionsearchExecute(null, null);
            }
        }

        /// <summary>
        /// The info argument only controls the final status message. When it equals the marker that
        /// FinishCatalog passes, no message is shown, and FinishCatalog then sets its own.
        /// </summary>
        private void SeekData(string info) {
            try {
                Utility.EndCurrentEdits(this, components, dsSearch);

                // Check data.
                CatalogItem01ViewRow masterRow = dsSearch.CatalogItem01View[0];
                masterRow.ClearErrors();
                // With no catalog chosen, the catalog column of the search row gets an error,
                // which the errorProvider bound to dsSearch shows beside the editor, and the
                // search stops.
                if (!Field.HasValue(masterRow.ValCatID)) {
                    masterRow.SetColumnError(masterRow.Table.ColCatID, DataTableRules.ValueMissingText());
                    ShowMessage(PanelMessageType.Warning, Strings.VALUEMISSING);
                    return;
                }

                // Get catalog data.
                CatalogEditionTable ct = storeCodeDataSet.CatalogEditionTable;
                CatalogEditionTableRow catalogRow = ct.NewRow();
                // catalogRow is a detached buffer that LookupData fills. If the lookup fails, the
                // search stops with the same warning.
                if (!DataTableRules.LookupData(DbConfig.DbSettings, ct, masterRow.ValCatID, catalogRow)) {
                    masterRow.SetColumnError(masterRow.Table.ColCatID, DataTableRules.ValueMissingText());
                    ShowMessage(PanelMessageType.Warning, Strings.VALUEMISSING);
                    return;
                }
                // The store id comes from the catalog, not from the user, and is copied into the
                // search row before the seek row is built.
                masterRow.ValStoreID = catalogRow.ValStoreID;
                ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
                Cursor.Current = Cursors.WaitCursor;

                // Search Data
                CatalogItem01View details = dsItems.CatalogItem01View;
                // Old results are removed and any open cell editor is closed before the new rows
                // arrive, so no editor stays attached to a deleted row.
                details.Clear();
                gvItems.CloseEditor();

                DataTableRules.ClearTableProps(details);
                CatalogItem01ViewRow seekRow = details.NewRow();
                seekRow.ValCatID = masterRow.ValCatID;
                seekRow.ValStoreID = masterRow.ValStoreID;
                seekRow.ValStockTypeID = masterRow.ValStockTypeID;
                // Family and taxon name go through Field.LikeValue, the taxon name after
                // Misc.ToTaxonNameSearch. The other criteria are copied unchanged.
                seekRow.ValFamily = Field.LikeValue(masterRow.ValFamily);
                seekRow.ValTaxonName = Field.LikeValue(Misc.ToTaxonNameSearch(masterRow.ValTaxonName));
                seekRow.ValUseItem = masterRow.ValUseItem;

                _ds.SeekData(details.DataSet, seekRow, null);

                if (gvItems.DataRowCount > 0) {
                    // The done column can be edited only while the catalog is InPrep. A catalog in
                    // any other status shows its items read-only with the CATFINISHED message.
                    colItemDone.OptionsColumn.ReadOnly = _finished != CatalogStatusType.InPrep;
                    gvItems.RefreshData();
                    if (!Field.HasValue(info) || info != LocalizedText.cm(-2069522652)) {
                        if (_finished != CatalogStatusType.InPrep)
                            ShowMessage(PanelMessageType.Info, Strings.CATFINISHED);
                        else
                            ShowMessage();
                    }
                } else 
                    ShowMessage(PanelMessageType.Info, Strings.SEEKNOTFOUND);
            } catch (Exception ex) 
            {
                // Every failure is logged and shown as a warning. The finally block restores the
                // cursor on the early validation returns as well.
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning, Strings.SEEKERROR, ex.ToString());
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private void _ActionprintExecute() {
            Caltevan.XtraEditors.XtraPrinting.PrintComponent(gridItems, SysConfig.Value.SystemName, lblFormName.Text, this);
        }

        /// <summary>
        /// Reverts the item table to its last accepted values without querying the database or
        /// asking the user. A missing table does nothing, and exceptions are swallowed.
        /// </summary>
        private void _ActionreloadExecute() {
            try {
                DataTable itemDataTable = DataBinding.CurrentDataTable(gridItems.DataSource);
                if (itemDataTable == null) return;
                gvItems.CloseEditor();
                itemDataTable.RejectChanges();
                gvItems.RefreshData();
                ShowMessage();
            } catch { }
        }

        private bool Save() {
            bool result = false;
            try {
                ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
                Cursor.Current = Cursors.WaitCursor;
                DataTable itemDataTable = DataBinding.CurrentDataTable(gridItems.DataSource);
                // Closing the editor first puts a pending cell edit into the stored data.
                gvItems.CloseEditor();
                // Returns true only when StoreData succeeds. A failure is reported as DATAERROR
                // when rows carry errors and as STOREERROR otherwise.
                if (_ds.StoreData(itemDataTable.DataSet, itemDataTable)) {
                    ShowMessage(PanelMessageType.Info, Strings.STOREOK);
                    result = true;
                } else if (itemDataTable.DataSet.HasErrors)
                    ShowMessage(PanelMessageType.Warning, Strings.DATAERROR);
                else
                    ShowMessage(PanelMessageType.Warning, Strings.STOREERROR);
                return result;
            } catch (Exception ex) {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning, Strings.STOREERROR, ex.ToString());
                return result;
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private void GvViewRowStyle(object sender, RowStyleEventArgs e) {
            // Group rows (negative handles) and the focused row are left alone, so the focus
            // highlight is not overridden.
            if (e.RowHandle < 0)
                return;
            if ((e.State & GridRowCellState.Focused) == GridRowCellState.Focused)
                return;
            object itemdone = gvItems.GetRowCellValue(e.RowHandle, colItemDone);
            // Only a boxed bool false matches Equals(false). Rows whose done value is DBNull or
            // true keep their default background.
            if (itemdone != null && itemdone.Equals(false)) {
                var stat = Color.WhiteSmoke;
                if (e.Appearance.BackColor != stat)
                    e.Appearance.BackColor = stat;
            }
        }

        private void gvItems_GotFocus(object sender, EventArgs e) {
            // The form-level bindings are rebuilt whenever the grid gets focus, so they point at
            // the grid's current data source.
            SetEntityCode();
        }

        private void FinishCatalog() {
            // Nothing happens without a selected catalog.
            if (!Field.HasValue(cboCatalog.EditValue))
                return;
            ShowMessage();
            var msgform = new MsgForm();
            try {
                msgform.ShowIcon = MessageBoxIcon.Question;
                msgform.ShowMsg = Strings.CATCREATE;
                msgform.ShowDesc = Strings.CATCREATEMSG;
                msgform.ShowButtons = MessageBoxButtons.OKCancel;

                // Finishing goes ahead only when the dialog returns Yes.
                if (msgform.ShowDialog(this) != DialogResult.Yes) return;
                Application.DoEvents();
            } finally {
                msgform.Dispose();
            }
            try {
                int catID = Convert.ToInt32(cboCatalog.EditValue);
                ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
                Cursor.Current = Cursors.WaitCursor;

                DataTable itemDataTable = DataBinding.CurrentDataTable(gridItems.DataSource);
                gvItems.CloseEditor();
                // Pending item edits are stored first. If storing fails, the catalog is not
                // finished.
                if (!_ds.StoreData(itemDataTable.DataSet, itemDataTable)) {
                    if (itemDataTable.DataSet.HasErrors)
                        ShowMessage(PanelMessageType.Warning, Strings.DATAERROR);
                    else
                        ShowMessage(PanelMessageType.Warning, Strings.STOREERROR);
                    return;
                }
                if (_ds.FinishCatalog(storeCodeDataSet, catID, dsItems)) {
                    // _finished is passed in as the old status, and CheckFinished updates the
                    // field and compares the two. A status change clears dsItems, SeekData then
                    // reloads the items under the marker that suppresses its own message, and the
                    // success message is shown last.
                    CheckFinished(catID, _finished);
                    SeekData(LocalizedText.cm(-2069522652));
                    ShowMessage(PanelMessageType.Info, Strings.CATCREATEOK);
                } else {
                    ShowMessage(PanelMessageType.Warning, Strings.CATCREATEERROR);
                }
            } catch (Exception ex) {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning, Strings.CATCREATEERROR, ex.ToString());
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private bool EnableCat() {
            return !UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, _frmMenuName, AccessLevel.CreateDelete);
        }

        /// <summary>
        /// Rebinds two form properties to fields of the grid's data source, which are the same
        /// fields shown in colField06 and colField07. Old bindings are removed first because Add
        /// fails when the property is already bound.
        /// </summary>
        private void SetEntityCode() {
            string firstProperty = LocalizedText.cm(-2069522472);
            string secondProperty = LocalizedText.cm(-2069522482);
            string firstField = LocalizedText.cm(-2069522436);
            string secondField = LocalizedText.cm(-2069522482);

            try {
                if (DataBindings[firstProperty] != null)
                    DataBindings.Remove(DataBindings[firstProperty]);
                if (DataBindings[secondProperty] != null)
                    DataBindings.Remove(DataBindings[secondProperty]);
            } catch { }

            ShowModified(string.Empty, string.Empty);

            object ds = gridItems.DataSource;
            // When the grid has a DataMember, it becomes a path prefix joined by a
            // resource-defined separator. It is empty here because the designer sets only
            // DataSource.
            string dm = string.IsNullOrEmpty(gridItems.DataMember) ? string.Empty : gridItems.DataMember + LocalizedText.cm(-2069522446);
            if (ds == null) return;
            try {
                DataBindings.Add(firstProperty, ds, dm + firstField);
                DataBindings.Add(secondProperty, ds, dm + secondField);
            } catch (Exception ex) {
                ex.ToString();
            }
        }

        private void _catTextEditButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // The designer gives cboCatalog two buttons, and only the second one (index 1)
                // opens the catalog edition popup.
                if (e.Button.Index != 1) return;
                Cursor.Current = Cursors.WaitCursor;

                var edit = sender as BaseEdit;

                if (_catEditForm == null)
                {
                    _catEditForm = new CatalogEditionForm();
                    // The popup is sized 50 pixels smaller than this form in each direction, fixed
                    // when it is first created.
                    _catEditForm.Size = Size - new Size(50, 50);
                }
                var catalogRow = _catEditForm.ShowAsPopup(this, edit.EditValue) as CatalogEditionTableRow;
                if (catalogRow != null)
                {
                    // Setting null before the id makes EditValueChanged fire even when the same
                    // catalog comes back, which clears the results and rechecks the status.
                    edit.EditValue = null;
                    edit.EditValue = catalogRow.ValCatID;
                }
                else
                {
                    // When the popup is closed without choosing a catalog, the status of the
                    // current catalog is read again.
                    CheckFinished(edit.EditValue, _finished);
                }
            }
            catch(Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void _catEditValueChanged(object sender, EventArgs e) {

            object catalogID = null;

            var catEdit = sender as BaseEdit;
            // A missing editor or an empty value is turned into DBNull before the status check.
            if (catEdit == null || !Field.HasValue(catEdit.EditValue))
                catalogID = DBNull.Value;
            else
                catalogID = catEdit.EditValue;
            dsItems.Clear();
            CheckFinished(catalogID, _finished);
            ShowMessage();
        }

        /// <summary>
        /// Reads the catalog's status into _finished. A failed lookup or an empty status counts as
        /// Closed, which disables the editing actions. Because the enum argument is passed by
        /// value, it keeps the old status, and a difference clears the loaded items.
        /// </summary>
        private void CheckFinished(object catalogID, CatalogStatusType finished) {
            // Check finished.
            CatalogEditionTable ct = storeCodeDataSet.CatalogEditionTable;
            CatalogEditionTableRow catalogRow = ct.NewRow();
            if (DataTableRules.LookupData(DbConfig.DbSettings, ct, catalogID, catalogRow) &&
                Field.HasValue(catalogRow.ValStatus))
                _finished = (CatalogStatusType)Convert.ToInt32(catalogRow.ValStatus);
            else
                _finished = CatalogStatusType.Closed;

            if (_finished != finished) {
                dsItems.Clear();
                ShowMessage();
            }
        }

        /// <summary>
        /// Used by set-all and reset-all with colItemDone. Handles 0 to DataRowCount-1 are data
        /// rows, so group rows are never written. Exceptions are swallowed and the status message
        /// is reset in finally.
        /// </summary>
        private void ComMethod(GridColumn gridColumn, object value) {
            ShowMessage(PanelMessageType.Info, Strings.UPDATEWAIT);
            Cursor.Current = Cursors.WaitCursor;
            try {
                // This goes through every data row handle from 0 to DataRowCount - 1, and a failure
                // partway leaves the earlier rows changed.
                for (var i = 0; i < gvItems.DataRowCount; i++) {
                    gvItems.SetRowCellValue(i, gridColumn, value);
                }
            } catch { } finally {
                ShowMessage();
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Writes only to the selected rows and skips negative handles, which are group rows in
        /// multi-select. For a selection of {-1, 2, 5}, rows 2 and 5 are set.
        /// </summary>
        private void SelectedComMethod(GridColumn gridColumn, object value) {
            Cursor.Current = Cursors.WaitCursor; 
            try
            {
                var rows = gvItems.GetSelectedRows();
                foreach (var rowid in rows) {
                    if (rowid >= 0) {
                        gvItems.SetRowCellValue(rowid, gridColumn, value);
                    }
                }
            } catch { } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private void GvViewSortOption() {
            cboGrouping.Properties.Items.Clear();
            // The four entries map to the indexes handled in cboGrouping_SelectedIndexChanged.
            // Selecting index 3 fires that handler, so the grid starts with two-level grouping.
            cboGrouping.Properties.Items.Add(LocalizedText.cm(-2069522454));
            cboGrouping.Properties.Items.Add(LocalizedText.cm(-2069522531));
            cboGrouping.Properties.Items.Add(LocalizedText.cm(-2069522542));
            cboGrouping.Properties.Items.Add(LocalizedText.cm(-2069522553));
            cboGrouping.SelectedIndex = 3;
        }

        private void cboGrouping_SelectedIndexChanged(object sender, EventArgs e) {
            // 0 removes grouping, 1 groups by colLookupName, 2 by colGroupField, and 3 by both
            // with colLookupName outermost. A GroupIndex of -1 ungroups a column. The designer's
            // AutoExpandAllGroups shows new groups expanded.
            int index = cboGrouping.SelectedIndex;
            if (index < 0) return;

            if (index == 0) {
                colLookupName.GroupIndex = -1;
                colGroupField.GroupIndex = -1;
            } else if (index == 1) {
                colLookupName.GroupIndex = 0;
                colGroupField.GroupIndex = -1;
            } else if (index == 2) {
                colLookupName.GroupIndex = -1;
                colGroupField.GroupIndex = 0;
            } else if (index == 3) {
                colLookupName.GroupIndex = 0;
                colGroupField.GroupIndex = 1;
            }
            gvItems.RefreshData();
        }

        private void CodeDataSetRules_TableMappingsChanged(object sender, EventArgs e) {
            // Any change to the static table mappings filters the catalog list again and resets
            // the search and the loaded items.
            int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            bsCatalog.Filter = StoreCodeDataSetRules.StoreIDFilter(storeCodeDataSet, collid);
            Clear();
            ClearNoResource();
        }
        #endregion Private Methods

        #region Events

        private void ActionsearchExecute(object sender, EventArgs e)
        {
            // Enter_KeyDown also calls this with null arguments.
            SeekData(null);
        }

        private void ActionsearchUpdate(object sender, EventArgs e)
        {
            bool enable = true;
            var action = (Action)sender;
            action.UpdateEx(action.Visible & enable, action.Visible, false);
        }

        private void ActionclearExecute(object sender, EventArgs e) {
            // Clearing asks about unsaved edits first and does nothing when the user keeps them.
            if (!CanDeactivate()) return;
            Clear();
        }

        private void ActionclearUpdate(object sender, EventArgs e)
        {
            var action = (Action)sender;
            action.UpdateEx(action.Visible, action.Visible, false);
        }

        private void ActionreloadExecute(object sender, EventArgs e) {
            _ActionreloadExecute();
        }

        private void ActionreloadUpdate(object sender, EventArgs e)
        {
            var action = (Action)sender;
            action.UpdateEx(action.Visible, action.Visible, false);
        }

        private void ActionprintExecute(object sender, EventArgs e) {
            _ActionprintExecute();
        }

        /// <summary>
        /// Printing needs at least one data row in the grid.
        /// </summary>
        private void ActionprintUpdate(object sender, EventArgs e) {
            ((Action)sender).Enabled = gvItems.DataRowCount > 0;
        }

        private void ActionsaveExecute(object sender, EventArgs e)
        {
            Save();
        }

        private void ActionsaveUpdate(object sender, EventArgs e) {
            // Save and finish need CreateDelete access, a catalog still InPrep and at least one
            // loaded item.
            bool inRole = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, _frmMenuName, AccessLevel.CreateDelete);
            bool editable = _finished == CatalogStatusType.InPrep && dsItems.CatalogItem01View.Count > 0;
            ((Action)sender).Enabled = inRole & editable;
        }

        private void ActionexitExecute(object sender, EventArgs e) {
            if (!CanDeactivate()) return;
            // In popup mode this ends ShowDialog with Cancel, so ShowAsPopup returns null.
            DialogResult = DialogResult.Cancel;
        }

        private void ActionexitUpdate(object sender, EventArgs e)
        {
            ((Action)sender).Enabled = true;
        }

        private void ActionfinishExecute(object sender, EventArgs e) {
            Application.DoEvents();
            FinishCatalog();
        }

        private void ActionfinishUpdate(object sender, EventArgs e) {
            bool inRole = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, _frmMenuName, AccessLevel.CreateDelete);
            bool editable = _finished == CatalogStatusType.InPrep && dsItems.CatalogItem01View.Count > 0;
            ((Action)sender).Enabled = inRole & editable;
        }

        private void ActionmenuExecute(object sender, EventArgs e) {
            // Opens the grid's context menu at the grid's top-left corner.
            gridItems.ContextMenuStrip.Show(gridItems, new Point(0, 0), ToolStripDropDownDirection.Default);
        }

        private void ActionmenuUpdate(object sender, EventArgs e) {
            ((Action)sender).Enabled = _finished == CatalogStatusType.InPrep && dsItems.CatalogItem01View.Count > 0;
        }

        private void ActionsetAllExecute(object sender, EventArgs e) {
            // The context menu is hidden before the loop so it does not stay open while rows are
            // updated.
            gridItems.ContextMenuStrip.Hide();
            ComMethod(colItemDone, true);
        }

        private void ActionsetAllUpdate(object sender, EventArgs e) {
            ((Action)sender).Enabled = _finished == CatalogStatusType.InPrep && dsItems.CatalogItem01View.Count > 0;
        }

        private void ActionresetAllExecute(object sender, EventArgs e) {
            gridItems.ContextMenuStrip.Hide();
            ComMethod(colItemDone, false);
        }

        private void ActionresetAllUpdate(object sender, EventArgs e) {
            ((Action)sender).Enabled = _finished == CatalogStatusType.InPrep && dsItems.CatalogItem01View.Count > 0;
        }

        private void ActionsetSelectedExecute(object sender, EventArgs e) {
            gridItems.ContextMenuStrip.Hide();
            SelectedComMethod(colItemDone, true);
        }

        private void ActionsetSelectedUpdate(object sender, EventArgs e) {
            ((Action)sender).Enabled = _finished == CatalogStatusType.InPrep && dsItems.CatalogItem01View.Count > 0 && gvItems.SelectedRowsCount > 1;
        }

        private void ActionresetSelectedExecute(object sender, EventArgs e) {
            gridItems.ContextMenuStrip.Hide();
            SelectedComMethod(colItemDone, false);
        }

        private void ActionresetSelectedUpdate(object sender, EventArgs e) {
            ((Action)sender).Enabled = _finished == CatalogStatusType.InPrep && dsItems.CatalogItem01View.Count > 0 && gvItems.SelectedRowsCount > 1;
        }

        private void ActionexpandAllExecute(object sender, EventArgs e) {
            gvItems.ExpandAllGroups();
        }

        private void ActionexpandAllUpdate(object sender, EventArgs e) {
            ((Action)sender).Enabled = dsItems.CatalogItem01View.Count > 0;
        }

        private void ActioncollapseAllExecute(object sender, EventArgs e) {
            gvItems.CollapseAllGroups();
        }

        private void ActioncollapseAllUpdate(object sender, EventArgs e) {
            ((Action)sender).Enabled = dsItems.CatalogItem01View.Count > 0;
        }

        private void ActionhelpExecute(object sender, EventArgs e) {
            // Asks the host form to show a resource-keyed help topic, and does nothing when no
            // parent form is found.
            var parentForm = Utility.GetParentForm(this);
            if (parentForm == null) return;
            parentForm.DisplayData(LocalizedText.cm(-2069523332), this);
        }

        private void ActionGuidelinesExecute(object sender, EventArgs e)
        {
            var parentForm = Utility.GetParentForm(this);
            if (parentForm == null) return;
            parentForm.DisplayData(LocalizedText.cm(-2069523349), this);
        }
        #endregion Events
    }
}
