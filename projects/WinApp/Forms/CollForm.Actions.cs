/*
 * Connects the collection object form's menu and toolbar actions to the work they do, and decides
 * on each update pass whether each action is enabled. Execute handlers mostly forward to form
 * methods such as RunSearch, SaveData, AddItemNode or the XtraGrid row helpers, and a few do the
 * row work themselves. Most update handlers read shared form state and write Enabled on the Action
 * passed as sender. That state is the first CollObjectTable row, whether loadingPanel and
 * advancedSearch are visible, the focused rows and nodes of the grids and item tree, the user's
 * roles and the clipboard. DisableFormParts locks detail panels by role, and HasDisabledDetails
 * reads that result back from collObjectGrid's Editable flag, so update handlers that rely on it
 * see the role lock only after DisableFormParts has run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Action = Caltevan.Windows.Forms.Action;

using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Pellavo.Map;
using QueryBuilder.Common;

namespace WinApp.Forms
{
    ///------------------------------------------------------------------------
    /// <summary>Collection object form.</summary>
    ///------------------------------------------------------------------------
    public partial class CollForm : ChildForm, ICollFormPopup
    {

        #region Protected methods
        #region Form methods

        ///--------------------------------------------------------------------
        /// <summary>
        /// Disable form parts depending on user role.
        /// </summary>
        ///--------------------------------------------------------------------
        protected void DisableFormParts()
        {
            // isCurator is true only for a user who holds ReadWrite but not ImportLevel. Every
            // disabled flag below is ANDed with it, so a user with ImportLevel, or one without
            // ReadWrite, never has any part locked here, whatever the per-part role checks return.
            bool isCurator = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName, AccessLevel.ReadWrite)
                && !UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName, AccessLevel.ImportLevel);
            // The same flag is reused for each group of panels. Each group gets its own role check
            // on a name derived from userName, and each assignment replaces the previous value, so
            // the groups are decided independently.
            bool disabled;

            // The role tested is userName with a lookup suffix appended, checked at Read level.
            // For example, if isCurator is true and this check is true, disabled becomes true, and
            // every Enabled and Editable flag in the group below becomes false.
            disabled = isCurator &&
                UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName + StringLookup.cm(861097720), AccessLevel.Read);
            // This group sets collObjectGrid's Editable flag, and HasDisabledDetails reads that
            // flag back. The outcome of this first check alone therefore decides what the rest of
            // the form treats as "details disabled".
            collObjectPanel.Enabled = !disabled;
            collObjectGrid.OptionsBehavior.Editable = !disabled;
            objectPanel.Enabled = !disabled;
            objectGrid.OptionsBehavior.Editable = !disabled;
            detHistoryPanel.Enabled = !disabled;
            detHistoryGridView.OptionsBehavior.Editable = !disabled;

            // The second group covers the item tree and both item grids, so the item hierarchy and
            // its attribute rows are locked or unlocked together.
            disabled = isCurator &&
                UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName + StringLookup.cm(861097718), AccessLevel.Read);
            itemPanel.Enabled = !disabled;
            itemTreePanel.Enabled = !disabled;
            itemTree.OptionsBehavior.Editable = !disabled;
            itemGrid2.OptionsBehavior.Editable = !disabled;
            itemGridPanel.Enabled = !disabled;
            itemGrid.OptionsBehavior.Editable = !disabled;

            // The third group covers only the parentage panel and its vertical grid.
            disabled = isCurator &&
                UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName + StringLookup.cm(861097666), AccessLevel.Read);
            parentagePanel.Enabled = !disabled;
            parentageVerticalGrid.OptionsBehavior.Editable = !disabled;

            // The fourth group covers the image panel, the image grid panel and the image grid.
            disabled = isCurator &&
                UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName + StringLookup.cm(861097683), AccessLevel.Read);
            imagePanel.Enabled = !disabled;
            imageGridPanel.Enabled = !disabled;
            imageGrid.OptionsBehavior.Editable = !disabled;

            // The last group covers permits, documents, web links and external relations. These
            // views are set through ReadOnly rather than Editable, so they take disabled directly
            // instead of its negation, and true means locked for both the panels and the views.
            disabled = isCurator &&
                UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName + StringLookup.cm(861097504), AccessLevel.Read);
            permitPanel.Enabled = !disabled;
            permitGrid.OptionsBehavior.ReadOnly = disabled;
            docPanel.Enabled = !disabled;
            docGrid.OptionsBehavior.ReadOnly = disabled;
            docGridPanel.Enabled = !disabled;
            docGridView.OptionsBehavior.ReadOnly = disabled;
            webLinkPanel.Enabled = !disabled;
            webLinkGrid.OptionsBehavior.ReadOnly = disabled;
            extRelationPanel.Enabled = !disabled;
            extRelationGrid.OptionsBehavior.ReadOnly = disabled;
		}	// DisableFormParts

        ///--------------------------------------------------------------------
        /// <summary>
        /// Return whether form parts are disabled.
        /// </summary>
        ///--------------------------------------------------------------------
        protected bool HasDisabledDetails()
        {
            // Only the object-group flag set in DisableFormParts is consulted. A form where only
            // the image or permit group is locked still returns false. Before DisableFormParts
            // runs, the result reflects the grid's initial Editable setting.
            return !collObjectGrid.OptionsBehavior.Editable;
        }	// HasDisabledDetails
        #endregion

        #region Action handlers

        #region File menu
        ///--------------------------------------------------------------------
		/// <summary>Run search when the drop down is closed.</summary>
		///--------------------------------------------------------------------
		private void ApplyAfterDropDownClosed(object sender, EventArgs e)
		{
			// The handler can be called while the drop down is still showing. This return makes
			// the search run only once the drop down has actually closed.
			if (queryMenuButton.DropDown.Visible) return;
			// A null argument runs the search without any preset value, unlike the default and
			// alternate handlers below, which pass a lookup string.
			RunSearch(null);
		}	// ApplyAfterDropDownClosed

		///--------------------------------------------------------------------
		/// <summary>Update menu item.</summary>
		///--------------------------------------------------------------------
		private void UpdateUnlinkedObjectAction(object sender, System.EventArgs e)
		{
			// The Count test comes first, so index 0 is never read on an empty table. The action
			// is on only when the first object row has no ValObjectID (DBNull) and loadingPanel is
			// hidden. If the table is empty, or the first row carries an id, it is off.
			bool isEnabled = collectionData.CollObjectTable.Count > 0 &&
				Convert.IsDBNull(collectionData.CollObjectTable[0].ValObjectID) &&
				!loadingPanel.Visible;
			((Action) sender).Enabled = isEnabled;
		}	// UpdateUnlinkedObjectAction

		///--------------------------------------------------------------------
		/// <summary>Run search with the default value.</summary>
		///--------------------------------------------------------------------
		private void ApplyDefaultDropDownValue(object sender, System.EventArgs e)
		{
            // The drop down is closed first, and DoEvents lets the pending close and repaint
            // messages run, so the menu is gone before RunSearch starts its work on the UI thread.
            queryMenuButton.DropDown.Close();
			System.Windows.Forms.Application.DoEvents();
			// The search runs with a fixed lookup value rather than null, which separates this
			// entry from the plain search started by ApplyAfterDropDownClosed.
			RunSearch(StringLookup.cm(861097521));
		}	// ApplyDefaultDropDownValue

		///--------------------------------------------------------------------
		/// <summary>Update menu item.</summary>
		///--------------------------------------------------------------------
		private void UpdateUnlinkedObjectActionUnlessFlagged(object sender,
			System.EventArgs e)
		{
			// This is the same test as UpdateUnlinkedObjectAction with one more condition: while
			// selectSubNode is true, the action stays off even when every other condition holds.
			bool isEnabled = collectionData.CollObjectTable.Count > 0 &&
				Convert.IsDBNull(collectionData.CollObjectTable[0].ValObjectID) &&
				!loadingPanel.Visible && !selectSubNode;
			((Action) sender).Enabled = isEnabled;
		}	// UpdateUnlinkedObjectActionUnlessFlagged

		///--------------------------------------------------------------------
		/// <summary>Run search with the alternate value.</summary>
		///--------------------------------------------------------------------
		private void ApplyAlternateDropDownValue(object sender,
			System.EventArgs e)
		{
            // The order matches ApplyDefaultDropDownValue: close, pump messages, then search, but
            // with the alternate lookup value.
            queryMenuButton.DropDown.Close();
			System.Windows.Forms.Application.DoEvents();
			RunSearch(StringLookup.cm(861097486));
		}	// ApplyAlternateDropDownValue

		///--------------------------------------------------------------------
		/// <summary>Update menu item.</summary>
		///--------------------------------------------------------------------
		private void UpdateCreateObjectAction(object sender, System.EventArgs e)
		{
			// The enabling rule is identical to UpdateUnlinkedObjectAction, so both actions switch
			// on and off together.
			bool isEnabled = collectionData.CollObjectTable.Count > 0 &&
				Convert.IsDBNull(collectionData.CollObjectTable[0].ValObjectID) &&
				!loadingPanel.Visible;
			((Action) sender).Enabled = isEnabled;
		}	// UpdateCreateObjectAction

		///--------------------------------------------------------------------
		/// <summary>
		/// Paste menu item click.
		/// </summary>
		///--------------------------------------------------------------------
		private void PasteClipboardText(object sender,
			System.EventArgs e)
		{
			// With no text on the clipboard the handler returns before changing accNoEdit, so the
			// edit keeps its old value and no search runs.
			if (!Clipboard.ContainsText()) return;
			// The clipboard text, in plain text format, replaces accNoEdit's value before the
			// search starts.
			accNoEdit.EditValue = Clipboard.GetText(TextDataFormat.Text);

			// The drop down is closed and messages are pumped only when it is open, so a paste
			// from the toolbar with the menu shut goes straight to the search.
			if (queryMenuButton.DropDown.Visible)
			{
				queryMenuButton.DropDown.Close();
				System.Windows.Forms.Application.DoEvents();
			}
			// Like ApplyAfterDropDownClosed, the search runs with a null argument after the pasted
			// text has been placed in accNoEdit.
			RunSearch(null);
		}	// PasteClipboardText

		///--------------------------------------------------------------------
		/// <summary>
		/// Paste menu item update.
		/// </summary>
		///--------------------------------------------------------------------
		private void UpdatePasteActionState(object sender,
			System.EventArgs e)
		{
			// false is the fallback. If anything in the try block throws, the action ends up
			// disabled rather than the update pass failing.
			bool isEnabled = false;
            try
            {
                // Because && short-circuits, Clipboard.ContainsText is queried only when the form
                // state already allows pasting. The empty catch absorbs the exception that
                // clipboard access can raise while another process holds the clipboard.
                isEnabled = collectionData.CollObjectTable.Count > 0  &&
				    Convert.IsDBNull(collectionData.CollObjectTable[0].ValObjectID) &&
				    !loadingPanel.Visible && Clipboard.ContainsText();
            }
            catch { }
			((Action) sender).Enabled = isEnabled;
		}	// UpdatePasteActionState

		///--------------------------------------------------------------------
		/// <summary>Show the query panel.</summary>
		///--------------------------------------------------------------------
		private void ShowQueryPanel(object sender, System.EventArgs e)
		{
			// Hiding loadingPanel and showing advancedSearch changes the inputs of most update
			// handlers here. For example, the move and no-panel actions switch off until the
			// search panel is hidden again.
			loadingPanel.Visible = false;
			advancedSearch.Visible = true;
			// Focus goes to the query builder panel inside advancedSearch, so typing starts in the
			// query rather than on the form.
			advancedSearch.QbPanel.Focus();
		}	// ShowQueryPanel

		///--------------------------------------------------------------------
		/// <summary>Update menu item.</summary>
		///--------------------------------------------------------------------
		private void UpdateQueryPanelAction(object sender, System.EventArgs e)
		{
			// Unlike its neighbours, this rule ignores loadingPanel. It needs an unsaved first
			// object row (DBNull ValObjectID) and the search panel not already shown, so
			// ShowQueryPanel cannot be triggered twice in a row.
			bool isEnabled = collectionData.CollObjectTable.Count > 0 && 
				Convert.IsDBNull(collectionData.CollObjectTable[0].ValObjectID) &&
				!advancedSearch.Visible;
			((Action) sender).Enabled = isEnabled;
		}	// UpdateQueryPanelAction

		///--------------------------------------------------------------------
		/// <summary>Toggle the search panel.</summary>
		///--------------------------------------------------------------------
		private void ExecuteSearchCommand(object sender, System.EventArgs e)
		{
			// The handler only delegates. What the toggle changes is decided inside
			// ToggleSearchPanel.
			ToggleSearchPanel();
		}	// ExecuteSearchCommand

		///--------------------------------------------------------------------
		/// <summary>Update menu item.</summary>
		///--------------------------------------------------------------------
		private void UpdateShowPanelToggleAction(object sender, System.EventArgs e)
		{
			// One Action instance carries both flags: Enabled says whether the toggle can be used,
			// and Checked shows its current state.
			Action action = (Action) sender;
			// The toggle needs at least one row in collectionGrid and the advanced search panel
			// closed.
			bool isEnabled = collectionGrid.DataRowCount > 0 &&
				!advancedSearch.Visible;
			action.Enabled = isEnabled;
			// Checked mirrors loadingPanel.Visible on every update, so the menu check mark follows
			// the panel even when something else changes its visibility.
			action.Checked = loadingPanel.Visible;
		}	// UpdateShowPanelToggleAction

		///--------------------------------------------------------------------
		/// <summary>Move to the previous row.</summary>
		///--------------------------------------------------------------------
		private void MoveFocusUp(object sender, System.EventArgs e)
		{
			// An offset of -1 moves focus one row back. Its bounds handling belongs to
			// MoveToRelativeRow.
			MoveToRelativeRow(-1);
		}	// MoveFocusUp

		///--------------------------------------------------------------------
		/// <summary>Update menu item.</summary>
		///--------------------------------------------------------------------
		private void UpdateMoveUpAction(object sender, System.EventArgs e)
		{
			// More than one row is needed, since with a single row there is nowhere to move. Both
			// panels must be hidden, so navigation is off during search and while loadingPanel is
			// shown.
			bool isEnabled = collectionGrid.DataRowCount > 1 && 
				!advancedSearch.Visible && !loadingPanel.Visible;
			((Action) sender).Enabled = isEnabled;
		}	// UpdateMoveUpAction

		///--------------------------------------------------------------------
		/// <summary>Move to the next row.</summary>
		///--------------------------------------------------------------------
		private void MoveFocusDown(object sender, System.EventArgs e)
		{
			// An offset of +1 moves focus one row forward, mirroring MoveFocusUp.
			MoveToRelativeRow(1);
		}	// MoveFocusDown

		///--------------------------------------------------------------------
		/// <summary>Update menu item.</summary>
		///--------------------------------------------------------------------
		private void UpdateMoveDownAction(object sender, System.EventArgs e)
		{
			// This uses the same rule as UpdateMoveUpAction. The action is not switched off at the
			// last row; any row limit is left to MoveToRelativeRow.
			bool isEnabled = collectionGrid.DataRowCount > 1 && 
				!advancedSearch.Visible && !loadingPanel.Visible;
			((Action) sender).Enabled = isEnabled;
		}	// UpdateMoveDownAction

		///--------------------------------------------------------------------
		/// <summary>Cancel menu item handler.</summary>
		///--------------------------------------------------------------------
		private void CommitOrCancelEdit(object sender, System.EventArgs e)
		{
			// While the advanced search panel is visible, the command only clears the search and
			// returns, so CanDeactivate is not consulted and the data is not reloaded.
			if (advancedSearch.Visible)
			{
				ClearSearch();
				return;
			}
			// If CanDeactivate returns false, the handler stops and leaves the current data as it
			// is. Otherwise ReloadData runs.
			if (!CanDeactivate()) return;
			ReloadData();
		}	// CommitOrCancelEdit

		///--------------------------------------------------------------------
		/// <summary>Update menu item.</summary>
		///--------------------------------------------------------------------
		private void EnableActionAlways(object sender, System.EventArgs e)
		{
			// This update rule has no conditions, so the action it serves is always available.
			bool isEnabled = true;
			((Action) sender).Enabled = isEnabled;
		}	// EnableActionAlways

		///--------------------------------------------------------------------
		/// <summary>Save menu item handler.</summary>
		///--------------------------------------------------------------------
		private void ExecuteRefreshCommand(object sender, System.EventArgs e)
		{
			// The handler's only work is SaveData.
			SaveData();
		}	// ExecuteRefreshCommand

		///--------------------------------------------------------------------
		/// <summary>Update menu item.</summary>
		///--------------------------------------------------------------------
		private void UpdateRoleAccessAction(object sender, System.EventArgs e)
		{
			// Any user with ReadWrite gets this action, whatever the row or panel state.
			bool isEnabled = UserCredDataSetRules.IsUserInRole(
				StaticDataSet.UserCred, userName, AccessLevel.ReadWrite);
			((Action) sender).Enabled = isEnabled;
		}	// UpdateRoleAccessAction

		///--------------------------------------------------------------------
		/// <summary>Delete menu item handler.</summary>
		///--------------------------------------------------------------------
		private void ExecuteReloadCommand(object sender, System.EventArgs e)
		{
			// The handler's only work is DeleteCurrentObject. Whether the action is offered is
			// decided by UpdateDeleteAction.
			DeleteCurrentObject();
		}	// ExecuteReloadCommand

        ///--------------------------------------------------------------------
        /// <summary>Delete menu item update.</summary>
        ///--------------------------------------------------------------------
        private void UpdateDeleteAction(object sender, System.EventArgs e)
        {
            // We don't have anything to delete.
            if (collectionData.CollObjectTable.Count == 0) return;

            // When the table is empty, the early return above leaves Enabled at whatever the
            // previous pass set, rather than forcing it off. Here the role required is
            // ImportLevel, not ReadWrite.
            bool isEnabled =
                UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName, AccessLevel.ImportLevel);
            // Only the first row of CollObjectTable is examined, and the Count check above
            // guarantees it exists.
            CollObjectTableRow collObjectTableRow = collectionData.CollObjectTable[0];
            // A DataRow has an Original version only once it has been loaded or accepted. A newly
            // added, unsaved row has none, so deletion stays off until the object has been stored.
            bool rowIsSaved = collObjectTableRow != null &&
              collObjectTableRow.HasVersion(DataRowVersion.Original);
            ((Caltevan.Windows.Forms.Action)sender).Enabled = rowIsSaved && isEnabled;
        }	// UpdateDeleteAction

        ///--------------------------------------------------------------------
        /// <summary>Store changes menu item handler.</summary>
        ///--------------------------------------------------------------------
        private void ExecuteRevertCommand(object sender, System.EventArgs e)
        {
            // The handler's only work is StoreChanges.
            StoreChanges();
        }	// ExecuteRevertCommand

        ///--------------------------------------------------------------------
        /// <summary>Update menu item.</summary>
        ///--------------------------------------------------------------------
        private void UpdateManagerRoleAction(object sender, System.EventArgs e)
        {
            // Only SpecialWrite holders get this action. This is the same role gate used by the
            // multi-update and column chooser rules.
            bool isEnabled =
                UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName, AccessLevel.SpecialWrite);
            ((Caltevan.Windows.Forms.Action)sender).Enabled = isEnabled;
        }	// UpdateManagerRoleAction

        ///--------------------------------------------------------------------
        /// <summary>Update several objects menu item handler.</summary>
        ///--------------------------------------------------------------------
        private void ExecuteMultiUpdate(object sender, System.EventArgs e)
        {
            // The handler's only work is ShowForMultiUpdate. UpdateMultiSelectAction decides when
            // that is reachable.
            ShowForMultiUpdate();
        }	// ExecuteMultiUpdate

        ///--------------------------------------------------------------------
        /// <summary>Update several objects menu item update.</summary>
        ///--------------------------------------------------------------------
        private void UpdateMultiSelectAction(object sender, System.EventArgs e)
        {
            bool enabled =
                UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName, AccessLevel.SpecialWrite);
            // The action needs at least two selected rows in collectionGrid and loadingPanel
            // visible. For example, with a single selected row selEnabled is false and the action
            // is off even for a SpecialWrite user.
            bool selEnabled = (collectionGrid.SelectedRowsCount > 1) && loadingPanel.Visible;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = selEnabled && enabled;
        }	// UpdateMultiSelectAction

        ///--------------------------------------------------------------------
        /// <summary>Discard changes menu item handler.</summary>
        ///--------------------------------------------------------------------
        private void ExecuteExportCommand(object sender, System.EventArgs e)
        {
            // The handler's only work is DiscardChanges.
            DiscardChanges();
        }	// ExecuteExportCommand

        ///--------------------------------------------------------------------
        /// <summary>Update menu item.</summary>
        ///--------------------------------------------------------------------
        private void UpdateNoPanelAction(object sender, System.EventArgs e)
        {
            // The action is enabled only when neither the advanced search panel nor loadingPanel
            // is showing.
            bool isEnabled = !advancedSearch.Visible && !loadingPanel.Visible;
            ((Action)sender).Enabled = isEnabled;
        }	// UpdateNoPanelAction

        ///--------------------------------------------------------------------
        /// <summary>Repeat record menu item handler.</summary>
        ///--------------------------------------------------------------------
        private void ExecutePrintCommand(object sender, System.EventArgs e)
        {
            // The handler's only work is RepeatCollectionRecord.
            RepeatCollectionRecord();
        }	// ExecutePrintCommand

        ///--------------------------------------------------------------------
        /// <summary>Update menu item.</summary>
        ///--------------------------------------------------------------------
        private void UpdateDetailsEditAction(object sender, System.EventArgs e)
        {
            // The role gate is ReadWrite. The row checks below must also pass.
            bool isEnabled = UserCredDataSetRules.IsUserInRole(
                StaticDataSet.UserCred, userName, AccessLevel.ReadWrite);
            // row is null for an empty table, so no index is read. The null check on the next line
            // then disables the action.
            CollObjectTableRow row = collectionData.CollObjectTable.Count > 0 ?
                collectionData.CollObjectTable[0] : null;
            // Four conditions must hold: a saved first object row (it has an Original version),
            // loadingPanel hidden, and HasDisabledDetails false, in addition to the role gate
            // above. A role lock from DisableFormParts therefore switches the action off.
            bool rowIsEditable = row != null &&
                row.HasVersion(DataRowVersion.Original) &&
                !loadingPanel.Visible && !HasDisabledDetails();
            ((Action)sender).Enabled = isEnabled && rowIsEditable;
        }	// UpdateDetailsEditAction

        ///--------------------------------------------------------------------
        /// <summary>Print menu item handler.</summary>
        ///--------------------------------------------------------------------
        private void ExecuteCopyCommand(object sender, System.EventArgs e)
        {
            // The handler's only work is PrintCurrentView. UpdateSearchTabAction decides when
            // there is something to act on.
            PrintCurrentView();
        }	// ExecuteCopyCommand

        ///--------------------------------------------------------------------
        /// <summary>Update menu item.</summary>
        ///--------------------------------------------------------------------
        private void UpdateSearchTabAction(object sender, System.EventArgs e)
        {
            // The first branch that matches wins. If none matches, the action stays disabled.
            bool isEnabled = false;
            // While loadingPanel is visible with at least one grid row, the action is on
            // regardless of which tab page is selected.
            if (loadingPanel.Visible && collectionGrid.DataRowCount > 0)
            {
                isEnabled = true;
            }
            else if (tabControl.SelectedTabPage.Equals(docsPage) && itemTree.Nodes.Count > 0)
            {
                isEnabled = true;
            }
            else if (tabControl.SelectedTabPage.Equals(parentageTab) && attributeGrid.RowCount > 0)
            {
                isEnabled = true;
            }
            else if (tabControl.SelectedTabPage.Equals(imageTab) && imageCardView.RowCount > 0)
            {
                isEnabled = true;
            }
            else if (tabControl.SelectedTabPage.Equals(permitTab) &&
                (extRelationGrid.RowCount > 0 || permitGrid.RowCount > 0 ||
                docGrid.RowCount > 0 || docGridView.RowCount > 0 ||
                webLinkGrid.RowCount > 0))
            {
                isEnabled = true;
            }
            else if (tabControl.SelectedTabPage.Equals(eventTab) && eventGridView.RowCount > 0)
            {
                isEnabled = true;
            }
            ((Action)sender).Enabled = isEnabled;
        }	// UpdateSearchTabAction

        ///----------------------------------------------------------------
        /// <summary>Column chooser menu clicked.</summary>
        ///----------------------------------------------------------------
        private void ShowColumnChooserCommand(object sender, System.EventArgs e)
        {
            // The collection id comes from the static user credentials, not from the loaded
            // object.
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // The key combines the form's type name, the grid name, that collection id and the
            // grid's Tag text, with null for the last argument. It is passed to the column chooser
            // together with the grid.
            string key = Utility.CreateLayoutKey(GetType().Name,
                collectionGrid.Name, collID, collectionGrid.Tag.ToString(), null);

            GridColumnChooser.ShowColumnChooser(collectionGrid, key);
        }	// ShowColumnChooserCommand

        ///--------------------------------------------------------------------
        /// <summary>Column chooser menu item update.</summary>
        ///--------------------------------------------------------------------
        private void UpdateColumnChooserAction(object sender, System.EventArgs e)
        {
            // Only SpecialWrite holders may open the column chooser.
            bool isEnabled = UserCredDataSetRules.IsUserInRole(
                StaticDataSet.UserCred, userName, AccessLevel.SpecialWrite);
            // The chooser is offered only while loadingPanel is visible and the advanced search
            // panel is hidden.
            bool isVisible = loadingPanel.Visible && !advancedSearch.Visible;
            ((Action)sender).Enabled = isEnabled && isVisible;
        }	// UpdateColumnChooserAction
        #endregion
		#endregion

		#region Item TreeList action handlers
		///--------------------------------------------------------------------
		/// <summary>Return whether the node holds a valid item.</summary>
		///--------------------------------------------------------------------
		private bool IsNodeValid(TreeListNode node)
		{
			// A null node, which occurs when nothing is focused, is never valid.
			if (node == null) return false;

			// The as cast yields null for a node whose record is not a DataRowView, so such nodes
			// are rejected rather than throwing.
			DataRowView rowView = itemTree.GetDataRecordByNode(node) as DataRowView;
			if (rowView == null) return false;

			CollItemTableRow row = (CollItemTableRow) rowView.Row;
			if (row == null) return false;

			// A node counts as valid only if its row carries no errors and ValRegDate has a value.
			// For example, a newly added item with no registration date fails this test.
			return !row.HasErrors && Field.HasValue(row.ValRegDate);
		}	// IsNodeValid

		///--------------------------------------------------------------------
		/// <summary>Add root node.</summary>
		///--------------------------------------------------------------------
		private void ExecuteAddRootNode(object sender, EventArgs e)
		{
			// The argument 0 requests a root-level item, while ExecuteAddChildNode passes 1.
			AddItemNode(0);
		}	// ExecuteAddRootNode

		///--------------------------------------------------------------------
		/// <summary>Update add root node menu item.</summary>
		///--------------------------------------------------------------------
		private void UpdateAddRootNodeAction(object sender, System.EventArgs e)
		{
			// The default is enabled, so with no focused node a root item can still be added.
			bool isEnabled = true;  
			TreeListNode node = itemTree.FocusedNode;
			// A focused node that has a parent disables the action. Adding a root is allowed only
			// with nothing focused or with a top-level node focused.
			if (node != null && node.ParentNode != null)
			{
				isEnabled = false;
			}
			((Action) sender).Enabled = isEnabled;
		}	// UpdateAddRootNodeAction

		///--------------------------------------------------------------------
		/// <summary>Add child node.</summary>
		///--------------------------------------------------------------------
		private void ExecuteAddChildNode(object sender, EventArgs e)
		{
			// The argument 1 requests a child of the focused item. UpdateAddChildNodeAction
			// requires that node to pass IsNodeValid first.
			AddItemNode(1);
		}	// ExecuteAddChildNode

		///--------------------------------------------------------------------
		/// <summary>Update add child node menu item.</summary>
		///--------------------------------------------------------------------
		private void UpdateAddChildNodeAction(object sender,
			System.EventArgs e)
		{
			TreeListNode node = itemTree.FocusedNode;
			// A child can be added only under an item that passes IsNodeValid: no row errors and a
			// registration date set.
			bool isEnabled = IsNodeValid(node);
			((Action) sender).Enabled = isEnabled;
		}	// UpdateAddChildNodeAction

		///--------------------------------------------------------------------
		/// <summary>Undo item history menu handler.</summary>
		///--------------------------------------------------------------------
		private void ExecuteRemoveNode(object sender,
			EventArgs e)
		{
			// The handler's only work is UndoItemHistory.
			UndoItemHistory();
		}	// ExecuteRemoveNode

		///--------------------------------------------------------------------
		/// <summary>Remove node menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateRemoveNodeAction(object sender,
			System.EventArgs e)
		{
			bool isEnabled = false;  
			TreeListNode node = itemTree.FocusedNode;
			// Level greater than 0 limits the action to nested nodes. Root nodes and the no-focus
			// case leave it off.
			if (node != null && node.Level > 0)
			{
				isEnabled = true;
			}
			((Action) sender).Enabled = isEnabled;
		}	// UpdateRemoveNodeAction

		///--------------------------------------------------------------------
		/// <summary>Copy item node menu handler.</summary>
		///--------------------------------------------------------------------
		private void ExecuteMoveNodeUp(object sender,
			EventArgs e)
		{
			// The handler's only work is CopyItemNode. UpdateMoveNodeUpAction restricts it to
			// valid root nodes.
			CopyItemNode();
		}	// ExecuteMoveNodeUp

		///--------------------------------------------------------------------
		/// <summary>Copy item node menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateMoveNodeUpAction(object sender,
			EventArgs e)
		{
			bool isEnabled = true;  
			TreeListNode node = itemTree.FocusedNode;
			// No focus, or any nested node, disables the action, so copying works on top-level
			// items only.
			if (node == null || node.Level > 0)
			{
				isEnabled = false;
			}
			else
			{
				// A root node must also pass IsNodeValid. For example, a root whose row has errors
				// cannot be copied.
				isEnabled = IsNodeValid(node);
			}
			((Action) sender).Enabled = isEnabled;
		}	// UpdateMoveNodeUpAction

		///--------------------------------------------------------------------
		/// <summary>Delete item node menu handler.</summary>
		///--------------------------------------------------------------------
		private void ExecuteMoveNodeDown(object sender, EventArgs e)
		{
			// The handler's only work is DeleteItemNode.
			DeleteItemNode();
		}	// ExecuteMoveNodeDown

		///--------------------------------------------------------------------
		/// <summary>Delete item node menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateMoveNodeDownAction(object sender,
			System.EventArgs e)
		{
			bool isEnabled = false;
			TreeListNode node = itemTree.FocusedNode;
			// Only leaf nodes qualify. A node with children must have its children removed first,
			// while a root without children can be deleted.
			if (node != null && !node.HasChildren)
			{
				isEnabled = true;
			}
			((Action) sender).Enabled = isEnabled;
		}	// UpdateMoveNodeDownAction
		#endregion

		#region Attribute GridView action handlers
		///--------------------------------------------------------------------
		/// <summary>Insert attribute row.</summary>
		///--------------------------------------------------------------------
		private void InsertAttributeRow(object sender, EventArgs e)
        {
            // The new row is inserted into objectGrid through the shared XtraGrid helper.
            XtraGrid.InsertGridRow(objectGrid);
        }	// InsertAttributeRow

		///--------------------------------------------------------------------
		/// <summary>Insert attribute row menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableAttributeInsertAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = true;
		}	// EnableAttributeInsertAction

		///--------------------------------------------------------------------
		/// <summary>Add a row for each attribute column not yet present.</summary>
		///--------------------------------------------------------------------
		private void SyncAttributeRows(object sender, EventArgs e)
		{
			// Rows are added straight to CollObjectAttrTable, so any view bound to that table
			// shows them without an explicit refresh here.
			CollObjectAttrTable table = collectionData.CollObjectAttrTable;
			// attributeColumns holds DataRowView items. Each one's row must be a
			// DataColumnTableRow describing one attribute column.
			foreach (object item in attributeColumns)
			{
				DataColumnTableRow columnRow = ((DataRowView) item).Row as DataColumnTableRow;
				// The lookup compares ColColumnID as a string across the whole attribute table. A
				// column counts as present when any row carries its id.
				if (DataTableRules.FindRowByField(table, table.ColColumnID,
					Field.ToString(columnRow.ValColumnID)) == null)
				{
					// A missing column gets a new row with only ValColumnID set. For example, with
					// 3 columns defined and 1 already present, 2 rows are added, and a second run
					// adds none.
					CollObjectAttrTableRow row = table.NewRow();
					row.ValColumnID = columnRow.ValColumnID;
					table.AddRow(row);
				}
			}
			// Focus returns to the first row of objectGrid, so the user starts at the top after
			// the rows have been added.
			objectGrid.FocusedRowHandle = 0;
			objectGrid.Focus();
		}	// SyncAttributeRows

		///--------------------------------------------------------------------
		/// <summary>Synchronize attributes menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableAttributeSyncAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = true;
		}	// EnableAttributeSyncAction

		///--------------------------------------------------------------------
		/// <summary>Delete attribute row.</summary>
		///--------------------------------------------------------------------
		private void DeleteAttributeRow(object sender, EventArgs e)
		{
			// This uses the form's own DeleteGridRow rather than the XtraGrid helper used by the
			// permit, document, web link and note grids.
			DeleteGridRow(objectGrid);
		}	// DeleteAttributeRow

		///--------------------------------------------------------------------
		/// <summary>Delete attribute row menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateAttributeFocusedRowAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = objectGrid.FocusedRowHandle >= 0;
		}	// UpdateAttributeFocusedRowAction
		#endregion

		#region Item attribute GridView action handlers
		///--------------------------------------------------------------------
		/// <summary>Add an attribute row to the focused item.</summary>
		///--------------------------------------------------------------------
		private void AddItemAttributeRow(object sender, EventArgs e)
		{
			// The new attribute belongs to the focused item row. With no focused item, or one of
			// another row type, the handler does nothing.
			CollItemTableRow itemRow = GetGridFocusedRow() as CollItemTableRow;
			if (itemRow == null) return;

			ColumnView view = itemGrid;
			// A pending edit on the focused attribute row is committed with EndEdit before the new
			// row is added, and DoEvents lets the grid process that commit first.
			if (view.FocusedRowHandle >= 0)
			{
				((DataRowView) view.GetRow(view.FocusedRowHandle)).EndEdit();
				System.Windows.Forms.Application.DoEvents();
			}

			CollItemAttrTable table = collectionData.CollItemAttrTable;
			CollItemAttrTableRow row = table.NewRow();
			// The new row is linked through the item's ValItemIDMain. Other fields are left at
			// their table defaults.
			row.ValItemID = itemRow.ValItemIDMain;
			table.AddRow(row);

			// Focus moves to the row at the last visible index, RowCount - 1, and the grid then
			// receives keyboard focus.
			view.FocusedRowHandle = view.GetRowHandle(view.RowCount - 1);
			itemGrid.Focus();
		}	// AddItemAttributeRow

		///--------------------------------------------------------------------
		/// <summary>Add item attribute menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableItemAddAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = true;
		}	// EnableItemAddAction

		///--------------------------------------------------------------------
		/// <summary>Add a row for each item attribute column not yet present.</summary>
		///--------------------------------------------------------------------
		private void SyncItemAttributeRows(object sender, EventArgs e)
		{
			// The item row is read before the null check, but nothing uses it until after the
			// check, so a missing focused item only returns.
			CollItemTableRow itemRow = GetGridFocusedRow() as CollItemTableRow;
			CollItemAttrTable table = collectionData.CollItemAttrTable;
			if (itemRow == null) return;

			foreach (object item in itemAttributeColumns)
			{
				DataColumnTableRow columnRow = ((DataRowView) item).Row as DataColumnTableRow;
				// The lookup checks only this item's rows by column ID. A column present for
				// another item does not count as present for this one.
				bool found = false;
				// This is a linear scan of the whole table for each column, so the cost is the
				// number of columns times the number of rows.
				foreach (DataRow dataRow in table.Rows)
				{
					CollItemAttrTableRow attrRow = dataRow as CollItemAttrTableRow;
					// Deleted rows are skipped because reading their fields throws. Rows deleted
					// earlier therefore do not count as present and will be recreated.
					if (attrRow == null || attrRow.RowState == DataRowState.Deleted) continue;
					// Both ids are compared as strings through Field.ToString, so a match needs
					// the same item and the same column.
					if (Field.ToString(attrRow.ValItemID) == Field.ToString(itemRow.ValItemIDMain) &&
						Field.ToString(attrRow.ValColumnID) == Field.ToString(columnRow.ValColumnID))
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					// For example, with 4 item columns and 1 already attached to this item, 3 rows
					// are added with this item's ValItemIDMain and each missing column id.
					CollItemAttrTableRow row = table.NewRow();
					row.ValItemID = itemRow.ValItemIDMain;
					row.ValColumnID = columnRow.ValColumnID;
					table.AddRow(row);
				}
			}
			// Focus returns to the first row of itemGrid after the sync.
			itemGrid.FocusedRowHandle = 0;
			itemGrid.Focus();
		}	// SyncItemAttributeRows

		///--------------------------------------------------------------------
		/// <summary>Synchronize item attributes menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableItemSyncAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = true;
		}	// EnableItemSyncAction

		///--------------------------------------------------------------------
		/// <summary>Delete item attribute row.</summary>
		///--------------------------------------------------------------------
		private void DeleteItemAttributeRow(object sender, EventArgs e)
		{
			// Item attribute rows are deleted through the form's own DeleteGridRow, the same path
			// as object attribute rows.
			DeleteGridRow(itemGrid);
		}	// DeleteItemAttributeRow

		///--------------------------------------------------------------------
		/// <summary>Delete item attribute row menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateItemFocusedRowAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = itemGrid.FocusedRowHandle >= 0;
		}	// UpdateItemFocusedRowAction
		#endregion

		#region Id GridView action handlers
		///--------------------------------------------------------------------
		/// <summary>Insert id row.</summary>
		///--------------------------------------------------------------------
		private void InsertIdRow(object sender, EventArgs e)
		{
			// The insert targets detHistoryGridView, which DisableFormParts locks together with
			// the object attribute grid.
			XtraGrid.InsertGridRow(detHistoryGridView);
		}	// InsertIdRow

		///--------------------------------------------------------------------
		/// <summary>Insert id row menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableIdInsertAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = true;
		}	// EnableIdInsertAction

		///--------------------------------------------------------------------
		/// <summary>Delete id row.</summary>
		///--------------------------------------------------------------------
		private void DeleteIdRow(object sender, EventArgs e)
		{
			// Rows are removed through the form's own DeleteGridRow rather than the XtraGrid
			// helper.
			DeleteGridRow(detHistoryGridView);
		}	// DeleteIdRow

		///--------------------------------------------------------------------
		/// <summary>Delete id row menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateIdFocusedRowAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = detHistoryGridView.FocusedRowHandle >= 0;
		}	// UpdateIdFocusedRowAction

		///--------------------------------------------------------------------
		/// <summary>Enable the ipen button when no number is set.</summary>
		///--------------------------------------------------------------------
		private void UpdateIpenButtonState(object sender, System.EventArgs e)
		{
			// With no current object row the method returns without touching the button, so the
			// button keeps its previous enabled state.
			CollObjectTableRow row = CurrentRow() as CollObjectTableRow;
			if (row == null) return;
			// The first button of the ipen edit is enabled only while ValIpenNumber has no value.
			// Once a number is set, the button turns off.
			ipenButtonEdit.Buttons[0].Enabled = !Field.HasValue(row.ValIpenNumber);
		}	// UpdateIpenButtonState
		#endregion

		#region Image action handlers
		///--------------------------------------------------------------------
		/// <summary>Import image files.</summary>
		///--------------------------------------------------------------------
		private void ExecuteLinkCommand(object sender, EventArgs e)
		{
			// The handler's only work is ImportImageFiles.
			ImportImageFiles();
		}	// ExecuteLinkCommand

		///--------------------------------------------------------------------
		/// <summary>Import image files menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableLinkAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = true;
		}	// EnableLinkAction

		///--------------------------------------------------------------------
		/// <summary>Import web image.</summary>
		///--------------------------------------------------------------------
		private void ExecuteUnlinkCommand(object sender, EventArgs e)
		{
			// The handler's only work is ImportWebImage.
			ImportWebImage();
		}	// ExecuteUnlinkCommand

		///--------------------------------------------------------------------
		/// <summary>Import web image menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableUnlinkAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = true;
		}	// EnableUnlinkAction

		///--------------------------------------------------------------------
		/// <summary>Image delete menu handler.</summary>
		///--------------------------------------------------------------------
		private void ExecuteImportCommand(object sender, EventArgs e)
		{
			// The handler's only work is DeleteSelectedRow. Its update rule checks the focused
			// card in imageCardView.
			DeleteSelectedRow();
		}	// ExecuteImportCommand

		///--------------------------------------------------------------------
		/// <summary>Image delete menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdatePqFocusedRowAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = imageCardView.FocusedRowHandle >= 0;
		}	// UpdatePqFocusedRowAction

		///--------------------------------------------------------------------
		/// <summary>Rotate image right.</summary>
		///--------------------------------------------------------------------
		private void RotateImageRight(object sender, EventArgs e)
		{
			// Rotate90FlipNone turns the image 90 degrees clockwise with no mirroring.
			RotateCurrentImage(RotateFlipType.Rotate90FlipNone);
		}	// RotateImageRight

		///--------------------------------------------------------------------
		/// <summary>Rotate image right menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateImageAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = imageEdit.Image != null;
		}	// UpdateImageAction

		///--------------------------------------------------------------------
		/// <summary>Rotate image left.</summary>
		///--------------------------------------------------------------------
		private void RotateImageLeft(object sender, EventArgs e)
		{
			// Rotate270FlipNone turns the image 270 degrees clockwise, which is a quarter turn
			// counter-clockwise.
			RotateCurrentImage(RotateFlipType.Rotate270FlipNone);
		}	// RotateImageLeft

		///--------------------------------------------------------------------
		/// <summary>Rotate image left menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateRotateLeftAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = imageEdit.Image != null;
		}	// UpdateRotateLeftAction

		///--------------------------------------------------------------------
		/// <summary>Save the image row tag.</summary>
		///--------------------------------------------------------------------
		private void ExecuteZoomIn(object sender, EventArgs e)
		{
			// The handler's only work is SaveImageRowTag. Its update rule requires
			// GetFocusedImageRow to return a row.
			SaveImageRowTag();
		}	// ExecuteZoomIn

		///--------------------------------------------------------------------
		/// <summary>Menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateZoomInAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = GetFocusedImageRow() != null;
		}	// UpdateZoomInAction

		///--------------------------------------------------------------------
		/// <summary>Restore the image row tag.</summary>
		///--------------------------------------------------------------------
		private void ExecuteZoomOut(object sender, EventArgs e)
		{
			// The handler's only work is RestoreImageRowTag. Its update rule requires
			// GetTaggedImageRow to return a row, so the restore is offered only after a save.
			RestoreImageRowTag();
		}	// ExecuteZoomOut

		///--------------------------------------------------------------------
		/// <summary>Menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateZoomOutAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = GetTaggedImageRow() != null;
		}	// UpdateZoomOutAction

		///--------------------------------------------------------------------
		/// <summary>Copy image to clipboard.</summary>
		///--------------------------------------------------------------------
		private void ExecuteResetImage(object sender, EventArgs e)
		{
			// The handler's only work is CopyImageToClipboard. It is offered only while imageEdit
			// holds an image.
			CopyImageToClipboard();
		}	// ExecuteResetImage

		///--------------------------------------------------------------------
		/// <summary>Copy image menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateResetImageAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = imageEdit.Image != null;
		}	// UpdateResetImageAction

		///--------------------------------------------------------------------
		/// <summary>Paste image from clipboard.</summary>
		///--------------------------------------------------------------------
		private void ExecuteSaveImage(object sender, EventArgs e)
		{
			// The handler's only work is PasteImageFromClipboard. UpdatePasteImageAction gates it
			// on the clipboard content.
			PasteImageFromClipboard();
		}	// ExecuteSaveImage

		///--------------------------------------------------------------------
		/// <summary>Paste image menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdatePasteImageAction(object sender, System.EventArgs e)
		{
			// false is kept if the clipboard cannot be read, so a locked clipboard disables paste
			// instead of breaking the update pass.
			bool isEnabled = false;
			try
			{
				// Only image content counts. Text on the clipboard does not enable image paste.
				isEnabled = Clipboard.ContainsImage();
			}
			catch { }
			((Action) sender).Enabled = isEnabled;
		}	// UpdatePasteImageAction

		///--------------------------------------------------------------------
		/// <summary>Save image to file.</summary>
		///--------------------------------------------------------------------
		private void ExecutePasteImage(object sender, EventArgs e)
		{
			// The handler's only work is SaveImageToFile.
			SaveImageToFile();
		}	// ExecutePasteImage

		///--------------------------------------------------------------------
		/// <summary>Save image menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateCopyImageAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = imageEdit.Image != null;
		}	// UpdateCopyImageAction

		///--------------------------------------------------------------------
		/// <summary>Show image viewer.</summary>
		///--------------------------------------------------------------------
		private void ExecuteClearImage(object sender, EventArgs e)
		{
			// The handler's only work is ShowImageViewer.
			ShowImageViewer();
		}	// ExecuteClearImage

		///--------------------------------------------------------------------
		/// <summary>Show image viewer menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateClearImageAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = imageEdit.Image != null;
		}	// UpdateClearImageAction

		///--------------------------------------------------------------------
		/// <summary>Menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateExportImageAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = imageEdit.Image != null;
		}	// UpdateExportImageAction
		#endregion

		#region Permit and document GridView action handlers
		///--------------------------------------------------------------------
		/// <summary>Insert permit row.</summary>
		///--------------------------------------------------------------------
		private void InsertExtraRow(object sender, EventArgs e)
		{
			// The permit row is inserted through the XtraGrid helper. DisableFormParts can make
			// permitGrid ReadOnly.
			XtraGrid.InsertGridRow(permitGrid);
		}	// InsertExtraRow

		///--------------------------------------------------------------------
		/// <summary>Insert permit row menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableExtraInsertAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = true;
		}	// EnableExtraInsertAction

		///--------------------------------------------------------------------
		/// <summary>Delete permit row.</summary>
		///--------------------------------------------------------------------
		private void DeleteExtraRow(object sender, EventArgs e)
		{
			// Unlike the attribute and id grids, the permit grid uses XtraGrid.DeleteGridRow, not
			// the form's own DeleteGridRow.
			XtraGrid.DeleteGridRow(permitGrid);
		}	// DeleteExtraRow

		///--------------------------------------------------------------------
		/// <summary>Delete permit row menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateExtraFocusedRowAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = permitGrid.FocusedRowHandle >= 0;
		}	// UpdateExtraFocusedRowAction

		///--------------------------------------------------------------------
		/// <summary>Insert document row.</summary>
		///--------------------------------------------------------------------
		private void InsertSecondaryRow(object sender, EventArgs e)
		{
			// This inserts into docGrid. DisableFormParts locks it in the same group as permits.
			XtraGrid.InsertGridRow(docGrid);
		}	// InsertSecondaryRow

		///--------------------------------------------------------------------
		/// <summary>Insert document row menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableSecondaryInsertAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = true;
		}	// EnableSecondaryInsertAction

		///--------------------------------------------------------------------
		/// <summary>Delete document row.</summary>
		///--------------------------------------------------------------------
		private void DeleteSecondaryRow(object sender, EventArgs e)
		{
			// The document row is removed through the XtraGrid helper.
			XtraGrid.DeleteGridRow(docGrid);
		}	// DeleteSecondaryRow

		///--------------------------------------------------------------------
		/// <summary>Delete document row menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateSecondaryFocusedRowAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = docGrid.FocusedRowHandle >= 0;
		}	// UpdateSecondaryFocusedRowAction

		///--------------------------------------------------------------------
		/// <summary>Insert row.</summary>
		///--------------------------------------------------------------------
		private void InsertTertiaryRow(object sender, EventArgs e)
		{
			// This inserts into docGridView, the second document view on the permit tab.
			XtraGrid.InsertGridRow(docGridView);
		}	// InsertTertiaryRow

		///--------------------------------------------------------------------
		/// <summary>Insert row menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableTertiaryInsertAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = true;
		}	// EnableTertiaryInsertAction

		///--------------------------------------------------------------------
		/// <summary>Delete row.</summary>
		///--------------------------------------------------------------------
		private void DeleteTertiaryRow(object sender, EventArgs e)
		{
			// The row is removed from docGridView through the XtraGrid helper.
			XtraGrid.DeleteGridRow(docGridView);
		}	// DeleteTertiaryRow

		///--------------------------------------------------------------------
		/// <summary>Delete row menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateTertiaryFocusedRowAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = docGridView.FocusedRowHandle >= 0;
		}	// UpdateTertiaryFocusedRowAction
		#endregion

		#region Web link GridView action handlers
		///--------------------------------------------------------------------
		/// <summary>Insert web link handler.</summary>
		///--------------------------------------------------------------------
		private void InsertWebLinkRow(object sender, EventArgs e)
		{
            // This inserts an empty web link row. AddWebLinkFromFields uses the same insert and
            // then fills the row.
            XtraGrid.InsertGridRow(webLinkGrid);	   
        }	// InsertWebLinkRow

		///--------------------------------------------------------------------
		/// <summary>Insert web link menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableWebLinkInsertAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = true;
		}	// EnableWebLinkInsertAction

		///--------------------------------------------------------------------
		/// <summary>Add web link from the stored URL.</summary>
		///--------------------------------------------------------------------
		private void AddWebLinkFromFields(object sender, EventArgs e)
		{
            // Can't add an URL.
            if (filterText.Length == 0) return;
            // The row filled below is whichever row is focused after the insert. If that row is
            // not a CollObjectWebLinkTableRow, nothing is written.
            XtraGrid.InsertGridRow(webLinkGrid);

		    // Nothing to update.
            CollObjectWebLinkTableRow row =
                webLinkGrid.GetDataRow(webLinkGrid.FocusedRowHandle) as
                CollObjectWebLinkTableRow;
            if (row == null) return;

            // The description comes from lastFilterText and the address from filterText. For
            // example, a filterText of length zero never reaches this point because of the early
            // return.
            row.ValUrlDescr = lastFilterText;
            row.ValUrl = filterText;
        }	// AddWebLinkFromFields

		///--------------------------------------------------------------------
		/// <summary>Add web link menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableWebLinkFieldsAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = filterText.Length > 0;
		}	// EnableWebLinkFieldsAction

		///--------------------------------------------------------------------
		/// <summary>Web link delete menu handler.</summary>
		///--------------------------------------------------------------------
		private void DeleteWebLinkRow(object sender, EventArgs e)
		{
            // The focused web link row is removed through the XtraGrid helper.
            XtraGrid.DeleteGridRow(webLinkGrid);
        }	// DeleteWebLinkRow

		///--------------------------------------------------------------------
		/// <summary>Web link delete menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateWebLinkFocusedRowAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = webLinkGrid.FocusedRowHandle >= 0;
		}	// UpdateWebLinkFocusedRowAction
		#endregion

		#region Note GridView action handlers
		///--------------------------------------------------------------------
		/// <summary>Insert note row.</summary>
		///--------------------------------------------------------------------
		private void InsertNoteRow(object sender, EventArgs e)
		{
			// This inserts into extRelationGrid, which DisableFormParts locks with the permit
			// group.
			XtraGrid.InsertGridRow(extRelationGrid);
		}	// InsertNoteRow

		///--------------------------------------------------------------------
		/// <summary>Insert note row menu item update.</summary>
		///--------------------------------------------------------------------
		private void EnableNoteInsertAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = true;
		}	// EnableNoteInsertAction

		///--------------------------------------------------------------------
		/// <summary>Delete note row.</summary>
		///--------------------------------------------------------------------
		private void DeleteNoteRow(object sender, EventArgs e)
		{
			// The focused row of extRelationGrid is removed through the XtraGrid helper.
			XtraGrid.DeleteGridRow(extRelationGrid);
		}	// DeleteNoteRow

		///--------------------------------------------------------------------
		/// <summary>Delete note row menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateNoteFocusedRowAction(object sender, System.EventArgs e)
		{
			((Action) sender).Enabled = extRelationGrid.FocusedRowHandle >= 0;
		}	// UpdateNoteFocusedRowAction
		#endregion

		#region Menu action handlers
		///--------------------------------------------------------------------
		/// <summary>Open menu handler.</summary>
		///--------------------------------------------------------------------
		private void ShowRecentDropDown(object sender, EventArgs e)
		{
            // This opens the recent list attached to recentButton. Its update rule requires
            // recentAccessions to hold at least one entry.
            recentButton.ShowDropDown();
		}	// ShowRecentDropDown

		///--------------------------------------------------------------------
		/// <summary>Open menu item update.</summary>
		///--------------------------------------------------------------------
		private void UpdateRecentItemsAction(object sender, System.EventArgs e)
		{
            ((Action)sender).Enabled = recentAccessions.Count > 0;
        }	// UpdateRecentItemsAction

		///--------------------------------------------------------------------
		/// <summary>
		/// Collection object menu handler.
		/// </summary>
		///--------------------------------------------------------------------
		private void OpenRecentItem(object sender, ToolStripItemClickedEventArgs e)
		{
			// Menu entries whose Tag is not an MruItem are ignored, so clicks on other items in
			// the list do nothing.
			MruItem mruItem = e.ClickedItem.Tag as MruItem;
			if (mruItem == null) return;

			// NewRow creates a detached row that is never added to CollObject01View. It serves
			// only to carry the object id to LoadSelectedObject.
			CollObject01ViewRow filterRow =
				seekData.CollObject01View.NewRow();
			filterRow.ValObjectID = mruItem.Id;
			LoadSelectedObject(filterRow);
		}	// OpenRecentItem
		#endregion

        #endregion
    }	// CollForm
}	// WinApp.Forms
