/*
 * Lists web-store order baskets for a chosen catalog edition, pairs the focused basket with a
 * stored contact, and lets the user accept or refuse it. Picking an edition in lkCatalogEdition
 * sets catalogStatus through LoadCatalogData. actNew then runs LoadAndFillForm, which for incoming
 * baskets of an open edition first pulls new web baskets and then fills listDataSet. Choosing a
 * list row runs LoadFormInnertimes, which loads the basket into orderDataSet and, through
 * LoadData, a matching contact into contactDataSet, after which HighlightChanges marks the order
 * fields that differ from the contact. The action Update handlers enable accept, refuse, copy and
 * store from that shared state and from catalogStatus, and AcceptOrder writes an order slip to
 * storeOrderDataSet before marking the basket Accepted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Caltevan.XtraEditors;

using Action = Caltevan.Windows.Forms.Action;

namespace WinApp.Forms
{
    /// <summary>
    /// Works with four designer datasets: selectDataSet holds the one-row search criteria,
    /// listDataSet the found baskets, orderDataSet the focused basket with its items, and
    /// contactDataSet the single contact row it is compared with; storeOrderDataSet is only filled
    /// while accepting.
    /// </summary>
    public class OrderWebForm : ChildForm
    {
        /// <summary>
        /// Pulls web baskets (GetWebOrderBasket), seeks the list (SeekData), loads one basket
        /// (GetData) and stores status changes made by AcceptOrder and RefuseOrder.
        /// </summary>
        private Pellavo.Data.Rules.StoreOrderBasketDataSetRules basketRules = new Pellavo.Data.Rules.StoreOrderBasketDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);
        /// <summary>
        /// Stores the order slip and item rows that AcceptOrder builds in storeOrderDataSet.
        /// </summary>
        private Pellavo.Data.Rules.StoreOrderDataSetRules orderRules = new Pellavo.Data.Rules.StoreOrderDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);
        /// <summary>
        /// Used only by RetrieveData to ask for the table mapping type of the list table.
        /// </summary>
        private Pellavo.Data.Rules.CodeDataSetRules codeRules = new Pellavo.Data.Rules.CodeDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);
        /// <summary>
        /// Stores the edited contact row in UpdateContactData.
        /// </summary>
        private Pellavo.Data.Rules.ContactDataSetRules contactRules = new Pellavo.Data.Rules.ContactDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);

        /// <summary>
        /// Status of the selected catalog edition, written only by LoadCatalogData and holding the
        /// enum's default until that first runs. Web fetch, accept, refuse, copy and store all
        /// require it to be Open, and LoadCatalogData receives the old value as refstatus to detect
        /// a change.
        /// </summary>
        private Pellavo.Data.Rules.CatalogStatusType catalogStatus;
        /// <summary>
        /// The full type name, used as the form key in every IsUserInRole check of the action
        /// Update handlers.
        /// </summary>
        private string formName;
        /// <summary>
        /// Catalog key passed to ShowAsPopup; null means none was given, and SetupSelectKeyAndFocus
        /// reads it during OnLoad.
        /// </summary>
        private object selectKey;
        /// <summary>
        /// Created on first use of the edition popup button, reused afterwards and disposed in
        /// Dispose.
        /// </summary>
        private CatalogEditionForm catalogEditionForm;
        /// <summary>
        /// Created on first use of the contact code button, reused afterwards and disposed in
        /// Dispose.
        /// </summary>
        private ContactForm contactForm;
        /// <summary>
        /// Maps each contact column to the order column holding the same data; HighlightChanges and
        /// CopyOrderToContact walk it. Dictionary.Add throws on a repeated key, so
        /// SetupColumnMappings must run only once per instance.
        /// </summary>
        private Dictionary<DataColumn, DataColumn> columnMappings = new Dictionary<DataColumn, DataColumn>();


        /// <summary>
        /// Builds the controls and wires grid, editor and static event handlers; everything that
        /// needs data or shared datasets waits for OnLoad.
        /// </summary>
        public OrderWebForm()
        {
            InitializeComponent();
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
            // Cached once because each action Update handler passes it to the role check.
            formName = this.GetType().FullName;

            // Update modify bindings when list gets focus
            grvList.GotFocus += OnListGotFocus;

            // Update list info when focus changed
            grvList.FocusedRowChanged += ShowSeekListInfo;

            // Show data when double-click in grid
            grvList.Click += delegate { DoShowData(null, null); };
            // Space in the list grid opens the focused basket like a click does; setting Handled
            // keeps the grid from processing the key itself.
            grdList.ProcessGridKey += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Space)
                {
                    DoShowData(sender, null);
                    e.Handled = true;
                }
            };

            // Setup update handlers
            lkCatalogEdition.EditValueChanged += DoOnCatalogEditionChanged;
            // Only button index 1 of the edition editor opens the popup; see
            // DoShowCatalogEditionPopup.
            lkCatalogEdition.ButtonPressed += DoShowCatalogEditionPopup;
            // Enter in the edition editor starts the search unless the editor text is empty.
            lkCatalogEdition.KeyDown += LoadNextFormOnEnter;

            // The contact code button opens the contact picker with a search key built from the
            // best data at hand: the current contact's ID, else its country code as a column-name
            // and value pair, else the basket's country code; if none is set the picker gets null.
            repContactCode.ButtonPressed += delegate(object sender, ButtonPressedEventArgs e)
            {
                try
                {
                    // Only the first button acts; nothing happens while no basket is loaded.
                    if (e.Button.Index == 0)
                    {
                        if (orderDataSet.OrderBasketTable.Count == 0)
                            return;
                        object[] searchKey = null;
                        // A contact row exists after LoadData, either a matched one or a blank
                        // one.
                        if (contactDataSet.ExtContactTable.Count > 0)
                        {
                            ExtContactTableRow row = contactDataSet.ExtContactTable[0];
                            if (Field.HasValue(row.ValContactID))
                                searchKey = new object[] { row.ValContactID };
                            else if (Field.HasValue(row.ValCountryCode))
                                searchKey = new object[] { row.Table.ColCountryCode.ColumnName, row.ValCountryCode };
                        }
                        // Falls back to the basket's country when the contact row gave no key.
                        if (searchKey == null)
                        {
                            OrderBasketTableRow row = orderDataSet.OrderBasketTable[0];
                            if (Field.HasValue(row.ValCountryCode))
                                searchKey = new object[] { row.Table.ColCountryCode.ColumnName, row.ValCountryCode };
                        }

                        Cursor.Current = Cursors.WaitCursor;
                        // The picker is sized 50 pixels smaller than this form in width and
                        // height, and keeps that size on later uses.
                        if (contactForm == null)
                        {
                            contactForm = new ContactForm();
                            contactForm.Size = this.Size - new Size(50, 50);
                        }
                        // Only a returned row with a contact ID replaces the contact; the dataset
                        // is cleared and reloaded from the database by that ID, so edits made in
                        // the grid are dropped. A cancelled picker leaves the contact unchanged.
                        ExtContactTableRow resultrow = contactForm.ShowAsPopup(this, searchKey) as ExtContactTableRow;
                        if (resultrow != null && Field.HasValue(resultrow.ValContactID))
                        {
                            contactDataSet.Clear();
                            DataTableRules.LookupData(DbConfig.DbSettings, contactDataSet.ExtContactTable, resultrow.ValContactID, null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and shown as a warning; the finally block restores the
                    // cursor even on the early return.
                    Logger.LogError(ex);
                    ShowMessage(PanelMessageType.Warning, Strings.GETERROR, ex.ToString());
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            };

            // Setup grid styles & handlers
            grvOrder.RowCellStyle += delegate(object sender, RowCellStyleEventArgs e)
            {
                // Skips header and other non-data handles, cells without a column, and columns
                // whose handle is -1.
                if (e.RowHandle == -1 || e.Column == null || e.Column.ColumnHandle == -1)
                    return;
                ColumnView view = sender as ColumnView;
                if (view == null)
                    return;
                try
                {
                    // The grid column's handle is used as an index into the DataTable's Columns,
                    // so the lookup finds the intended column only while both orders line up; any
                    // exception is swallowed and the cell keeps its normal look.
                    DataColumn column = view.GetDataRow(e.RowHandle).Table.Columns[e.Column.ColumnHandle];
                    // The Highlight extended property is set by HighlightChanges on order columns
                    // whose value differs from the contact.
                    if (column.ExtendedProperties["Highlight"] != null && column.ExtendedProperties["Highlight"].ToString() == "True")
                    {
                        e.Appearance.BackColor = Color.Yellow;
                        e.Appearance.ForeColor = Color.Black;
                        e.Appearance.Options.UseBackColor = true;
                        e.Appearance.Options.UseForeColor = true;
                    }
                }
                catch { }
            };
            // Keeps each contact column as wide as the order column at the same position. Both
            // views define ten columns and each loop indexes the other view by position, so a
            // column added to one view needs a matching one in the other.
            grvOrder.CustomDrawColumnHeader += delegate(object sender, ColumnHeaderCustomDrawEventArgs e)
            {
                for (int i = 0; i < grvOrder.Columns.Count; i++)
                    grvContact.Columns[i].Width = grvOrder.Columns[i].Width;
            };
            grvOrder.ShownEditor += Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength;
            grvOrder.KeyDown += Caltevan.XtraEditors.XtraGrid.HandleTabs;

            // Mirror of the order header handler, so resizing either grid resizes the other.
            grvContact.CustomDrawColumnHeader += delegate(object sender, ColumnHeaderCustomDrawEventArgs e)
            {
                for (int i = 0; i < grvContact.Columns.Count; i++)
                    grvOrder.Columns[i].Width = grvContact.Columns[i].Width;
            };
            grvContact.ShownEditor += Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength;
            // Each edited contact cell is committed to its row and the highlights are recomputed,
            // so the order grid and the contact state image follow typing.
            grvContact.CellValueChanged += delegate { grvContact.UpdateCurrentRow(); HighlightChanges(); };
            grvContact.KeyDown += Caltevan.XtraEditors.XtraGrid.HandleTabs;

            // Enable notification of changes in table mappings
            CodeDataSetRules.TableMappingsChanged += new CodeDataSetRules.TableMappingsChangedEventHandler(OnTableMappingsChanged);
            // The static event would otherwise keep a reference to this form after disposal and
            // keep calling OnTableMappingsChanged on it.
            Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= OnTableMappingsChanged; };
        }

        /// <summary>
        /// Runs the data setup in a fixed order: shared datasets and bindings first, then column
        /// mappings, then a fresh criteria row, then the default status on that row, and last the
        /// optional preselected key.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer no shared data exists, so setup stops after the base call.
            if (DesignMode)
                return;

            // Get codedata
            codeDataSet = StaticDataSet.Code;
            // Like codeDataSet, storeCodeDataSet is swapped for the shared static instance, and
            // the binding sources in components are re-pointed to these datasets next.
            storeCodeDataSet = StaticDataSet.StoreCode;

            // Rebind static listsources
            DataBinding.RebindBindingSource(components, codeDataSet);
            DataBinding.RebindBindingSource(components, storeCodeDataSet);

            // Show form title
            lblHeaderTitle.Text = Text;
            // lblHeaderInfo holds a format string whose {0} receives the form title in lower case.
            lblHeaderInfo.Text = string.Format(lblHeaderInfo.Text, Text.ToLower());

            // Adjust gridrow height
            int height = Utility.CalcGridRowHeight();
            Utility.SetGridRowHeightAll(this, height);

            // Prepare grid for printing
            grdList.ForceInitialize();

            // Setup column mappings between contact and order
            SetupColumnMappings();

            // Custom texts
            lblItemsHeader.Text = @"      " + lblItemsHeader.Text.Replace(Strings.ITEM, Strings.ITEMS);

            // Custom comboboxes
            Utility.FillEnumComboBox<OrderBasketStatusType>(repStatus, true);
            // Both the list column editor and the criteria combo get the same basket status items.
            Utility.FillEnumComboBox<OrderBasketStatusType>(cboStatus, true);

            // Filter import cats
            int storeid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // Restricts the edition lookup to editions matching the store ID read from the user
            // credentials.
            bsCatalogEdition.Filter = StoreCodeDataSetRules.StoreIDFilter(storeCodeDataSet, storeid);

            // Clear form
            ClearForm();

            // Default order status
            selectDataSet.OrderBasketTable[0].ValBasketStatus = (int)OrderBasketStatusType.Incoming;

            // Create bindings for modified/moduser
            CreateModifyBindings();

            // Select key if given
            SetupSelectKeyAndFocus();

            // Adjust size of infofields
            panListInfo.Width = Utility.ScaleFieldWidth(panListInfo.Width, this);
            // Both status panels are scaled to the form, like the grid row height above.
            panModified.Width = Utility.ScaleFieldWidth(panModified.Width, this);
        }

        /// <summary>
        /// Handles the static TableMappingsChanged event: the edition filter is rebuilt for the
        /// user's store and both the loaded data and the criteria row are reset.
        /// </summary>
        private void OnTableMappingsChanged(object sender, EventArgs e)
        {
            // Update filters
            int storeid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            bsCatalogEdition.Filter = StoreCodeDataSetRules.StoreIDFilter(storeCodeDataSet, storeid);

            // Clear form
            ClearData();
            ClearForm();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Turns the child form into a sizable centered dialog with a close button and a one-pixel
        /// header. SeekListCurrentRow runs only when ShowDialog returns OK; any other result gives
        /// null.
        /// </summary>
        public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
        {
            this.selectKey = datakey;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.ShowIcon = false;
            this.ControlBox = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.BringToFront();

            // Show small toolbar
            Utility.SetToolbarHeight(toolStripPanel, AppConfig.GlobalOptions.LargeToolbar);
            actClose.Visible = true;

            // Hide header
            pnlMenu.Height = 1;

            // Show start-instruction
            ShowMessage();

            return (this.ShowDialog(owner) == DialogResult.OK) ? SeekListCurrentRow() : null;
        }

        /// <summary>
        /// Forwards with returndata set to false.
        /// </summary>
        public override DataRow ShowAsPopup(IWin32Window owner, object datakey)
        {
            return ShowAsPopup(owner, datakey, false);
        }

        /// <summary>
        /// Acts on the key given to ShowAsPopup: null leaves the form alone, a key without a value
        /// per Field.HasValue clears the loaded data, and any other key becomes the criteria
        /// catalog ID and reloads the edition status.
        /// </summary>
        private void SetupSelectKeyAndFocus()
        {
            // Seek if key available
            if (selectKey == null)
                return;
            if (!Field.HasValue(selectKey))
            {
                ClearData();
                return;
            }

            // Writes the bound criteria column directly, so the edition editor shows the key and a
            // later actNew searches with it.
            selectDataSet.OrderBasketTable[0].ValCatID = selectKey;

            // Manual update of status/import cats
            LoadCatalogData(selectKey, catalogStatus);
        }

        /// <summary>
        /// Returns the data row under the grid focus; it can be null when the focus is not on a
        /// data row.
        /// </summary>
        private DataRow SeekListCurrentRow()
        {
            return grvList.GetDataRow(grvList.FocusedRowHandle);
        }

        /// <summary>
        /// Both paths return true, so callers that test it never stop; with ConfirmUnsaved set it
        /// only resets the message panels.
        /// </summary>
        public override bool CanDeactivate()
        {
            if (!AppConfig.GlobalOptions.ConfirmUnsaved)
                return true;
            ShowMessage();
            return true;
        }

        /// <summary>
        /// Empties the detail datasets (contact and order) while the list and the criteria stay as
        /// they are.
        /// </summary>
        private void ClearData()
        {
            contactDataSet.Clear();
            orderDataSet.Clear();
            ShowMessage();

            // Set focus so that we update the buttons
            grdList.Focus();
        }

        /// <summary>
        /// Resets the criteria row: pending edits are ended first, a row is added when the table is
        /// empty, errors are cleared, and every column becomes DBNull.
        /// </summary>
        private void ClearForm()
        {
            Utility.EndCurrentEdits(this, components, selectDataSet);
            OrderBasketTable table = selectDataSet.OrderBasketTable;
            // Later code indexes OrderBasketTable[0] without checking, so the table must never
            // stay empty here.
            if (table.Count == 0)
                table.AddRow(table.NewRow());
            OrderBasketTableRow row = table[0];
            if (row.HasErrors)
                row.ClearErrors();
            foreach (DataColumn column in table.Columns)
            {
                // Assigning to a read-only DataColumn throws, so such columns are made writable
                // before being cleared.
                if (column.ReadOnly)
                    column.ReadOnly = false;
                row[column] = DBNull.Value;
            }
        }

        // Update key on enter
        private void LoadNextFormOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                BaseEdit edit = sender as BaseEdit;
                if (edit != null && edit.Text.Length == 0)
                    return;
                actNew_Execute(null, null);
            }
        }

        /// <summary>
        /// Loads the basket under the list focus; DoEvents lets pending paint messages run so the
        /// detail grids show at once.
        /// </summary>
        private void DoShowData(object sender, EventArgs e)
        {
            try
            {
                DataRow datarow = grvList.GetDataRow(grvList.FocusedRowHandle);
                if (datarow == null)
                    return;

                LoadFormInnertimes(datarow);
                Application.DoEvents();
            }
            catch (IndexOutOfRangeException)
            {
                // An index error while reading the focused row leaves the detail area empty
                // instead of showing stale data.
                ClearData();
            }
        }

        /// <summary>
        /// Runs the search: checks the criteria, optionally pulls new web baskets, fills
        /// listDataSet, and shows one status message. The key argument is not read.
        /// </summary>
        private void LoadAndFillForm(string key)
        {
            try
            {
                Utility.EndCurrentEdits(this, components, selectDataSet);
                OrderBasketTableRow newrow = selectDataSet.OrderBasketTable[0];
                newrow.ClearErrors();
                // Without a catalog ID the criteria column gets an error, shown by errorProvider,
                // and nothing is searched.
                if (!Field.HasValue(newrow.ValCatID))
                {
                    newrow.SetColumnError(newrow.Table.ColCatID, DataTableRules.ValueMissingText());
                    ShowMessage(PanelMessageType.Warning, Strings.VALUEMISSING);
                    return;
                }

                CatalogEditionTable catalogedtable = storeCodeDataSet.CatalogEditionTable;
                CatalogEditionTableRow catalogedrow = catalogedtable.NewRow();
                // The ID must also exist in the store catalog editions; the found edition supplies
                // the store ID for the search.
                if (!DataTableRules.LookupData(DbConfig.DbSettings, catalogedtable, newrow.ValCatID, catalogedrow))
                {
                    newrow.SetColumnError(newrow.Table.ColCatID, DataTableRules.ValueMissingText());
                    ShowMessage(PanelMessageType.Warning, Strings.VALUEMISSING);
                    return;
                }
                newrow.ValStoreID = catalogedrow.ValStoreID;

                Cursor.Current = Cursors.WaitCursor;
                // Web baskets are fetched only for incoming or unset status in an open edition.
                // For example, with cboStatus set to Accepted no web call is made and only the
                // list search runs.
                bool getacceptedonly = (Convert.IsDBNull(newrow.ValBasketStatus) || newrow.ValBasketStatus.Equals((int)OrderBasketStatusType.Incoming)) &&
                    catalogStatus == CatalogStatusType.Open;
                int neworders = 0;
                Exception webexception = null;
                if (getacceptedonly)
                {
                    ShowMessage(PanelMessageType.Info, Strings.WEBSTORESEEK);
                    try
                    {
                        // The returned count feeds the success message; -1 marks a failed fetch,
                        // so the list search still runs and the error is reported afterwards.
                        neworders = basketRules.GetWebOrderBasket(newrow.ValCatID);
                    }
                    catch (Exception e)
                    {
                        Logger.LogError(e);
                        webexception = e;
                        neworders = -1;
                    }
                }

                ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
                OrderBasketTable table = listDataSet.OrderBasketTable;
                // The list is emptied and its table properties cleared before the new search so no
                // earlier rows or settings remain.
                table.Clear();
                grvList.CloseEditor();

                DataTableRules.ClearTableProps(table);
                // The new row is never added to the table; it only carries catalog ID, status and
                // store ID as criteria for SeekData, which fills listDataSet.
                OrderBasketTableRow row = table.NewRow();
                row.ValCatID = newrow.ValCatID;
                row.ValBasketStatus = newrow.ValBasketStatus;
                row.ValStoreID = newrow.ValStoreID;
                basketRules.SeekData(table.DataSet, row, null);

                // A single hit is opened right away; with several the user picks one, and with
                // none the detail area stays empty.
                if (grvList.DataRowCount == 1)
                {
                    DataRow datarow = grvList.GetDataRow(0);
                    LoadFormInnertimes(datarow);
                }
                else if (grvList.DataRowCount > 1)
                    grvList.RefreshData();

                // Message priority: a closed edition wins, then a failed web fetch, then the hit
                // count, then not found. For example, an open edition whose fetch threw but whose
                // list found three rows shows the web error, not the count.
                if (catalogStatus != CatalogStatusType.Open)
                    ShowMessage(PanelMessageType.Info, Strings.CATCLOSED);
                else if (neworders == -1)
                    ShowMessage(PanelMessageType.Warning, Strings.WEBSTOREERROR, webexception.Message);
                else if (grvList.DataRowCount > 0)
                {
                    if (getacceptedonly)
                        ShowMessage(PanelMessageType.Info, Strings.WEBSTOREOKFormat(neworders));
                    else
                        ShowMessage();
                }
                else
                    ShowMessage(PanelMessageType.Info, Strings.SEEKNOTFOUND);
            }
            catch (Exception e)
            {
                Logger.LogError(e);
                ShowMessage(PanelMessageType.Warning, Strings.SEEKERROR, e.ToString());
            }
            finally
            {
                // The cursor is restored on every path, including the early returns for a missing
                // catalog ID.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads one basket: the primary key values of the given list row are copied by column name
        /// into a detached row, GetData fills orderDataSet from it, and LoadData then finds the
        /// matching contact.
        /// </summary>
        private void LoadFormInnertimes(DataRow datarow)
        {
            // Load the data
            try
            {
                // CanDeactivate returns true in every case, so this check never stops the load.
                if (!CanDeactivate())
                    return;
                ShowMessage(PanelMessageType.Info, Strings.GETWAIT);
                Cursor.Current = Cursors.WaitCursor;

                // Clear all rows
                contactDataSet.Clear();
                // Both detail datasets are emptied so a basket that is not found leaves no data of
                // the previous one.
                orderDataSet.Clear();

                // Load new row
                OrderBasketTableRow newrow = orderDataSet.OrderBasketTable.NewRow();
                foreach (DataColumn column in newrow.Table.PrimaryKey)
                {
                    DataColumn col;
                    // A key column missing in the source table stays unset in the detached row.
                    if ((col = datarow.Table.Columns[column.ColumnName]) != null)
                        newrow[column] = datarow[col];
                }

                // Execute
                basketRules.GetData(orderDataSet, newrow);

                // Check record-count
                if (orderDataSet.OrderBasketTable.Count == 0)
                {
                    // Not found
                    ShowMessage(PanelMessageType.Info, Strings.SEEKNOTFOUND);
                }
                else
                {
                    // Show data
                    LoadData(orderDataSet.OrderBasketTable[0]);
                    ShowMessage();
                }
                // Runs even when nothing was found; it returns early when either table is empty.
                HighlightChanges();
            }
            catch (Exception e)
            {
                Logger.LogError(e);
                ShowMessage(PanelMessageType.Warning, Strings.GETERROR, e.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Finds the stored contact for a basket in the cached codeDataSet.ExtContactTable through
        /// bsContact filters, tried in order: contact ID when the customer is predefined, then
        /// customer code, then name plus second name. Each step counts as a match only when exactly
        /// one row remains.
        /// </summary>
        private void LoadData(OrderBasketTableRow finalrow)
        {
            // Try to get match on contactid or one of customercode/name1/name2
            ExtContactTable contacttable = codeDataSet.ExtContactTable;
            bsContact.Filter = "ValContactID IS NULL";
            // The ID filter is numeric, for example ValContactID = 42, so no quoting is needed.
            if (Convert.ToBoolean(finalrow.ValCustPredef) && Field.HasValue(finalrow.ValCustomerID))
                bsContact.Filter = contacttable.ColContactID.ColumnName + " = " + Field.ToString(finalrow.ValCustomerID);
            if (bsContact.Count != 1)
            {
                // Single quotes are doubled for the DataColumn expression syntax; a code of AB'1
                // becomes the literal 'AB''1'.
                bsContact.Filter = contacttable.ColContactCode.ColumnName + " = '" + Field.ToString(finalrow.ValCustomerCode).Replace("'", "''") + "'";
                if (bsContact.Count != 1)
                {
                    // An empty second name must match a null second name, so the filter switches
                    // from equality to IS NULL.
                    string name2string = !Field.HasValue(finalrow.ValCustomerName2) ? " IS NULL" : " = '" + Field.ToString(finalrow.ValCustomerName2).Replace("'", "''") + "'";
                    bsContact.Filter = contacttable.ColContactName.ColumnName + " = '" + Field.ToString(finalrow.ValCustomerName).Replace("'", "''") + "'" +
                        " AND " + contacttable.ColContactName2.ColumnName + name2string;
                }
            }
            contactDataSet.Clear();
            // A unique match is reloaded from the database by its ID; otherwise a blank contact
            // row is added so the contact grid still has one row to edit.
            if (bsContact.Count == 1 && bsContact.Current != null)
            {
                ExtContactTableRow row = (bsContact.Current as DataRowView).Row as ExtContactTableRow;
                DataTableRules.LookupData(DbConfig.DbSettings, contactDataSet.ExtContactTable, row.ValContactID, null);
            }
            else
                contactDataSet.ExtContactTable.AddRow(contactDataSet.ExtContactTable.NewRow());
            // The filter is cleared so bsContact shows all contacts until the next basket is
            // loaded.
            bsContact.Filter = string.Empty;
        }

        /// <summary>
        /// Prints the list grid with the system name and the form title as headers.
        /// </summary>
        private void PrintList()
        {
            Caltevan.XtraEditors.XtraPrinting.PrintComponent(grdList, SysConfig.Value.SystemName, lblHeaderTitle.Text, this, true);
        }

        /// <summary>
        /// Accepts the loaded basket: builds one slip row and the item rows in storeOrderDataSet,
        /// stores them, and only then sets the basket status to Accepted and stores the basket.
        /// Returns true only when both stores succeed.
        /// </summary>
        private bool AcceptOrder()
        {
            bool accepted = false;
            try
            {
                ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
                Cursor.Current = Cursors.WaitCursor;
                // The slip dataset is cleared so only this basket's slip and items are stored.
                storeOrderDataSet.Clear();
                OrderSlipTableRow sliprow = storeOrderDataSet.OrderSlipTable.NewRow();
                OrderBasketTableRow basketrow = orderDataSet.OrderBasketTable[0];
                sliprow.ValOrderType = 1;
                sliprow.ValBasketID = basketrow.ValBasketID;
                sliprow.ValCatID = basketrow.ValCatID;
                // The order date is stored as text in a fixed invariant year-month-day
                // hour-minute-second format, independent of the user's culture.
                sliprow.ValOrderDate = Convert.ToDateTime(basketrow.ValOrderDate).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                sliprow.ValComment = basketrow.ValComment;
                // actAccept_Update enables accepting only when this contact row has an ID and no
                // errors.
                sliprow.ValContactID = contactDataSet.ExtContactTable[0].ValContactID;
                storeOrderDataSet.OrderSlipTable.AddRow(sliprow);

                // Each basket item is looked up in the catalog by catalog ID and number; items
                // with no catalog match are left out of the order.
                foreach (OrderBasketItemTableRow itemrow in orderDataSet.OrderBasketItemTable)
                {
                    CatalogItem01ViewRow catalogitem = CatalogItemTableRules.GetCatalogItem(DbConfig.DbSettings, sliprow.ValCatID, itemrow.ValCatNo);
                    if (catalogitem != null)
                    {
                        OrderItem01ViewRow orderitem = storeOrderDataSet.OrderItem01View.NewRow();
                        // Marks an item whose catalog number came back different from the one in
                        // the basket.
                        orderitem.ValAltCatItem = !itemrow.ValCatNo.Equals(catalogitem.ValCatNo);
                        orderitem.ValCatItemID = catalogitem.ValCatItemID;
                        orderitem.ValCatNo = catalogitem.ValCatNo;
                        // A catalog status of 0 maps to item status 0, any other status to 1.
                        if (catalogitem.ValStatus.Equals(0))
                            orderitem.ValItemStatus = 0;
                        else
                            orderitem.ValItemStatus = 1;
                        storeOrderDataSet.OrderItem01View.AddRow(orderitem);
                    }
                }

                // The basket is marked Accepted only after the slip store succeeds, so a failed
                // slip store leaves the basket status unchanged.
                if (orderRules.StoreData(storeOrderDataSet))
                {
                    basketrow.ValBasketStatus = (int)OrderBasketStatusType.Accepted;
                    if (basketRules.StoreData(orderDataSet, orderDataSet.OrderBasketTable))
                    {
                        // The accepted row is reloaded in the list by its key, so its new status
                        // shows, and the detail area is cleared.
                        SyncGridList(CreateGridListKey(), true);
                        ClearData();
                        ShowMessage(PanelMessageType.Info, Strings.ACCEPTOK);
                        accepted = true;
                    }
                    else
                    {
                        ShowMessage(PanelMessageType.Warning, Strings.DATAERROR);
                    }
                }
                else
                {
                    ShowMessage(PanelMessageType.Warning, Strings.DATAERROR);
                }
                grvList.GridControl.Focus();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning, Strings.STOREERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return accepted;
        }

        /// <summary>
        /// Refuses the loaded basket after a confirmation dialog; the store step runs only when
        /// ShowDialog returns DialogResult.Yes, and any other result leaves the basket unchanged.
        /// </summary>
        private void RefuseOrder()
        {
            ShowMessage();
            using (Caltevan.Windows.Forms.MsgForm msgform = new Caltevan.Windows.Forms.MsgForm())
            {
                msgform.ShowIcon = MessageBoxIcon.Exclamation;
                msgform.ShowMsg = Strings.CONFIRMREFUSE;
                msgform.ShowDesc = Strings.REFUSE;
                msgform.ShowDescBackColor = SystemColors.Info;
                msgform.ShowButtons = MessageBoxButtons.OKCancel;
                if (msgform.ShowDialog(this) != DialogResult.Yes)
                    return;
            }
            try
            {
                ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
                Cursor.Current = Cursors.WaitCursor;
                // Sets the status to Rejected and stores it; on success the list row is reloaded
                // by key and the detail area is cleared.
                orderDataSet.OrderBasketTable[0].ValBasketStatus = OrderBasketStatusType.Rejected;

                if (basketRules.StoreData(orderDataSet, orderDataSet.OrderBasketTable))
                {
                    SyncGridList(CreateGridListKey(), true);
                    ClearData();
                    ShowMessage(PanelMessageType.Info, Strings.STOREOK);
                }
                else
                {
                    ShowMessage(PanelMessageType.Warning, Strings.DATAERROR);
                }
                grvList.GridControl.Focus();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning, Strings.STOREERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Brings one list row in line with the database: with updatedata the row with these keys
        /// is reloaded, otherwise it is removed and the focus handle is restored, which then points
        /// at the row that moved up. All exceptions are swallowed, leaving the list unchanged.
        /// </summary>
        protected void SyncGridList(object[] keys, bool updatedata)
        {
            try
            {
                DataTable table = listDataSet.OrderBasketTable;
                if (updatedata)
                {
                    DataTableRules.RefreshData(DbConfig.DbSettings, table, keys);
                }
                else
                {
                    int rowhandle = grvList.FocusedRowHandle;
                    // Rows.Find needs the key values in the order of the table's PrimaryKey, which
                    // CreateGridListKey produces.
                    DataRow row = table.Rows.Find(keys);
                    if (row != null)
                        table.Rows.Remove(row);
                    grvList.FocusedRowHandle = rowhandle;
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the list key from orderDataSet's basket row, in the order of the list table's
        /// PrimaryKey and matched by column name. The index advances only on a match, so for a
        /// two-column key whose second column is absent from the order table the result is the
        /// first value followed by null.
        /// </summary>
        protected virtual object[] CreateGridListKey()
        {
            DataRow row = orderDataSet.OrderBasketTable[0];
            DataTable table = listDataSet.OrderBasketTable;
            object[] keys = new object[table.PrimaryKey.Length];
            int index = 0;
            DataColumn col = null;
            foreach (DataColumn column in table.PrimaryKey)
            {
                if ((col = row.Table.Columns[column.ColumnName]) != null)
                {
                    keys[index] = row[col];
                    index++;
                }
            }
            return keys;
        }

        /// <summary>
        /// Recomputes the Highlight marks: every mapped order column is cleared and marked again
        /// when its value differs from the contact per Field.HasChanged, and the table gets a
        /// Highlight mark when any column differs.
        /// </summary>
        private void HighlightChanges()
        {
            if (orderDataSet.OrderBasketTable.Count == 0)
                return;
            if (contactDataSet.ExtContactTable.Count == 0)
                return;

            OrderBasketTableRow orderrow = orderDataSet.OrderBasketTable[0];
            ExtContactTableRow contactrow = contactDataSet.ExtContactTable[0];
            // The order grid shows the country name, not the code, so a differing country code
            // also marks the name column, which has no mapping of its own.
            DataColumn countrynamecolumn = orderrow.Table.ColCountryName;
            countrynamecolumn.ExtendedProperties.Clear();
            bool changed = false;
            foreach (DataColumn contactcolumn in columnMappings.Keys)
            {
                DataColumn ordercolumn = columnMappings[contactcolumn];
                ordercolumn.ExtendedProperties.Clear();
                if (Field.HasChanged(orderrow[ordercolumn], contactrow[contactcolumn]))
                {
                    ordercolumn.ExtendedProperties.Add("Highlight", "True");
                    if (ordercolumn == orderrow.Table.ColCountryCode)
                        countrynamecolumn.ExtendedProperties.Add("Highlight", "True");
                    changed = true;
                }
            }
            orderrow.Table.ExtendedProperties.Clear();
            if (changed)
                orderrow.Table.ExtendedProperties.Add("Highlight", "True");
            // Refreshing the current row repaints its cells, so the RowCellStyle handler applies
            // the new marks.
            grvOrder.UpdateCurrentRow();
        }

        /// <summary>
        /// True when the order table carries no Highlight mark; actStoreContact_Update uses it to
        /// choose the contact state image.
        /// </summary>
        private bool IsDataEqual()
        {
            return Field.ToString(orderDataSet.OrderBasketTable.ExtendedProperties["Highlight"]) != "True";
        }

        /// <summary>
        /// Pairs the nine contact columns with the order columns holding the same data; the
        /// customer code and names map to contact code and names, and the other pairs share their
        /// names.
        /// </summary>
        private void SetupColumnMappings()
        {
            ExtContactTable contacttable = contactDataSet.ExtContactTable;
            OrderBasketTable ordertable = orderDataSet.OrderBasketTable;
            columnMappings.Add(contacttable.ColContactCode, ordertable.ColCustomerCode);
            columnMappings.Add(contacttable.ColContactName, ordertable.ColCustomerName);
            columnMappings.Add(contacttable.ColContactName2, ordertable.ColCustomerName2);
            columnMappings.Add(contacttable.ColAddress, ordertable.ColAddress);
            columnMappings.Add(contacttable.ColAddress2, ordertable.ColAddress2);
            columnMappings.Add(contacttable.ColPostOffice, ordertable.ColPostOffice);
            columnMappings.Add(contacttable.ColCountryCode, ordertable.ColCountryCode);
            columnMappings.Add(contacttable.ColRefPerson, ordertable.ColRefPerson);
            columnMappings.Add(contacttable.ColEMail, ordertable.ColEMail);
        }

        /// <summary>
        /// Rebinds the modified-by display each time the list gets focus, so it follows the list's
        /// current data source.
        /// </summary>
        private void OnListGotFocus(object sender, EventArgs e)
        {
            CreateModifyBindings();
        }

        /// <summary>
        /// Overwrites every mapped contact column with the order's value and recomputes the
        /// highlights; nothing is stored until actStoreContact runs.
        /// </summary>
        private void CopyOrderToContact()
        {
            if (orderDataSet.OrderBasketTable.Count == 0)
                return;
            if (contactDataSet.ExtContactTable.Count == 0)
                return;

            OrderBasketTableRow orderrow = orderDataSet.OrderBasketTable[0];
            ExtContactTableRow contactrow = contactDataSet.ExtContactTable[0];
            foreach (DataColumn contactcolumn in columnMappings.Keys)
            {
                DataColumn ordercolumn = columnMappings[contactcolumn];
                contactrow[contactcolumn] = orderrow[ordercolumn];
            }
            HighlightChanges();
        }

        /// <summary>
        /// Stores the contact: the open cell editor is closed first so its value reaches the row,
        /// then on success the cached contact in codeDataSet is refreshed so later LoadData matches
        /// see the stored values.
        /// </summary>
        private void UpdateContactData()
        {
            try
            {
                ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
                Cursor.Current = Cursors.WaitCursor;
                grvContact.CloseEditor();
                if (contactRules.StoreData(contactDataSet))
                {
                    try
                    {
                        // A failed cache refresh is ignored; the store has already succeeded.
                        DataTableRules.RefreshData(DbConfig.DbSettings, codeDataSet.ExtContactTable, contactDataSet.ExtContactTable[0].ValContactID);
                    }
                    catch { }
                    ShowMessage(PanelMessageType.Info, Strings.STOREOK);
                    Application.DoEvents();
                    // Focus moves to the accept button, the usual next step after storing.
                    btnAccept.Focus();
                }
                else
                {
                    ShowMessage(PanelMessageType.Warning, Strings.DATAERROR);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning, Strings.STOREERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes earlier form bindings for the modify date and user properties, blanks the panel,
        /// and binds the form's ValModUser property to the list data source. For example, a
        /// DataMember of OrderBasketTable gives the member path OrderBasketTable.ValModUser.
        /// </summary>
        private void CreateModifyBindings()
        {
            string dateproperty = "ValModDate";
            string userproperty = "ValModUser";
            string usercolumn = "ValModUser";
            try
            {
                if (DataBindings[dateproperty] != null)
                    DataBindings.Remove(DataBindings[dateproperty]);
                if (DataBindings[userproperty] != null)
                    DataBindings.Remove(DataBindings[userproperty]);
            }
            catch { }
            ShowModified(string.Empty, string.Empty);

            object datasource = grdList.DataSource;
            string datamember = string.IsNullOrEmpty(grdList.DataMember) ? string.Empty : grdList.DataMember + ".";
            // Without a list data source no new binding is made, and the panel stays blank.
            if (datasource == null)
                return;
            try
            {
                DataBindings.Add(userproperty, datasource, datamember + usercolumn);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Answers only the key TableMappingType: mapping type 2 gives true, 1 gives false, and any
        /// other type, a null key or an unknown key gives null.
        /// </summary>
        public override object RetrieveData(string key)
        {
            if (key == null)
                return null;
            if (key.Equals("TableMappingType"))
            {
                int storeid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                DataTable table = DataBinding.CurrentDataTable(grdList.DataSource);
                int mappingtype = codeRules.GetMappingType(codeDataSet, table.TableName, storeid);
                if (mappingtype == 2)
                    return true;
                if (mappingtype == 1)
                    return false;
                return null;
            }
            return null;
        }

        /// <summary>
        /// Button index 1 opens the edition picker seeded with the current value. A picked edition
        /// is written back to the editor; a cancelled picker only rechecks the current edition's
        /// status.
        /// </summary>
        private void DoShowCatalogEditionPopup(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Index == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    BaseEdit edit = sender as BaseEdit;
                    if (catalogEditionForm == null)
                    {
                        catalogEditionForm = new CatalogEditionForm();
                        catalogEditionForm.Size = this.Size - new Size(50, 50);
                    }
                    CatalogEditionTableRow resultrow = catalogEditionForm.ShowAsPopup(this, edit.EditValue) as CatalogEditionTableRow;
                    if (resultrow != null)
                    {
                        // Resetting to null first makes assigning the picked ID a real value
                        // change even when it equals the current one, so DoOnCatalogEditionChanged
                        // runs.
                        edit.EditValue = null;
                        edit.EditValue = resultrow.ValCatID;
                    }
                    else
                        LoadCatalogData(edit.EditValue, catalogStatus);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Reacts to a new edition: a missing value becomes DBNull, the list is emptied, and the
        /// status is reloaded with the old status as reference so a change also clears the detail
        /// area.
        /// </summary>
        private void DoOnCatalogEditionChanged(object sender, EventArgs e)
        {
            // Update seek-criteria
            object key = null;
            BaseEdit edit = sender as BaseEdit;
            if (edit == null || !Field.HasValue(edit.EditValue))
                key = DBNull.Value;
            else
                key = edit.EditValue;

            // Clear list data
            listDataSet.Clear();
            LoadCatalogData(key, catalogStatus);
            ShowMessage();
        }

        /// <summary>
        /// Reads the edition's status from the store catalog editions by key and compares it with
        /// refstatus; only a different status clears the detail area and the list. For example,
        /// moving from an Open edition to a Closed one clears both, while two Open editions in a
        /// row keep the detail.
        /// </summary>
        private void LoadCatalogData(object key, CatalogStatusType refstatus)
        {
            // Check if allowed status
            CatalogEditionTable catalogedtable = storeCodeDataSet.CatalogEditionTable;
            CatalogEditionTableRow catalogedrow = catalogedtable.NewRow();

            // The status falls back to Closed when the edition is not found or has no status. This
            // blocks web fetch, accept and refuse.
            if (DataTableRules.LookupData(DbConfig.DbSettings, catalogedtable, key, catalogedrow) && Field.HasValue(catalogedrow.ValStatus))
                catalogStatus = ((CatalogStatusType)Convert.ToInt32(catalogedrow.ValStatus));
            else
                catalogStatus = CatalogStatusType.Closed;

            // Check for change
            if (catalogStatus != refstatus)
            {
                ClearData();
                listDataSet.Clear();
                ShowMessage();
            }
        }

        /// <summary>
        /// In a modal display Escape sets DialogResult to Cancel, which closes the dialog, and
        /// returns true so the key counts as handled; every other key, and Escape in a non-modal
        /// form, goes to the base.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape
            if (keyData == (Keys.Escape) && base.Modal)
                DialogResult = DialogResult.Cancel;
            else
                return base.ProcessCmdKey(ref msg, keyData);

            return true;
        }

        /// <summary>
        /// Docks this form's select toolstrip in the host panel while the form is active and
        /// removes it again when not.
        /// </summary>
        public override void ParentToolStrip(ToolStripPanel panel, bool visible)
        {
            if (visible)
                panel.Join(spSelectStrip);
            else
                panel.Controls.Remove(spSelectStrip);
        }

        /// <summary>
        /// Merges this form's menu into the host strip or reverts the merge; the form's own menu
        /// stays hidden in both cases.
        /// </summary>
        public override void ParentMenuStrip(MenuStrip strip, bool visible)
        {
            if (visible)
                ToolStripManager.Merge(msMainMenu, strip);
            else
                ToolStripManager.RevertMerge(strip, msMainMenu);
            msMainMenu.Visible = false;
        }

        public override void ParentStatusStrip(StatusStrip strip, bool visible)
        {
            if (visible)
            {
                // The host strip is emptied before merging, so only this form's panels show;
                // reverting does not restore the removed items.
                strip.Items.Clear();
                ToolStripManager.Merge(sbMain, strip);
            }
            else
                ToolStripManager.RevertMerge(strip, sbMain);

            sbMain.Visible = false;
        }

        /// <summary>
        /// Both arguments are trimmed, so neither may be null; callers here pass empty strings to
        /// blank the panel.
        /// </summary>
        public override void ShowModified(string moduser, string moddate)
        {
            panModified.Text = moduser.Trim() + "  " + moddate.Trim();
        }

        /// <summary>
        /// Shows the list position in the status strip: the third of twelve rows gives 3 / 12, a
        /// negative focus handle shows only the count 12, and an empty view shows nothing.
        /// </summary>
        public void ShowSeekListInfo(object sender, FocusedRowChangedEventArgs e)
        {
            BaseView view = sender as BaseView;
            if (view == null || view.DataRowCount == 0)
            {
                panListInfo.Text = string.Empty;
                return;
            }
            try
            {
                if (e.FocusedRowHandle < 0)
                    panListInfo.Text = view.DataRowCount.ToString();
                else
                    panListInfo.Text = string.Format(@"{0} / {1}", (e.FocusedRowHandle + 1).ToString(), view.DataRowCount.ToString());
            }
            catch
            {
                panListInfo.Text = string.Empty;
            }
        }

        /// <summary>
        /// Sends all messages of this form to its two message panels in the status strip.
        /// </summary>
        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            ShowMessage(panMessageText, panMessageInfo, type, text, info, Strings.SYSTEMERROR);
        }

        #region Event handlers

        /// <summary>
        /// Starts a search with the current criteria; the key argument is not used by
        /// LoadAndFillForm.
        /// </summary>
        private void actNew_Execute(object sender, EventArgs e)
        {
            LoadAndFillForm(null);
        }

        /// <summary>
        /// Clears only the detail area; the list and the criteria stay.
        /// </summary>
        private void actCancel_Execute(object sender, EventArgs e)
        {
            if (!CanDeactivate())
                return;
            ClearData();
        }

        /// <summary>
        /// Enabled whenever the action is visible.
        /// </summary>
        private void actNew_Update(object sender, EventArgs e)
        {
            bool isallowed = true;
            Action action = (Action)sender;
            action.UpdateEx(action.Visible && isallowed, action.Visible, false);
        }

        private void actCancel_Update(object sender, EventArgs e)
        {
            Action action = (Action)sender;
            action.UpdateEx(action.Visible, action.Visible, false);
        }

        private void actUpdate_Update(object sender, EventArgs e)
        {
            Action action = (Action)sender;
            action.UpdateEx(action.Visible, action.Visible, false);
        }

        private void actPrintList_Execute(object sender, EventArgs e)
        {
            PrintList();
        }

        /// <summary>
        /// Printing the list is offered only when the list has rows.
        /// </summary>
        private void actPrintList_Update(object sender, EventArgs e)
        {
            Action action = (Action)sender;
            action.Enabled = (grvList.DataRowCount > 0);
        }

        /// <summary>
        /// Closing sets DialogResult to Cancel, which ends a modal display.
        /// </summary>
        private void actClose_Execute(object sender, EventArgs e)
        {
            if (!CanDeactivate())
                return;
            DialogResult = DialogResult.Cancel;
        }

        private void actClose_Update(object sender, EventArgs e)
        {
            Action action = (Action)sender;
            action.Enabled = true;
        }

        /// <summary>
        /// Lets pending messages run and then blocks the UI thread for one second before printing
        /// the form.
        /// </summary>
        private void actPrint_Execute(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
                new Caltevan.Windows.Forms.PrintForm().Print(actPrint.Text, true, this);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning, Strings.PRINTERROR, ex.ToString());
            }
        }

        private void actAccept_Execute(object sender, EventArgs e)
        {
            AcceptOrder();
        }

        /// <summary>
        /// Accept needs the role, a loaded basket not already Accepted, a contact row with an ID
        /// and no errors, and an open edition. For example, a basket with only a blank contact row
        /// cannot be accepted until a contact is picked or stored.
        /// </summary>
        private void actAccept_Update(object sender, EventArgs e)
        {
            bool isrelated = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formName, Pellavo.Data.Rules.AccessLevel.RelatedAccess);
            bool allowed = orderDataSet.OrderBasketTable.Count > 0 && !orderDataSet.OrderBasketTable[0].ValBasketStatus.Equals((int)OrderBasketStatusType.Accepted) &&
                contactDataSet.ExtContactTable.Count > 0 && Field.HasValue(contactDataSet.ExtContactTable[0].ValContactID) && !contactDataSet.ExtContactTable.HasErrors &&
                catalogStatus == CatalogStatusType.Open;
            ((Action)sender).Enabled = isrelated && allowed;
        }

        private void actRefuse_Execute(object sender, EventArgs e)
        {
            RefuseOrder();
        }

        /// <summary>
        /// Refuse needs the role, a basket whose status is exactly Incoming, and an open edition.
        /// </summary>
        private void actRefuse_Update(object sender, EventArgs e)
        {
            bool isrelated = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formName, Pellavo.Data.Rules.AccessLevel.RelatedAccess);
            bool allowed = orderDataSet.OrderBasketTable.Count > 0 && orderDataSet.OrderBasketTable[0].ValBasketStatus.Equals((int)OrderBasketStatusType.Incoming) && catalogStatus == CatalogStatusType.Open;
            ((Action)sender).Enabled = isrelated && allowed;
        }

        private void actCopyToContact_Execute(object sender, EventArgs e)
        {
            CopyOrderToContact();
        }

        /// <summary>
        /// Copying needs the role, a loaded basket and an open edition.
        /// </summary>
        private void actCopyToContact_Update(object sender, EventArgs e)
        {
            bool isrelated = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formName, Pellavo.Data.Rules.AccessLevel.RelatedAccess);
            bool allowed = orderDataSet.OrderBasketTable.Count > 0 && catalogStatus == CatalogStatusType.Open;
            ((Action)sender).Enabled = isrelated && allowed;
        }

        private void actStoreContact_Execute(object sender, EventArgs e)
        {
            UpdateContactData();
        }

        /// <summary>
        /// Store needs the role, a contact row with pending changes and an open edition; the
        /// handler also sets the contact state image.
        /// </summary>
        private void actStoreContact_Update(object sender, EventArgs e)
        {
            bool isrelated = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formName, Pellavo.Data.Rules.AccessLevel.RelatedAccess);
            bool allowed = contactDataSet.ExtContactTable.Count > 0 && DataSetRules.HasChanges(contactDataSet.ExtContactTable, true) && catalogStatus == CatalogStatusType.Open;
            ((Action)sender).Enabled = isrelated && allowed;

            // Update buttonimage
            ExtContactTable table = contactDataSet.ExtContactTable;
            if (table.Count > 0)
            {
                int index = 0;
                // Image index 2 marks a contact without an ID or with errors, 0 one that matches
                // the order and has no pending changes, and 1 every other case, such as a matched
                // contact with one differing field.
                if (!Field.HasValue(table[0].ValContactID) || table.HasErrors)
                    index = 2;
                else if (IsDataEqual() && !DataSetRules.HasChanges(table, true))
                    index = 0;
                else
                    index = 1;
                picContactState.Image = imgContactState.Images[index];
            }
            else
                picContactState.Image = null;
        }

        /// <summary>
        /// Help is shown by the parent form; outside a ParentForm nothing happens.
        /// </summary>
        private void actHelp_Execute(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.ParentForm parent = Utility.GetParentForm(this);
            if (parent == null)
                return;
            parent.DisplayData("Help", this);
        }

        /// <summary>
        /// About is shown by the parent form; outside a ParentForm nothing happens.
        /// </summary>
        private void actAbout_Execute(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.ParentForm parent = Utility.GetParentForm(this);
            if (parent == null)
                return;
            parent.DisplayData("About", this);
        }

        #endregion

        #region System/generated methods

        /// <summary>
        /// The two popups are created on demand and are not in components, so they are disposed
        /// here on their own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            if (disposing && catalogEditionForm != null)
                catalogEditionForm.Dispose();
            if (disposing && contactForm != null)
                contactForm.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Among its settings: cboStatus and lkCatalogEdition bind to
        /// ValBasketStatus and ValCatID of selectDataSet's row, errorProvider shows that row's
        /// column errors, the list view is read-only and sorted by order date with rows colored
        /// when their status is not 0, and bsContact reads codeDataSet's contacts for LoadData.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderWebForm));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.colListStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repStatus = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.imgStatus = new DevExpress.Utils.ImageCollection(this.components);
            this.toolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.spSelectStrip = new System.Windows.Forms.ToolStrip();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrintList = new System.Windows.Forms.ToolStripButton();
            this.msMainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDataCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDataPrintList = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMenu = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblHeaderInfo = new System.Windows.Forms.Label();
            this.lblHeaderTitle = new System.Windows.Forms.Label();
            this.lblHeaderIcon = new System.Windows.Forms.Label();
            this.lblItemsHeader = new System.Windows.Forms.Label();
            this.sbMain = new System.Windows.Forms.StatusStrip();
            this.panMessageText = new System.Windows.Forms.ToolStripStatusLabel();
            this.panMessageInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.panListInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.panModified = new System.Windows.Forms.ToolStripStatusLabel();
            this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actClose = new Caltevan.Windows.Forms.Action(this.components);
            this.actNew = new Caltevan.Windows.Forms.Action(this.components);
            this.actCancel = new Caltevan.Windows.Forms.Action(this.components);
            this.actUpdate = new Caltevan.Windows.Forms.Action(this.components);
            this.actPrintList = new Caltevan.Windows.Forms.Action(this.components);
            this.actPrint = new Caltevan.Windows.Forms.Action(this.components);
            this.actHelp = new Caltevan.Windows.Forms.Action(this.components);
            this.actAbout = new Caltevan.Windows.Forms.Action(this.components);
            this.actStoreContact = new Caltevan.Windows.Forms.Action(this.components);
            this.actCopyToContact = new Caltevan.Windows.Forms.Action(this.components);
            this.actAccept = new Caltevan.Windows.Forms.Action(this.components);
            this.actRefuse = new Caltevan.Windows.Forms.Action(this.components);
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnRefuse = new System.Windows.Forms.Button();
            this.btnStoreContact = new System.Windows.Forms.Button();
            this.btnCopyToContact = new System.Windows.Forms.Button();
            this.pnlButtons = new Caltevan.Windows.Forms.Panel();
            this.pnlListHeader = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblListHeader = new System.Windows.Forms.Label();
            this.pnlList = new Caltevan.Windows.Forms.Panel();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.listDataSet = new Pellavo.Data.Common.StoreOrderBasketDataSet();
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repInput = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repCountry = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsCountry = new System.Windows.Forms.BindingSource(this.components);
            this.codeDataSet = new Pellavo.Data.Common.CodeDataSet();
            this.repContactCode = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.grvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colListOrderTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListBasketID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListStoreID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListCatID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListOrderDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListCustomerName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListPostOffice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListCountryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsContact = new System.Windows.Forms.BindingSource(this.components);
            this.pnlTop = new Caltevan.Windows.Forms.Panel();
            this.pnlSelect = new Caltevan.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cboStatus = new Caltevan.XtraEditors.ImageComboBoxEditEx();
            this.selectDataSet = new Pellavo.Data.Common.StoreOrderBasketDataSet();
            this.lkCatalogEdition = new Caltevan.XtraEditors.LookDynEdit();
            this.bsCatalogEdition = new System.Windows.Forms.BindingSource(this.components);
            this.storeCodeDataSet = new Pellavo.Data.Common.StoreCodeDataSet();
            this.lblCatalogEdition = new System.Windows.Forms.Label();
            this.inpFocus = new Caltevan.XtraEditors.InputEdit();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.pnlContact = new Caltevan.Windows.Forms.Panel();
            this.grdContact = new DevExpress.XtraGrid.GridControl();
            this.contactDataSet = new Pellavo.Data.Common.ContactDataSet();
            this.grvContact = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colContactID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactPostOffice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactCountryCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactRefPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactEMail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlContactButtons = new Caltevan.Windows.Forms.Panel();
            this.pnlContactHeader = new Caltevan.Windows.Forms.HeaderPanel();
            this.picContactState = new System.Windows.Forms.PictureBox();
            this.lblContactHeader = new System.Windows.Forms.Label();
            this.pnlOrder = new Caltevan.Windows.Forms.Panel();
            this.grdOrder = new DevExpress.XtraGrid.GridControl();
            this.orderDataSet = new Pellavo.Data.Common.StoreOrderBasketDataSet();
            this.grvOrder = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrderBasketID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderCustomerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderCustomerName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderPostOffice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderCountryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderRefPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderEMail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlOrderButtons = new Caltevan.Windows.Forms.Panel();
            this.pnlOrderHeader = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblOrderHeader = new System.Windows.Forms.Label();
            this.storeOrderDataSet = new Pellavo.Data.Common.StoreOrderDataSet();
            this.imgContactState = new DevExpress.Utils.ImageCollection(this.components);
            this.pnlItemsHeader = new Caltevan.Windows.Forms.HeaderPanel();
            this.pnlDetails = new Caltevan.Windows.Forms.Panel();
            this.pnlListArea = new Caltevan.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.repStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            this.toolStripPanel.SuspendLayout();
            this.spSelectStrip.SuspendLayout();
            this.msMainMenu.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            this.sbMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlListHeader.SuspendLayout();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repContactCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContact)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkCatalogEdition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCatalogEdition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCodeDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpFocus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvContact)).BeginInit();
            this.pnlContactButtons.SuspendLayout();
            this.pnlContactHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picContactState)).BeginInit();
            this.pnlOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvOrder)).BeginInit();
            this.pnlOrderButtons.SuspendLayout();
            this.pnlOrderHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.storeOrderDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgContactState)).BeginInit();
            this.pnlItemsHeader.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.pnlListArea.SuspendLayout();
            this.SuspendLayout();
            //
            // colListStatus
            //
            resources.ApplyResources(this.colListStatus, "colListStatus");
            this.colListStatus.ColumnEdit = this.repStatus;
            this.colListStatus.FieldName = "ValBasketStatus";
            this.colListStatus.Name = "colListStatus";
            //
            // repStatus
            //
            resources.ApplyResources(this.repStatus, "repStatus");
            this.repStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repStatus.Buttons"))))});
            this.repStatus.Name = "repStatus";
            this.repStatus.SmallImages = this.imgStatus;
            //
            // imgStatus
            //
            resources.ApplyResources(this.imgStatus, "imgStatus");
            this.imgStatus.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgStatus.ImageStream")));
            //
            // toolStripPanel
            //
            this.toolStripPanel.Controls.Add(this.spSelectStrip);
            resources.ApplyResources(this.toolStripPanel, "toolStripPanel");
            this.toolStripPanel.Name = "toolStripPanel";
            this.toolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            //
            // spSelectStrip
            //
            resources.ApplyResources(this.spSelectStrip, "spSelectStrip");
            this.spSelectStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsbClose,
                this.tsSeparator1,
                this.tsbNew,
                this.tsSeparator2,
                this.tsbCancel,
                this.tsbUpdate,
                this.tsSeparator3,
                this.tsbPrintList});
            this.spSelectStrip.Name = "spSelectStrip";
            //
            // tsbClose
            //
            this.actionList.SetAction(this.tsbClose, this.actClose);
            this.tsbClose.BackColor = System.Drawing.SystemColors.Menu;
            resources.ApplyResources(this.tsbClose, "tsbClose");
            this.tsbClose.Image = ImageResources.CloseForm();
            this.tsbClose.Name = "tsbClose";
            //
            // tsSeparator1
            //
            this.actionList.SetAction(this.tsSeparator1, this.actClose);
            this.tsSeparator1.Name = "tsSeparator1";
            resources.ApplyResources(this.tsSeparator1, "tsSeparator1");
            //
            // tsbNew
            //
            this.actionList.SetAction(this.tsbNew, this.actNew);
            this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNew.Image = ImageResources.ar();
            resources.ApplyResources(this.tsbNew, "tsbNew");
            this.tsbNew.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsbNew.MergeIndex = 0;
            this.tsbNew.Name = "tsbNew";
            //
            // tsSeparator2
            //
            this.actionList.SetAction(this.tsSeparator2, this.actNew);
            this.tsSeparator2.Name = "tsSeparator2";
            resources.ApplyResources(this.tsSeparator2, "tsSeparator2");
            //
            // tsbCancel
            //
            this.actionList.SetAction(this.tsbCancel, this.actCancel);
            this.tsbCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCancel.Image = ImageResources.an();
            resources.ApplyResources(this.tsbCancel, "tsbCancel");
            this.tsbCancel.Name = "tsbCancel";
            //
            // tsbUpdate
            //
            this.actionList.SetAction(this.tsbUpdate, this.actUpdate);
            this.tsbUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbUpdate, "tsbUpdate");
            this.tsbUpdate.Image = ImageResources.ba();
            this.tsbUpdate.Name = "tsbUpdate";
            //
            // tsSeparator3
            //
            this.tsSeparator3.Name = "tsSeparator3";
            resources.ApplyResources(this.tsSeparator3, "tsSeparator3");
            //
            // tsbPrintList
            //
            this.actionList.SetAction(this.tsbPrintList, this.actPrintList);
            this.tsbPrintList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrintList.Image = ImageResources.aw();
            resources.ApplyResources(this.tsbPrintList, "tsbPrintList");
            this.tsbPrintList.Name = "tsbPrintList";
            //
            // msMainMenu
            //
            this.msMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.menuData,
                this.helpToolStripMenuItem});
            resources.ApplyResources(this.msMainMenu, "msMainMenu");
            this.msMainMenu.Name = "msMainMenu";
            //
            // fileToolStripMenuItem
            //
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuFilePrint,
                this.menuFileSeparator,
                this.menuFileSettings,
                this.menuFileClose});
            this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            //
            // menuFilePrint
            //
            this.actionList.SetAction(this.menuFilePrint, this.actPrint);
            this.menuFilePrint.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuFilePrint.Name = "menuFilePrint";
            resources.ApplyResources(this.menuFilePrint, "menuFilePrint");
            //
            // menuFileSeparator
            //
            this.menuFileSeparator.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuFileSeparator.Name = "menuFileSeparator";
            resources.ApplyResources(this.menuFileSeparator, "menuFileSeparator");
            //
            // menuFileSettings
            //
            resources.ApplyResources(this.menuFileSettings, "menuFileSettings");
            this.menuFileSettings.Image = ImageResources.ag();
            this.menuFileSettings.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuFileSettings.Name = "menuFileSettings";
            //
            // menuFileClose
            //
            this.actionList.SetAction(this.menuFileClose, this.actClose);
            resources.ApplyResources(this.menuFileClose, "menuFileClose");
            this.menuFileClose.Image = ImageResources.CloseForm();
            this.menuFileClose.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuFileClose.Name = "menuFileClose";
            //
            // menuData
            //
            this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuDataNew,
                this.menuDataSeparator1,
                this.menuDataCancel,
                this.menuDataUpdate,
                this.menuDataSeparator2,
                this.menuDataPrintList});
            this.menuData.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuData.MergeIndex = 1;
            this.menuData.Name = "menuData";
            resources.ApplyResources(this.menuData, "menuData");
            //
            // menuDataNew
            //
            this.actionList.SetAction(this.menuDataNew, this.actNew);
            this.menuDataNew.Image = ImageResources.ar();
            this.menuDataNew.Name = "menuDataNew";
            resources.ApplyResources(this.menuDataNew, "menuDataNew");
            //
            // menuDataSeparator1
            //
            this.menuDataSeparator1.Name = "menuDataSeparator1";
            resources.ApplyResources(this.menuDataSeparator1, "menuDataSeparator1");
            //
            // menuDataCancel
            //
            this.actionList.SetAction(this.menuDataCancel, this.actCancel);
            this.menuDataCancel.Image = ImageResources.an();
            this.menuDataCancel.Name = "menuDataCancel";
            resources.ApplyResources(this.menuDataCancel, "menuDataCancel");
            //
            // menuDataUpdate
            //
            this.actionList.SetAction(this.menuDataUpdate, this.actUpdate);
            resources.ApplyResources(this.menuDataUpdate, "menuDataUpdate");
            this.menuDataUpdate.Image = ImageResources.ba();
            this.menuDataUpdate.Name = "menuDataUpdate";
            //
            // menuDataSeparator2
            //
            this.menuDataSeparator2.Name = "menuDataSeparator2";
            resources.ApplyResources(this.menuDataSeparator2, "menuDataSeparator2");
            //
            // menuDataPrintList
            //
            this.actionList.SetAction(this.menuDataPrintList, this.actPrintList);
            this.menuDataPrintList.Image = ImageResources.aw();
            this.menuDataPrintList.Name = "menuDataPrintList";
            resources.ApplyResources(this.menuDataPrintList, "menuDataPrintList");
            //
            // helpToolStripMenuItem
            //
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuHelpContents,
                this.menuHelpAbout});
            this.helpToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            //
            // menuHelpContents
            //
            this.actionList.SetAction(this.menuHelpContents, this.actHelp);
            this.menuHelpContents.Image = ImageResources.HelpContents();
            this.menuHelpContents.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuHelpContents.Name = "menuHelpContents";
            resources.ApplyResources(this.menuHelpContents, "menuHelpContents");
            //
            // menuHelpAbout
            //
            this.actionList.SetAction(this.menuHelpAbout, this.actAbout);
            this.menuHelpAbout.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuHelpAbout.Name = "menuHelpAbout";
            resources.ApplyResources(this.menuHelpAbout, "menuHelpAbout");
            //
            // pnlMenu
            //
            this.pnlMenu.BackColor = System.Drawing.SystemColors.Window;
            this.pnlMenu.BackColor2 = System.Drawing.SystemColors.Window;
            this.pnlMenu.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlMenu.Controls.Add(this.lblHeaderInfo);
            this.pnlMenu.Controls.Add(this.lblHeaderTitle);
            this.pnlMenu.Controls.Add(this.lblHeaderIcon);
            resources.ApplyResources(this.pnlMenu, "pnlMenu");
            this.pnlMenu.Name = "pnlMenu";
            //
            // lblHeaderInfo
            //
            resources.ApplyResources(this.lblHeaderInfo, "lblHeaderInfo");
            this.lblHeaderInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderInfo.Name = "lblHeaderInfo";
            //
            // lblHeaderTitle
            //
            resources.ApplyResources(this.lblHeaderTitle, "lblHeaderTitle");
            this.lblHeaderTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderTitle.Name = "lblHeaderTitle";
            //
            // lblHeaderIcon
            //
            resources.ApplyResources(this.lblHeaderIcon, "lblHeaderIcon");
            this.lblHeaderIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderIcon.Name = "lblHeaderIcon";
            //
            // lblItemsHeader
            //
            resources.ApplyResources(this.lblItemsHeader, "lblItemsHeader");
            this.lblItemsHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblItemsHeader.Name = "lblItemsHeader";
            //
            // sbMain
            //
            this.sbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.panMessageText,
                this.panMessageInfo,
                this.panListInfo,
                this.panModified});
            resources.ApplyResources(this.sbMain, "sbMain");
            this.sbMain.Name = "sbMain";
            //
            // panMessageText
            //
            this.panMessageText.Name = "panMessageText";
            resources.ApplyResources(this.panMessageText, "panMessageText");
            this.panMessageText.Spring = true;
            //
            // panMessageInfo
            //
            resources.ApplyResources(this.panMessageInfo, "panMessageInfo");
            this.panMessageInfo.BackColor = System.Drawing.SystemColors.Control;
            this.panMessageInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.panMessageInfo.Name = "panMessageInfo";
            //
            // panListInfo
            //
            resources.ApplyResources(this.panListInfo, "panListInfo");
            this.panListInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.panListInfo.Name = "panListInfo";
            //
            // panModified
            //
            resources.ApplyResources(this.panModified, "panModified");
            this.panModified.Name = "panModified";
            //
            // actionList
            //
            this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
                this.actNew,
                this.actCancel,
                this.actUpdate,
                this.actPrintList,
                this.actClose,
                this.actStoreContact,
                this.actCopyToContact,
                this.actAccept,
                this.actRefuse,
                this.actPrint,
                this.actHelp,
                this.actAbout});
            this.actionList.ImageList = null;
            this.actionList.ShowTextOnToolBar = false;
            this.actionList.Tag = null;
            //
            // actClose
            //
            this.actClose.Checked = false;
            this.actClose.Enabled = false;
            this.actClose.Hint = null;
            this.actClose.Image = ImageResources.CloseForm();
            this.actClose.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            resources.ApplyResources(this.actClose, "actClose");
            this.actClose.Visible = false;
            this.actClose.Execute += new System.EventHandler(this.actClose_Execute);
            this.actClose.Update += new System.EventHandler(this.actClose_Update);
            //
            // actNew
            //
            this.actNew.Checked = false;
            this.actNew.Enabled = true;
            resources.ApplyResources(this.actNew, "actNew");
            this.actNew.Image = ImageResources.ar();
            this.actNew.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            this.actNew.Visible = true;
            this.actNew.Execute += new System.EventHandler(this.actNew_Execute);
            this.actNew.Update += new System.EventHandler(this.actNew_Update);
            //
            // actCancel
            //
            this.actCancel.Checked = false;
            this.actCancel.Enabled = true;
            resources.ApplyResources(this.actCancel, "actCancel");
            this.actCancel.Image = ImageResources.an();
            this.actCancel.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.actCancel.Visible = true;
            this.actCancel.Execute += new System.EventHandler(this.actCancel_Execute);
            this.actCancel.Update += new System.EventHandler(this.actCancel_Update);
            //
            // actUpdate
            //
            this.actUpdate.Checked = false;
            this.actUpdate.Enabled = false;
            resources.ApplyResources(this.actUpdate, "actUpdate");
            this.actUpdate.Image = ImageResources.ba();
            this.actUpdate.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actUpdate.Visible = false;
            this.actUpdate.Update += new System.EventHandler(this.actUpdate_Update);
            //
            // actPrintList
            //
            this.actPrintList.Checked = false;
            this.actPrintList.Enabled = true;
            resources.ApplyResources(this.actPrintList, "actPrintList");
            this.actPrintList.Image = ImageResources.aw();
            this.actPrintList.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.actPrintList.Visible = true;
            this.actPrintList.Execute += new System.EventHandler(this.actPrintList_Execute);
            this.actPrintList.Update += new System.EventHandler(this.actPrintList_Update);
            //
            // actPrint
            //
            this.actPrint.Checked = false;
            this.actPrint.EllipsesInMenu = true;
            this.actPrint.Enabled = true;
            this.actPrint.Hint = null;
            this.actPrint.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actPrint, "actPrint");
            this.actPrint.Visible = true;
            this.actPrint.Execute += new System.EventHandler(this.actPrint_Execute);
            //
            // actHelp
            //
            this.actHelp.Checked = false;
            this.actHelp.EllipsesInMenu = true;
            this.actHelp.Enabled = true;
            this.actHelp.Hint = null;
            this.actHelp.Image = ImageResources.HelpContents();
            this.actHelp.Shortcut = System.Windows.Forms.Shortcut.F1;
            resources.ApplyResources(this.actHelp, "actHelp");
            this.actHelp.Visible = true;
            this.actHelp.Execute += new System.EventHandler(this.actHelp_Execute);
            //
            // actAbout
            //
            this.actAbout.Checked = false;
            this.actAbout.EllipsesInMenu = true;
            this.actAbout.Enabled = true;
            this.actAbout.Hint = null;
            this.actAbout.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actAbout, "actAbout");
            this.actAbout.Visible = true;
            this.actAbout.Execute += new System.EventHandler(this.actAbout_Execute);
            //
            // actStoreContact
            //
            this.actStoreContact.Checked = false;
            this.actStoreContact.Enabled = true;
            this.actStoreContact.Hint = null;
            this.actStoreContact.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actStoreContact, "actStoreContact");
            this.actStoreContact.Visible = true;
            this.actStoreContact.Execute += new System.EventHandler(this.actStoreContact_Execute);
            this.actStoreContact.Update += new System.EventHandler(this.actStoreContact_Update);
            //
            // actCopyToContact
            //
            this.actCopyToContact.Checked = false;
            this.actCopyToContact.Enabled = true;
            this.actCopyToContact.Hint = null;
            this.actCopyToContact.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actCopyToContact, "actCopyToContact");
            this.actCopyToContact.Visible = true;
            this.actCopyToContact.Execute += new System.EventHandler(this.actCopyToContact_Execute);
            this.actCopyToContact.Update += new System.EventHandler(this.actCopyToContact_Update);
            //
            // actAccept
            //
            this.actAccept.Checked = false;
            this.actAccept.Enabled = true;
            resources.ApplyResources(this.actAccept, "actAccept");
            this.actAccept.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actAccept.Visible = true;
            this.actAccept.Execute += new System.EventHandler(this.actAccept_Execute);
            this.actAccept.Update += new System.EventHandler(this.actAccept_Update);
            //
            // actRefuse
            //
            this.actRefuse.Checked = false;
            this.actRefuse.Enabled = true;
            resources.ApplyResources(this.actRefuse, "actRefuse");
            this.actRefuse.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actRefuse.Visible = true;
            this.actRefuse.Execute += new System.EventHandler(this.actRefuse_Execute);
            this.actRefuse.Update += new System.EventHandler(this.actRefuse_Update);
            //
            // btnAccept
            //
            this.actionList.SetAction(this.btnAccept, this.actAccept);
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.Name = "btnAccept";
            //
            // btnRefuse
            //
            this.actionList.SetAction(this.btnRefuse, this.actRefuse);
            resources.ApplyResources(this.btnRefuse, "btnRefuse");
            this.btnRefuse.Name = "btnRefuse";
            this.btnRefuse.TabStop = false;
            this.btnRefuse.UseVisualStyleBackColor = true;
            //
            // btnStoreContact
            //
            this.actionList.SetAction(this.btnStoreContact, this.actStoreContact);
            resources.ApplyResources(this.btnStoreContact, "btnStoreContact");
            this.btnStoreContact.Name = "btnStoreContact";
            //
            // btnCopyToContact
            //
            this.actionList.SetAction(this.btnCopyToContact, this.actCopyToContact);
            resources.ApplyResources(this.btnCopyToContact, "btnCopyToContact");
            this.btnCopyToContact.Name = "btnCopyToContact";
            //
            // pnlButtons
            //
            this.pnlButtons.BorderPadding = new System.Drawing.Rectangle(0, 6, 103, 0);
            this.pnlButtons.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlButtons.Controls.Add(this.btnRefuse);
            this.pnlButtons.Controls.Add(this.btnAccept);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            //
            // pnlListHeader
            //
            this.pnlListHeader.BackColor = System.Drawing.SystemColors.Window;
            this.pnlListHeader.BackColor2 = System.Drawing.SystemColors.Control;
            this.pnlListHeader.BackColorLight2 = false;
            this.pnlListHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlListHeader.Controls.Add(this.lblListHeader);
            resources.ApplyResources(this.pnlListHeader, "pnlListHeader");
            this.pnlListHeader.GradientDirection = 90;
            this.pnlListHeader.Name = "pnlListHeader";
            //
            // lblListHeader
            //
            resources.ApplyResources(this.lblListHeader, "lblListHeader");
            this.lblListHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblListHeader.Name = "lblListHeader";
            //
            // pnlList
            //
            this.pnlList.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlList.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
            this.pnlList.Controls.Add(this.grdList);
            this.pnlList.Controls.Add(this.pnlListHeader);
            resources.ApplyResources(this.pnlList, "pnlList");
            this.pnlList.Name = "pnlList";
            //
            // grdList
            //
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.DataSource = this.listDataSet;
            this.grdList.ExternalRepository = this.persistentRepository;
            this.grdList.MainView = this.grvList;
            this.grdList.Name = "grdList";
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.grvList});
            //
            // listDataSet
            //
            this.listDataSet.DataSetName = "StoreOrderBasketDataSet";
            this.listDataSet.EnforceConstraints = false;
            this.listDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.listDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // persistentRepository
            //
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repInput,
                this.repStatus,
                this.repCountry,
                this.repContactCode});
            //
            // repInput
            //
            resources.ApplyResources(this.repInput, "repInput");
            this.repInput.InputData = Caltevan.XtraEditors.InputData.All;
            this.repInput.Name = "repInput";
            //
            // repCountry
            //
            resources.ApplyResources(this.repCountry, "repCountry");
            this.repCountry.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repCountry.Buttons"))))});
            this.repCountry.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repCountry.Columns"), resources.GetString("repCountry.Columns1"), ((int)(resources.GetObject("repCountry.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repCountry.Columns3"))), resources.GetString("repCountry.Columns4"), ((bool)(resources.GetObject("repCountry.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repCountry.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repCountry.Columns7"))))});
            this.repCountry.DataSource = this.bsCountry;
            this.repCountry.DisplayMember = "ValCountryName";
            this.repCountry.DropDownRows = 20;
            this.repCountry.Name = "repCountry";
            this.repCountry.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repCountry.ShowHeader = false;
            this.repCountry.ValueMember = "ValCountryCode";
            //
            // bsCountry
            //
            this.bsCountry.DataMember = "CountryTable";
            this.bsCountry.DataSource = this.codeDataSet;
            //
            // codeDataSet
            //
            this.codeDataSet.DataSetName = "CodeDataSet";
            this.codeDataSet.EnforceConstraints = false;
            this.codeDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.codeDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // repContactCode
            //
            resources.ApplyResources(this.repContactCode, "repContactCode");
            this.repContactCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repContactCode.Name = "repContactCode";
            //
            // grvList
            //
            this.grvList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("grvList.Appearance.Empty.BackColor")));
            this.grvList.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grvList.Appearance.Empty.BackColor2")));
            this.grvList.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grvList.Appearance.Empty.GradientMode")));
            this.grvList.Appearance.Empty.Options.UseBackColor = true;
            this.grvList.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grvList.Appearance.GroupRow.BackColor")));
            this.grvList.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grvList.Appearance.GroupRow.BackColor2")));
            this.grvList.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grvList.Appearance.GroupRow.GradientMode")));
            this.grvList.Appearance.GroupRow.Options.UseBackColor = true;
            this.grvList.BestFitMaxRowCount = 20;
            this.grvList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colListOrderTime,
                this.colListBasketID,
                this.colListStoreID,
                this.colListCatID,
                this.colListOrderDate,
                this.colListCustomerCode,
                this.colListCustomerName,
                this.colListCustomerName2,
                this.colListAddress,
                this.colListPostOffice,
                this.colListCountryName,
                this.colListComment,
                this.colListStatus});
            this.grvList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("styleFormatCondition1.Appearance.BackColor")));
            styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("styleFormatCondition1.Appearance.ForeColor")));
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colListStatus;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotEqual;
            styleFormatCondition1.Value1 = 0;
            this.grvList.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
                styleFormatCondition1});
            this.grvList.GridControl = this.grdList;
            this.grvList.Name = "grvList";
            this.grvList.OptionsBehavior.AllowIncrementalSearch = true;
            this.grvList.OptionsBehavior.AutoExpandAllGroups = true;
            this.grvList.OptionsBehavior.Editable = false;
            this.grvList.OptionsCustomization.AllowFilter = false;
            this.grvList.OptionsCustomization.AllowGroup = false;
            this.grvList.OptionsDetail.EnableMasterViewMode = false;
            this.grvList.OptionsMenu.EnableColumnMenu = false;
            this.grvList.OptionsMenu.EnableFooterMenu = false;
            this.grvList.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvList.OptionsNavigation.AutoFocusNewRow = true;
            this.grvList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvList.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grvList.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvList.OptionsView.ShowGroupPanel = false;
            this.grvList.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.grvList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colListOrderDate, DevExpress.Data.ColumnSortOrder.Ascending)});
            //
            // colListOrderTime
            //
            resources.ApplyResources(this.colListOrderTime, "colListOrderTime");
            this.colListOrderTime.FieldName = "ValOrderDate";
            this.colListOrderTime.Name = "colListOrderTime";
            //
            // colListBasketID
            //
            resources.ApplyResources(this.colListBasketID, "colListBasketID");
            this.colListBasketID.FieldName = "ValBasketID";
            this.colListBasketID.Name = "colListBasketID";
            //
            // colListStoreID
            //
            resources.ApplyResources(this.colListStoreID, "colListStoreID");
            this.colListStoreID.FieldName = "ValStoreID";
            this.colListStoreID.Name = "colListStoreID";
            //
            // colListCatID
            //
            resources.ApplyResources(this.colListCatID, "colListCatID");
            this.colListCatID.FieldName = "ValCatID";
            this.colListCatID.Name = "colListCatID";
            //
            // colListOrderDate
            //
            resources.ApplyResources(this.colListOrderDate, "colListOrderDate");
            this.colListOrderDate.FieldName = "ValOrderDate";
            this.colListOrderDate.Name = "colListOrderDate";
            //
            // colListCustomerCode
            //
            resources.ApplyResources(this.colListCustomerCode, "colListCustomerCode");
            this.colListCustomerCode.FieldName = "ValCustomerCode";
            this.colListCustomerCode.Name = "colListCustomerCode";
            //
            // colListCustomerName
            //
            resources.ApplyResources(this.colListCustomerName, "colListCustomerName");
            this.colListCustomerName.FieldName = "ValCustomerName";
            this.colListCustomerName.Name = "colListCustomerName";
            //
            // colListCustomerName2
            //
            resources.ApplyResources(this.colListCustomerName2, "colListCustomerName2");
            this.colListCustomerName2.FieldName = "ValCustomerName2";
            this.colListCustomerName2.Name = "colListCustomerName2";
            //
            // colListAddress
            //
            resources.ApplyResources(this.colListAddress, "colListAddress");
            this.colListAddress.FieldName = "ValAddress";
            this.colListAddress.Name = "colListAddress";
            //
            // colListPostOffice
            //
            resources.ApplyResources(this.colListPostOffice, "colListPostOffice");
            this.colListPostOffice.FieldName = "ValPostOffice";
            this.colListPostOffice.Name = "colListPostOffice";
            //
            // colListCountryName
            //
            resources.ApplyResources(this.colListCountryName, "colListCountryName");
            this.colListCountryName.FieldName = "ValCountryName";
            this.colListCountryName.Name = "colListCountryName";
            //
            // colListComment
            //
            resources.ApplyResources(this.colListComment, "colListComment");
            this.colListComment.ColumnEdit = this.repInput;
            this.colListComment.FieldName = "ValComment";
            this.colListComment.Name = "colListComment";
            //
            // bsContact
            //
            this.bsContact.DataMember = "ExtContactTable";
            this.bsContact.DataSource = this.codeDataSet;
            //
            // pnlTop
            //
            this.pnlTop.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlTop.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlTop.Controls.Add(this.pnlSelect);
            this.pnlTop.Controls.Add(this.pnlButtons);
            this.pnlTop.Controls.Add(this.inpFocus);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            //
            // pnlSelect
            //
            this.pnlSelect.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlSelect.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
            this.pnlSelect.Controls.Add(this.lblStatus);
            this.pnlSelect.Controls.Add(this.cboStatus);
            this.pnlSelect.Controls.Add(this.lkCatalogEdition);
            this.pnlSelect.Controls.Add(this.lblCatalogEdition);
            resources.ApplyResources(this.pnlSelect, "pnlSelect");
            this.pnlSelect.Name = "pnlSelect";
            //
            // lblStatus
            //
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            //
            // cboStatus
            //
            this.cboStatus.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.selectDataSet, "OrderBasketTable.ValBasketStatus", true));
            resources.ApplyResources(this.cboStatus, "cboStatus");
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cboStatus.Properties.Appearance.BackColor")));
            this.cboStatus.Properties.Appearance.Options.UseBackColor = true;
            this.cboStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboStatus.Properties.Buttons"))))});
            this.cboStatus.Properties.SmallImages = this.imgStatus;
            //
            // selectDataSet
            //
            this.selectDataSet.DataSetName = "StoreOrderBasketDataSet";
            this.selectDataSet.EnforceConstraints = false;
            this.selectDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.selectDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // lkCatalogEdition
            //
            this.lkCatalogEdition.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.selectDataSet, "OrderBasketTable.ValCatID", true));
            resources.ApplyResources(this.lkCatalogEdition, "lkCatalogEdition");
            this.lkCatalogEdition.Name = "lkCatalogEdition";
            this.lkCatalogEdition.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lkCatalogEdition.Properties.Appearance.BackColor")));
            this.lkCatalogEdition.Properties.Appearance.Options.UseBackColor = true;
            this.lkCatalogEdition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkCatalogEdition.Properties.Buttons"))))});
            this.lkCatalogEdition.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkCatalogEdition.Properties.Columns"), resources.GetString("lkCatalogEdition.Properties.Columns1"), ((int)(resources.GetObject("lkCatalogEdition.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkCatalogEdition.Properties.Columns3"))), resources.GetString("lkCatalogEdition.Properties.Columns4"), ((bool)(resources.GetObject("lkCatalogEdition.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkCatalogEdition.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkCatalogEdition.Properties.Columns7"))))});
            this.lkCatalogEdition.Properties.DataSource = this.bsCatalogEdition;
            this.lkCatalogEdition.Properties.DisplayMember = "ValCatName";
            this.lkCatalogEdition.Properties.DropDownRows = 15;
            this.lkCatalogEdition.Properties.NullText = resources.GetString("lkCatalogEdition.Properties.NullText");
            this.lkCatalogEdition.Properties.PopupWidth = 250;
            this.lkCatalogEdition.Properties.ShowHeader = false;
            this.lkCatalogEdition.Properties.ValueMember = "ValCatID";
            //
            // bsCatalogEdition
            //
            this.bsCatalogEdition.DataMember = "CatalogEditionTable";
            this.bsCatalogEdition.DataSource = this.storeCodeDataSet;
            //
            // storeCodeDataSet
            //
            this.storeCodeDataSet.DataSetName = "StoreCodeDataSet";
            this.storeCodeDataSet.EnforceConstraints = false;
            this.storeCodeDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.storeCodeDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // lblCatalogEdition
            //
            resources.ApplyResources(this.lblCatalogEdition, "lblCatalogEdition");
            this.lblCatalogEdition.Name = "lblCatalogEdition";
            //
            // inpFocus
            //
            resources.ApplyResources(this.inpFocus, "inpFocus");
            this.inpFocus.Name = "inpFocus";
            //
            // errorProvider
            //
            this.errorProvider.ContainerControl = this;
            this.errorProvider.DataMember = "OrderBasketTable";
            this.errorProvider.DataSource = this.selectDataSet;
            //
            // pnlContact
            //
            this.pnlContact.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlContact.Controls.Add(this.grdContact);
            this.pnlContact.Controls.Add(this.pnlContactButtons);
            this.pnlContact.Controls.Add(this.pnlContactHeader);
            resources.ApplyResources(this.pnlContact, "pnlContact");
            this.pnlContact.Name = "pnlContact";
            //
            // grdContact
            //
            resources.ApplyResources(this.grdContact, "grdContact");
            this.grdContact.DataSource = this.contactDataSet;
            this.grdContact.ExternalRepository = this.persistentRepository;
            this.grdContact.MainView = this.grvContact;
            this.grdContact.Name = "grdContact";
            this.grdContact.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.grvContact});
            //
            // contactDataSet
            //
            this.contactDataSet.DataSetName = "ContactDataSet";
            this.contactDataSet.EnforceConstraints = false;
            this.contactDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.contactDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // grvContact
            //
            this.grvContact.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvContact.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colContactID,
                this.colContactCode,
                this.colContactName,
                this.colContactName2,
                this.colContactAddress,
                this.colContactAddress2,
                this.colContactPostOffice,
                this.colContactCountryCode,
                this.colContactRefPerson,
                this.colContactEMail});
            this.grvContact.GridControl = this.grdContact;
            this.grvContact.Name = "grvContact";
            this.grvContact.OptionsCustomization.AllowColumnMoving = false;
            this.grvContact.OptionsCustomization.AllowFilter = false;
            this.grvContact.OptionsCustomization.AllowGroup = false;
            this.grvContact.OptionsCustomization.AllowSort = false;
            this.grvContact.OptionsDetail.EnableMasterViewMode = false;
            this.grvContact.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grvContact.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grvContact.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvContact.OptionsView.ShowGroupPanel = false;
            this.grvContact.OptionsView.ShowIndicator = false;
            this.grvContact.RowHeight = 18;
            this.grvContact.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            //
            // colContactID
            //
            resources.ApplyResources(this.colContactID, "colContactID");
            this.colContactID.FieldName = "ValContactID";
            this.colContactID.Name = "colContactID";
            //
            // colContactCode
            //
            resources.ApplyResources(this.colContactCode, "colContactCode");
            this.colContactCode.ColumnEdit = this.repContactCode;
            this.colContactCode.FieldName = "ValContactCode";
            this.colContactCode.Name = "colContactCode";
            //
            // colContactName
            //
            resources.ApplyResources(this.colContactName, "colContactName");
            this.colContactName.FieldName = "ValContactName";
            this.colContactName.Name = "colContactName";
            //
            // colContactName2
            //
            resources.ApplyResources(this.colContactName2, "colContactName2");
            this.colContactName2.FieldName = "ValContactName2";
            this.colContactName2.Name = "colContactName2";
            //
            // colContactAddress
            //
            resources.ApplyResources(this.colContactAddress, "colContactAddress");
            this.colContactAddress.FieldName = "ValAddress";
            this.colContactAddress.Name = "colContactAddress";
            //
            // colContactAddress2
            //
            resources.ApplyResources(this.colContactAddress2, "colContactAddress2");
            this.colContactAddress2.FieldName = "ValAddress2";
            this.colContactAddress2.Name = "colContactAddress2";
            //
            // colContactPostOffice
            //
            resources.ApplyResources(this.colContactPostOffice, "colContactPostOffice");
            this.colContactPostOffice.FieldName = "ValPostOffice";
            this.colContactPostOffice.Name = "colContactPostOffice";
            //
            // colContactCountryCode
            //
            resources.ApplyResources(this.colContactCountryCode, "colContactCountryCode");
            this.colContactCountryCode.ColumnEdit = this.repCountry;
            this.colContactCountryCode.FieldName = "ValCountryCode";
            this.colContactCountryCode.Name = "colContactCountryCode";
            //
            // colContactRefPerson
            //
            resources.ApplyResources(this.colContactRefPerson, "colContactRefPerson");
            this.colContactRefPerson.FieldName = "ValRefPerson";
            this.colContactRefPerson.Name = "colContactRefPerson";
            //
            // colContactEMail
            //
            resources.ApplyResources(this.colContactEMail, "colContactEMail");
            this.colContactEMail.FieldName = "ValEMail";
            this.colContactEMail.Name = "colContactEMail";
            //
            // pnlContactButtons
            //
            this.pnlContactButtons.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlContactButtons.BorderSide = System.Windows.Forms.Border3DSide.Left;
            this.pnlContactButtons.Controls.Add(this.btnStoreContact);
            resources.ApplyResources(this.pnlContactButtons, "pnlContactButtons");
            this.pnlContactButtons.Name = "pnlContactButtons";
            //
            // pnlContactHeader
            //
            this.pnlContactHeader.BackColor = System.Drawing.SystemColors.Window;
            this.pnlContactHeader.BackColor2 = System.Drawing.SystemColors.Control;
            this.pnlContactHeader.BackColorLight2 = false;
            this.pnlContactHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlContactHeader.Controls.Add(this.picContactState);
            this.pnlContactHeader.Controls.Add(this.lblContactHeader);
            resources.ApplyResources(this.pnlContactHeader, "pnlContactHeader");
            this.pnlContactHeader.GradientDirection = 90;
            this.pnlContactHeader.Name = "pnlContactHeader";
            //
            // picContactState
            //
            this.picContactState.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picContactState, "picContactState");
            this.picContactState.Name = "picContactState";
            this.picContactState.TabStop = false;
            //
            // lblContactHeader
            //
            resources.ApplyResources(this.lblContactHeader, "lblContactHeader");
            this.lblContactHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblContactHeader.Name = "lblContactHeader";
            //
            // pnlOrder
            //
            this.pnlOrder.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlOrder.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
            this.pnlOrder.Controls.Add(this.grdOrder);
            this.pnlOrder.Controls.Add(this.pnlOrderButtons);
            this.pnlOrder.Controls.Add(this.pnlOrderHeader);
            resources.ApplyResources(this.pnlOrder, "pnlOrder");
            this.pnlOrder.Name = "pnlOrder";
            //
            // grdOrder
            //
            resources.ApplyResources(this.grdOrder, "grdOrder");
            this.grdOrder.DataSource = this.orderDataSet;
            this.grdOrder.ExternalRepository = this.persistentRepository;
            this.grdOrder.MainView = this.grvOrder;
            this.grdOrder.Name = "grdOrder";
            this.grdOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.grvOrder});
            //
            // orderDataSet
            //
            this.orderDataSet.DataSetName = "StoreOrderBasketDataSet";
            this.orderDataSet.EnforceConstraints = false;
            this.orderDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.orderDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // grvOrder
            //
            this.grvOrder.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grvOrder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colOrderBasketID,
                this.colOrderCustomerCode,
                this.colOrderCustomerName,
                this.colOrderCustomerName2,
                this.colOrderAddress,
                this.colOrderAddress2,
                this.colOrderPostOffice,
                this.colOrderCountryName,
                this.colOrderRefPerson,
                this.colOrderEMail});
            this.grvOrder.GridControl = this.grdOrder;
            this.grvOrder.Name = "grvOrder";
            this.grvOrder.OptionsBehavior.Editable = false;
            this.grvOrder.OptionsCustomization.AllowColumnMoving = false;
            this.grvOrder.OptionsCustomization.AllowFilter = false;
            this.grvOrder.OptionsCustomization.AllowGroup = false;
            this.grvOrder.OptionsCustomization.AllowSort = false;
            this.grvOrder.OptionsDetail.EnableMasterViewMode = false;
            this.grvOrder.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grvOrder.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grvOrder.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grvOrder.OptionsView.ShowGroupPanel = false;
            this.grvOrder.OptionsView.ShowIndicator = false;
            this.grvOrder.RowHeight = 18;
            this.grvOrder.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            //
            // colOrderBasketID
            //
            resources.ApplyResources(this.colOrderBasketID, "colOrderBasketID");
            this.colOrderBasketID.FieldName = "ValBasketID";
            this.colOrderBasketID.Name = "colOrderBasketID";
            //
            // colOrderCustomerCode
            //
            resources.ApplyResources(this.colOrderCustomerCode, "colOrderCustomerCode");
            this.colOrderCustomerCode.FieldName = "ValCustomerCode";
            this.colOrderCustomerCode.Name = "colOrderCustomerCode";
            //
            // colOrderCustomerName
            //
            resources.ApplyResources(this.colOrderCustomerName, "colOrderCustomerName");
            this.colOrderCustomerName.FieldName = "ValCustomerName";
            this.colOrderCustomerName.Name = "colOrderCustomerName";
            //
            // colOrderCustomerName2
            //
            resources.ApplyResources(this.colOrderCustomerName2, "colOrderCustomerName2");
            this.colOrderCustomerName2.FieldName = "ValCustomerName2";
            this.colOrderCustomerName2.Name = "colOrderCustomerName2";
            //
            // colOrderAddress
            //
            resources.ApplyResources(this.colOrderAddress, "colOrderAddress");
            this.colOrderAddress.FieldName = "ValAddress";
            this.colOrderAddress.Name = "colOrderAddress";
            //
            // colOrderAddress2
            //
            resources.ApplyResources(this.colOrderAddress2, "colOrderAddress2");
            this.colOrderAddress2.FieldName = "ValAddress2";
            this.colOrderAddress2.Name = "colOrderAddress2";
            //
            // colOrderPostOffice
            //
            resources.ApplyResources(this.colOrderPostOffice, "colOrderPostOffice");
            this.colOrderPostOffice.FieldName = "ValPostOffice";
            this.colOrderPostOffice.Name = "colOrderPostOffice";
            //
            // colOrderCountryName
            //
            resources.ApplyResources(this.colOrderCountryName, "colOrderCountryName");
            this.colOrderCountryName.FieldName = "ValCountryName";
            this.colOrderCountryName.Name = "colOrderCountryName";
            //
            // colOrderRefPerson
            //
            resources.ApplyResources(this.colOrderRefPerson, "colOrderRefPerson");
            this.colOrderRefPerson.FieldName = "ValRefPerson";
            this.colOrderRefPerson.Name = "colOrderRefPerson";
            //
            // colOrderEMail
            //
            resources.ApplyResources(this.colOrderEMail, "colOrderEMail");
            this.colOrderEMail.FieldName = "ValEMail";
            this.colOrderEMail.Name = "colOrderEMail";
            //
            // pnlOrderButtons
            //
            this.pnlOrderButtons.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlOrderButtons.BorderSide = System.Windows.Forms.Border3DSide.Left;
            this.pnlOrderButtons.Controls.Add(this.btnCopyToContact);
            resources.ApplyResources(this.pnlOrderButtons, "pnlOrderButtons");
            this.pnlOrderButtons.Name = "pnlOrderButtons";
            //
            // pnlOrderHeader
            //
            this.pnlOrderHeader.BackColor = System.Drawing.SystemColors.Window;
            this.pnlOrderHeader.BackColor2 = System.Drawing.SystemColors.Control;
            this.pnlOrderHeader.BackColorLight2 = false;
            this.pnlOrderHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.pnlOrderHeader.Controls.Add(this.lblOrderHeader);
            resources.ApplyResources(this.pnlOrderHeader, "pnlOrderHeader");
            this.pnlOrderHeader.GradientDirection = 90;
            this.pnlOrderHeader.Name = "pnlOrderHeader";
            //
            // lblOrderHeader
            //
            resources.ApplyResources(this.lblOrderHeader, "lblOrderHeader");
            this.lblOrderHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderHeader.Name = "lblOrderHeader";
            //
            // storeOrderDataSet
            //
            this.storeOrderDataSet.DataSetName = "StoreOrderDataSet";
            this.storeOrderDataSet.EnforceConstraints = false;
            this.storeOrderDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.storeOrderDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            //
            // imgContactState
            //
            resources.ApplyResources(this.imgContactState, "imgContactState");
            this.imgContactState.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgContactState.ImageStream")));
            //
            // pnlItemsHeader
            //
            this.pnlItemsHeader.BackColor2 = System.Drawing.SystemColors.Control;
            this.pnlItemsHeader.Controls.Add(this.lblItemsHeader);
            resources.ApplyResources(this.pnlItemsHeader, "pnlItemsHeader");
            this.pnlItemsHeader.Name = "pnlItemsHeader";
            //
            // pnlDetails
            //
            this.pnlDetails.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlDetails.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlDetails.Controls.Add(this.pnlOrder);
            this.pnlDetails.Controls.Add(this.pnlContact);
            resources.ApplyResources(this.pnlDetails, "pnlDetails");
            this.pnlDetails.Name = "pnlDetails";
            //
            // pnlListArea
            //
            this.pnlListArea.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlListArea.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlListArea.Controls.Add(this.pnlList);
            resources.ApplyResources(this.pnlListArea, "pnlListArea");
            this.pnlListArea.Name = "pnlListArea";
            //
            // OrderWebForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlListArea);
            this.Controls.Add(this.pnlDetails);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.sbMain);
            this.Controls.Add(this.pnlItemsHeader);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.toolStripPanel);
            this.Controls.Add(this.msMainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.msMainMenu;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderWebForm";
            ((System.ComponentModel.ISupportInitialize)(this.repStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            this.toolStripPanel.ResumeLayout(false);
            this.toolStripPanel.PerformLayout();
            this.spSelectStrip.ResumeLayout(false);
            this.spSelectStrip.PerformLayout();
            this.msMainMenu.ResumeLayout(false);
            this.msMainMenu.PerformLayout();
            this.pnlMenu.ResumeLayout(false);
            this.pnlMenu.PerformLayout();
            this.sbMain.ResumeLayout(false);
            this.sbMain.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlListHeader.ResumeLayout(false);
            this.pnlListHeader.PerformLayout();
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repContactCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsContact)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlSelect.ResumeLayout(false);
            this.pnlSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkCatalogEdition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCatalogEdition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCodeDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inpFocus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlContact.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvContact)).EndInit();
            this.pnlContactButtons.ResumeLayout(false);
            this.pnlContactHeader.ResumeLayout(false);
            this.pnlContactHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picContactState)).EndInit();
            this.pnlOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvOrder)).EndInit();
            this.pnlOrderButtons.ResumeLayout(false);
            this.pnlOrderHeader.ResumeLayout(false);
            this.pnlOrderHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.storeOrderDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgContactState)).EndInit();
            this.pnlItemsHeader.ResumeLayout(false);
            this.pnlItemsHeader.PerformLayout();
            this.pnlDetails.ResumeLayout(false);
            this.pnlListArea.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Owns the designer components; also passed to the scaling and rebinding helpers, and
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripPanel toolStripPanel;
        private System.Windows.Forms.MenuStrip msMainMenu;
        protected System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuFileClose;
        protected System.Windows.Forms.ToolStripMenuItem menuData;
        private System.Windows.Forms.ToolStripMenuItem menuDataNew;
        private System.Windows.Forms.ToolStripMenuItem menuDataCancel;
        private System.Windows.Forms.ToolStripMenuItem menuDataUpdate;
        private System.Windows.Forms.ToolStripSeparator menuDataSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuDataPrintList;
        protected System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuHelpContents;
        private System.Windows.Forms.ToolStripMenuItem menuHelpAbout;
        private Caltevan.Windows.Forms.HeaderPanel pnlMenu;
        private System.Windows.Forms.Label lblHeaderIcon;
        private System.Windows.Forms.StatusStrip sbMain;
        private System.Windows.Forms.ToolStripStatusLabel panMessageText;
        private System.Windows.Forms.ToolStripStatusLabel panMessageInfo;
        private System.Windows.Forms.ToolStripStatusLabel panListInfo;
        private System.Windows.Forms.ToolStripStatusLabel panModified;
        private System.Windows.Forms.ToolStrip spSelectStrip;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripSeparator tsSeparator2;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.ToolStripSeparator tsSeparator3;
        private System.Windows.Forms.ToolStripButton tsbPrintList;
        private Caltevan.Windows.Forms.ActionList actionList;
        private System.Windows.Forms.Button btnAccept;
        private Caltevan.Windows.Forms.HeaderPanel pnlListHeader;
        private System.Windows.Forms.ToolStripMenuItem menuFileSettings;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private Caltevan.Windows.Forms.Action actClose;
        private Caltevan.XtraEditors.InputEdit inpFocus;
        private Caltevan.Windows.Forms.Panel pnlSelect;
        private System.Windows.Forms.ToolStripSeparator tsSeparator1;
        protected Caltevan.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.ToolStripSeparator menuDataSeparator1;
        private System.Windows.Forms.Button btnRefuse;
        private System.Windows.Forms.Label lblListHeader;
        /// <summary>
        /// Replaced in OnLoad by the shared static instance; supplies the catalog editions for the
        /// lookup and the validity checks.
        /// </summary>
        private Pellavo.Data.Common.StoreCodeDataSet storeCodeDataSet;
        /// <summary>
        /// Replaced in OnLoad by the shared static instance; supplies countries for the contact
        /// grid and the cached contacts that LoadData filters.
        /// </summary>
        private Pellavo.Data.Common.CodeDataSet codeDataSet;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvList;
        private Caltevan.Windows.Forms.Panel pnlList;
        private Caltevan.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Label lblHeaderInfo;
        private System.Windows.Forms.Label lblHeaderTitle;
        private System.Windows.Forms.BindingSource bsCatalogEdition;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repInput;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider errorProvider;
        private Caltevan.XtraEditors.LookDynEdit lkCatalogEdition;
        private System.Windows.Forms.Label lblCatalogEdition;
        private Caltevan.Windows.Forms.Panel pnlContact;
        private Caltevan.Windows.Forms.HeaderPanel pnlContactHeader;
        private System.Windows.Forms.Label lblContactHeader;
        private DevExpress.XtraGrid.GridControl grdContact;
        private DevExpress.XtraGrid.Views.Grid.GridView grvContact;
        /// <summary>
        /// Shared filter cursor over the cached contacts; LoadData sets its filter and always
        /// clears it again.
        /// </summary>
        private System.Windows.Forms.BindingSource bsContact;
        private DevExpress.XtraGrid.Columns.GridColumn colContactID;
        private DevExpress.XtraGrid.Columns.GridColumn colContactCode;
        private DevExpress.XtraGrid.Columns.GridColumn colContactName;
        private DevExpress.XtraGrid.Columns.GridColumn colContactName2;
        private DevExpress.XtraGrid.Columns.GridColumn colContactAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colContactAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colContactPostOffice;
        private DevExpress.XtraGrid.Columns.GridColumn colContactCountryCode;
        private DevExpress.XtraGrid.Columns.GridColumn colContactRefPerson;
        private DevExpress.XtraGrid.Columns.GridColumn colContactEMail;
        private Caltevan.Windows.Forms.Panel pnlContactButtons;
        private System.Windows.Forms.Button btnStoreContact;
        private Caltevan.Windows.Forms.Panel pnlOrder;
        private DevExpress.XtraGrid.GridControl grdOrder;
        private DevExpress.XtraGrid.Views.Grid.GridView grvOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderBasketID;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderCustomerCode;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderCustomerName2;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderPostOffice;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderCountryName;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderRefPerson;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderEMail;
        private Caltevan.Windows.Forms.Panel pnlOrderButtons;
        private System.Windows.Forms.Button btnCopyToContact;
        private Caltevan.Windows.Forms.HeaderPanel pnlOrderHeader;
        private System.Windows.Forms.Label lblOrderHeader;
        private System.Windows.Forms.Label lblItemsHeader;
        /// <summary>
        /// Holds the found baskets shown in the list grid, filled by LoadAndFillForm and updated by
        /// SyncGridList.
        /// </summary>
        private Pellavo.Data.Common.StoreOrderBasketDataSet listDataSet;
        private DevExpress.XtraGrid.Columns.GridColumn colListOrderTime;
        private DevExpress.XtraGrid.Columns.GridColumn colListBasketID;
        private DevExpress.XtraGrid.Columns.GridColumn colListStoreID;
        private DevExpress.XtraGrid.Columns.GridColumn colListCatID;
        private DevExpress.XtraGrid.Columns.GridColumn colListOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colListCustomerCode;
        private DevExpress.XtraGrid.Columns.GridColumn colListCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colListCustomerName2;
        private DevExpress.XtraGrid.Columns.GridColumn colListAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colListPostOffice;
        private DevExpress.XtraGrid.Columns.GridColumn colListCountryName;
        private DevExpress.XtraGrid.Columns.GridColumn colListComment;
        private DevExpress.XtraGrid.Columns.GridColumn colListStatus;
        /// <summary>
        /// Holds the one basket being handled with its items; the order grid shows its basket row.
        /// </summary>
        private Pellavo.Data.Common.StoreOrderBasketDataSet orderDataSet;
        /// <summary>
        /// Holds the single criteria row bound to the edition and status editors and rebuilt by
        /// ClearForm.
        /// </summary>
        private Pellavo.Data.Common.StoreOrderBasketDataSet selectDataSet;
        private Caltevan.Windows.Forms.Action actCancel;
        private Caltevan.Windows.Forms.Action actNew;
        private Caltevan.Windows.Forms.Action actUpdate;
        private Caltevan.Windows.Forms.Action actPrintList;
        private Caltevan.Windows.Forms.Action actStoreContact;
        private Caltevan.Windows.Forms.Action actCopyToContact;
        private Caltevan.Windows.Forms.Action actAccept;
        private Caltevan.Windows.Forms.Action actRefuse;
        /// <summary>
        /// Scratch dataset for the slip and item rows AcceptOrder stores; cleared on each accept.
        /// </summary>
        private Pellavo.Data.Common.StoreOrderDataSet storeOrderDataSet;
        /// <summary>
        /// Holds the single contact row compared with the basket and edited in the contact grid.
        /// </summary>
        private Pellavo.Data.Common.ContactDataSet contactDataSet;
        private System.Windows.Forms.BindingSource bsCountry;
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx repStatus;
        private DevExpress.Utils.ImageCollection imgStatus;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repCountry;
        private Caltevan.Windows.Forms.Action actPrint;
        private System.Windows.Forms.ToolStripMenuItem menuFilePrint;
        private System.Windows.Forms.ToolStripSeparator menuFileSeparator;
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repContactCode;
        /// <summary>
        /// Shows the contact state image chosen in actStoreContact_Update, or nothing when no
        /// contact row exists.
        /// </summary>
        private System.Windows.Forms.PictureBox picContactState;
        /// <summary>
        /// Index 0 marks a matching contact, 1 a differing or changed one, 2 one without an ID or
        /// with errors.
        /// </summary>
        private DevExpress.Utils.ImageCollection imgContactState;
        private System.Windows.Forms.Label lblStatus;
        private Caltevan.XtraEditors.ImageComboBoxEditEx cboStatus;
        private Caltevan.Windows.Forms.HeaderPanel pnlItemsHeader;
        private Caltevan.Windows.Forms.Panel pnlDetails;
        private Caltevan.Windows.Forms.Panel pnlListArea;
        private Caltevan.Windows.Forms.Action actHelp;
        private Caltevan.Windows.Forms.Action actAbout;

        #endregion
    }
}
