/*
 * Loads, searches, saves, deletes and copies tax group records for a vertical detail grid that
 * sits beside two tree lists, a group tree and a rank tree. Selecting or stepping through a tree
 * node calls GetData, which builds a key row from the focused record and asks taxGroupRules to
 * fill the detail grid's table. SeekData turns the values typed into the detail row into a filter
 * on the active tree's BindingSource, and RestoreFocus puts back the filters held in the lookup
 * editors' Tag values. StoreData and DeleteGroup hand the detail dataset to taxGroupRules, then
 * refresh or remove the matching row in the active tree and update the recent-items list. Row and
 * column change handlers rebuild the bsLinks and bsGrid filters, and most methods read the detail
 * row at index 0 of the table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraTreeList;

namespace WinApp.Forms
{
    public partial class GroupForm : ChildForm
    {
        /// <summary>
        /// Copies the owner column value of the group tree's focused node into the detail row's
        /// parent group. PrepareData(..., true) runs on the dataset before tbl[0] is read. An
        /// exception from the assignment is swallowed, which leaves the parent unchanged.
        /// PostEditor and Refresh then push the new value into the grid and redraw it.
        /// </summary>
        private void AssignParentGroup() {
            TaxGroupTable tbl = DataBinding.CurrentDataTable(detailGrid.DataSource)
                as TaxGroupTable;
            taxGroupRules.PrepareData(tbl.DataSet, true);
            TreeListNode node = groupTree.FocusedNode;
            if (node != null) {
                try {
                    tbl[0].ValGroupIDParent = node.GetValue(colOwner);
                } catch { }
            }
            detailGrid.PostEditor();
            detailGrid.Refresh();
            detailGrid.Focus();
            this.ShowMessage();
        }

        /// <summary>
        /// Works like AssignParentGroup, but the value comes from the rank tree's focused node
        /// (colTreeOrder) and goes into the rank ID. A failed assignment is ignored in the same
        /// way.
        /// </summary>
        private void AssignRank() {
            TaxGroupTable tbl = DataBinding.CurrentDataTable(detailGrid.DataSource)
                as TaxGroupTable;
            taxGroupRules.PrepareData(tbl.DataSet, true);
            TreeListNode node = rankTree.FocusedNode;
            if (node != null) {
                try {
                    tbl[0].ValRankID = node.GetValue(colTreeOrder);
                } catch { }
            }
            detailGrid.PostEditor();
            detailGrid.Refresh();
            detailGrid.Focus();
            this.ShowMessage();
        }

        /// <summary>
        /// Loads the detail record for the active tree's focused node. A node whose record is not a
        /// DataRowView is ignored. An IndexOutOfRangeException raised while loading empties the
        /// detail view through ClearData instead of showing an error.
        /// </summary>
        private void OnTreeNodeSelected(
         object sender, System.EventArgs e) {
             try {
                TreeList tv = GetActiveTree();
                DataRowView rv = tv.GetDataRecordByNode(
                    tv.FocusedNode)
                    as DataRowView;
                if (rv == null) return;
                GetData(rv.Row);
                // Lets pending window messages, such as repaints, run before control returns to
                // the tree.
                Application.DoEvents();
            } catch (IndexOutOfRangeException) {
                this.ClearData();
            }
        }

        /// <summary>
        /// Space is tested by KeyCode, so it also fires with modifier keys held. The arrow keys are
        /// tested by KeyData, so they fire only when no modifiers are held. An arrow key is marked
        /// handled only when an active tree and a focused node exist; otherwise the tree's default
        /// handling runs.
        /// </summary>
        private void OnTreeKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) {
                // Simulate Click
                OnTreeNodeSelected(sender, null);
                e.Handled = true;
                return;
            } else if (e.KeyData == Keys.Right) {
                TreeList tv = GetActiveTree();
                if (tv != null && tv.FocusedNode != null) {
                    tv.FocusedNode.Expanded = true;
                    e.Handled = true;
                    return;
                }
            } else if (e.KeyData == Keys.Left) {
                TreeList tv = GetActiveTree();
                if (tv != null && tv.FocusedNode != null) {
                    TreeListNode nd = tv.FocusedNode;
                    // Left on an expanded node collapses that node. Left on a collapsed node that
                    // has a parent moves focus to the parent and collapses the parent. A collapsed
                    // root node keeps focus and stays collapsed.
                    if (!nd.Expanded
                     && nd.ParentNode != null) {
                        nd = nd.ParentNode;
                        tv.FocusedNode = nd;
                    }
                    nd.Expanded = false;
                    e.Handled = true;
                }
            }
        }
        
        /// <summary>
        /// Uses the values typed into the current detail row as search criteria and applies them as
        /// a row filter on the active tree's BindingSource. The method returns silently when there
        /// is no detail row, no BindingSource, or neither a name nor a status to search by.
        /// </summary>
        protected virtual void SeekData(string param) {

            detailGrid.CloseEditor();
            isLoaded = true;

            TreeList treeview = GetActiveTree();

            try {
                TaxGroupTableRow seek = CurrentRow() 
                    as TaxGroupTableRow;
                if (seek == null) return;

                BindingSource src
                    = treeview.DataSource as BindingSource;
                if (src == null) return;

                // At least one criterion must hold a value. The same two HasValue checks decide
                // the filter clauses below, so once this passes the filter string is never empty.
                bool seekOk = false;
                if (!seekOk)
                    seekOk = Field.HasValue(seek.ValGroupName);
                if (!seekOk)
                    seekOk = Field.HasValue(seek.ValGroupStatus);
                if (!seekOk) return;

                this.ShowMessage(PanelMessageType.Info,
                    Strings.SEEKWAIT);

                Cursor.Current = Cursors.WaitCursor;

                string filter = string.Empty;

                // Specific to this
                if (Field.HasValue(seek.ValGroupName)) {
                    if (filter.Length > 0) filter += " AND ";
                    // The name is normalised by Misc.ToTaxonNameSearch, and its '*' wildcards
                    // become the LIKE wildcard '%' before Field.LikeValue runs. Single quotes are
                    // then doubled so the quoted literal stays closed; for example, a ' in the
                    // name ends up as ''.
                    filter += seek.Table.ColGroupName.ColumnName
                        + " LIKE '" + Field.LikeValue(
                        Misc.ToTaxonNameSearch(seek.ValGroupName)
                            .Replace('*', '%'))
                                .ToString().Replace("'", "''") + "'";
                }

                // Generic
                if (Field.HasValue(seek.ValGroupStatus)) {
                    if (filter.Length > 0) filter += " AND ";
                    // The status is compared for equality. The clause joins any name clause with
                    // AND.
                    filter += seek.Table.ColGroupStatus.ColumnName
                        + " = " + Field.ToString(seek.ValGroupStatus);
                }

                if (treeview.Equals(rankTree)) {
                    // In the rank tree, the category condition stored in lookEditCategory.Tag is
                    // always ANDed on. The leading AND is valid because the filter already holds
                    // at least one clause.
                    filter += " AND " + lookEditCategory.Tag;
                }

                try {
                    // Redraw is suspended while the filter applies. EndUpdate sits in the finally
                    // block, so it still runs if the filter string fails to parse.
                    treeview.BeginUpdate();
                    src.Filter = filter;
                    // The source's Count covers only the rows that pass the new filter. Zero rows
                    // shows the not-found message; otherwise focus moves to the first node.
                    if (src.Count == 0) {
                        this.ShowMessage(PanelMessageType.Info,
                            Strings.SEEKNOTFOUND);
                    } else {
                        treeview.MoveFirst();
                        this.ShowMessage();
                    }
                } finally {
                    treeview.EndUpdate();
                }
            } catch (Exception e) {
                Logger.LogError(e);
                ShowMessage(PanelMessageType.Warning,
                    Strings.SEEKERROR, e.ToString());
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Captures the active tree's focused record first. For each of bsGroups and bsItems whose
        /// current filter differs from the filter kept in the matching editor's Tag, it resets that
        /// editor's value to the Tag and reruns the filter handler. It then refocuses the earlier
        /// record.
        /// </summary>
        private void RestoreFocus() {
            TreeList tv = GetActiveTree();
            DataRowView rw = tv.GetDataRecordByNode(
                tv.FocusedNode) as DataRowView;

            if (!lookEditOwner.Tag
                    .Equals(bsGroups.Filter)) {
                lookEditOwner.EditValue =
                    Field.ToString(lookEditOwner.Tag);
                FilterPrimaryTree(
                    lookEditOwner, null);
            }
            if (!lookEditCategory.Tag
                    .Equals(bsItems.Filter)) {
                lookEditCategory.EditValue =
                    Field.ToString(lookEditCategory.Tag);
                FilterSecondaryTree(
                    lookEditCategory, null);
            }
            
            // The node captured before refiltering is not reused. The record's key column value is
            // looked up again, and if that lookup fails, focus stays wherever filtering left it.
            if (rw != null) {
                try {
                    tv.FocusedNode = tv.FindNodeByKeyID(
                        rw.Row[tv.KeyFieldName]);
                } catch { }
            }
        }

        /// <summary>
        /// Prints the active tree. In the rank tree the title gets the selected category appended;
        /// for example, heading H and category C give "H - C".
        /// </summary>
        protected virtual void PrintList() {
            string titletext = lblHeading.Text;
            if (GetActiveTree().Equals(rankTree)) {
                titletext += " - " + lookEditCategory.Text;
            }
            Caltevan.XtraEditors.XtraPrinting.PrintComponent(GetActiveTree(),
                SysConfig.Value.SystemName,
                titletext,this);
        }

        /// <summary>
        /// Ends pending binding edits so that RejectChanges also covers values still in editors. It
        /// then discards every change in dsTaxGroup and runs PrepareData with false. Errors are
        /// logged and reported rather than thrown.
        /// </summary>
        protected virtual void ResetUnsavedData() {
            try {
                Utility.EndCurrentEdits(this,
                    components,
                    dsTaxGroup);
                dsTaxGroup.RejectChanges();
                taxGroupRules.PrepareData(
                    dsTaxGroup, false);
                ShowMessage();
                detailGrid.Refresh();
                this.ShowMessage();
            } catch (Exception ex) {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning,
                    Strings.DATAERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Repeat from current data
        /// </summary>
        protected virtual void RepeatData() {
            try {
                TaxGroupTable tbl = dsTaxGroup.TaxGroupTable;

                // Save values of current row
                TaxGroupTableRow orig = tbl[0];
                // The old row's values are saved before PrepareData runs. They are then written
                // into whatever row sits at index 0 afterwards.
                object[] vals = orig.ItemArray;

                // Columns kept for the new row
                DataColumn[] pkeys = new DataColumn[]{
                        tbl.ColGroupID,
                        tbl.ColGroupIDParent,
                        tbl.ColRankID
                    };

                // The grid record is unfocused while the row is replaced. Focus returns to record
                // 0 at the end.
                detailGrid.FocusedRecord = -1;
                taxGroupRules.PrepareData(dsTaxGroup, true);

                TaxGroupTableRow repeat = tbl[0];
                repeat.ItemArray = vals;
                // The inner loop tests whether the column is in pkeys. Every column outside that
                // list is cleared to DBNull.
                foreach (DataColumn col  
                        in tbl.Columns) {
                    bool found = false;
                    foreach (DataColumn pk
                            in pkeys) {
                        if (col == pk) {
                            found = true;
                            break;
                        }
                    }
                    if (!found) repeat[col] = Convert.DBNull;
                }
                // This check must come before the group ID is cleared. For example, ID 42 with
                // parent 7 and rank 3 gives a new row with no ID, parent 7 and rank 3. ID 42 with
                // parent 42 gives no parent either.
                if (repeat.ValGroupIDParent.Equals(repeat.ValGroupID)) {
                    repeat.ValGroupIDParent = Convert.DBNull;
                }
                repeat.ValGroupID = Convert.DBNull;
                this.ShowMessage(PanelMessageType.Info,
                    Strings.REPEATOK);
                detailGrid.FocusedRecord = 0;
                detailGrid.Refresh();
            } catch (Exception ex) {
                ShowMessage(PanelMessageType.Warning,
                    Strings.REPEATERROR, ex.ToString());
            }
        }


        /// <summary>
        /// A positive forward moves to the next node; zero or a negative value moves to the
        /// previous one. The newly focused record is loaded through GetData. Any exception,
        /// including a missing focused node, is swallowed.
        /// </summary>
        private void MoveTreeNode(int forward) {
            try {
                TreeList views = GetActiveTree();
                TreeListNode cur = views.FocusedNode;
                if (forward > 0)
                    views.MoveNext();
                else
                    views.MovePrev();
                // If the focused node did not change, the tree was already at its first or last
                // node.
                if (cur.Equals(views.FocusedNode)) {
                    this.ShowMessage(PanelMessageType.Info,
                        Strings.SCROLLNOTFOUND);
                    return;
                }
                DataRowView rv = views.GetDataRecordByNode(
                    views.FocusedNode) as DataRowView;
                if (rv == null) return;
                DataRow rw = rv.Row;
                if (rw == null) {
                    this.ShowMessage(PanelMessageType.Info,
                        Strings.SCROLLNOTFOUND);
                    return;
                }
                GetData(rw);
            } catch { }
        }


        /// <summary>
        /// Returns without loading when CanDeactivate returns false. Otherwise it builds a key row
        /// for the detail table and lets taxGroupRules.GetData fill the dataset from it.
        /// </summary>
        protected virtual void GetData(DataRow rw) {
            try {

                if (!CanDeactivate()) return;

                this.ShowMessage(PanelMessageType.Info,
                    Strings.GETWAIT);
                Cursor.Current = Cursors.WaitCursor;

                // Resets filterPrefix and lastLinkUrl before the new record is loaded.
                ClearPendingFilters();

                // We will get new data in DataTable
                DataTable tbl = DataBinding.CurrentDataTable(detailGrid.DataSource);

                // Setup PK for new data
                DataRow newrw = tbl.NewRow();
                // Key columns are matched by name, so a tree row from another table or view can
                // supply the key. Key columns that the source row lacks keep the new row's
                // defaults.
                foreach (DataColumn col
                        in newrw.Table.PrimaryKey) {
                    DataColumn colSource;
                    if ((colSource = rw.Table.Columns[col.ColumnName])
                            != null) {
                        newrw[col] = rw[colSource];
                    }
                }

                detailGrid.BeginUpdate();
                try {
                    taxGroupRules.GetData(tbl.DataSet, newrw);
                } finally {
                    detailGrid.EndUpdate();
                }
                detailGrid.Refresh();
                // An empty detail table after loading means no record matched the key.
                if (tbl.Rows.Count == 0)
                    this.ShowMessage(PanelMessageType.Info,
                        Strings.SEEKNOTFOUND);
                else
                    this.ShowMessage();
            } catch (Exception e) {
                Logger.LogError(e);
                ShowMessage(PanelMessageType.Warning,
                    Strings.GETERROR, e.ToString());
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private void ClearPendingFilters() {
            filterPrefix = String.Empty;
            lastLinkUrl = String.Empty;
        }

        protected virtual void StoreData() {
            TaxGroupTable tbl = DataBinding
                .CurrentDataTable(detailGrid.DataSource)
                as TaxGroupTable;
            TaxGroupTableRow rw = tbl[0];

            // If activation, see if group is in use
            detailGrid.CloseEditor();
            // CloseEditor runs first, so a status still in an open editor counts. Equals on the
            // boxed value matches only an Int32 1, so DBNull or other values skip the in-use
            // check. When the group is in use, the save goes ahead only if GroupDeprecateForm
            // returns Yes.
            if (rw.ValGroupStatus.Equals(1)) {
                this.ShowMessage();
                if (taxGroupRules.IsTaxGroupInUse(
                     tbl[0].ValGroupID, true)) {
                    using (GroupDeprecateForm dlg
                        = new GroupDeprecateForm()) {
                        dlg.SetGroupId(Convert.ToInt32(
                            tbl[0].ValGroupID));
                        if (dlg.ShowDialog(this)
                                !=  DialogResult.Yes) return;
                    }
                }
            }

            try {
                // The group tree's redraw is suspended for the whole save. EndUpdate runs in the
                // finally block, whatever the outcome.
                groupTree.BeginUpdate();

                this.ShowMessage(PanelMessageType.Info,
                    Strings.STOREWAIT);
                Cursor.Current = Cursors.WaitCursor;

                if (taxGroupRules.StoreData(
                            tbl.DataSet, tbl)) {
                    // Key values are read after StoreData returns, so the active tree row is
                    // refreshed from the row as stored.
                    RefreshOrRemoveRow(GetCurrentKeyValues(), true);
                    AddToMru();
                    this.ShowMessage(PanelMessageType.Info,
                        Strings.STOREOK);
                } else if (tbl.HasErrors) {
                    this.ShowMessage(PanelMessageType.Warning,
                        Strings.DATAERROR);
                } else {
                    this.ShowMessage(PanelMessageType.Warning,
                        Strings.STOREERROR);
                }
            } catch (Exception e) {
                Logger.LogError(e);
                ShowMessage(PanelMessageType.Warning,
                    Strings.STOREERROR, e.ToString());
            } finally {
                groupTree.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// A group that is in use is never deleted. GroupDeleteForm is shown, and the method
        /// returns whatever the dialog result. Otherwise the user must confirm, and then
        /// taxGroupRules.DeleteData runs.
        /// </summary>
        private void DeleteGroup() {
            TaxGroupTable tbl = DataBinding.CurrentDataTable(detailGrid.DataSource)
                as TaxGroupTable;

            detailGrid.CloseEditor();

            // object is in use (primary data)
            this.ShowMessage();
            if (taxGroupRules.IsTaxGroupInUse(
                    tbl[0].ValGroupID, false)) {

                using (GroupDeleteForm dlg = new GroupDeleteForm()) {
                    dlg.SetGroupId(Convert.ToInt32(
                        tbl[0].ValGroupID));
                    dlg.ShowDialog(this);
                }
                return;
            }
            if (!ConfirmDelete()) return;

            try {
                groupTree.BeginUpdate();

                this.ShowMessage(PanelMessageType.Info,
                    Strings.EXPIREWAIT);
                Cursor.Current = Cursors.WaitCursor;

                // keys
                object[] priKeys = GetCurrentKeyValues();
                MruItem removeMru = CreateMruItem();

                if (taxGroupRules.DeleteData(
                        tbl.DataSet, tbl)) {
                    RefreshOrRemoveRow(priKeys, false);
                    RemoveFromMru(removeMru);
                    this.ShowMessage(PanelMessageType.Info,
                        Strings.EXPIREOK);
                } else if (tbl.DataSet.HasErrors) {
                    this.ShowMessage(PanelMessageType.Warning,
                        Strings.DATAERROR);
                } else {
                    this.ShowMessage(PanelMessageType.Warning,
                        Strings.EXPIREERROR);
                }
            } catch (Exception e) {
                Logger.LogError(e);
                ShowMessage(PanelMessageType.Warning,
                    Strings.EXPIREERROR, e.ToString());
            } finally {
                groupTree.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Only a DialogResult.Yes from the message form counts as confirmation. Any other result,
        /// including closing the dialog, cancels the delete.
        /// </summary>
        protected virtual bool ConfirmDelete() {
            using (MsgForm msgDlg = new MsgForm()) {
                msgDlg.ShowIcon
                    = MessageBoxIcon.Exclamation;
                msgDlg.ShowMsg = Strings.CONFIRMDELETE;
                msgDlg.ShowDesc = Strings.DELETE;
                msgDlg.ShowDescBackColor
                    = SystemColors.Info;
                msgDlg.ShowButtons
                    = MessageBoxButtons.OKCancel;
                if (msgDlg.ShowDialog(this)
                        != DialogResult.Yes) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Refresh or remove the row of the active tree
        /// </summary>
        /// <param name="priKeys">Primary key values</param>
        private void RefreshOrRemoveRow(object[] priKeys, bool valid) {
            // With valid set, the row is reloaded from the database by its key values. Otherwise
            // the row is found by key, focus moves to the next visible node, and the row is
            // removed. Any exception is swallowed, including the one Rows.Find throws when the
            // table has no primary key.
            try {
                TreeList tvStocksRank = GetActiveTree();
                DataTable tbl = DataBinding.CurrentDataTable(
                    tvStocksRank.DataSource);
                if (valid) {
                    DataTableRules.RefreshData(DbConfig.DbSettings,
                        tbl, priKeys);
                } else {
                    DataRow rw = tbl.Rows.Find(priKeys);
                    if (rw != null) {
                        tvStocksRank.MoveNextVisible();
                        tbl.Rows.Remove(rw);                        
                    }
                }
            } catch {}
        }

        /// <summary>
        /// Match the Primary key dataset
        /// </summary>
        private object[] GetCurrentKeyValues() {
            // Builds an array sized to the active tree table's primary key and fills it by column
            // name from the current detail row. j advances only on a match, so unmatched keys
            // leave trailing nulls. For example, two key columns where only the first exists in
            // the detail row give [value, null].
            int j;
            DataRow rw = CurrentRow();
            TreeList tv = GetActiveTree();
            DataTable tbl = DataBinding.CurrentDataTable(
                tv.DataSource);
            object[] pk = new object[tbl.PrimaryKey.Length];
            j = 0;
            foreach (DataColumn col
                    in tbl.PrimaryKey) {
                DataColumn temp;
                if ((temp = rw.Table.Columns[col.ColumnName])
                        != null) {
                    pk[j] = rw[temp];
                    ++j;
                }
            }
            return pk;
        }

        private void AddToMru() {
            recentItems.Add(CreateMruItem());
        }
        private void RemoveFromMru(MruItem mru) {
            recentItems.Remove(mru);
        }

        /// <summary>
        /// Builds the MRU entry from the current user's collection key, the group ID converted to
        /// int, and the extended group name. Convert.ToInt32 throws on a DBNull ID.
        /// </summary>
        private MruItem CreateMruItem() {
            TaxGroupTableRow rw = dsTaxGroup.TaxGroupTable[0];
            if (rw == null) return null;
            return new MruItem(
                UserCredDataSetRules.CollKey(
                    StaticDataSet.UserCred),
                    Convert.ToInt32(rw.ValGroupID),
                Field.ToString(rw.ValGroupNameEx));
        }

        /// <summary>
        /// Rebuilds the drop-down from the recent items that belong to the current user's
        /// collection key. Items are numbered from 0 with an access key; for example, the first
        /// kept entry reads "&amp;0: name". Skipped entries do not use up a number, and each menu
        /// item keeps its MruItem in Tag.
        /// </summary>
        private void PopulateRecentMenu(
            object sender, System.EventArgs e) {

            menuToolsOptions.DropDownItems.Clear();
            IList<MruItem> coll = recentItems.List;
            int i = 0;
            ToolStripMenuItem mi;
            string CollKey = UserCredDataSetRules.CollKey(
                    StaticDataSet.UserCred);
            foreach (MruItem opt in coll) {
                if (opt.CollKey != CollKey) continue;
                mi = new ToolStripMenuItem(
                    "&" + i.ToString()
                    + ": " + opt.Text);
                mi.Tag = opt;
                menuToolsOptions.DropDownItems.Add(mi);
                ++i;
            }
        }

        /// <summary>
        /// Commits the active editor's value and the focused record's edit, so the bound row holds
        /// the value immediately.
        /// </summary>
        private void CommitEditor(
            object sender, EventArgs e) {
            detailGrid.PostEditor();
            detailGrid.UpdateFocusedRecord();
        }

        /// <summary>
        /// A missing, deleted or detached row resets bsLinks to the default filter and disables the
        /// popup groups row. Otherwise that row is enabled only when the status is 1. The filters
        /// are rebuilt only when the rank ID or the parent group actually changed.
        /// </summary>
        private void OnTaxRowChanged(
            object sender, DataRowChangeEventArgs e) {
            string rowfilter = StringLookup.ai(1132336056);
            TaxGroupTableRow rw = e.Row as TaxGroupTableRow;
            if (rw == null
                    || rw.RowState == DataRowState.Deleted
                    || rw.RowState == DataRowState.Detached) {
                bsLinks.Filter = rowfilter;
                rowPopupGroups.Enabled = false;
                rowPopupGroups.OptionsRow.AllowFocus = false;
                return;
            }

            bool allow = Field.HasValue(rw.ValGroupStatus)
                && rw.ValGroupStatus.Equals(1);
            rowPopupGroups.Enabled = allow;
            rowPopupGroups.OptionsRow.AllowFocus = allow;

            if (!Field.HasChanged(rw, rw.Table.ColRankID)
             && !Field.HasChanged(rw, rw.Table.ColGroupIDParent)) {
             return;
            }

            // Setup new filters
            TaxGroupTable tbl = (TaxGroupTable)rw.Table;
            // bsGrid's base filter compares the rank level column to "8", the result of
            // 8.ToString().
            string tvGroupRankFilter
                = dsCode.TaxRankTable.ColRankLevel.ColumnName + " = "
                    + 8.ToString();

            if (Field.HasValue(rw.ValRankID)) {
                string ranksAbove = string.Empty;
                try {
                    int rankId = Convert.ToInt32(rw.ValRankID);
                    // If the rank lookup fails, ranksAbove stays empty and the IN clause is
                    // skipped, so no "IN ()" is ever built.
                    ranksAbove = TaxRankTableRules.GetRankIDsAbove(dsCode
                        .TaxRankTable, rankId, false, 0);
                } catch { }
                if (ranksAbove.Length > 0) {
                    // A returned list such as 3,5 gives "rank column IN (3,5)". If the list is
                    // empty, rowfilter keeps its default value, and the parent clause below is
                    // appended to that.
                    rowfilter = tbl.ColRankID.ColumnName + " IN ("
                        + ranksAbove + ")";
                }
                // A parent that points back to the group itself adds no clause.
                if (Field.HasValue(rw.ValGroupIDParent)
                        && !rw.ValGroupIDParent.Equals(rw.ValGroupID)) {
                    rowfilter += " OR " + tbl.ColGroupID.ColumnName
                        + " = " + Field.ToString(rw.ValGroupIDParent);
                }
            } else if (Field.HasValue(rw.ValGroupIDParent)) {
                rowfilter = tbl.ColGroupID.ColumnName + " = "
                    + Field.ToString(rw.ValGroupIDParent);
                string ranksBelow = string.Empty;
                try {
                    // The parent's rank comes from looking up the parent ID into a new
                    // TaxGroup02View row. Ranks below the parent widen the bsGrid filter only when
                    // that rank has a value.
                    TaxGroup02ViewRow par = dsCode
                        .TaxGroup02View.NewRow();
                    DataTableRules.LookupData(DbConfig.DbSettings,
                        dsCode.TaxGroup02View,
                        rw.ValGroupIDParent, par);
                    if (Field.HasValue(par.ValRankID)) {
                        int parrank = Convert.ToInt32(par.ValRankID);
                        ranksBelow = TaxRankTableRules
                            .GetRankIDsBelow(dsCode.TaxRankTable,
                                parrank, false, 2);
                    }
                } catch { }
                if (ranksBelow.Length > 0) {
                    tvGroupRankFilter += " OR "
                        + tbl.ColRankID.ColumnName + " IN ("
                        + ranksBelow + ")";
                }
            }
            bsLinks.Filter = rowfilter;
            bsGrid.Filter = tvGroupRankFilter;
        }

        /// <summary>
        /// When the rank ID column changes, bsLinks is filtered to the ranks above the new rank. If
        /// the rank is empty or the lookup fails, bsLinks gets the default filter. Unlike
        /// OnTaxRowChanged, no parent clause is added here.
        /// </summary>
        private void OnRankColumnChanged(object sender,
         DataColumnChangeEventArgs e) { 
            TaxGroupTableRow row = e.Row
                as TaxGroupTableRow;
            TaxGroupTable tbl = e.Row.Table as TaxGroupTable;
            if (row == null) return;

            if (e.Column.ColumnName.Equals(tbl.ColRankID.ColumnName)) {
                string filter = StringLookup.ai(1132336056);
                string RankAbove = string.Empty;
                if (Field.HasValue(row.ValRankID)) {
                    try {
                        int rankid = System.Convert.ToInt32(
                            row.ValRankID);
                        RankAbove = TaxRankTableRules
                            .GetRankIDsAbove(dsCode.TaxRankTable,
                                rankid, false, 0);
                    } catch { }
                }
                if (RankAbove.Length > 0) {
                    filter = tbl.ColRankID.ColumnName + " IN ("
                        + RankAbove + ")";
                }
                bsLinks.Filter = filter;
            }
        }

        /// <summary>
        /// Writes the full group name and a line break into the sending text editor, followed by
        /// the parent chain in parentheses as built by CreateNameTree with "↳" markers. If there is
        /// no current row, the text is left untouched.
        /// </summary>
        private void UpdateGroupNameText(
            object sender, EventArgs e) {
            DevExpress.XtraEditors.TextEdit tv = sender as DevExpress.XtraEditors.TextEdit;
            TaxGroupTableRow rw = CurrentRow() as TaxGroupTableRow;
            if (rw == null) return;

            string rowtext = Field.ToString(rw.ValGroupNameFullEx)
                + Environment.NewLine;
            string ranktext = string.Empty;

            // A group whose parent is itself gets no ancestor text, so only the name line shows.
            if (!rw.ValGroupID.Equals(
                    rw.ValGroupIDParent)) {
                ranktext = TaxGroupTableRules
                    .CreateNameTree(DbConfig.DbSettings,
                        rw.ValGroupIDParent, "↳", 1,
                        dsCode.TaxRankTable);
                if (ranktext.Length > 0) {
                    ranktext = "("
                        + ranktext + ")";
                }
            }
            tv.Text = rowtext + ranktext;
        }

        /// <summary>
        /// Rebinds the form's NewVisible and ModVisible properties to the detail table. When the
        /// grid has a DataMember, it is prefixed to the member path; for example, DataMember T
        /// gives "T.ModVisible". Existing bindings are removed first, because a binding collection
        /// rejects a second binding to the same property. Binding errors are swallowed.
        /// </summary>
        protected virtual void BindModFields() {
            string cNewVisible = "NewVisible", pNewVisible =
                StringLookup.ai(1132335715);
            string cModVisible = "ModVisible", pModVisible =
                "ModVisible";
            try {
                if (this.DataBindings[cNewVisible] != null) {
                    this.DataBindings.Remove(
                        this.DataBindings[cNewVisible]);
                }
                if (this.DataBindings[cModVisible] != null) {
                    this.DataBindings.Remove(
                        this.DataBindings[cModVisible]);
                }
            } catch { }
            // The modified display is cleared before rebinding. If there is no table, it stays
            // cleared.
            ShowModified(string.Empty, string.Empty);
            object tbl = DataBinding.CurrentDataTable(
                detailGrid.DataSource);
            if (tbl == null) return;
            string bindingContext = string.IsNullOrEmpty(detailGrid.DataMember)
                ? string.Empty : detailGrid.DataMember + ".";
            try {
                this.DataBindings.Add(cNewVisible, tbl,
                    bindingContext + pNewVisible);
                this.DataBindings.Add(cModVisible, tbl,
                    bindingContext + pModVisible);
            } catch (Exception th) {
                th.ToString();
            }
        }

        /// <summary>
        /// For the one recognised key, returns a three-state value from the mapping type for this
        /// table and the user's collection: 2 gives true, 1 gives false, and anything else gives
        /// null. A null key or any other key also gives null.
        /// </summary>
        public override object RetrieveData(string key) {
            if (key == null) return null;
            if (key.Equals(StringLookup.ai(1132335693))) {
                int CollID = UserCredDataSetRules.CollID(
                    StaticDataSet.UserCred);
                int type = codeDataSetRules.GetMappingType(dsCode,
                    dsTaxGroup.TaxGroupTable
                        .TableName, CollID);
                if (type == 2) return true;
                if (type == 1) return false;
                return null;
            }
            return null;
        }

        /// <summary>
        /// Sets a grid category row's image from the focused record. A collapsed row scans only its
        /// direct visible child rows, including every field of a multi-editor row. Any filled field
        /// gives image 1, and any column error expands the row and resets the image to -1. An
        /// expanded row always gets -1. The image is written only when it changes; for example, a
        /// collapsed row with one filled field and no errors gets 1.
        /// </summary>
        private static void UpdateRowImage(BaseRow row) {
            int imagetype = -1;
            DataRow dr;
            EditorRow r;
            bool hasError = false;

            VGridControl vg = row.Grid as VGridControl;
            if (vg == null)
                return;

            DataRowView rv = vg.GetRecordObject(
                vg.FocusedRecord) as DataRowView;
            if (rv == null)
                return;

            dr = rv.Row;

            // If not expanded, check for values
            if (!row.Expanded
             && dr != null) {
                foreach (BaseRow childrow
                        in row.ChildRows) {
                    if (childrow is MultiEditorRow) {
                        MultiEditorRow mer
                            = (MultiEditorRow)childrow;
                        if (!mer.Visible) continue;
                        foreach (MultiEditorRowProperties mep
                                in mer.PropertiesCollection) {
                            if (string.IsNullOrEmpty(
                                mep.FieldName)) continue;
                            if (Field.HasValue(dr[mep.FieldName])) {
                                imagetype = 1;
                            }
                            if (Field.HasValue(
                                   dr.GetColumnError(mep.FieldName))) {
                                hasError = true;
                            }
                        }                        
                    } else if (childrow is EditorRow) {
                        r = (EditorRow) childrow;
                        if (!r.Visible) continue;
                        if (string.IsNullOrEmpty(
                            r.Properties.FieldName)) continue;
                        if (Field.HasValue(dr[r.Properties.FieldName])) {
                            imagetype = 1;
                        }
                        if (Field.HasValue(
                               dr.GetColumnError(r.Properties.FieldName))) {
                            hasError = true;
                        }
                    }
                }
                if (hasError) {
                    row.Expanded = true;
                    imagetype = -1;
                }
            }
            if (imagetype != row.Properties.ImageIndex) {
                row.Properties.ImageIndex = imagetype;
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand,
         Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg,
            Keys keyData) {
            // F9 clicks Apply, and Escape cancels the form only when it is shown modally. Both
            // keys are consumed by returning true; every other key goes to the base handler.
            if (keyData == Keys.F9) {
                btnApply.PerformClick();
            } else if (keyData == Keys.Escape
                    && Modal) {
                DialogResult = DialogResult.Cancel;
            } else {
                return
                    base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Fills the combo from the values of the name source column. When FillComboList returns 0,
        /// the drop-down does not open.
        /// </summary>
        private void OnNameComboOpening(
         object sender, CancelEventArgs e) {
            DevExpress.XtraEditors.ComboBoxEdit colcbo
                = (DevExpress.XtraEditors.ComboBoxEdit)sender;
            TaxGroupTable tbl = dsTaxGroup.TaxGroupTable;
            DataColumn stfld = tbl.ColNameSource;
            e.Cancel
                = Utility.FillComboList(DbConfig.DbSettings,
                    colcbo, tbl, stfld) == 0;
        }

    }
}
