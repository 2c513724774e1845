/*
 * Edits contact records in a split form. On the left, a read-only list grid (gridView, bound
 * through bsContactSeek to dsContactSeek) is used to pick a contact. Its details appear in a
 * vertical grid (vertGrid, bound through bsContact to dsContact), and its roles appear in a second
 * grid (gridRoles). The BaseGridSplitForm base class drives search, load, store and delete, while
 * this class supplies the contact rules, fills the seek row from the edited row, and refreshes the
 * shared lookup table dsCode.ExtContactTable after a store or delete. Each role row can carry one
 * attached document, set from a file dialog, the clipboard or a drag-and-drop, and viewed by
 * writing it to a temporary folder and starting it with the shell. The constructor subscribes to a
 * static table-mapping event that Dispose must remove again, and OnLoad depends on the components
 * that InitializeComponent creates.
 */
namespace WinApp.Forms {
	using System; 
	using System.Data; 
	using System.IO; 
	using System.Text; 
	using System.Drawing; 
	using System.Windows.Forms; 
	using Pellavo ;
	using Pellavo.Data ;
	using Pellavo.Data.Rules ;
	using Pellavo.Data.Common;
	using Caltevan.Data.Rules ;
	using Caltevan.Common ;
	using Caltevan.Windows.Forms ;
	using Caltevan.XtraEditors;
	using DevExpress.XtraEditors ;
	using DevExpress.XtraEditors.Controls ;
	using DevExpress.XtraGrid.Views.Base ;
	using DevExpress.XtraGrid.Views.Grid ;
	using DevExpress.XtraVerticalGrid.Rows;

	/// <summary>
	/// Form for contacts.
	/// </summary>
	public class ContactForm : BaseGridSplitForm {
		/// <summary>
		/// Rules for the detail data, built from the shared database settings and the static lookup
		/// data set during field initialization, so it exists before the constructor body runs.
		/// OnLoad hands it to the base class, and DeleteData and OnLoad's PrepareData call it
		/// directly.
		/// </summary>
		private ContactDataSetRules contactRules = new ContactDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
		/// <summary>
		/// Created on the first edit-button press in OnPublicationButtonPressed and reused for
		/// later presses, so its size and state persist between popups. Disposed in Dispose only if
		/// it was ever created.
		/// </summary>
		private PublicationForm publicationForm;
		/// <summary>
		/// Kept in a field so that Dispose can unsubscribe exactly the same delegate instance from
		/// the static TableMappingsChanged event. A new anonymous delegate would not match and
		/// would stay subscribed.
		/// </summary>
		private Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChangedEventHandler tableMappingsChangedHandler;
		/// <summary>
		/// Owns the binding sources, actions, image collection, repository and context menus
		/// created in InitializeComponent. Disposing it in Dispose releases all of them together.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the contact being edited in ExtContactTable and its roles in ExtContactRoleTable.
		/// HasDataChanges and RejectChanges look only at these two tables.
		/// </summary>
		private ContactDataSet dsContact;
		/// <summary>
		/// Holds the search results listed in the left grid. It is cleared, together with the
		/// detail data, when the table mappings change.
		/// </summary>
		private ContactSeekDataSet dsContactSeek;
		private System.Windows.Forms.BindingSource bsContact;
		private System.Windows.Forms.BindingSource bsContactSeek;
		private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowContactID;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowContactCode;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowAddress;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowRefPerson;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowRefPerson2;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowPostOffice;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowInstCode;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowEMail;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowContactIDDein;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowContactIDIpen;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowComment;
		private DevExpress.XtraGrid.Columns.GridColumn colContactID;
		private DevExpress.XtraGrid.Columns.GridColumn colContactCode;
		private DevExpress.XtraGrid.Columns.GridColumn colContactNameFull;
		private DevExpress.XtraGrid.Columns.GridColumn colContactNameShort;
		private DevExpress.XtraGrid.Columns.GridColumn colPostOffice;
		private DevExpress.XtraGrid.Columns.GridColumn colInstCode;
		private DevExpress.XtraGrid.Columns.GridColumn colStatus;
		/// <summary>
		/// Source for the institution lookup, reading CodeListTable from dsCode. Unlike the
		/// contact-type and role sources, OnLoad applies no filter to it.
		/// </summary>
		private System.Windows.Forms.BindingSource bsInstCode;
		private RepositoryItemLookDynEdit repInstCode;
		private RepositoryItemInputEdit repInstText;
		private RepositoryItemButtonInputEdit repEMail;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repWeb;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repCheck;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repMemo;
		private RepositoryItemInputEdit repText;
		private RepositoryItemInputEdit repInteger;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow mrowAddress;
		private RepositoryItemInputEdit repNumber;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow mrowContactName;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow mrowNameStatus;
		private System.Windows.Forms.Splitter splitterRoles;
		private Caltevan.Windows.Forms.Panel pnlRoles;
		private DevExpress.XtraGrid.GridControl gridRoles;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewRoles;
		private Caltevan.Windows.Forms.HeaderPanel headerRoles;
		private DevExpress.XtraEditors.SimpleButton btnDeleteRole;
		private DevExpress.XtraEditors.SimpleButton btnAddRole;
		private System.Windows.Forms.Label lblRoles;
		private DevExpress.XtraGrid.Columns.GridColumn colContactRoleID;
		private DevExpress.XtraGrid.Columns.GridColumn colRoleContactID;
		private DevExpress.XtraGrid.Columns.GridColumn colContTypeID;
		private Caltevan.Windows.Forms.ActionList actionList;
		private Caltevan.Windows.Forms.Action actAddRole;
		private Caltevan.Windows.Forms.Action actDeleteRole;
		/// <summary>
		/// Filtered in OnLoad to the contact-type entries of the user's collection and sorted by
		/// the sort-sequence column. It feeds repContactType in the roles grid.
		/// </summary>
		private System.Windows.Forms.BindingSource bsContactType;
		private RepositoryItemLookDynEdit repContactType;
		private DevExpress.Utils.ImageCollection imgStatus;
		private RepositoryItemImageComboBoxEx repStatus;
		private System.Windows.Forms.ContextMenuStrip cmsRoles;
		private System.Windows.Forms.ToolStripMenuItem mnuAddRole;
		private System.Windows.Forms.ToolStripMenuItem mnuDeleteRole;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow catReference;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow catCommunication;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow mrowDonor;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowPostOffice2;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowPostCode;
		/// <summary>
		/// Filtered in OnLoad to the contact-role entries of the user's collection and sorted by
		/// the sort-sequence column. It feeds repContactRole, which the vertical grid and the list
		/// both use.
		/// </summary>
		private System.Windows.Forms.BindingSource bsContactRole;
		private RepositoryItemLookDynEdit repContactRole;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowReference;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowContactRole;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propContactNameFull;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propStatus;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propDonorTypeID;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propIpenMember;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propContactName;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propContactNameShort;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propAddress;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propPostCode;
		private DevExpress.XtraVerticalGrid.Rows.CategoryRow catDonor;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowDonorTypeID;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowIpenMember;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowStatus;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowInstitution;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowComment2;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowContID;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRow mrowDocument;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propDocFilename;
		private DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propContRoleText;
		private DevExpress.XtraVerticalGrid.Rows.EditorRow rowCountryCode;
		private DevExpress.XtraGrid.Columns.GridColumn colContRoleText;
		private DevExpress.XtraGrid.Columns.GridColumn colDocFilename;
		/// <summary>
		/// Editor for the document cell of a role row. Button 0 attaches, button 1 removes and
		/// button 2 views, as dispatched in OnDocumentButtonPressed. Buttons 1 and 2 are kept
		/// enabled only while a filename is present.
		/// </summary>
		private RepositoryItemButtonInputEdit repDocument;
		private System.Windows.Forms.ContextMenuStrip cmsDocument;
		private System.Windows.Forms.ToolStripMenuItem mnuPaste;
		private System.Windows.Forms.OpenFileDialog dlgOpenFile;
		private Caltevan.Windows.Forms.Action actPaste;
		private DevExpress.XtraGrid.Columns.GridColumn colContactRole;
		/// <summary>
		/// Binding source of the roles grid; BindModFields binds the form's modify-stamp display to
		/// whatever gridRoles.DataSource holds.
		/// </summary>
		private System.Windows.Forms.BindingSource bsRoles;

		/// <summary>
		/// Constructor
		/// </summary>
		public ContactForm() {
			// Must run first: every handler wired below refers to components that this call
			// creates.
			InitializeComponent();
			// Fixes the caption column of the detail grid at 90 pixels.
			this.vertGrid.RowHeaderWidth = 90;
			// Called once with the form and once with the component container, so that items held
			// only in the container are also passed to ScaleEditorButton.
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, this.components);
			// The e-mail and web editors each open their value on button 0; the handlers ignore
			// empty values.
			repEMail.ButtonPressed += new ButtonPressedEventHandler(this.OnEMailButtonPressed);
			repWeb.ButtonPressed += new ButtonPressedEventHandler(this.OnWebButtonPressed);
			// Shades list rows by status (see OnGridViewRowStyle).
			this.gridView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.OnGridViewRowStyle);
			// colContactNameFull has SortMode Custom, so the grid calls this for every comparison
			// on that column. Setting e.Handled makes the grid use the comparer's result. Other
			// columns are not handled here and keep the grid's own ordering.
			this.gridView.CustomColumnSort += new CustomColumnSortEventHandler(delegate (object sender, CustomColumnSortEventArgs e) { if (e.Column == this.colContactNameFull) { e.Result = new Caltevan.XtraEditors.AlphanumComparatorFast().Compare(e.Value1, e.Value2); e.Handled = true; } } );
			// Each time an editor opens in the roles grid, SetGridEditorMaxlength is given the
			// chance to limit its input length.
			this.gridViewRoles.ShownEditor += new System.EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
			// repDocument is read-only, so its value changes only through these button, paste-key
			// and value-changing handlers, the context menu, or a drop.
			repDocument.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnDocumentButtonPressed);
			repDocument.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnDocumentEditValueChanging);
			repDocument.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDocumentKeyDown);
			// Runs whenever the roles grid chooses an editor for a cell. For the document column,
			// it enables the remove and view buttons (indices 1 and 2) only when the focused role
			// row has a filename. Because the repository item is shared by the column, the state
			// is recomputed from the focused row on every call. Cells in other columns are left
			// untouched.
			this.gridViewRoles.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(delegate (object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e) { if (e.Column.FieldName == dsCode.ExtContactRoleTable.ColDocFilename.ColumnName) { DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rw = e.RepositoryItem as DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit; Pellavo.Data.Common.ExtContactRoleTableRow row = this.GetFocusedRoleRow() as Pellavo.Data.Common.ExtContactRoleTableRow; if (rw == null || row == null) return; bool enabled = Field.HasValue(row.ValDocFilename); rw.Buttons[1].Enabled = enabled; rw.Buttons[2].Enabled = enabled; } } );
			// DragEnter accepts the drop; DragDrop passes the dropped data object to the same
			// routine that the clipboard paste uses, so both paths attach to the focused role row.
			this.gridRoles.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnGridRolesDragEnter);
			this.gridRoles.DragDrop += new System.Windows.Forms.DragEventHandler(delegate (object sender, System.Windows.Forms.DragEventArgs e) { this.SetDocumentData(e.Data); } );
			// Focusing the roles grid rebinds the modified-stamp display to the role data (see
			// BindModFields).
			this.gridRoles.GotFocus += new System.EventHandler(this.OnGridRolesGotFocus);
			// When the code table mappings change, both the loaded contact and the search results
			// are discarded so that nothing built on the old mappings stays on screen.
			this.tableMappingsChangedHandler = new Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChangedEventHandler(delegate (object sender, System.EventArgs e) { this.ClearData(); this.dsContactSeek.Clear(); } );
			// A static event keeps a reference to this form until Dispose removes the handler.
			Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChanged += this.tableMappingsChangedHandler;
		}

		/// <summary>
		/// Raises the <see cref="ContextForm,Load">Load</see>-event.
		/// </summary>
		/// <param name="e">A <see cref="System.EventArgs">EventArgs</see> that contains the event data.</param>
		protected override void OnLoad(System.EventArgs e) {
			// The rules must be set before base.OnLoad runs, because the base load reads detail
			// data through them.
			base.SetDetailRules(this.contactRules);
			// Gives the list and the detail side half the width each.
			this.SplitProportion = 0.5f;
			// The base load runs before the code tables are rebound and before the filters below
			// are set, so those steps act on the loaded code data.
			base.OnLoad(e);

			// Refresh all code tables.
			Caltevan.Windows.Forms.DataBinding.RebindBindingSource(this.components, this.dsCode) ;

			// Read columns with null
			DataTableRules.ClearColProps(this.dsContact.ExtContactRoleTable.ColDocContent);
			// Clears the column properties of the document content and turns off its read flag.
			// ShowDocumentBase treats a DBNull content value by fetching the content for the
			// single role ID on demand.
			DataTableRules.SetColGet(this.dsContact.ExtContactRoleTable.ColDocContent, false);
			// Prepares dsContact through the contact rules; the false argument is passed as given.
			this.contactRules.PrepareData(dsContact, false);
			// Makes the roles grid create its view and columns now, before any row is focused or
			// any editor is requested.
			this.gridRoles.ForceInitialize();
			// The contact ID is shown but never typed; it comes from the data.
			this.rowContactID.Properties.ReadOnly = true;

			// The collection ID of the current user selects which code-list entries the
			// contact-type and role lookups offer.
			int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			// The filter string comes from CodeListTableRules.Filter for the given list type and
			// collection. Sorting by the sort-sequence column keeps the drop-down in the
			// configured order rather than alphabetical order.
			bsContactType.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.ExtContactType, collid);
			bsContactType.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName ;
			bsContactRole.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.ExtContactRole, collid);
			bsContactRole.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName ;

			// Fills the status combo box from the ExtContactStatusType enum; its images come from
			// imgStatus.
			Utility.FillEnumComboBox<ExtContactStatusType>(this.repStatus, true);

			// Read only access: list active contacts only
			if (base.AccessReadOnly()) {
				// Produces a filter of the form "<status column> = 2" on the search view. The
				// column name is taken from dsCode.ExtContactTable, so the search view must have a
				// column with the same name.
				this.bsContactSeek.Filter = this.dsCode.ExtContactTable.ColStatus.ColumnName + " = " + 2 ;
			}

			// Not useful to show this
			base.ShowMaxSearch = false;
			// Sets up search optimisation on the seek view once at load; PrepSearchFieldsAndSort
			// repeats it on the seek row's table.
			OptimizeSeekView(dsContactSeek.ExtContact01View);
			
			// Shrink height of pnlDetail
			this.pnlDetail.Height = Utility.GetVGridRowCount(this.vertGrid.Rows)*(this.vertGrid.Rows[0].Height + 1) + 7 + this.headerPanel2.Height;

			// The delete action is relabelled, because DeleteData runs a dedicated delete dialog
			// rather than a plain confirmation.
			this.actDelete.Text = Strings.FORCEDELETE;
			base.EnableActions = true;
            // Focuses the row that matches the data key the form was opened with.
            base.FocusDataKeyRow();
		}

		/// <summary>
		/// Collapses any grouped rows in the list before the base class shows the form modally for
		/// the given key. It returns the row the user picked, as returned by the base.
		/// </summary>
		public override System.Data.DataRow ShowAsPopup(System.Windows.Forms.IWin32Window owner, object datakey) {
			this.gridView.CollapseAllGroups();
			return base.ShowAsPopup(owner, datakey);
		}

		/// <summary>
		/// Same as the single-key overload, for a composite key.
		/// </summary>
		public override System.Data.DataRow ShowAsPopup(System.Windows.Forms.IWin32Window owner, object[] datakeys) {
			this.gridView.CollapseAllGroups();
			return base.ShowAsPopup(owner, datakeys);
		}

		/// <summary>
		/// Check for data change. 
		/// </summary>
		/// <param name="dt">Table to check. Parameter not used</param>
		/// <returns>True if data are changed, false if not.</returns>
		/// <remarks>Is called form <see cref="Aster.Win.BaseForm">BaseForm</see>-class.</remarks>
		public override bool HasDataChanges(System.Data.DataTable dt) {
			// Ignores dt. It returns true when either the contact table or the role table has
			// pending changes, so an edit made only in the roles grid still counts as a change.
			return Caltevan.Data.Rules.DataSetRules.HasChanges(this.dsContact.ExtContactTable, true) || Caltevan.Data.Rules.DataSetRules.HasChanges(this.dsContact.ExtContactRoleTable, true);
		}

		/// <summary>
		/// Undo changes in a table.
		/// </summary>
		/// <param name="dt">Table to undo changes for. Parameter not used</param>
        /// <remarks>Is called form <see cref="Aster.Win.BaseForm">BaseForm</see>-class.</remarks>
		public override void RejectChanges(System.Data.DataTable dt) {
			// Both tables are rolled back; any exception is ignored, so the base undo path
			// continues either way.
			try {
				this.dsContact.ExtContactTable.RejectChanges();
				this.dsContact.ExtContactRoleTable.RejectChanges();
			} catch {
			}
		}

		/// <summary>
		/// Delete a row in data
		/// </summary>
		protected override bool DeleteData() {
			// Find selected row to delete
			Pellavo.Data.Common.ExtContactTable dt = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(this.vertGrid.DataSource) as Pellavo.Data.Common.ExtContactTable;

			// Store may have changed
			this.vertGrid.CloseEditor();

			// Called without arguments before each dialog in this class, ahead of opening a new
			// message.
			this.ShowMessage();
			// The dialog receives the ID of the first row of the current contact table, so the
			// detail table must hold exactly the contact being shown. Any answer other than Yes
			// cancels the delete without changes.
			using (ContactDeleteForm dlg = new ContactDeleteForm()) {
				dlg.SetItemId(Convert.ToInt32(dt[0].ValContactID)) ;
				if (dlg.ShowDialog(this) != DialogResult.Yes) {
					return false ;
				}
				// Save alternative id
				object altid = dlg.NewItemId ;
				try {
					this.ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
					Cursor.Current = Cursors.WaitCursor;

					// The current selected data key
					object[] parentkey = this.CreateGridListKey() ;
					// On success the list is resynced without reselecting a row, and the contact
					// is dropped from the lookup table without being re-read. On failure,
					// dt.HasErrors separates row-level data errors from other delete failures, and
					// each gets its own message.
					if (this.contactRules.DeleteData(dt.DataSet as ContactDataSet, dt, altid)) {
						// Must force new read to not show "black circle" for removed record
						// Drop deleted row but do not search for new one
						this.SyncGridList(parentkey, false) ;
						// Remove from reference list
						this.RefreshLookupRow(parentkey, false) ;

						this.ShowMessage(PanelMessageType.Info, Strings.DELETEOK);
						return true;
					} else if (dt.HasErrors) {
						this.ShowMessage(PanelMessageType.Warning, Strings.DATAERROR) ;
					} else {
						this.ShowMessage(PanelMessageType.Warning, Strings.DELETEERROR) ;
					}
				} catch (System.Exception err) {
					// Exceptions are logged and reported; the method then falls through to return
					// false.
					Caltevan.Common.Logger.LogError(err);
					this.ShowMessage(PanelMessageType.Warning, Strings.DELETEERROR, err.ToString());
				} finally {
					// Restored in finally, so the wait cursor also clears after an exception.
					Cursor.Current = Cursors.Default;
				}
			}

			// Reached after a failed or thrown delete; a cancelled dialog returns earlier.
			return false;
		}

		/// <summary>
		/// Print the list 
		/// </summary>
		protected override void PrintList() {
			// Prints the list grid, using the system name and the current heading text as titles.
			Caltevan.XtraEditors.XtraPrinting.PrintComponent(this.gridControl, SysConfig.Value.SystemName, this.lblHeading.Text, this, true);
		}

		/// <summary>
		/// Make search string.
		/// </summary>
		/// <param name="rwSeek">Seek row</param>
		/// <param name="rwOrg">Row with search text</param>
		protected override string PrepSearchFieldsAndSort(System.Data.DataRow rwSeek, System.Data.DataRow rwOrg) {
			// Both rows are cast with as, so the base class must pass a seek-view row and a
			// contact row; other types would yield null and fail on the first assignment below.
			Pellavo.Data.Common.ExtContact01ViewRow rw = rwSeek as Pellavo.Data.Common.ExtContact01ViewRow;
			Pellavo.Data.Common.ExtContactTableRow parent = rwOrg as Pellavo.Data.Common.ExtContactTableRow;
			// The focused role row, or null when the roles grid has none focused; in that case the
			// role criteria are left unset.
			Pellavo.Data.Common.ExtContactRoleTableRow child = this.gridViewRoles.GetDataRow(this.gridViewRoles.FocusedRowHandle) as Pellavo.Data.Common.ExtContactRoleTableRow;

			// Commits any open cell edit in the roles grid. child is the same DataRow object, so a
			// value typed but not yet posted is visible when it is read below.
			this.gridViewRoles.PostEditor();

			// Sorting
			OptimizeSeekView(rw.Table);

			// Parent data
			rw.ValContactID = parent.ValContactID;
			// Text fields pass through Field.LikeValue before they become criteria, while IDs,
			// institution and country codes, e-mail addresses, flags and status are copied
			// unchanged.
			rw.ValContactCode = Field.LikeValue(parent.ValContactCode);
			rw.ValInstCode = parent.ValInstCode;
			rw.ValContactNameFull = Field.LikeValue(parent.ValContactName);
			rw.ValContactNameShort = Field.LikeValue(parent.ValContactNameShort);
			rw.ValAddress = Field.LikeValue(parent.ValAddress);
			rw.ValPostOffice = Field.LikeValue(parent.ValPostOffice);
			rw.ValCountryCode = parent.ValCountryCode;
			rw.ValRefPerson = Field.LikeValue(parent.ValRefPerson);
			rw.ValRefPerson2 = Field.LikeValue(parent.ValRefPerson2);
			rw.ValEMail = parent.ValEMail;
			rw.ValEmail2 = parent.ValEMail2;
			rw.ValIpenMember = parent.ValIpenMember;
			rw.ValDonorTypeID = parent.ValDonorTypeID;
			rw.ValStatus = parent.ValStatus;
			rw.ValComment = parent.ValComment ;

			// Role criteria are added only when a role row is focused; the role text uses
			// LikeValueEx instead of LikeValue.
			if (child != null) { 
				// Child data
				rw.ValContTypeID = child.ValContTypeID;
				rw.ValContRoleText = Field.LikeValueEx(child.ValContRoleText);
			}
			// Tells the base class to sort search results by full contact name.
			return rw.Table.ColContactNameFull.ColumnName;
		}

		/// <summary>
		/// Passes the seek view's key, code, name, address, place, country, donor-type and status
		/// columns to OptimizeTableSearch, with both flags true. OnLoad and PrepSearchFieldsAndSort
		/// use the same list.
		/// </summary>
		private static void OptimizeSeekView(Pellavo.Data.Common.ExtContact01View vw) {
			Caltevan.Data.Rules.DataTableRules.OptimizeTableSearch(vw, true, true, new System.Data.DataColumn[] { vw.ColContactID, vw.ColContactIDRef, vw.ColContactCode, vw.ColInstCode, vw.ColContactNameFull, vw.ColAddress, vw.ColPostOffice, vw.ColCountryCode, vw.ColDonorTypeID, vw.ColStatus });
		}

		/// <summary>
		/// Store all changes
		/// </summary>
		protected override bool StoreData() {
			// After a successful base store, the stored contact is reloaded into the shared lookup
			// table so that lookups elsewhere show its new values. A failed store leaves the
			// lookup table unchanged.
			bool flg = base.StoreData();
			if (flg) {
				// Keep to not bind more than once.
				object[] parentkey = this.CreateGridListKey() ;
				this.RefreshLookupRow(parentkey, true) ;
			}
			return flg;
		}

		/// <summary>
		/// Keeps dsCode.ExtContactTable in step with the stored data. It removes the row found by
		/// key, then re-reads it from the database when readrow is true. DeleteData passes false
		/// (remove only) and StoreData passes true (replace). Rows.Find requires the keys in the
		/// table's primary-key order. Any exception, including a table without a primary key, is
		/// ignored, so the store or delete result already reached stands.
		/// </summary>
		private void RefreshLookupRow(object[] keys, bool readrow) {
			try {
				System.Data.DataTable dt = this.dsCode.ExtContactTable;
				System.Data.DataRow row = dt.Rows.Find(keys);
				// Remove current record, if any(not first runtime)
				if (row != null) {
					dt.Rows.Remove(row);
				}
				// Read record for lookup-control
				if (readrow) {
					Caltevan.Data.Rules.DataTableRules.LookupData(Pellavo.Data.Rules.DbConfig.DbSettings, dt, keys, null);
				}
			} catch {
			}

		}

		/// <summary>
		/// Handle button pressed event.
		/// </summary>
		private void OnWebButtonPressed(object sender, ButtonPressedEventArgs e) {
			// Only button 0 opens the value as a URL; an empty value does nothing, and errors show
			// as a warning instead of propagating.
			try {
				DevExpress.XtraEditors.ButtonEdit le = (DevExpress.XtraEditors.ButtonEdit)sender;
				if (e.Button.Equals(le.Properties.Buttons[0])) {
					string s = Caltevan.Data.Rules.Field.ToString(le.EditValue);
					if (s.Length > 0) {
						Utility.OpenURL(s);
					}
				}
			} catch (System.Exception err) {
				this.ShowMessage(PanelMessageType.Warning, Strings.SYSTEMERROR, err.ToString());
			}
		}

		private void OnEMailButtonPressed(object sender, ButtonPressedEventArgs e) {
			// Only button 0 starts a new mail to the value, with the second and third arguments
			// null; an empty value does nothing.
			try {
				DevExpress.XtraEditors.ButtonEdit le = (DevExpress.XtraEditors.ButtonEdit)sender;
				if (e.Button.Equals(le.Properties.Buttons[0])) {
					string s = Caltevan.Data.Rules.Field.ToString(le.EditValue);
					if (s.Length > 0) {
						Utility.OpenEMail(s, null, null);
					}
				}
			} catch (System.Exception err) {
				this.ShowMessage(PanelMessageType.Warning, Strings.SYSTEMERROR, err.ToString());
			}
		}

		/// <summary>
		/// Handle pressed button in publication lookup-control.
		/// </summary>
		private void OnPublicationButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			try {
				// Reacts only to the button at index 1; other buttons keep their default
				// behaviour.
				if (e.Button.Index == 1) {
					// Edit button?
					Cursor.Current = Cursors.WaitCursor;
					DevExpress.XtraEditors.BaseEdit le = sender as DevExpress.XtraEditors.BaseEdit;

					if (this.publicationForm == null) {
						this.publicationForm = new PublicationForm();
						// Made 50 pixels smaller than this form in each direction on creation;
						// later popups keep the size.
						this.publicationForm.Size = this.Size - new System.Drawing.Size(50, 50);
					}

					// The popup returns the chosen publication row, or null when nothing is
					// chosen, in which case the editor value is left unchanged.
					Pellavo.Data.Common.PublicationTableRow rw = (Pellavo.Data.Common.PublicationTableRow)this.publicationForm.ShowAsPopup(this, le.EditValue);
					if (rw != null) {
						// Pass row on
						le.EditValue = rw.ValPublID ;
						// Update in cell row
						this.gridViewRoles.PostEditor();
					}
				}
			} catch (System.Exception err) {
				this.ShowMessage(PanelMessageType.Warning, Strings.SYSTEMERROR, err.ToString());
			} finally {
				// The cursor is reset in finally, also when the popup throws.
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Delete the focused role row
		/// </summary>
		protected virtual void DeleteRoleRow(ColumnView cv) {
			// Find the row in the grid which has the focus
			System.Data.DataRow rw = Caltevan.XtraEditors.XtraGrid.GetFocusedGridRow(cv) ;

			// Data grid may have focus when toolbar is used
			cv.GridControl.Focus() ;

			// Nothing to delete
			if (rw == null)
				return;

			// Detail row in data table
			bool exist = !(rw.RowState == System.Data.DataRowState.Added);
			
			// Exist in database
			if (exist) {
				// Only rows that already exist in the database need confirmation; any answer other
				// than Yes leaves the row untouched.
				using (MsgForm dlg = new MsgForm()) {
					dlg.ShowIcon = System.Windows.Forms.MessageBoxIcon.Warning;
					dlg.ShowMsg = Strings.CONFIRMDELETE;
					dlg.ShowDesc = Strings.DELLINE ;
					dlg.ShowDescBackColor = System.Drawing.SystemColors.Info;
					dlg.ShowButtons = System.Windows.Forms.MessageBoxButtons.OKCancel;

					if (dlg.ShowDialog(this) != DialogResult.Yes)
						return;
				}
			}
			
			try {
				// DataRow.Delete removes an Added row from the table at once, while an existing
				// row is only marked Deleted until the next store.
				rw.Delete();
				if (exist) {
					this.ShowMessage(PanelMessageType.Info, Strings.DELDATA);
				}
			} catch (System.Exception err) {
				this.ShowMessage(PanelMessageType.Warning, Strings.SETERROR, err.ToString());
			}
		}

		/// <summary>
		/// Handle repository events <b>RowStyle</b>.
		/// </summary>
		private void OnGridViewRowStyle(object sender, RowStyleEventArgs e) {
			// Chenk the corret rowindex
			if (e.RowHandle < 0)
				return;
			// Check if rowindex is select
			if (((int)e.State & (int)GridRowCellState.Selected) == (int)GridRowCellState.Selected)
				return;
			// Check value
			object val = this.gridView.GetRowCellValue(e.RowHandle, this.colStatus);
			// The shade applies only when the status cell holds a boxed int equal to 0; null
			// values and any other status keep the default background.
			if (val != null && val.Equals(0)) {
				System.Drawing.Color color = System.Drawing.Color.WhiteSmoke ;
				// The colour is assigned only when it differs, so repeated paint events do not
				// rewrite the appearance.
				if (e.Appearance.BackColor != color) {
					e.Appearance.BackColor = color;
				}
			}
		}

		/// <summary>
		/// Indicate the data of the current row by colouring row-headers, editor
		/// </summary>
		protected override void IndicateRowData() {
			// Category headers
			BaseGridSplitForm.IndicateVGridRowData(this.catReference);
			// Each category row of the detail grid is indicated separately; rows outside these
			// categories are not passed here.
			BaseGridSplitForm.IndicateVGridRowData(this.catDonor);
			BaseGridSplitForm.IndicateVGridRowData(this.catCommunication);
		}

		/// <summary>
		/// Get the focused row in the role grid.
		/// </summary>
		private System.Data.DataRow GetFocusedRoleRow() {
			// Returns null when the roles grid has no data row focused; every caller checks for
			// that.
			return this.gridViewRoles.GetFocusedDataRow();
		}

		private void OnAddRoleUpdate(object sender, System.EventArgs e) {
			// Polled by the action list to enable adding a role only for users with Add access to
			// this form's class.
			var flg = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.thisClass, AccessLevel.Add);
			((Caltevan.Windows.Forms.Action)sender).Enabled = flg;
		}

		private void OnDeleteRoleUpdate(object sender, System.EventArgs e) {
			// Deleting a role needs Remove access and at least one row in the roles grid.
			var flg = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.thisClass, AccessLevel.Remove);
			((Caltevan.Windows.Forms.Action)sender).Enabled = (flg && this.gridViewRoles.DataRowCount > 0);
		}

		private void OnPasteExecute(object sender, System.EventArgs e) {
			PasteDocument();
		}

		/// <summary>
		/// Paste is offered while the clipboard holds text, an image, audio or a file list;
		/// SetDocumentData decides what is actually stored.
		/// </summary>
		private void OnPasteUpdate(object sender, System.EventArgs e) {
			((Caltevan.Windows.Forms.Action)sender).Enabled = System.Windows.Forms.Clipboard.ContainsText() || System.Windows.Forms.Clipboard.ContainsImage() || System.Windows.Forms.Clipboard.ContainsAudio() || System.Windows.Forms.Clipboard.ContainsFileDropList();
		}

		private void OnGridRolesGotFocus(object sender, System.EventArgs e) {
			// Rebinding happens whenever the roles grid gains focus, so the modified-stamp display
			// follows the grid being edited.
			this.BindModFields();
		}

		/// <summary>
		/// When the roles grid is the focused view, the form's Text and ValueCountChanged
		/// properties are rebound to the roles data source's ModifyStamp and ValueCountChanged
		/// members. Otherwise, the base binding for the contact data is used.
		/// </summary>
		protected override void BindModFields() {
			// Let the grid bind
			if (this.gridViewRoles.IsFocusedView) {
				string bindProperty = "Text";
				string modProperty = "ValueCountChanged";
				object compObj ;
				string bindMember = "ModifyStamp";
				string modMember = "ValueCountChanged";
				try {
					// Remove current binding in Control to replace it with a new one
					if (this.DataBindings[bindProperty] != null) {
						this.DataBindings.Remove(this.DataBindings[bindProperty]);
					}
					// Remove current binding in Control to replace it with a new one
					if (this.DataBindings[modProperty] != null) {
						this.DataBindings.Remove(this.DataBindings[modProperty]);
					}
				} catch {
				}
				// Clears the modified display, so nothing from the previous source shows if no new
				// binding follows.
				this.ShowModified(string.Empty, string.Empty);
				compObj = this.gridRoles.DataSource;
				// With no data source on the roles grid, nothing is bound and the display stays
				// empty.
				if (compObj == null) {
					return;
				}
				try {
					// Binding errors are caught and not reported, leaving the display cleared.
					this.DataBindings.Add(bindProperty, compObj, bindMember);
					this.DataBindings.Add(modProperty, compObj, modMember);
				} catch (System.Exception err) {
					err.ToString();
				}
			} else {
				base.BindModFields();
			}
		}

		private void OnDocumentEditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
			// Runs while the document value changes, keeping the remove and view buttons in step
			// with the new value before it is committed.
			DevExpress.XtraEditors.ButtonEdit le = (DevExpress.XtraEditors.ButtonEdit)sender;
			if (le == null) {
				return;
			}

			// Field.HasValue on the new value decides the enabled state of buttons 1 and 2.
			bool flg = Field.HasValue(e.NewValue) ;
			le.Properties.Buttons[1].Enabled = flg;
			le.Properties.Buttons[2].Enabled = flg;
		}

		private void OnDocumentButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
			try {
				DevExpress.XtraEditors.ButtonEdit lx = (DevExpress.XtraEditors.ButtonEdit)sender;
				// Each branch works on the focused role row and does nothing when there is none.
				if (e.Button.Equals(lx.Properties.Buttons[0])) {
					// Attach
					Pellavo.Data.Common.ExtContactRoleTableRow rw = this.GetFocusedRoleRow() as Pellavo.Data.Common.ExtContactRoleTableRow;
					if (rw != null) {
						AttachDocument(rw);
						// After an attach or remove, the editor value is reset from the row,
						// because the read-only editor cannot be typed into and would otherwise
						// show the old name.
						lx.EditValue = Field.ToString(rw.ValDocFilename);
					}
				} else if (e.Button.Equals(lx.Properties.Buttons[1])) {
					// Remove
					Pellavo.Data.Common.ExtContactRoleTableRow rw = this.GetFocusedRoleRow() as Pellavo.Data.Common.ExtContactRoleTableRow;
					if (rw != null) {
						RemoveDocument(rw);
						lx.EditValue = Field.ToString(rw.ValDocFilename);
					}
				} else if (e.Button.Equals(lx.Properties.Buttons[2])) {
					// View
					Pellavo.Data.Common.ExtContactRoleTableRow rw = this.GetFocusedRoleRow() as Pellavo.Data.Common.ExtContactRoleTableRow;
					if (rw != null) {
						// Viewing changes nothing in the row, so the editor value is left as it
						// is.
						ViewDocument(rw);
					}
				}
			} catch (System.Exception err) {
				this.ShowMessage(PanelMessageType.Warning, Strings.SYSTEMERROR, err.ToString());
			}
		}

		private void AttachDocument(Pellavo.Data.Common.ExtContactRoleTableRow rw) {
			this.ShowMessage();
			// Clearing the file name keeps the previous pick from being preselected; any result
			// other than OK leaves the row unchanged.
			this.dlgOpenFile.FileName = string.Empty;
			if (this.dlgOpenFile.ShowDialog(this) != DialogResult.OK) {
				return;
			}
			try {
				// NotSupportedException here means SetDocument rejected the file as executable,
				// and it gets its own file-type message.
				this.SetDocument(rw, this.dlgOpenFile.FileName);
			} catch (System.NotSupportedException) {
				this.ShowMessage(PanelMessageType.Warning, Strings.FILETYPEERROR);
			} catch (System.Exception err) {
				this.ShowMessage(PanelMessageType.Warning, Strings.SETERROR, err.ToString());
			}
		}

		private void SetDocument(Pellavo.Data.Common.ExtContactRoleTableRow rw, string filename) {
			// Any file whose shell type is not NonExecutable is refused before it is opened.
			if (ShellFileInfo.GetExeType(filename) != ShellFileInfo.ShellFileType.NonExecutable) {
				throw new System.NotSupportedException();
			}

			FileInfo file = new FileInfo(filename);
			byte[] data = null;

			// The whole file is read into one array, since the row stores the content as a single
			// byte array.
			using (FileStream st = file.OpenRead()) {
				// A file longer than int.MaxValue bytes cannot fit in one array, so the user is
				// warned and the row is left unchanged.
				if (st.Length > int.MaxValue) {
					this.ShowMessage(PanelMessageType.Warning, Strings.FILEMAXSIZEERRFormat(file.Name));
					return;
				}
				int size = (int)st.Length;
				data = new byte[size];
				st.Read(data, 0, size);
			}
			// Only the name is stored, with the extension and its dot kept separately. For
			// example, C:\docs\Report.pdf gives the filename Report.pdf and the type .pdf.
			rw.ValDocFilename = System.IO.Path.GetFileName(filename);
			rw.ValDocContent = data;
			rw.ValDocType = System.IO.Path.GetExtension(filename);
		}

		/// <summary>
		/// Used for clipboard and drop data that have no file. The filename is stored as given, and
		/// its extension becomes the document type. Null data leaves the row unchanged.
		/// </summary>
		private static void SetDocument(Pellavo.Data.Common.ExtContactRoleTableRow rw, byte[] data, string filename) {
			if (data == null) {
				return;
			}
			if (data.Length > int.MaxValue)
				return;

			rw.ValDocFilename = filename;
			rw.ValDocContent = data;
			rw.ValDocType = System.IO.Path.GetExtension(filename);
		}

		/// <summary>
		/// Check hotkeys for paste.
		/// </summary>
		private void OnDocumentKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Matches only a single Alt or Ctrl modifier, so Ctrl+Shift+V or Ctrl+Alt+V is not
			// caught. Handled stops the editor from processing the key itself.
			if (e.Modifiers == Keys.Alt || e.Modifiers == Keys.Control) {
				if (e.KeyCode == Keys.V) {
					e.Handled = true;
					PasteDocument();
				}
			}
		}

		/// <summary>
		/// Paste a document from the clipboard
		/// </summary>
		private void PasteDocument() {
			// Get focus field
			this.vertGrid.CloseEditor();

			// Data from clipboard
			SetDocumentData(Clipboard.GetDataObject());
		}

		private void OnGridRolesDragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
			// Any drag with at least one data format is offered a copy; the format is checked only
			// on drop, in SetDocumentData.
			if (e.Data.GetFormats().Length > 0) {
				e.Effect = DragDropEffects.Copy;
			}
		}

		/// <summary>
		/// Paste the data with the selected row
		/// </summary>
		private void SetDocumentData(System.Windows.Forms.IDataObject cb) {
			// Paste and drop both attach to the focused role row; with none focused, the data is
			// ignored.
			Pellavo.Data.Common.ExtContactRoleTableRow rw = this.GetFocusedRoleRow() as Pellavo.Data.Common.ExtContactRoleTableRow;
			if (rw == null) {
				return;
			}

			// The current document is saved so that the finally block can restore it when nothing
			// new is set.
			object oldFilename = rw.ValDocFilename;
			object oldContent = rw.ValDocContent;
			object oldType = rw.ValDocType;

			// Clear current document
			rw.ValDocFilename = System.Convert.DBNull;
			rw.ValDocContent = System.Convert.DBNull;
			rw.ValDocType = System.Convert.DBNull;

			try {
				// Fetch data to byte array
				if (cb.GetDataPresent(System.Windows.Forms.DataFormats.Dib)) {
					// Image from capture program
					string ext = ".bmp";
					// The bitmap stream from the clipboard is turned into an image and saved as
					// .bmp bytes.
					byte[] data = Pellavo.Data.Rules.ImageHandler.ImageToByteArray(Utility.DibToImage(((System.IO.MemoryStream)cb.GetData(System.Windows.Forms.DataFormats.Dib)).ToArray()), ext);
					// Anything of 10 bytes or fewer is treated as empty and not stored.
					if (data.Length > 10) {
						// The generated name is the timestamp in year-month-day then hours.minutes
						// form plus the extension. The time uses dots, because Windows file names
						// cannot contain a colon.
						SetDocument(rw, data, "Picture" + System.DateTime.Now.ToString("yyyy-MM-dd HH.mm") + ext);
					}
				} else if (cb.GetDataPresent(System.Windows.Forms.DataFormats.Bitmap)) {
					// This file type
					string ext = ".bmp";
					byte[] data = Pellavo.Data.Rules.ImageHandler.ImageToByteArray(cb.GetData(System.Windows.Forms.DataFormats.Bitmap) as Image, ext);
					if (data.Length > 10) {
						SetDocument(rw, data, "Picture" + System.DateTime.Now.ToString("yyyy-MM-dd HH.mm") + ext);
					}
				} else if (cb.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) {
					string[] filenames = (string[])cb.GetData(System.Windows.Forms.DataFormats.FileDrop);
					// Only the first dropped or copied file is attached, through the file
					// overload, which also refuses executables.
					this.SetDocument(rw, filenames[0]);
				} else {
					byte[] data = null;
					string ext = ".txt";

					// Text
					if (cb.GetDataPresent(System.Windows.Forms.DataFormats.Rtf)) {
						// RTF is stored as ASCII bytes under .rtf; the other text formats become
						// UTF-16 bytes under .txt.
						data = System.Text.Encoding.ASCII.GetBytes(cb.GetData(System.Windows.Forms.DataFormats.Rtf) as string);
						ext = ".rtf";
					} else if (cb.GetDataPresent(System.Windows.Forms.DataFormats.UnicodeText)) {
						data = StringToBytes(cb.GetData(System.Windows.Forms.DataFormats.UnicodeText) as string);
					} else if (cb.GetDataPresent(System.Windows.Forms.DataFormats.Text)) {
						data = StringToBytes(cb.GetData(System.Windows.Forms.DataFormats.Text) as string);
					} else if (cb.GetDataPresent(System.Windows.Forms.DataFormats.StringFormat)) {
						data = StringToBytes(cb.GetData(System.Windows.Forms.DataFormats.StringFormat) as string);
					}

					// Text of 5 characters gives 10 bytes in UTF-16 and is dropped, so the finally
					// block restores the old document; 6 characters give 12 bytes and are stored.
					if (data == null || data.Length <= 10)
						return;

					SetDocument(rw, data, "Document" + System.DateTime.Now.ToString("yyyy-MM-dd HH.mm") + ext);
				}
			} catch (System.NotSupportedException) {
				// Raised when a dropped or copied file is executable.
				this.ShowMessage(PanelMessageType.Warning, Strings.FILETYPEERROR);
			} catch (System.Exception err) {
				this.ShowMessage(PanelMessageType.Warning, Strings.SETERROR, err.ToString());
			} finally {
				// Keep the previous document when nothing new was set
				if (!Field.HasValue(rw.ValDocFilename)) {
					rw.ValDocFilename = oldFilename;
					rw.ValDocContent = oldContent;
					rw.ValDocType = oldType;
				}
			}
		}

		/// <summary>
		/// Copies the raw UTF-16 code units in the machine's byte order, so on x86 or x64 the
		/// string AB becomes 41 00 42 00. A null string throws here, which the caller reports as
		/// SETERROR.
		/// </summary>
		private static byte[] StringToBytes(string data) {
			byte[] buf = new byte[data.Length * 2];
			System.Buffer.BlockCopy(data.ToCharArray(), 0, buf, 0, buf.Length);
			return buf;
		}

		/// <summary>
		/// The document is removed only from the row after confirmation; the database changes when
		/// the contact is stored.
		/// </summary>
		private void RemoveDocument(Pellavo.Data.Common.ExtContactRoleTableRow rw) {
			this.ShowMessage();
			using (MsgForm dlg = new MsgForm()) {
				dlg.ShowIcon = System.Windows.Forms.MessageBoxIcon.Warning;
				dlg.ShowMsg = Strings.CONFIRMDELDOC;
				dlg.ShowDesc = Strings.DELDOC;
				dlg.ShowDescBackColor = System.Drawing.SystemColors.Info;
				dlg.ShowButtons = System.Windows.Forms.MessageBoxButtons.OKCancel;

				if (dlg.ShowDialog(this) != DialogResult.Yes)
					return;
			}

			// Remove document
			rw.ValDocFilename = System.Convert.DBNull;
			rw.ValDocContent = System.Convert.DBNull;
			rw.ValDocType = System.Convert.DBNull;
		}

		private void ViewDocument(Pellavo.Data.Common.ExtContactRoleTableRow rw) {
			// NotSupportedException comes from ShowDocumentBase refusing an executable; other
			// errors are logged and reported.
			Cursor.Current = Cursors.WaitCursor;
			try {
				ShowDocumentBase(rw, this);
			} catch (System.NotSupportedException) {
				this.ShowMessage(PanelMessageType.Warning, Strings.FILETYPEERROR);
			} catch (System.Exception err) {
				Caltevan.Common.Logger.LogError(err);
				this.ShowMessage(PanelMessageType.Warning, Strings.GETERROR, err.ToString());
			} finally {
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Public and static, so other forms can show a role document given the row and a parent
		/// control for dialogs. A row without a filename is a no-op.
		/// </summary>
		public static void ShowDocumentBase(Pellavo.Data.Common.ExtContactRoleTableRow rw, Control parent) {
			// Check that table has row 
			if (!Field.HasValue(rw.ValDocFilename))
				return;

			byte[] data = null;
			// Read document if it has not been read yet
			if (rw.ValDocContent == System.DBNull.Value) {
				// Read only RoleID to limit data. 
				Pellavo.Data.Common.ExtContactRoleTableRow rx = rw.Table.NewRow();
				rx.ValContactRoleID = rw.ValContactRoleID ;
				Pellavo.Data.Rules.ExtContactRoleTableRules.GetDocument(Pellavo.Data.Rules.DbConfig.DbSettings, rx);
				data = rx.ValDocContent as byte[] ;
			} else {
				data = rw.ValDocContent as byte[] ;
			}

			// Calculate filename with path in a temp directory where the document will be stored
			string tmpdir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), SysConfig.Value.SystemCode);
			Directory.CreateDirectory(tmpdir);
			string name = System.IO.Path.Combine(tmpdir, Field.ToString(rw.ValDocFilename));

			FileInfo fileinfo = new FileInfo(name);

			// Only override the file if it exists already (a file with another name will not be deleted)
			if (fileinfo.Exists) {
				try {
					fileinfo.Attributes = FileAttributes.Normal;
					fileinfo.Delete();
				} catch {
				}
			}

			// Create target file
			using (FileStream st = fileinfo.Open(FileMode.Create, FileAccess.Write)) {
				// Write data to open file-stream
				st.Write(data, 0, data.Length);
			}

			// File exists, but we won't open it...
			if (Pellavo.Data.Rules.ShellFileInfo.GetExeType(name) != Pellavo.Data.Rules.ShellFileInfo.ShellFileType.NonExecutable) {
				try {
					fileinfo.Attributes = FileAttributes.Normal;
					fileinfo.Delete();
				} catch {
				}
				throw new System.NotSupportedException();
			}

			// Open file for reading
			fileinfo.Attributes = FileAttributes.ReadOnly;

			// Run the program
			using (System.Diagnostics.Process process = new System.Diagnostics.Process()) {
				// The document path itself is started, not a program. ErrorDialog shows the system
				// error dialog, owned by the parent window, when no application can open it.
				process.StartInfo.FileName = name;
				process.StartInfo.ErrorDialog = true;
				process.StartInfo.ErrorDialogParentHandle = parent.Handle ;
				process.SynchronizingObject = parent ;
				process.EnableRaisingEvents = true ;
				// The process object is disposed right after starting; the form does not wait for
				// the viewer.
				process.Start();
			}
		}

		/// <summary>
		/// Clean up
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Removing the static handler is what lets the form be collected; otherwise a later
			// mapping change would call ClearData on a disposed form.
			if (disposing) {
				Pellavo.Data.Rules.CodeDataSetRules.TableMappingsChanged -= this.tableMappingsChangedHandler;
				if (this.components != null)
					this.components.Dispose() ;
			}
			// The publication form is disposed separately, since it is not in the component
			// container.
			if (disposing && this.publicationForm != null) {
				this.publicationForm.Dispose();
			}
			base.Dispose(disposing) ;
		}

		/// <summary>
		/// Builds every control, column, row and repository item, and wires the actions. Init and
		/// layout are suspended at the start and resumed at the end, so properties apply without
		/// intermediate layouts.
		/// </summary>
		private void InitializeComponent () {
			// Created first, because the binding sources, actions, image collection, menus and
			// repository register with it.
			components = new System.ComponentModel.Container() ;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactForm)) ;
			// Five appearance objects, one for each editor button built below with full arguments:
			// the e-mail and web buttons and the three document buttons.
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject() ;
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject() ;
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject() ;
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject() ;
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject() ;
			propAddress = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties() ;
			propPostCode = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties() ;
			repNumber = new RepositoryItemInputEdit() ;
			propContactName = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties() ;
			repInstText = new RepositoryItemInputEdit() ;
			propContactNameShort = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties() ;
			propContactNameFull = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties() ;
			repText = new RepositoryItemInputEdit() ;
			repInteger = new RepositoryItemInputEdit() ;
			propStatus = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties() ;
			repStatus = new RepositoryItemImageComboBoxEx() ;
			imgStatus = new DevExpress.Utils.ImageCollection(components) ;
			propDonorTypeID = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties() ;
			propIpenMember = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties() ;
			repCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit() ;
			colStatus = new DevExpress.XtraGrid.Columns.GridColumn() ;
			dsContact = new ContactDataSet() ;
			dsContactSeek = new ContactSeekDataSet() ;
			bsContact = new System.Windows.Forms.BindingSource(components) ;
			bsContactSeek = new System.Windows.Forms.BindingSource(components) ;
			persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(components) ;
			repInstCode = new RepositoryItemLookDynEdit() ;
			bsInstCode = new System.Windows.Forms.BindingSource(components) ;
			repEMail = new RepositoryItemButtonInputEdit() ;
			repWeb = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit() ;
			repMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit() ;
			repContactType = new RepositoryItemLookDynEdit() ;
			bsContactType = new System.Windows.Forms.BindingSource(components) ;
			repContactRole = new RepositoryItemLookDynEdit() ;
			bsContactRole = new System.Windows.Forms.BindingSource(components) ;
			repDocument = new RepositoryItemButtonInputEdit() ;
			cmsDocument = new System.Windows.Forms.ContextMenuStrip(components) ;
			mnuPaste = new System.Windows.Forms.ToolStripMenuItem() ;
			colContactID = new DevExpress.XtraGrid.Columns.GridColumn() ;
			colContactCode = new DevExpress.XtraGrid.Columns.GridColumn() ;
			colContactNameFull = new DevExpress.XtraGrid.Columns.GridColumn() ;
			colContactNameShort = new DevExpress.XtraGrid.Columns.GridColumn() ;
			colPostOffice = new DevExpress.XtraGrid.Columns.GridColumn() ;
			colInstCode = new DevExpress.XtraGrid.Columns.GridColumn() ;
			rowContactID = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowContactCode = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowAddress = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowRefPerson = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowRefPerson2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowPostOffice = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowInstCode = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowEMail = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowContactIDDein = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowContactIDIpen = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowComment = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			mrowAddress = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow() ;
			mrowContactName = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow() ;
			mrowNameStatus = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow() ;
			splitterRoles = new System.Windows.Forms.Splitter() ;
			pnlRoles = new Caltevan.Windows.Forms.Panel() ;
			gridRoles = new DevExpress.XtraGrid.GridControl() ;
			cmsRoles = new System.Windows.Forms.ContextMenuStrip(components) ;
			mnuAddRole = new System.Windows.Forms.ToolStripMenuItem() ;
			mnuDeleteRole = new System.Windows.Forms.ToolStripMenuItem() ;
			bsRoles = new System.Windows.Forms.BindingSource(components) ;
			gridViewRoles = new DevExpress.XtraGrid.Views.Grid.GridView() ;
			colContactRoleID = new DevExpress.XtraGrid.Columns.GridColumn() ;
			colRoleContactID = new DevExpress.XtraGrid.Columns.GridColumn() ;
			colContTypeID = new DevExpress.XtraGrid.Columns.GridColumn() ;
			colContRoleText = new DevExpress.XtraGrid.Columns.GridColumn() ;
			colDocFilename = new DevExpress.XtraGrid.Columns.GridColumn() ;
			headerRoles = new Caltevan.Windows.Forms.HeaderPanel() ;
			btnDeleteRole = new DevExpress.XtraEditors.SimpleButton() ;
			btnAddRole = new DevExpress.XtraEditors.SimpleButton() ;
			lblRoles = new System.Windows.Forms.Label() ;
			actionList = new Caltevan.Windows.Forms.ActionList(components) ;
			actPaste = new Caltevan.Windows.Forms.Action(components) ;
			actAddRole = new Caltevan.Windows.Forms.Action(components) ;
			actDeleteRole = new Caltevan.Windows.Forms.Action(components) ;
			catReference = new DevExpress.XtraVerticalGrid.Rows.CategoryRow() ;
			rowComment2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			catCommunication = new DevExpress.XtraVerticalGrid.Rows.CategoryRow() ;
			rowContactRole = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowPostCode = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowPostOffice2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowCountryCode = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			mrowDonor = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow() ;
			rowReference = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			catDonor = new DevExpress.XtraVerticalGrid.Rows.CategoryRow() ;
			rowDonorTypeID = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowIpenMember = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowContID = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowStatus = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			rowInstitution = new DevExpress.XtraVerticalGrid.Rows.EditorRow() ;
			mrowDocument = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow() ;
			propDocFilename = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties() ;
			propContRoleText = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties() ;
			dlgOpenFile = new System.Windows.Forms.OpenFileDialog() ;
			colContactRole = new DevExpress.XtraGrid.Columns.GridColumn() ;
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.vertGrid)).BeginInit() ;
			// Each SuspendLayout or BeginInit here is matched by a ResumeLayout or EndInit near
			// the end of the method.
			this.pnlRightTop.SuspendLayout() ;
			((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).BeginInit() ;
			this.pnlRight.SuspendLayout() ;
			this.pnlDetail.SuspendLayout() ;
			this.headerPanel1.SuspendLayout() ;
			this.pnlTopRightL.SuspendLayout() ;
			this.headerPanel2.SuspendLayout() ;
			this.headerPanel.SuspendLayout() ;
			((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repNumber)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repInstText)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repText)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repInteger)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repStatus)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repCheck)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.dsContact)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.dsContactSeek)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.bsContact)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.bsContactSeek)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repInstCode)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.bsInstCode)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repEMail)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repWeb)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repMemo)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repContactType)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.bsContactType)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repContactRole)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.bsContactRole)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repDocument)).BeginInit() ;
			this.cmsDocument.SuspendLayout() ;
			this.pnlRoles.SuspendLayout() ;
			((System.ComponentModel.ISupportInitialize)(this.gridRoles)).BeginInit() ;
			this.cmsRoles.SuspendLayout() ;
			((System.ComponentModel.ISupportInitialize)(this.bsRoles)).BeginInit() ;
			((System.ComponentModel.ISupportInitialize)(this.gridViewRoles)).BeginInit() ;
			this.headerRoles.SuspendLayout() ;
			this.SuspendLayout() ;
			// 
			// actRepeat
			// 
			this.actRepeat.Visible = false ;
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.bsContactSeek ;
			// The list grid, the detail grid and the roles grid all use persistentRepository, so
			// each repository item is defined once and shared.
			this.gridControl.ExternalRepository = this.persistentRepository ;
			// 
			// gridView
			// 
			this.gridView.Appearance.Empty.BackColor = (System.Drawing.Color)resources.GetObject("gridView.Appearance.Empty.BackColor") ;
			this.gridView.Appearance.Empty.BackColor2 = (System.Drawing.Color)resources.GetObject("gridView.Appearance.Empty.BackColor2") ;
			this.gridView.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("gridView.Appearance.Empty.GradientMode") ;
			this.gridView.Appearance.Empty.Options.UseBackColor = true ;
			this.gridView.Appearance.GroupRow.BackColor = (System.Drawing.Color)resources.GetObject("gridView.Appearance.GroupRow.BackColor") ;
			this.gridView.Appearance.GroupRow.BackColor2 = (System.Drawing.Color)resources.GetObject("gridView.Appearance.GroupRow.BackColor2") ;
			this.gridView.Appearance.GroupRow.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("gridView.Appearance.GroupRow.GradientMode") ;
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true ;
			// colContactRole shows the role type of each listed row, taken from the search view's
			// ValContTypeID.
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {this.colContactID,
				this.colContactCode,
				this.colContactNameFull,
				this.colContactNameShort,
				this.colPostOffice,
				this.colInstCode,
				this.colContactRole,
				this.colStatus}) ;
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true ;
			// The list is read-only; all editing happens in the detail grid and the roles grid.
			this.gridView.OptionsBehavior.Editable = false ;
			this.gridView.OptionsCustomization.AllowFilter = false ;
			this.gridView.OptionsCustomization.AllowGroup = false ;
			this.gridView.OptionsDetail.EnableMasterViewMode = false ;
			this.gridView.OptionsMenu.EnableColumnMenu = false ;
			this.gridView.OptionsMenu.EnableFooterMenu = false ;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false ;
			// Keeps the focus on a newly added row in the list.
			this.gridView.OptionsNavigation.AutoFocusNewRow = true ;
			this.gridView.OptionsNavigation.UseTabKey = false ;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false ;
			this.gridView.OptionsSelection.EnableAppearanceHideSelection = false ;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never ;
			this.gridView.OptionsView.ShowGroupPanel = false ;
			// The default sort is by full name, ascending, and goes through the custom comparer
			// wired in the constructor.
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colContactNameFull, DevExpress.Data.ColumnSortOrder.Ascending)}) ;
			// 
			// vertGrid
			// 
			this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true ;
			this.vertGrid.Appearance.Empty.BackColor = (System.Drawing.Color)resources.GetObject("vertGrid.Appearance.Empty.BackColor") ;
			this.vertGrid.Appearance.Empty.BackColor2 = (System.Drawing.Color)resources.GetObject("vertGrid.Appearance.Empty.BackColor2") ;
			this.vertGrid.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("vertGrid.Appearance.Empty.GradientMode") ;
			this.vertGrid.Appearance.Empty.Options.UseBackColor = true ;
			this.vertGrid.Appearance.FocusedRow.BackColor = (System.Drawing.Color)resources.GetObject("vertGrid.Appearance.FocusedRow.BackColor") ;
			this.vertGrid.Appearance.FocusedRow.ForeColor = (System.Drawing.Color)resources.GetObject("vertGrid.Appearance.FocusedRow.ForeColor") ;
			this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true ;
			this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true ;
			this.vertGrid.Appearance.HideSelectionRow.BackColor = (System.Drawing.Color)resources.GetObject("vertGrid.Appearance.HideSelectionRow.BackColor") ;
			this.vertGrid.Appearance.HideSelectionRow.ForeColor = (System.Drawing.Color)resources.GetObject("vertGrid.Appearance.HideSelectionRow.ForeColor") ;
			this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true ;
			this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true ;
			this.vertGrid.Appearance.ReadOnlyRow.ForeColor = (System.Drawing.Color)resources.GetObject("vertGrid.Appearance.ReadOnlyRow.ForeColor") ;
			this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true ;
			this.vertGrid.Appearance.RowHeaderPanel.BackColor = (System.Drawing.Color)resources.GetObject("vertGrid.Appearance.RowHeaderPanel.BackColor") ;
			this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true ;
			// The detail grid edits the contact table through bsContact; its rows bind to field
			// names of that table.
			this.vertGrid.DataSource = this.bsContact ;
			this.vertGrid.ExternalRepository = this.persistentRepository ;
			this.vertGrid.OptionsView.AutoScaleBands = true ;
			this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true ;
			resources.ApplyResources(this.vertGrid, "vertGrid") ;
			// Top-level order of the detail rows; the three category rows hold further rows set up
			// below.
			this.vertGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
				this.rowContactID,
				this.mrowNameStatus,
				this.mrowDonor,
				this.rowContactCode,
				this.rowAddress,
				this.rowReference,
				this.catReference,
				this.catDonor,
				this.catCommunication,
				this.rowComment,
				this.mrowAddress}) ;
			// 
			// pnlRightTop
			// 
			resources.ApplyResources(this.pnlRightTop, "pnlRightTop") ;
			// 
			// editFullText
			// 
			this.editFullText.DataBindings.Add(
				new System.Windows.Forms.Binding("EditValue", this.bsContact, "ValContactNameShort", true)) ;
			this.editFullText.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("editFullText.Properties.Appearance.BackColor") ;
			this.editFullText.Properties.Appearance.BorderColor = (System.Drawing.Color)resources.GetObject("editFullText.Properties.Appearance.BorderColor") ;
			this.editFullText.Properties.Appearance.Options.UseBackColor = true ;
			this.editFullText.Properties.Appearance.Options.UseBorderColor = true ;
			// 
			// pnlRight
			// 
			this.pnlRight.Controls.Add(this.pnlRoles) ;
			this.pnlRight.Controls.Add(this.splitterRoles) ;
			// Each SetChildIndex(..., 0) brings a control to the front, so the final order from
			// front to back is pnlRoles, splitterRoles, pnlDetail, pnlRightTop, editTemp. Docking
			// is laid out from the back, so the controls further back claim their space first.
			this.pnlRight.Controls.SetChildIndex(this.editTemp, 0);
			this.pnlRight.Controls.SetChildIndex(this.pnlRightTop, 0);
			this.pnlRight.Controls.SetChildIndex(this.pnlDetail, 0);
			this.pnlRight.Controls.SetChildIndex(this.splitterRoles, 0);
			this.pnlRight.Controls.SetChildIndex(this.pnlRoles, 0);
			// 
			// pnlDetail
			// 
			resources.ApplyResources(this.pnlDetail, "pnlDetail") ;
			// 
			// propAddress
			// 
			resources.ApplyResources(this.propAddress, "alz") ;
			// Binds the address part of mrowAddress; the post code sits beside it.
			this.propAddress.FieldName = "ValAddress" ;
			// 
			// propPostCode
			// 
			resources.ApplyResources(this.propPostCode, "ama") ;
			this.propPostCode.FieldName = "ValPostCode" ;
			// The post code is entered with the number input editor.
			this.propPostCode.RowEdit = this.repNumber ;
			// 
			// repNumber
			// 
			resources.ApplyResources(this.repNumber, "akm") ;
			// Restricts this editor's input to InputData.Number.
			this.repNumber.InputData = Caltevan.XtraEditors.InputData.Number ;
			this.repNumber.Name = "akm" ;
			// 
			// propContactName
			// 
			resources.ApplyResources(this.propContactName, "alx") ;
			// The name part of mrowContactName binds to ValContactNameFull; the short name sits
			// beside it.
			this.propContactName.FieldName = "ValContactNameFull" ;
			this.propContactName.RowEdit = this.repInstText ;
			// 
			// repInstText
			// 
			resources.ApplyResources(this.repInstText, "ake") ;
			this.repInstText.InputData = Caltevan.XtraEditors.InputData.All ;
			this.repInstText.Name = "ake" ;
			// 
			// propContactNameShort
			// 
			resources.ApplyResources(this.propContactNameShort, "aly") ;
			this.propContactNameShort.FieldName = "ValContactNameShort" ;
			this.propContactNameShort.RowEdit = this.repInstText ;
			// 
			// propContactNameFull
			// 
			resources.ApplyResources(this.propContactNameFull, "alt") ;
			this.propContactNameFull.FieldName = "ValContactNameFull" ;
			// The full name in the top row uses the plain text editor.
			this.propContactNameFull.RowEdit = this.repText ;
			// 
			// repText
			// 
			resources.ApplyResources(this.repText, "akj") ;
			this.repText.Name = "akj" ;
			// 
			// repInteger
			// 
			this.repInteger.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("akk.Appearance.BackColor") ;
			this.repInteger.Appearance.Options.UseBackColor = true ;
			this.repInteger.Appearance.Options.UseTextOptions = true ;
			this.repInteger.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near ;
			resources.ApplyResources(this.repInteger, "akk") ;
			// Integer input, used for the contact ID row.
			this.repInteger.InputData = Caltevan.XtraEditors.InputData.Int ;
			this.repInteger.Name = "akk" ;
			// 
			// propStatus
			// 
			resources.ApplyResources(this.propStatus, "alu") ;
			// Status sits beside the full name in mrowNameStatus, shown through the image combo
			// box.
			this.propStatus.FieldName = "ValStatus" ;
			this.propStatus.RowEdit = this.repStatus ;
			// 
			// repStatus
			// 
			resources.ApplyResources(this.repStatus, "alg") ;
			this.repStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("alg.Buttons"))}) ;
			this.repStatus.Name = "alg" ;
			// The drop-down opens on double click, as with the other lookups here.
			this.repStatus.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
			// Status items draw their images from imgStatus; OnLoad fills the items from
			// ExtContactStatusType.
			this.repStatus.SmallImages = this.imgStatus ;
			// 
			// imgStatus
			// 
			resources.ApplyResources(this.imgStatus, "alf") ;
			this.imgStatus.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("alf.ImageStream") ;
			// 
			// propDonorTypeID
			// 
			resources.ApplyResources(this.propDonorTypeID, "alv") ;
			this.propDonorTypeID.FieldName = "ValDonorTypeID" ;
			this.propDonorTypeID.RowEdit = this.repText ;
			// 
			// propIpenMember
			// 
			resources.ApplyResources(this.propIpenMember, "alw") ;
			this.propIpenMember.FieldName = "ValIpenMember" ;
			// The membership flag is edited with a check box.
			this.propIpenMember.RowEdit = this.repCheck ;
			// 
			// repCheck
			// 
			this.repCheck.Appearance.Options.UseTextOptions = true ;
			this.repCheck.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near ;
			resources.ApplyResources(this.repCheck, "akh") ;
			this.repCheck.Name = "akh" ;
			// 
			// colStatus
			// 
			resources.ApplyResources(this.colStatus, "akb") ;
			// The list shows status through the same image combo box, and OnGridViewRowStyle reads
			// this column's value to shade rows.
			this.colStatus.ColumnEdit = this.repStatus ;
			this.colStatus.FieldName = "ValStatus" ;
			this.colStatus.Name = "akb" ;
			this.colStatus.OptionsColumn.AllowEdit = false ;
			this.colStatus.OptionsColumn.AllowFocus = false ;
			// 
			// dsContact
			// 
			this.dsContact.DataSetName = "dsContact" ;
			// Both data sets skip constraint checks while data is loaded and edited.
			this.dsContact.EnforceConstraints = false ;
			// The Swedish culture governs string comparison and sorting inside the data set, for
			// example in filters and sorts.
			this.dsContact.Locale = new System.Globalization.CultureInfo("sv-SE") ;
			this.dsContact.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema ;
			// 
			// dsContactSeek
			// 
			this.dsContactSeek.DataSetName = "dsContactSeek" ;
			this.dsContactSeek.EnforceConstraints = false ;
			this.dsContactSeek.Locale = new System.Globalization.CultureInfo("sv-SE") ;
			this.dsContactSeek.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema ;
			// 
			// bsContact
			// 
			this.bsContact.DataMember = "ExtContactTable" ;
			this.bsContact.DataSource = this.dsContact ;
			// 
			// bsContactSeek
			// 
			this.bsContactSeek.DataMember = "ExtContact01View" ;
			this.bsContactSeek.DataSource = this.dsContactSeek ;
			// 
			// persistentRepository
			// 
			this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repInstCode,
				this.repInstText,
				this.repEMail,
				this.repWeb,
				this.repCheck,
				this.repMemo,
				this.repText,
				this.repInteger,
				this.repNumber,
				this.repContactType,
				this.repStatus,
				this.repContactRole,
				this.repDocument}) ;
			// 
			// repInstCode
			// 
			resources.ApplyResources(this.repInstCode, "akd") ;
			// Institution lookup: the stored value is ValInstCode, and the displayed text is
			// CodeListText from dsCode's code list.
			this.repInstCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("akd.Buttons"))}) ;
			this.repInstCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("akd.Columns"), resources.GetString("akd.Columns1"), ((int)(resources.GetObject("akd.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("akd.Columns3"))), resources.GetString("akd.Columns4"), ((bool)(resources.GetObject("akd.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("akd.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("akd.Columns7"))))}) ;
			this.repInstCode.DataSource = this.bsInstCode ;
			this.repInstCode.DisplayMember = "CodeListText" ;
			// Shows up to 16 rows in the drop-down list.
			this.repInstCode.DropDownRows = 16 ;
			this.repInstCode.Name = "akd" ;
			this.repInstCode.PopupWidth = 200 ;
			this.repInstCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
			this.repInstCode.ValueMember = "ValInstCode" ;
			// 
			// bsInstCode
			// 
			this.bsInstCode.DataMember = "CodeListTable" ;
			this.bsInstCode.DataSource = this.dsCode ;
			// 
			// repEMail
			// 
			resources.ApplyResources(this.repEMail, "akf") ;
			// The single button here is index 0, the one OnEMailButtonPressed reacts to.
			this.repEMail.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("akf.Buttons"), resources.GetString("akf.Buttons1"), ((int)(resources.GetObject("akf.Buttons2"))), ((bool)(resources.GetObject("akf.Buttons3"))), ((bool)(resources.GetObject("akf.Buttons4"))), ((bool)(resources.GetObject("akf.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("akf.Buttons6"))), ((System.Drawing.Image)(ImageResources.be())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("akf.Buttons7"), null, null, ((bool)(resources.GetObject("akf.Buttons10"))))}) ;
			this.repEMail.InputData = Caltevan.XtraEditors.InputData.All ;
			this.repEMail.Name = "akf" ;
			// 
			// repWeb
			// 
			resources.ApplyResources(this.repWeb, "akg") ;
			// The single button here is index 0, the one OnWebButtonPressed reacts to.
			this.repWeb.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("akg.Buttons"), resources.GetString("akg.Buttons1"), ((int)(resources.GetObject("akg.Buttons2"))), ((bool)(resources.GetObject("akg.Buttons3"))), ((bool)(resources.GetObject("akg.Buttons4"))), ((bool)(resources.GetObject("akg.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("akg.Buttons6"))), ((System.Drawing.Image)(ImageResources.OpenUrl())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("akg.Buttons7"), null, null, ((bool)(resources.GetObject("akg.Buttons10"))))}) ;
			this.repWeb.Name = "akg" ;
			// 
			// repMemo
			// 
			this.repMemo.AcceptsTab = false ;
			resources.ApplyResources(this.repMemo, "aki") ;
			this.repMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("aki.Buttons"))}) ;
			this.repMemo.Name = "aki" ;
			// The memo pops up at 600 by 200 pixels.
			this.repMemo.PopupFormSize = new System.Drawing.Size(600, 200) ;
			this.repMemo.ShowIcon = false ;
			// 
			// repContactType
			// 
			resources.ApplyResources(this.repContactType, "ale") ;
			this.repContactType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("ale.Buttons"))}) ;
			this.repContactType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("ale.Columns"), resources.GetString("ale.Columns1"), ((int)(resources.GetObject("ale.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("ale.Columns3"))), resources.GetString("ale.Columns4"), ((bool)(resources.GetObject("ale.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("ale.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("ale.Columns7"))))}) ;
			// Contact-type lookup fed by the filtered bsContactType; the stored value is
			// CodeListCode.
			this.repContactType.DataSource = this.bsContactType ;
			this.repContactType.DisplayMember = "CodeListText" ;
			this.repContactType.DropDownRows = 10 ;
			this.repContactType.Name = "ale" ;
			this.repContactType.PopupWidth = 200 ;
			this.repContactType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
			this.repContactType.ValueMember = "CodeListCode" ;
			// 
			// bsContactType
			// 
			this.bsContactType.DataMember = "CodeListTable" ;
			this.bsContactType.DataSource = this.dsCode ;
			// 
			// repContactRole
			// 
			resources.ApplyResources(this.repContactRole, "alq") ;
			this.repContactRole.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("alq.Buttons"))}) ;
			// Three lookup columns for the role drop-down, all described by resource entries.
			this.repContactRole.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("alq.Columns"), resources.GetString("alq.Columns1"), ((int)(resources.GetObject("alq.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("alq.Columns3"))), resources.GetString("alq.Columns4"), ((bool)(resources.GetObject("alq.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("alq.Columns6")))),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("alq.Columns7"), resources.GetString("alq.Columns8"), ((int)(resources.GetObject("alq.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("alq.Columns10"))), resources.GetString("alq.Columns11"), ((bool)(resources.GetObject("alq.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("alq.Columns13")))),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("alq.Columns14"), resources.GetString("alq.Columns15"), ((int)(resources.GetObject("alq.Columns16"))), ((DevExpress.Utils.FormatType)(resources.GetObject("alq.Columns17"))), resources.GetString("alq.Columns18"), ((bool)(resources.GetObject("alq.Columns19"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("alq.Columns20"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("alq.Columns21"))))}) ;
			// Role lookup fed by the filtered bsContactRole; the stored value is CodeListCode,
			// which the roles and list columns keep in ValContTypeID.
			this.repContactRole.DataSource = this.bsContactRole ;
			this.repContactRole.DisplayMember = "CodeListText" ;
			this.repContactRole.DropDownRows = 13 ;
			this.repContactRole.Name = "alq" ;
			this.repContactRole.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick ;
			this.repContactRole.ValueMember = "CodeListCode" ;
			// 
			// bsContactRole
			// 
			this.bsContactRole.DataMember = "CodeListTable" ;
			this.bsContactRole.DataSource = this.dsCode ;
			// 
			// repDocument
			// 
			resources.ApplyResources(this.repDocument, "amo") ;
			// The order of these buttons fixes their indices: 0 attach, 1 remove, 2 view. The
			// button handlers and the enabling code depend on that order. The third button has no
			// image.
			this.repDocument.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("amo.Buttons"), resources.GetString("amo.Buttons1"), ((int)(resources.GetObject("amo.Buttons2"))), ((bool)(resources.GetObject("amo.Buttons3"))), ((bool)(resources.GetObject("amo.Buttons4"))), ((bool)(resources.GetObject("amo.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("amo.Buttons6"))), ((System.Drawing.Image)(ImageResources.AttachDocument())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("amo.Buttons7"), null, null, ((bool)(resources.GetObject("amo.Buttons10")))),
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("amo.Buttons11"), resources.GetString("amo.Buttons12"), ((int)(resources.GetObject("amo.Buttons13"))), ((bool)(resources.GetObject("amo.Buttons14"))), ((bool)(resources.GetObject("amo.Buttons15"))), ((bool)(resources.GetObject("amo.Buttons16"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("amo.Buttons17"))), ((System.Drawing.Image)(ImageResources.bn())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("amo.Buttons18"), null, null, ((bool)(resources.GetObject("amo.Buttons21")))),
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("amo.Buttons22"), resources.GetString("amo.Buttons23"), ((int)(resources.GetObject("amo.Buttons24"))), ((bool)(resources.GetObject("amo.Buttons25"))), ((bool)(resources.GetObject("amo.Buttons26"))), ((bool)(resources.GetObject("amo.Buttons27"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("amo.Buttons28"))), ((System.Drawing.Image)(null)), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, resources.GetString("amo.Buttons29"), null, null, ((bool)(resources.GetObject("amo.Buttons32"))))}) ;
			// Right-clicking the document cell offers paste through cmsDocument.
			this.repDocument.ContextMenuStrip = this.cmsDocument ;
			this.repDocument.Name = "amo" ;
			// Read-only, so the filename can change only through the buttons, paste or drop.
			this.repDocument.ReadOnly = true ;
			// 
			// cmsDocument
			// 
			this.cmsDocument.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuPaste}) ;
			resources.ApplyResources(this.cmsDocument, "amp") ;
			this.cmsDocument.Name = "amp" ;
			// 
			// mnuPaste
			// 
			this.actionList.SetAction(this.mnuPaste, this.actPaste) ;
			this.mnuPaste.Image = ((System.Drawing.Image)(ImageResources.bp())) ;
			resources.ApplyResources(this.mnuPaste, "amq") ;
			this.mnuPaste.Name = "amq" ;
			// 
			// colContactID
			// 
			resources.ApplyResources(this.colContactID, "ajv") ;
			this.colContactID.FieldName = "ValContactID" ;
			this.colContactID.Name = "ajv" ;
			// ID, code and status cells in the list cannot be edited or focused.
			this.colContactID.OptionsColumn.AllowEdit = false ;
			this.colContactID.OptionsColumn.AllowFocus = false ;
			// 
			// colContactCode
			// 
			resources.ApplyResources(this.colContactCode, "ajw") ;
			this.colContactCode.FieldName = "ValContactCode" ;
			this.colContactCode.Name = "ajw" ;
			this.colContactCode.OptionsColumn.AllowEdit = false ;
			this.colContactCode.OptionsColumn.AllowFocus = false ;
			// 
			// colContactNameFull
			// 
			resources.ApplyResources(this.colContactNameFull, "ajx") ;
			this.colContactNameFull.FieldName = "ValContactNameFull" ;
			this.colContactNameFull.Name = "ajx" ;
			this.colContactNameFull.OptionsColumn.AllowEdit = false ;
			this.colContactNameFull.OptionsColumn.ReadOnly = true ;
			// Custom sort mode is what routes comparisons on this column to the CustomColumnSort
			// handler.
			this.colContactNameFull.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom ;
			// 
			// colContactNameShort
			// 
			resources.ApplyResources(this.colContactNameShort, "ajy") ;
			this.colContactNameShort.FieldName = "ValContactNameShort" ;
			this.colContactNameShort.Name = "ajy" ;
			this.colContactNameShort.OptionsColumn.AllowEdit = false ;
			this.colContactNameShort.OptionsColumn.ReadOnly = true ;
			// 
			// colPostOffice
			// 
			resources.ApplyResources(this.colPostOffice, "ajz") ;
			this.colPostOffice.FieldName = "ValPostOffice" ;
			this.colPostOffice.Name = "ajz" ;
			this.colPostOffice.OptionsColumn.AllowEdit = false ;
			this.colPostOffice.OptionsColumn.ReadOnly = true ;
			// 
			// colInstCode
			// 
			resources.ApplyResources(this.colInstCode, "aka") ;
			// The list shows the institution through its lookup text rather than the raw code.
			this.colInstCode.ColumnEdit = this.repInstCode ;
			this.colInstCode.FieldName = "ValInstCode" ;
			this.colInstCode.Name = "aka" ;
			this.colInstCode.OptionsColumn.AllowEdit = false ;
			this.colInstCode.OptionsColumn.ReadOnly = true ;
			// 
			// rowContactID
			// 
			resources.ApplyResources(this.rowContactID, "ajk") ;
			this.rowContactID.Properties.Caption = resources.GetString("ajk.Properties.Caption") ;
			this.rowContactID.Properties.FieldName = "ValContactID" ;
			// The ID row uses the integer editor and is made read-only in OnLoad.
			this.rowContactID.Properties.RowEdit = this.repInteger ;
			// 
			// rowContactCode
			// 
			resources.ApplyResources(this.rowContactCode, "ajl") ;
			this.rowContactCode.Properties.Caption = resources.GetString("ajl.Properties.Caption") ;
			this.rowContactCode.Properties.FieldName = "ValContactCode" ;
			// 
			// rowAddress
			// 
			resources.ApplyResources(this.rowAddress, "ajm") ;
			this.rowAddress.Properties.Caption = resources.GetString("ajm.Properties.Caption") ;
			this.rowAddress.Properties.FieldName = "ValAddress" ;
			// 
			// rowRefPerson
			// 
			resources.ApplyResources(this.rowRefPerson, "ajn") ;
			this.rowRefPerson.Properties.Caption = resources.GetString("ajn.Properties.Caption") ;
			this.rowRefPerson.Properties.FieldName = "ValRefPerson" ;
			// 
			// rowRefPerson2
			// 
			resources.ApplyResources(this.rowRefPerson2, "ajo") ;
			this.rowRefPerson2.Properties.Caption = resources.GetString("ajo.Properties.Caption") ;
			this.rowRefPerson2.Properties.FieldName = "ValRefPerson2" ;
			// 
			// rowPostOffice
			// 
			resources.ApplyResources(this.rowPostOffice, "ajp") ;
			this.rowPostOffice.Properties.Caption = resources.GetString("ajp.Properties.Caption") ;
			this.rowPostOffice.Properties.FieldName = "ValPostOffice" ;
			// 
			// rowInstCode
			// 
			resources.ApplyResources(this.rowInstCode, "ajq") ;
			this.rowInstCode.Properties.Caption = resources.GetString("ajq.Properties.Caption") ;
			this.rowInstCode.Properties.FieldName = "ValInstCode" ;
			this.rowInstCode.Properties.RowEdit = this.repInstCode ;
			// 
			// rowEMail
			// 
			resources.ApplyResources(this.rowEMail, "ajr") ;
			this.rowEMail.Properties.Caption = resources.GetString("ajr.Properties.Caption") ;
			this.rowEMail.Properties.FieldName = "ValEMail" ;
			// 
			// rowContactIDDein
			// 
			resources.ApplyResources(this.rowContactIDDein, "ajs") ;
			this.rowContactIDDein.Properties.Caption = resources.GetString("ajs.Properties.Caption") ;
			this.rowContactIDDein.Properties.FieldName = "ValContactIDDein" ;
			// Button 0 on this row runs OnEMailButtonPressed with the row's value.
			this.rowContactIDDein.Properties.RowEdit = this.repEMail ;
			// 
			// rowContactIDIpen
			// 
			resources.ApplyResources(this.rowContactIDIpen, "ajt") ;
			this.rowContactIDIpen.Properties.Caption = resources.GetString("ajt.Properties.Caption") ;
			this.rowContactIDIpen.Properties.FieldName = "ValContactIDIpen" ;
			// Button 0 on this row runs OnWebButtonPressed with the row's value.
			this.rowContactIDIpen.Properties.RowEdit = this.repWeb ;
			// 
			// rowComment
			// 
			resources.ApplyResources(this.rowComment, "aju") ;
			this.rowComment.Properties.Caption = resources.GetString("aju.Properties.Caption") ;
			this.rowComment.Properties.FieldName = "ValComment" ;
			// The comment is edited in the pop-up memo.
			this.rowComment.Properties.RowEdit = this.repMemo ;
			// 
			// mrowAddress
			// 
			resources.ApplyResources(this.mrowAddress, "akl") ;
			// The address row can be neither focused nor moved as a whole.
			this.mrowAddress.OptionsRow.AllowFocus = false ;
			this.mrowAddress.OptionsRow.AllowMove = false ;
			this.mrowAddress.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.propAddress,
				this.propPostCode}) ;
			// 
			// mrowContactName
			// 
			resources.ApplyResources(this.mrowContactName, "akn") ;
			this.mrowContactName.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.propContactName,
				this.propContactNameShort}) ;
			// 
			// mrowNameStatus
			// 
			this.mrowNameStatus.Appearance.Options.UseTextOptions = true ;
			this.mrowNameStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near ;
			resources.ApplyResources(this.mrowNameStatus, "ako") ;
			this.mrowNameStatus.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.propContactNameFull,
				this.propStatus}) ;
			// 
			// splitterRoles
			// 
			resources.ApplyResources(this.splitterRoles, "akp") ;
			this.splitterRoles.Name = "akp" ;
			// The splitter is not a tab stop.
			this.splitterRoles.TabStop = false ;
			// 
			// pnlRoles
			// 
			this.pnlRoles.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0) ;
			// Draws a border on all four sides of the roles panel.
			this.pnlRoles.BorderSide = ((System.Windows.Forms.Border3DSide)(((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top)
						| System.Windows.Forms.Border3DSide.Right)
						| System.Windows.Forms.Border3DSide.Bottom)) ;
			this.pnlRoles.Controls.Add(this.gridRoles) ;
			this.pnlRoles.Controls.Add(this.headerRoles) ;
			resources.ApplyResources(this.pnlRoles, "akq") ;
			this.pnlRoles.Name = "akq" ;
			// 
			// gridRoles
			// 
			this.gridRoles.AllowDrop = true ;
			// Right-clicking the roles grid offers add and delete through cmsRoles.
			this.gridRoles.ContextMenuStrip = this.cmsRoles ;
			this.gridRoles.DataSource = this.bsRoles ;
			resources.ApplyResources(this.gridRoles, "akr") ;
			this.gridRoles.ExternalRepository = this.persistentRepository ;
			// gridViewRoles is the only view of this grid and the one every role handler reads.
			this.gridRoles.MainView = this.gridViewRoles ;
			this.gridRoles.Name = "akr" ;
			this.gridRoles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridViewRoles}) ;
			// 
			// cmsRoles
			// 
			this.cmsRoles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuAddRole,
				this.mnuDeleteRole}) ;
			this.cmsRoles.Name = "alh" ;
			this.cmsRoles.ShowItemToolTips = false ;
			resources.ApplyResources(this.cmsRoles, "alh") ;
			// 
			// mnuAddRole
			// 
			this.actionList.SetAction(this.mnuAddRole, this.actAddRole) ;
			this.mnuAddRole.Image = ((System.Drawing.Image)(ImageResources.aw())) ;
			this.mnuAddRole.Name = "ali" ;
			resources.ApplyResources(this.mnuAddRole, "ali") ;
			// 
			// mnuDeleteRole
			// 
			this.actionList.SetAction(this.mnuDeleteRole, this.actDeleteRole) ;
			this.mnuDeleteRole.Image = ((System.Drawing.Image)(ImageResources.Delete())) ;
			this.mnuDeleteRole.Name = "alj" ;
			resources.ApplyResources(this.mnuDeleteRole, "alj") ;
			// 
			// bsRoles
			// 
			this.bsRoles.DataMember = "Table" ;
			this.bsRoles.DataSource = this.dsContact ;
			// 
			// gridViewRoles
			// 
			this.gridViewRoles.Appearance.Empty.BackColor = (System.Drawing.Color)resources.GetObject("aks.Appearance.Empty.BackColor") ;
			this.gridViewRoles.Appearance.Empty.BackColor2 = (System.Drawing.Color)resources.GetObject("aks.Appearance.Empty.BackColor2") ;
			this.gridViewRoles.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("aks.Appearance.Empty.GradientMode") ;
			this.gridViewRoles.Appearance.Empty.Options.UseBackColor = true ;
			this.gridViewRoles.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ;
			// The roles grid shows the role ID, contact ID, type, role text and document filename.
			this.gridViewRoles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colContactRoleID,
				this.colRoleContactID,
				this.colContTypeID,
				this.colContRoleText,
				this.colDocFilename}) ;
			this.gridViewRoles.GridControl = this.gridRoles ;
			this.gridViewRoles.Name = "aks" ;
			this.gridViewRoles.OptionsCustomization.AllowFilter = false ;
			this.gridViewRoles.OptionsCustomization.AllowGroup = false ;
			this.gridViewRoles.OptionsMenu.EnableColumnMenu = false ;
			this.gridViewRoles.OptionsSelection.EnableAppearanceFocusedCell = false ;
			// The focused role row is not highlighted.
			this.gridViewRoles.OptionsSelection.EnableAppearanceFocusedRow = false ;
			this.gridViewRoles.OptionsSelection.EnableAppearanceHideSelection = false ;
			this.gridViewRoles.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never ;
			this.gridViewRoles.OptionsView.ShowGroupPanel = false ;
			// Editor buttons appear only in the focused cell, which matches the handlers' use of
			// the focused role row.
			this.gridViewRoles.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell ;
			// 
			// colContactRoleID
			// 
			resources.ApplyResources(this.colContactRoleID, "akx") ;
			this.colContactRoleID.FieldName = "ValContactRoleID" ;
			this.colContactRoleID.Name = "akx" ;
			// 
			// colRoleContactID
			// 
			resources.ApplyResources(this.colRoleContactID, "aky") ;
			this.colRoleContactID.FieldName = "ValContactID" ;
			this.colRoleContactID.Name = "aky" ;
			// 
			// colContTypeID
			// 
			resources.ApplyResources(this.colContTypeID, "akz") ;
			// Role type is chosen from the filtered contact-type lookup.
			this.colContTypeID.ColumnEdit = this.repContactType ;
			this.colContTypeID.FieldName = "ValContTypeID" ;
			this.colContTypeID.Name = "akz" ;
			// 
			// colContRoleText
			// 
			resources.ApplyResources(this.colContRoleText, "amm") ;
			// Role text is edited in the pop-up memo.
			this.colContRoleText.ColumnEdit = this.repMemo ;
			this.colContRoleText.FieldName = "ValContRoleText" ;
			this.colContRoleText.Name = "amm" ;
			this.colContRoleText.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True ;
			// 
			// colDocFilename
			// 
			resources.ApplyResources(this.colDocFilename, "amn") ;
			// The document column uses repDocument; the CustomRowCellEdit handler recognises it by
			// this field name.
			this.colDocFilename.ColumnEdit = this.repDocument ;
			this.colDocFilename.FieldName = "ValDocFilename" ;
			this.colDocFilename.Name = "amn" ;
			// 
			// headerRoles
			// 
			this.headerRoles.BackColor = System.Drawing.SystemColors.Window ;
			this.headerRoles.BackColor2 = System.Drawing.SystemColors.Control ;
			this.headerRoles.BackColorLight2 = false ;
			this.headerRoles.Controls.Add(this.btnDeleteRole) ;
			this.headerRoles.Controls.Add(this.btnAddRole) ;
			this.headerRoles.Controls.Add(this.lblRoles) ;
			resources.ApplyResources(this.headerRoles, "akt") ;
			// A gradient direction of 90 runs the header colours from Window to Control
			// vertically.
			this.headerRoles.GradientDirection = 90 ;
			this.headerRoles.Name = "akt" ;
			// 
			// btnDeleteRole
			// 
			this.actionList.SetAction(this.btnDeleteRole, this.actDeleteRole) ;
			this.btnDeleteRole.Image = ((System.Drawing.Image)(ImageResources.Delete())) ;
			this.btnDeleteRole.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter ;
			resources.ApplyResources(this.btnDeleteRole, "aku") ;
			this.btnDeleteRole.Name = "aku" ;
			// The role buttons are not tab stops.
			this.btnDeleteRole.TabStop = false ;
			// 
			// btnAddRole
			// 
			this.actionList.SetAction(this.btnAddRole, this.actAddRole) ;
			this.btnAddRole.Image = ((System.Drawing.Image)(ImageResources.aw())) ;
			this.btnAddRole.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter ;
			resources.ApplyResources(this.btnAddRole, "akv") ;
			this.btnAddRole.Name = "akv" ;
			this.btnAddRole.TabStop = false ;
			// 
			// lblRoles
			// 
			resources.ApplyResources(this.lblRoles, "akw") ;
			this.lblRoles.BackColor = System.Drawing.Color.Transparent ;
			this.lblRoles.Name = "akw" ;
			// 
			// actionList
			// 
			this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
				this.actAddRole,
				this.actDeleteRole,
				this.actPaste}) ;
			this.actionList.ImageList = null ;
			this.actionList.ShowTextOnToolBar = false ;
			this.actionList.Tag = null ;
			// 
			// actPaste
			// 
			this.actPaste.Checked = false ;
			this.actPaste.Enabled = true ;
			resources.ApplyResources(this.actPaste, "ams") ;
			this.actPaste.Image = ((System.Drawing.Image)(ImageResources.bp())) ;
			this.actPaste.Shortcut = System.Windows.Forms.Shortcut.None ;
			this.actPaste.Visible = true ;
			// Paste runs OnPasteExecute; OnPasteUpdate enables it from the clipboard contents.
			this.actPaste.Execute += new System.EventHandler(this.OnPasteExecute) ;
			this.actPaste.Update += new System.EventHandler(this.OnPasteUpdate) ;
			// 
			// actAddRole
			// 
			this.actAddRole.Checked = false ;
			this.actAddRole.Enabled = true ;
			resources.ApplyResources(this.actAddRole, "alb") ;
			this.actAddRole.Image = ((System.Drawing.Image)(ImageResources.aw())) ;
			this.actAddRole.Shortcut = System.Windows.Forms.Shortcut.None ;
			this.actAddRole.Visible = true ;
			// Adding a role inserts a new row into the roles view; the new row is in the Added
			// state until stored.
			this.actAddRole.Execute += new System.EventHandler(delegate (object sender, System.EventArgs e) { Caltevan.XtraEditors.XtraGrid.InsertGridRow(this.gridViewRoles) ; } );
			// Add is enabled only for users with Add access.
			this.actAddRole.Update += new System.EventHandler(this.OnAddRoleUpdate);
			// 
			// actDeleteRole
			// 
			this.actDeleteRole.Checked = false ;
			this.actDeleteRole.Enabled = true ;
			resources.ApplyResources(this.actDeleteRole, "alc") ;
			this.actDeleteRole.Image = ((System.Drawing.Image)(ImageResources.Delete())) ;
			this.actDeleteRole.Shortcut = System.Windows.Forms.Shortcut.None ;
			this.actDeleteRole.Visible = true ;
			// Deleting goes through DeleteRoleRow, which asks only for rows that already exist.
			this.actDeleteRole.Execute += new System.EventHandler(delegate (object sender, System.EventArgs e) { this.DeleteRoleRow(this.gridViewRoles) ; } );
			// Delete is enabled only for users with Remove access when the grid has rows.
			this.actDeleteRole.Update += new System.EventHandler(this.OnDeleteRoleUpdate);
			// 
			// catReference
			// 
			this.catReference.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
				this.rowRefPerson,
				this.rowRefPerson2,
				this.rowComment2,
				this.rowPostOffice,
				this.rowInstCode}) ;
			resources.ApplyResources(this.catReference, "alk") ;
			// The category rows cannot be moved.
			this.catReference.OptionsRow.AllowMove = false ;
			this.catReference.Properties.Caption = resources.GetString("alk.Properties.Caption") ;
			// 
			// rowComment2
			// 
			resources.ApplyResources(this.rowComment2, "amg") ;
			this.rowComment2.Properties.Caption = resources.GetString("amg.Properties.Caption") ;
			// Also bound to ValComment, like rowComment, so an edit in either row shows in both.
			this.rowComment2.Properties.FieldName = "ValComment" ;
			// 
			// catCommunication
			// 
			this.catCommunication.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
				this.rowContactRole,
				this.rowEMail,
				this.rowPostCode,
				this.rowContactIDDein,
				this.rowPostOffice2,
				this.mrowContactName,
				this.rowContactIDIpen,
				this.rowCountryCode}) ;
			resources.ApplyResources(this.catCommunication, "all") ;
			this.catCommunication.OptionsRow.AllowMove = false ;
			this.catCommunication.Properties.Caption = resources.GetString("all.Properties.Caption") ;
			// 
			// rowContactRole
			// 
			resources.ApplyResources(this.rowContactRole, "als") ;
			this.rowContactRole.Properties.Caption = resources.GetString("als.Properties.Caption") ;
			// Role type in the detail grid, shown through the role lookup.
			this.rowContactRole.Properties.FieldName = "ValContTypeID" ;
			this.rowContactRole.Properties.RowEdit = this.repContactRole ;
			// 
			// rowPostCode
			// 
			resources.ApplyResources(this.rowPostCode, "alo") ;
			this.rowPostCode.Properties.Caption = resources.GetString("alo.Properties.Caption") ;
			this.rowPostCode.Properties.FieldName = "ValPostCode" ;
			// 
			// rowPostOffice2
			// 
			resources.ApplyResources(this.rowPostOffice2, "aln") ;
			this.rowPostOffice2.Properties.Caption = resources.GetString("aln.Properties.Caption") ;
			this.rowPostOffice2.Properties.FieldName = "ValPostOffice" ;
			// Button 0 on this row runs OnEMailButtonPressed with the row's value.
			this.rowPostOffice2.Properties.RowEdit = this.repEMail ;
			// 
			// rowCountryCode
			// 
			resources.ApplyResources(this.rowCountryCode, "aml") ;
			this.rowCountryCode.Properties.Caption = resources.GetString("aml.Properties.Caption") ;
			this.rowCountryCode.Properties.FieldName = "ValCountryCode" ;
			// 
			// mrowDonor
			// 
			resources.ApplyResources(this.mrowDonor, "alm") ;
			// Donor type and membership flag share one row.
			this.mrowDonor.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.propDonorTypeID,
				this.propIpenMember}) ;
			// 
			// rowReference
			// 
			resources.ApplyResources(this.rowReference, "alr") ;
			this.rowReference.Properties.Caption = resources.GetString("alr.Properties.Caption") ;
			this.rowReference.Properties.FieldName = "ValRefPerson" ;
			// 
			// catDonor
			// 
			this.catDonor.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
				this.rowDonorTypeID,
				this.rowIpenMember,
				this.rowContID,
				this.rowStatus,
				this.rowInstitution,
				this.mrowDocument}) ;
			resources.ApplyResources(this.catDonor, "amb") ;
			this.catDonor.OptionsRow.AllowMove = false ;
			this.catDonor.Properties.Caption = resources.GetString("amb.Properties.Caption") ;
			// 
			// rowDonorTypeID
			// 
			resources.ApplyResources(this.rowDonorTypeID, "amc") ;
			this.rowDonorTypeID.Properties.Caption = resources.GetString("amc.Properties.Caption") ;
			this.rowDonorTypeID.Properties.FieldName = "ValDonorTypeID" ;
			// 
			// rowIpenMember
			// 
			resources.ApplyResources(this.rowIpenMember, "amd") ;
			this.rowIpenMember.Properties.Caption = resources.GetString("amd.Properties.Caption") ;
			this.rowIpenMember.Properties.FieldName = "ValIpenMember" ;
			// 
			// rowContID
			// 
			resources.ApplyResources(this.rowContID, "amh") ;
			this.rowContID.Properties.Caption = resources.GetString("amh.Properties.Caption") ;
			this.rowContID.Properties.FieldName = "ValContID" ;
			// 
			// rowStatus
			// 
			resources.ApplyResources(this.rowStatus, "ame") ;
			this.rowStatus.Properties.Caption = resources.GetString("ame.Properties.Caption") ;
			this.rowStatus.Properties.FieldName = "ValStatus" ;
			// 
			// rowInstitution
			// 
			resources.ApplyResources(this.rowInstitution, "amf") ;
			this.rowInstitution.Properties.Caption = resources.GetString("amf.Properties.Caption") ;
			this.rowInstitution.Properties.FieldName = "ValInstCode" ;
			// The institution appears a second time in the donor category, with the same lookup as
			// rowInstCode.
			this.rowInstitution.Properties.RowEdit = this.repInstCode ;
			// 
			// mrowDocument
			// 
			resources.ApplyResources(this.mrowDocument, "ami") ;
			// Document filename and role text share one row.
			this.mrowDocument.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
				this.propDocFilename,
				this.propContRoleText}) ;
			// 
			// propDocFilename
			// 
			resources.ApplyResources(this.propDocFilename, "amj") ;
			this.propDocFilename.FieldName = "ValDocFilename" ;
			// Button 0 of this part runs OnEMailButtonPressed with the filename.
			this.propDocFilename.RowEdit = this.repEMail ;
			// 
			// propContRoleText
			// 
			resources.ApplyResources(this.propContRoleText, "amk") ;
			this.propContRoleText.FieldName = "ValContRoleText" ;
			this.propContRoleText.RowEdit = this.repInstText ;
			// 
			// dlgOpenFile
			// 
			resources.ApplyResources(this.dlgOpenFile, "amr") ;
			// RestoreDirectory puts the process's current directory back after the dialog closes.
			this.dlgOpenFile.RestoreDirectory = true ;
			// 
			// colContactRole
			// 
			resources.ApplyResources(this.colContactRole, "amt") ;
			// Shows the role type in the list through the role lookup; the column is read-only.
			this.colContactRole.ColumnEdit = this.repContactRole ;
			this.colContactRole.FieldName = "ValContTypeID" ;
			this.colContactRole.Name = "amt" ;
			this.colContactRole.OptionsColumn.AllowEdit = false ;
			this.colContactRole.OptionsColumn.ReadOnly = true ;
			// 
			// ContactForm
			// 
			resources.ApplyResources(this, "$this") ;
			// Font scaling resizes the form with the system font, alongside the explicit
			// editor-button scaling done in the constructor.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font ;
			this.Name = "ContactForm" ;
			// The base panels are brought to the front in turn, which fixes their docking order:
			// the header first, then the left panel, the splitter and the right panel.
			this.Controls.SetChildIndex(this.headerPanel, 0);
			this.Controls.SetChildIndex(this.pnlLeft, 0);
			this.Controls.SetChildIndex(this.ctlSplitter, 0);
			this.Controls.SetChildIndex(this.pnlRight, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.vertGrid)).EndInit() ;
			// Layout resumes without an immediate pass; the header panels then lay out once
			// explicitly.
			this.pnlRightTop.ResumeLayout(false) ;
			((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).EndInit() ;
			this.pnlRight.ResumeLayout(false) ;
			this.pnlDetail.ResumeLayout(false) ;
			this.headerPanel1.ResumeLayout(false) ;
			this.headerPanel1.PerformLayout() ;
			this.pnlTopRightL.ResumeLayout(false) ;
			this.headerPanel2.ResumeLayout(false) ;
			this.headerPanel2.PerformLayout() ;
			this.headerPanel.ResumeLayout(false) ;
			this.headerPanel.PerformLayout() ;
			((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repNumber)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repInstText)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repText)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repInteger)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repStatus)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repCheck)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.dsContact)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.dsContactSeek)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.bsContact)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.bsContactSeek)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repInstCode)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.bsInstCode)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repEMail)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repWeb)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repMemo)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repContactType)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.bsContactType)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repContactRole)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.bsContactRole)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.repDocument)).EndInit() ;
			this.cmsDocument.ResumeLayout(false) ;
			this.pnlRoles.ResumeLayout(false) ;
			((System.ComponentModel.ISupportInitialize)(this.gridRoles)).EndInit() ;
			this.cmsRoles.ResumeLayout(false) ;
			((System.ComponentModel.ISupportInitialize)(this.bsRoles)).EndInit() ;
			((System.ComponentModel.ISupportInitialize)(this.gridViewRoles)).EndInit() ;
			this.headerRoles.ResumeLayout(false) ;
			this.headerRoles.PerformLayout() ;
			// The form resumes last, so its single layout pass sees every child in its final
			// state.
			this.ResumeLayout(false) ;
			this.PerformLayout() ;
		}
	}
}
