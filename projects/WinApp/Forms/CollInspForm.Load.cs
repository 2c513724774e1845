/*
 * Lets the user edit the inspection entries (child rows of CollInspTable) of a parent event, with
 * a vertical grid showing the focused entry. The constructor wires the grid, editor, popup and
 * splitter events, and OnLoad registers the rules, binds the code lists, fills the enum combo
 * boxes and then applies the current collection through ConfigColl. Item entries arrive three
 * ways: a typed value checked in ValidateEntry, a multi-line paste split into one row per line, or
 * a multi-select in the Coll01 popup. All three run through LookupEntry or IsItemUnique and skip
 * item ids already present in the table. The isUpdating flag is shared by HandleEnterKey,
 * ValidateEntry and UpdateRowVisibility; the last keeps the vertical grid hidden while the flag is
 * set.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraGrid.Views.Base;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
    public partial class CollInspForm : BaseParentChildForm
    {
        /// <summary>
        /// Built from the database settings and the static lookup data; OnLoad registers it as the
        /// detail rules and uses it to prepare inspectionData.
        /// </summary>
        private InspectionDataSetRules inspectionDataSetRules = new InspectionDataSetRules(
            DbConfig.DbSettings, StaticDataSet.LookupData);
        /// <summary>
        /// Fraction of the form width left of the splitter, kept while dragging and reapplied on
        /// resize. Example: width 1000 and SplitX 300 give 0.3, so panel3 becomes 700 wide.
        /// </summary>
        private float splitterRatio = 0.5F;
        /// <summary>
        /// Holds copies of the unchanged rows of codeListView with translated names; it is the list
        /// source of workPopup and is rebuilt by the ListChanged handler set up in OnLoad.
        /// </summary>
        private CodeListTable codeListTable = new CodeListTable();
        /// <summary>
        /// View over dsCode.CodeListTable that ConfigCodeLists filters to the inspection work types
        /// of the current collection and sorts by sequence.
        /// </summary>
        private DataView codeListView = new DataView();

        public CollInspForm()
        {
            InitializeComponent();
            verticalGrid.RowHeaderWidth = 110;
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
            gvChild.ShownEditor +=
                new EventHandler(LimitEditorMaxLength);
            gvChild.FocusedRowChanged +=
                new FocusedRowChangedEventHandler(UpdateRowVisibility);
            verticalGrid.CustomDrawRowValueCell +=
                new CustomDrawRowValueCellEventHandler(ShadeEntryDateRow);
            verticalGrid.CellValueChanging +=
                new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(
                    OnCellValueChanged);
            gridLookupEditor.ButtonPressed +=
                new ButtonPressedEventHandler(SelectContact);
            gridLookupEditor.CustomDisplayText +=
                new CustomDisplayTextEventHandler(
                    FormatContactText);
            buttonInputEdit.Validating +=
                new CancelEventHandler(ValidateEntry);
            buttonInputEdit.ButtonPressed +=
                new ButtonPressedEventHandler(SelectObjects);
            buttonInputEdit.KeyDown +=
                new KeyEventHandler(HandleEnterKey);
            // Handles a paste of several numbers at once. A value with no line break, or with only
            // one non-empty line after splitting, is left alone and goes through the normal
            // Validating path. Example: "A1\r\n\r\nA2" splits into two entries because empty lines
            // are dropped.
            buttonInputEdit.EditValueChanging +=
                new ChangingEventHandler(delegate(
                    Object sender, ChangingEventArgs ea)
                {
                    String newData = Field.ToString(ea.NewValue);
                    if (newData.Length == 0 ||
                        !newData.Contains(Environment.NewLine))
                    {
                        return;
                    }

                    String[] dataArr = newData.Split(
                        new string[] { Environment.NewLine },
                        StringSplitOptions.RemoveEmptyEntries);
                    if (dataArr.Length <= 1) { return; }

                    // Cancelling keeps the multi-line text out of the cell; the editor's current
                    // value is posted before the focused row is read.
                    ea.Cancel = true;
                    gvChild.PostEditor();
                    Int32 rowHandle = gvChild.FocusedRowHandle;
                    CollInspTableRow childRow =
                        gvChild.GetDataRow(rowHandle) as CollInspTableRow;
                    // With no data row behind the focused handle, a detached row is created; it is
                    // only added to the table once its lookup does not come back as a duplicate.
                    if (childRow == null)
                    {
                        childRow = inspectionData.CollInspTable.NewRow();
                    }
                    childRow.ValEntryKind = EventEntryKind.Item;
                    ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
                    Cursor.Current = Cursors.WaitCursor;
                    Int32 duplicateCount = 0;
                    try
                    {
                        if (Convert.ToInt32(childRow.ValEntryKind) ==
                            (Int32)EventEntryKind.Item)
                        {
                            foreach (String newNumber in dataArr)
                            {
                                // Result 1 means duplicate: it is counted and the same row is
                                // reused for the next number instead of adding it.
                                if (LookupEntry(childRow, newNumber) == 1)
                                {
                                    duplicateCount += 1;
                                    continue;
                                }
                                // The first number fills the focused row, which is already in the
                                // table if it existed; every later number gets a fresh row that is
                                // added here. Example: three lines over an existing focused row
                                // update that row and add two new ones.
                                if (childRow.RowState == DataRowState.Detached)
                                {
                                    inspectionData.CollInspTable.AddRow(childRow);
                                }
                                CollInspTableRules.ValidateEntryKind(
                                    childRow);
                                childRow = inspectionData.CollInspTable.NewRow();
                                childRow.ValEntryKind =
                                    EventEntryKind.Item;
                            }
                        }
                        // Adding rows can move the focus, so the row is refreshed and the original
                        // handle is focused again.
                        gvChild.RefreshRow(gvChild.FocusedRowHandle);
                        gvChild.FocusedRowHandle = rowHandle;
                        if (duplicateCount > 0)
                        {
                            ShowMessage(PanelMessageType.Info,
                                Strings.DUPLIGNORED);
                        }
                        else { ShowMessage(); }
                    }
                    catch (Exception ex)
                    {
                        ShowMessage(PanelMessageType.Error,
                            Strings.GETERROR, ex.ToString());
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                });
            // The ratio is recorded while dragging so that ApplySplitterWidth can keep the same
            // proportion when the form is resized.
            splitter.SplitterMoving +=
                new SplitterEventHandler(HandleSplitterMoving);
            // The work-type popup loads the current ids into workPopup before opening, returns
            // workPopup.Values as the new edit value, and shows names in place of ids.
            popupContainerEdit.QueryPopUp +=
                new CancelEventHandler(LoadPopupValues);
            popupContainerEdit.QueryResultValue +=
                new QueryResultValueEventHandler(
                    delegate(Object sender, QueryResultValueEventArgs ea)
                    {
                        ea.Value = workPopup.Values;
                    });
            popupContainerEdit.QueryDisplayText +=
                new QueryDisplayTextEventHandler(ShowPopupNames);
            popupContainerEdit.CustomDisplayText +=
                new CustomDisplayTextEventHandler(FormatWorkTypes);
            lookDynEditor3.Leave +=
                new EventHandler(ReloadChildGrid);
            imageComboBox4.Leave +=
                new EventHandler(ReloadChildGrid);
            imageComboBox7.Leave +=
                new EventHandler(ReloadChildGrid);
            imageEdit.ImageChanged +=
                new EventHandler(OnImageEditChanged);
            imageEdit.ButtonPressed +=
                new ButtonPressedEventHandler(OnImageButtonPressed);
            // Only the entry-name column of the lookup view is given the custom comparison in
            // CompareAlphanumeric.
            gridLookupEditor.View.CustomColumnSort += new CustomColumnSortEventHandler(CompareAlphanumeric);
            gridLookupEditor.View.Columns[inspectionSeekData.CollInsp01View.ColEntryName.ColumnName].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // The event is static, so the form is unsubscribed on Disposed; otherwise the static
            // event would keep the disposed form alive and keep calling OnConfigClick.
            CodeDataSetRules.TableMappingsChanged += new CodeDataSetRules.TableMappingsChangedEventHandler(OnConfigClick);
            Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= OnConfigClick; };
        }

        protected override void OnLoad(EventArgs e)
        {
            // Called before base.OnLoad, so the rules are in place before Load handlers run.
            SetDetailRules(inspectionDataSetRules);
            base.OnLoad(e);
            DataBinding.RebindBindingSource(components, dsCode);
            inspectionDataSetRules.PrepareData(inspectionData, false);
            codeListView.Table = dsCode.CodeListTable;
            // Only ItemChanged and Reset rebuild the copy. Setting RowFilter or Sort on a DataView
            // raises Reset, so the rebuild also follows ConfigCodeLists; the handler must
            // therefore be attached before ConfigColl runs at the end of OnLoad.
            codeListView.ListChanged += delegate(Object sender, ListChangedEventArgs ea)
            {
                if (ea.ListChangedType != ListChangedType.ItemChanged && ea.ListChangedType != ListChangedType.Reset) { return; }
                codeListTable.Clear();
                foreach (DataRowView drv in codeListView)
                {
                    // Only Unchanged rows are copied, so added, modified or deleted code rows
                    // pending in dsCode do not appear in the popup list.
                    if (drv.Row.RowState == DataRowState.Unchanged)
                    {
                        CodeListTableRow row = codeListTable.NewRow();
                        row.ItemArray = drv.Row.ItemArray;
                        row.ValCodeName = LangHandler.GetDefaultText(row.ValCodeName);
                        codeListTable.AddRow(row);
                    }
                }
            };
            workPopup.List.DataSource = codeListTable;
            workPopup.List.ValueMember = codeListTable.ColCodeID.ColumnName;
            workPopup.List.DisplayMember = codeListTable.ColCodeName.ColumnName;
            Utility.FillEnumComboBox<EventType>(imageComboBox1, true);
            Utility.FillEnumComboBox<EventPriority>(imageComboBox4, true, true);
            Utility.FillEnumComboBox<EventStatus>(imageComboBox2, true);
            Utility.FillEnumComboBox<ExtContactStatusType>(imageComboBox3, true);
            Utility.FillEnumComboBox<InspConditionType>(imageComboBox5, true, true);
            Utility.FillEnumComboBox<InspDamageType>(imageComboBox9, true, true);
            Utility.FillEnumComboBox<InspRiskType>(imageComboBox6, true, true);
            Utility.FillEnumComboBox<InspRiskOccupancyType>(imageComboBox8, true, true);
            Utility.FillEnumComboBox<EventEntryStatus>(imageComboBox7, true);
            // In read-only access, the contact seek list is limited to rows whose status column
            // equals the Active enum value.
            if (AccessReadOnly())
            {
                seekBindingSource.Filter = dsCode.ExtContactTable.ColStatus.ColumnName + "=" + ((Int32)ExtContactStatusType.Active).ToString();
            }
            OptimizeViewSearch(inspectionSeekData.CollInsp01View);
            EnableGridSort(inspectionData.CollInspTable.ColSortseq.ColumnName);
            // ConfigColl clears the data and reloads the code-list filters, so actions are enabled
            // and the key row is focused only after it.
            ConfigColl();
            EnableActions = true;
            FocusDataKeyRow();
        }

        /// <summary>
        /// Applies the current user's collection. For a Living collection, lblParent moves into the
        /// place of simpleButton1, which is hidden. The label's original Left is saved in Tag the
        /// first time, so a later switch to another type can restore it. The caption of
        /// categoryRow1 is cut back to the text before the first SP1, so repeated calls do not pile
        /// up units. A non-empty measure unit is then appended as SP1 + unit name in lower case +
        /// SP3. A separator at position 0 is not treated as a cut point.
        /// </summary>
        protected void ConfigColl()
        {
            Int32 collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            if (CollectionTableRules.GetCollType(CollectionTableRules.GetCollData(dsCode.CollectionTable, collID)) == CollType.Living)
            {
                if (lblParent.Tag == null) { lblParent.Tag = lblParent.Left; }
                lblParent.Left = simpleButton1.Left;
                simpleButton1.Visible = false;
            }
            else
            {
                if (lblParent.Tag != null) { lblParent.Left = Convert.ToInt32(lblParent.Tag); }
                simpleButton1.Visible = true;
            }
            ConfigCodeLists();
            ClearData();
            inspectionSeekData.Clear();
            CollectionTableRow row = CollectionTableRules.GetCollData(dsCode.CollectionTable, collID);
            if (row != null)
            {
                String presentationString = categoryRow1.Properties.Caption;
                Int32 index = presentationString.IndexOf(Caltevan.Data.Rules.FormatRules.SP1);
                if (index > 0) { presentationString = presentationString.Substring(0, index); }
                if (Field.HasValue(row.ValMeasureUnit)) { presentationString += Caltevan.Data.Rules.FormatRules.SP1 + ResourceEnumConverter.ConvertToString(typeof(MeasureUnitType), (MeasureUnitType)Convert.ToInt32(row.ValMeasureUnit)).ToLower() + Caltevan.Data.Rules.FormatRules.SP3; }
                categoryRow1.Properties.Caption = presentationString;
            }
        }

        /// <summary>
        /// Every code-list binding source is filtered to its code list type for the current
        /// collection and sorted by sequence. The work-type view is filtered the same way, which
        /// triggers the rebuild of codeListTable.
        /// </summary>
        protected void ConfigCodeLists()
        {
            Int32 collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            bindingSource3.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.Condition, collID);
            bindingSource3.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;
            bindingSource4.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.Damage, collID);
            bindingSource4.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;
            bindingSource5.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.ControlRisk, collID);
            bindingSource5.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;
            bindingSource6.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.OccupancyRisk, collID);
            bindingSource6.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;
            bindingSource8.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.EntryStatus, collID);
            bindingSource8.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;
            codeListView.RowFilter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.InspWorkType, collID);
            codeListView.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The splitter proportion is reapplied here only when the form is shown modally and
            // enabled.
            if (Visible && Enabled && Modal) { ApplySplitterWidth(); }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Resize can occur during InitializeComponent before verticalGrid is assigned; the
            // null check returns early in that case.
            if (verticalGrid == null) { return; }
            if (Visible) { ApplySplitterWidth(); }
        }

        private void HandleSplitterMoving(object sender, SplitterEventArgs ea)
        {
            splitterRatio = (Single)ea.SplitX / (Single)Width;
        }

        /// <summary>
        /// Does nothing when minimized or at zero width, so the stored ratio is not applied to a
        /// collapsed form. A ratio of 0 or less leaves panel3 as it is. Example: width 800 and
        /// ratio 0.25 set panel3 to 600.
        /// </summary>
        private void ApplySplitterWidth()
        {
            if (WindowStateMain == FormWindowState.Minimized || Width == 0) { return; }
            if (splitterRatio > 0) { panel3.Width = (Int32)((1 - splitterRatio) * Width); }
        }

        /// <summary>
        /// For the item-number column only, the active editor's MaxLength is set to 0 so its length
        /// is not limited and a long pasted list of numbers reaches EditValueChanging whole.
        /// </summary>
        private void LimitEditorMaxLength(object sender, EventArgs e)
        {
            ColumnView view = sender as ColumnView;
            if (view != null && view.FocusedColumn.ColumnEdit == buttonInputEdit)
            {
                TextEdit showEdit = view.ActiveEditor as TextEdit;
                if (showEdit != null) { showEdit.Properties.MaxLength = 0; }
            }
        }

        /// <summary>
        /// The entry-status-date row is looked up once and cached; its value cell at index 2 is
        /// painted in the system control colour.
        /// </summary>
        private void ShadeEntryDateRow(
            object sender, CustomDrawRowValueCellEventArgs ea)
        {
            if (baseRow == null)
            {
                baseRow =
                    verticalGrid.GetRowByFieldName(inspectionData.CollInspTable.ColEntryStatusDate.ColumnName);
            }
            if (ea.Row == baseRow && ea.CellIndex == 2)
            {
                ea.Appearance.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Enter commits the row and reopens the editor on the same row so the next number can be
        /// typed. isUpdating is set only if it was clear, so a nested call does not clear an outer
        /// caller's flag. The row is committed only when it carries no errors, such as those set by
        /// ValidateEntry.
        /// </summary>
        private void HandleEnterKey(object sender, KeyEventArgs ea)
        {
            if (ea.KeyCode == Keys.Return)
            {
                Boolean endMessage = !isUpdating;
                if (endMessage) { isUpdating = true; }
                try
                {
                    ea.Handled = true;
                    Int32 rowHandle = gvChild.FocusedRowHandle;
                    gvChild.CloseEditor();
                    System.Data.DataRow dataRow =
                        gvChild.GetDataRow(rowHandle);
                    if (dataRow != null && !dataRow.HasErrors)
                    {
                        gvChild.UpdateCurrentRow();
                    }
                    gvChild.FocusedRowHandle = rowHandle;
                    gvChild.ShowEditor();
                }
                finally
                {
                    if (endMessage) { isUpdating = false; }
                }
            }
        }

        /// <summary>
        /// The row is checked through LookupEntry. Result 0 refreshes the row; 1 sets a duplicate
        /// error on the entry-name column and shows it in the panel; any other result sets the
        /// generic invalid-value error without a message. ea.Cancel is never set, so focus may
        /// leave and the error stays on the row. Empty values and positions without a data row
        /// return before any check.
        /// </summary>
        private void ValidateEntry(object sender, CancelEventArgs ea)
        {
            ShowMessage();
            CollInspTableRow row;
            Int32 rowHandle = gvChild.FocusedRowHandle;
            row = gvChild.GetDataRow(rowHandle) as CollInspTableRow;
            if (row == null) { return; }
            TextEdit edit = sender as TextEdit;
            if (Field.ToValue(edit.EditValue) == null) { return; }

            Boolean endMessage = !isUpdating;
            if (endMessage) { isUpdating = true; }
            if (row.HasErrors) { row.ClearErrors(); }
            try
            {
                Int32 result = LookupEntry(row, edit.EditValue);
                if (result == 0)
                {
                    gvChild.RefreshRow(rowHandle);
                }
                else
                {
                    String messageText = (result == 1 ?
                        Strings.DUPLNOTALLOWED : DataTableRules.ValueInvalidText());
                    row.SetColumnError(
                        row.Table.ColEntryName, messageText);
                    if (result == 1)
                    {
                        ShowMessage(PanelMessageType.Info, messageText);
                    }
                }
                // With toggleButton down, a system sound plays after an entry that ends without
                // errors.
                if (!row.HasErrors && toggleButton.Down)
                {
                    System.Media.SystemSounds.Asterisk.Play();
                }
            }
            catch (Exception)
            {
                row.SetColumnError(
                    row.Table.ColEntryName, DataTableRules.ValueInvalidText());
            }
            finally
            {
                // DoEvents lets queued messages run before isUpdating is cleared, so focus and
                // repaint handlers run while the flag is still set.
                Application.DoEvents();
                if (endMessage) { isUpdating = false; }
            }
        }

        /// <summary>
        /// Forces the entry kind to Item and returns the LookupItem result for the current
        /// collection, with one change: a 0 becomes 1 when another row in the table already holds
        /// the same item id.
        /// </summary>
        private Int32 LookupEntry(
            CollInspTableRow row, Object entryKey)
        {
            Int32 collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            row.ValEntryKind = EventEntryKind.Item;
            Int32 result = CollInspTableRules.LookupItem(DbConfig.DbSettings,
                row, entryKey, collID, dsCode.CollectionTable);
            if (result == 0)
            {
                // The uniqueness test runs against the row's own table after LookupItem has
                // written the item into the row, so the row itself is not counted; on a duplicate
                // the entry values are cleared again.
                if (!IsItemUniqueExcept(row.Table, row.Table.ColItemID, row.ValItemID, row))
                {
                    // The five entry values written by the lookup are reset to DBNull, so the row
                    // does not keep the duplicate item.
                    CollInspTableRules.SetEntryValues(row,
                        DBNull.Value, DBNull.Value, DBNull.Value,
                        DBNull.Value, DBNull.Value);
                    result = 1;
                }
            }
            return result;
        }

        /// <summary>
        /// Opens the Coll01 form as a multi-select popup positioned on the focused row's object;
        /// the form is created once, 50 pixels smaller than this form, and reused. Each selected
        /// item not already in the table is copied into a row. The first one goes into the focused
        /// row, or into a new detached row, and each later one into a fresh row. IsItemUnique also
        /// counts the focused row, so picking the item it already holds is reported as a duplicate.
        /// </summary>
        private void SelectObjects(
                object sender, ButtonPressedEventArgs ea)
        {
            ShowMessage();
            Cursor.Current = Cursors.WaitCursor;
            gvChild.PostEditor();
            CollInspTableRow childRow;
            Int32 rowHandle = gvChild.FocusedRowHandle;
            childRow =
                gvChild.GetDataRow(rowHandle) as CollInspTableRow;
            if (childRow == null)
            {
                childRow = inspectionData.CollInspTable.NewRow();
            }
            Int32 duplicateCount = 0;
            try
            {
                if (childForm == null)
                {
                    childForm = ChildForm.CreateChildForm(
                        Pellavo.Client.Rules.TargetForms.Coll01,
                        TargetFormState.Normal, null);
                    childForm.Size = Size - new Size(50, 50);
                }
                ICollFormPopup popup = childForm as ICollFormPopup;
                popup.PopupMultiSelect = true;
                popup.PopupSelectItems = true;
                childForm.ShowAsPopup(this, childRow.ValObjectID, true);
                CollObject01View view = popup.GetSelectedRows();
                // A null selection means nothing was chosen, and the grid and message are left
                // unchanged.
                if (view != null)
                {
                    ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
                    Cursor.Current = Cursors.WaitCursor;
                    foreach (CollObject01ViewRow viewRow in view)
                    {
                        if (!IsItemUnique(
                            childRow.Table, childRow.Table.ColItemID, viewRow.ValItemID))
                        {
                            duplicateCount += 1;
                            continue;
                        }
                        childRow.ValEntryKind = EventEntryKind.Item;
                        CollInspTableRules.SetEntryValues(childRow,
                            viewRow.ValObjectID,
                            viewRow.ValItemID,
                            viewRow.ValItemAccNoFull,
                            viewRow.ValTaxonName,
                            viewRow.ValPlaceCodeTree);
                        if (childRow.RowState == DataRowState.Detached)
                        {
                            inspectionData.CollInspTable.AddRow(childRow);
                        }
                        CollInspTableRules.ValidateEntryKind(childRow);
                        childRow = inspectionData.CollInspTable.NewRow();
                    }
                    gvChild.RefreshRow(gvChild.FocusedRowHandle);
                    gvChild.FocusedRowHandle = rowHandle;
                    if (duplicateCount > 0)
                    {
                        ShowMessage(PanelMessageType.Info,
                            Strings.DUPLIGNORED);
                    }
                    else { ShowMessage(); }
                }
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error,
                    Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Null and DBNull count as unique. The filter puts the value in unquoted, as column + EQ +
        /// value, for example ItemID + EQ + "42", so it suits numeric ids. DataTable.Select uses
        /// current rows by default, so deleted rows are not counted.
        /// </summary>
        private static Boolean IsItemUnique(CollInspTable table, DataColumn column, Object testData)
        {
            if (testData == null || Convert.IsDBNull(testData)) { return true; }
            String filter = column.ColumnName +
                Caltevan.Data.Rules.FormatRules.EQ + testData.ToString();
            return (table.Select(filter).Length == 0);
        }

        /// <summary>
        /// Same test as IsItemUnique, but a match that is ownRow itself is ignored, so a row can be
        /// checked after its own item id has been written.
        /// </summary>
        private static Boolean IsItemUniqueExcept(CollInspTable table, DataColumn column, Object testData, System.Data.DataRow ownRow)
        {
            if (testData == null || Convert.IsDBNull(testData)) { return true; }
            String filter = column.ColumnName +
                Caltevan.Data.Rules.FormatRules.EQ + testData.ToString();
            foreach (System.Data.DataRow found in table.Select(filter))
            {
                if (found != ownRow) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Only button index 1 opens the contact popup, created once and reused; a chosen contact's
        /// id replaces the edit value, and cancelling leaves it unchanged.
        /// </summary>
        private void SelectContact(
            object sender, ButtonPressedEventArgs ea)
        {
            try
            {
                if (ea.Button.Index == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    BaseEdit edit = sender as BaseEdit;
                    if (contactForm == null)
                    {
                        contactForm = new ContactForm();
                        contactForm.Size = Size - new Size(50, 50);
                    }
                    ExtContactTableRow row =
                        contactForm.ShowAsPopup(this, edit.EditValue) as ExtContactTableRow;
                    if (row != null)
                    {
                        edit.EditValue = row.ValContactID;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The contact is loaded into a new detached row, and the text becomes code + SP3 + full
        /// name. If the lookup fails, the default display text stays.
        /// </summary>
        private void FormatContactText(
            object sender, CustomDisplayTextEventArgs ea)
        {
            if (!Field.HasValue(ea.Value)) { return; }
            ExtContactTableRow row = dsCode.ExtContactTable.NewRow();
            if (DataTableRules.LookupData(DbConfig.DbSettings, dsCode.ExtContactTable, ea.Value, row))
            {
                ea.DisplayText = Field.ToString(row.ValContactCode) + Caltevan.Data.Rules.FormatRules.SP3 + Field.ToString(row.ValContactNameFull);
            }
        }

        /// <summary>
        /// Handled is set only for the entry-name column, so other columns keep the grid's normal
        /// sort.
        /// </summary>
        void CompareAlphanumeric(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == inspectionSeekData.CollInsp01View.ColEntryName.ColumnName)
            {
                e.Result = new Caltevan.XtraEditors.AlphanumComparatorFast().Compare(e.Value1, e.Value2);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Before the popup opens, workPopup receives the editor's current ids as a string.
        /// </summary>
        private void LoadPopupValues(object sender, CancelEventArgs ea)
        {
            PopupContainerEdit edit = sender as PopupContainerEdit;
            if (edit == null) { return; }
            workPopup.Values = Field.ToString(edit.EditValue);
        }


        private void ShowPopupNames(
            object sender, QueryDisplayTextEventArgs ea)
        {
            ea.DisplayText = workPopup.Names(
                Field.ToString(ea.EditValue));
        }

        /// <summary>
        /// Names come from the WorkTypeIDs of the focused child row, not from ea.Value; with no
        /// focused data row an empty string is passed.
        /// </summary>
        private void FormatWorkTypes(
            object sender, CustomDisplayTextEventArgs ea)
        {
            CollInspTableRow row =
                ChildRow(gvChild.FocusedRowHandle) as CollInspTableRow;
            String value = String.Empty;
            if (row != null)
            {
                value = Field.ToString(row.ValWorkTypeIDs);
            }
            ea.DisplayText = workPopup.Names(value);
        }

        /// <summary>
        /// gridColumn23 is made visible at position 2 only for printing and hidden again
        /// afterwards; BeginUpdate and EndUpdate hold back repaints in between.
        /// </summary>
        protected override void PrintList()
        {
            gvChild.BeginUpdate();
            gridColumn23.Visible = true;
            gridColumn23.VisibleIndex = 2;
            base.PrintList();
            gridColumn23.Visible = false;
            gvChild.EndUpdate();
        }

        /// <summary>
        /// The vertical grid is shown only for a real data row (handle 0 or more) and not while
        /// isUpdating is set; Visible is written only when it differs.
        /// </summary>
        private void UpdateRowVisibility(object sender, FocusedRowChangedEventArgs ea)
        {
            ShowMessage();
            Boolean haveData = (ea.FocusedRowHandle >= 0 && !isUpdating);
            if (verticalGrid.Visible != haveData) { verticalGrid.Visible = haveData; }
            if (verticalGrid.Visible)
            {
                verticalGrid.Refresh();
            }
        }

        /// <summary>
        /// The base search always runs with null. The parameter is then split on the record-id
        /// separator and used only when it has exactly two parts and the first names the inspection
        /// table; the second is the child key to focus.
        /// </summary>
        protected override void SeekData(String param)
        {
            base.SeekData(null);
            if (param == null) { return; }
            String[] paramArr = param.Split(
                RowCommandType.WinRecordIdSeparator.ToCharArray());
            if (paramArr.Length != 2) { return; }
            if (paramArr[0] == TargetTableName.Insp)
            {
                FocusChildRow(paramArr[1]);
            }
        }

        /// <summary>
        /// Fills the seek row from the parent event for the current collection, with kind
        /// Inspection. Dates are turned into search dates and then LIKE patterns, and the
        /// description into an extended LIKE pattern. The item id is added only when a child row is
        /// given. The returned sort is the event number column with DESC.
        /// </summary>
        protected override String PrepSearchFieldsAndSort(
            System.Data.DataRow rwSeek, System.Data.DataRow rwParent, System.Data.DataRow rwChild)
        {
            CollInsp01ViewRow rowSeek = rwSeek as CollInsp01ViewRow;
            CollEventTableRow eventRow = rwParent as CollEventTableRow;
            CollInspTableRow inspRow = rwChild as CollInspTableRow;
            OptimizeViewSearch(rowSeek.Table);

            rowSeek.ValCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            rowSeek.ValEventKind = EventKind.Inspection;
            rowSeek.ValEventID = eventRow.ValEventID;
            rowSeek.ValEventNo = eventRow.ValEventNo;
            rowSeek.ValContactID = eventRow.ValContactID;
            rowSeek.ValPriority = eventRow.ValPriority;
            rowSeek.ValOwnerInit = eventRow.ValOwnerInit;
            rowSeek.ValEventStatus = eventRow.ValEventStatus;
            rowSeek.ValEventStatusDate = Field.LikeValue(
                Misc.ToSearchDate(Field.ToString(eventRow.ValEventStatusDate)));
            rowSeek.ValStartDate = Field.LikeValue(
                Misc.ToSearchDate(Field.ToString(eventRow.ValStartDate)));
            rowSeek.ValEndDate = Field.LikeValue(
                Misc.ToSearchDate(Field.ToString(eventRow.ValEndDate)));
            rowSeek.ValDescr = Field.LikeValueEx(eventRow.ValDescr);
            if (inspRow != null)
            {
                rowSeek.ValItemID = inspRow.ValItemID;
            }
            return rowSeek.Table.ColEventNo.ColumnName +
                Caltevan.Data.Rules.FormatRules.DESC;
        }

        /// <summary>
        /// Passes the nine event columns of the view to DataTableRules.OptimizeTableSearch with
        /// both flags set to true.
        /// </summary>
        private static void OptimizeViewSearch(CollInsp01View view)
        {
            DataTableRules.OptimizeTableSearch(view, true, true, new DataColumn[] 
                {view.ColEventID, view.ColEventNo, 
                view.ColEventName, view.ColEventStatus,
                view.ColEventStatusDate, view.ColPriority,
                view.ColOwnerInit, view.ColStartDate,
                view.ColEndDate});
        }
    }
}
