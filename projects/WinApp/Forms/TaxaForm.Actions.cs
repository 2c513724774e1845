/*
 * Wires the taxon editor's toolbar actions to their handlers and keeps its panels laid out. Each
 * action has a click handler that delegates to a form method, and an update handler that
 * recomputes Enabled from role checks, the focused tree node or grid row, and whether
 * FloatingPanel or AdvancedSearch is showing. Splitter positions are stored as ratios of the form
 * size and reapplied by ApplySplitterLayout on resize and when the form is shown modally.
 * CanDeactivate guards closing, OK, Cancel and the close action by offering to discard unsaved
 * taxon changes. The form also joins name parts into a display name and saves the recent-taxon
 * list when deactivated.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Caltevan.Common;
using Caltevan.Data;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Pellavo.External;
using Action = Caltevan.Windows.Forms.Action;

namespace WinApp.Forms
{
	public partial class TaxaForm : ChildForm, ITaxaFormPopup
	{
		#region Name Formatting
		
		/// <summary>
		/// Joins the non-empty parts with single spaces, e.g. ("Rosa", "xalba", null, "") gives
		/// "Rosa ×alba". Genus and species must not be null because their Length is read, while
		/// subspecies and group may be null. An empty genus leaves a leading space, e.g. ("",
		/// "alba", ...) gives " alba".
		/// </summary>
		private string JoinNameParts(string genus, string species, string subspecies, string group)
		{
			string result = string.Empty;

			// A genus longer than two characters that starts with ×, + or - loses every one of
			// those characters, not only the first. For example, "×Abc" becomes "Abc" and "+A-bc"
			// becomes "Abc", while a short genus such as "×A" is kept.
			if (genus.Length > 2)
			{
				if ((genus.StartsWith("×")) || (genus.StartsWith("+")) || (genus.StartsWith("-")))
				{
					genus = genus.Replace("×", "").Replace("+", "").Replace("-", "");
				}
			}
			// Only the leading "x" in species becomes "×", so "xaxb" turns into "×axb".
			// The length test keeps Substring(1, 1) in range, and a following space, as in "x
			// alba", leaves the text as is.
			if (species.Length > 1 && species.StartsWith("x") && species.Substring(1, 1) != " ")
			{
				species = "×" + species.Substring(1);
			}
			
			if (!string.IsNullOrEmpty(genus))
			{
				result += genus;
			}

			if (!string.IsNullOrEmpty(species))
			{
				result = result + " " + species;
			}

			if (!string.IsNullOrEmpty(subspecies))
			{
				result = result + " " + subspecies;
			}

			if (!string.IsNullOrEmpty(group))
			{
				result = result + " " + group;
			}

			return result;
		}
		#endregion Name Formatting
		#region Taxa Form Popup

		public override void Deactivated()
		{
			try
			{
				// Saves the recent-taxon list as JSON in the usage state. Any failure is swallowed
				// so that base.Deactivated still runs.
				AppConfig.UsageState.MruTaxon = JsonHelper.Serialize(this.recentItems.List);
			}
			catch
			{
				// Ignore errors
			}
			base.Deactivated();
		}
		
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			// Layout runs only when the form becomes visible and enabled, not when it hides.
			if (!this.Visible || !this.Enabled)
			{
				return;
			}
			
			// FloatingPanel covers the content area plus the tab strip height, so it overlays the
			// whole tabbed region.
			this.FloatingPanel.Location = this.ContentPanel.Location;
			this.FloatingPanel.Size = new Size(this.ContentPanel.Width, this.ContentPanel.Height + this.MainTabs.Height);
			this.FloatingPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			// Places AdvancedSearch 1 pixel left of and 5 below the content area and makes it 6
			// shorter than that region. For example, content at (10,40) with height 300 and tabs
			// 25 gives (9,45) with height 319.
			this.AdvancedSearch.Location = this.ContentPanel.Location + new Size(-1, 5);
			this.AdvancedSearch.Height = this.ContentPanel.Height + this.MainTabs.Height - 6;
			
			if (this.Modal) ApplySplitterLayout();

			this.AttributeGrid.Focus();
		}
		
		protected override void OnResize(EventArgs e)
		{
			var dummy1 = this.AttributeGrid.Width;
			var dummy2 = this.AttributeGrid.RowHeaderWidth;

			var dummy3 = this.DetailsGrid.Width;
			var dummy4 = this.DetailsGrid.RowHeaderWidth;

			var dummy5 = this.FilterGrid.Width;
			var dummy6 = this.FilterGrid.RowHeaderWidth;

			var dummy7 = this.SummaryGrid.Width;
			var dummy8 = this.SummaryGrid.RowHeaderWidth;

			base.OnResize(e);

			// Processes pending window messages so the base resize has taken effect before the
			// stored ratios are applied.
			Application.DoEvents();

			if (this.Visible) ApplySplitterLayout();
		}
		
		private void OnSplitXMoved(object sender, SplitterEventArgs e)
		{
			// Stores the share of the form width to the right of the splitter. With Width 1000 and
			// SplitX 700 the ratio is 0.3, and ApplySplitterLayout later sets HeaderContainer to
			// 300.
			this.splitRatioTertiary = (float)(this.Width - e.SplitX) / this.Width;
		}

		private void OnSplitYMoved(object sender, SplitterEventArgs e)
		{
			// Stores the share of the form height below the splitter, which ApplySplitterLayout
			// turns into FooterPanel.Height.
			this.splitRatioQuaternary = (float)(this.Height - e.SplitY) / this.Height;
		}

		private void ApplySplitterLayout()
		{
			// A minimized or zero-width form would yield zero-sized panels, so the layout is left
			// untouched.
			if (this.WindowStateMain == FormWindowState.Minimized || this.Width == 0)
			{
				return;
			}

			// A ratio of 0 means none was recorded, so the panel keeps its current size.
			if (this.splitRatioMain != 0) this.TopPanel.Width = (int)(this.splitRatioMain * this.Width);
			if (this.splitRatioSecondary != 0) this.FilterContentPanel.Width = (int)(this.splitRatioSecondary * this.Width);
			if (this.splitRatioTertiary != 0) this.HeaderContainer.Width = (int)(this.splitRatioTertiary * this.Width);
			if (this.splitRatioQuaternary != 0) this.FooterPanel.Height = (int)(this.splitRatioQuaternary * this.Height);

			// Resizes NoteInputEdit from FilterEdit using the factor 0.63 and the value 3, then
			// aligns the code caption one pixel left of FilterEdit.
			Utility.SetControlWidth(this.NoteInputEdit, this.FilterEdit, 0.63f, 3);
			this.CodeCaption.Left = this.FilterEdit.Left - 1;
		}

		/// <summary>
		/// Returns true to let the caller proceed. It returns true at once when confirmation is
		/// off, the user lacks New access, the form is loading, IsDirty is set, or the rules report
		/// no changes after pending edits end. Otherwise it asks the user before discarding
		/// anything.
		/// </summary>
		public override bool CanDeactivate()
		{
			if (AppConfig.GlobalOptions.ConfirmUnsaved == false) return true;
			if (UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.New) == false) return true;

			if (this.IsLoading || this.IsDirty) return true;
			// Pending edits in the bound controls are committed first, so HasChanges also sees
			// values still being typed.
			Utility.EndCurrentEdits(this, this.Components, this.TaxonData);
			if (this.taxonRules.HasChanges(this.TaxonData) == false) return true;

			using (MsgForm form = new MsgForm())
			{
				form.ShowIcon = MessageBoxIcon.Question;
				form.ShowMsg = Strings.NOTSAVED;
				form.ShowDesc = Strings.NOTSAVEDMSG;
				form.ShowDescBackColor = SystemColors.Info;
				form.ShowButtons = MessageBoxButtons.OKCancel;
				// Any result other than No returns false and keeps the current data. Only No falls
				// through to the discard steps below.
				if (form.ShowDialog(this) != DialogResult.No) return false;

				Application.DoEvents();
			}

			try
			{
				// A failed RejectChanges is swallowed so that the reset steps below still run.
				this.TaxonData.RejectChanges();
			}
			catch
			{
				// Ignore errors
			}

			// After discarding, the data is prepared again and the search panel, image preview,
			// reference counts and message area are reset.
			this.taxonRules.PrepareData(this.TaxonData, false);
			HideSearchPanel(true);
			ShowImagePreview(-1);
			ResetRefCounts();
			ShowMessage();

			return true;
		}

		protected void DisableFormParts()
		{
			// Restrictions apply only to a user with New access but without Delete access. For
			// such a user, each section is locked when they also hold View rights on Caption plus
			// that section's suffix, e.g. Caption + "TaxonMain".
			var master = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.New) && !UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.Delete);

			// Main
			var disabled = master && UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption + "TaxonMain", AccessLevel.View) ? 1 : 0;
			this.DetailsHeader.Enabled = disabled == 0;
			this.DetailsGrid.OptionsBehavior.Editable = disabled == 0;
			this.GeneralHeader.Enabled = disabled == 0;
			this.SynonymGridView.OptionsBehavior.Editable = disabled == 0;
			this.EventRefHeader.Enabled = disabled == 0;
			this.EventRefGridView.OptionsBehavior.Editable = disabled == 0;

			disabled = master && UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption + "TaxonNames", AccessLevel.View) ? 1 : 0;
			this.ResultsHeader.Enabled = disabled == 0;
			this.SearchHeader.Enabled = disabled == 0;
			this.TaxaTree.OptionsBehavior.Editable = disabled == 0;
			this.AttributeGrid.OptionsBehavior.Editable = disabled == 0;
			this.MapHeader.Enabled = disabled == 0;
			this.ResultsGridView.OptionsBehavior.Editable = disabled == 0;
			this.EventGridView.OptionsBehavior.Editable = disabled == 0;

			disabled = master && UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption + "TaxonAttributes", AccessLevel.View) ? 1 : 0;
			this.FilterHeader.Enabled = disabled == 0;
			this.FilterGrid.OptionsBehavior.Editable = disabled == 0;

			disabled = master && UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption + "TaxonWords", AccessLevel.View) ? 1 : 0;
			this.SummaryHeader.Enabled = disabled == 0;
			this.TypeHeader.Enabled = disabled == 0;
			this.SummaryGrid.OptionsBehavior.Editable = disabled == 0;

			// This group sets ReadOnly on its grid views rather than Editable, so the grids stay
			// navigable when locked.
			disabled = master && UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption + "TaxonLinkControl", AccessLevel.View) ? 1 : 0;
			this.ViewHeader.Enabled = disabled == 0;
			this.ViewGridView.OptionsBehavior.ReadOnly = (disabled != 0);
			this.LowerHeader.Enabled = disabled == 0;
			this.LowerGridView.OptionsBehavior.ReadOnly = disabled != 0;
			this.LowerTargetHeader.Enabled = disabled == 0;
			this.LowerTargetGridView.OptionsBehavior.ReadOnly = disabled != 0;
		}

		protected bool HasDisabledDetails()
		{
			// Uses the details grid's Editable flag, set by DisableFormParts, as the sign that the
			// main section is locked.
			return this.DetailsGrid.OptionsBehavior.Editable == false;
		}
		#endregion Taxa Form Popup
		#region Toolbar

		private void HandleSearchClicked(object sender, EventArgs e)
		{
			RunSearch(null);
		}

		private void ShowEditPanel(object sender, EventArgs e)
		{
			this.FloatingPanel.Visible = false;
			this.AdvancedSearch.Visible = true;
		}

		private void OnCancelEdit(object sender, EventArgs e)
		{
			ToggleSearchPanel();
		}

		private void UpdateFilterToggleState(object sender, EventArgs e)
		{
			var tool = (Action)sender;
			// The toggle needs at least one listed row and a hidden advanced search. Its checked
			// state mirrors FloatingPanel visibility.
			var enabled = this.AttributeListView.DataRowCount > 0 && this.AdvancedSearch.Visible == false;
			tool.Enabled = enabled;
			tool.Checked = this.FloatingPanel.Visible;
		}

		private void MoveToPreviousRow(object sender, EventArgs e)
		{
			MoveFocusedRow(-1);
		}

		private void UpdateMovePreviousState(object sender, EventArgs e)
		{
			// Moving needs at least two rows and neither overlay showing.
			var enabled = this.AttributeListView.DataRowCount > 1 && this.AdvancedSearch.Visible == false && this.FloatingPanel.Visible == false;
			((Action)sender).Enabled = enabled;
		}

		private void MoveToNextRow(object sender, EventArgs e)
		{
			MoveFocusedRow(1);
		}

		private void UpdateMoveNextState(object sender, EventArgs e)
		{
			var enabled = this.AttributeListView.DataRowCount > 1 && this.AdvancedSearch.Visible == false && this.FloatingPanel.Visible == false;
			((Action)sender).Enabled = enabled;
		}

		private void HandleCloseRequest(object sender, EventArgs e)
		{
			// With advanced search open, this clears its conditions and leaves the data in place.
			// Otherwise the views reset only after CanDeactivate allows it.
			if (this.AdvancedSearch.Visible)
			{
				ClearQueryConditions();
				return;
			}
			if (CanDeactivate() == false) return;
			ResetDataViews();
		}

		private void EnableActionUnconditionally(object sender, EventArgs e)
		{
			((Action)sender).Enabled = true;
		}

		private void OnCopyRequested(object sender, EventArgs e)
		{
			SaveTaxon();
		}

		private void UpdateEditAccessState(object sender, EventArgs e)
		{
			var enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.New);
			((Action)sender).Enabled = enabled;
		}

		private void OnReloadRequested(object sender, EventArgs e)
		{
			DeleteTaxon();
		}
		
		private void UpdateDeleteAccessState(object sender, EventArgs e)
		{
			var enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.Delete);
			// Only the first taxon row is checked. HasVersion(Original) is false for a row that
			// was added and never accepted, so the action stays off for unsaved new taxa.
			var row = this.TaxonData.TaxonTable.Count > 0 ? this.TaxonData.TaxonTable[0] : null;
			var hasRow = row != null && row.HasVersion(DataRowVersion.Original);
			((Action)sender).Enabled = hasRow && enabled;
		}

		private void OnDeleteRequested(object sender, EventArgs e)
		{
			SaveChanges();
		}

		private void UpdateAdminAccessState(object sender, EventArgs e)
		{
			var enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.Admin);
			((Action)sender).Enabled = enabled;
		}

		private void OnMultiUpdateClicked(object sender, EventArgs e)
		{
			ShowForMultiUpdate();
		}

		private void OnImportRequested(object sender, EventArgs e)
		{
			RevertChanges();
		}

		private void UpdateIdleState(object sender, EventArgs e)
		{
			var enabled = !this.AdvancedSearch.Visible && !this.FloatingPanel.Visible;
			((Action)sender).Enabled = enabled;
		}

		private void OnExportRequested(object sender, EventArgs e)
		{
			CreateTaxonCopy();
		}

		private void UpdateSaveAccessState(object sender, EventArgs e)
		{
			var enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.New);
			var row = this.TaxonData.TaxonTable.Count > 0 ? this.TaxonData.TaxonTable[0] : null;
			// Additionally requires the floating list to be hidden and the details section to be
			// editable.
			var valid = row != null && row.HasVersion(DataRowVersion.Original) && !this.FloatingPanel.Visible && !HasDisabledDetails();
			((Action)sender).Enabled = enabled & valid;
		}

		private void UpdateHasContentState(object sender, EventArgs e)
		{
			// Enables when the visible surface has content: the floating list when shown,
			// otherwise the selected tab's tree or grid. On the extras tab, any of its three grids
			// having rows is enough.
			var enabled = false;
			if (this.FloatingPanel.Visible && this.AttributeListView.DataRowCount > 0)
			{
				enabled = true;
			}
			else if (this.MainTabs.SelectedTabPage.Equals(this.DetailsTab) && this.TaxaTree.Nodes.Count > 0)
			{
				enabled = true;
			}
			else if (this.MainTabs.SelectedTabPage.Equals(this.SynonymsTab) && this.HistoryGridView.RowCount > 0)
			{
				enabled = true;
			}
			else if (this.MainTabs.SelectedTabPage.Equals(this.ImagesTab) && this.CardGridView.RowCount > 0)
			{
				enabled = true;
			}
			else if (this.MainTabs.SelectedTabPage.Equals(this.ExtrasTab))
			{
				if (this.ViewGridView.RowCount > 0 || this.LowerGridView.RowCount > 0 || this.LowerTargetGridView.RowCount > 0)
				{
					enabled = true;
				}
			}
			((Action)sender).Enabled = enabled;
		}

		private void OnColumnChooserClicked(object sender, EventArgs e)
		{
			// The layout key is built from the form type and view names, so the chosen columns are
			// stored per form and view.
			var layoutKey = Utility.CreateLayoutKey(this.GetType().Name, this.AttributeListView.Name, null, null, null);
			GridColumnChooser.ShowColumnChooser(this.AttributeListView, layoutKey);
		}
		
		private void UpdateEditModeAccessState(object sender, EventArgs e)
		{
			var enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.Admin);
			var valid = this.FloatingPanel.Visible && this.AdvancedSearch.Visible == false;
			((Action)sender).Enabled = enabled && valid;
		}

		private void OnAddNodeBefore(object sender, EventArgs e)
		{
			AddTaxonName(0);
		}

		private void UpdateFocusedNodeState(object sender, EventArgs e)
		{
			var enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.New);
			TreeListNode node = this.TaxaTree.FocusedNode;
			var focused = node != null;
			((Action)sender).Enabled = enabled & focused;
		}

		private void OnEditNode(object sender, EventArgs e)
		{
			SwapPreferredName();
		}

		private void UpdateNameStatusState(object sender, EventArgs e)
		{
			var enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.New);
			var focused = false;
			TreeListNode node = this.TaxaTree.FocusedNode;
			// Enabled only on a focused leaf whose name status is not 0.
			if (node != null && !node.HasChildren)
			{
				TaxonNameTableRow nameRow = (TaxonNameTableRow)((DataRowView)this.TaxaTree.GetDataRecordByNode(node)).Row;
				if (nameRow != null && !nameRow.ValNameStatus.Equals(0))
				{
					focused = true;
				}
			}
			// A tree holding just one childless root node disables it, whatever is focused.
			if (this.TaxaTree.Nodes.Count == 1 && !this.TaxaTree.Nodes[0].HasChildren)
			{
				focused = false;
			}
			((Action)sender).Enabled = enabled & focused;
		}

		private void OnDeleteNode(object sender, EventArgs e)
		{
			CopyTaxonName();
		}

		private void OnAddNodeAfter(object sender, EventArgs e)
		{
			AddTaxonName(1);
		}

		private void UpdateRootNodeState(object sender, EventArgs e)
		{
			var enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.New);
			var focused = true;
			TreeListNode node = this.TaxaTree.FocusedNode;
			// Enabled only when the focused node is a top-level node. No focus also disables it.
			if (node == null || node != null && node.ParentNode != null)
			{
				focused = false;
			}
			((Action)sender).Enabled = enabled & focused;
		}

		private void UpdateNestedNodeState(object sender, EventArgs e)
		{
			var enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.New);
			var focused = false;
			TreeListNode node = this.TaxaTree.FocusedNode;
			// Enabled only for nodes below the top level.
			if (node != null && node.Level > 0)
			{
				focused = true;
			}
			((Action)sender).Enabled = enabled & focused;
		}

		private void OnMoveNode(object sender, EventArgs e)
		{
			DeleteTaxonName();
		}

		private void UpdateLeafNodeState(object sender, EventArgs e)
		{
			var enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.New);
			var focused = false;
			TreeListNode node = this.TaxaTree.FocusedNode;
			if (node != null && !node.HasChildren)
			{
				focused = true;
			}
			// As in UpdateNameStatusState, a lone childless root disables the action.
			if (this.TaxaTree.Nodes.Count == 1 && !this.TaxaTree.Nodes[0].HasChildren)
			{
				focused = false;
			}
			((Action)sender).Enabled = enabled & focused;
		}

		private void OnInsertAttributeRow(object sender, EventArgs e)
		{
			XtraGrid.InsertGridRow(this.SynonymGridView);
		}

		private void EnableAttributeInsert(object sender, EventArgs e)
		{
			((Action)sender).Enabled = true;
		}

		private void OnSyncAttributeRows(object sender, EventArgs e)
		{
			// Adds one attribute row for each column in ParentBindingSource that has no attribute
			// row yet. IDs are compared as strings, and existing rows are skipped, so a second run
			// adds nothing.
			var rows = this.TaxonData.TaxonAttrTable;

			foreach (var row1 in this.ParentBindingSource)
			{
				var row = (DataColumnTableRow)((DataRowView)row1).Row;
				if (DataTableRules.FindRowByField(rows, rows.ColColumnID, Field.ToString(row.ValColumnID)) == null)
				{
					var newRow = rows.NewRow();
					newRow.ValColumnID = row.ValColumnID;
					rows.AddRow(newRow);
				}
			}

			// Focuses the first attribute row afterwards so the user can start editing at the top.
			this.SynonymGridView.FocusedRowHandle = 0;
			this.SynonymGridView.Focus();
		}

		private void OnDeleteAttributeRow(object sender, EventArgs e)
		{
			XtraGrid.DeleteGridRow(this.SynonymGridView);
		}
		
		private void UpdateAttributeDeleteState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.SynonymGridView.FocusedRowHandle >= 0;
		}

		private void OnInsertSecondaryGridRow(object sender, EventArgs e)
		{
			XtraGrid.InsertGridRow(this.ResultsGridView);
		}

		private void EnableSecondaryInsert(object sender, EventArgs e)
		{
			((Action)sender).Enabled = true;
		}

		private void OnDeleteSecondaryGridRow(object sender, EventArgs e)
		{
			XtraGrid.DeleteGridRow(this.ResultsGridView);
		}

		private void UpdateSecondaryDeleteState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.ResultsGridView.FocusedRowHandle >= 0;
		}

		private void OnInsertTertiaryGridRow(object sender, EventArgs e)
		{
			XtraGrid.InsertGridRow(this.EventRefGridView);
		}

		private void EnableTertiaryInsert(object sender, EventArgs e)
		{
			((Action)sender).Enabled = true;
		}

		private void OnDeleteTertiaryGridRow(object sender, EventArgs e)
		{
			XtraGrid.DeleteGridRow(this.EventRefGridView);
		}

		private void UpdateTertiaryDeleteState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.EventRefGridView.FocusedRowHandle >= 0;
		}

		private void OnInsertNameGridRow(object sender, EventArgs e)
		{
			XtraGrid.InsertGridRow(this.ViewGridView);
		}

		private void UpdateNameFocusState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.ViewGridView.FocusedRowHandle >= 0;
		}

		private void OnInsertSynonymRow(object sender, EventArgs e)
		{
			XtraGrid.InsertGridRow(this.LowerGridView);
		}

		private void EnableSynonymInsert(object sender, EventArgs e)
		{
			((Action)sender).Enabled = true;
		}

		private void UpdateHasTextState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.currentSort.Length > 0;
		}

		private void OnDeleteSynonymRow(object sender, EventArgs e)
		{
			XtraGrid.DeleteGridRow(this.LowerGridView);
		}

		private void UpdateSynonymDeleteState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.LowerGridView.FocusedRowHandle >= 0;
		}

		private void OnAttachImage(object sender, EventArgs e)
		{
			AddImagesFromFiles();
		}

		private void OnDetachImage(object sender, EventArgs e)
		{
			AddImageFromWeb();
		}

		private void EnableImageAction(object sender, EventArgs e)
		{
			((Action)sender).Enabled = true;
		}

		private void OnSaveImage(object sender, EventArgs e)
		{
			DeleteFocusedRow();
		}

		private void UpdateRecordDeleteState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.CardGridView.FocusedRowHandle >= 0;
		}

		private void OnRotateImageRight(object sender, EventArgs e)
		{
			RotateImage(RotateFlipType.Rotate90FlipNone);
		}

		private void UpdateHasImageState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.PhotoEditor.Image != null;
		}

		private void OnRotateImageLeft(object sender, EventArgs e)
		{
			RotateImage(RotateFlipType.Rotate270FlipNone);
		}

		private void UpdateHasImageRotateState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.PhotoEditor.Image != null;
		}

		private void OnImportImage(object sender, EventArgs e)
		{
			SaveRowState();
		}

		private void UpdateHasSourceState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = GetFocusedImageRow() != null;
		}

		private void OnExportImage(object sender, EventArgs e)
		{
			RestoreRowState();
		}

		private void UpdateHasExportSourceState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = HasSavedRowState() != null;
		}

		private void UpdateHasImageSaveState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.PhotoEditor.Image != null;
		}

		private void OnPasteFromClipboard(object sender, EventArgs e)
		{
			PasteImageFromClipboard();
		}

		private void UpdateClipboardHasImageState(object sender, EventArgs e)
		{
			var hasImage = false;
			try
			{
				// Errors while reading the clipboard are swallowed, which leaves the action
				// disabled.
				hasImage = Clipboard.ContainsImage();
			}
			catch
			{
				// Ignore errors
			}
			((Action)sender).Enabled = hasImage;
		}

		private void OnCopyImage(object sender, EventArgs e)
		{
			SaveImageAs();
		}

		private void OnResetImage(object sender, EventArgs e)
		{
			OpenImageViewer();
		}

		private void UpdateHasImageResetState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.PhotoEditor.Image != null;
		}

		private void UpdateImageButtonState(object sender, EventArgs e)
		{
			var imageRow = GetCurrentImageRow();
			// Button index 1 of the lookup editor is enabled only when the current image row
			// exists and has an object ID.
			this.EventLookupItem.Buttons[1].Enabled = imageRow != null && Field.HasValue(imageRow.ValObjectID);
		}

		private void OnShowMruDropDown(object sender, EventArgs e)
		{
			this.MenuPhotoItem.ShowDropDown();
		}

		private void UpdateMruHasItemsState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.recentItems.Count > 0;
		}

		private void OnMruItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Items whose Tag is not an MruItem are ignored.
			var mru = e.ClickedItem.Tag as MruItem;
			if (mru == null) return;

			// The new view row is created only to carry the taxon ID into LoadTaxonDetails and is
			// not added to the table.
			Taxon01ViewRow tnRow = this.TaxonSeekData.Taxon01View.NewRow();
			tnRow.ValTaxonID = mru.Id;
			LoadTaxonDetails(tnRow);
		}

		private void OnOkClicked(object sender, EventArgs e)
		{
			if (CanDeactivate() == false) return;
			
			// On a modal form, setting DialogResult closes it. This happens only after
			// CanDeactivate allows leaving.
			this.DialogResult = DialogResult.OK;
		}

		private void UpdateCurrentRowState(object sender, EventArgs e)
		{
			var row = CurrentRow();
			// && binds tighter than ||. The action is enabled for a saved current row, or in
			// read-only mode when at least one list row is selected.
			var enabled = row != null && row.HasVersion(DataRowVersion.Original) || this.IsReadOnly && this.AttributeListView.SelectedRowsCount > 0;

			((Action)sender).Enabled = enabled;
		}

		private void OnCancelClicked(object sender, EventArgs e)
		{
			if (CanDeactivate() == false) return;
			
			// Cancel uses the same unsaved-changes check as OK before closing the dialog.
			this.DialogResult = DialogResult.Cancel;
		}

		private void EnableSimpleAction(object sender, EventArgs e)
		{
			((Action)sender).Enabled = true;
		}

		private void OnInsertCommentRow(object sender, EventArgs e)
		{
			XtraGrid.InsertGridRow(this.LowerTargetGridView);
		}

		private void EnableCommentInsert(object sender, EventArgs e)
		{
			((Action)sender).Enabled = true;
		}
		
		private void OnDeleteCommentRow(object sender, EventArgs e)
		{
			XtraGrid.DeleteGridRow(this.LowerTargetGridView);
		}

		private void UpdateCommentDeleteState(object sender, EventArgs e)
		{
			((Action)sender).Enabled = this.LowerTargetGridView.FocusedRowHandle >= 0;
		}

		private void UpdateHasNameState(object sender, EventArgs e)
		{
			var renameOk = false;
			var nameRow = GetCurrentNameRow();
			if (nameRow != null)
			{
				// Enabled when the current name row has a taxon name or group ID, or when the note
				// input holds text. The floating list must be hidden in every case.
				if (Field.HasValue(nameRow.ValTaxonName) || Field.HasValue(nameRow.ValGroupID))
				{
					renameOk = true;
				}
			}
			if (Field.ToString(this.NoteInputEdit.Text).Length > 0)
			{
				renameOk = true;
			}
			((Action)sender).Enabled = renameOk && this.FloatingPanel.Visible == false;
		}

		private void OnPrintClicked(object sender, EventArgs e)
		{
			try
			{
				// The UI thread processes pending messages and then blocks for one second before
				// printing. Any failure is logged and shown in the form's message panel.
				Application.DoEvents();
				Thread.Sleep(1000); //Wait for application to become responsive
				new PrintForm().Print(this.ActionRefreshGeneral.Text, true, this);
			}
			catch (Exception ex)
			{
				Logger.LogError(ex);
				ShowMessage(PanelMessageType.Error, Strings.PRINTERROR, ex.ToString());
			}	
		}
		#endregion Toolbar
	}
}
