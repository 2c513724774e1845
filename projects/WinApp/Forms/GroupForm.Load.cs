/*
 * Sets up the form that edits tax group records. The constructor sizes the grid and wires the
 * tree, grid-editor, menu and configuration-change events. OnLoad binds the shared code data set,
 * applies the rank filters and starting lookup values, restores the recent-items list and focuses
 * the row for the passed key. Two tree lists on separate tabs are filtered through bsGroups and
 * bsItems, driven by the owner and category lookups, and the active tree drives the row-count
 * label. The detail grid edits the current TaxGroupTableRow, which the external name lookup can
 * overwrite and link to a parent group; CanDeactivate guards unsaved changes before the form
 * closes or deactivates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.External;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
	public partial class GroupForm : ChildForm
	{
		/// <summary>
		/// Both rules objects share the database settings and lookup data;
		/// taxGroupRules.PrepareData resets the detail data set at load, on clear, before a tree
		/// node is copied into the row, and after changes are rejected.
		/// </summary>
		private readonly TaxGroupDataSetRules taxGroupRules = new TaxGroupDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
		private readonly CodeDataSetRules codeDataSetRules = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

		/// <summary>
		/// Recent-items list, restored from AppConfig.UsageState.MruTaxGroup in OnLoad and written
		/// back in Deactivated; its ListChanged event rebuilds the recent menu.
		/// </summary>
		private MruList<MruItem> recentItems = new MruList<MruItem>(10);
		/// <summary>
		/// Fraction of the form width given to panelTop, updated while the splitter moves: SplitX
		/// 430 on a 1000-pixel form gives .43, the starting value.
		/// </summary>
		private float splitRatio = .43f;
		private string filterPrefix = String.Empty;
		private string lastLinkUrl = String.Empty;

		#region Initial Configuration
		/// <summary>
		/// Constructor
		/// </summary>
		public GroupForm()
		{
			InitializeComponent();
			detailGrid.RowHeaderWidth = (Int16)70;

			int rowHeight = Utility.CalcGridRowHeight();

			Utility.SetGridRowHeightAll(this, rowHeight);
			// Panel height follows the visible row count, e.g. 5 rows of height 20 give 5 * 23 +
			// 10 = 125; OnLoad recomputes it with a 2-pixel gap plus the header height once the
			// data is bound.
			panelRight.Height = Utility.GetVGridRowCount(detailGrid.Rows) * (detailGrid.Rows[0].Height + 3) + 10;
			Utility.ScaleEditorButton(this);		// system editors
			Utility.ScaleEditorButton(this, components);	// custom editors

			// The form's full type name is the key for every role check in this form (read, write
			// and append).
			lastGroupCode = GetType().FullName;

			#region Event Registration
			//Form
			this.splitterTree.SplitterMoving += delegate(object o, SplitterEventArgs e) 
				{ splitRatio = (float)e.SplitX / (float)this.Width; };

			//Tree List
			groupTree.Click += new EventHandler(OnTreeNodeSelected);
			rankTree.Click += new EventHandler(OnTreeNodeSelected);
			groupTree.KeyDown += new KeyEventHandler(OnTreeKeyDown);
			rankTree.KeyDown += new KeyEventHandler(OnTreeKeyDown);

			//Tree list - combos
			lookEditCategory.EditValueChanged += new EventHandler(FilterSecondaryTree);
			lookEditOwner.EditValueChanged += new EventHandler(FilterPrimaryTree);

			//Panel Objects
			tabMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(BindActiveTree);
			dsTaxGroup.TaxGroupTable.ColumnChanged += new DataColumnChangeEventHandler(OnRankColumnChanged);
			dsTaxGroup.TaxGroupTable.RowChanged += new DataRowChangeEventHandler(OnTaxRowChanged);

			RepositoryItemButtonEdit eName = repoButtonSecondary;
			// Button 0 runs the external name lookup; button 1 opens the current row's link only
			// when it has a value and starts with the prefix from StringLookup.ai; any exception
			// is shown as a system error message.
			eName.ButtonClick += delegate(object o, ButtonPressedEventArgs e)
				{
					try
					{
						DevExpress.XtraEditors.ButtonEdit edit = (DevExpress.XtraEditors.ButtonEdit)o;
						if (e.Button.Equals(edit.Properties.Buttons[0]))
						{
							LookupGroupName(edit);
						}
						else if (e.Button.Equals(edit.Properties.Buttons[1]))
						{
							TaxGroupTableRow tr = CurrentRow() as TaxGroupTableRow;
							if (tr == null || !Field.HasValue(tr.ValNameLink)) return;
							if (!Field.ToString(tr.ValNameLink).StartsWith(StringLookup.ai(1132335974))) return;
							Utility.OpenURL(Field.ToString(tr.ValNameLink));
						}
					}
					catch(Exception ex)
					{
						ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
					}			
				};

			RepositoryItemPopupBase cl = repoPopupGroups;
			// Before the popup opens, the current row's rank ID (null with no row) and the
			// editor's current text are handed to groupListPopup, so its list matches that rank
			// and value.
			cl.QueryPopUp += delegate(object s, CancelEventArgs e)
				{
					DevExpress.XtraEditors.PopupContainerEdit pc = s as DevExpress.XtraEditors.PopupContainerEdit;
					if (pc == null) return;

					TaxGroupTableRow tr = CurrentRow() as TaxGroupTableRow;
					groupListPopup.SetRankID(tr != null ? tr.ValRankID : null);
					groupListPopup.ValueList = Field.ToString(pc.EditValue);
				};
			// When the popup closes, ApplyPopupValue copies groupListPopup.ValueList back into the
			// editor.
			repoPopupGroups.QueryResultValue += new QueryResultValueEventHandler(this.ApplyPopupValue);

			//Grid editors - combobox
			repoImageCombo.EditValueChanged += new EventHandler(CommitEditor);

			//Grid searches
			repoLookPreview.ButtonPressed += new ButtonPressedEventHandler(OnPublicationPopupPressed);
			repoLookStatus.ButtonPressed += new ButtonPressedEventHandler(OnPublicationPopupPressed);
			repoButtonInput.ButtonPressed += new ButtonPressedEventHandler(OpenSelectedWebLink);

			//Grid editors - filter columns
			detailView.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
			gridPreview.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);

			RepositoryItemComboBox repositoryItemValue = repoComboStatus;
			repositoryItemValue.QueryPopUp += new CancelEventHandler(OnNameComboOpening);

			//Group members
			repositoryItemValue.ButtonPressed += delegate(object s, ButtonPressedEventArgs e)
				{
					// Button index 1 replaces values in the name-source column across
					// TaxGroupTable; without write access or with an empty table it does nothing.
					if (e.Button.Index == 1)
					{
						// check user role
						if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
							this.lastGroupCode, AccessLevel.Write)) return;

						DevExpress.XtraEditors.ComboBoxEdit edit = s as DevExpress.XtraEditors.ComboBoxEdit;
						TaxGroupTable nc = dsTaxGroup.TaxGroupTable;
						if (nc.Count == 0) return;

						Utility.ReplaceValues(edit, nc.TableName, 
							nc.ColNameSource.ColumnName, 
							new CancelEventHandler(OnNameComboOpening), 
							this);
					}
				};

			memoNotes.EditValueChanged += new EventHandler(UpdateGroupNameText);

			//Context Menus, Menu Items
			menuMoreItem.DropDown = new ToolStripDropDownMenu();
			menuMoreItem.DropDown.Opening += new CancelEventHandler(PopulateWebLinkMenu);
			btnToolDropdown.DropDown = new ToolStripDropDownMenu();
			btnToolDropdown.DropDown.Opening += new CancelEventHandler(PopulateWebLinkMenu);

			recentItems.ListChanged += new EventHandler<EventArgs>(PopulateRecentMenu);

			menuToolsOptions.DropDownItemClicked +=new ToolStripItemClickedEventHandler(this.OnRecentItemClicked);

			//Listen for config changes
			CodeDataSetRules.TableMappingsChangedEventHandler onMappingsChanged = delegate(object s, EventArgs e)
				{
					// Runs on a configuration change: clears the detail data, refocuses the first
					// node of each tree, re-raises the recent list change so its menu rebuilds,
					// and reapplies role-based enabling.
					ClearData();
					if (groupTree.Nodes.Count > 0) groupTree.FocusedNode = groupTree.Nodes.FirstNode;
					if (rankTree.Nodes.Count > 0) rankTree.FocusedNode = rankTree.Nodes.FirstNode;
					recentItems.RaiseListChanged();
					ConfigColl();
				};
			CodeDataSetRules.TableMappingsChanged += onMappingsChanged;
			// The event is static, so the handler is removed on Disposed; without this the static
			// event would keep the form alive and call into it after disposal.
			Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= onMappingsChanged; };

			#endregion
		}

		/// <summary>
		/// OnLoad (Initial Configuration)
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// -- Data Configuration --
			dsCode = StaticDataSet.Code;
			codeDataSetRules.FillTaxGroup(dsCode);
			// List-change notifications are off during the rebind so bsGroups and bsItems do not
			// notify for every intermediate change; turning them back on resumes normal binding.
			bsGroups.RaiseListChangedEvents = false;
			bsItems.RaiseListChangedEvents = false;
			DataBinding.RebindBindingSource(components, dsCode);
			bsTaxGroups.DataSource = dsTaxGroup;
			bsGroups.RaiseListChangedEvents = true;
			bsItems.RaiseListChangedEvents = true;

			// Initial values
			lookEditCategory.EditValue = DBNull.Value;
			// With more than 10000 groups the owner lookup starts from GroupRankDefaultCode
			// instead of the last used GroupRankCode; setting EditValue runs FilterPrimaryTree.
			if (bsGroups.Count > 10000)
				lookEditOwner.EditValue = AppConfig.GlobalOptions.GroupRankDefaultCode;
			else
				lookEditOwner.EditValue = AppConfig.GlobalOptions.GroupRankCode;

			lblHeading.Text = this.Text;
			lblSubHeading.Text = String.Format(lblSubHeading.Text, this.Text.ToLower());

			// rank filters
			bsMembers.Filter = dsCode.TaxRankTable.ColRankLevel.ColumnName + " <= " + 8.ToString();
			bsMembers.Sort = dsCode.TaxRankTable.ColSortseq.ColumnName;
			bsGrid.Filter = dsCode.TaxRankTable.ColRankLevel.ColumnName + " <= " + 8.ToString();
			bsGrid.Sort = dsCode.TaxRankTable.ColSortseq.ColumnName;

			// The commas let ShowAsPopup match whole IDs: with ",3,12," a check for ID 1 looks for
			// ",1," and fails, while a bare "1" would match inside "12".
			rankSet = ","
				+ TaxRankTableRules.GetTaxonUseRankIDs(dsCode.TaxRankTable) + ",";

			Pellavo.Data.Rules.NomenclType nomenclType = SysConfig.Value.NomenclType;
			// The notes row is shown only for zoological nomenclature.
			rowNotes.Visible = (nomenclType == NomenclType.Zoological);

			// Fill grid combo lists
			Utility.FillEnumComboBox<Pellavo.Data.Rules.GroupStatusType>(
				(RepositoryItemImageComboBox)repoImageCombo, true);

			// Field defaults and configure events
			var dt = DataBinding.CurrentDataTable(detailGrid.DataSource);
			taxGroupRules.PrepareData(dt.DataSet, false);
			// Any column change in the detail table clears isLoaded, which makes CanDeactivate go
			// on to look for unsaved changes.
			dt.ColumnChanged += delegate(object ts, DataColumnChangeEventArgs te)
			{
				isLoaded = false;
			};

			// Reset panel height
			panelRight.Height = Utility.GetVGridRowCount(detailGrid.Rows) * (detailGrid.Rows[0].Height + 2) + headerGrid.Height;

			ConfigColl();

			try 
			{ 
				// Missing or unreadable saved JSON is ignored, leaving the list created in the
				// field initializer.
				recentItems.List = JsonHelper.Deserialize<List<MruItem>>(AppConfig.UsageState.MruTaxGroup); 
			}
			catch 
			{
			}

			BindModFields();

			// Label sizes
			countLabel.Width = Utility.ScaleFieldWidth(countLabel.Width, this);
			modifiedLabel.Width = Utility.ScaleFieldWidth(modifiedLabel.Width, this);

			// Called with null arguments to bind the row-count label to the tree of the tab
			// selected at load.
			this.BindActiveTree(null, null);

			// Runs last, so the key that ShowAsPopup stored in dataTag is focused only after the
			// trees are filtered and bound.
			FocusDataKeyRow();
		}

		/// <summary>
		/// OnClosing
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			// -- If form modal does not allow form closing --
			if (this.Modal) e.Cancel = !CanDeactivate();
			// In a modal form, closing is cancelled whenever CanDeactivate refuses.
			base.OnClosing(e);
		}

		/// <summary>
		/// Collection Name/Value configuration
		/// </summary>
		protected void ConfigColl()
		{
            UpdateReplaceEnabled();
		}
		#endregion

		#region Configure Filter (collection name) dropdowns

		/// <summary>Enable the replace button of the grid combo by user role</summary>
		private void UpdateReplaceEnabled()
		{
			// check user role
			bool isAccessAllowed = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
				lastGroupCode, AccessLevel.Write);

			// Uses the same write-role check as the combo's replace button handler.
			Utility.EnableReplaceCombo(repoComboStatus, isAccessAllowed);
		}

		#endregion

		#region External Name search

		/// <summary>
		/// Return the value list of the group popup
		/// </summary>
		private void ApplyPopupValue(object sender, QueryResultValueEventArgs e)
		{
			string value = groupListPopup.ValueList;
			// A null ValueList leaves e.Value as the editor already had it.
			if (value != null) e.Value = value;
		}

		/// <summary>
		/// Validate the group name with the external name source
		/// </summary>
		/// <param name="edit"></param>
		private void LookupGroupName(DevExpress.XtraEditors.ButtonEdit edit)
		{
			try
			{
				// Clears the message and the highlight colour left by an earlier failed lookup.
				ShowMessage();
				edit.BackColor = SystemColors.Window;
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

				int id = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				CollectionTableRow c = CollectionTableRules.GetCollData(dsCode.CollectionTable, id);
				// A name-link source of 0 on the user's collection ends the lookup before anything
				// is searched.
				if (c.ValNameLinkSource.Equals(0)) return;

				TaxGroupTableRow dr = CurrentRow() as TaxGroupTableRow;
				if (dr == null || !Field.HasValue(dr.ValGroupName)) return;

				// A fresh TaxRankTable row is filled by LookupData from the current row's rank ID;
				// its rank name narrows the external search.
				var rank = dsCode.TaxRankTable.NewRow();
				DataTableRules.LookupData(DbConfig.DbSettings, rank.Table, dr.ValRankID, rank);
				if (rank == null) return;

				string rankName = Field.ToString(rank.ValRankName);
				string activeGroupName = Field.ToString(dr.ValGroupName);

				GlobalNames globalNames = new GlobalNames();
				// The match name is built from the group name plus its author.
				string matchName = globalNames.CreateGroupMatchName(activeGroupName, Field.ToString(dr.ValAuthor));
				List<NameResult> names = globalNames.Lookup(dsCode, matchName, rankName, c.ValNameLinkSource.ToString());
				if (names == null || names.Count == 0)
				{
					// With no matches, text from StringLookup is written into the editor and
					// highlighted with the Info colour; the row's fields stay unchanged.
					edit.EditValue = StringLookup.ai(1132335963);
					edit.BackColor = SystemColors.Info;
					return;
				}

				using (ExtNameForm form = new ExtNameForm())
				{
				form.bsNameList.DataSource = names;
				// Only a Yes result applies changes, and only names whose Use is non-zero are
				// applied.
				if (form.ShowDialog(this) == DialogResult.Yes)
				{
					// apply insert and merges
					foreach (NameResult name in form.bsNameList.List)
					{
						if (name.Use != 0)
						{
							// A name equal to the current group name (compared case-insensitively
							// after StripRankPrefix) overwrites the row: family-rank results store
							// Genus instead of the canonical name, NameStatus 0 maps to status 0
							// and any other value to 1, and the parent group is then linked.
							if (StripRankPrefix(activeGroupName).Equals(
								name.CanonicalSimple, StringComparison.InvariantCultureIgnoreCase))
							{
								dr.ValGroupName = name.Rank == "Family" ? name.Genus : name.CanonicalSimple;
								dr.ValAuthor = name.Author;
								dr.ValGroupStatus = (name.NameStatus == 0) ? 0 : 1;
								dr.ValNameSource = name.NameSource;
								dr.ValNameLink = name.RecordLink;

								LinkParentGroup(dr, name);
							}
							else if (name.NameStatus != 0 /*for synonyms, not invalid and accepted names*/)
							{
								// Other names with a non-zero status are prepended as synonyms,
								// e.g. "Y" with existing "X" gives "Y, X"; the containment check
								// is substring-based, so "Y" is also skipped when "Yb" is already
								// listed.
								string synGroups = Field.ToString(dr.ValSynGroups);

								if (!synGroups.Contains(name.CanonicalSimple, StringComparison.InvariantCultureIgnoreCase))
									dr.ValSynGroups = name.CanonicalSimple + ", " + synGroups;
							}
						}
					}

					// Refresh and close the editor so the grid shows the values written into the
					// row.
					detailGrid.RefreshDataSource();
					detailGrid.CloseEditor();
				}
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				// Restores the cursor on every exit, including the early returns.
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Strings longer than two characters that start with "ssp.", "var." or "f." have every
		/// occurrence of all three tokens removed, e.g. "var.alba" becomes "alba"; all other
		/// strings are returned unchanged.
		/// </summary>
		private string StripRankPrefix(string canonicalName)
		{
			string s = canonicalName;

			if (canonicalName.Length > 2)
			{
				if (canonicalName.StartsWith("ssp.") || canonicalName.StartsWith("var.") || canonicalName.StartsWith("f."))
				{
					s = canonicalName.Replace("ssp.", String.Empty).Replace("var.", String.Empty).Replace("f.", String.Empty);
				}
			}

			return s;
		}

		private void LinkParentGroup(TaxGroupTableRow tr, NameResult name)
		{
			// A parent is linked only when the row has none or its parent equals its own ID, and
			// only when the result carries classification ranks.
			if (Field.HasValue(tr.ValGroupIDParent) && !tr.ValGroupIDParent.Equals(tr.ValGroupID)) return;
			if (String.IsNullOrEmpty(name.ClassificationRanks)) return;

			// find parent rank and name
			string[] arrRanks = name.ClassificationRanks.Split(
				new char[] { '|' },StringSplitOptions.RemoveEmptyEntries);
			if (arrRanks.Length <= 1) return;

			// The second-to-last entry is the parent rank: "kingdom|family|genus" gives "family",
			// lowercased and then found in a view sorted by rank name.
			string stRank = arrRanks[arrRanks.Length - 2].ToLower().Trim();
			Pellavo.Data.Common.TaxRankTable trt = dsCode.TaxRankTable;
			int parentRankId = 0;
			using (DataView dv01 = new DataView(trt))
			{
				dv01.Sort = trt.ColRankName.ColumnName;
				int index01 = dv01.Find(stRank);
				if (index01 >= 0)
				{
					parentRankId = Convert.ToInt32(((Pellavo.Data.Common.TaxRankTableRow)dv01[index01].Row).ValRankID);
				}
			}
			// No matching rank means no parent is set.
			if (parentRankId == 0) return;

			string[] arrGroups = name.ClassificationPath.Split(
				new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			if (arrGroups.Length <= 1) return;

			// The same position in ClassificationPath gives the parent name, e.g. "A|B|C" gives
			// "B"; it is looked up in TaxGroup02View by rank ID and name, and only a found group
			// sets ValGroupIDParent.
			string stGroup = arrGroups[arrGroups.Length - 2].Trim();
			Pellavo.Data.Common.TaxGroup02View tg = dsCode.TaxGroup02View;
			TaxGroup02ViewRow tgr = null;
			using (DataView dv02 = new DataView(tg))
			{
				dv02.Sort = tg.ColRankID.ColumnName + "," + tg.ColGroupName.ColumnName;
				int index02 = dv02.Find(new object[] { parentRankId, stGroup });
				if (index02 >= 0)
				{
					tgr = ((Pellavo.Data.Common.TaxGroup02ViewRow)dv02[index02].Row);
					tr.ValGroupIDParent = tgr.ValGroupID;
				}
			}
		}
		#endregion

		#region Deactivate
		/// <summary>
		/// deactivate form
		/// </summary>
		public override void Deactivated()
		{
			// Save MRU list
			try 
			{
				// Serialization errors are ignored so deactivation still proceeds.
				AppConfig.UsageState.MruTaxGroup = JsonHelper.Serialize(recentItems.List); 
			}
			catch 
			{
			}

			base.Deactivated();
		}

		/// <summary>
		/// OnVisibleChanged
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			if (Visible && Enabled)
			{
				detailGrid.Focus();
				// In a modal form, the split proportion is reapplied each time it is shown.
				if (Modal) this.ApplySplitWidth();
			}
		}

		/// <summary>
		/// OnResize
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// DoEvents lets pending window messages be processed before the panel width is
			// recomputed.
			Application.DoEvents();

			// Set proportionate left panel when dialog is shown
			if (Visible)
			{
				this.ApplySplitWidth();
			}
		}
		#endregion

		#region Tree Events
		/// <summary>
		/// Resync record pointer on tab change
		/// </summary>
		private void BindActiveTree(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			DevExpress.XtraTreeList.TreeList tv = GetActiveTree();
			// The handler is removed before it is added, so repeated tab changes keep a single
			// subscription; the label is then updated at once.
			System.Windows.Forms.CurrencyManager cm = (CurrencyManager)this.BindingContext[tv.DataSource, tv.DataMember];
			cm.PositionChanged -= new EventHandler(UpdateRowCountLabel);
			cm.PositionChanged += new EventHandler(UpdateRowCountLabel);
			UpdateRowCountLabel(cm, null);
		}

		/// <summary>
		/// Get TreeList of the active tab page
		/// </summary>
		private DevExpress.XtraTreeList.TreeList GetActiveTree()
		{
			// tabPageTree maps to groupTree; any other page maps to rankTree.
			if (tabMain.SelectedTabPage == tabPageTree)
				return groupTree;
			else
				return rankTree;
		}

		/// <summary>
		/// Filter rank combo
		/// </summary>
		private void FilterSecondaryTree(object sender, System.EventArgs e)
		{
			try
			{
				rankTree.BeginUpdate();

				bsItems.RaiseListChangedEvents = false;
				Application.DoEvents();
				ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT); 

				Cursor.Current = Cursors.WaitCursor;

				// Null TreeList focused node
				rankTree.FocusedNode = null;

				String s = Field.ToString(lookEditCategory.EditValue);
				// An empty category becomes the literal NULL, giving "<rank column> = NULL";
				// filterText, the collection filter from ShowAsPopup, is appended with AND.
				if (s.Length == 0) s = "NULL";

				// filter with searchterm
				bsItems.Filter = dsCode.TaxGroup02View.ColRankID.ColumnName + " = " + s;
				if (!String.IsNullOrEmpty(filterText))
					bsItems.Filter += (bsItems.Filter.Length > 0 ? " AND " : String.Empty) + filterText;

			}
			finally
			{
				// Runs even if filtering threw: stores the filter in Tag, restores notifications,
				// resets bindings so the tree reloads once, then focuses its first node.
				lookEditCategory.Tag = bsItems.Filter;
				bsItems.RaiseListChangedEvents = true;
				bsItems.ResetBindings(true);

				rankTree.EndUpdate();
				rankTree.FocusedNode = rankTree.Nodes.FirstNode;

				ShowMessage();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Filter group combo
		/// </summary>
		private void FilterPrimaryTree(object sender, System.EventArgs e)
		{
			// With no owner value and no active filter there is nothing to change.
			if (!Field.HasValue(lookEditOwner.EditValue) 
				&& String.IsNullOrEmpty(bsGroups.Filter)) 
				return;

			try
			{
				groupTree.BeginUpdate();
				bsGroups.RaiseListChangedEvents = false;
				Application.DoEvents();
				ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT); 
				Cursor.Current = Cursors.WaitCursor;

				// Null TreeList focused node
				groupTree.FocusedNode = null;

				if (Field.HasValue(lookEditOwner.EditValue))
				{
					// Ranks filter
					int rankId = Convert.ToInt32(lookEditOwner.EditValue);
					// GetRankIDsBelow gives a comma-separated ID list for the chosen rank,
					// producing e.g. "<rank column> IN (5,6,7)"; an empty list leaves the existing
					// filter in place. The chosen rank is then stored as the next default.
					string ranks = TaxRankTableRules.GetRankIDsBelow(
						dsCode.TaxRankTable, rankId, true, 0);
					if (ranks.Length > 0)
					{
						bsGroups.Filter = dsCode.TaxGroup02View.ColRankID.ColumnName
							+ " IN (" + ranks + ")";
					}

					AppConfig.GlobalOptions.GroupRankCode = rankId;
				}
				else
					bsGroups.Filter = String.Empty;

				// Default filter, eg for editing only names in a certain collection
				if (!String.IsNullOrEmpty(filterText))
					bsGroups.Filter += (bsGroups.Filter.Length > 0 ? " AND " : String.Empty) + filterText;
			}
			catch
			{
				// Any error clears the filter so every group is listed.
				bsGroups.Filter = String.Empty;
			}
			finally
			{
				lookEditOwner.Tag = bsGroups.Filter;
				bsGroups.RaiseListChangedEvents = true;
				bsGroups.ResetBindings(true);
				// The reloaded tree starts collapsed.
				groupTree.CollapseAll();

				groupTree.EndUpdate();
				groupTree.FocusedNode = groupTree.Nodes.FirstNode;

				ShowMessage();		// load data is done
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion

		#region Adjust Splitter Panel
		/// <summary>
		/// Proportion of splitter width. If 0 then use absolute splitter position.
		/// </summary>
		protected float SplitProportion
		{
			get { return splitRatio; }
			set
			{
				// Values outside (0, 1) become .5, and the width is applied immediately.
				if (value <= 0 || value >= 1) value = .5F;
				splitRatio = value;
				panelTop.Width = (int)(splitRatio * this.Width);
			}
		}

		/// <summary>
		/// Proportion left panel width
		/// </summary>
		private void ApplySplitWidth()
		{
			// A minimized or zero-width form keeps its panel width.
			if (this.WindowStateMain == FormWindowState.Minimized || this.Width == 0) return;

			// -- Set proportionate width if proportion > 0 --
			if (splitRatio > 0)
			{
				panelTop.Width = (int)(splitRatio * this.Width);
			}
		}
		#endregion

		#region Modal Methods
		/// <summary>
		/// ShowDialog
		/// </summary>
		public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
		{
			// check if the user can open this form
			if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
				this.lastGroupCode, AccessLevel.Read)) return null;
			// The user's collection ID selects the group filter set below.
			int id = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

			// adapt form
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.ShowIcon = false;
			this.ControlBox = true;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			this.BringToFront();
			Utility.SetToolbarHeight(toolStripPanel, AppConfig.GlobalOptions.LargeToolbar);
			// The refresh action is shown only when returndata is true; the header panel shrinks
			// to 1 pixel.
			actRefreshAll.Visible = returndata;
			actExport.Visible = true;
			headerPanel.Height = 1;
			// FocusDataKeyRow reads dataTag during OnLoad, which ShowDialog triggers.
			dataTag = datakey;

			// filter group:= this form will show the set of group permitted for this collection
			filterText = CollectionTableRules.GetTaxGroup(DbConfig.DbSettings, 
				dsCode.CollectionTable, id);

			ShowMessage();

			if (ShowDialog(owner) == DialogResult.OK)
			{
				TaxGroupTableRow tr = CurrentRow() as TaxGroupTableRow;
				// OK with a current row whose rank ID is in rankSet returns that row; every other
				// outcome returns null.
				if (tr != null && rankSet.Contains("," + Field.ToString(tr.ValRankID) + ","))
					return tr;
				else
					return null;
			}
			else
				return null;
		}

		public override DataRow ShowAsPopup(IWin32Window owner, object datakey)
		{
			// The two-argument form always passes returndata as true.
			return ShowAsPopup(owner, datakey, true);
		}

		/// <summary>
		/// Locate one record by the key value
		/// </summary>
		protected void FocusDataKeyRow()
		{
			// A null key does nothing; a key that Field.HasValue rejects clears the detail data
			// instead.
			if (dataTag == null) return;
			if (!Field.HasValue(dataTag))
			{
				this.ClearData();
				return;
			}

			// focus the tree node of the key value
			TreeListNode currentNode = groupTree.FindNodeByKeyID(dataTag);
			if (currentNode != null) groupTree.FocusedNode = currentNode;

			// load the data of the key value
			DataTable ltabl = DataBinding.CurrentDataTable(groupTree.DataSource);
			var lrow = ltabl.NewRow();
			// A key-only row is built from the first primary-key column and passed to GetData,
			// which loads the record.
			lrow[ltabl.PrimaryKey[0].ColumnName] = dataTag;
			GetData(lrow);									// loads data
		}

		/// <summary>
		/// Return current row
		/// </summary>
		protected DataRow CurrentRow()
		{
			BindingSource bnd = detailGrid.DataSource as BindingSource;
			// Returns null when the grid has no binding source, no position, or a current item
			// that is not a DataRowView.
			if (bnd == null || bnd.Position < 0) return null;
			DataRowView rowView = bnd.Current as DataRowView;
			if (rowView == null) return null;
			return (DataRow)rowView.Row;
		}
		#endregion

		#region IXtraForm Implementation
		/// <summary>
		/// Validate form before closing
		/// </summary>
		public override bool CanDeactivate()
		{
			// Exits early with true when confirmation is off, the user lacks append rights, or no
			// column changed since load.
			if (!AppConfig.GlobalOptions.ConfirmUnsaved) return true;

			// check if the user can write to this form
			if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
				lastGroupCode, AccessLevel.Append)) return true;

			if (isLoaded) return true;

			// Ends pending edits first so editor values are counted by HasChanges.
			Utility.EndCurrentEdits(this, components, dsTaxGroup);

			// changed data
			if (!DataSetRules.HasChanges(dsTaxGroup, true)) return true;

			using (MsgForm form = new MsgForm())
			{
				form.ShowIcon = MessageBoxIcon.Question;
				form.ShowMsg = Strings.NOTSAVED;
				form.ShowDesc = Strings.NOTSAVEDMSG;
				form.ShowDescBackColor = SystemColors.Info;
				form.ShowButtons = MessageBoxButtons.OKCancel;

				// Any result other than No keeps the form open; only No continues to discard the
				// changes.
				if (form.ShowDialog(this) != DialogResult.No) return false;
				Application.DoEvents(); 
			}

			// reject changes and reset data
			try
			{
				// Errors from RejectChanges are ignored; PrepareData then resets the data set
				// either way.
				dsTaxGroup.RejectChanges();
			}
			catch
			{
			}

			taxGroupRules.PrepareData(dsTaxGroup, false);
			return true;
		}

		/// <summary>
		/// Clear form
		/// </summary>
		protected virtual void ClearData()
		{
			// initial values
			DataTable ltabl = DataBinding.CurrentDataTable(detailGrid.DataSource);
			// The true flag matches the reset used in SaveFocusedNodeToRow.
			taxGroupRules.PrepareData(ltabl.DataSet, true);

			ShowMessage();
		}

		private void SaveFocusedNodeToRow()
		{
			TaxGroupTable tbl = DataBinding.CurrentDataTable(detailGrid.DataSource) as TaxGroupTable;
			// initial values
			taxGroupRules.PrepareData(tbl.DataSet, true);

			// default values
			TreeListNode node = groupTree.FocusedNode;
			if (node != null)
			{
				try
				{
					// colOwner gives the node's ID and colTreeCheck its parent; the parent is set
					// only when it differs from the ID, and the rank comes from colGroupCode.
					// tbl[0] must exist after PrepareData; any exception here is swallowed,
					// leaving the prepared defaults.
					object id = node.GetValue(colOwner);
					object parentId = node.GetValue(colTreeCheck);
					if (parentId != null && !parentId.Equals(id))
					{
						tbl[0].ValGroupIDParent = parentId;
					}
					
					// derive rank from treelist selection
					tbl[0].ValRankID = node.GetValue(colGroupCode);
				}
				catch
				{
				}
			}

			// Posts and refreshes the grid so the copied node values show before it takes focus.
			detailGrid.PostEditor();
			detailGrid.Refresh();
			detailGrid.Focus();
			ShowMessage();
		}
		#endregion
	}
}
