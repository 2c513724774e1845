/*
 * Edits one order slip in the vertical grid and its order items in the child grid, all tied to one
 * catalog edition. Changing or picking the catalog runs loadCatalogEdition, which stores that
 * edition's status in orderCatStatus; the action-list Update handlers read that status to decide
 * whether store, delete, item editing and the extra actions are enabled. Typing a catalog number
 * into the child grid's new row looks up the catalog item when the editor is left, copies its
 * details into the order item and marks that row for highlighting through rowErrorHandleIndex.
 * SeekData checks the catalog before the base search runs and can then focus one child row named
 * in its parameter.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;

namespace WinApp.Forms
{
	/// <summary>
	/// Order form
	/// </summary>
	public class OrderForm : BaseParentChildForm {
		//--------------------------------------------------------------------------------------
		// Private Members
		//--------------------------------------------------------------------------------------
		private CatalogStatusType orderCatStatus;
		/// <summary>
		/// Rules for the order data set. OnLoad hands them to the base form through SetDetailRules,
		/// and completeOrder uses them to complete every order of a catalog edition.
		/// </summary>
		private StoreOrderDataSetRules orderRules = new StoreOrderDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
		/// <summary>
		/// Row handle of the order item linked most recently, which S_OnReferenceCustomDrawCell
		/// paints in highlight colours. -1 stands for no row. ClearData, GetData and
		/// S_OnEditStateUpdate set it back to -1 when the grid locks.
		/// </summary>
		private int rowErrorHandleIndex = -1;
		//--------------------------------------------------------------------------------------
		private CatalogEditionForm catalogEditionFormObject;
		private ContactForm contactFormObject;
		private OrderLabelForm orderLabelFormObject;
		private OrderWebForm orderWebFormObject;
		//--------------------------------------------------------------------------------------
		private IContainer components;
		/// <summary>
		/// The parent grid binds to OrderSlipTable and the child grid to the order item view.
		/// Several methods read OrderSlipTable[0] directly, so they expect the slip table to hold a
		/// row.
		/// </summary>
		private StoreOrderDataSet storeOrderDataSet;
		/// <summary>
		/// Seek results listed in gcSeekList. They are cleared after table mappings change and
		/// after orders are completed, because the listed orders may then be stale.
		/// </summary>
		private StoreOrderSeekDataSet storeOrderSeekDataSet;
		/// <summary>
		/// Replaced in OnLoad by the shared StaticDataSet.StoreCode instance. Catalog edition
		/// lookups and the catalog edition binding source read from it.
		/// </summary>
		private StoreCodeDataSet storeCodeDataSet;
		private BindingSource orderSlipBindingSource;
		private BindingSource orderItemBindingSource;
		private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
		private GridColumn colOrderItemID;
		private GridColumn colOrderID;
		private GridColumn colCatItemID;
		private GridColumn colTaxonName;
		private GridColumn colItemStatus;
		private GridColumn colCatID;
		private GridColumn colStoreID;
		private GridColumn colCatNo;
		private GridColumn colStockNo;
		private GridColumn colAccNoFull;
		private GridColumn colLocalityFull;
		private GridColumn colCollector;
		private GridColumn colAltCatItem;
		private GridColumn colCollDate;
		private EditorRow orderIDEditorRow;
		private EditorRow storeIDEditorRow;
		private EditorRow catIDEditorRow;
		private EditorRow contactIDEditorRow;
		private EditorRow orderContactEditorRow;
		private EditorRow customerRefEditorRow;
		private EditorRow basketIDEditorRow;
		private EditorRow orderSlipEditorRow;
		private EditorRow notesEditorRow;
		private GridColumn colOrderIDSE;
		private GridColumn colStoreIDSE;
		private GridColumn colCatIDSE;
		private GridColumn colOrderNoSE;
		private GridColumn colOrderTypeSE;
		private GridColumn colOrderStatusSE;
		private GridColumn colOrderStatusDateSE;
		private GridColumn colBasketIDSE;
		private GridColumn colCatEditionFullSE;
		private GridColumn colContactFullSE;
		private BindingSource contactSEBindingSource;
		private DevExpress.Utils.ImageCollection orderStatusImageCollection;
		private DevExpress.Utils.ImageCollection statusImageCollection;
		private Caltevan.XtraEditors.RepositoryItemGridLookupEditEx contactRepositoryItemGridLookupEditEx;
		private GridView contactRepositoryItemGridLookupEditViewEx;
		private DevExpress.Utils.ImageCollection contactStatusImageCollection;
		private GridColumn colContactFullHidden;
		private GridColumn colContactCodeHidden;
		private BindingSource ownerBindingSource;
		private RepositoryItemImageComboBox contactStatusRepositoryItemImageComboBox;
		private GridColumn colContactFullLU;
		private GridColumn colContactCodeLU;
		private GridColumn colContactNameLU;
		private GridColumn colOwnerLU;
		private GridColumn colContactStatusLU;
		private RepositoryItemLookDynEdit ownerRepositoryItemLookDynEdit;
		private RepositoryItemLookDynEdit catNameRepositoryItemLookDynEdit;
		private BindingSource catalogEditionBindingSource;
		private RepositoryItemInputEdit textRepositoryItemInputEdit;
		private RepositoryItemImageComboBoxEx orderStatusRepositoryItemImageComboBoxEx;
		private RepositoryItemImageComboBoxEx orderItemStatusRepositoryItemImageComboBox1;
		private RepositoryItemImageComboBoxEx orderTypeRepositoryItemImageComboBox1;
		private RepositoryItemMemoExEdit rowOrderNotesRepositoryItemMemoExEdit;
		private MultiEditorRow multiEditorRowType;
		private MultiEditorRow multiEditorRowStatus;
		private MultiEditorRow multiEditorRowCustomer;
		private RepositoryItemInputEdit orderSlipRepositoryItemInputEdit;
		private RepositoryItemInputEdit numberRepositoryItemInputEdit;
		private RepositoryItemInputEdit dateRepositoryItemInputEdit;
		private RepositoryItemInputEdit refCodeRepositoryItemInputEdit;
		private RepositoryItemInputEdit refCodeRepositoryItemInputEdit1;
		private GridColumn colContactCodeSE;
		private Caltevan.Windows.Forms.Panel pnlMemBank;
		private System.Windows.Forms.Button btnOrderWeb;
		private System.Windows.Forms.Button btnOrderLabel;
		private System.Windows.Forms.Button btnOutStock;
		private Caltevan.Windows.Forms.ActionList actionList;
		private Caltevan.Windows.Forms.Action actOrderLabel;
		private Caltevan.Windows.Forms.Action actWeb;
		private Caltevan.Windows.Forms.Action actOutStock;
		private Caltevan.Windows.Forms.Action actCompleteOrder;
		private System.Windows.Forms.Button btnCompleteOrder;
		private Caltevan.Windows.Forms.Action actEditState;
		private GridColumn colCustomerNoSE;
		private GridColumn colOrderDateSE;
		private GridColumn colTypeName;
		private MultiEditorRowProperties statusPropertiesCollection;
		private MultiEditorRowProperties statusDatePropertiesCollection;
		private MultiEditorRowProperties orderNoPropertiesCollection;
		private MultiEditorRowProperties typePropertiesCollection;
		private MultiEditorRowProperties customerNoPropertiesCollection;
		private MultiEditorRowProperties datePropertiesCollection;
		private MultiEditorRowProperties customerPropertiesCollection;
		private MultiEditorRowProperties locationPropertiesCollection;
		private Caltevan.Windows.Forms.Action actRelink;
		private DevExpress.XtraEditors.SimpleButton relinkSimpleButton;
		#region "C'tor"
		/// <summary>
		/// Adds button to toolbar and sets valid format and state
		/// </summary>
		public OrderForm() {
			// Required for Windows Form Designer support
			InitializeComponent();
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, components);
			// Initialize user interface
			actRepeat.Visible = false;
			// Validate that Customer Reference cell if changed
			refCodeRepositoryItemInputEdit.Leave += new EventHandler(S_DidCustomerReferenceRepositoryItemInputEditLeave);
			// Return in the catalog number editor is handled by
			// S_DidCustomerReferenceRepositoryItemInputEditKeyDown, which returns focus to the new
			// item row.
			refCodeRepositoryItemInputEdit.KeyDown += new KeyEventHandler(S_DidCustomerReferenceRepositoryItemInputEditKeyDown);
			// In this lambda e is the sender and s holds the event data. The new item row gets the
			// editable catalog number editor. Existing rows get refCodeRepositoryItemInputEdit1,
			// which the designer marks ReadOnly, so a catalog number can only be typed on the new
			// row.
			gvChild.CustomRowCellEdit += new CustomRowCellEditEventHandler((e, s) => {
				if (s.Column.FieldName == storeOrderDataSet.OrderItem01View.ColCatNo.ColumnName) {
					s.RepositoryItem = (s.RowHandle == GridControl.NewItemRowHandle) ?
						refCodeRepositoryItemInputEdit :
						refCodeRepositoryItemInputEdit1;
				}
			});
			// Paints the most recently linked row; see S_OnReferenceCustomDrawCell.
			gvChild.CustomDrawCell += new RowCellCustomDrawEventHandler(S_OnReferenceCustomDrawCell);
			// Contact
			contactRepositoryItemGridLookupEditEx.ButtonPressed += new ButtonPressedEventHandler(S_OnContactRepositoryItemGridLookupEditExButtonPressed);
			// Shows the contact as its code, a separator and its full name by looking the value up
			// in ExtContactTable. If the value is empty or the lookup fails, DisplayText is left
			// as the editor set it.
			contactRepositoryItemGridLookupEditEx.CustomDisplayText += new CustomDisplayTextEventHandler((e, s) => {
				if (s.Value.HasValue()) {
					ExtContactTableRow rw = dsCode.ExtContactTable.NewRow();
					if (DataTableRules.LookupData(DbConfig.DbSettings, dsCode.ExtContactTable, s.Value, rw)) {
						s.DisplayText = Field.ToString(rw.ValContactCode) + LocalizedText.cm(-2069525709) + Field.ToString(rw.ValContactNameFull);
					}
				}
			});
			// Catalog lookup value changed to reload ref values
			catNameRepositoryItemLookDynEdit.EditValueChanged += new EventHandler((e, s) => {
				// Commits the lookup value to the order slip row first, so that ClearData and
				// loadRefCode work on the newly chosen catalog. A missing or empty edit value is
				// passed on as DBNull.
				grdParent.PostEditor();
				object catID = null;
				BaseEdit be = e as BaseEdit;
				if (be == null || !be.EditValue.HasValue())
					catID = DBNull.Value;
				else
					catID = be.EditValue;
				// ClearData runs first so the old items and the highlight are gone before the
				// status and the visibility of the item grid are worked out for the new catalog.
				ClearData();
				loadCatalogEdition(catID, orderCatStatus);
				loadRefCode();
			});
			// Catalog
			catNameRepositoryItemLookDynEdit.ButtonPressed += new ButtonPressedEventHandler(S_OnCatNameRepositoryItemLookDynEditButtonPressed);
			// Contact names
			contactRepositoryItemGridLookupEditEx.View.CustomColumnSort += new CustomColumnSortEventHandler(S_RepositoryItemGridLookupEditViewExCustomColumnSort);
			// The column whose field matches the contact lookup's DisplayMember is sorted through
			// S_RepositoryItemGridLookupEditViewExCustomColumnSort instead of by the grid's own
			// comparison.
			contactRepositoryItemGridLookupEditEx.View.Columns[LocalizedText.cm(-2069525652)].SortMode = ColumnSortMode.Custom;
			// Line numbering in ref grid
			storeOrderDataSet.OrderSlipTable.RowChanged += new DataRowChangeEventHandler(S_DidOrderSlipDataRowChanged);
			// Table mapping changed in code module
			CodeDataSetRules.TableMappingsChanged += new CodeDataSetRules.TableMappingsChangedEventHandler(S_DidTableMappingsChanged);
			// TableMappingsChanged is a static event, so the handler is removed on dispose.
			// Without this, the static event would keep the form alive and keep calling it after
			// disposal.
			Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= S_DidTableMappingsChanged; };
		}
		#endregion
		#region "Event handlers"
		/// <summary>
		/// Event (un)subscription and other UI initialization. All methods are loaded on neccessary
		/// objects are loaded,
		/// </summary>
		/// <param name="e">Standard event arguments</param>
		protected override void OnLoad(System.EventArgs e) {
			// Set data set rules
			this.SetDetailRules(orderRules);
			// Initialize all events and data handling
			base.OnLoad(e);
			// Store code
			storeCodeDataSet = StaticDataSet.StoreCode;
			// Prepare lookups data
			DataBinding.RebindBindingSource(components, dsCode);
			// Runs after storeCodeDataSet has been replaced by the shared instance, so the binding
			// sources in components are rebound to that instance and not to the one built in
			// InitializeComponent. SetDetailRules runs before base.OnLoad so the base form has the
			// rules while it sets up data handling.
			DataBinding.RebindBindingSource(components, storeCodeDataSet);
			// Order slip is read only always (only values beneath)
			orderSlipEditorRow.Properties.ReadOnly = true;
			// Fill enum box
			Utility.FillEnumComboBox<ExtContactStatusType>(this.contactStatusRepositoryItemImageComboBox, true);
			// Each image combo box gets the items of its enum; the combo boxes are shared through
			// persistentRepository by the vertical grid and the seek grid.
			Utility.FillEnumComboBox<OrderStatusType>(this.orderStatusRepositoryItemImageComboBoxEx, true);
			Utility.FillEnumComboBox<OrderItemStatusType>(this.orderItemStatusRepositoryItemImageComboBox1, true);
			Utility.FillEnumComboBox<OrderType>(this.orderTypeRepositoryItemImageComboBox1, true);
			// Form is always with read access
			if (this.AccessReadOnly()) {
				// Filter in order not to see passive contacts
				contactSEBindingSource.Filter = dsCode.ExtContactTable.ColStatus.ColumnName + LocalizedText.cm(-2069525730) + ((int)ExtContactStatusType.Active).ToString();
			}
			// Filter catalog editions by store
			int storeID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			// Catalog editions offered in the catalog lookup are limited to the current user's
			// store. S_DidTableMappingsChanged applies the same filter again.
			catalogEditionBindingSource.Filter = StoreCodeDataSetRules.StoreIDFilter(storeCodeDataSet, storeID);
			// Allow actions
			base.EnableActions = true;
			// Set focus
			base.FocusDataKeyRow();
		}
		#endregion
		#region "References"
		/// <summary>
		/// When any change is made to order slip rows, reload the reference grid.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event data arguments</param>
		private void S_DidOrderSlipDataRowChanged(object sender, DataRowChangeEventArgs e) {
			// Any change to an order slip row, including changes made in code, runs loadRefCode
			// again, so the item grid is shown only while the slip has a catalog.
			loadRefCode();
		}
		/// <summary>
		/// Event for handling when something happens to the catalog repository item
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void S_OnCatNameRepositoryItemLookDynEditButtonPressed(object sender, ButtonPressedEventArgs e) {
			// Errors from the popup are shown in the message panel instead of being thrown, and
			// the finally block always restores the cursor.
			try {
				// Index 1 is the second, plain button the designer adds to the catalog lookup. The
				// popup is sized 50 pixels smaller than this form in each direction.
				if (e.Button.Index == 1) {
					Cursor.Current = Cursors.WaitCursor;
					BaseEdit be = sender as BaseEdit;
					if (catalogEditionFormObject == null) {
						catalogEditionFormObject = new CatalogEditionForm();
						catalogEditionFormObject.Size = this.Size - new System.Drawing.Size(50, 50);
					}
					// A returned catalog row becomes the edit value, which raises EditValueChanged
					// and reloads everything through the handler set up in the constructor. On
					// cancel, only the status of the current value is reloaded.
					CatalogEditionTableRow catalog = catalogEditionFormObject.ShowAsPopup(this, be.EditValue) as CatalogEditionTableRow;
					if (catalog != null) {
						be.EditValue = catalog.ValCatID;
					}
					else {
						loadCatalogEdition(be.EditValue, orderCatStatus);
					}
				}
			}
			catch (Exception ex) {
				ShowMessage(PanelMessageType.Error, ex.Message);
			}
			finally {
				Cursor.Current = Cursors.Default;
			}
		}
		/// <summary>
		/// Load catalog edition book status into a global variable.
		/// Then show/hide message panel if needed.
		/// </summary>
		/// <param name="catID"></param>
		private void loadCatalogEdition(object catID, CatalogStatusType currentStatus) {
			// A catalog that cannot be found, or whose status is empty, counts as Closed. For
			// example, an empty catID gives Closed but clears the message panel, while a found
			// edition with a status other than Open shows the closed-catalog warning.
			CatalogEditionTable tbl = storeCodeDataSet.CatalogEditionTable;
			CatalogEditionTableRow rw = tbl.NewRow();
			if (DataTableRules.LookupData(DbConfig.DbSettings, tbl, catID, rw) && rw.ValStatus.HasValue())
				orderCatStatus = (CatalogStatusType)Convert.ToInt32(rw.ValStatus);
			else
				orderCatStatus = CatalogStatusType.Closed;
			// Catalog not ongoing, means placed orders cannot be changed!
			if (catID.HasValue() && orderCatStatus != CatalogStatusType.Open) {
				ShowMessage(PanelMessageType.Warning, Strings.CATCLOSED);
			}
			else {
				ShowMessage();
			}
		}
		/// <summary>
		/// Order slips 
		/// </summary>
		private void loadRefCode() {
			// The item grid appears only when a slip row exists and has a catalog. Focusing the
			// new item row lets the user type a catalog number at once.
			grdChild.Visible = storeOrderDataSet.OrderSlipTable.Count > 0 && storeOrderDataSet.OrderSlipTable[0].ValCatID.HasValue();
			if (grdChild.Visible) {
				gvChild.FocusedRowHandle = GridControl.NewItemRowHandle;
			}
		}
		/// <summary>
		/// Return commits the current cell and reopens the editor on the new item row, so catalog
		/// numbers can be entered one after another from the keyboard.
		/// </summary>
		private void S_DidCustomerReferenceRepositoryItemInputEditKeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				e.Handled = true;
				gvChild.CloseEditor();
				gvChild.FocusedRowHandle = GridControl.NewItemRowHandle;
				gvChild.ShowEditor();
			}
		}
		/// <summary>
		/// Link a catalog item to order item when a valid catalog number is entered
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void S_DidCustomerReferenceRepositoryItemInputEditLeave(object sender, EventArgs e) {
			// A matching catalog item commits the row and marks it for highlighting. With no
			// match, the edit is cancelled and the typed number is discarded. Linking uses the
			// catalog of the first slip row.
			OrderItem01ViewRow rw = gvChild.GetDataRow(gvChild.FocusedRowHandle) as OrderItem01ViewRow;
			if (rw == null) { return; }
			object id = storeOrderDataSet.OrderSlipTable[0].ValCatID;
			if (linkCatItemToOrderItem(id, rw)) {
				gvChild.UpdateCurrentRow();
				rowErrorHandleIndex = gvChild.FocusedRowHandle;
			}
			else {
				gvChild.CancelUpdateCurrentRow();
			}
		}
		/// <summary>
		/// Fetch matching data, and if any match is found use it with the row that called this method
		/// </summary>
		/// <param name="rw">Ref row entering a catalog number</param>
		/// <returns>Boolen value if a match was found</returns>
		private bool linkCatItemToOrderItem(object catID, OrderItem01ViewRow rw) {
			// Looks the typed number up within the given catalog. ValAltCatItem records whether
			// the item's own number differs from the typed one, and the item's number then
			// replaces the typed text. An item status of 0 stays 0, and any other value becomes 1.
			CatalogItem01ViewRow catItem = 
				CatalogItemTableRules.GetCatalogItem(DbConfig.DbSettings, catID, rw.ValCatNo);
			if (catItem != null) {
				rw.ValAltCatItem = !rw.ValCatNo.Equals(catItem.ValCatNo);
				rw.ValCatItemID = catItem.ValCatItemID;
				rw.ValCatNo = catItem.ValCatNo;
				// Get item status
				if (catItem.ValStatus.Equals(0))
					rw.ValItemStatus = 0;
				else
					rw.ValItemStatus = 1;
				// Local text fields (may not be used for printing report).
				rw.ValTaxonName = catItem.ValTaxonName;
				rw.ValAccNoFull = catItem.ValAccNoFull;
				rw.ValTypeName = catItem.ValTypeName;
				rw.ValLocalityFull = catItem.ValLocalityFull;
				rw.ValCollector = catItem.ValCollector;
				rw.ValStockNo = catItem.ValStockNo;
				rw.ValCollDate = catItem.ValCollDate;
				return true;
			}
			else
				return false;
		}
		/// <summary>
		/// Links every order item again against the slip's catalog. Rows with no match keep their
		/// old values. The view is made writable only for the loop, and the finally block restores
		/// read-only and focus even if a lookup throws.
		/// </summary>
		private void relinkAllRows() {
			object catID = storeOrderDataSet.OrderSlipTable[0].ValCatID;
			OrderItem01View vw = storeOrderDataSet.OrderItem01View;
			try {
				vw.SetReadOnly(false);
				foreach (OrderItem01ViewRow rw in vw) {
					linkCatItemToOrderItem(catID, rw);
				}
				gvChild.RefreshData();
			}
			finally {
				vw.SetReadOnly(true);
				gvChild.Focus();
			}
		}
		#endregion
		#region "Custom UI Interactions"
		/// <summary>
		/// Displaying changes in a grid by e.g. changing the look of the grid of a specific
		/// cell based on conditions applied.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event data arguments</param>
		private void S_OnReferenceCustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
			// Handle
			if (e.RowHandle == rowErrorHandleIndex) {
				// Uses the system highlight colours, so the marked row follows the user's colour
				// scheme.
				e.Appearance.BackColor = System.Drawing.SystemColors.Highlight;
				e.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
			}
		}
		/// <summary>
		/// How much of the top should be reserved for header panels etc., calculated from
		/// the top panel and the button placed in it.
		/// </summary>
		/// <returns>Height in pixels</returns>
		public override int MinimumTopHeight() {
			// Twice the panel's top offset, plus the web button's top and height. For example, a
			// panel at top 4 with a 23-pixel button at top 6 gives 8 + 6 + 23 = 37.
			return ((pnlTopRight.Top * 2) + btnOrderWeb.Top) + btnOrderWeb.Height;
		}
		#endregion
		#region "Seek data"
		/// <summary>
		/// Customized seeking method with catalog number and data validation
		/// </summary>
		/// <param name="param">Parameter</param>
		protected override void SeekData(string param) {
      // A slip that already has an order ID has its catalog set to DBNull before searching. A slip
      // without one must have a catalog found in CatalogEditionTable, and the slip takes its store
      // ID from that catalog row. If either check fails, the catalog column is flagged, an error
      // is shown and no search runs.
      bool okFlag = true;
      // Post parent data if editor is open (in window edit mode with lookups)
      grdParent.PostEditor();
      // Get order object
      OrderSlipTableRow orderSlipTableRow = storeOrderDataSet.OrderSlipTable[0];
      // Check that catalog has a value
      if (orderSlipTableRow.ValOrderID.HasValue()) {
        // Always set catalog ID to DBNull
        orderSlipTableRow.ValCatID = DBNull.Value;
      }
      else
        // Check that catalog has a value
        if (!orderSlipTableRow.ValCatID.HasValue()) {
          okFlag = false;
        }
        else {
          CatalogEditionTable tbl = storeCodeDataSet.CatalogEditionTable;
          CatalogEditionTableRow codeRow = tbl.NewRow();
          if (!DataTableRules.LookupData(DbConfig.DbSettings, tbl, orderSlipTableRow.ValCatID, codeRow))
            okFlag = false;
          // Order store ID by catID
          orderSlipTableRow.ValStoreID = codeRow.ValStoreID;
        }
      // If catalog-value is missing, show warning and cancel further actions
      if (!okFlag) {
        // The column error marks the catalog field in the grid, while ShowMessage gives the reason
        // in the panel.
        orderSlipTableRow.SetColumnError(orderSlipTableRow.Table.ColCatID, DataTableRules.ValueMissingText());
        ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.VALUEMISSING);
      }
      else {
        // Do the search
        base.SeekData(param);
        // Return if normal seek
        if (param == null) {
          // A null parameter means a plain search with no child row to focus.
          return;
        }
        // Get param
        string[] tmp = param.Split(LocalizedText.cm(-2069525743).ToCharArray());
        // Return if param array is not 2.
        if (tmp.Length != 2) {
          // The parameter is split on a separator and must give exactly two parts. The first part
          // is a key, and when it matches, the second part is the order item to focus after the
          // search.
          return;
        }
        // Param contains orderid and orderitemid
        if (tmp[0] == LocalizedText.cm(-2069525751)) {
          base.FocusChildRow(tmp[1]);
        }
      }
    }
		/// <summary>
		/// Returns order slip and order data from the catalog 01 view
		/// </summary>
		/// <param name="rwSeek">Seek data row</param>
		/// <param name="rwParent">Parent row</param>
		/// <param name="rwChild">Child row</param>
		/// <returns></returns>
		protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwParent, DataRow rwChild) {
			// Copies the slip's search fields into the seek row. The returned sort string joins
			// the catalog edition name column and the order number column with a separator, so
			// results are grouped by edition and then by order number.
			OrderSlip01ViewRow seekRow = rwSeek as OrderSlip01ViewRow;
			OrderSlipTableRow editRow = rwParent as OrderSlipTableRow;
			// Copy the relevant rows
			seekRow.ValOrderID = editRow.ValOrderID;
			seekRow.ValCatID = editRow.ValCatID;
			seekRow.ValContactID = editRow.ValContactID;
      seekRow.ValOrderStatus = editRow.ValOrderStatus;
      seekRow.ValOrderStatusDate = editRow.ValOrderStatusDate;
			seekRow.ValOrderNo = editRow.ValOrderNo;
			seekRow.ValOrderType = editRow.ValOrderType;
			seekRow.ValBasketID = editRow.ValBasketID;
			// Return the sort for this specific method
			return seekRow.Table.ColCatEditionFull.ColumnName + LocalizedText.cm(-2069525701) + seekRow.Table.ColOrderNo.ColumnName;
		}
		#endregion
		#region "General interactions"
		/// <summary>
		/// Customize clear procedure to manually clear the reference data
		/// </summary>
		protected override void ClearData() {
			// Besides the base clearing, this forgets the highlighted row, whose handle would
			// otherwise point at an unrelated row.
			base.ClearData();
			rowErrorHandleIndex = -1;
		}
		protected override void GetData(DataRow rw) {
			// After a record loads, focus goes to the new item row for entry, and no row is
			// highlighted.
			base.GetData(rw);
			gvChild.FocusedRowHandle = GridControl.NewItemRowHandle;
			rowErrorHandleIndex = -1;
		}
		/// <summary>
		/// Clears the basket reference before storing the data.
		/// </summary>
		/// <returns></returns>
		protected override bool StoreData() {
			((OrderSlipTableRow)CurrentRow()).ValBasketID = DBNull.Value;
			return base.StoreData();
		}
		/// <summary>
		/// Check changes while excluding the catalog edition complete
		/// </summary>
		/// <param name="dtParent">Parent data</param>
		/// <param name="dtChild">Child data</param>
		/// <returns>True if changes okay</returns>
		public override bool HasDataChanges(DataTable dtParent, DataTable dtChild) {
			// When the catalog ID has changed, it is replaced by DBNull while the parent and child
			// tables are checked for changes, then restored from cacheID. The row therefore keeps
			// the user's choice, and the check runs without the changed catalog value.
			OrderSlipTableRow row = CurrentRow() as OrderSlipTableRow;
			// Set ID
			Boolean orderChanged = Field.HasChanged(row, row.Table.ColCatID);
			object cacheID = row.ValCatID;
			if (orderChanged) {
				row.ValCatID = DBNull.Value;
			}
			Boolean yes = DataSetRules.HasChanges(dtParent, true) || DataSetRules.HasChanges(dtChild, true);
			row = CurrentRow() as OrderSlipTableRow;
			if (orderChanged) {
				row.ValCatID = cacheID;
			}
			return yes;
		}
		/// <summary>
		/// Catalog code status changed, reset catalog status data (ongoing/closed) The best
		/// route is to reload the order slip catalog edition binding source.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event data arguments</param>
		private void S_DidTableMappingsChanged(object sender, EventArgs e) {
			// Filtering the view
			int storeID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			// The mapping change can alter which catalog editions are listed, so the filter is
			// applied again. The current slip's catalog is emptied so a new one has to be chosen,
			// and the loaded data and seek results are cleared.
			catalogEditionBindingSource.Filter = StoreCodeDataSetRules.StoreIDFilter(storeCodeDataSet, storeID);
			// Need to choose a new catalog ID because list changes.
			OrderSlipTableRow editRow = CurrentRow() as OrderSlipTableRow;
			if (editRow != null) { editRow.ValCatID = DBNull.Value; }
			ClearData();
			// Clear orders
			storeOrderSeekDataSet.Clear();
		}
		#endregion
		#region "Drop down"
		/// <summary>
		/// Retrieve datasource to various queries
		/// </summary>
		/// <param name="key">Key</param>
		/// <returns>Result object</returns>
		public override object RetrieveData(string key) {
			// A null key gives null. The one recognised key gives true when the mapping type for
			// the parent grid's current table and the user's store is 2, and false otherwise. Any
			// other key gives null.
			if (key == null) { return null; }
			// Check the mapping type of the current sheet
			if (key.Equals(LocalizedText.cm(-2069522515))) {
				// Get store ID
				int storeID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
				DataTable tbl = DataBinding.CurrentDataTable(grdParent.DataSource);
				if (codeRules.GetMappingType(dsCode, tbl.TableName, storeID) == 2) {
					return true;
				}
				else
					return false;
			}
			return null;
		}
		#endregion
		#region "Contact form"
		/// <summary>
		/// Same popup pattern as the catalog button. Index 1 is the second, plain button, and a
		/// returned contact sets the edit value. Unlike the catalog popup, a cancel changes
		/// nothing.
		/// </summary>
		private void S_OnContactRepositoryItemGridLookupEditExButtonPressed(object sender, ButtonPressedEventArgs e) {
			try {
				if (e.Button.Index == 1) {
					Cursor.Current = Cursors.WaitCursor;
					BaseEdit be = sender as BaseEdit;
					if (contactFormObject == null) {
						contactFormObject = new ContactForm();
						contactFormObject.Size = this.Size - new System.Drawing.Size(50, 50);
					}
					ExtContactTableRow contact = contactFormObject.ShowAsPopup(this, be.EditValue) as ExtContactTableRow;
					if (contact != null) {
						be.EditValue = contact.ValContactID;
					}
				}
			}
			catch (Exception ex) {
				ShowMessage(PanelMessageType.Error, ex.Message);
			}
			finally {
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion
		#region "Seek view custom column"
		/// <summary>
		/// Event for handling custom sorting of columns
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event data arguments</param>
		private void S_RepositoryItemGridLookupEditViewExCustomColumnSort(object sender, CustomColumnSortEventArgs e) {
			// Only the column named by this key is compared here, using an alphanumeric comparer.
			// Every other column keeps the grid's own sorting.
			if (e.Column.FieldName == LocalizedText.cm(-2069525652)) {
				e.Result = new AlphanumComparatorFast().Compare(e.Value1, e.Value2);
				e.Handled = true;
			}
		}
		#endregion
        #region "Outstock form"
        /// <summary>
        /// Sends order row(s) to outstructions.
        /// </summary>
        private void openOutstockForm()
        {
            // Needs a current slip with a catalog. The catalog ID is converted to int for the
            // dialog, which is shown modally and disposed when the using block ends.
            OrderSlipTableRow order = CurrentRow() as OrderSlipTableRow;
            if (order == null || !order.ValCatID.HasValue()) { return; }
            using (OutStockForm catalogForm = new OutStockForm())
            {
                catalogForm.CatID = Convert.ToInt32(order.ValCatID);
                catalogForm.ShowDialog(this);
            }
        }
        #endregion
        #region "Order label and web forms"
        /// <summary>
        /// Shows the order labels for the current catalog edition.
        /// </summary>
        private void openOrderLabelForm()
        {
            try
            {
                // catID stays null when there is no current row, and the popup is then opened with
                // null.
                object catID = null;
                OrderSlipTableRow order = CurrentRow() as OrderSlipTableRow;
                if (order != null) { catID = order.ValCatID; }
                Cursor.Current = Cursors.WaitCursor;
                if (orderLabelFormObject == null)
                {
                    orderLabelFormObject = new OrderLabelForm();
                    orderLabelFormObject.Size = this.Size - new System.Drawing.Size(50, 50);
                }
                orderLabelFormObject.ShowAsPopup(this, catID);
                orderLabelFormObject = null;
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Shows the web orders for the current catalog edition.
        /// </summary>
        private void openOrderWebForm()
        {
            try
            {
                object catID = null;
                OrderSlipTableRow order = CurrentRow() as OrderSlipTableRow;
                if (order != null) { catID = order.ValCatID; }
                Cursor.Current = Cursors.WaitCursor;
                if (orderWebFormObject == null)
                {
                    orderWebFormObject = new OrderWebForm();
                    // The web orders popup keeps this form's width and is 20 pixels shorter.
                    orderWebFormObject.Size = this.Size - new System.Drawing.Size(0, 20);
                }
                orderWebFormObject.ShowAsPopup(this, catID);
                orderWebFormObject = null;
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        #region "Complete orders"
        /// <summary>
        /// Completes all orders of the current catalog edition after confirmation.
        /// </summary>
        private void completeOrder()
        {
            // Needs a current slip with a catalog. Any old panel message is cleared before the
            // confirmation dialog, and work continues only when the dialog returns Yes.
            OrderSlipTableRow order = CurrentRow() as OrderSlipTableRow;
            if (order == null || !order.ValCatID.HasValue()) { return; }
            ShowMessage();
            using (MsgForm msg = new MsgForm())
            {
                msg.ShowIcon = MessageBoxIcon.Asterisk;
                msg.ShowMsg = Strings.ORDERCOMPLETE;
                msg.ShowDesc = Strings.ORDERCOMPLETEMSG;
                msg.ShowButtons = MessageBoxButtons.OKCancel;
                if (msg.ShowDialog(this) != DialogResult.Yes) { return; }
            }
            // Lets pending window messages run, such as repainting where the dialog was, before
            // the long-running completion starts.
            Application.DoEvents();
            try
            {
                ShowMessage(PanelMessageType.Warning, Strings.STOREWAIT);
                Cursor.Current = Cursors.WaitCursor;
                // Completes every order of the catalog edition and returns how many were
                // completed. That count is shown afterwards, and the loaded data and seek list are
                // cleared because they no longer match the stored orders.
                int count = orderRules.CompleteAll(order.ValCatID);
                ClearData();
                storeOrderSeekDataSet.Clear();
                ShowMessage(PanelMessageType.Info, Strings.ORDERCOMPLETEOKFormat(count));
            }
            catch (Exception ex)
            {
                // On failure, the whole exception text is passed as detail with the store error
                // message.
                this.ShowMessage(PanelMessageType.Error, Strings.STOREERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        #region "Actions"
        /// <summary>
        /// Store and delete follow only whether the catalog is Open. The item grid is editable only
        /// when the catalog is Open and the slip status is not 0. For example, an Open catalog with
        /// status 0 allows saving but leaves the items locked. The colours and catalog number focus
        /// change only when the editable flag actually flips.
        /// </summary>
        private void S_OnEditStateUpdate(object sender, EventArgs e)
        {
            OrderSlipTableRow order = CurrentRow() as OrderSlipTableRow;
            bool hasStatus = order != null && !order.ValOrderStatus.Equals(0);
            bool catOngoing = orderCatStatus == CatalogStatusType.Open;
            EnableStore = catOngoing;
            EnableDelete = catOngoing;
            bool editable = catOngoing && hasStatus;
            if (gvChild.OptionsBehavior.Editable != editable)
            {
                gvChild.OptionsBehavior.Editable = editable;
                if (editable)
                {
                    gvChild.Appearance.Row.BackColor = System.Drawing.SystemColors.Window;
                    gvChild.Appearance.TopNewRow.BackColor = System.Drawing.SystemColors.Window;
                    colCatNo.OptionsColumn.AllowFocus = true;
                    return;
                }
                gvChild.Appearance.Row.BackColor = System.Drawing.Color.WhiteSmoke;
                gvChild.Appearance.TopNewRow.BackColor = System.Drawing.Color.WhiteSmoke;
                colCatNo.OptionsColumn.AllowFocus = false;
                rowErrorHandleIndex = -1;
            }
        }
        private void S_OnOrderLabelExecute(object sender, EventArgs e)
        {
            Application.DoEvents();
            openOrderLabelForm();
        }
        private void S_OnOrderLabelUpdate(object sender, EventArgs e)
        {
            // The label action needs the AboveWrite role, an Open catalog and a slip status other
            // than 0.
            bool yes = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.AboveWrite);
            OrderSlipTableRow order = CurrentRow() as OrderSlipTableRow;
            bool hasStatus = order != null && !order.ValOrderStatus.Equals(0);
            bool catOngoing = orderCatStatus == CatalogStatusType.Open;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = catOngoing && hasStatus && yes;
        }
        private void S_OnOrderWebExecute(object sender, EventArgs e)
        {
            Application.DoEvents();
            openOrderWebForm();
        }
        private void S_OnOrderWebUpdate(object sender, EventArgs e)
        {
            // The web orders action needs the AboveWrite role and an Open catalog; the slip status
            // is not checked.
            bool yes = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.AboveWrite);
            bool catOngoing = orderCatStatus == CatalogStatusType.Open;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = catOngoing && yes;
        }
        private void S_OnOutStockExecute(object sender, EventArgs e)
        {
            Application.DoEvents();
            openOutstockForm();
        }
        private void S_OnOutStockUpdate(object sender, EventArgs e)
        {
            // Same conditions as the web action: the AboveWrite role and an Open catalog.
            bool yes = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.AboveWrite);
            bool catOngoing = orderCatStatus == CatalogStatusType.Open;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = catOngoing && yes;
        }
        private void S_OnCompleteOrderExecute(object sender, EventArgs e)
        {
            Application.DoEvents();
            completeOrder();
        }
        private void S_OnCompleteOrderUpdate(object sender, EventArgs e)
        {
            // Completing orders needs the AboveWrite role and an Open catalog.
            bool yes = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.AboveWrite);
            bool catOngoing = orderCatStatus == CatalogStatusType.Open;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = catOngoing && yes;
        }
        private void S_OnRelinkExecute(object sender, EventArgs e)
        {
            relinkAllRows();
        }
        private void S_OnRelinkUpdate(object sender, EventArgs e)
        {
            // Relinking needs the AboveWrite role, an Open catalog, a slip status other than 0 and
            // at least one row in the item grid.
            bool yes = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.AboveWrite);
            OrderSlipTableRow order = CurrentRow() as OrderSlipTableRow;
            bool hasStatus = order != null && !order.ValOrderStatus.Equals(0);
            bool catOngoing = orderCatStatus == CatalogStatusType.Open;
            bool hasRows = gvChild.RowCount > 0;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = catOngoing && hasStatus && hasRows && yes;
        }
        #endregion
        //-------------------------------------------------
        // Methods
        //-------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
			// Disposes the designer components and the two cached popup forms; the label and web
			// forms are not kept in fields after use.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			if (disposing) {
				if (catalogEditionFormObject != null) catalogEditionFormObject.Dispose();
				if (contactFormObject != null) contactFormObject.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderForm));
            this.orderNoPropertiesCollection = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.numberRepositoryItemInputEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.typePropertiesCollection = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.orderTypeRepositoryItemImageComboBox1 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.customerNoPropertiesCollection = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.datePropertiesCollection = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.dateRepositoryItemInputEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.textRepositoryItemInputEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.statusPropertiesCollection = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.orderStatusRepositoryItemImageComboBoxEx = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.orderStatusImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.statusDatePropertiesCollection = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.customerPropertiesCollection = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.locationPropertiesCollection = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.colItemStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.orderItemStatusRepositoryItemImageComboBox1 = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.statusImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.storeOrderDataSet = new Pellavo.Data.Common.StoreOrderDataSet();
            this.storeOrderSeekDataSet = new Pellavo.Data.Common.StoreOrderSeekDataSet();
            this.storeCodeDataSet = new Pellavo.Data.Common.StoreCodeDataSet();
            this.orderSlipBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.contactRepositoryItemGridLookupEditEx = new Caltevan.XtraEditors.RepositoryItemGridLookupEditEx();
            this.contactSEBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.contactStatusRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.contactStatusImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.ownerRepositoryItemLookDynEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.ownerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.contactRepositoryItemGridLookupEditViewEx = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colContactFullLU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactCodeLU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactNameLU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOwnerLU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactStatusLU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.catNameRepositoryItemLookDynEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.catalogEditionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rowOrderNotesRepositoryItemMemoExEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.orderSlipRepositoryItemInputEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.refCodeRepositoryItemInputEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.refCodeRepositoryItemInputEdit1 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.orderIDEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.storeIDEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.catIDEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.contactIDEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.orderContactEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.customerRefEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.basketIDEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.orderSlipEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.notesEditorRow = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.colOrderItemID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCatItemID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCatID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStoreID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCatNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStockNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccNoFull = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocalityFull = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCollector = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAltCatItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCollDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderIDSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStoreIDSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCatIDSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderNoSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderTypeSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderStatusSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderStatusDateSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBasketIDSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCatEditionFullSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactFullSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactFullHidden = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactCodeHidden = new DevExpress.XtraGrid.Columns.GridColumn();
            this.multiEditorRowType = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.multiEditorRowStatus = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.multiEditorRowCustomer = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.colContactCodeSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlMemBank = new Caltevan.Windows.Forms.Panel();
            this.btnCompleteOrder = new System.Windows.Forms.Button();
            this.btnOrderLabel = new System.Windows.Forms.Button();
            this.btnOutStock = new System.Windows.Forms.Button();
            this.btnOrderWeb = new System.Windows.Forms.Button();
            this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actCompleteOrder = new Caltevan.Windows.Forms.Action(this.components);
            this.actOrderLabel = new Caltevan.Windows.Forms.Action(this.components);
            this.actOutStock = new Caltevan.Windows.Forms.Action(this.components);
            this.actWeb = new Caltevan.Windows.Forms.Action(this.components);
            this.actEditState = new Caltevan.Windows.Forms.Action(this.components);
            this.actRelink = new Caltevan.Windows.Forms.Action(this.components);
            this.relinkSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.colCustomerNoSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDateSE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParent)).BeginInit();
            this.pnlTopRight.SuspendLayout();
            this.listWindow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSeekList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSeekList)).BeginInit();
            this.headerPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
            this.pnlTopLeft.SuspendLayout();
            this.headerPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberRepositoryItemInputEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderTypeRepositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRepositoryItemInputEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRepositoryItemInputEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderStatusRepositoryItemImageComboBoxEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderStatusImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderItemStatusRepositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeOrderDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeOrderSeekDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCodeDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderSlipBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactRepositoryItemGridLookupEditEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactSEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactStatusRepositoryItemImageComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactStatusImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ownerRepositoryItemLookDynEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ownerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactRepositoryItemGridLookupEditViewEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.catNameRepositoryItemLookDynEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.catalogEditionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOrderNotesRepositoryItemMemoExEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderSlipRepositoryItemInputEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refCodeRepositoryItemInputEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refCodeRepositoryItemInputEdit1)).BeginInit();
            this.pnlMemBank.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, LocalizedText.cm(-2069521874));
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, LocalizedText.cm(-2069521702));
            // 
            // grdChild
            // 
            this.grdChild.DataSource = this.orderItemBindingSource;
            this.grdChild.ExternalRepository = this.persistentRepository;
            resources.ApplyResources(this.grdChild, LocalizedText.cm(-2069525723));
            // 
            // gvChild
            // 
            this.gvChild.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069525548))));
            this.gvChild.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069525523))));
            this.gvChild.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(LocalizedText.cm(-2069525625))));
            this.gvChild.Appearance.Empty.Options.UseBackColor = true;
            this.gvChild.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069526437))));
            this.gvChild.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvChild.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrderItemID,
            this.colOrderID,
            this.colCatItemID,
            this.colCatNo,
            this.colItemStatus,
            this.colCatID,
            this.colStoreID,
            this.colStockNo,
            this.colTaxonName,
            this.colAccNoFull,
            this.colTypeName,
            this.colLocalityFull,
            this.colCollector,
            this.colCollDate,
            this.colAltCatItem});
            this.gvChild.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvChild.OptionsCustomization.AllowFilter = false;
            this.gvChild.OptionsCustomization.AllowGroup = false;
            this.gvChild.OptionsDetail.EnableMasterViewMode = false;
            this.gvChild.OptionsMenu.EnableColumnMenu = false;
            this.gvChild.OptionsMenu.EnableFooterMenu = false;
            this.gvChild.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvChild.OptionsNavigation.AutoFocusNewRow = true;
            this.gvChild.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvChild.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvChild.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvChild.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvChild.OptionsView.ShowGroupPanel = false;
            this.gvChild.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCatNo, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, LocalizedText.cm(-2069523602));
            // 
            // grdParent
            // 
            this.grdParent.Appearance.BandBorder.Options.UseBackColor = true;
            this.grdParent.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069526417))));
            this.grdParent.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069526526))));
            this.grdParent.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(LocalizedText.cm(-2069526314))));
            this.grdParent.Appearance.Empty.Options.UseBackColor = true;
            this.grdParent.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069526300))));
            this.grdParent.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069526348))));
            this.grdParent.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdParent.Appearance.FocusedRow.Options.UseForeColor = true;
            this.grdParent.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069526204))));
            this.grdParent.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069526254))));
            this.grdParent.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdParent.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.grdParent.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069526056))));
            this.grdParent.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.grdParent.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069526039))));
            this.grdParent.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.grdParent.DataSource = this.orderSlipBindingSource;
            this.grdParent.ExternalRepository = this.persistentRepository;
            this.grdParent.OptionsView.AutoScaleBands = true;
            this.grdParent.OptionsView.FixRowHeaderPanelWidth = true;
            resources.ApplyResources(this.grdParent, LocalizedText.cm(-2069526091));
            this.grdParent.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.orderIDEditorRow,
            this.storeIDEditorRow,
            this.catIDEditorRow,
            this.contactIDEditorRow,
            this.multiEditorRowStatus,
            this.multiEditorRowType,
            this.notesEditorRow,
            this.orderContactEditorRow,
            this.customerRefEditorRow,
            this.basketIDEditorRow,
            this.orderSlipEditorRow,
            this.multiEditorRowCustomer});
            // 
            // pnlTopRight
            // 
            this.pnlTopRight.Controls.Add(this.btnOrderWeb);
            this.pnlTopRight.Controls.SetChildIndex(this.cmdSave, 0);
            this.pnlTopRight.Controls.SetChildIndex(this.cmdDelete, 0);
            this.pnlTopRight.Controls.SetChildIndex(this.btnOrderWeb, 0);
            // 
            // lblChildren
            // 
            resources.ApplyResources(this.lblChildren, LocalizedText.cm(-2069526107));
            // 
            // lblParent
            // 
            resources.ApplyResources(this.lblParent, LocalizedText.cm(-2069524905));
            // 
            // listWindow
            // 
            this.listWindow.Controls.SetChildIndex(this.gcSeekList, 0);
            // 
            // gcSeekList
            // 
            resources.ApplyResources(this.gcSeekList, LocalizedText.cm(-2069524921));
            this.gcSeekList.DataSource = this.storeOrderSeekDataSet;
            this.gcSeekList.ExternalRepository = this.persistentRepository;
            // 
            // gvSeekList
            // 
            this.gvSeekList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069524880))));
            this.gvSeekList.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(LocalizedText.cm(-2069524988))));
            this.gvSeekList.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(LocalizedText.cm(-2069524775))));
            this.gvSeekList.Appearance.Empty.Options.UseBackColor = true;
            this.gvSeekList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrderIDSE,
            this.colStoreIDSE,
            this.colCatIDSE,
            this.colBasketIDSE,
            this.colCatEditionFullSE,
            this.colOrderNoSE,
            this.colOrderTypeSE,
            this.colCustomerNoSE,
            this.colOrderStatusSE,
            this.colOrderStatusDateSE,
            this.colContactFullSE,
            this.colContactCodeSE,
            this.colOrderDateSE});
            this.gvSeekList.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvSeekList.OptionsBehavior.Editable = false;
            this.gvSeekList.OptionsCustomization.AllowFilter = false;
            this.gvSeekList.OptionsCustomization.AllowGroup = false;
            this.gvSeekList.OptionsMenu.EnableColumnMenu = false;
            this.gvSeekList.OptionsNavigation.AutoFocusNewRow = true;
            this.gvSeekList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSeekList.OptionsView.ShowFooter = true;
            this.gvSeekList.OptionsView.ShowGroupPanel = false;
            // 
            // headerPanel1
            // 
            this.headerPanel1.Controls.Add(this.relinkSimpleButton);
            resources.ApplyResources(this.headerPanel1, LocalizedText.cm(-2069523684));
            this.headerPanel1.Controls.SetChildIndex(this.lblChildren, 0);
            this.headerPanel1.Controls.SetChildIndex(this.relinkSimpleButton, 0);
            // 
            // orderNoPropertiesCollection
            // 
            resources.ApplyResources(this.orderNoPropertiesCollection, LocalizedText.cm(-2069524760));
            this.orderNoPropertiesCollection.FieldName = LocalizedText.cm(-2069524855);
            this.orderNoPropertiesCollection.RowEdit = this.numberRepositoryItemInputEdit;
            // 
            // numberRepositoryItemInputEdit
            // 
            this.numberRepositoryItemInputEdit.Appearance.Options.UseTextOptions = true;
            this.numberRepositoryItemInputEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.numberRepositoryItemInputEdit, LocalizedText.cm(-2069524801));
            this.numberRepositoryItemInputEdit.InputData = Caltevan.XtraEditors.InputData.Number;
            this.numberRepositoryItemInputEdit.Name = LocalizedText.cm(-2069524801);
            // 
            // typePropertiesCollection
            // 
            resources.ApplyResources(this.typePropertiesCollection, LocalizedText.cm(-2069524820));
            this.typePropertiesCollection.FieldName = LocalizedText.cm(-2069524659);
            this.typePropertiesCollection.RowEdit = this.orderTypeRepositoryItemImageComboBox1;
            // 
            // orderTypeRepositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.orderTypeRepositoryItemImageComboBox1, LocalizedText.cm(-2069524611));
            this.orderTypeRepositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(LocalizedText.cm(-2069524632)))))});
            this.orderTypeRepositoryItemImageComboBox1.ImmediatePopup = true;
            this.orderTypeRepositoryItemImageComboBox1.Name = LocalizedText.cm(-2069524611);
            this.orderTypeRepositoryItemImageComboBox1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // customerNoPropertiesCollection
            // 
            resources.ApplyResources(this.customerNoPropertiesCollection, LocalizedText.cm(-2069524717));
            this.customerNoPropertiesCollection.FieldName = LocalizedText.cm(-2069524692);
            this.customerNoPropertiesCollection.RowEdit = this.numberRepositoryItemInputEdit;
            // 
            // datePropertiesCollection
            // 
            resources.ApplyResources(this.datePropertiesCollection, LocalizedText.cm(-2069524701));
            this.datePropertiesCollection.FieldName = LocalizedText.cm(-2069524484);
            this.datePropertiesCollection.RowEdit = this.dateRepositoryItemInputEdit;
            // 
            // dateRepositoryItemInputEdit
            // 
            resources.ApplyResources(this.dateRepositoryItemInputEdit, LocalizedText.cm(-2069520874));
            this.dateRepositoryItemInputEdit.InputData = Caltevan.XtraEditors.InputData.Date;
            this.dateRepositoryItemInputEdit.Name = LocalizedText.cm(-2069520874);
            // 
            // textRepositoryItemInputEdit
            // 
            resources.ApplyResources(this.textRepositoryItemInputEdit, LocalizedText.cm(-2069522775));
            this.textRepositoryItemInputEdit.InputData = Caltevan.XtraEditors.InputData.All;
            this.textRepositoryItemInputEdit.Name = LocalizedText.cm(-2069522775);
            // 
            // statusPropertiesCollection
            // 
            resources.ApplyResources(this.statusPropertiesCollection, LocalizedText.cm(-2069524500));
            this.statusPropertiesCollection.FieldName = LocalizedText.cm(-2069524596);
            this.statusPropertiesCollection.RowEdit = this.orderStatusRepositoryItemImageComboBoxEx;
            // 
            // orderStatusRepositoryItemImageComboBoxEx
            // 
            resources.ApplyResources(this.orderStatusRepositoryItemImageComboBoxEx, LocalizedText.cm(-2069524546));
            this.orderStatusRepositoryItemImageComboBoxEx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(LocalizedText.cm(-2069524565)))))});
            this.orderStatusRepositoryItemImageComboBoxEx.ImmediatePopup = true;
            this.orderStatusRepositoryItemImageComboBoxEx.Name = LocalizedText.cm(-2069524546);
            this.orderStatusRepositoryItemImageComboBoxEx.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.orderStatusRepositoryItemImageComboBoxEx.SmallImages = this.orderStatusImageCollection;
            // 
            // orderStatusImageCollection
            // 
            resources.ApplyResources(this.orderStatusImageCollection, LocalizedText.cm(-2069525432));
            this.orderStatusImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(LocalizedText.cm(-2069525387))));
            // 
            // statusDatePropertiesCollection
            // 
            resources.ApplyResources(this.statusDatePropertiesCollection, LocalizedText.cm(-2069525482));
            this.statusDatePropertiesCollection.FieldName = LocalizedText.cm(-2069525449);
            this.statusDatePropertiesCollection.RowEdit = this.dateRepositoryItemInputEdit;
            // 
            // customerPropertiesCollection
            // 
            resources.ApplyResources(this.customerPropertiesCollection, LocalizedText.cm(-2069525283));
            this.customerPropertiesCollection.FieldName = LocalizedText.cm(-2069525250);
            // 
            // locationPropertiesCollection
            // 
            resources.ApplyResources(this.locationPropertiesCollection, LocalizedText.cm(-2069525268));
            this.locationPropertiesCollection.FieldName = LocalizedText.cm(-2069525363);
            this.locationPropertiesCollection.RowEdit = this.textRepositoryItemInputEdit;
            // 
            // colItemStatus
            // 
            resources.ApplyResources(this.colItemStatus, LocalizedText.cm(-2069525373));
            this.colItemStatus.ColumnEdit = this.orderItemStatusRepositoryItemImageComboBox1;
            this.colItemStatus.FieldName = LocalizedText.cm(-2069525329);
            this.colItemStatus.Name = LocalizedText.cm(-2069525373);
            this.colItemStatus.OptionsColumn.AllowEdit = false;
            this.colItemStatus.OptionsColumn.AllowFocus = false;
            this.colItemStatus.OptionsColumn.ReadOnly = true;
            // 
            // orderItemStatusRepositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.orderItemStatusRepositoryItemImageComboBox1, LocalizedText.cm(-2069525160));
            this.orderItemStatusRepositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(LocalizedText.cm(-2069525180)))))});
            this.orderItemStatusRepositoryItemImageComboBox1.Name = LocalizedText.cm(-2069525160);
            this.orderItemStatusRepositoryItemImageComboBox1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.orderItemStatusRepositoryItemImageComboBox1.SmallImages = this.statusImageCollection;
            // 
            // statusImageCollection
            // 
            resources.ApplyResources(this.statusImageCollection, LocalizedText.cm(-2069525144));
            this.statusImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(LocalizedText.cm(-2069525228))));
            // 
            // storeOrderDataSet
            // 
            this.storeOrderDataSet.DataSetName = LocalizedText.cm(-2069525196);
            this.storeOrderDataSet.EnforceConstraints = false;
            this.storeOrderDataSet.Locale = new System.Globalization.CultureInfo(LocalizedText.cm(-2069523675));
            this.storeOrderDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // storeOrderSeekDataSet
            // 
            this.storeOrderSeekDataSet.DataSetName = LocalizedText.cm(-2069525028);
            this.storeOrderSeekDataSet.EnforceConstraints = false;
            this.storeOrderSeekDataSet.Locale = new System.Globalization.CultureInfo(LocalizedText.cm(-2069523675));
            this.storeOrderSeekDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // storeCodeDataSet
            // 
            this.storeCodeDataSet.DataSetName = LocalizedText.cm(-2069523650);
            this.storeCodeDataSet.EnforceConstraints = false;
            this.storeCodeDataSet.Locale = new System.Globalization.CultureInfo(LocalizedText.cm(-2069523675));
            this.storeCodeDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // orderSlipBindingSource
            // 
            this.orderSlipBindingSource.DataMember = LocalizedText.cm(-2069525056);
            this.orderSlipBindingSource.DataSource = this.storeOrderDataSet;
            // 
            // orderItemBindingSource
            // 
            this.orderItemBindingSource.DataMember = LocalizedText.cm(-2069525008);
            this.orderItemBindingSource.DataSource = this.storeOrderDataSet;
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.contactRepositoryItemGridLookupEditEx,
            this.catNameRepositoryItemLookDynEdit,
            this.textRepositoryItemInputEdit,
            this.orderStatusRepositoryItemImageComboBoxEx,
            this.orderItemStatusRepositoryItemImageComboBox1,
            this.orderTypeRepositoryItemImageComboBox1,
            this.rowOrderNotesRepositoryItemMemoExEdit,
            this.orderSlipRepositoryItemInputEdit,
            this.numberRepositoryItemInputEdit,
            this.dateRepositoryItemInputEdit,
            this.refCodeRepositoryItemInputEdit,
            this.refCodeRepositoryItemInputEdit1});
            // 
            // contactRepositoryItemGridLookupEditEx
            // 
            resources.ApplyResources(this.contactRepositoryItemGridLookupEditEx, LocalizedText.cm(-2069525022));
            this.contactRepositoryItemGridLookupEditEx.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(LocalizedText.cm(-2069525106))))),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.contactRepositoryItemGridLookupEditEx.DataSource = this.contactSEBindingSource;
            this.contactRepositoryItemGridLookupEditEx.DisplayMember = LocalizedText.cm(-2069525652);
            this.contactRepositoryItemGridLookupEditEx.ImmediatePopup = true;
            this.contactRepositoryItemGridLookupEditEx.Name = LocalizedText.cm(-2069525022);
            this.contactRepositoryItemGridLookupEditEx.PopupFormSize = new System.Drawing.Size(750, 0);
            this.contactRepositoryItemGridLookupEditEx.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.contactStatusRepositoryItemImageComboBox,
            this.ownerRepositoryItemLookDynEdit});
            this.contactRepositoryItemGridLookupEditEx.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.contactRepositoryItemGridLookupEditEx.ValueMember = LocalizedText.cm(-2069525070);
            this.contactRepositoryItemGridLookupEditEx.View = this.contactRepositoryItemGridLookupEditViewEx;
            // 
            // contactSEBindingSource
            // 
            this.contactSEBindingSource.AllowNew = false;
            this.contactSEBindingSource.DataMember = LocalizedText.cm(-2069525086);
            this.contactSEBindingSource.DataSource = this.dsCode;
            // 
            // contactStatusRepositoryItemImageComboBox
            // 
            this.contactStatusRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(LocalizedText.cm(-2069515693)))))});
            this.contactStatusRepositoryItemImageComboBox.Name = LocalizedText.cm(-2069515662);
            this.contactStatusRepositoryItemImageComboBox.SmallImages = this.contactStatusImageCollection;
            // 
            // contactStatusImageCollection
            // 
            resources.ApplyResources(this.contactStatusImageCollection, LocalizedText.cm(-2069515751));
            this.contactStatusImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(LocalizedText.cm(-2069515776))));
            // 
            // ownerRepositoryItemLookDynEdit
            // 
            resources.ApplyResources(this.ownerRepositoryItemLookDynEdit, LocalizedText.cm(-2069515741));
            this.ownerRepositoryItemLookDynEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(LocalizedText.cm(-2069515572)))))});
            this.ownerRepositoryItemLookDynEdit.DataSource = this.ownerBindingSource;
            this.ownerRepositoryItemLookDynEdit.DisplayMember = LocalizedText.cm(-2069515531);
            this.ownerRepositoryItemLookDynEdit.Name = LocalizedText.cm(-2069515741);
            this.ownerRepositoryItemLookDynEdit.ValueMember = LocalizedText.cm(-2069515545);
            // 
            // ownerBindingSource
            // 
            this.ownerBindingSource.DataMember = LocalizedText.cm(-2069515631);
            this.ownerBindingSource.DataSource = this.dsCode;
            // 
            // contactRepositoryItemGridLookupEditViewEx
            // 
            this.contactRepositoryItemGridLookupEditViewEx.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.contactRepositoryItemGridLookupEditViewEx.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colContactFullLU,
            this.colContactCodeLU,
            this.colContactNameLU,
            this.colOwnerLU,
            this.colContactStatusLU});
            this.contactRepositoryItemGridLookupEditViewEx.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.contactRepositoryItemGridLookupEditViewEx.Name = LocalizedText.cm(-2069515641);
            this.contactRepositoryItemGridLookupEditViewEx.OptionsBehavior.AllowIncrementalSearch = true;
            this.contactRepositoryItemGridLookupEditViewEx.OptionsCustomization.AllowColumnMoving = false;
            this.contactRepositoryItemGridLookupEditViewEx.OptionsCustomization.AllowFilter = false;
            this.contactRepositoryItemGridLookupEditViewEx.OptionsCustomization.AllowGroup = false;
            this.contactRepositoryItemGridLookupEditViewEx.OptionsMenu.EnableColumnMenu = false;
            this.contactRepositoryItemGridLookupEditViewEx.OptionsMenu.EnableFooterMenu = false;
            this.contactRepositoryItemGridLookupEditViewEx.OptionsMenu.EnableGroupPanelMenu = false;
            this.contactRepositoryItemGridLookupEditViewEx.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.contactRepositoryItemGridLookupEditViewEx.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.contactRepositoryItemGridLookupEditViewEx.OptionsView.ShowGroupPanel = false;
            this.contactRepositoryItemGridLookupEditViewEx.OptionsView.ShowIndicator = false;
            // 
            // colContactFullLU
            // 
            resources.ApplyResources(this.colContactFullLU, LocalizedText.cm(-2069515601));
            this.colContactFullLU.FieldName = LocalizedText.cm(-2069525652);
            this.colContactFullLU.Name = LocalizedText.cm(-2069515601);
            // 
            // colContactCodeLU
            // 
            resources.ApplyResources(this.colContactCodeLU, LocalizedText.cm(-2069515436));
            this.colContactCodeLU.FieldName = LocalizedText.cm(-2069515395);
            this.colContactCodeLU.Name = LocalizedText.cm(-2069515436);
            // 
            // colContactNameLU
            // 
            resources.ApplyResources(this.colContactNameLU, LocalizedText.cm(-2069515413));
            this.colContactNameLU.FieldName = LocalizedText.cm(-2069515497);
            this.colContactNameLU.Name = LocalizedText.cm(-2069515413);
            // 
            // colOwnerLU
            // 
            resources.ApplyResources(this.colOwnerLU, LocalizedText.cm(-2069515520));
            this.colOwnerLU.ColumnEdit = this.ownerRepositoryItemLookDynEdit;
            this.colOwnerLU.FieldName = LocalizedText.cm(-2069515545);
            this.colOwnerLU.Name = LocalizedText.cm(-2069515520);
            // 
            // colContactStatusLU
            // 
            resources.ApplyResources(this.colContactStatusLU, LocalizedText.cm(-2069515475));
            this.colContactStatusLU.ColumnEdit = this.contactStatusRepositoryItemImageComboBox;
            this.colContactStatusLU.FieldName = LocalizedText.cm(-2069522899);
            this.colContactStatusLU.Name = LocalizedText.cm(-2069515475);
            // 
            // catNameRepositoryItemLookDynEdit
            // 
            resources.ApplyResources(this.catNameRepositoryItemLookDynEdit, LocalizedText.cm(-2069515298));
            this.catNameRepositoryItemLookDynEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(LocalizedText.cm(-2069515318))))),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.catNameRepositoryItemLookDynEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(LocalizedText.cm(-2069515282)), resources.GetString(LocalizedText.cm(-2069515374)), ((int)(resources.GetObject(LocalizedText.cm(-2069515337)))), ((DevExpress.Utils.FormatType)(resources.GetObject(LocalizedText.cm(-2069516204)))), resources.GetString(LocalizedText.cm(-2069516167)), ((bool)(resources.GetObject(LocalizedText.cm(-2069516258)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(LocalizedText.cm(-2069516285)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(LocalizedText.cm(-2069516256)))))});
            this.catNameRepositoryItemLookDynEdit.DataSource = this.catalogEditionBindingSource;
            this.catNameRepositoryItemLookDynEdit.DisplayMember = LocalizedText.cm(-2069525815);
            this.catNameRepositoryItemLookDynEdit.DropDownRows = 15;
            this.catNameRepositoryItemLookDynEdit.Name = LocalizedText.cm(-2069515298);
            this.catNameRepositoryItemLookDynEdit.PopupWidth = 250;
            this.catNameRepositoryItemLookDynEdit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.catNameRepositoryItemLookDynEdit.ValueMember = LocalizedText.cm(-2069523467);
            // 
            // catalogEditionBindingSource
            // 
            this.catalogEditionBindingSource.DataMember = LocalizedText.cm(-2069523495);
            this.catalogEditionBindingSource.DataSource = this.storeCodeDataSet;
            // 
            // rowOrderNotesRepositoryItemMemoExEdit
            // 
            this.rowOrderNotesRepositoryItemMemoExEdit.AcceptsReturn = false;
            this.rowOrderNotesRepositoryItemMemoExEdit.AcceptsTab = false;
            resources.ApplyResources(this.rowOrderNotesRepositoryItemMemoExEdit, LocalizedText.cm(-2069516091));
            this.rowOrderNotesRepositoryItemMemoExEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(LocalizedText.cm(-2069516043)))))});
            this.rowOrderNotesRepositoryItemMemoExEdit.Name = LocalizedText.cm(-2069516091);
            this.rowOrderNotesRepositoryItemMemoExEdit.PopupFormSize = new System.Drawing.Size(600, 200);
            this.rowOrderNotesRepositoryItemMemoExEdit.ShowIcon = false;
            // 
            // orderSlipRepositoryItemInputEdit
            // 
            resources.ApplyResources(this.orderSlipRepositoryItemInputEdit, LocalizedText.cm(-2069516131));
            this.orderSlipRepositoryItemInputEdit.InputData = Caltevan.XtraEditors.InputData.Int;
            this.orderSlipRepositoryItemInputEdit.Name = LocalizedText.cm(-2069516131);
            // 
            // refCodeRepositoryItemInputEdit
            // 
            resources.ApplyResources(this.refCodeRepositoryItemInputEdit, LocalizedText.cm(-2069516148));
            this.refCodeRepositoryItemInputEdit.InputData = Caltevan.XtraEditors.InputData.Number;
            this.refCodeRepositoryItemInputEdit.Name = LocalizedText.cm(-2069516148);
            // 
            // refCodeRepositoryItemInputEdit1
            // 
            resources.ApplyResources(this.refCodeRepositoryItemInputEdit1, LocalizedText.cm(-2069516157));
            this.refCodeRepositoryItemInputEdit1.InputData = Caltevan.XtraEditors.InputData.Number;
            this.refCodeRepositoryItemInputEdit1.Name = LocalizedText.cm(-2069516157);
            this.refCodeRepositoryItemInputEdit1.ReadOnly = true;
            // 
            // orderIDEditorRow
            // 
            resources.ApplyResources(this.orderIDEditorRow, LocalizedText.cm(-2069516114));
            this.orderIDEditorRow.Properties.Caption = resources.GetString(LocalizedText.cm(-2069515937));
            this.orderIDEditorRow.Properties.FieldName = LocalizedText.cm(-2069515909);
            // 
            // storeIDEditorRow
            // 
            resources.ApplyResources(this.storeIDEditorRow, LocalizedText.cm(-2069515927));
            this.storeIDEditorRow.Properties.Caption = resources.GetString(LocalizedText.cm(-2069516006));
            this.storeIDEditorRow.Properties.FieldName = LocalizedText.cm(-2069523558);
            // 
            // catIDEditorRow
            // 
            resources.ApplyResources(this.catIDEditorRow, LocalizedText.cm(-2069515978));
            this.catIDEditorRow.Properties.Caption = resources.GetString(LocalizedText.cm(-2069515995));
            this.catIDEditorRow.Properties.FieldName = LocalizedText.cm(-2069523467);
            this.catIDEditorRow.Properties.RowEdit = this.catNameRepositoryItemLookDynEdit;
            // 
            // contactIDEditorRow
            // 
            resources.ApplyResources(this.contactIDEditorRow, LocalizedText.cm(-2069515833));
            this.contactIDEditorRow.Properties.Caption = resources.GetString(LocalizedText.cm(-2069515790));
            this.contactIDEditorRow.Properties.FieldName = LocalizedText.cm(-2069525070);
            this.contactIDEditorRow.Properties.RowEdit = this.contactRepositoryItemGridLookupEditEx;
            // 
            // orderContactEditorRow
            // 
            resources.ApplyResources(this.orderContactEditorRow, LocalizedText.cm(-2069515896));
            this.orderContactEditorRow.Properties.Caption = resources.GetString(LocalizedText.cm(-2069515846));
            this.orderContactEditorRow.Properties.FieldName = LocalizedText.cm(-2069514665);
            // 
            // customerRefEditorRow
            // 
            resources.ApplyResources(this.customerRefEditorRow, LocalizedText.cm(-2069514682));
            this.customerRefEditorRow.Properties.Caption = resources.GetString(LocalizedText.cm(-2069514643));
            this.customerRefEditorRow.Properties.FieldName = LocalizedText.cm(-2069514745);
            // 
            // basketIDEditorRow
            // 
            resources.ApplyResources(this.basketIDEditorRow, LocalizedText.cm(-2069514701));
            this.basketIDEditorRow.Properties.Caption = resources.GetString(LocalizedText.cm(-2069514531));
            this.basketIDEditorRow.Properties.FieldName = LocalizedText.cm(-2069514502);
            // 
            // orderSlipEditorRow
            // 
            resources.ApplyResources(this.orderSlipEditorRow, LocalizedText.cm(-2069514519));
            this.orderSlipEditorRow.Properties.Caption = resources.GetString(LocalizedText.cm(-2069514603));
            this.orderSlipEditorRow.Properties.FieldName = LocalizedText.cm(-2069514580);
            this.orderSlipEditorRow.Properties.RowEdit = this.orderSlipRepositoryItemInputEdit;
            // 
            // notesEditorRow
            // 
            resources.ApplyResources(this.notesEditorRow, LocalizedText.cm(-2069514403));
            this.notesEditorRow.Properties.Caption = resources.GetString(LocalizedText.cm(-2069514418));
            this.notesEditorRow.Properties.FieldName = LocalizedText.cm(-2069514390);
            this.notesEditorRow.Properties.RowEdit = this.rowOrderNotesRepositoryItemMemoExEdit;
            // 
            // colOrderItemID
            // 
            resources.ApplyResources(this.colOrderItemID, LocalizedText.cm(-2069514472));
            this.colOrderItemID.FieldName = LocalizedText.cm(-2069525751);
            this.colOrderItemID.Name = LocalizedText.cm(-2069514472);
            // 
            // colOrderID
            // 
            resources.ApplyResources(this.colOrderID, LocalizedText.cm(-2069514491));
            this.colOrderID.FieldName = LocalizedText.cm(-2069515909);
            this.colOrderID.Name = LocalizedText.cm(-2069514491);
            // 
            // colCatItemID
            // 
            resources.ApplyResources(this.colCatItemID, LocalizedText.cm(-2069520951));
            this.colCatItemID.FieldName = LocalizedText.cm(-2069520908);
            this.colCatItemID.Name = LocalizedText.cm(-2069520951);
            // 
            // colTaxonName
            // 
            resources.ApplyResources(this.colTaxonName, LocalizedText.cm(-2069514442));
            this.colTaxonName.FieldName = LocalizedText.cm(-2069514462);
            this.colTaxonName.Name = LocalizedText.cm(-2069514442);
            this.colTaxonName.OptionsColumn.AllowEdit = false;
            this.colTaxonName.OptionsColumn.AllowFocus = false;
            this.colTaxonName.OptionsColumn.ReadOnly = true;
            // 
            // colCatID
            // 
            resources.ApplyResources(this.colCatID, LocalizedText.cm(-2069523514));
            this.colCatID.FieldName = LocalizedText.cm(-2069523467);
            this.colCatID.Name = LocalizedText.cm(-2069523514);
            this.colCatID.OptionsColumn.ReadOnly = true;
            // 
            // colStoreID
            // 
            resources.ApplyResources(this.colStoreID, LocalizedText.cm(-2069523479));
            this.colStoreID.FieldName = LocalizedText.cm(-2069523558);
            this.colStoreID.Name = LocalizedText.cm(-2069523479);
            this.colStoreID.OptionsColumn.ReadOnly = true;
            // 
            // colCatNo
            // 
            resources.ApplyResources(this.colCatNo, LocalizedText.cm(-2069527622));
            this.colCatNo.ColumnEdit = this.refCodeRepositoryItemInputEdit;
            this.colCatNo.FieldName = LocalizedText.cm(-2069527639);
            this.colCatNo.Name = LocalizedText.cm(-2069527622);
            // 
            // colStockNo
            // 
            resources.ApplyResources(this.colStockNo, LocalizedText.cm(-2069521013));
            this.colStockNo.FieldName = LocalizedText.cm(-2069520975);
            this.colStockNo.Name = LocalizedText.cm(-2069521013);
            this.colStockNo.OptionsColumn.ReadOnly = true;
            // 
            // colAccNoFull
            // 
            resources.ApplyResources(this.colAccNoFull, LocalizedText.cm(-2069527938));
            this.colAccNoFull.FieldName = LocalizedText.cm(-2069527959);
            this.colAccNoFull.Name = LocalizedText.cm(-2069527938);
            this.colAccNoFull.OptionsColumn.AllowEdit = false;
            this.colAccNoFull.OptionsColumn.AllowFocus = false;
            this.colAccNoFull.OptionsColumn.ReadOnly = true;
            // 
            // colLocalityFull
            // 
            resources.ApplyResources(this.colLocalityFull, LocalizedText.cm(-2069527881));
            this.colLocalityFull.FieldName = LocalizedText.cm(-2069527903);
            this.colLocalityFull.Name = LocalizedText.cm(-2069527881);
            this.colLocalityFull.OptionsColumn.AllowEdit = false;
            this.colLocalityFull.OptionsColumn.AllowFocus = false;
            this.colLocalityFull.OptionsColumn.ReadOnly = true;
            // 
            // colCollector
            // 
            resources.ApplyResources(this.colCollector, LocalizedText.cm(-2069527767));
            this.colCollector.FieldName = LocalizedText.cm(-2069527593);
            this.colCollector.Name = LocalizedText.cm(-2069527767);
            this.colCollector.OptionsColumn.AllowEdit = false;
            this.colCollector.OptionsColumn.AllowFocus = false;
            this.colCollector.OptionsColumn.ReadOnly = true;
            // 
            // colAltCatItem
            // 
            this.colAltCatItem.AppearanceCell.Options.UseTextOptions = true;
            this.colAltCatItem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colAltCatItem, LocalizedText.cm(-2069528483));
            this.colAltCatItem.FieldName = LocalizedText.cm(-2069528498);
            this.colAltCatItem.Name = LocalizedText.cm(-2069528483);
            this.colAltCatItem.OptionsColumn.AllowEdit = false;
            this.colAltCatItem.OptionsColumn.AllowFocus = false;
            this.colAltCatItem.OptionsColumn.ReadOnly = true;
            // 
            // colCollDate
            // 
            resources.ApplyResources(this.colCollDate, LocalizedText.cm(-2069527728));
            this.colCollDate.ColumnEdit = this.dateRepositoryItemInputEdit;
            this.colCollDate.FieldName = LocalizedText.cm(-2069527742);
            this.colCollDate.Name = LocalizedText.cm(-2069527728);
            this.colCollDate.OptionsColumn.AllowEdit = false;
            this.colCollDate.OptionsColumn.AllowFocus = false;
            this.colCollDate.OptionsColumn.ReadOnly = true;
            // 
            // colOrderIDSE
            // 
            resources.ApplyResources(this.colOrderIDSE, LocalizedText.cm(-2069514285));
            this.colOrderIDSE.FieldName = LocalizedText.cm(-2069515909);
            this.colOrderIDSE.Name = LocalizedText.cm(-2069514285);
            // 
            // colStoreIDSE
            // 
            resources.ApplyResources(this.colStoreIDSE, LocalizedText.cm(-2069514243));
            this.colStoreIDSE.FieldName = LocalizedText.cm(-2069523558);
            this.colStoreIDSE.Name = LocalizedText.cm(-2069514243);
            // 
            // colCatIDSE
            // 
            resources.ApplyResources(this.colCatIDSE, LocalizedText.cm(-2069514257));
            this.colCatIDSE.FieldName = LocalizedText.cm(-2069523467);
            this.colCatIDSE.Name = LocalizedText.cm(-2069514257);
            // 
            // colOrderNoSE
            // 
            resources.ApplyResources(this.colOrderNoSE, LocalizedText.cm(-2069514337));
            this.colOrderNoSE.FieldName = LocalizedText.cm(-2069524855);
            this.colOrderNoSE.Name = LocalizedText.cm(-2069514337);
            // 
            // colOrderTypeSE
            // 
            resources.ApplyResources(this.colOrderTypeSE, LocalizedText.cm(-2069514360));
            this.colOrderTypeSE.ColumnEdit = this.orderTypeRepositoryItemImageComboBox1;
            this.colOrderTypeSE.FieldName = LocalizedText.cm(-2069524659);
            this.colOrderTypeSE.Name = LocalizedText.cm(-2069514360);
            // 
            // colOrderStatusSE
            // 
            resources.ApplyResources(this.colOrderStatusSE, LocalizedText.cm(-2069514309));
            this.colOrderStatusSE.ColumnEdit = this.orderStatusRepositoryItemImageComboBoxEx;
            this.colOrderStatusSE.FieldName = LocalizedText.cm(-2069524596);
            this.colOrderStatusSE.Name = LocalizedText.cm(-2069514309);
            // 
            // colOrderStatusDateSE
            // 
            resources.ApplyResources(this.colOrderStatusDateSE, LocalizedText.cm(-2069514336));
            this.colOrderStatusDateSE.ColumnEdit = this.dateRepositoryItemInputEdit;
            this.colOrderStatusDateSE.FieldName = LocalizedText.cm(-2069525449);
            this.colOrderStatusDateSE.Name = LocalizedText.cm(-2069514336);
            // 
            // colBasketIDSE
            // 
            resources.ApplyResources(this.colBasketIDSE, LocalizedText.cm(-2069524046));
            this.colBasketIDSE.FieldName = LocalizedText.cm(-2069524061);
            this.colBasketIDSE.Name = LocalizedText.cm(-2069524046);
            // 
            // colCatEditionFullSE
            // 
            resources.ApplyResources(this.colCatEditionFullSE, LocalizedText.cm(-2069515191));
            this.colCatEditionFullSE.FieldName = LocalizedText.cm(-2069525815);
            this.colCatEditionFullSE.Name = LocalizedText.cm(-2069515191);
            // 
            // colContactFullSE
            // 
            resources.ApplyResources(this.colContactFullSE, LocalizedText.cm(-2069515151));
            this.colContactFullSE.FieldName = LocalizedText.cm(-2069525652);
            this.colContactFullSE.Name = LocalizedText.cm(-2069515151);
            // 
            // colContactFullHidden
            // 
            resources.ApplyResources(this.colContactFullHidden, LocalizedText.cm(-2069515236));
            this.colContactFullHidden.FieldName = LocalizedText.cm(-2069525652);
            this.colContactFullHidden.Name = LocalizedText.cm(-2069515236);
            // 
            // colContactCodeHidden
            // 
            resources.ApplyResources(this.colContactCodeHidden, LocalizedText.cm(-2069515254));
            this.colContactCodeHidden.FieldName = LocalizedText.cm(-2069515395);
            this.colContactCodeHidden.Name = LocalizedText.cm(-2069515254);
            // 
            // multiEditorRowType
            // 
            this.multiEditorRowType.Appearance.Options.UseTextOptions = true;
            this.multiEditorRowType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.multiEditorRowType, LocalizedText.cm(-2069515220));
            this.multiEditorRowType.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.orderNoPropertiesCollection,
            this.typePropertiesCollection,
            this.datePropertiesCollection,
            this.customerNoPropertiesCollection});
            // 
            // multiEditorRowStatus
            // 
            resources.ApplyResources(this.multiEditorRowStatus, LocalizedText.cm(-2069515041));
            this.multiEditorRowStatus.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.statusPropertiesCollection,
            this.statusDatePropertiesCollection});
            // 
            // multiEditorRowCustomer
            // 
            resources.ApplyResources(this.multiEditorRowCustomer, LocalizedText.cm(-2069515057));
            this.multiEditorRowCustomer.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.customerPropertiesCollection,
            this.locationPropertiesCollection});
            // 
            // colContactCodeSE
            // 
            resources.ApplyResources(this.colContactCodeSE, LocalizedText.cm(-2069515019));
            this.colContactCodeSE.FieldName = LocalizedText.cm(-2069515395);
            this.colContactCodeSE.Name = LocalizedText.cm(-2069515019);
            // 
            // pnlMemBank
            // 
            this.pnlMemBank.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlMemBank.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlMemBank.Controls.Add(this.btnCompleteOrder);
            this.pnlMemBank.Controls.Add(this.btnOrderLabel);
            this.pnlMemBank.Controls.Add(this.btnOutStock);
            resources.ApplyResources(this.pnlMemBank, LocalizedText.cm(-2069515038));
            this.pnlMemBank.Name = LocalizedText.cm(-2069515038);
            // 
            // btnCompleteOrder
            // 
            this.actionList.SetAction(this.btnCompleteOrder, this.actCompleteOrder);
            resources.ApplyResources(this.btnCompleteOrder, LocalizedText.cm(-2069515119));
            this.btnCompleteOrder.Name = LocalizedText.cm(-2069515119);
            this.btnCompleteOrder.UseVisualStyleBackColor = true;
            // 
            // btnOrderLabel
            // 
            this.actionList.SetAction(this.btnOrderLabel, this.actOrderLabel);
            resources.ApplyResources(this.btnOrderLabel, LocalizedText.cm(-2069515074));
            this.btnOrderLabel.Name = LocalizedText.cm(-2069515074);
            this.btnOrderLabel.UseVisualStyleBackColor = true;
            // 
            // btnOutStock
            // 
            this.actionList.SetAction(this.btnOutStock, this.actOutStock);
            resources.ApplyResources(this.btnOutStock, LocalizedText.cm(-2069515091));
            this.btnOutStock.Name = LocalizedText.cm(-2069515091);
            this.btnOutStock.UseVisualStyleBackColor = true;
            // 
            // btnOrderWeb
            // 
            this.actionList.SetAction(this.btnOrderWeb, this.actWeb);
            resources.ApplyResources(this.btnOrderWeb, LocalizedText.cm(-2069514913));
            this.btnOrderWeb.Name = LocalizedText.cm(-2069514913);
            this.btnOrderWeb.UseVisualStyleBackColor = true;
            // 
            // actionList
            // 
            this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actOrderLabel,
            this.actWeb,
            this.actOutStock,
            this.actCompleteOrder,
            this.actEditState,
            this.actRelink});
            this.actionList.ImageList = null;
            this.actionList.ShowTextOnToolBar = false;
            this.actionList.Tag = null;
            // 
            // actCompleteOrder
            // 
            this.actCompleteOrder.Checked = false;
            this.actCompleteOrder.Enabled = true;
            resources.ApplyResources(this.actCompleteOrder, LocalizedText.cm(-2069514935));
            this.actCompleteOrder.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actCompleteOrder.Visible = true;
            this.actCompleteOrder.Execute += new System.EventHandler(this.S_OnCompleteOrderExecute);
            this.actCompleteOrder.Update += new System.EventHandler(this.S_OnCompleteOrderUpdate);
            // 
            // actOrderLabel
            // 
            this.actOrderLabel.Checked = false;
            this.actOrderLabel.Enabled = true;
            resources.ApplyResources(this.actOrderLabel, LocalizedText.cm(-2069514890));
            this.actOrderLabel.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actOrderLabel.Visible = true;
            this.actOrderLabel.Execute += new System.EventHandler(this.S_OnOrderLabelExecute);
            this.actOrderLabel.Update += new System.EventHandler(this.S_OnOrderLabelUpdate);
            // 
            // actOutStock
            // 
            this.actOutStock.Checked = false;
            this.actOutStock.Enabled = true;
            resources.ApplyResources(this.actOutStock, LocalizedText.cm(-2069514907));
            this.actOutStock.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actOutStock.Visible = true;
            this.actOutStock.Execute += new System.EventHandler(this.S_OnOutStockExecute);
            this.actOutStock.Update += new System.EventHandler(this.S_OnOutStockUpdate);
            // 
            // actWeb
            // 
            this.actWeb.Checked = false;
            this.actWeb.Enabled = true;
            resources.ApplyResources(this.actWeb, LocalizedText.cm(-2069514985));
            this.actWeb.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actWeb.Visible = true;
            this.actWeb.Execute += new System.EventHandler(this.S_OnOrderWebExecute);
            this.actWeb.Update += new System.EventHandler(this.S_OnOrderWebUpdate);
            // 
            // actEditState
            // 
            this.actEditState.Checked = false;
            this.actEditState.Enabled = true;
            this.actEditState.Hint = null;
            this.actEditState.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actEditState, LocalizedText.cm(-2069515007));
            this.actEditState.Visible = true;
            this.actEditState.Update += new System.EventHandler(this.S_OnEditStateUpdate);
            // 
            // actRelink
            // 
            this.actRelink.Checked = false;
            this.actRelink.Enabled = true;
            resources.ApplyResources(this.actRelink, LocalizedText.cm(-2069514962));
            this.actRelink.Image = ((System.Drawing.Image)(ImageResources.ay()));
            this.actRelink.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actRelink.Visible = true;
            this.actRelink.Execute += new System.EventHandler(this.S_OnRelinkExecute);
            this.actRelink.Update += new System.EventHandler(this.S_OnRelinkUpdate);
            // 
            // relinkSimpleButton
            // 
            this.actionList.SetAction(this.relinkSimpleButton, this.actRelink);
            this.relinkSimpleButton.Image = ((System.Drawing.Image)(ImageResources.ay()));
            this.relinkSimpleButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.relinkSimpleButton, LocalizedText.cm(-2069514785));
            this.relinkSimpleButton.Name = LocalizedText.cm(-2069514785);
            this.relinkSimpleButton.TabStop = false;
            // 
            // colCustomerNoSE
            // 
            resources.ApplyResources(this.colCustomerNoSE, LocalizedText.cm(-2069514808));
            this.colCustomerNoSE.FieldName = LocalizedText.cm(-2069524692);
            this.colCustomerNoSE.Name = LocalizedText.cm(-2069514808);
            // 
            // colOrderDateSE
            // 
            resources.ApplyResources(this.colOrderDateSE, LocalizedText.cm(-2069514758));
            this.colOrderDateSE.ColumnEdit = this.dateRepositoryItemInputEdit;
            this.colOrderDateSE.FieldName = LocalizedText.cm(-2069524484);
            this.colOrderDateSE.Name = LocalizedText.cm(-2069514758);
            // 
            // colTypeName
            // 
            resources.ApplyResources(this.colTypeName, LocalizedText.cm(-2069527794));
            this.colTypeName.FieldName = LocalizedText.cm(-2069527751);
            this.colTypeName.Name = LocalizedText.cm(-2069527794);
            this.colTypeName.OptionsColumn.AllowEdit = false;
            this.colTypeName.OptionsColumn.AllowFocus = false;
            this.colTypeName.OptionsColumn.ReadOnly = true;
            // 
            // OrderForm
            // 
            resources.ApplyResources(this, LocalizedText.cm(-2069522673));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMemBank);
            this.Name = LocalizedText.cm(-2069514779);
            this.Controls.SetChildIndex(this.pnlMemBank, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParent)).EndInit();
            this.pnlTopRight.ResumeLayout(false);
            this.listWindow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSeekList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSeekList)).EndInit();
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
            this.pnlTopLeft.ResumeLayout(false);
            this.headerPanel2.ResumeLayout(false);
            this.headerPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numberRepositoryItemInputEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderTypeRepositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRepositoryItemInputEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRepositoryItemInputEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderStatusRepositoryItemImageComboBoxEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderStatusImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderItemStatusRepositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeOrderDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeOrderSeekDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.storeCodeDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderSlipBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactRepositoryItemGridLookupEditEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactSEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactStatusRepositoryItemImageComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactStatusImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ownerRepositoryItemLookDynEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ownerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactRepositoryItemGridLookupEditViewEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.catNameRepositoryItemLookDynEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.catalogEditionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOrderNotesRepositoryItemMemoExEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderSlipRepositoryItemInputEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refCodeRepositoryItemInputEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refCodeRepositoryItemInputEdit1)).EndInit();
            this.pnlMemBank.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
