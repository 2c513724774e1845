/*
 * Handles the group form's toolbar actions, menus, popups and web links. Most actions are wired as
 * pairs: an execute handler that calls a form method such as StoreData, ClearData or MoveTreeNode,
 * and an update handler that sets the action's Enabled state. That state comes from the user's
 * role for lastGroupCode, whether the current row has an original version, and what the trees and
 * grids hold or have focused. The web link drop-down is rebuilt from WebLinkTable whenever its
 * handler runs. A chosen link is resolved for the current group name, and on success the URL and
 * item text are kept in lastLinkUrl and filterPrefix. The Parent*Strip overrides merge or dock
 * this form's own strips into the host's strips and hide the originals.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace WinApp.Forms
{
    public partial class GroupForm : ChildForm
    {
        /// <summary>
        /// Only the editor button at index 1 does anything. The PublicationForm is created on first
        /// use and sized 50 pixels smaller than this form in each dimension. It is then reused for
        /// later presses and released in Dispose.
        /// </summary>
        private void OnPublicationPopupPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Index == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    BaseEdit edit = sender as BaseEdit;
                    if (this.publicationForm == null)
                    {
                        this.publicationForm = new PublicationForm();
                        this.publicationForm.Size = base.Size - new Size(50, 50);
                    }
                    // The popup receives the editor's current value. Any result that is not a
                    // PublicationTableRow leaves the editor's value unchanged.
                    PublicationTableRow dataRow = this.publicationForm.ShowAsPopup(this, edit.EditValue) as PublicationTableRow;
                    if (dataRow != null)
                    {
                        edit.EditValue = dataRow.ValPublID;
                        // Posting pushes the new ValPublID from the active editor into the detail
                        // view's data. Without it, the value would stay only in the editor.
                        this.detailView.PostEditor();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
            }
            finally
            {
                // The cursor is reset here for every path: when the button index is not 1, after a
                // selection, and after an exception.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the URL of the focused web link row. A negative handle means no data row is
        /// focused, and a row without a URL does nothing.
        /// </summary>
        private void OpenSelectedWebLink(object sender, ButtonPressedEventArgs e)
        {
            int handle = this.gridPreview.FocusedRowHandle;
            if (handle < 0)
            {
                return;
            }
            TaxGroupWebLinkTableRow dataRow = this.gridPreview.GetDataRow(handle) as TaxGroupWebLinkTableRow;
            if ((dataRow == null) || !Field.HasValue(dataRow.ValUrl))
            {
                return;
            }
            Utility.OpenURL(Field.ToString(dataRow.ValUrl));
        }

        private void OnWebLinkMenuItemClick(object sender, EventArgs e)
        {
            // Pending filters are cleared before the sender is checked, so they are cleared even
            // when the handler returns early.
            this.ClearPendingFilters();
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
            {
                return;
            }
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // The collection data for the user's collection is loaded, and the detail grid's
            // pending edit is posted, before the group name is read from the current row.
            CollectionTableRules.GetCollData(this.dsCode.CollectionTable, collID);
            this.detailGrid.PostEditor();
            string url = Field.ToString(item.Tag);
            string groupName = string.Empty;
            TaxGroupTableRow dataRow = this.CurrentRow() as TaxGroupTableRow;
            if ((dataRow != null) && Field.HasValue(dataRow.ValGroupName))
            {
                groupName = Field.ToString(dataRow.ValGroupName);
            }
            // With no group name, nothing is opened and no message is shown, so lastLinkUrl and
            // filterPrefix keep their earlier values.
            if (groupName.Length != 0)
            {
                base.ShowMessage();
                try
                {
                    url = Utility.OpenGroupWebLink(url, groupName);
                    // OpenGroupWebLink returns the resolved URL, and a null or empty result is
                    // reported as a warning. The menu item's own URL is overwritten by the result
                    // either way.
                    if (string.IsNullOrEmpty(url))
                    {
                        base.ShowMessage(PanelMessageType.Warning, Strings.WEBLINKERROR);
                    }
                    else
                    {
                        // The URL and the item's display text are stored only when resolution
                        // succeeds.
                        this.lastLinkUrl = url;
                        this.filterPrefix = item.Text;
                    }
                }
                catch (Exception ex)
                {
                    ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Rebuilds the web link drop-down from the default view of WebLinkTable, in that view's
        /// order. Each item is grouped into a section by its link type.
        /// </summary>
        private void PopulateWebLinkMenu(object sender, CancelEventArgs e)
        {
            ToolStripDropDown strip = sender as ToolStripDropDown;
            if (strip == null)
            {
                return;
            }
            // Clearing first stops items from piling up when the drop-down is populated again.
            strip.Items.Clear();
            // Holds the link type of the previous listed row, starting at 1. A first run of rows
            // whose type equals 1 therefore gets no leading separator.
            object nullID = 1;
            foreach (DataRowView view in this.dsCode.WebLinkTable.DefaultView)
            {
                WebLinkTableRow row = (WebLinkTableRow) view.Row;
                // Only a ValActive value equal to false hides a row; any other value keeps it.
                if (!row.ValActive.Equals(false))
                {
                    string input = Field.ToString(row.ValUrl);
                    // Rows whose URL contains either of these two substrings are left out of the
                    // menu.
                    if (!input.Contains("TW10") && !input.Contains("LMG01"))
                    {
                        // The same type on consecutive rows adds no separator.
                        if (!row.ValWebLinkType.Equals(nullID))
                        {
                            // A separator goes before the first item of each new run of types. For
                            // example, types 2, 2, 3 give: separator, item, item, separator, item.
                            strip.Items.Add(new ToolStripSeparator());
                            nullID = row.ValWebLinkType;
                        }
                        // The URL is kept in Tag, and OnWebLinkMenuItemClick reads it back from
                        // there. The description becomes the visible text, which that handler also
                        // stores as filterPrefix.
                        ToolStripMenuItem toolStripItem = new ToolStripMenuItem(Field.ToString(row.ValUrlDescr), null, new EventHandler(this.OnWebLinkMenuItemClick)) {
                            Tag = Field.ToString(row.ValUrl)
                        };
                        strip.Items.Add(toolStripItem);
                    }
                }
            }
            // The drop-down is allowed to open even when no row qualified and the list is empty.
            e.Cancel = false;
        }

        public override void ParentToolStrip(ToolStripPanel panel, bool visible)
        {
            if (visible)
            {
                // Joining docks the form's toolbar into the host panel, and hiding removes it from
                // the panel again.
                panel.Join(this.mainToolStrip);
            }
            else
            {
                panel.Controls.Remove(this.mainToolStrip);
            }
        }

        public override void ParentMenuStrip(MenuStrip strip, bool visible)
        {
            if (visible)
            {
                // Merging adds the form's menu items to the host's menu strip, and RevertMerge
                // takes them back out. The form's own menu is hidden in both cases, so it never
                // shows on the form itself.
                ToolStripManager.Merge(this.mainMenu, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, this.mainMenu);
            }
            this.mainMenu.Visible = false;
        }

        public override void ParentStatusStrip(StatusStrip strip, bool visible)
        {
            if (visible)
            {
                // The host's status items are cleared before merging, so while this form is shown
                // the host strip holds only this form's status items.
                strip.Items.Clear();
                ToolStripManager.Merge(this.statusBar, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, this.statusBar);
            }
            this.statusBar.Visible = false;
        }

        public override void ShowModified(string moduser, string moddate)
        {
            // Both parts are trimmed and joined with " : ". For example, "admin " and " today"
            // give "admin : today".
            this.modifiedLabel.Text = moduser.Trim() + " : " + moddate.Trim();
        }

        /// <summary>
        /// Bound to a CurrencyManager, so the label follows the bound list's row count. A count of
        /// zero shows an empty label instead of "0".
        /// </summary>
        private void UpdateRowCountLabel(object sender, EventArgs e)
        {
            CurrencyManager manager = (CurrencyManager) sender;
            if (manager.Count > 0)
            {
                this.countLabel.Text = manager.Count.ToString();
            }
            else
            {
                this.countLabel.Text = string.Empty;
            }
        }

        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            // Every three-argument ShowMessage call in this form, including the catch blocks here,
            // ends up in this form's messageLabel and detailLabel.
            base.ShowMessage(this.messageLabel, this.detailLabel, type, text, info, Strings.SYSTEMERROR);
        }

        private void OnSeekRequested(object sender, EventArgs e)
        {
            this.SeekData(null);
        }

        private void RefreshPrimaryAction(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action) sender;
            // The action's current visibility is passed for both of its first two arguments.
            // RefreshSecondaryAction, RefreshCategoryAction and RefreshSaveAction follow the same
            // pattern.
            action.UpdateEx(action.Visible, action.Visible, false);
        }

        private void RefreshSecondaryAction(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action) sender;
            action.UpdateEx(action.Visible, action.Visible, false);
        }

        private void ResetAndFocusTree(object sender, EventArgs e)
        {
            // Focus is restored first. The active tree takes focus only if it has nodes.
            this.RestoreFocus();
            if (this.GetActiveTree().Nodes.Count > 0)
            {
                this.GetActiveTree().Focus();
            }
        }

        private void EnableAddCommand(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action) sender).Enabled = true;
        }

        private void MoveToPreviousNode(object sender, EventArgs e)
        {
            this.MoveTreeNode(-1);
        }

        private void UpdatePreviousNavigationState(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action) sender).Enabled = this.GetActiveTree().Nodes.Count > 1;
        }

        private void MoveToNextNode(object sender, EventArgs e)
        {
            this.MoveTreeNode(1);
        }

        private void UpdateNextNavigationState(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action) sender).Enabled = this.GetActiveTree().Nodes.Count > 1;
        }

        private void OnClearRequested(object sender, EventArgs e)
        {
            // ClearData runs only when CanDeactivate allows the form to give up its current data.
            if (!this.CanDeactivate())
            {
                return;
            }
            this.ClearData();
        }

        private void RefreshCategoryAction(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action) sender;
            action.UpdateEx(action.Visible, action.Visible, false);
            // Besides refreshing the action, this updates the image of categoryRow each time the
            // action state is refreshed.
            UpdateRowImage(this.categoryRow);
        }

        private void OnResetRequested(object sender, EventArgs e)
        {
            this.ResetUnsavedData();
        }

        private void RefreshSaveAction(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action) sender;
            action.UpdateEx(action.Visible, action.Visible, false);
        }

        private void OnRepeatRequested(object sender, EventArgs e)
        {
            this.RepeatData();
        }

        private void UpdateUndoActionState(object sender, EventArgs e)
        {
            // Undo needs the Update role for lastGroupCode and a first TaxGroupTable row with an
            // original version. A newly added row has no original version, and an empty table
            // gives a null row, so either case disables the action.
            bool state = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.lastGroupCode, AccessLevel.Update);
            TaxGroupTableRow row = (this.dsTaxGroup.TaxGroupTable.Count > 0) ? this.dsTaxGroup.TaxGroupTable[0] : null;
            bool flag2 = (row != null) && row.HasVersion(DataRowVersion.Original);
            ((Caltevan.Windows.Forms.Action) sender).Enabled = state & flag2;
        }

        private void UpdateDeleteActionState(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action) sender;
            // Delete stays enabled only while the action is visible and the active tree has at
            // least one node.
            action.UpdateEx(action.Visible && (this.GetActiveTree().Nodes.Count > 0), action.Visible, false);
        }

        private void OnSaveRequested(object sender, EventArgs e)
        {
            this.StoreData();
        }

        private void UpdateAddActionState(object sender, EventArgs e)
        {
            bool state = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.lastGroupCode, AccessLevel.Update);
            ((Caltevan.Windows.Forms.Action) sender).Enabled = state;
        }

        private void OnRefreshRequested(object sender, EventArgs e)
        {
            this.DeleteGroup();
        }

        private void UpdateRemoveActionState(object sender, EventArgs e)
        {
            // Removal needs the Delete role rather than Update, plus a current row that has an
            // original version.
            bool state = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.lastGroupCode, AccessLevel.Delete);
            DataRow row = this.CurrentRow();
            bool flag2 = (row != null) && row.HasVersion(DataRowVersion.Original);
            ((Caltevan.Windows.Forms.Action) sender).Enabled = flag2 & state;
        }

        private void OnDiscardRequested(object sender, EventArgs e)
        {
            this.SaveFocusedNodeToRow();
        }

        private void UpdateTreeActionState(object sender, EventArgs e)
        {
            bool state = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.lastGroupCode, AccessLevel.Update);
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action) sender;
            // The group tree must have a focused node and at least one node. The rank tree handler
            // below applies the same check to rankTree.
            bool flag2 = (this.groupTree.FocusedNode != null) && (this.groupTree.Nodes.Count > 0);
            action.Enabled = state & flag2;
        }

        private void OnCopyRequested(object sender, EventArgs e)
        {
            this.AssignRank();
        }

        private void UpdateRankTreeActionState(object sender, EventArgs e)
        {
            bool state = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.lastGroupCode, AccessLevel.Update);
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action) sender;
            bool flag2 = (this.rankTree.FocusedNode != null) && (this.rankTree.Nodes.Count > 0);
            action.Enabled = state & flag2;
        }

        private void OnOkClicked(object sender, EventArgs e)
        {
            // The dialog result is set only when CanDeactivate agrees. Otherwise the form stays
            // open with its data as is. Cancel follows the same rule.
            if (!this.CanDeactivate())
            {
                return;
            }
            base.DialogResult = DialogResult.OK;
        }

        private void UpdateRankActionState(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action) sender;
            TaxGroupTableRow row = this.CurrentRow() as TaxGroupTableRow;
            // Only a current row with an original version can qualify. Its ValRankID, wrapped on
            // both sides in the same lookup string, must then also appear in rankSet.
            bool state = (row != null) && row.HasVersion(DataRowVersion.Original);
            if (state)
            {
                state = this.rankSet.Contains(StringLookup.ai(1132335982) + Field.ToString(row.ValRankID) + StringLookup.ai(1132335982));
            }
            action.Enabled = state;
        }

        private void OnCancelClicked(object sender, EventArgs e)
        {
            if (!this.CanDeactivate())
            {
                return;
            }
            base.DialogResult = DialogResult.Cancel;
        }

        private void EnableEditCommand(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action) sender).Enabled = true;
        }

        private void OnPrintRequested(object sender, EventArgs e)
        {
            try
            {
                // Pending window messages are processed, then the UI thread waits one second
                // before printing with the search action's text. Failures are logged as well as
                // shown.
                Application.DoEvents();
                Thread.Sleep(1000);
                new PrintForm().Print(this.actSearch.Text, true, this);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.PRINTERROR, ex.ToString());
            }
        }

        private void OnExpandAllRequested(object sender, EventArgs e)
        {
            try
            {
                // In the finally block the cursor is restored and the tree refocused, even if
                // expanding throws. Collapse-all follows the same pattern.
                Cursor.Current = Cursors.WaitCursor;
                this.groupTree.ExpandAll();
                base.ShowMessage();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.groupTree.Focus();
            }
        }

        private void OnCollapseAllRequested(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.groupTree.CollapseAll();
                base.ShowMessage();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                this.groupTree.Focus();
            }
        }

        private void UpdateExpandActionState(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action) sender).Enabled = this.groupTree.Nodes.Count > 0;
        }

        private void OnInsertDetailRow(object sender, EventArgs e)
        {
            // The detail and web link grids each have their own insert and delete pair. Insert is
            // always enabled.
            XtraGrid.InsertGridRow(this.detailView);
        }

        private void EnableDetailInsert(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action) sender).Enabled = true;
        }

        private void OnDeleteDetailRow(object sender, EventArgs e)
        {
            XtraGrid.DeleteGridRow(this.detailView);
        }

        private void UpdateDeleteDetailState(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action) sender).Enabled = this.detailView.FocusedRowHandle >= 0;
        }

        private void OnInsertWebLinkRow(object sender, EventArgs e)
        {
            XtraGrid.InsertGridRow(this.gridPreview);
        }

        private void EnableWebLinkInsert(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action) sender).Enabled = true;
        }

        private void OnDeleteWebLinkRow(object sender, EventArgs e)
        {
            XtraGrid.DeleteGridRow(this.gridPreview);
        }

        private void UpdateDeleteWebLinkState(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action) sender).Enabled = this.gridPreview.FocusedRowHandle >= 0;
        }

        /// <summary>
        /// The group action is enabled when the current row has either a group name or a group ID.
        /// </summary>
        private void UpdateGroupActionState(object sender, EventArgs e)
        {
            bool state = false;
            TaxGroupTableRow row = this.CurrentRow() as TaxGroupTableRow;
            if (row != null)
            {
                if (Field.HasValue(row.ValGroupName) || Field.HasValue(row.ValGroupID))
                {
                    state = true;
                }
            }
            ((Caltevan.Windows.Forms.Action) sender).Enabled = state;
        }

        private void OnRecentMenuRequested(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action) sender;
            // Opens the menuToolsOptions drop-down. UpdateRecentActionState enables this only
            // while recentItems holds entries.
            this.menuToolsOptions.ShowDropDown();
        }

        private void UpdateRecentActionState(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action) sender).Enabled = (this.recentItems.Count > 0);
        }

        private void OnRecentItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clicked items whose Tag is not an MruItem are ignored.
            if (!(e.ClickedItem.Tag is MruItem))
            {
                return;
            }
            // The new view row is not added to the table here. It only carries the MRU item's Id,
            // as ValGroupID, into GetData.
            TaxGroup02ViewRow row = this.dsCode.TaxGroup02View.NewRow();
            row.ValGroupID = ((MruItem) e.ClickedItem.Tag).Id;
            this.GetData(row);
        }

        private void OnShowInParent(object sender, EventArgs e)
        {
            ParentForm parentForm = Utility.GetParentForm(this);
            if (parentForm == null)
            {
                return;
            }
            // Hands this form to the parent form under the looked-up key. Without a parent form,
            // nothing happens.
            parentForm.DisplayData(StringLookup.ai(1132335623), this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The lazily created publication popup is disposed with this form, and only when
            // disposing.
            if (disposing && this.publicationForm != null)
            {
                this.publicationForm.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
