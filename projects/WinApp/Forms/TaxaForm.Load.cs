/*
 * Prepares the taxa form when it loads and handles its smaller events. OnLoad does the setup only
 * when the shared static code dataset differs from the one the form already holds. It binds data,
 * shows or hides rows and search conditions by naming mode and licensed modules, sets filters and
 * sorts on binding sources, fills combos, links advanced-search conditions to lookup sources,
 * restores the grid layout and then focuses the key row. ConfigColl and ConfigCodeLists set the
 * collection-specific filters. Popup mode returns the selected rows, and the external-name lookup
 * updates or adds rows in TaxonData.TaxonNameTable from results the user picks in a dialog.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using Pellavo.Data.Common;
using Pellavo.External;
using Pellavo.Data.Rules;
using QueryBuilder.Common;
using QueryBuilder.Windows;
using Caltevan.XtraEditors;
using Caltevan.Common;

using DataRow = System.Data.DataRow;
using DataTable = System.Data.DataTable;
using DataView = System.Data.DataView;
using DataViewRowState = System.Data.DataViewRowState;
using Field = Caltevan.Data.Rules.Field;
using DataTableRules = Caltevan.Data.Rules.DataTableRules;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;

namespace WinApp.Forms {
	public partial class TaxaForm : Caltevan.Windows.Forms.ChildForm, ITaxaFormPopup {

		protected override void OnLoad(System.EventArgs e) {
			base.OnLoad(e);

			// When the form already holds the current shared code set, all setup has run before.
			// Only the key row is refocused, which also stops the RowChanged handler below from
			// being attached a second time.
			if (CodeData == Pellavo.Data.Rules.StaticDataSet.Code) { FocusDataKeyRow(); return; }
			// This is assigned before the rest of the setup so that the next load with the same
			// set takes the early return above.
			CodeData = Pellavo.Data.Rules.StaticDataSet.Code;

			codeRules.FillTaxGroup(CodeData);
			Caltevan.Windows.Forms.DataBinding.RebindBindingSource(Components, CodeData);
			// OnRestrictionRowChanged then runs on every row change in the restriction table for
			// as long as the form holds this set.
			CodeData.RestrictionTable.RowChanged += new DataRowChangeEventHandler(OnRestrictionRowChanged);

			FloatingPanel.Parent = this;
			AdvancedSearch.Parent = this;

			lblHeading.Text = Text;
			// The sub-heading text is used as a format string, with {0} replaced by the lowercased
			// caption. For example, "Search {0}" with caption "Taxa" becomes "Search taxa".
			lblSubHeading.Text = String.Format(lblSubHeading.Text, Text.ToLower());

			taxonRules.PrepareData(TaxonData, true);

			// The grids and tree are initialized now so that the layout restore and column setup
			// later in OnLoad act on views that are already built.
			ReloadRefCountRows();
			AttributeListView.GridControl.ForceInitialize();
			TaxaTree.ForceInitialize();
			EventGridView.GridControl.ForceInitialize();
			SummaryFirstRow.Properties.ReadOnly = true;

			// The naming mode is read once, and every row visibility and condition status below
			// depends on it.
			Pellavo.Data.Rules.NomenclType nomType = SysConfig.Value.NomenclType;

			// This only widens EventRefMultiRow below. It is true when the special config setting
			// named by this lookup key is on in the database settings.
			bool showLandscapeLink = Pellavo.Data.Rules.DbSysConfig.UseSpecialConfig(Pellavo.Data.Rules.DbConfig.DbSettings, StringLookup.ai(1132340417));

			// Visible only when the Nursery module flag is set and the naming mode is Botanical;
			// either condition alone hides the row.
			EventNoteCategoryRow.Visible = ((SysConfig.Value.Modules & Pellavo.Data.Rules.SysConfig.Module.Nursery) == Pellavo.Data.Rules.SysConfig.Module.Nursery && nomType == NomenclType.Botanical);
			// Most rows are Botanical-only. EventEndRow is the only one of them that shows in
			// Zoological mode and hides in Botanical mode.
			EventLanguageRow.Visible = nomType == NomenclType.Botanical;
			MultiStatusRow.Visible = (nomType == NomenclType.Botanical);
			EventEndRow.Visible = nomType == NomenclType.Zoological;
			MultiOwnerRow.Visible = (nomType == NomenclType.Botanical);
			// Shown with the Map module or the special landscape config, but in both cases only in
			// Botanical mode.
			EventRefMultiRow.Visible = ((SysConfig.Value.Modules & SysConfig.Module.Map) == SysConfig.Module.Map || showLandscapeLink) && nomType == NomenclType.Botanical;
			MultiDateRow.Visible = (nomType == NomenclType.Botanical);
			EventRefNoteRow.Visible = (nomType == NomenclType.Botanical);
			ExtraInfoRow.Visible = (nomType == NomenclType.Botanical);

			// Advanced-search conditions mirror the row visibility, and a Hidden condition is left
			// out of the search UI. The sort and lower-year conditions need the Map module alone
			// and do not accept the landscape config.
			EventLanguageCondition.Status = (nomType == NomenclType.Botanical ? ConditionStatus.VisibleEnabled : ConditionStatus.Hidden);
			EventRankCondition.Status = ((SysConfig.Value.Modules & SysConfig.Module.Nursery) == SysConfig.Module.Nursery && nomType == NomenclType.Botanical ? ConditionStatus.VisibleEnabled : ConditionStatus.Hidden);
			EventCodeCondition.Status = ((SysConfig.Value.Modules & SysConfig.Module.Nursery) == SysConfig.Module.Nursery && nomType == NomenclType.Botanical ? ConditionStatus.VisibleEnabled : ConditionStatus.Hidden);
			AuthorCondition.Status = (nomType == NomenclType.Botanical ? ConditionStatus.VisibleEnabled : ConditionStatus.Hidden);
			// EventNoteCondition is the only condition here that is enabled in Zoological mode.
			EventNoteCondition.Status = (nomType == NomenclType.Zoological ? ConditionStatus.VisibleEnabled : ConditionStatus.Hidden);
			YearCondition.Status = (nomType == NomenclType.Botanical ? ConditionStatus.VisibleEnabled : ConditionStatus.Hidden);
			EventRefLowerRankCondition.Status = (nomType == NomenclType.Botanical ? ConditionStatus.VisibleEnabled : ConditionStatus.Hidden);
			EventRefSortCondition.Status = ((SysConfig.Value.Modules & SysConfig.Module.Map) == SysConfig.Module.Map && nomType == NomenclType.Botanical ? ConditionStatus.VisibleEnabled : ConditionStatus.Hidden);
			EventRefLowerYearCondition.Status = ((SysConfig.Value.Modules & SysConfig.Module.Map) == SysConfig.Module.Map && nomType == NomenclType.Botanical ? ConditionStatus.VisibleEnabled : ConditionStatus.Hidden);
			NoteCondition.Status = (nomType == NomenclType.Botanical ? ConditionStatus.VisibleEnabled : ConditionStatus.Hidden);
			StatusCondition.Status = (nomType == NomenclType.Botanical ? ConditionStatus.VisibleEnabled : ConditionStatus.Hidden);
			EventRefFilterCondition.Status = (nomType == NomenclType.Botanical ? ConditionStatus.VisibleEnabled : ConditionStatus.Hidden);

			// The filter is built as "column=value" from the enum's integer value, so the parent
			// list shows only attribute columns of the Taxon type, in their sort sequence.
			ParentBindingSource.Filter = CodeData.DataColumnTable.ColAttributeType.ColumnName + "=" + ((int)Pellavo.Data.Rules.AttributeType.Taxon).ToString();
			ParentBindingSource.Sort = CodeData.DataColumnTable.ColSortSeq.ColumnName;

			// These three sources use the same filter, keeping only ranks at the Species rank
			// level, ordered by rank sort sequence.
			LocateBindingSource.Filter = CodeData.TaxRankTable.ColRankLevel.ColumnName + "=" + ((int)Pellavo.Data.Rules.TaxRankType.Species).ToString();
			LocateBindingSource.Sort = CodeData.TaxRankTable.ColSortseq.ColumnName;
			HistoryBindingSource.Filter = CodeData.TaxRankTable.ColRankLevel.ColumnName + "=" + ((int)Pellavo.Data.Rules.TaxRankType.Species).ToString();
			HistoryBindingSource.Sort = CodeData.TaxRankTable.ColSortseq.ColumnName;
			EventRefBindingSource.Filter = CodeData.TaxRankTable.ColRankLevel.ColumnName + "=" + ((int)Pellavo.Data.Rules.TaxRankType.Species).ToString();
			EventRefBindingSource.Sort = CodeData.TaxRankTable.ColSortseq.ColumnName;
			FilterSourceBindingSource.Sort = CodeData.TaxGroup02View.ColGroupNameEx.ColumnName;
			// Events are grouped by kind, with the highest event ID first inside each kind.
			EventSourceBindingSource.Sort = EventData.CollEventTable.ColEventKind.ColumnName + ", " + EventData.CollEventTable.ColEventID.ColumnName + " DESC";

			// Images are ordered by status type and then by image ID.
			DetailBindingSource.Sort = TaxonData.ImageTable.ColStatusType.ColumnName + ", " + TaxonData.ImageTable.ColImageID.ColumnName;

			///Fill combos
			Utility.FillEnumComboBox<GroupStatusType>(EventImageItem, true);
			Utility.FillEnumComboBox<NameStatusType>(IconComboItem, true);
			Utility.FillEnumComboBox<ParentSexType>(ImageComboItem, true);
			Utility.FillEnumComboBox<MegaPixType>(ImageComboEdit, true);
			Utility.FillEnumComboBox<QRCodeType>(LowerImageComboItem, true);

			// Both combos take their items from the restriction table, with the ID as value, the
			// name as text and the block type column as well.
			Utility.FillImageComboBoxEx(EventCodeImageItem, CodeData.RestrictionTable, CodeData.RestrictionTable.ColRestrictID, CodeData.RestrictionTable.ColRestrictName, CodeData.RestrictionTable.ColBlockType);
			Utility.FillImageComboBoxEx(EventRefImageEdit, CodeData.RestrictionTable, CodeData.RestrictionTable.ColRestrictID, CodeData.RestrictionTable.ColRestrictName, CodeData.RestrictionTable.ColBlockType);

			// The stored option is cast to int to serve as the combo's edit value.
			ImageComboEdit.EditValue = (int)AppConfig.GlobalOptions.MaxImageRes;

			FillStatusCombo();

			///Attach data to conditions dropdown lists
			foreach (QbCondition qbc in AdvancedSearch.Conditions) {

				// Each condition gets the provider type of the current database connection.
				qbc.DataProviderType = Pellavo.Data.Rules.DbConfig.DbSettings.ConnType;

				///Don't consider built-in combos
				if (qbc.LookupDataName.Length > 0) {
					// A condition with a lookup name is bound to a prepared binding source when
					// the name matches one of the lookup keys. Filters that ConfigCodeLists sets
					// later still apply, because the source objects themselves are assigned. An
					// unmatched name falls back to the CodeData table of that name, which is null
					// when no such table exists.
					if (qbc.LookupDataName == StringLookup.ai(1132340382))
						qbc.LookupData = EventCodeBindingSource;
					else if (qbc.LookupDataName == StringLookup.ai(1132340362))
						qbc.LookupData = RankBindingSource;
					else if (qbc.LookupDataName == StringLookup.ai(1132354424))
						qbc.LookupData = ActiveBindingSource;
					else if (qbc.LookupDataName == StringLookup.ai(1132354407))
						qbc.LookupData = FilterValueBindingSource;
					else if (qbc.LookupDataName == StringLookup.ai(1132354390))
						qbc.LookupData = EventBindingSource;
					else if (qbc.LookupDataName == StringLookup.ai(1132354373))
						qbc.LookupData = LowerTargetBindingSource;
					else if (qbc.LookupDataName == StringLookup.ai(1132354356))
						qbc.LookupData = ListBindingSource;
					else if (qbc.LookupDataName == StringLookup.ai(1132354338))
						qbc.LookupData = EventNoteBindingSource;
					else if (qbc.LookupDataName == StringLookup.ai(1132354321))
						qbc.LookupData = PhotoBindingSource;
					else if (qbc.LookupDataName == StringLookup.ai(1132354559))
						qbc.LookupData = EventSourceBindingSource;
					else if (qbc.LookupDataName == StringLookup.ai(1132354545))
						qbc.LookupData = ValueBindingSource;
					else if (qbc.LookupDataName == StringLookup.ai(1132354524))
						qbc.LookupData = EventRefListBindingSource;
					else
						qbc.LookupData = CodeData.Tables[qbc.LookupDataName];
				}
			}

			// Custom attribute conditions for taxa are added with the key column written as
			// "tableName.columnName" of the taxon ID.
			QbConditionHelperBase.AddCustomAttr(DbConfig.DbSettings, StaticDataSet.UserCred, AdvancedSearch.Conditions, AttributeType.Taxon, ((DataTable)TaxonSeekData.Taxon01View).TableName + "." + TaxonSeekData.Taxon01View.ColTaxonID.ColumnName, StringLookup.ai(1132354506), dataViews, CodeData);
			// This runs after AddCustomAttr so that the custom conditions just added get handlers
			// too.
			QbConditionHelperBase.AttachEventHandlers(AdvancedSearch.Conditions);

			XtraGrid.AdjustGridSize(EventGridView);

			ToolFilterCombo.SelectedIndex = 0;

			// ConfigColl sets the collection filters before the grid layout is restored and the
			// group filter is applied.
			ConfigColl();
			RestoreGridLayoutAndGetColumns();
			UpdateGroupFilter(null);

			try {
				// The recent-items list is restored from JSON in the usage state. Any failure to
				// deserialize is ignored and leaves recentItems.List unchanged.
				recentItems.List = JsonHelper.Deserialize<List<MruItem>>(AppConfig.UsageState.MruTaxon);
			} catch { }

			RebindToFocusedData();

			// Both status label widths are rescaled relative to this form.
			StatusLabelThree.Width = Utility.ScaleFieldWidth(StatusLabelThree.Width, this);
			StatusLabelFour.Width = Utility.ScaleFieldWidth(StatusLabelFour.Width, this);
			FocusDataKeyRow();

			// The read-only layout is applied last, after every other control has been set up.
			ApplyReadOnlyLayout();
		}


		protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
			// Only a modal form asks CanDeactivate, and a false result cancels the close.
			// Non-modal closes are not blocked here.
			if (this.Modal)
				e.Cancel = !CanDeactivate();
			base.OnClosing(e);
		}



		#region Configure tables and combos for the form

		protected void ConfigColl() {

			int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			// This is the collection of the current user, and its taxonomic groups limit the group
			// filter below.
			CollectionTableRow collection = CollectionTableRules.GetCollData(CodeData.CollectionTable, collID);

			string taxons = Pellavo.Data.Rules.TaxRankTableRules.GetTaxonUseRankIDs(CodeData.TaxRankTable);
			// With no usable ranks, " 0" keeps the IN list valid, giving "RankID IN ( 0)", which
			// matches only rank 0.
			if (taxons.Length == 0) taxons = " 0";

			// A collection without taxonomic groups gives no group condition.
			string groups = CollectionTableRules.GetTaxGroup(DbConfig.DbSettings, collection, null, "", false);
			// The group condition is ANDed on only when it is not empty. For example, ranks "3,5"
			// and a group clause G give "… IN (3,5) AND G".
			LookupBindingSource.Filter = CodeData.TaxGroup02View.ColRankID + " IN (" + taxons + ")" + (groups.Length > 0 ? " AND " + groups : string.Empty);
			InitTaxRankCondition(OwnerCondition);

			///Config the codelists
			ConfigCodeLists();

			DisableFormParts();

			EnableReplaceCombos();
		}

		/// <summary>
		/// Config CodeListType for dropdowns
		/// </summary>
		protected void ConfigCodeLists() {

			// Each source below is filtered to one code-list type for the current collection and
			// sorted by sort sequence.
			int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

			ChildBindingSource.Filter = CodeListTableRules.Filter(CodeData.CodeListTable, CodeListType.LifeForm, collID);
			ChildBindingSource.Sort = CodeData.CodeListTable.ColSortSeq.ColumnName;

			ValueBindingSource.Filter = CodeListTableRules.Filter(CodeData.CodeListTable, CodeListType.TaxStemForm, collID);
			ValueBindingSource.Sort = CodeData.CodeListTable.ColSortSeq.ColumnName;

			EventRefListBindingSource.Filter = CodeListTableRules.Filter(CodeData.CodeListTable, CodeListType.StemFormUpright, collID);
			EventRefListBindingSource.Sort = CodeData.CodeListTable.ColSortSeq.ColumnName;

			ActiveBindingSource.Filter = CodeListTableRules.Filter(CodeData.CodeListTable, CodeListType.Hardiness, collID);
			ActiveBindingSource.Sort = CodeData.CodeListTable.ColSortSeq.ColumnName;

			RankBindingSource.Filter = CodeListTableRules.Filter(CodeData.CodeListTable, CodeListType.GlobRedListType, collID);
			RankBindingSource.Sort = CodeData.CodeListTable.ColSortSeq.ColumnName;

			FilterValueBindingSource.Filter = CodeListTableRules.Filter(CodeData.CodeListTable, CodeListType.RegRedListType, collID);
			FilterValueBindingSource.Sort = CodeData.CodeListTable.ColSortSeq.ColumnName;

			EventBindingSource.Filter = CodeListTableRules.Filter(CodeData.CodeListTable, CodeListType.NatRedListType, collID);
			EventBindingSource.Sort = CodeData.CodeListTable.ColSortSeq.ColumnName;

			LowerTargetBindingSource.Filter = CodeListTableRules.Filter(CodeData.CodeListTable, CodeListType.BlackListType, collID);
			LowerTargetBindingSource.Sort = CodeData.CodeListTable.ColSortSeq.ColumnName;

			ListBindingSource.Filter = CodeListTableRules.Filter(CodeData.CodeListTable, CodeListType.CitesCat, collID);
			ListBindingSource.Sort = CodeData.CodeListTable.ColSortSeq.ColumnName;

			EventNoteBindingSource.Filter = CodeListTableRules.Filter(CodeData.CodeListTable, CodeListType.ImgType, collID);
			EventNoteBindingSource.Sort = CodeData.CodeListTable.ColSortSeq.ColumnName;

			LowerSourceBindingSource.Filter = CodeListTableRules.Filter(CodeData.CodeListTable, CodeListType.LandscapeFormImageLink, collID);
			// The last source also sorts by code name, to order items that share a sort sequence.
			LowerSourceBindingSource.Sort = CodeData.CodeListTable.ColSortSeq.ColumnName + ", "
				+ CodeData.CodeListTable.ColCodeName.ColumnName;
		}

		/// <summary>
		/// Allow replace in the combos if the user has the replace access level
		/// </summary>
		private void EnableReplaceCombos() {
			// The role is checked against the form's Caption, and the one result is applied to all
			// eleven combos below.
			bool userCanReplace = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, Caption, AccessLevel.ReplaceTaxonName);
			Utility.EnableReplaceCombo(LanguageComboItem, userCanReplace);
			Utility.EnableReplaceCombo(SecondLanguageComboItem, userCanReplace);
			Utility.EnableReplaceCombo(TypeComboItem, userCanReplace);
			Utility.EnableReplaceCombo(EventLanguageComboItem, userCanReplace);
			Utility.EnableReplaceCombo(EventComboItem, userCanReplace);
			Utility.EnableReplaceCombo(EventRefTypeComboItem, userCanReplace);
			Utility.EnableReplaceCombo(EventRefComboItem, userCanReplace);
			Utility.EnableReplaceCombo(StatusComboItem, userCanReplace);
			Utility.EnableReplaceCombo(ReplaceComboItem, userCanReplace);
			Utility.EnableReplaceCombo(ViewComboItem, userCanReplace);
			Utility.EnableReplaceCombo(SortComboItem, userCanReplace);
		}

		private DataColumn[] RestoreGridLayoutAndGetColumns() {
			// The grid Tag records that the layout has already been handled, so the stored-layout
			// work runs only until it succeeds once.
			string layoutTag = StringLookup.ai(1132354473);
			if (Field.ToString(AttributeListView.Tag) != layoutTag) {
				try {
					// The key is built from the form type name and the grid name.
					string layoutKey = Utility.CreateLayoutKey(GetType().Name, AttributeListView.Name, null, null, null);
					byte[] layout = codeRules.GetGridLayout(CodeData, layoutKey);
					// A stored layout is restored. With none stored, the current layout is saved
					// as the default for the next time.
					if (layout != null) {
						using (MemoryStream stream = new MemoryStream(layout)) {
							AttributeListView.RestoreLayoutFromStream(stream);
						}
					}
					else {
						using (MemoryStream stream = new MemoryStream()) {
							AttributeListView.SaveLayoutToStream(stream);
							codeRules.SaveGridLayout(CodeData, layoutKey, stream.ToArray());
						}
					}
					// The Tag is set only after success. If an exception is logged, the Tag stays
					// unset and the next call tries again.
					AttributeListView.Tag = layoutTag;
				}
				catch (Exception ex) {
					Caltevan.Common.Logger.LogError(ex);
				}
			}

			// The returned columns are the taxon view columns, in this fixed order.
			Pellavo.Data.Common.Taxon01View view = TaxonSeekData.Taxon01View;
			return new DataColumn[] {
				view.ColTaxonID, view.ColNameID, view.ColNameIDRef, view.ColGroupName, view.ColTaxonName, view.ColTaxonNameNew,
				view.ColGroupNameExParent, view.ColCheckedDate, view.ColNameStatus, view.ColSortName, view.ColProvisional,
				view.ColRestrictID, view.ColLifeFormID, view.ColHardinessID, view.ColRedListGlobID, view.ColRedListRegID,
				view.ColRedListNatID, view.ColBlackListRegID, view.ColCitesCatID
			};
		}

		private void FillStatusCombo() {///Fill update combo
			PhotoComboEdit.Properties.Items.Clear();
			PhotoComboEdit.Properties.Items.Add("ID");
			PhotoComboEdit.Properties.Items.Add(StringLookup.ai(1132354450));
			PhotoComboEdit.Properties.Items.Add(StringLookup.ai(1132337702));
			PhotoComboEdit.Properties.Items.Add("Taxon Article");
			// Index 1 selects the second of the four items.
			PhotoComboEdit.SelectedIndex = 1;
		}
		#endregion

		#region Picturetab eventhandling

		/// <summary>
		/// Expand all groups
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ExpandAllGroupsHandler(object sender, EventArgs e) {
			AttributeListView.ExpandAllGroups();
			// Auto-expand is also turned on, so groups that appear later, for example after
			// regrouping, open expanded as well.
			AttributeListView.OptionsBehavior.AutoExpandAllGroups = true;
			AttributeListView.Focus();
		}

		/// <summary>
		/// Collapse all groups
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CollapseAllGroupsHandler(object sender, EventArgs e) {
			AttributeListView.CollapseAllGroups();
			AttributeListView.OptionsBehavior.AutoExpandAllGroups = false;
			AttributeListView.Focus();
		}
		#endregion

		#region Popup mode
		public bool PopupMultiSelect {
			// Popup mode is kept in the same IsReadOnly flag, so setting one sets the other.
			get { return IsReadOnly; }
			set { IsReadOnly = value; }
		}

		public Pellavo.Data.Common.Taxon01View GetSelectedRows() {
			// Null is returned outside popup mode. Clearing the flag makes a second call return
			// null as well.
			if (!IsReadOnly)
				return null;

			IsReadOnly = false;

			Pellavo.Data.Common.Taxon01View taxon01View = new Pellavo.Data.Common.Taxon01View();
			// When nothing is selected, row 0 is selected so that at least one row can be
			// returned.
			if (AttributeListView.GetSelectedRows().Length == 0)
				AttributeListView.SelectRow(0);
			foreach (int row in AttributeListView.GetSelectedRows())
				if (row >= 0)
					taxon01View.ImportRow(AttributeListView.GetDataRow(row));

			return taxon01View;
		}
		#endregion

		#region Events
		private void AltHomeKeyDown(object sender, KeyEventArgs e) {
			// Alt+Home moves focus to the note input.
			if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.Home) {
				e.Handled = true;
				NoteInputEdit.Focus();
			}
		}

		private void EnterKeyDown(object sender, KeyEventArgs e) {
			// Enter is always marked handled. The search runs unless the sender is an editor with
			// empty text; a sender that is not an editor always searches.
			if (e.KeyCode == Keys.Return) {
				e.Handled = true;
				DevExpress.XtraEditors.BaseEdit baseEdit = sender as DevExpress.XtraEditors.BaseEdit;
				if (baseEdit != null && baseEdit.Text.Length == 0)
					return;
				HandleSearchClicked(null, null);
			}
		}

		private void RefreshOnChange(object sender, EventArgs e) {
			RebindToFocusedData();
		}

		private void TabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
			RebindToFocusedData();
			// Reference counts are refreshed only when the Extras tab becomes selected.
			if (MainTabs.SelectedTabPage == ExtrasTab) {
				RefreshRefCounts();
			}
		}
		#endregion

		#region External names
		private void LookupExternalNames(ButtonEdit edit) {
			try {
				base.ShowMessage();
				// The edit's background is reset so that an earlier "not found" highlight is
				// cleared.
				edit.BackColor = SystemColors.Window;
				Cursor.Current = Cursors.WaitCursor;

				int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				CollectionTableRow collection = CollectionTableRules.GetCollData(CodeData.CollectionTable, collID);
				// A link source of 0 means the collection has no external name source, so nothing
				// is looked up.
				if (collection.ValNameLinkSource.Equals(0))
					return;

				TaxonNameTableRow currentRow = GetCurrentNameRow();
				// A lookup needs a current name row with both a group and a species.
				if (currentRow == null || !Field.HasValue(currentRow.ValGroupID) || !Field.HasValue(currentRow.ValSpecies))
					return;

				TaxGroup02View groupView = CodeData.TaxGroup02View;
				TaxGroup02ViewRow groupRow = groupView.NewRow();
				// The group row is filled from the database so that its name can be used as the
				// first part of the match name.
				DataTableRules.LookupData(DbConfig.DbSettings, groupView, currentRow.ValGroupID, groupRow);
				string groupName = Field.ToString(groupRow.ValGroupName);

				GlobalNames globalNames = new GlobalNames();
				string matchName = globalNames.CreateTaxonMatchName(groupName, Field.ToString(currentRow.ValSpecies), Field.ToString(currentRow.ValSpeciesAuthor), null, Field.ToString(currentRow.ValInfraName1), Field.ToString(currentRow.ValInfraAuthor1));
				// The collection's link source ID is passed as a string to choose the external
				// source.
				List<NameResult> results = globalNames.Lookup(CodeData, matchName, collection.ValNameLinkSource.ToString());
				if (results == null || results.Count == 0) {
					// With no results, the edit shows the not-found text and is highlighted in
					// Info color.
					edit.EditValue = StringLookup.ai(1132335963);
					edit.BackColor = SystemColors.Info;
					return;
				}

				using (ExtNameForm nameForm = new ExtNameForm()) {
				nameForm.bsNameList.DataSource = results;
				if (nameForm.ShowDialog(this) == DialogResult.Yes) {
					// Going by index from the end means rows appended during the loop are not
					// visited. Each existing row is compared with every result the user marked for
					// use.
					for (int i = TaxonData.TaxonNameTable.Count - 1; i >= 0; i--) {
						TaxonNameTableRow nameRow = TaxonData.TaxonNameTable[i];
						foreach (NameResult result in nameForm.bsNameList.List) {
							if (result.Use != 0) {
								TaxGroupTableRow nameGroup = TaxGroupTableRules.GetTaxGroup(DbConfig.DbSettings, nameRow.ValGroupID, null, collection);
								// A result whose simple canonical name equals this row's joined
								// group, species and infra parts (ignoring case) updates the row
								// in place.
								if (JoinNameParts(Field.ToString(nameGroup.ValGroupName), Field.ToString(nameRow.ValSpecies), Field.ToString(nameRow.ValInfraType1), Field.ToString(nameRow.ValInfraName1)).Equals(result.CanonicalSimple, StringComparison.InvariantCultureIgnoreCase)) {
									if (!Field.HasValue(nameRow.ValNameID))
										nameRow.ValNameID = GetNextTempNameId();
									if (result.Species.StartsWith(StringLookup.ai(1132335916)))
										result.Species = result.Species.Replace(StringLookup.ai(1132335916), StringLookup.ai(1132335925));
									nameRow.ValSpecies = result.Species;
									// The author goes to the infraspecific author when the row has
									// an infra name, and to the species author otherwise.
									if (Field.HasValue(nameRow.ValInfraName1))
										nameRow.ValInfraAuthor1 = result.Author;
									else
										nameRow.ValSpeciesAuthor = result.Author;
									// The full name is rebuilt after its parts have changed.
									nameRow.ValTaxonName = TaxonNameTableRules.CreateName(DbConfig.DbSettings, nameRow, collection);
									nameRow.ValNameStatus = result.NameStatus;
									nameRow.ValNameSource = result.NameSource;
									nameRow.ValNameLink = result.RecordLink;
								}
								else {
									bool exists = false;
									// This rescans the whole table, including rows added earlier
									// in the loop, so the same result is not added twice.
									foreach (TaxonNameTableRow row in TaxonData.TaxonNameTable) {
										TaxGroupTableRow rowGroup = TaxGroupTableRules.GetTaxGroup(DbConfig.DbSettings, row.ValGroupID, null, collection);
										if (JoinNameParts(Field.ToString(rowGroup.ValGroupName), Field.ToString(row.ValSpecies), Field.ToString(row.ValInfraType1), Field.ToString(row.ValInfraName1)).Equals(result.TaxonName, StringComparison.InvariantCultureIgnoreCase))
											exists = true;
									}

									if (!exists) {
										TaxonNameTableRow newRow = TaxonData.TaxonNameTable.NewRow();
										newRow.ValNameID = GetNextTempNameId();
										TaxGroupTableRow genus = TaxGroupTableRules.GetTaxGroup(DbConfig.DbSettings, null, result.Genus.Replace(StringLookup.ai(1132335916), StringLookup.ai(1132335925)), collection);
										// An unknown genus throws. The exception passes through
										// the rethrow below and the cursor is still restored, but
										// rows added before it stay in the table.
										if (genus == null)
											throw new MissingFieldException(Strings.GENUSMISSINGFormat(result.Genus));
										newRow.ValGroupID = genus.ValGroupID;
										newRow.ValSpecies = result.Species;
										if (Field.HasValue(result.InfraName1)) {
											// Only these two rank values set an infra type. Any
											// other rank leaves it empty but still stores the
											// infra name.
											if (result.Rank == StringLookup.ai(1132354161))
												newRow.ValInfraType1 = StringLookup.ai(1132354144);
											else if (result.Rank == StringLookup.ai(1132354131))
												newRow.ValInfraType1 = StringLookup.ai(1132354117);
											newRow.ValInfraName1 = result.InfraName1;
											newRow.ValInfraAuthor1 = result.Author;
										}
										else
											newRow.ValSpeciesAuthor = result.Author;
										// Cultivar, cultivar group and trade-name fields are
										// copied from the name row that started the lookup.
										newRow.ValCultivar = currentRow.ValCultivar;
										newRow.ValCultivarGroup = currentRow.ValCultivarGroup;
										newRow.ValTradeName = currentRow.ValTradeName;
										newRow.ValUseTradeName = currentRow.ValUseTradeName;
										newRow.ValTaxonName = TaxonNameTableRules.CreateName(DbConfig.DbSettings, newRow, collection);
										newRow.ValNameStatus = result.NameStatus;
										newRow.ValNameSource = result.NameSource;
										newRow.ValNameLink = result.RecordLink;
										// When the new row has status 0, every existing row with
										// status 0 is set to 3. This happens before AddRow, so the
										// new row keeps its 0.
										if (newRow.ValNameStatus.Equals(0)) {
											foreach (TaxonNameTableRow otherRow in TaxonData.TaxonNameTable)
												if (otherRow.ValNameStatus.Equals(0))
													otherRow.ValNameStatus = 3;
										}
										TaxonData.TaxonNameTable.AddRow(newRow);
									}
								}
							}
						}
						// The grid and tree are refreshed after each existing row is processed.
						AttributeGrid.RefreshDataSource();
						TaxaTree.RefreshDataSource();
						AttributeGrid.CloseEditor();
					}
				}
				}
			}
			catch {
				// The exception is rethrown unchanged, and the finally block restores the default
				// cursor.
				throw;
			}
			finally {
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion
	}
}
