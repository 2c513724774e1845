/*
 * Lets a user edit one individual record in a split form. A search list on the left is fed from
 * the seek dataset. On the right, a vertical detail grid and two child grids (link rows and
 * synonym rows) all bind to the root dataset. OnLoad installs the detail rules, rebinds the lookup
 * binding sources to the code dataset, prepares the root data and forces each grid to initialize.
 * The base form then drives storing, deleting, searching and change checks through the overrides
 * here, which treat the main table and both child tables as one unit. After a store or delete, the
 * individual's cached row in the code dataset is removed, so lookups go back to the database. A
 * static mappings-changed event clears the form; its handler is kept in a field so Dispose can
 * unsubscribe it.
 */
#region Includes

using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using Caltevan.XtraEditors;
using Caltevan.Windows.Forms;
using Caltevan.Data.Rules;
using Caltevan.Common;

#endregion Includes

namespace WinApp.Forms
{
	/// <summary>
	/// A form for editing Individual.
	/// </summary>
	public class IndividualForm : BaseGridSplitForm, IIndividualFormPopup
	{
		#region private fields

		/// <summary>
		/// Set through PopupMultiSelect and read by GetSelectedRows, which clears it after one
		/// successful read, so a multi-select popup hands back its rows once.
		/// </summary>
		private bool
			popupMultiSelect;

		private System.ComponentModel.IContainer
			components;

		/// <summary>
		/// Holds the individual being edited: the main table plus the link and synonym child
		/// tables. The detail grid and both child grids bind to it, and change checks and rejects
		/// cover all three tables.
		/// </summary>
		private IndividualDataSet
			dsRoot;

		/// <summary>
		/// Holds the search result view shown in the left list; it is emptied whenever table
		/// mappings change.
		/// </summary>
		private IndividualSeekDataSet
			dsSeek;

		/// <summary>
		/// Feeds the vertical detail grid and the read-only binding of the full text box.
		/// </summary>
		private System.Windows.Forms.BindingSource
			rootBindingSource;
		/// <summary>
		/// Feeds the left list grid from the seek dataset's Individual01View.
		/// </summary>
		private System.Windows.Forms.BindingSource
			gridBindingSource;

		/// <summary>
		/// One shared set of repository editors, used as the external repository by the list,
		/// detail and child grids.
		/// </summary>
		private DevExpress.XtraEditors.Repository.PersistentRepository
			persistentRepository;

		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Splitter splitter1;
		private HeaderPanel headerPanel5;
		private Caltevan.Windows.Forms.Panel headerPanel6;
		private DevExpress.XtraGrid.GridControl grdInviN;
		private DevExpress.XtraGrid.Views.Grid.GridView grvInviN;
		private Caltevan.Windows.Forms.Panel headerPanel7;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;
		private System.Windows.Forms.Label lblEnrolmentHeadingForeign;
		private Caltevan.Windows.Forms.ActionList actionList1;
		private Caltevan.Windows.Forms.Action actInNRPE;
		private Caltevan.Windows.Forms.Action actInNLink;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private RepositoryItemInputEdit inputEdit2;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow1;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties1;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties2;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow3;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties6;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties7;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow4;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties8;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties9;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties10;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow6;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties12;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow8;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties14;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties15;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow10;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties18;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties19;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow11;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
		private DevExpress.XtraGrid.GridControl grdInviNSearchName;
		private BindingSource bindingSource4;
		private DevExpress.XtraGrid.Views.Grid.GridView grvInviNSearchName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1s11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
		private HeaderPanel headerPanel14;
		private DevExpress.XtraEditors.SimpleButton simpleButton9;
		private DevExpress.XtraEditors.SimpleButton simpleButton10;
		private System.Windows.Forms.Label label5;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiEditorRow12;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties23;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties24;
		private Caltevan.Windows.Forms.Action actInNSearchNew;
		private Caltevan.Windows.Forms.Action actInNSearchDel;
		private BindingSource bindingSource2;
		private RepositoryItemButtonInputEdit personUrl;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit editExternalURL;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit editAssociation;
		private RepositoryItemComboBoxEx editInNLinkType;
		private RepositoryItemLookDynEdit lookLastCode;
		private BindingSource bindingSource3;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties multiEditorRowProperties22;
		private RepositoryItemLookDynEdit lookCountry;
		private BindingSource bindingSource5;

		/// <summary>
		/// The delegate is stored so that Dispose can detach this exact instance from the static
		/// event; an attached static handler keeps the form reachable.
		/// </summary>
		private CodeDataSetRules.TableMappingsChangedEventHandler tableMappingsChangedHandler;

		/// <summary>
		/// Built once per form instance from the shared database settings and lookup data. OnLoad
		/// installs it, PrepareData readies the root dataset with it, and DeleteData uses it to
		/// delete.
		/// </summary>
		private Pellavo.Data.Rules.IndividualDataSetRules detailRules =
			new Pellavo.Data.Rules.IndividualDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings,
			Pellavo.Data.Rules.StaticDataSet.LookupData);

		#endregion private fields

		#region construction


		public IndividualForm()
		{
			// Must run first, because every hook below refers to controls and repository items
			// created by the designer code.
			InitializeComponent();

			//Enlarge row header width because some fields are long
			this.vertGrid.RowHeaderWidth = 95;

			//Do a constant size scaling
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, components);

			//Event handler for full text field
			this.editFullText.EditValueChanged += new EventHandler(OnFullTextValueChanged);

			//Set maxlength of text editor
			this.vertGrid.ShownEditor += new EventHandler(XtraVerticalGrid.SetGridEditorMaxlength);

			// Hook focus events for grid to update data bindings for modified fields
			this.grdInviN.GotFocus += new EventHandler(this.grdExtLink_GotFocus);
			// Both child grids rebind the change date and change user display to their own rows
			// when they receive focus; see BindModFields.
			this.grdInviNSearchName.GotFocus += new EventHandler(this.grdExtAss_GotFocus);

			// Event handler for setting max input length in grids
			this.grvInviN.ShownEditor += new EventHandler(XtraGrid.SetGridEditorMaxlength);
			this.grvInviNSearchName.ShownEditor += new EventHandler(XtraGrid.SetGridEditorMaxlength);

			// The personUrl button hands the value to the e-mail client. The inline handler below,
			// on editExternalURL, opens the same kind of value as a URL instead.
			this.personUrl.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnEditExternalURLButtonPressed);
			this.editExternalURL.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(
				delegate(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
				{
					try
					{
						DevExpress.XtraEditors.ButtonEdit edit = (DevExpress.XtraEditors.ButtonEdit)sender;
						// Only the first editor button reacts, and an empty value does nothing.
						// Any exception is reported in the message panel rather than thrown.
						if (e.Button.Equals(edit.Properties.Buttons[0]))
						{
							string mail = Field.ToString(edit.EditValue);
							if (mail.Length > 0)
							{
								Utility.OpenURL(mail);
							}
						}
					}
					catch (Exception ex)
					{
						ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
					}
				}
				);

			// The link type list is filled only when the popup is about to open. The second editor
			// button starts the replace-values dialog.
			this.editInNLinkType.QueryPopUp +=
				new System.ComponentModel.CancelEventHandler(this.OnQueryPopUpURLType);
			this.editInNLinkType.ButtonPressed +=
				new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(
				this.OnButtonPressedURLType);

			// Clear data in form when mappings are reloaded.
			this.tableMappingsChangedHandler = delegate(object sender, EventArgs e)
			{
				this.ClearData();
				this.dsSeek.Clear();
			};
			// Static subscription; Dispose removes it again through the stored field.
			CodeDataSetRules.TableMappingsChanged += this.tableMappingsChangedHandler;
		}

		#endregion construction

		#region protected methods

		/// <summary>
		/// The order matters. Detail rules and split proportion are set before base.OnLoad so the
		/// base load uses them. The binding sources are then rebound to the code dataset and the
		/// root data is prepared. The three grids are forced to initialize before searches or focus
		/// changes touch them. The detail panel height is the row count times (first row height +
		/// 1), plus 7, plus the header. For example, 8 rows of 18 pixels with a 29-pixel header
		/// give 8*19 + 7 + 29 = 188.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			this.SetDetailRules(detailRules);
			this.SplitProportion = 0.45f;
			base.OnLoad(e);


			DataBinding.RebindBindingSource(this.components, this.dsCode);

			this.detailRules.PrepareData(this.dsRoot, true);

			this.gridControl.ForceInitialize();
			this.grdInviN.ForceInitialize();
			this.grdInviNSearchName.ForceInitialize();

			this.ShowMaxSearch = false;
			this.actRepeat.Visible = false;

			// Sets up the indexed search columns on the seek view before any search fills it.
			PrepSearchFields(dsSeek.Individual01View);
			// Allocate extra space for names at bottom of detail panel
			this.pnlDetail.Height = Utility.GetVGridRowCount(vertGrid.Rows) * (vertGrid.Rows[0].Height + 1) +
				7 + this.headerPanel2.Height;

			this.actDelete.Text = StringResources.GetString(116656324);

			// Actions are enabled and the data key row focused last, once data, grids and layout
			// are ready.
			this.EnableActions = true;
			this.FocusDataKeyRow();
		}

		// collapse all groups when open form with individual popup form
		public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
		{
			// Groups are collapsed before the form is shown as a popup, so the list opens with
			// every group closed.
			this.gridView.CollapseAllGroups();
			return base.ShowAsPopup(owner, datakey, returndata);
		}

		// collapse all groups when open form with individual popup form
		public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys)
		{
			this.gridView.CollapseAllGroups();
			return base.ShowAsPopup(owner, datakeys);
		}

		/// <summary>
		/// Returns null when nothing is selected or multi-select is off. Otherwise each selected
		/// row is copied into a new Individual01View with ImportRow. Handles with no data row, such
		/// as group rows, are skipped.
		/// </summary>
		public Individual01View GetSelectedRows()
		{
			if (this.gridView.SelectedRowsCount == 0)
				return null;

			// The selection count is checked first, so an empty selection leaves the flag set for
			// a later call.
			if (!this.popupMultiSelect) return null;

			// The flag is cleared before copying, so a second call returns null.
			this.popupMultiSelect = false;

			Individual01View retData = new Individual01View();
			int[] rows = this.gridView.GetSelectedRows();
			for (int i = 0; i < rows.Length; i++)
			{
				DataRow row = this.gridView.GetDataRow(rows[i]);
				if (row != null)
					retData.ImportRow(row);
			}
			return retData;
		}

		/// <summary>
		/// Setting this also switches multi-select on the list grid view, which keeps the flag and
		/// the grid in step.
		/// </summary>
		public bool PopupMultiSelect
		{
			get
			{
				return this.popupMultiSelect;
			}
			set
			{
				this.popupMultiSelect = value;
				this.gridView.OptionsSelection.MultiSelect = value;
			}
		}

		/// <summary>
		/// The table passed in is ignored. The result is true when any of the main, link or synonym
		/// tables has changes.
		/// </summary>
		public override bool HasDataChanges(DataTable dt)
		{
			return DataSetRules.HasChanges(dsRoot.IndividualTable, true) ||
				DataSetRules.HasChanges(dsRoot.IndividualLinkTable, true) ||
				DataSetRules.HasChanges(dsRoot.IndividualSynTable, true);
		}

		/// <summary>
		/// Rejects changes on all three tables in order. An exception is caught and ignored, which
		/// also skips any table after the one that threw.
		/// </summary>
		public override void RejectChanges(DataTable dt)
		{
			try
			{
				dsRoot.IndividualTable.RejectChanges();
				dsRoot.IndividualLinkTable.RejectChanges();
				dsRoot.IndividualSynTable.RejectChanges();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Fills the seek row from the edited individual. Name fields are converted with
		/// Field.LikeValue, the country code is copied unchanged, and the focused link row's URL
		/// type and the focused synonym row's full name are added when those rows exist. The last
		/// name column is returned as the sort column.
		/// </summary>
		protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwOrg)
		{
			Individual01ViewRow search = rwSeek as Individual01ViewRow;
			IndividualTableRow row = rwOrg as IndividualTableRow;

			// The focused child rows are read as references, so values committed by the PostEditor
			// calls that follow are visible when they are read below.
			IndividualLinkTableRow link = this.grvInviN.GetDataRow(grvInviN.FocusedRowHandle) as IndividualLinkTableRow;
			IndividualSynTableRow syn = this.grvInviNSearchName.GetDataRow(grvInviNSearchName.FocusedRowHandle) as IndividualSynTableRow;

			((DevExpress.XtraGrid.Views.Base.BaseView)this.grvInviN).PostEditor();
			((DevExpress.XtraGrid.Views.Base.BaseView)this.grvInviNSearchName).PostEditor();

			// Applies the search column setup to the seek row's own table before filling it.
			PrepSearchFields(search.Table);

			// Search fields
			// Used names
			search.ValLastName = Field.LikeValue(row.ValLastName);
			search.ValFirstName = Field.LikeValue(row.ValFirstName);
			search.ValAbbrevName = Field.LikeValue(row.ValAbbrevName);
			search.ValAuthorName = Field.LikeValue(row.ValAuthorName);
			search.ValCountryCode = row.ValCountryCode;
			if (link != null)
				search.ValURLType = link.ValURLType;

			if (syn != null)
			{
				search.ValFullName = Field.LikeValueEx(syn.ValFullName);
			}

			return search.Table.ColLastName.ColumnName;
		}

		/// <summary>
		/// Optimizes the seek view for searching on the id, last name, first name, abbreviation and
		/// birth date columns.
		/// </summary>
		private static void PrepSearchFields(Individual01View search)
		{
			DataTableRules.OptimizeTableSearch(search, true, true,
				new DataColumn[] { search.ColIndID,
				search.ColLastName,
				search.ColFirstName,
				search.ColAbbrevName,
				search.ColBirthDate });
		}

		/// <summary>
		/// Only after a successful base store is the individual's cached row dropped from the code
		/// dataset. The row is then looked up again, so lookups show the stored values.
		/// </summary>
		protected override bool StoreData()
		{
			bool ok = base.StoreData();

			if (ok)
			{
				// If search value is changes, delete that row from the single table to force reload from database
				object[] keys = this.CreateGridListKey();
				// Passing true makes DeleteFromCodeTable reload the row after removing it.
				DeleteFromCodeTable(keys, true);
			}

			return ok;
		}

		/// <summary>
		/// Deletes the individual shown in the detail grid. The delete dialog gets the row's id,
		/// and only a Yes result continues. The NewItemId the dialog returns is passed to the
		/// rules' DeleteData. On success, the list row and the cached code row are removed without
		/// reloading.
		/// </summary>
		protected override bool DeleteData()
		{
			// Get the data table to delete
			IndividualTable tblDelete = DataBinding.CurrentDataTable(this.vertGrid.DataSource) as IndividualTable;
			this.vertGrid.CloseEditor();
			base.ShowMessage();
			// Show the delete dialog
			IndividualDeleteForm dlg = new IndividualDeleteForm();
			object newkey;
			try
			{
				// The id is read from the first row of the current detail table and converted to
				// an integer.
				dlg.SetItemId(Convert.ToInt32(tblDelete[0].ValIndID));
				if (dlg.ShowDialog(this) != DialogResult.Yes)
					return false;
				newkey = dlg.NewItemId;
			}
			finally
			{
				dlg.Dispose();
			}

			// Fire the delete update
			bool ok = false;

			try
			{
				base.ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
				Cursor.Current = Cursors.WaitCursor;

				// The keys are built before the delete runs and are then used for both the grid
				// sync and the cache removal.
				object[] keys = this.CreateGridListKey();
				ok = this.detailRules.DeleteData(tblDelete.DataSet as IndividualDataSet, tblDelete, newkey);
				if (ok)
				{
					this.SyncGridList(keys, false);
					// If search value is changes, delete that row from the single table to force reload from database
					DeleteFromCodeTable(keys, false);
					base.ShowMessage(PanelMessageType.Info, Strings.DELETEOK);
				}
				else if (tblDelete.HasErrors)
				{
					base.ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
				}
				else
				{
					base.ShowMessage(PanelMessageType.Error, Strings.DELETEERROR);
				}
			}
			catch (Exception x)
			{
				Logger.LogError(x);
				this.ShowMessage(PanelMessageType.Error, Strings.DELETEERROR, x.ToString());
			}
			finally
			{
				// The wait cursor is reset whatever the outcome, including after an exception.
				Cursor.Current = Cursors.Default;
			}

			return ok;
		}

		/// <summary>
		/// Does nothing on purpose; OnLoad also hides the repeat action.
		/// </summary>
		protected override void RepeatData()
		{
			// Disabled function
			return;
		}

		/// <summary>
		/// Prints the left list grid, titled with the system name and the current heading text.
		/// </summary>
		protected override void PrintList()
		{
			XtraPrinting.PrintComponent(this.gridControl, SysConfig.Value.SystemName, this.lblHeading.Text, this, true);
		}

		/// <summary>
		/// With updatedata true, the rows for the keys are reloaded from the database. With false,
		/// the cached row is only removed. The focused row handle is put back after removal, so
		/// focus lands on the row that moved into that position. Any failure is ignored.
		/// </summary>
		protected override void SyncGridList(object[] keys, bool updatedata)
		{
			try
			{
				Individual01View grid = DataBinding.CurrentDataTable(this.gridView.DataSource) as Individual01View;
				if (updatedata)
				{
					DataTableRules.RefreshData(DbConfig.DbSettings, grid, keys);
				}
				else
				{
					// Sync grid cache with stored data only
					int focusrow = this.gridView.FocusedRowHandle;

					// Find needs a primary key on the view whose columns match the order of the
					// keys.
					DataRow row = grid.Rows.Find(keys);
					if (row != null)
						grid.Rows.Remove(row);

					this.gridView.FocusedRowHandle = focusrow;
				}

				// Selects the focused row so that selection and focus agree after the list
				// changes.
				this.gridView.SelectRow(this.gridView.FocusedRowHandle);
			}
			catch
			{
				// Don't care, a refresh will be done in a while
			}
		}

		/// <summary>
		/// Removes the row with the given keys from the cached individual table in the code
		/// dataset. When delRow is true, the row is then looked up again from the database.
		/// StoreData passes true (remove and reload); DeleteData passes false (remove only). Errors
		/// are ignored.
		/// </summary>
		private void DeleteFromCodeTable(object[] keys, bool delRow)
		{
			// If search value is changes, delete that row from the single table to force reload from database
			try
			{
				System.Data.DataTable tbl = dsCode.IndividualTable;
				DataRow row = tbl.Rows.Find(keys);

				if (row != null)
					tbl.Rows.Remove(row);

				if (delRow)
					DataTableRules.LookupData(DbConfig.DbSettings, tbl, keys, null);
			}
			catch
			{
				// Don't care, a refresh will be done in a while
			}
		}

		/// <summary>
		/// Builds the display text from the current row. Last name X, first name Y and alias Z give
		/// "X,Y", a line break, then "Z". A missing first name or alias simply drops that part, and
		/// a row with errors shows empty text.
		/// </summary>
		private void OnFullTextValueChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.TextEdit edit = sender as DevExpress.XtraEditors.TextEdit;
			IndividualTableRow row = (IndividualTableRow)this.CurrentRow();
			if (edit == null || row == null || row.HasErrors)
			{
				edit.Text = string.Empty;
				return;
			}

			// The box is bound with update mode Never, so the text built here is never written
			// back to the row.
			string val = Field.ToString(row.ValLastName);
			if (Field.HasValue(row.ValFirstName))
				val += "," + row.ValFirstName;
			if (Field.HasValue(row.ValAbbrevName))
				val += Environment.NewLine + row.ValAbbrevName;

			edit.Text = val;
		}

		/// <summary>
		/// Rows added since the last load are deleted without asking. Any other row needs
		/// confirmation in the message dialog, and the info message appears only after such a
		/// confirmed delete. The grid takes focus first, even when no row is focused.
		/// </summary>
		protected virtual void DeleteLinkRow(DevExpress.XtraGrid.Views.Base.ColumnView gridView)
		{
			DataRow curRow = XtraGrid.GetFocusedGridRow(gridView);
			gridView.GridControl.Focus();
			if (curRow == null)
				return;
			// Rows added since the last load are deleted without asking; every other row state
			// needs confirmation.
			bool ask = curRow.RowState != DataRowState.Added;
			if (ask)
			{
				MsgForm dlg = new MsgForm();
				try
				{
					dlg.ShowIcon = MessageBoxIcon.Exclamation;
					dlg.ShowMsg = Strings.CONFIRMDELETE;
					dlg.ShowDesc = Strings.DELLINE;
					dlg.ShowDescBackColor = SystemColors.Info;
					dlg.ShowButtons = MessageBoxButtons.OKCancel;
					if (dlg.ShowDialog(this) != DialogResult.Yes)
						return;
				}
				finally
				{
					dlg.Dispose();
				}
			}
			try
			{
				curRow.Delete();
				if (ask)
					ShowMessage(PanelMessageType.Info, Strings.DELDATA);
			}
			catch (Exception x)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, x.ToString());
			}
		}

		/// <summary>
		/// Works the same way as DeleteLinkRow, but is wired to the synonym grid through the delete
		/// action set up in InitializeComponent.
		/// </summary>
		protected virtual void DeleteSynRow(DevExpress.XtraGrid.Views.Base.ColumnView gridView)
		{
			DataRow curRow = XtraGrid.GetFocusedGridRow(gridView);
			gridView.GridControl.Focus();
			if (curRow == null)
				return;
			bool ask = curRow.RowState != DataRowState.Added;
			if (ask)
			{
				MsgForm dlg = new MsgForm();
				try
				{
					dlg.ShowIcon = MessageBoxIcon.Exclamation;
					dlg.ShowMsg = Strings.CONFIRMDELETE;
					dlg.ShowDesc = Strings.DELLINE;
					dlg.ShowDescBackColor = SystemColors.Info;
					dlg.ShowButtons = MessageBoxButtons.OKCancel;
					if (dlg.ShowDialog(this) != DialogResult.Yes)
						return;
				}
				finally
				{
					dlg.Dispose();
				}
			}
			try
			{
				curRow.Delete();
				if (ask)
					ShowMessage(PanelMessageType.Info, Strings.DELDATA);
			}
			catch (Exception x)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, x.ToString());
			}
		}

		private void OnEditExternalURLButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try
			{
				DevExpress.XtraEditors.ButtonEdit edit = (DevExpress.XtraEditors.ButtonEdit)sender;
				if (e.Button.Equals(edit.Properties.Buttons[0]))
				{
					string mail = Field.ToString(edit.EditValue);
					if (mail.Length > 0)
					{
						Utility.OpenEMail(mail, null, null);
					}
				}
			}
			catch (Exception x)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, x.ToString());
			}
		}

		private void OnQueryPopUpURLType(object sender, CancelEventArgs e)
		{
			DevExpress.XtraEditors.ComboBoxEdit combo = (DevExpress.XtraEditors.ComboBoxEdit)sender;
			IndividualLinkTable t = this.dsRoot.IndividualLinkTable;
			DataColumn col = t.ColURLType;
			// The popup is cancelled when filling the list yields zero entries, so an empty list
			// never opens.
			e.Cancel = (Utility.FillComboList(DbConfig.DbSettings, combo, t, col) == 0);
		}

		private void OnButtonPressedURLType(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				// Button index 1 is the replace glyph; using it requires the replace access level
				// for this form class.
				if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.thisClass, AccessLevel.Repl))
					return;

				DevExpress.XtraEditors.ComboBoxEdit combo = sender as DevExpress.XtraEditors.ComboBoxEdit;
				IndividualLinkTable t = this.dsRoot.IndividualLinkTable;
				// With no link rows there is nothing to replace.
				if (t.Count == 0)
					return;

				Utility.ReplaceValues(combo, t.TableName, t.ColURLType.ColumnName, new CancelEventHandler(this.OnQueryPopUpURLType), this);
			}
		}

		private void grdExtLink_GotFocus(object sender, EventArgs e)
		{
			this.BindModFields();
		}

		private void grdExtAss_GotFocus(object sender, EventArgs e)
		{
			this.BindModFields();
		}

		/// <summary>
		/// When a child grid view has focus, the form's ChangeDateText and ChangeUser properties
		/// are rebound to that grid's data source. Any old bindings are removed first, and
		/// ShowModified is cleared so nothing stale remains when the source is null. For any other
		/// focus, the base class handles the binding.
		/// </summary>
		protected override void BindModFields()
		{
			if (grvInviN.IsFocusedView)
			{
				string textProp = "ChangeDateText";
				string textUserOrgProp = "ChangeUser";
				string textField = StringResources.GetString(116682677);
				string textUserOrgField = "ChangeUser";
				try
				{
					if (this.DataBindings[textProp] != null)
						this.DataBindings.Remove(this.DataBindings[textProp]);
					if (this.DataBindings[textUserOrgProp] != null)
						this.DataBindings.Remove(this.DataBindings[textUserOrgProp]);
				}
				catch { }
				this.ShowModified(String.Empty, String.Empty);
				object dataSource = grdInviN.DataSource;
				// With no data source, the cleared display is left as it is.
				if (dataSource == null)
					return;
				try
				{
					this.DataBindings.Add(textProp, dataSource, textField);
					this.DataBindings.Add(textUserOrgProp, dataSource, textUserOrgField);
				}
				catch (Exception e) { e.ToString(); }
			}
			else if (grvInviNSearchName.IsFocusedView)
			{
				string textProp = "ChangeDateText";
				string textUserOrgProp = "ChangeUser";
				string textField = StringResources.GetString(116682677);
				string textUserOrgField = "ChangeUser";
				try
				{
					if (this.DataBindings[textProp] != null)
						this.DataBindings.Remove(this.DataBindings[textProp]);
					if (this.DataBindings[textUserOrgProp] != null)
						this.DataBindings.Remove(this.DataBindings[textUserOrgProp]);
				}
				catch { }
				this.ShowModified(String.Empty, String.Empty);
				object dataSource = grdInviNSearchName.DataSource;
				if (dataSource == null)
					return;
				try
				{
					this.DataBindings.Add(textProp, dataSource, textField);
					this.DataBindings.Add(textUserOrgProp, dataSource, textUserOrgField);
				}
				catch (Exception e) { e.ToString(); }
			}

			else
				base.BindModFields();
		}

		/// <summary>
		/// Adds a new row to the link grid.
		/// </summary>
		private void actInNSearchNew_Execute(object sender, EventArgs e)
		{
			XtraGrid.InsertGridRow(this.grvInviN);
		}

		/// <summary>
		/// Insert on the link grid is enabled only for users with insert access to this form class.
		/// </summary>
		private void actInNSearchNew_Update(object sender, EventArgs e)
		{
			bool auth = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Insert);
			((Caltevan.Windows.Forms.Action)sender).Enabled = auth;

		}

		private void actInNSearchDel_Execute(object sender, EventArgs e)
		{
			this.DeleteLinkRow(this.grvInviN);
		}

		private void actInNSearchDel_Update(object sender, EventArgs e)
		{
			// Delete is enabled only with replace access and at least one visible link row.
			bool auth = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Repl);
			((Caltevan.Windows.Forms.Action)sender).Enabled = auth && this.grvInviN.DataRowCount > 0;
		}


		/// <summary>
		/// Adds a new row to the synonym grid.
		/// </summary>
		private void actInNRPE_Execute(object sender, EventArgs e)
		{
			XtraGrid.InsertGridRow(this.grvInviNSearchName);
		}

		private void actInNRPE_Update(object sender, EventArgs e)
		{
			bool auth = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Insert);
			((Caltevan.Windows.Forms.Action)sender).Enabled = auth;
		}

		#endregion protected methods

		#region Dispose

		/// <summary>
		/// The static event is detached before the components are disposed, so the static event
		/// holds no reference to a disposed form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.tableMappingsChangedHandler != null)
			{
				CodeDataSetRules.TableMappingsChanged -= this.tableMappingsChangedHandler;
				this.tableMappingsChangedHandler = null;
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Dispose

		#region Designer support code

		/// <summary>
		/// Creates and configures every control. Each BeginInit or SuspendLayout at the top is
		/// matched by an EndInit or ResumeLayout at the end. The synonym grid's delete action is
		/// wired inline here to DeleteSynRow, with the same replace-access and row-count rule as
		/// the link delete.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			this.dsRoot = new Pellavo.Data.Common.IndividualDataSet();
			this.dsSeek = new Pellavo.Data.Common.IndividualSeekDataSet();
			this.rootBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.gridBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.inputEdit2 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.personUrl = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
			this.editExternalURL = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.editAssociation = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.editInNLinkType = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.lookLastCode = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bindingSource3 = new System.Windows.Forms.BindingSource(this.components);
			this.lookCountry = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bindingSource5 = new System.Windows.Forms.BindingSource(this.components);
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.headerPanel7 = new Caltevan.Windows.Forms.Panel();
			this.grdInviN = new DevExpress.XtraGrid.GridControl();
			this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
			this.grvInviN = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.headerPanel5 = new Caltevan.Windows.Forms.HeaderPanel();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.lblEnrolmentHeadingForeign = new System.Windows.Forms.Label();
			this.headerPanel6 = new Caltevan.Windows.Forms.Panel();
			this.grdInviNSearchName = new DevExpress.XtraGrid.GridControl();
			this.bindingSource4 = new System.Windows.Forms.BindingSource(this.components);
			this.grvInviNSearchName = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1s11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.headerPanel14 = new Caltevan.Windows.Forms.HeaderPanel();
			this.simpleButton9 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
			this.label5 = new System.Windows.Forms.Label();
			this.actionList1 = new Caltevan.Windows.Forms.ActionList(this.components);
			this.actInNSearchNew = new Caltevan.Windows.Forms.Action(this.components);
			this.actInNSearchDel = new Caltevan.Windows.Forms.Action(this.components);
			this.actInNRPE = new Caltevan.Windows.Forms.Action(this.components);
			this.actInNLink = new Caltevan.Windows.Forms.Action(this.components);
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.multiEditorRow1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRow3 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties6 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties7 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRow4 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties8 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties9 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties10 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRow6 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties12 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties22 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRow8 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties14 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties15 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRow10 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties18 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties19 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRow11 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties20 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRow12 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiEditorRowProperties23 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.multiEditorRowProperties24 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vertGrid)).BeginInit();
			this.pnlRightTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).BeginInit();
			this.pnlRight.SuspendLayout();
			this.pnlDetail.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlTopRightL.SuspendLayout();
			this.headerPanel2.SuspendLayout();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsRoot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsSeek)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rootBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.personUrl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editExternalURL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editAssociation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editInNLinkType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookLastCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookCountry)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource5)).BeginInit();
			this.headerPanel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdInviN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvInviN)).BeginInit();
			this.headerPanel5.SuspendLayout();
			this.headerPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdInviNSearchName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvInviNSearchName)).BeginInit();
			this.headerPanel14.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSubHeading
			// 
			this.lblSubHeading.Size = new System.Drawing.Size(152, 13);
			this.lblSubHeading.Text = "individual_multiple_name_handling";
			// 
			// lblHeading
			// 
			this.lblHeading.Size = new System.Drawing.Size(69, 13);
			this.lblHeading.Text = "Individ";
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.gridBindingSource;
			this.gridControl.ExternalRepository = this.persistentRepository;
			this.gridControl.Size = new System.Drawing.Size(386, 559);
			// 
			// gridView
			// 
			this.gridView.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
			this.gridView.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
			this.gridView.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
			this.gridView.Appearance.GroupRow.BackColor2 = System.Drawing.SystemColors.Control;
			this.gridView.Appearance.GroupRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsDetail.EnableMasterViewMode = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsMenu.EnableFooterMenu = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView.OptionsNavigation.UseTabKey = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn2, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// pnlLeft
			// 
			this.pnlLeft.Size = new System.Drawing.Size(394, 604);
			// 
			// ctlSplitter
			// 
			this.ctlSplitter.Location = new System.Drawing.Point(394, 89);
			this.ctlSplitter.Size = new System.Drawing.Size(5, 604);
			// 
			// vertGrid
			// 
			this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
			this.vertGrid.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
			this.vertGrid.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
			this.vertGrid.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
			this.vertGrid.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Control;
			this.vertGrid.Appearance.FocusedRow.ForeColor = System.Drawing.SystemColors.WindowText;
			this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
			this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
			this.vertGrid.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.Control;
			this.vertGrid.Appearance.HideSelectionRow.ForeColor = System.Drawing.SystemColors.WindowText;
			this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.vertGrid.Appearance.ReadOnlyRow.ForeColor = System.Drawing.SystemColors.WindowText;
			this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
			this.vertGrid.Appearance.RowHeaderPanel.BackColor = System.Drawing.SystemColors.Control;
			this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
			this.vertGrid.DataSource = this.rootBindingSource;
			this.vertGrid.ExternalRepository = this.persistentRepository;
			this.vertGrid.OptionsView.AutoScaleBands = true;
			this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
			this.vertGrid.RecordWidth = 106;
			this.vertGrid.RowHeaderWidth = 94;
			this.vertGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.multiEditorRow1,
            this.multiEditorRow3,
            this.multiEditorRow4,
            this.multiEditorRow6,
            this.multiEditorRow12,
            this.multiEditorRow8,
            this.multiEditorRow10,
            this.multiEditorRow11});
			this.vertGrid.Size = new System.Drawing.Size(381, 152);
			// 
			// pnlRightTop
			// 
			this.pnlRightTop.Size = new System.Drawing.Size(383, 65);
			// 
			// editFullText
			// 
			this.editFullText.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.rootBindingSource, "ValAbbrevName", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.editFullText.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
			this.editFullText.Properties.Appearance.Options.UseBackColor = true;
			this.editFullText.Size = new System.Drawing.Size(280, 51);
			// 
			// pnlRight
			// 
			this.pnlRight.Controls.Add(this.headerPanel6);
			this.pnlRight.Controls.Add(this.splitter1);
			this.pnlRight.Controls.Add(this.headerPanel7);
			this.pnlRight.Controls.Add(this.splitter2);
			this.pnlRight.Location = new System.Drawing.Point(399, 89);
			this.pnlRight.Size = new System.Drawing.Size(389, 604);
			this.pnlRight.Controls.SetChildIndex(this.editTemp, 0);
			this.pnlRight.Controls.SetChildIndex(this.pnlRightTop, 0);
			this.pnlRight.Controls.SetChildIndex(this.pnlDetail, 0);
			this.pnlRight.Controls.SetChildIndex(this.splitter2, 0);
			this.pnlRight.Controls.SetChildIndex(this.headerPanel7, 0);
			this.pnlRight.Controls.SetChildIndex(this.splitter1, 0);
			this.pnlRight.Controls.SetChildIndex(this.headerPanel6, 0);
			// 
			// pnlDetail
			// 
			this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlDetail.Size = new System.Drawing.Size(383, 183);
			// 
			// label2
			// 
			this.label2.Size = new System.Drawing.Size(53, 13);
			this.label2.Text = StringResources.GetString(116712087);
			// 
			// headerPanel1
			// 
			this.headerPanel1.Size = new System.Drawing.Size(386, 29);
			// 
			// label12
			// 
			this.label12.Size = new System.Drawing.Size(58, 13);
			this.label12.Text = "Individ";
			// 
			// pnlTopRightR
			// 
			this.pnlTopRightR.Location = new System.Drawing.Point(280, 8);
			// 
			// pnlTopRightL
			// 
			this.pnlTopRightL.Size = new System.Drawing.Size(280, 51);
			// 
			// headerPanel2
			// 
			this.headerPanel2.Size = new System.Drawing.Size(381, 29);
			// 
			// dsRoot
			// 
			this.dsRoot.DataSetName = "IndividualDataSet";
			this.dsRoot.EnforceConstraints = false;
			this.dsRoot.Locale = new System.Globalization.CultureInfo("da-DK");
			this.dsRoot.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dsSeek
			// 
			this.dsSeek.DataSetName = "IndividualSeekDataSet";
			this.dsSeek.EnforceConstraints = false;
			this.dsSeek.Locale = new System.Globalization.CultureInfo("da-DK");
			this.dsSeek.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// rootBindingSource
			// 
			this.rootBindingSource.DataMember = StringResources.GetString(116712087);
			this.rootBindingSource.DataSource = this.dsRoot;
			// 
			// gridBindingSource
			// 
			this.gridBindingSource.DataMember = "Individual01View";
			this.gridBindingSource.DataSource = this.dsSeek;
			// 
			// persistentRepository
			// 
			this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.inputEdit2,
            this.personUrl,
            this.editExternalURL,
            this.editAssociation,
            this.editInNLinkType,
            this.lookLastCode,
            this.lookCountry});
			// 
			// inputEdit2
			// 
			this.inputEdit2.AutoHeight = false;
			this.inputEdit2.InputData = Caltevan.XtraEditors.InputData.Int;
			this.inputEdit2.Name = "inputEdit2";
			// 
			// personUrl
			// 
			this.personUrl.AutoHeight = false;
			this.personUrl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(ImageResources.Mail())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
			this.personUrl.InputData = Caltevan.XtraEditors.InputData.All;
			this.personUrl.Name = "personUrl";
			// 
			// editExternalURL
			// 
			this.editExternalURL.AutoHeight = false;
			this.editExternalURL.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(ImageResources.Link())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
			this.editExternalURL.Name = "editExternalURL";
			// 
			// editAssociation
			// 
			this.editAssociation.AcceptsReturn = false;
			this.editAssociation.AcceptsTab = false;
			this.editAssociation.AutoHeight = false;
			this.editAssociation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.editAssociation.Name = "editAssociation";
			this.editAssociation.PopupFormSize = new System.Drawing.Size(600, 200);
			this.editAssociation.ShowIcon = false;
			// 
			// editInNLinkType
			// 
			this.editInNLinkType.AutoHeight = false;
			this.editInNLinkType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(ImageResources.Replace())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "CtlInviNTypeTitle", null, null, true)});
			this.editInNLinkType.ImmediatePopup = true;
			this.editInNLinkType.Name = "editInNLinkType";
			this.editInNLinkType.PopupSizeable = true;
			this.editInNLinkType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// lookCountry
			// 
			this.lookCountry.AutoHeight = false;
			this.lookCountry.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookCountry.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringResources.GetString(116674966), "Kode", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ValCountryName1", "Navn", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.lookCountry.DataSource = this.bindingSource5;
			this.lookCountry.DisplayMember = "ValCountryName1";
			this.lookCountry.DropDownRows = 15;
			this.lookCountry.Name = "lookCountry";
			this.lookCountry.NullText = "";
			this.lookCountry.PopupWidth = 200;
			this.lookCountry.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.lookCountry.ValueMember = "ValCountryName1";
			// 
			// bindingSource5
			// 
			this.bindingSource5.DataMember = StringResources.GetString(116674996);
			this.bindingSource5.DataSource = this.dsCode;
			// 
			// lookLastCode
			// 
			this.lookLastCode.AutoHeight = false;
			this.lookLastCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookLastCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ValURLTypeID", "Kode", 79, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.lookLastCode.DataSource = this.bindingSource3;
			this.lookLastCode.DisplayMember = "ValURLTypeID";
			this.lookLastCode.DropDownRows = 18;
			this.lookLastCode.Name = "lookLastCode";
			this.lookLastCode.NullText = "";
			this.lookLastCode.PopupWidth = 200;
			this.lookLastCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.lookLastCode.ValueMember = StringResources.GetString(116670581);
			// 
			// bindingSource3
			// 
			this.bindingSource3.DataMember = "URLType";
			this.bindingSource3.DataSource = this.dsCode;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.splitter2.Location = new System.Drawing.Point(0, 248);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(383, 5);
			this.splitter2.TabIndex = 32;
			this.splitter2.TabStop = false;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.splitter1.Location = new System.Drawing.Point(0, 372);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(383, 5);
			this.splitter1.TabIndex = 33;
			this.splitter1.TabStop = false;
			// 
			// headerPanel7
			// 
			this.headerPanel7.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.headerPanel7.Controls.Add(this.grdInviN);
			this.headerPanel7.Controls.Add(this.headerPanel5);
			this.headerPanel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel7.Location = new System.Drawing.Point(0, 253);
			this.headerPanel7.Name = "headerPanel7";
			this.headerPanel7.Padding = new System.Windows.Forms.Padding(1);
			this.headerPanel7.Size = new System.Drawing.Size(383, 119);
			this.headerPanel7.TabIndex = 33;
			// 
			// grdInviN
			// 
			this.grdInviN.DataSource = this.bindingSource2;
			this.grdInviN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdInviN.ExternalRepository = this.persistentRepository;
			this.grdInviN.Location = new System.Drawing.Point(1, 30);
			this.grdInviN.MainView = this.grvInviN;
			this.grdInviN.Name = "grdInviN";
			this.grdInviN.Size = new System.Drawing.Size(381, 88);
			this.grdInviN.TabIndex = 2;
			this.grdInviN.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvInviN});
			// 
			// bindingSource2
			// 
			this.bindingSource2.DataMember = "IndividualLink";
			this.bindingSource2.DataSource = this.dsRoot;
			// 
			// grvInviN
			// 
			this.grvInviN.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
			this.grvInviN.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
			this.grvInviN.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.grvInviN.Appearance.Empty.Options.UseBackColor = true;
			this.grvInviN.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grvInviN.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21});
			this.grvInviN.GridControl = this.grdInviN;
			this.grvInviN.Name = "grvInviN";
			this.grvInviN.OptionsCustomization.AllowFilter = false;
			this.grvInviN.OptionsCustomization.AllowGroup = false;
			this.grvInviN.OptionsMenu.EnableColumnMenu = false;
			this.grvInviN.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grvInviN.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.grvInviN.OptionsSelection.EnableAppearanceHideSelection = false;
			this.grvInviN.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.grvInviN.OptionsView.ShowGroupPanel = false;
			this.grvInviN.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			this.grvInviN.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn20, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// gridColumn18
			// 
			this.gridColumn18.FieldName = StringResources.GetString(116712924);
			this.gridColumn18.Name = "gridColumn18";
			// 
			// gridColumn19
			// 
			this.gridColumn19.FieldName = "ValIndID";
			this.gridColumn19.Name = "gridColumn19";
			// 
			// gridColumn20
			// 
			this.gridColumn20.Caption = "Aktør";
			this.gridColumn20.ColumnEdit = this.editInNLinkType;
			this.gridColumn20.FieldName = "ValInsertUser";
			this.gridColumn20.Name = "gridColumn20";
			this.gridColumn20.Visible = true;
			this.gridColumn20.VisibleIndex = 0;
			this.gridColumn20.Width = 89;
			// 
			// gridColumn21
			// 
			this.gridColumn21.Caption = StringResources.GetString(116712497);
			this.gridColumn21.ColumnEdit = this.editExternalURL;
			this.gridColumn21.FieldName = StringResources.GetString(116712497);
			this.gridColumn21.Name = "gridColumn21";
			this.gridColumn21.Visible = true;
			this.gridColumn21.VisibleIndex = 1;
			this.gridColumn21.Width = 268;
			// 
			// headerPanel5
			// 
			this.headerPanel5.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel5.BackColor2 = System.Drawing.SystemColors.Control;
			this.headerPanel5.BackColorLight2 = false;
			this.headerPanel5.Controls.Add(this.simpleButton1);
			this.headerPanel5.Controls.Add(this.simpleButton2);
			this.headerPanel5.Controls.Add(this.lblEnrolmentHeadingForeign);
			this.headerPanel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel5.GradientDirection = 90;
			this.headerPanel5.Location = new System.Drawing.Point(1, 1);
			this.headerPanel5.Name = "headerPanel5";
			this.headerPanel5.Size = new System.Drawing.Size(381, 29);
			this.headerPanel5.TabIndex = 3;
			// 
			// simpleButton1
			// 
			this.actionList1.SetAction(this.simpleButton1, this.actInNSearchDel);
			this.simpleButton1.Image = ((System.Drawing.Image)(ImageResources.DeleteRow()));
			this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.simpleButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.simpleButton1.Location = new System.Drawing.Point(27, 2);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(24, 24);
			this.simpleButton1.TabIndex = 1;
			this.simpleButton1.TabStop = false;
			this.simpleButton1.Text = "Slet";
			// 
			// simpleButton2
			// 
			this.actionList1.SetAction(this.simpleButton2, this.actInNSearchNew);
			this.simpleButton2.Image = ((System.Drawing.Image)(ImageResources.NewRow()));
			this.simpleButton2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.simpleButton2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.simpleButton2.Location = new System.Drawing.Point(3, 2);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new System.Drawing.Size(24, 24);
			this.simpleButton2.TabIndex = 0;
			this.simpleButton2.TabStop = false;
			this.simpleButton2.Text = "Ny";
			// 
			// lblEnrolmentHeadingForeign
			// 
			this.lblEnrolmentHeadingForeign.AutoSize = true;
			this.lblEnrolmentHeadingForeign.BackColor = System.Drawing.Color.Transparent;
			this.lblEnrolmentHeadingForeign.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblEnrolmentHeadingForeign.Location = new System.Drawing.Point(55, 7);
			this.lblEnrolmentHeadingForeign.Name = "lblEnrolmentHeadingForeign";
			this.lblEnrolmentHeadingForeign.Size = new System.Drawing.Size(30, 13);
			this.lblEnrolmentHeadingForeign.TabIndex = 0;
			this.lblEnrolmentHeadingForeign.Text = "Relationer til andre individer";
			// 
			// headerPanel6
			// 
			this.headerPanel6.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.headerPanel6.Controls.Add(this.grdInviNSearchName);
			this.headerPanel6.Controls.Add(this.headerPanel14);
			this.headerPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.headerPanel6.Location = new System.Drawing.Point(0, 377);
			this.headerPanel6.Name = "headerPanel6";
			this.headerPanel6.Padding = new System.Windows.Forms.Padding(1);
			this.headerPanel6.Size = new System.Drawing.Size(383, 221);
			this.headerPanel6.TabIndex = 34;
			// 
			// grdInviNSearchName
			// 
			this.grdInviNSearchName.DataSource = this.bindingSource4;
			this.grdInviNSearchName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdInviNSearchName.ExternalRepository = this.persistentRepository;
			this.grdInviNSearchName.Location = new System.Drawing.Point(1, 30);
			this.grdInviNSearchName.MainView = this.grvInviNSearchName;
			this.grdInviNSearchName.Name = "grdInviNSearchName";
			this.grdInviNSearchName.Size = new System.Drawing.Size(381, 190);
			this.grdInviNSearchName.TabIndex = 4;
			this.grdInviNSearchName.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvInviNSearchName});
			// 
			// bindingSource4
			// 
			this.bindingSource4.DataMember = "IndividualSyn";
			this.bindingSource4.DataSource = this.dsRoot;
			// 
			// grvInviNSearchName
			// 
			this.grvInviNSearchName.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
			this.grvInviNSearchName.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
			this.grvInviNSearchName.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.grvInviNSearchName.Appearance.Empty.Options.UseBackColor = true;
			this.grvInviNSearchName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grvInviNSearchName.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1s11,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24});
			this.grvInviNSearchName.GridControl = this.grdInviNSearchName;
			this.grvInviNSearchName.Name = "grvInviNSearchName";
			this.grvInviNSearchName.OptionsCustomization.AllowFilter = false;
			this.grvInviNSearchName.OptionsCustomization.AllowGroup = false;
			this.grvInviNSearchName.OptionsMenu.EnableColumnMenu = false;
			this.grvInviNSearchName.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grvInviNSearchName.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.grvInviNSearchName.OptionsSelection.EnableAppearanceHideSelection = false;
			this.grvInviNSearchName.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.grvInviNSearchName.OptionsView.ShowGroupPanel = false;
			this.grvInviNSearchName.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			this.grvInviNSearchName.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn23, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// gridColumn1s11
			// 
			this.gridColumn1s11.FieldName = StringResources.GetString(116712679);
			this.gridColumn1s11.Name = "gridColumn1s11";
			// 
			// gridColumn22
			// 
			this.gridColumn22.FieldName = "ValIndID";
			this.gridColumn22.Name = "gridColumn22";
			// 
			// gridColumn23
			// 
			this.gridColumn23.Caption = "Kode";
			this.gridColumn23.FieldName = StringResources.GetString(116674966);
			this.gridColumn23.Name = "gridColumn23";
			this.gridColumn23.Visible = true;
			this.gridColumn23.VisibleIndex = 0;
			// 
			// gridColumn24
			// 
			this.gridColumn24.Caption = StringResources.GetString(116713266);
			this.gridColumn24.FieldName = StringResources.GetString(116713266);
			this.gridColumn24.Name = "gridColumn24";
			this.gridColumn24.Visible = true;
			this.gridColumn24.VisibleIndex = 1;
			// 
			// headerPanel14
			// 
			this.headerPanel14.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel14.BackColor2 = System.Drawing.SystemColors.Control;
			this.headerPanel14.BackColorLight2 = false;
			this.headerPanel14.Controls.Add(this.simpleButton9);
			this.headerPanel14.Controls.Add(this.simpleButton10);
			this.headerPanel14.Controls.Add(this.label5);
			this.headerPanel14.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel14.GradientDirection = 90;
			this.headerPanel14.Location = new System.Drawing.Point(1, 1);
			this.headerPanel14.Name = "headerPanel14";
			this.headerPanel14.Size = new System.Drawing.Size(381, 29);
			this.headerPanel14.TabIndex = 5;
			// 
			// simpleButton9
			// 
			this.actionList1.SetAction(this.simpleButton9, this.actInNLink);
			this.simpleButton9.Image = ((System.Drawing.Image)(ImageResources.DeleteRow()));
			this.simpleButton9.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.simpleButton9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.simpleButton9.Location = new System.Drawing.Point(27, 2);
			this.simpleButton9.Name = "simpleButton9";
			this.simpleButton9.Size = new System.Drawing.Size(24, 24);
			this.simpleButton9.TabIndex = 1;
			this.simpleButton9.TabStop = false;
			this.simpleButton9.Text = "Slet";
			// 
			// simpleButton10
			// 
			this.actionList1.SetAction(this.simpleButton10, this.actInNRPE);
			this.simpleButton10.Image = ((System.Drawing.Image)(ImageResources.NewRow()));
			this.simpleButton10.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.simpleButton10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.simpleButton10.Location = new System.Drawing.Point(3, 2);
			this.simpleButton10.Name = "simpleButton10";
			this.simpleButton10.Size = new System.Drawing.Size(24, 24);
			this.simpleButton10.TabIndex = 0;
			this.simpleButton10.TabStop = false;
			this.simpleButton10.Text = "Ny";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(55, 7);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(85, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Lokalnavne, stavningsalternativer mv.";
			// 
			// actionList1
			// 
			this.actionList1.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actInNSearchNew,
            this.actInNSearchDel,
            this.actInNRPE,
            this.actInNLink});
			this.actionList1.ImageList = null;
			this.actionList1.ShowTextOnToolBar = false;
			this.actionList1.Tag = null;
			// 
			// actInNSearchNew
			// 
			this.actInNSearchNew.Checked = false;
			this.actInNSearchNew.Enabled = true;
			this.actInNSearchNew.Hint = "Indsæt ny række";
			this.actInNSearchNew.Image = ((System.Drawing.Image)(ImageResources.NewRow()));
			this.actInNSearchNew.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actInNSearchNew.Text = "Ny";
			this.actInNSearchNew.Visible = true;
			this.actInNSearchNew.Execute += new System.EventHandler(this.actInNSearchNew_Execute);
			this.actInNSearchNew.Update += new System.EventHandler(this.actInNSearchNew_Update);
			// 
			// actInNSearchDel
			// 
			this.actInNSearchDel.Checked = false;
			this.actInNSearchDel.Enabled = true;
			this.actInNSearchDel.Hint = "Slet række";
			this.actInNSearchDel.Image = ((System.Drawing.Image)(ImageResources.DeleteRow()));
			this.actInNSearchDel.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actInNSearchDel.Text = "Slet";
			this.actInNSearchDel.Visible = true;
			this.actInNSearchDel.Execute += new System.EventHandler(this.actInNSearchDel_Execute);
			this.actInNSearchDel.Update += new System.EventHandler(this.actInNSearchDel_Update);
			// 
			// actInNRPE
			// 
			this.actInNRPE.Checked = false;
			this.actInNRPE.Enabled = true;
			this.actInNRPE.Hint = "Indsæt ny række";
			this.actInNRPE.Image = ((System.Drawing.Image)(ImageResources.NewRow()));
			this.actInNRPE.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actInNRPE.Text = "Ny";
			this.actInNRPE.Visible = true;
			this.actInNRPE.Execute += new System.EventHandler(this.actInNRPE_Execute);
			this.actInNRPE.Update += new System.EventHandler(this.actInNRPE_Update);
			// 
			// actInNLink
			// 
			this.actInNLink.Checked = false;
			this.actInNLink.Enabled = true;
			this.actInNLink.Hint = "Slet række";
			this.actInNLink.Image = ((System.Drawing.Image)(ImageResources.DeleteRow()));
			this.actInNLink.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actInNLink.Text = "Slet";
			this.actInNLink.Visible = true;
			this.actInNLink.Execute += new System.EventHandler((object objInNLink, System.EventArgs asInNLink) =>
			{
				this.DeleteSynRow(this.grvInviNSearchName);
			});
			this.actInNLink.Update += new System.EventHandler((object sender, System.EventArgs e) =>
			{
				bool auth = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Repl);
				((Caltevan.Windows.Forms.Action)sender).Enabled = auth && this.grvInviNSearchName.DataRowCount > 0;

			});
			// 
			// gridColumn1
			// 
			this.gridColumn1.FieldName = "ValIndID";
			this.gridColumn1.Name = "gridColumn1";
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Dato";
			this.gridColumn2.FieldName = "ValFirstName";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 0;
			this.gridColumn2.Width = 92;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Bruger";
			this.gridColumn3.FieldName = "ValLastName";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 1;
			this.gridColumn3.Width = 88;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Overnavn";
			this.gridColumn4.FieldName = "ValAbbrevName";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 2;
			this.gridColumn4.Width = 121;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "URLTypeCode";
			this.gridColumn5.ColumnEdit = this.inputEdit2;
			this.gridColumn5.FieldName = "ValBirthDate";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 3;
			this.gridColumn5.Width = 69;
			// 
			// multiEditorRow1
			// 
			this.multiEditorRow1.Name = "multiEditorRow1";
			this.multiEditorRow1.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties1,
            this.multiEditorRowProperties2});
			this.multiEditorRowProperties1.Caption = "Fornavn";
			this.multiEditorRowProperties1.FieldName = "ValFirstName";
			this.multiEditorRowProperties2.Caption = "Efternavn";
			this.multiEditorRowProperties2.FieldName = "ValLastName";
			// 
			// multiEditorRow3
			// 
			this.multiEditorRow3.Name = "multiEditorRow3";
			this.multiEditorRow3.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties6,
            this.multiEditorRowProperties7});
			this.multiEditorRowProperties6.Caption = "Alias";
			this.multiEditorRowProperties6.FieldName = "ValAbbrevName";
			this.multiEditorRowProperties6.ReadOnly = false;
			this.multiEditorRowProperties7.Caption = "Forfatternavn";
			this.multiEditorRowProperties7.FieldName = "ValAuthorName";
			// 
			// multiEditorRow4
			// 
			this.multiEditorRow4.Name = "multiEditorRow4";
			this.multiEditorRow4.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties8,
            this.multiEditorRowProperties9,
            this.multiEditorRowProperties10});
			this.multiEditorRowProperties8.Caption = "Fødselsdato";
			this.multiEditorRowProperties8.CellWidth = 47;
			this.multiEditorRowProperties8.FieldName = "ValBirthDate";
			this.multiEditorRowProperties8.RowEdit = this.inputEdit2;
			this.multiEditorRowProperties8.Width = 58;
			this.multiEditorRowProperties9.Caption = "Aktiv";
			this.multiEditorRowProperties9.CellWidth = 47;
			this.multiEditorRowProperties9.FieldName = "VALVALIDIND";
			this.multiEditorRowProperties9.RowEdit = this.inputEdit2;
			this.multiEditorRowProperties9.Width = 37;
			this.multiEditorRowProperties10.Caption = "Landekode";
			this.multiEditorRowProperties10.CellWidth = 95;
			this.multiEditorRowProperties10.FieldName = "ValCountryCode";
			this.multiEditorRowProperties10.Width = 58;
			// 
			// multiEditorRow6
			// 
			this.multiEditorRow6.Name = "multiEditorRow6";
			this.multiEditorRow6.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties12,
            this.multiEditorRowProperties22});
			this.multiEditorRowProperties12.Caption = StringResources.GetString(116655900);
			this.multiEditorRowProperties12.FieldName = StringResources.GetString(116655900);
			this.multiEditorRowProperties22.Caption = "Y Look Handle";
			this.multiEditorRowProperties22.FieldName = "ValSourceLookupHandle";
			this.multiEditorRowProperties22.RowEdit = this.personUrl;
			// 
			// multiEditorRow8
			// 
			this.multiEditorRow8.Name = "multiEditorRow8";
			this.multiEditorRow8.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties14,
            this.multiEditorRowProperties15});
			this.multiEditorRowProperties14.Caption = StringResources.GetString(116713266);
			this.multiEditorRowProperties14.FieldName = StringResources.GetString(116713266);
			this.multiEditorRowProperties15.Caption = "Litteratur";
			this.multiEditorRowProperties15.FieldName = "ValCountryName1";
			this.multiEditorRowProperties15.RowEdit = this.lookCountry;
			// 
			// multiEditorRow10
			// 
			this.multiEditorRow10.Name = "multiEditorRow10";
			this.multiEditorRow10.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties18,
            this.multiEditorRowProperties19});
			this.multiEditorRowProperties18.Caption = StringResources.GetString(116709470);
			this.multiEditorRowProperties18.FieldName = StringResources.GetString(116709470);
			this.multiEditorRowProperties18.RowEdit = this.editAssociation;
			this.multiEditorRowProperties19.Caption = StringResources.GetString(116666327);
			this.multiEditorRowProperties19.FieldName = StringResources.GetString(116666327);
			// 
			// multiEditorRow11
			// 
			this.multiEditorRow11.Name = StringResources.GetString(116668878);
			this.multiEditorRow11.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties20});
			this.multiEditorRowProperties20.Caption = StringResources.GetString(116709481);
			this.multiEditorRowProperties20.FieldName = StringResources.GetString(116684984);
			this.multiEditorRowProperties20.RowEdit = this.editAssociation;
			// 
			// multiEditorRow12
			// 
			this.multiEditorRow12.Height = 18;
			this.multiEditorRow12.Name = StringResources.GetString(116709502);
			this.multiEditorRow12.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties23,
            this.multiEditorRowProperties24});
			this.multiEditorRowProperties23.Caption = StringResources.GetString(116709518);
			this.multiEditorRowProperties23.FieldName = StringResources.GetString(116671349);
			this.multiEditorRowProperties23.Width = 95;
			this.multiEditorRowProperties24.Caption = StringResources.GetString(116709523);
			this.multiEditorRowProperties24.FieldName = StringResources.GetString(116670581);
			this.multiEditorRowProperties24.RowEdit = this.lookLastCode;
			this.multiEditorRowProperties24.Width = 46;
			// 
			// IndividualForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(788, 717);
			this.Name = "frmInd";
			this.Text = "Individ";
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vertGrid)).EndInit();
			this.pnlRightTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).EndInit();
			this.pnlRight.ResumeLayout(false);
			this.pnlDetail.ResumeLayout(false);
			this.headerPanel1.ResumeLayout(false);
			this.headerPanel1.PerformLayout();
			this.pnlTopRightL.ResumeLayout(false);
			this.headerPanel2.ResumeLayout(false);
			this.headerPanel2.PerformLayout();
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsRoot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsSeek)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rootBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.personUrl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editExternalURL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editAssociation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editInNLinkType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookLastCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookCountry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource5)).EndInit();
			this.headerPanel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdInviN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvInviN)).EndInit();
			this.headerPanel5.ResumeLayout(false);
			this.headerPanel5.PerformLayout();
			this.headerPanel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdInviNSearchName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvInviNSearchName)).EndInit();
			this.headerPanel14.ResumeLayout(false);
			this.headerPanel14.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Designer support code
	}
}
