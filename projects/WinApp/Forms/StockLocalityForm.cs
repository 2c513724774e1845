/*
 * Edits stock locality records in a split form: a grouped list grid (gridView over bsList and
 * listDataSet) beside a vertical detail grid (vertGrid over bsDetail and detailDataSet). The
 * constructor creates the rules object and a separate seekDataSet, runs InitializeComponent, then
 * hooks the editor events. The map button opens a cached GMapViewForm and writes the picked point
 * back as decimal and converted coordinates. The Div1/Div2 combos fill their popups by direct
 * database queries, store name and ID pairs in the current row, and offer replace and
 * region-picker buttons; per-cell handlers enable those buttons by user role and paint a warning
 * when a division name has no ID although predefined divisions exist. OnLoad sets the detail rules
 * before calling base.OnLoad, then prepares the detail data; delete, repeat and search preparation
 * override the base behaviour, and the cached map and region forms are disposed with the form.
 */
namespace WinApp.Forms
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;

	using Caltevan.Common;
	using Caltevan.Data.Rules;
	using Caltevan.Windows.Forms;
	using Caltevan.XtraEditors;
	using Pellavo.Data.Common;
	using Pellavo.Data.Rules;

	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraVerticalGrid.Events;
	using DevExpress.XtraVerticalGrid.Rows;

	/// <summary>Class <c>StockLocalityForm</c> implements the StockLocality form.</summary>
	/// <remarks>It extends the <c>BaseGridSplitForm</c> with StockLocality specific stuff.</remarks>
	public class StockLocalityForm : BaseGridSplitForm
	{
		#region [ Class Fields ]

		/// <summary>Field <c>dataSetRules</c> for Rules.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private StoreLocalityDataSetRules dataSetRules;
		/// <summary>Field <c>regionForm</c> for Region form.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RegionForm regionForm;
		/// <summary>Field <c>seekDataSet</c> = DataSet for predefined division lookups.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private StoreLocalityDataSet seekDataSet;
		/// <summary>Field <c>mapForm</c> for named Map form.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private GMapViewForm mapForm;
		/// <summary>Field <c>components</c> for Container.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.ComponentModel.IContainer components = null;
		/// <summary>Field <c>colLocalityFull</c> for LocalityFull properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private GridColumn colLocalityFull;
		/// <summary>Field <c>colCoordOk</c> for CoordOk properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private GridColumn colCoordOk;
		/// <summary>Field <c>rowLocalityFull</c> for LocalityFull properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EditorRow rowLocalityFull;
		/// <summary>Field <c>rowLocality</c> for Locality properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EditorRow rowLocality;
		/// <summary>Field <c>rowDiv1Name</c> for Div1 properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EditorRow rowDiv1Name;
		/// <summary>Field <c>rowDiv2Name</c> for Div2 properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EditorRow rowDiv2Name;
		/// <summary>Field <c>rowRemark</c> for Remark properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EditorRow rowRemark;
		/// <summary>Field <c>rowSubArea</c> for SubArea properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EditorRow rowSubArea;
		/// <summary>Field <c>rowNote</c> for Note properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EditorRow rowNote;
		/// <summary>Field <c>bsListLocality</c> for ListLocality data source.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private BindingSource bsListLocality;
		/// <summary>Field <c>persistentRepository</c> for Persistent repositiory.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PersistentRepository persistentRepository;
		/// <summary>Field <c>repoListLocality</c> for Locality lookup repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemLookDynEdit repoListLocality;
		/// <summary>Field <c>multiRowAltitude</c> for Altitude properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRow multiRowAltitude;
		/// <summary>Field <c>multiRowDivisions</c> for Division properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRow multiRowDivisions;
		/// <summary>Field <c>multiRowLongitude</c> for Longitude properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRow multiRowLongitude;
		/// <summary>Field <c>bsLocalityView</c> for LocalityView data source.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private BindingSource bsLocalityView;
		/// <summary>Field <c>repoLocalityView</c> for Locality view repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemLookDynEdit repoLocalityView;
		/// <summary>Field <c>repoNoteMemo</c> for Note repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemMemoExEdit repoNoteMemo;
		/// <summary>Field <c>repoInteger</c> for Altitude repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemInputEdit repoInteger;
		/// <summary>Field <c>multiRowLatitude</c> for Latitude properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRow multiRowLatitude;
		/// <summary>Field <c>bsGeoDatum</c> for the Country_List code list data source of <c>repoCountryCode</c>.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private BindingSource bsGeoDatum;
		/// <summary>Field <c>repoCountryCode</c> for Country repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemLookDynEdit repoCountryCode;
		/// <summary>Field <c>colTempGroup</c> for grouping column.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private GridColumn colTempGroup;
		/// <summary>Field <c>repoCoordFormat</c> for CoordFormat repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemImageComboBoxEx repoCoordFormat;
		/// <summary>Field <c>repoGeoDatum</c> for GeoDatum repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemImageComboBoxEx repoGeoDatum;
		/// <summary>Field <c>repoDiv1Name</c> for Div1Name repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemComboBoxEx repoDiv1Name;
		/// <summary>Field <c>repoDiv2Name</c> for Div2Name repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemComboBoxEx repoDiv2Name;
		/// <summary>Field <c>repoDecimal</c> for decimal coordinate repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemInputEdit repoDecimal;
		/// <summary>Field <c>repoMapButton</c> for Map repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemButtonEdit repoMapButton;
		/// <summary>Field <c>listDataSet</c> for List DataSet.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Pellavo.Data.Common.StoreLocalityDataSet listDataSet;
		/// <summary>Field <c>bsList</c> for List data source.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private BindingSource bsList;
		/// <summary>Field <c>bsDetail</c> for Detail data source.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private BindingSource bsDetail;
		/// <summary>Field <c>detailDataSet</c> for Detail DataSet.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Pellavo.Data.Common.StoreLocalityDataSet detailDataSet;
		/// <summary>Field <c>repoRemarkMemo</c> for Remark repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemMemoExEdit repoRemarkMemo;
		/// <summary>Field <c>multiRowGeoDatum</c> for GeoDatum properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRow multiRowGeoDatum;
		/// <summary>Field <c>multiRowRemarkNote</c> for Remark and Note properties.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRow multiRowRemarkNote;
		/// <summary>Field <c>repoInput</c> for input repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemInputEdit repoInput;
		/// <summary>Field <c>repoCheck</c> for CoordOk repository.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemCheckEdit repoCheck;
		/// <summary>Field <c>catDetails</c> = UI Design.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private CategoryRow catDetails;
		// MultiEditorRowProperties.
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propAltitudeFrom;
		/// <summary>
		/// Altitude-to cell: it sits in multiRowAltitude after the altitude-from cell and shares
		/// repoInteger with it, so both accept only the characters of the "-0123456789" input
		/// filter.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propAltitudeTo;
		/// <summary>
		/// Country cell of multiRowAltitude, edited by repoCountryCode, whose list comes from
		/// bsGeoDatum as filtered and sorted in OnLoad.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propCountryCode;
		/// <summary>
		/// Div1 name cell in multiRowDivisions; the designer gives it no RowEdit of its own.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propDiv1Name;
		/// <summary>
		/// Div2 name cell in multiRowDivisions; like the Div1 cell it has no designer RowEdit.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propDiv2Name;
		/// <summary>
		/// Coordinate-OK flag in multiRowDivisions, edited by repoCheck, which allows a grayed
		/// state and shows null as unchecked.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propCoordOk;
		/// <summary>
		/// Geo datum cell in multiRowGeoDatum; its combo items are filled from GeoDatumType in
		/// OnLoad.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propGeoDatum;
		/// <summary>
		/// Coordinate format cell beside the geo datum; its combo items are filled from
		/// CoordFormatType in OnLoad.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propCoordFormat;
		/// <summary>
		/// Decimal latitude cell in multiRowLatitude; the map handlers write ValCoordLatDD from
		/// point[0].
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propCoordLatDD;
		/// <summary>
		/// Original X coordinate cell, edited by repoMapButton, whose text editor is hidden so the
		/// cell works as a map button.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propCoordOrigX;
		/// <summary>
		/// Remark cell in multiRowRemarkNote, using the same repoRemarkMemo as rowRemark.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propRemark;
		/// <summary>
		/// Note cell in multiRowRemarkNote, using the same repoNoteMemo as rowNote.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propNote;
		/// <summary>
		/// Original Y coordinate cell in multiRowLongitude; the map handlers write ValCoordOrigY
		/// from coord[1].
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propCoordOrigY;
		/// <summary>
		/// Decimal longitude cell, edited by repoDecimal with real-number input; its parent row
		/// cannot take focus or be moved.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private MultiEditorRowProperties propCoordLongDD;

		#endregion

		#region [ Constructors ]

		/// <summary>The class constructor.</summary>
		public StockLocalityForm() :
			base()
		{
			// Create rules.
			this.dataSetRules = new StoreLocalityDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

			// Create strong typed DataSet.
			this.seekDataSet = new StoreLocalityDataSet();

			// Initialize form.
			this.InitializeComponent();
			// Set after InitializeComponent, so this width overrides anything that ApplyResources
			// set for vertGrid there.
			this.vertGrid.RowHeaderWidth = 80;

			// First pass scales editor buttons found on the form itself.
			Utility.ScaleEditorButton(this);
			// Second pass covers the components container, which holds the binding sources and the
			// persistent repository created with it in InitializeComponent.
			Utility.ScaleEditorButton(this, this.components);

			// Add events not possible using UI designer:
			// repoMapButton: RepositoryItemButtonEdit, used for map button.
			this.repoMapButton.ButtonPressed += delegate(object sender, ButtonPressedEventArgs e)
			{
				this.ShowMessage();
				// The wait cursor stays up while the map popup is shown, until the popup returns.
				Cursor.Current = Cursors.WaitCursor;

				try
				{
					// The map always acts on the detail grid's current row; with no
					// StockLocalityTableRow there, nothing happens.
					StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
					if (rw == null) { return; }

					// Instantiate new GMapViewForm if not exist.
					if (this.mapForm == null || this.mapForm.IsDisposed)
					{
						// Created lazily and created again once the previous map form has been
						// disposed, so closing it does not break the next press.
						this.mapForm = new GMapViewForm();
						// The map form is 50 pixels smaller than this form in both directions,
						// e.g. a 1000x700 form gives a 950x650 map.
						this.mapForm.Size = this.Size - new Size(50, 50);
					}

					// Show "Get Location" map form.
					Boolean hasCoord = (Field.HasValue(rw.ValCoordLatDD) && Field.HasValue(rw.ValCoordLongDD));

					// Without both decimal coordinates the marker starts at 0,0; one value alone
					// counts as no coordinate.
					Double latitude = hasCoord ? Convert.ToDouble(rw.ValCoordLatDD) : 0;
					Double longitude = hasCoord ? Convert.ToDouble(rw.ValCoordLongDD) : 0;
					// The label tells the user to drag an existing marker or to place one,
					// depending on hasCoord.
					String label = hasCoord ? Strings.MARKERDRAG :
						Strings.MARKERDRAGEMPTY;
					String codeColl = UserCredDataSetRules.CollName(StaticDataSet.UserCred);
					// The title joins the collection name, CoreSettings.Bullet and the full
					// locality text.
					String title = String.Format("{0}{1}{2}", codeColl, CoreSettings.Bullet, Field.ToString(rw.ValLocalityFull));
					// The last argument is true only when the row had no coordinates.
					this.mapForm.SetSingleMarker(latitude, longitude, label, title,
						!hasCoord);
					// A null result means no point was picked and the row is left as it is;
					// otherwise point[0] is latitude and point[1] longitude.
					double[] point = this.mapForm.ShowAsPopup(this, true);

					// Set current point and close map form.
					if (point != null)
					{
						// The row's geo datum is used if present, otherwise the value 1 is cast to
						// GeoDatumType; the result is also written back at the end.
						GeoDatumType geoDatumType = (GeoDatumType)(Field.HasValue(rw.ValGeoDatum) ?
							Convert.ToInt32(rw.ValGeoDatum) : 1);
						// The coordinate format likewise falls back to the value 3 cast to
						// CoordFormatType.
						CoordFormatType coordFormat = (CoordFormatType)(Field.HasValue(rw.ValCoordFormat) ?
							Convert.ToInt32(rw.ValCoordFormat) : 3);
						// The picked decimal point is converted into two strings in the chosen
						// datum and format; coord[0] and coord[1] become the original X and Y.
						string[] coord = GeoCoord.Convert2Coord(point, geoDatumType, coordFormat);
						// An empty first string means the conversion produced nothing, so no field
						// of the row changes.
						if (coord[0].Length > 0)
						{
							// Closing the editor first stops an open cell editor from posting its
							// pending value over the values written next.
							this.vertGrid.CloseEditor();
							// All six fields are set together so the decimal and original
							// coordinates describe the same point, and datum and format record the
							// defaults used for the conversion.
							rw.ValCoordLatDD = point[0];
							rw.ValCoordLongDD = point[1];
							rw.ValCoordOrigX = coord[0];
							rw.ValCoordOrigY = coord[1];
							rw.ValGeoDatum = geoDatumType;
							rw.ValCoordFormat = coordFormat;
							// The row was changed directly, not through the editors, so the grid
							// is redrawn to show it.
							this.vertGrid.Refresh();
						}
					}
				}
				catch (Exception ex)
				{
					// Any failure is shown in the message panel with the full exception text and
					// is not rethrown.
					this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR,
						ex.ToString());
				}
			};

			// repoDiv1Name: Div1Name repo. Fired when showing new popup edit, to fill the dropdown list with a lookup query.
			this.repoDiv1Name.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.QueryDiv1PopUp);

			// Fired when the user changes the choice. Needed for displaying Div1 name combo per user choice.
			((RepositoryItem)this.repoDiv1Name).EditValueChanging += new ChangingEventHandler(delegate(object sender, ChangingEventArgs e)
			{
				// Sender is the in-place ComboBoxEdit built from repoDiv1Name.
				ComboBoxEdit edit = sender as ComboBoxEdit;

				// Writes below go to the row without a null check, so a current locality row is
				// taken for granted.
				StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
				// A Division1Item comes from the popup list filled by QueryDiv1PopUp or from the
				// region button; typed text arrives as a plain value.
				Division1Item div1 = e.NewValue as Division1Item;
				// The chosen item is swapped for its name so the cell holds a string while the row
				// receives both name and ID.
				if (div1 != null)
				{
					// Create composite data.
					e.NewValue = div1.Name;
					rw.ValDiv1Name = div1.Name;
					// The ID is copied only when the item carries one; otherwise it is cleared so
					// no ID from an earlier choice stays behind.
					if (Field.HasValue(div1.Id))
					{
						rw.ValDiv1ID = div1.Id;
					}
					else { rw.ValDiv1ID = DBNull.Value; }
				}
				else
				{
					// Only string value, parse div1Name and div1ID from combo.
					rw.ValDiv1Name = e.NewValue;
					// Free text has no ID; clearing it lets the paint handler warn when predefined
					// Div1 names exist for the country.
					rw.ValDiv1ID = DBNull.Value;
				}
				// Buttons[1] is the replace button; it is enabled only for users with Update
				// access on thisClass and a non-empty new value.
				edit.Properties.Buttons[1].Enabled = (
					UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
					thisClass, AccessLevel.Update) &&
					Field.HasValue(e.NewValue));
			});
			// repoDiv1Name: Div1Name repo. Fired when pressing arrow buttons to replace values and combine with map button.
			this.repoDiv1Name.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonDiv1Name_ButtonPressed);

			// repoDiv2Name: Div2Name repo. Fired when showing new popup edit, to fill the dropdown list with a lookup query.
			this.repoDiv2Name.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.QueryDiv2PopUp);

			// Fired when the user changes the choice. Needed for displaying Div2 name combo per user choice.
			((RepositoryItem)this.repoDiv2Name).EditValueChanging += new ChangingEventHandler(delegate(object sender, ChangingEventArgs e)
			{
				// Sender is the in-place ComboBoxEdit built from repoDiv2Name.
				ComboBoxEdit edit = sender as ComboBoxEdit;

				// As for Div1, the row is used below without a null check.
				StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
				// A CodedComboBoxItem comes from QueryDiv2PopUp or from the region button; typed
				// text arrives as a plain value.
				CodedComboBoxItem div2 = e.NewValue as CodedComboBoxItem;
				// The chosen item is swapped for its Key, which is what goes into ValDiv2Name.
				if (div2 != null)
				{
					// Create composite data.
					e.NewValue = div2.Key;
					rw.ValDiv2Name = div2.Key;
					// When the item carries a Div2 ID (Extra), the Div1 name and ID are
					// overwritten from the same item, so the two levels stay a matching pair.
					if (Field.HasValue(div2.Extra))
					{
						// Div1ID and Div1Name taken from the predefined Div2.
						rw.ValDiv1Name = div2.CodeValue;
						rw.ValDiv1ID = div2.Source;
						// Without an Extra only the Div2 ID is cleared; the Div1 fields are left
						// as they were.
						rw.ValDiv2ID = div2.Extra;
					}
					else { rw.ValDiv2ID = DBNull.Value; }
				}
				else
				{
					// Only string value, parse div2Name and div2ID from combo.
					rw.ValDiv2Name = e.NewValue;
					// Typed Div2 text drops its ID, which lets the paint handler flag it.
					rw.ValDiv2ID = DBNull.Value;
				}

				// Same rule as for Div1: the replace button needs Update access and a non-empty
				// value.
				edit.Properties.Buttons[1].Enabled = (
					UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
					thisClass, AccessLevel.Update) &&
					Field.HasValue(e.NewValue));
			});

			// repoDiv2Name: Div2Name repo. Fired when pressing arrow buttons to replace values and combine with map button.
			this.repoDiv2Name.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonDiv2Name_ButtonPressed);

			// Define field specific editors.
			this.vertGrid.CustomRecordCellEdit += delegate(object sender, GetCustomRowCellEditEventArgs e)
			{
				// Runs each time the vertical grid picks an editor for a cell; the field name
				// selects one of three cases, and other fields are left alone.
				if (e.Row.Properties.FieldName == this.detailDataSet.StockLocalityTable.ColDiv1Name.ColumnName)
				{
					RepositoryItemComboBox edit = e.RepositoryItem as RepositoryItemComboBox;
					// Only a combo repository item has the button collection used here.
					if (edit == null) { return; }

					StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
					// Without a current locality row the button state is left unchanged.
					if (rw == null) { return; }

					// The Div1 replace button is enabled from the stored row value, not from an
					// edit in progress.
					edit.Buttons[1].Enabled = (
						UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
						thisClass, AccessLevel.Update) &&
						Field.HasValue(rw.ValDiv1Name));
				}
				else if (e.Row.Properties.FieldName == this.detailDataSet.StockLocalityTable.ColDiv2Name.ColumnName)
				{
					RepositoryItemComboBox edit = e.RepositoryItem as RepositoryItemComboBox;
					// Only a combo repository item has the button collection used here.
					if (edit == null) { return; }

					StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
					if (rw == null) { return; }

					// Same role check for Div2, based on the row's stored Div2 name.
					edit.Buttons[1].Enabled = (
						UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
						thisClass, AccessLevel.Update) &&
						Field.HasValue(rw.ValDiv2Name));
				}
				else if (e.Row.Properties.FieldName == this.detailDataSet.StockLocalityTable.ColCoordLatDD.ColumnName)
				{
					RepositoryItemButtonEdit edit = e.RepositoryItem as RepositoryItemButtonEdit;
					// Only a button editor has the map button at index 0.
					if (edit == null) { return; }

					// Enable map button only if the map module is available.
					StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
					if (rw == null) { return; }
					// Bit test on the enabled modules: the map flag must be set, whatever other
					// module flags are set too.
					Boolean enabled = ((SysConfig.Value.Modules & SysMod.Map) == SysMod.Map);

					// Buttons[0] is the map button created in InitializeComponent.
					edit.Buttons[0].Enabled = enabled;
				}
			};

			// Define when to warn.
			this.vertGrid.CustomDrawRowValueCell += delegate(object sender, CustomDrawRowValueCellEventArgs e)
			{
				// Set to true only in the Div1 and Div2 branches; for any other cell nothing is
				// painted.
				bool blnWarn = false;
				// A Div2 name is flagged when it has no ID, is not empty, and predefined Div2
				// entries exist for the row's country and Div1 ID.
				if (e.Row.Properties.FieldName == this.detailDataSet.StockLocalityTable.ColDiv2Name.ColumnName)
				{
					StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
					// Without a current row no warning is painted.
					if (rw == null) { return; }

					// Warn if term not in sysCode (country filter considered).
					if (!Field.HasValue(rw.ValDiv2ID) &&
						Field.HasValue(rw.ValDiv2Name) &&
						this.ExistDiv2Name(rw.ValCountryCode, rw.ValDiv1ID))
					{
						blnWarn = true;
					}
				}
				else if (e.Row.Properties.FieldName == this.detailDataSet.StockLocalityTable.ColDiv1Name.ColumnName)
				{
					// The Div1 case uses the same test, limited to the country.
					StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
					if (rw == null) { return; }

					// Warn if term not in sysCode (country filter considered).
					if (!Field.HasValue(rw.ValDiv1ID) &&
						Field.HasValue(rw.ValDiv1Name) &&
						this.ExistDiv1Name(rw.ValCountryCode))
					{
						blnWarn = true;
					}
				}
				if (blnWarn)
				{
					// Draws the warning on the cell with the VALUENOTPREDEF text; each repaint of
					// such a cell runs its existence query again.
					Utility.SetVGridCellWarning(this.vertGrid, e, Strings.VALUENOTPREDEF);
				}
			};

			// Global refresh from codes form.
			CodeDataSetRules.TableMappingsChanged += new CodeDataSetRules.TableMappingsChangedEventHandler(this.CodeDataSetRules_TableMappingsChanged);
			// CodeDataSetRules.TableMappingsChanged is static, so without this unsubscribe it
			// would keep a reference to the disposed form and call ClearData on it.
			Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= CodeDataSetRules_TableMappingsChanged; };
		}

		#endregion

		#region [ Overridden Events ]

		/// <summary>Place to finalize new and old data source management.</summary>
		/// <param name="e">An EventArgs that contains event data.</param>
		protected override void OnLoad(EventArgs e)
		{
			// The rules are set before base.OnLoad, so anything the base class does on load
			// already sees them.
			this.SetDetailRules(this.dataSetRules);

			// The split between list and detail starts at half.
			this.SplitProportion = 0.5f;
			// Raises the Load event, after the rules and split are in place.
			base.OnLoad(e);

			// Rebinds the binding sources in components against dsCode; bsGeoDatum, bsListLocality
			// and bsLocalityView read from it.
			DataBinding.RebindBindingSource(this.components, this.dsCode);

			// Create dataset.
			this.dataSetRules.PrepareData(this.detailDataSet, false);

			// Lookup dataset for the country code.
			int loginCollId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
			// The country list shows only the Country_List code-list entries for the logged-in
			// collection, ordered by their sort sequence.
			this.bsGeoDatum.Filter = CodeListTableRules.Filter(this.dsCode.CodeListTable,
				CodeListType.Country_List, loginCollId);
			// Entries are ordered by their sort-sequence column, not alphabetically.
			this.bsGeoDatum.Sort = this.dsCode.CodeListTable.ColSortSeq.ColumnName;

			// The coordinate format combo gets its items from the CoordFormatType enum.
			Utility.FillEnumComboBox<CoordFormatType>(this.repoCoordFormat, true);
			// The geo datum combo gets its items from the GeoDatumType enum.
			Utility.FillEnumComboBox<GeoDatumType>(this.repoGeoDatum, true);

			// Set action button texts.
			this.actDelete.Text = Strings.DELETELOCALITY;

			// Ready to use.
			this.EnableActions = true;
			// Runs after actions are enabled so focusing the key row happens on a form that is
			// ready to use.
			this.FocusDataKeyRow();
		}

		/// <summary>Show this form as a popup.</summary>
		/// <param name="owner">The window that owns the popup.</param>
		/// <param name="datakey">The DataKey that uniquely identifies stock.</param>
		/// <param name="returndata">Set to true to return DataRow.</param>
		/// <returns>The DataRow selected from the popup window.</returns>
		public override DataRow ShowAsPopup(IWin32Window owner,
			Object datakey, Boolean returndata)
		{
			// Collapse all groups for Event.
			this.gridView.CollapseAllGroups();

			// Groups are collapsed before the popup opens; gridView groups by colTempGroup
			// (GroupCount 1).
			return base.ShowAsPopup(owner, datakey, returndata);
		}

		/// <summary>Delete item from Store database, if allowed.</summary>
		/// <returns>True if deleted.</returns>
		protected override bool DeleteData()
		{
			// table[0] is read below, so the detail table must hold at least one row.
			StockLocalityTable table = DataBinding.CurrentDataTable(this.vertGrid.DataSource) as StockLocalityTable;
			// Commits any open cell edit before the delete dialog is shown.
			this.vertGrid.CloseEditor();
			this.ShowMessage();

			// Ask if to move to another Locality, validate by delete-form.
			Object newItemId;
			// The dialog is disposed by the using block; only its NewItemId is kept.
			using (StockLocalityDeleteForm dlg = new StockLocalityDeleteForm())
			{
				// The dialog gets the locality ID of the first detail row as an integer.
				dlg.SetItemId(Convert.ToInt32(table[0].ValLocID));
				// Any answer other than Yes cancels the delete, returns false and leaves the data
				// unchanged.
				if (dlg.ShowDialog(this) != DialogResult.Yes) { return false; }
				// The target locality chosen in the dialog, if any; it is passed on to the rules'
				// DeleteData.
				newItemId = dlg.NewItemId;
			}

			// Delete child items.
			try
			{
				this.ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
				// The wait cursor is reset in the finally block on every exit path below.
				Cursor.Current = Cursors.WaitCursor;

				// Delete and sync.
				Object[] key = CreateGridListKey();
				// The list key is taken on the line above, before the delete, so SyncGridList can
				// still find the list row afterwards.
				if (this.dataSetRules.DeleteData(table.DataSet as StoreLocalityDataSet, table, newItemId))
				{
					// Sync (the value list is one to one with gui, update just the related item).
					this.SyncGridList(key, false);

					this.ShowMessage(PanelMessageType.Info, Strings.DELETEOK);
					return true;
				}
				// On failure, row errors on the table mean a data error; otherwise a generic
				// delete error is shown.
				if (table.HasErrors)
				{
					this.ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
				}
				else { this.ShowMessage(PanelMessageType.Error, Strings.DELETEERROR); }
				return false;
			}
			catch (Exception ex)
			{
				// Exceptions are logged and shown, and the method reports false instead of
				// rethrowing.
				Logger.LogError(ex);
				this.ShowMessage(PanelMessageType.Error,
					Strings.DELETEERROR, ex.ToString());

				return false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>Repeat current data as a new locality.</summary>
		protected override void RepeatData()
		{
				// The CurrencyManager for bsDetail is fetched before the try block because the
				// finally block resumes its binding.
				CurrencyManager cm = this.BindingContext[this.bsDetail] as CurrencyManager;
			try
			{
				// Commits pending edits so ItemArray below holds what the user typed.
				cm.EndCurrentEdit();
				// Binding stays suspended while the table is cleared and refilled, so bound
				// editors do not react to the empty table in between.
				cm.SuspendBinding();

				// Get DataRow values, clear and create new data.
				object[] rwObjects = this.detailDataSet.StockLocalityTable[0].ItemArray;
				// After clearing, PrepareData creates the fresh row that index 0 refers to next.
				this.detailDataSet.StockLocalityTable.Clear();
				dataSetRules.PrepareData(this.detailDataSet, false);
				// The copied values overwrite whatever PrepareData put in the new row, so the
				// reset fields below end as DBNull.
				this.detailDataSet.StockLocalityTable[0].ItemArray = rwObjects;

				// Every field not reset below keeps its copied value, e.g. country code, division
				// names and IDs, locality text, geo datum, remark and note.
				StockLocalityTableRow rw = this.detailDataSet.StockLocalityTable[0];
				// Clearing the ID makes the row a new locality rather than a copy of the old one.
				rw.ValLocID = DBNull.Value;
				rw.ValLocalityFull = DBNull.Value;
				rw.ValAltitudeFrom = DBNull.Value;
				rw.ValAltitudeTo = DBNull.Value;
				rw.ValCoordOrigX = DBNull.Value;
				rw.ValCoordOrigY = DBNull.Value;
				// All coordinate data is cleared, but the geo datum is kept.
				rw.ValCoordOk = DBNull.Value;
				rw.ValCoordFormat = DBNull.Value;
				rw.ValCoordLatDD = DBNull.Value;
				rw.ValCoordLongDD = DBNull.Value;
				// Registration and modification stamps are cleared so the repeated row does not
				// carry the old ones.
				rw.ValRegInit = DBNull.Value;
				rw.ValRegDate = DBNull.Value;
				rw.ValModInit = DBNull.Value;
				rw.ValModDate = DBNull.Value;

				this.ShowMessage(PanelMessageType.Info, Strings.REPEATOK);
			}
			catch (Exception ex)
			{
				this.ShowMessage(PanelMessageType.Error,
					Strings.REPEATERROR, ex.ToString());
			}
			finally
			{
				// Binding resumes in finally, also after an error, so the detail grid is not left
				// frozen.
				cm.ResumeBinding();
			}
		}

		/// <summary>Prepare search filter fields & define sort order within else.</summary>
		/// <param name="rwSeek">The StockLocalityRow created from search filter form.</param>
		/// <param name="rwOrg">The StockLocalityRow from current data.</param>
		/// <returns>Returns the DataColumn name to sort by.</returns>
		protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwOrg)
		{
			// Cast data rows.
			StockLocalityTableRow rwsearch = rwSeek as StockLocalityTableRow;
			// Both rows are cast without a null check, so both must be StockLocalityTableRow.
			StockLocalityTableRow rwvalue = rwOrg as StockLocalityTableRow;

			// Custom search fields.
			rwsearch.ValCountryCode = rwvalue.ValCountryCode;
			// The text fields go through Field.LikeValue, unlike the values copied as they are
			// further down.
			rwsearch.ValDiv1Name = Field.LikeValue(rwvalue.ValDiv1Name);
			rwsearch.ValDiv2Name = Field.LikeValue(rwvalue.ValDiv2Name);
			rwsearch.ValLocality = Field.LikeValue(rwvalue.ValLocality);
			rwsearch.ValCoordOrigX = Field.LikeValue(rwvalue.ValCoordOrigX);
			rwsearch.ValCoordOrigY = Field.LikeValue(rwvalue.ValCoordOrigY);
			// Decimal coordinates, the OK flag, datum and format are copied unchanged.
			rwsearch.ValCoordLatDD = rwvalue.ValCoordLatDD;
			rwsearch.ValCoordLongDD = rwvalue.ValCoordLongDD;
			rwsearch.ValCoordOk = rwvalue.ValCoordOk;
			rwsearch.ValGeoDatum = rwvalue.ValGeoDatum;
			rwsearch.ValCoordFormat = rwvalue.ValCoordFormat;

			// Sort order.
			return rwsearch.Table.ColLocalityFull.ColumnName;
		}

		#endregion

		#region [ Events ]

		/// <summary>Fired when DataSet is cleared due to Definition change.</summary>
		/// <param name="sender">A Object that holds data sender.</param>
		/// <param name="e">An EventArgs that contains event data.</param>
        private void CodeDataSetRules_TableMappingsChanged(object sender, EventArgs e)
        {
			// Code mappings changed elsewhere, so the detail data is cleared first, then the list
			// data.
			this.ClearData();
			// Emptying listDataSet also empties the grouped list bound through bsList.
			this.listDataSet.Clear();
        }

		/// <summary>Define field specific editors.</summary>
		/// <param name="sender">A Object that holds data sender.</param>
		/// <param name="e">A GetCustomRowCellEditEventArgs that contains event data.</param>
		private void StockLocalityForm_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
		{
			// Chooses the button state per field, with the same checks as the delegate registered
			// in the constructor.
			if (e.Row.Properties.FieldName == this.detailDataSet.StockLocalityTable.ColDiv1Name.ColumnName)
			{
				RepositoryItemComboBox edit = e.RepositoryItem as RepositoryItemComboBox;
				// Only a combo repository item has the replace button at index 1.
				if (edit == null) { return; }

				StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
				// Without a current row the button state stays unchanged.
				if (rw == null) { return; }

				// Replace is enabled for users with Update access when the row has a Div1 name.
				edit.Buttons[1].Enabled = (
					UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
					thisClass, AccessLevel.Update) &&
					Field.HasValue(rw.ValDiv1Name));
			}
			else if (e.Row.Properties.FieldName == this.detailDataSet.StockLocalityTable.ColDiv2Name.ColumnName)
			{
				RepositoryItemComboBox edit = e.RepositoryItem as RepositoryItemComboBox;
				// Only a combo repository item has the replace button at index 1.
				if (edit == null) { return; }

				StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
				if (rw == null) { return; }

				// Same rule for the Div2 name.
				edit.Buttons[1].Enabled = (
					UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
					thisClass, AccessLevel.Update) &&
					Field.HasValue(rw.ValDiv2Name));
			}
			else if (e.Row.Properties.FieldName == this.detailDataSet.StockLocalityTable.ColCoordLatDD.ColumnName)
			{
				RepositoryItemButtonEdit edit = e.RepositoryItem as RepositoryItemButtonEdit;
				// Only a button editor has the map button at index 0.
				if (edit == null) { return; }

				// Enable map button only if the map module is available.
				StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
				if (rw == null) { return; }
				// The map button depends only on the map module flag, not on user role or row
				// content.
				Boolean enabled = ((SysConfig.Value.Modules & SysMod.Map) == SysMod.Map);

				edit.Buttons[0].Enabled = enabled;
			}
		}

		/// <summary>Modify cell value parsing and indicate currently predefined Div2Name value within user role.</summary>
		/// <param name="sender">A Object that holds data sender.</param>
		/// <param name="e">A CustomDrawRowValueCellEventArgs that contains event data.</param>
		private void StockLocalityForm_CustomDrawRowValueCell(object sender,
			CustomDrawRowValueCellEventArgs e)
		{
			// Stays false for every field other than the Div1 and Div2 names.
			Boolean blnWarn = false;
			if (e.Row.Properties.FieldName == this.detailDataSet.StockLocalityTable.ColDiv2Name.ColumnName)
			{
				StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
				// Without a current row nothing is painted.
				if (rw == null) { return; }

				// Warn if term not in sysCode (country filter considered).
				if (!Field.HasValue(rw.ValDiv2ID) &&
					Field.HasValue(rw.ValDiv2Name) &&
					this.ExistDiv2Name(rw.ValCountryCode, rw.ValDiv1ID))
				{
					// A Div2 name with no ID, while predefined names exist for this country and
					// Div1 ID, gets the warning.
					blnWarn = true;
				}
			}
			else if (e.Row.Properties.FieldName == this.detailDataSet.StockLocalityTable.ColDiv1Name.ColumnName)
			{
				StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
				if (rw == null) { return; }

				// Warn if term not in sysCode (country filter considered).
				if (!Field.HasValue(rw.ValDiv1ID) &&
					Field.HasValue(rw.ValDiv1Name) &&
					this.ExistDiv1Name(rw.ValCountryCode))
				{
					// A Div1 name with no ID, while predefined names exist for this country, gets
					// the warning.
					blnWarn = true;
				}
			}
			if (blnWarn)
			{
				// One warning text is used for both division levels.
				Utility.SetVGridCellWarning(this.vertGrid, e, Strings.VALUENOTPREDEF);
			}
		}

		/// <summary>Store the chosen Div1 in the current row.</summary>
		/// <remarks>Fired when the Div1 combo value is changing.</remarks>
		/// <param name="sender">A Object that holds the ComboBoxEdit sender.</param>
		/// <param name="e">A ChangingEventArgs that contains event data.</param>
		private void ChangingDiv1Combo(object sender, ChangingEventArgs e)
		{
			ComboBoxEdit edit = sender as ComboBoxEdit;

			// The row is written without a null check below.
			StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
			Division1Item div1 = e.NewValue as Division1Item;
			// A Division1Item is split: its name goes into the cell, and its name and ID into the
			// row.
			if (div1 != null)
			{
				// Create composite data.
				e.NewValue = div1.Name;
				rw.ValDiv1Name = div1.Name;
				// A missing ID on the item clears the row's ID instead of keeping an older one.
				if (Field.HasValue(div1.Id))
				{
					rw.ValDiv1ID = div1.Id;
				}
				else { rw.ValDiv1ID = DBNull.Value; }
			}
			else
			{
				// Only string value, parse div1Name and div1ID from combo.
				rw.ValDiv1Name = e.NewValue;
				// Typed text carries no ID.
				rw.ValDiv1ID = DBNull.Value;
			}
			// Replace is allowed only with Update access and a non-empty value.
			edit.Properties.Buttons[1].Enabled = (
				UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
				thisClass, AccessLevel.Update) &&
				Field.HasValue(e.NewValue));
		}

		/// <summary>Store the chosen Div2 in the current row.</summary>
		/// <remarks>Fired when the Div2 combo value is changing.</remarks>
		/// <param name="sender">A Object that holds the ComboBoxEdit sender.</param>
		/// <param name="e">A ChangingEventArgs that contains event data.</param>
		private void ChangingDiv2Combo(object sender, ChangingEventArgs e)
		{
			ComboBoxEdit edit = sender as ComboBoxEdit;

			// The row is written without a null check below.
			StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
			CodedComboBoxItem div2 = e.NewValue as CodedComboBoxItem;
			if (div2 != null)
			{
				// Create composite data.
				e.NewValue = div2.Key;
				rw.ValDiv2Name = div2.Key;
				// With a Div2 ID, the item also sets the Div1 name and ID, keeping the levels
				// consistent.
				if (Field.HasValue(div2.Extra))
				{
					// Div1ID and Div1Name taken from the predefined Div2.
					rw.ValDiv1Name = div2.CodeValue;
					rw.ValDiv1ID = div2.Source;
					rw.ValDiv2ID = div2.Extra;
				}
				else { rw.ValDiv2ID = DBNull.Value; }
			}
			else
			{
				// Only string value, parse div2Name and div2ID from combo.
				rw.ValDiv2Name = e.NewValue;
				// Typed text carries no Div2 ID; the Div1 fields stay as they were.
				rw.ValDiv2ID = DBNull.Value;
			}

			// Replace is allowed only with Update access and a non-empty value.
			edit.Properties.Buttons[1].Enabled = (
				UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
				thisClass, AccessLevel.Update) &&
				Field.HasValue(e.NewValue));
		}

		/// <summary>Replace a chosen combo item by its name.</summary>
		/// <remarks>Used while replacing values in the combo list.</remarks>
		/// <param name="sender">A Object that holds the ComboBoxEdit sender.</param>
		/// <param name="e">A ChangingEventArgs that contains event data.</param>
		private void ChangingComboItem(object sender, ChangingEventArgs e)
		{
			// Only turns a list item into its display string and touches no row; it is the
			// converter handed to Utility.ReplaceValues.
			if (e.NewValue is Division1Item)
			{
				Division1Item div1 = e.NewValue as Division1Item;
				if (div1 != null)
				{
					e.NewValue = div1.Name;
					// A Division1Item becomes its name.
					return;
				}
			}
			else if (e.NewValue is CodedComboBoxItem)
			{
				CodedComboBoxItem div2 = e.NewValue as CodedComboBoxItem;
				if (div2 != null)
				{
					// A CodedComboBoxItem becomes its Key; any other value passes through
					// unchanged.
					e.NewValue = div2.Key;
				}
			}
		}

		/// <summary>Lookup Div1 data on show popoup.</summary>
		/// <remarks>Fired when showing new popup edit, to fill the dropdown list with a lookup query.</remarks>
		/// <param name="sender">A Object that holds data sender.</param>
		/// <param name="e">A CancelEventArgs that contains event data.</param>
		private void QueryDiv1PopUp(object sender, CancelEventArgs e)
		{
			// Assign new datatable to combobox.
			ComboBoxItemCollection items = (sender as ComboBoxEdit).Properties.Items;

			// Fill-in to combobox: clear or add if below defined to hold list.
			items.BeginUpdate();
			// The list is rebuilt on every popup, so it follows the row's current country.
			items.Clear();
			// Cancel starts as true, so an early return or a swallowed exception keeps the popup
			// closed; it becomes false only when items were added.
			e.Cancel = true;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				// Uses the detail dataset's view table, separate from seekDataSet, so popup
				// lookups and paint-time existence checks do not clear each other's rows.
				StockCountry1Div01View countryDiv1 = this.detailDataSet.StockCountry1Div01View;
				// Get current row.
				StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
				// Without a current row the popup stays cancelled.
				if (rw == null) { return; }

				// Validate countryCode from current Query data.
				if (!Field.HasValue(rw.ValCountryCode)) { return; }

				// Get data for Div1.
				countryDiv1.Clear();
				// A seek row that holds only the country code serves as the filter for the direct
				// query.
				StockCountry1Div01ViewRow divrow = countryDiv1.NewRow();
				divrow.ValCountryCode = rw.ValCountryCode;
				// The Div1 name column is passed as the column argument, where the existence
				// checks pass null.
				Caltevan.Data.Rules.DataSetRules.SeekDataDirect(DbConfig.DbSettings, countryDiv1, divrow, countryDiv1.ColDiv1Name.ColumnName);
				if (countryDiv1.Count > 0)
				{
					foreach (StockCountry1Div01ViewRow fv in countryDiv1)
					{
						// Each result row becomes a Division1Item with ID, name and the official
						// flag, ready for the changing handler.
						items.Add(new Division1Item(fv.ValDiv1ID, fv.ValDiv1Name, fv.ValOfficial));
					}
				}
				// E.g. a country with no Div1 rows leaves Cancel true and the popup stays shut.
				e.Cancel = (items.Count == 0);
			}
			catch {}
			finally
			{
                // Ends the update begun above, also on early return or exception.
                items.EndUpdate();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>Lookup Div2 data on show popoup.</summary>
		/// <remarks>Fired when showing new popup edit, to fill the dropdown list with a lookup query.</remarks>
		/// <param name="sender">A Object that holds data sender.</param>
		/// <param name="e">A CancelEventArgs that contains event data.</param>
		private void QueryDiv2PopUp(object sender, CancelEventArgs e)
		{
			// Assign new datatable to combobox.
			ComboBoxItemCollection items = (sender as ComboBoxEdit).Properties.Items;

			// Fill-in to combobox: clear or add if below defined to hold list (this includes datarows).
			items.BeginUpdate();
			items.Clear();
			// Cancel starts as true, so an early return or a swallowed exception keeps the popup
			// closed.
			e.Cancel = true;
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				// Uses the detail dataset's view table, separate from seekDataSet.
				StockCountry2Div01View countryDiv2 = this.detailDataSet.StockCountry2Div01View;
				// Get current row.
				StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
				// Without a current row the popup stays cancelled.
				if (rw == null) { return; }

				// Validate countryCode from current Query data.
				if (!Field.HasValue(rw.ValCountryCode)) { return; }

				// Get data for Div2.
				countryDiv2.Clear();
				StockCountry2Div01ViewRow divrow = countryDiv2.NewRow();
				divrow.ValCountryCode = rw.ValCountryCode;
				// Besides the country, the current Div1 name goes into the filter, narrowing the
				// Div2 list to that division.
				divrow.ValDiv1Name = rw.ValDiv1Name;
				Caltevan.Data.Rules.DataSetRules.SeekDataDirect(DbConfig.DbSettings, countryDiv2, divrow,
					countryDiv2.ColDiv2Name.ColumnName);
				if (countryDiv2.Count > 0)
				{
					foreach (StockCountry2Div01ViewRow fv in countryDiv2)
					{
						// Each entry carries both division levels, so choosing it can set Div1 and
						// Div2 together.
						items.Add(new CodedComboBoxItem(fv.ValDiv1ID, fv.ValDiv1Name, fv.ValDiv2ID, 
							fv.ValDiv2Name, fv.ValOfficial));
					}
				}
				// No matching rows keep the popup cancelled.
				e.Cancel = (items.Count == 0);
			}
			catch {}
			finally
			{
                // Ends the update begun above, also on early return or exception.
                items.EndUpdate();
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>Delete and/or replace Div1 value from combolist.</summary>
		/// <remarks>Fired when pressing buttons to delete and/or replace values.</remarks>
		/// <param name="sender">A Object that holds data sender.</param>
		/// <param name="e">A ButtonPressedEventArgs that contains event data.</param>
		private void ButtonDiv1Name_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				ComboBoxEdit edit = sender as ComboBoxEdit;
				// Button index 1 is the replace button and index 2 the region picker; other
				// indexes do nothing.
				if (e.Button.Index == 1) // Delete/Replace.
				{
					// The role is checked again here, since the button state was set earlier in
					// CustomRecordCellEdit.
					if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
						thisClass, AccessLevel.Update)) { return; }

					// Validate user selected value.
					if (String.IsNullOrEmpty(edit.Text)) { return; }

					// Get current row.
					StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
					// Replacing is scoped to a country, so a row without a country code stops
					// here.
					if (rw == null || !Field.HasValue(rw.ValCountryCode)) { return; }

					// Delete/replace row based upon button.
					StockLocalityTable tbl = rw.Table;
					// A missing Div1 ID is written as Strings.NULLTOKEN in the condition.
					String div1ID = (Field.HasValue(rw.ValDiv1ID)
						? rw.ValDiv1ID.ToString() : Strings.NULLTOKEN);
					// The first condition ends with an opening apostrophe, so it is not a complete
					// condition on its own.
					String whereTo1 = tbl.ColDiv1ID.ColumnName + Strings.EQUAL + div1ID +
						Strings.AND + tbl.ColDiv1Name.ColumnName +
						Strings.EQUAL + Strings.APOSTROPHE;
					// Single quotes in the country code are doubled, e.g. O'X becomes O''X, so the
					// value cannot end the quoted text early.
					String whereTo2 = tbl.ColCountryCode.ColumnName + Strings.EQUAL +
						Caltevan.Data.Rules.Field.ToString(rw.ValCountryCode).Replace("'", "''") + Strings.AND +
						tbl.ColDiv1Name.ColumnName + Strings.EQUAL + Strings.APOSTROPHE;

					// QueryDiv1PopUp is passed along to refill the list, and ChangingComboItem to
					// turn chosen items into plain names.
					Utility.ReplaceValues(edit, tbl.TableName, tbl.ColDiv1Name.ColumnName,
						whereTo1, whereTo2, this.QueryDiv1PopUp, this.ChangingComboItem, this);

					// Info message once the replace task has run.
					this.ShowMessage(PanelMessageType.Info, Strings.SYSTASKLOCALITYFormat(
						Strings.LOCATION));
				}
				else if (e.Button.Index == 2) // Map.
				{
					// The cursor is reset in the finally block.
					Cursor.Current = Cursors.WaitCursor;

					// Instantiate new RegionForm if not exist.
					if (this.regionForm == null)
					{
						// The region form is created once and kept for later presses.
						this.regionForm = new RegionForm();
						// Sized 50 pixels smaller than this form in both directions.
						this.regionForm.Size = this.Size - new Size(50, 50);
					}

					// Set current CountryDiv-region.
					StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
					// Seed values are country, Div1 ID and the typed Div1 value; the two Div2
					// slots stay null.
					object[] rwObjects = { rw.ValCountryCode, rw.ValDiv1ID, edit.EditValue, null, null };
					// Null means the user picked no region.
					Country2Div01ViewRow rwRegion = this.regionForm.ShowAsPopup(this, rwObjects) as Country2Div01ViewRow;
					if (rwRegion != null)
					{
						// Assigning a Division1Item goes through the EditValueChanging handler,
						// which stores name and ID in the row.
						edit.EditValue = new Division1Item(rwRegion.ValDiv1ID, rwRegion.ValDiv1Name, true);

						// Country not set from cell edit.
						rw = this.CurrentRow() as StockLocalityTableRow;
						// The changing handler does not touch the country, so the picked region's
						// country is copied here.
						rw.ValCountryCode = rwRegion.ValCountryCode;
						// Redraws the grid for the values written directly to the row.
						this.vertGrid.Refresh();
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are shown with the full exception text and not rethrown.
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR,
					ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>Delete and/or replace Div2 value from combolist.</summary>
		/// <remarks>Fired when pressing buttons to delete and/or replace values.</remarks>
		/// <param name="sender">A Object that holds data sender.</param>
		/// <param name="e">A ButtonPressedEventArgs that contains event data.</param>
		private void ButtonDiv2Name_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				ComboBoxEdit edit = sender as ComboBoxEdit;
				// Button index 1 is the replace button and index 2 the region picker.
				if (e.Button.Index == 1) // Delete/Replace.
				{
					// The role is checked again here, since the button state was set earlier in
					// CustomRecordCellEdit.
					if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
						thisClass, AccessLevel.Update)) { return; }

					// Validate user selected value.
					if (String.IsNullOrEmpty(edit.Text)) { return; }

					// Get current row.
					StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
					// Replacing needs a current row with a country code.
					if (rw == null || !Field.HasValue(rw.ValCountryCode)) { return; }

					// Delete/replace row based upon button.
					StockLocalityTable tbl = rw.Table;
					// A missing Div2 ID is written as Strings.NULLTOKEN.
					String div2ID = (Field.HasValue(rw.ValDiv2ID)
						? rw.ValDiv2ID.ToString() : Strings.NULLTOKEN);
					// When a Div1 name exists, EQUAL plus the quoted name with doubled single
					// quotes is added; otherwise nothing is added.
					String noDiv1 = (Field.HasValue(rw.ValDiv1Name)
						? Strings.EQUAL + Strings.APOSTROPHE +
						  Caltevan.Data.Rules.Field.ToString(rw.ValDiv1Name).Replace("'", "''") +
						  Strings.APOSTROPHE : Strings.EMPTY);
					// Same layout as for Div1, ending with an opening apostrophe for the name.
					String whereTo1 = tbl.ColDiv2ID.ColumnName + Strings.EQUAL + div2ID +
						Strings.AND + tbl.ColDiv2Name.ColumnName +
						Strings.EQUAL + Strings.APOSTROPHE;
					// The second condition limits the replace to the row's country and Div1 name.
					String whereTo2 = tbl.ColCountryCode.ColumnName + Strings.EQUAL +
						Caltevan.Data.Rules.Field.ToString(rw.ValCountryCode).Replace("'", "''") + Strings.AND +
						tbl.ColDiv1Name.ColumnName + noDiv1 + Strings.AND +
						tbl.ColDiv2Name.ColumnName +	Strings.EQUAL + Strings.APOSTROPHE;

					// QueryDiv2PopUp refills the list, and ChangingComboItem turns items into
					// plain names.
					Utility.ReplaceValues(edit, tbl.TableName, tbl.ColDiv2Name.ColumnName,
						whereTo1, whereTo2, this.QueryDiv2PopUp, this.ChangingComboItem, this);

					this.ShowMessage(PanelMessageType.Info, Strings.SYSTASKLOCALITYFormat(
						Strings.LOCATION));
				}
				else if (e.Button.Index == 2) // Map.
				{
					Cursor.Current = Cursors.WaitCursor;

					// Instantiate new RegionForm if not exist.
					if (this.regionForm == null)
					{
						this.regionForm = new RegionForm();
						this.regionForm.Size = this.Size - new Size(50, 50);
					}

					// Set current CountryDiv-region.
					StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
					// All five seed slots are used: country, Div1 ID and name, Div2 ID and the
					// typed Div2 value.
					object[] rwObjects = { rw.ValCountryCode, rw.ValDiv1ID, rw.ValDiv1Name, rw.ValDiv2ID, edit.EditValue };
					// Null means the user picked no region.
					Country2Div01ViewRow rwRegion = this.regionForm.ShowAsPopup(this, rwObjects) as Country2Div01ViewRow;
					if (rwRegion != null)
					{
						// The item goes through the Div2 changing handler, which also sets Div1
						// name and ID because the item carries a Div2 ID.
						edit.EditValue = new CodedComboBoxItem(rwRegion.ValDiv1ID, rwRegion.ValDiv1Name, rwRegion.ValDiv2ID, rwRegion.ValDiv2Name, true);

						// Country, Div1 not set from cell edit.
						rw = this.CurrentRow() as StockLocalityTableRow;
						// The country is copied here; the changing handler does not set it.
						rw.ValCountryCode = rwRegion.ValCountryCode;
						// Redraws the grid for the values written directly to the row.
						this.vertGrid.Refresh();
					}
				}
			}
			catch (Exception ex)
			{
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR,
					ex.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>Check if Div1 exist within system class.</summary>
		/// <param name="countryName">The country name to look for.</param>
		/// <returns>True if Div1 exist.</returns>
		private bool ExistDiv1Name(object countryName)
		{
			// The parameter receives the row's country code from the paint handler; any exception
			// results in false, so nothing is flagged.
			try
			{
				// Without a country there is nothing to compare, so no warning.
				if (!Field.HasValue(countryName)) { return false; }

				// Find predefined countryName-div1Name.
				StockCountry1Div01View rw = this.seekDataSet.StockCountry1Div01View;
				// The shared seekDataSet table is cleared so the count reflects this query only.
				rw.Clear();
				StockCountry1Div01ViewRow seek = rw.NewRow();
				seek.ValCountryCode = countryName;
				// The query is filtered by country only; any Div1 row for that country makes the
				// result true.
				Caltevan.Data.Rules.DataSetRules.SeekDataDirect(DbConfig.DbSettings, rw, seek, null);

				// Truth.
				return (rw.Count > 0);
			}
			catch { }
			return false;
		}

		/// <summary>Check if Div2 exist within system class.</summary>
		/// <param name="countryName">The country name to look for.</param>
		/// <param name="div1ID">The Div1 ID to look for.</param>
		/// <returns>True if Div2 exist.</returns>
		private bool ExistDiv2Name(object countryName, object div1ID)
		{
			// Both the country and the Div1 ID are needed; a Div2 query runs only within a known
			// Div1.
			try
			{
				// Either value missing gives false, so an unknown Div1 never causes a Div2
				// warning.
				if (!Field.HasValue(countryName) || !Field.HasValue(div1ID)) { return false; }

				// Find predefined countryName-div2Name.
				StockCountry2Div01View rw = this.seekDataSet.StockCountry2Div01View;
				// The shared seekDataSet table is cleared so the count reflects this query only.
				rw.Clear();
				StockCountry2Div01ViewRow seek = rw.NewRow();
				seek.ValCountryCode = countryName;
				seek.ValDiv1ID = div1ID;
				// True when any Div2 row exists for this country and Div1 ID.
				Caltevan.Data.Rules.DataSetRules.SeekDataDirect(DbConfig.DbSettings, rw, seek, null);

				// Truth.
				return (rw.Count > 0);
			}
			catch { }
			return false;
		}

		/// <summary>Set map coordinates and hence also the others (OFC & DEG).</summary>
		/// <param name="sender">A Object that holds data sender.</param>
		/// <param name="e">A ButtonPressedEventArgs that contains event data.</param>
		private void ButtonLatLonOFC_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			this.ShowMessage();
			// Follows the same steps as the map-button delegate in the constructor.
			Cursor.Current = Cursors.WaitCursor;

			try
			{
				StockLocalityTableRow rw = this.CurrentRow() as StockLocalityTableRow;
				// Without a current row nothing happens.
				if (rw == null) { return; }

				// Instantiate new GMapViewForm if not exist.
				if (this.mapForm == null || this.mapForm.IsDisposed)
				{
					// A new map form is created when none exists or the last one was disposed.
					this.mapForm = new GMapViewForm();
					this.mapForm.Size = this.Size - new Size(50, 50);
				}

				// Show "Get Location" map form.
				Boolean hasCoord = (Field.HasValue(rw.ValCoordLatDD) && Field.HasValue(rw.ValCoordLongDD));

				Double latitude = hasCoord ? Convert.ToDouble(rw.ValCoordLatDD) : 0;
				Double longitude = hasCoord ? Convert.ToDouble(rw.ValCoordLongDD) : 0;
				String label = hasCoord ? Strings.MARKERDRAG :
					Strings.MARKERDRAGEMPTY;
				String codeColl = UserCredDataSetRules.CollName(StaticDataSet.UserCred);
				String title = String.Format("{0}{1}{2}", codeColl, CoreSettings.Bullet, Field.ToString(rw.ValLocalityFull));
				this.mapForm.SetSingleMarker(latitude, longitude, label, title,
					!hasCoord);
				// Null means no point was picked.
				double[] point = this.mapForm.ShowAsPopup(this, true);

				// Set current point and close map form.
				if (point != null)
				{
					// The datum falls back to the value 1 and the format to the value 3, as in the
					// constructor delegate.
					GeoDatumType geoDatumType = (GeoDatumType)(Field.HasValue(rw.ValGeoDatum) ?
						Convert.ToInt32(rw.ValGeoDatum) : 1);
					CoordFormatType coordFormat = (CoordFormatType)(Field.HasValue(rw.ValCoordFormat) ?
						Convert.ToInt32(rw.ValCoordFormat) : 3);
					string[] coord = GeoCoord.Convert2Coord(point, geoDatumType, coordFormat);
					// An empty conversion leaves the row unchanged.
					if (coord[0].Length > 0)
					{
						// The open editor is closed first so it cannot overwrite the new
						// coordinate values.
						this.vertGrid.CloseEditor();
						rw.ValCoordLatDD = point[0];
						rw.ValCoordLongDD = point[1];
						rw.ValCoordOrigX = coord[0];
						rw.ValCoordOrigY = coord[1];
						rw.ValGeoDatum = geoDatumType;
						rw.ValCoordFormat = coordFormat;
						// Redraws the grid for the values written directly to the row.
						this.vertGrid.Refresh();
					}
				}
			}
			catch (Exception ex)
			{
				// Errors go to the message panel and are not rethrown.
				this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR,
					ex.ToString());
			}
		}

		#endregion

		#region [ Class Support Routines ]

		/// <summary>Indicate current row in list.</summary>
		protected override void IndicateRowData()
		{
			// The current record is indicated through the catDetails category row.
			IndicateVGridRowData(this.catDetails);
		}

		/// <summary>Clean up any resources being used.</summary>
		/// <param name="disposing">Set to true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			// The map and region forms are not in the designer container, so they are disposed
			// here too.
			if (disposing && (this.components != null))
			{
				// components holds the binding sources and the persistent repository created with
				// it in InitializeComponent.
				this.components.Dispose();
			}
			if (disposing && (this.mapForm != null))
			{
				// The cached map form is owned by this form and disposed with it.
				this.mapForm.Dispose();
			}
			if (disposing && (this.regionForm != null))
			{
				// The cached region form is owned by this form and disposed with it.
				this.regionForm.Dispose();
			}
			// The base class disposes its own controls last.
			base.Dispose(disposing);
		}

		#region [ Windows Form Designer generated code ]
		/// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockLocalityForm));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			this.propAltitudeFrom = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.repoInteger = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.propAltitudeTo = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.propCountryCode = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.repoCountryCode = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsGeoDatum = new System.Windows.Forms.BindingSource(this.components);
			this.propDiv1Name = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.propDiv2Name = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.propCoordOk = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.repoCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.propCoordLatDD = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.propCoordOrigX = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.repoMapButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.propCoordOrigY = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.propCoordLongDD = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.repoDecimal = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.propGeoDatum = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.repoGeoDatum = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.propCoordFormat = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.repoCoordFormat = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.propRemark = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.repoInput = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.propNote = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
			this.colLocalityFull = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repoListLocality = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsListLocality = new System.Windows.Forms.BindingSource(this.components);
			this.colCoordOk = new DevExpress.XtraGrid.Columns.GridColumn();
			this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.repoLocalityView = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsLocalityView = new System.Windows.Forms.BindingSource(this.components);
			this.repoNoteMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.repoDiv1Name = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.repoDiv2Name = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
			this.repoRemarkMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.listDataSet = new Pellavo.Data.Common.StoreLocalityDataSet();
			this.rowLocalityFull = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowLocality = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDiv1Name = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowDiv2Name = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowRemark = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.multiRowAltitude = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiRowDivisions = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiRowLatitude = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.rowSubArea = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.rowNote = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
			this.multiRowLongitude = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.colTempGroup = new DevExpress.XtraGrid.Columns.GridColumn();
			this.detailDataSet = new Pellavo.Data.Common.StoreLocalityDataSet();
			this.bsDetail = new System.Windows.Forms.BindingSource(this.components);
			this.bsList = new System.Windows.Forms.BindingSource(this.components);
			this.multiRowGeoDatum = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.multiRowRemarkNote = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
			this.catDetails = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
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
			((System.ComponentModel.ISupportInitialize)(this.repoInteger)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCountryCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsGeoDatum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCheck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoMapButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDecimal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoGeoDatum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCoordFormat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoListLocality)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsListLocality)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLocalityView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsLocalityView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoNoteMemo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDiv1Name)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDiv2Name)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repoRemarkMemo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.detailDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsList)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSubHeading
			// 
			resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.bsList;
			this.gridControl.ExternalRepository = this.persistentRepository;
			// 
			// gridView
			// 
			this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor153")));
			this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2154")));
			this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode155")));
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor156")));
			this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2157")));
			this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode158")));
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTempGroup,
            this.colLocalityFull,
            this.colCoordOk});
			this.gridView.GroupCount = 1;
			resources.ApplyResources(this.gridView, "gridView");
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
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
			this.gridView.OptionsView.ShowGroupedColumns = true;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLocalityFull, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCoordOk, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// vertGrid
			// 
			this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
			this.vertGrid.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor159")));
			this.vertGrid.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2160")));
			this.vertGrid.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode161")));
			this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
			this.vertGrid.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor162")));
			this.vertGrid.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor163")));
			this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
			this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
			this.vertGrid.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor164")));
			this.vertGrid.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor165")));
			this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.vertGrid.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor166")));
			this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
			this.vertGrid.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor167")));
			this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
			this.vertGrid.DataSource = this.bsDetail;
			this.vertGrid.ExternalRepository = this.persistentRepository;
			this.vertGrid.OptionsView.AutoScaleBands = true;
			this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
			this.vertGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowLocalityFull,
            this.rowLocality,
            this.rowDiv1Name,
            this.rowDiv2Name,
            this.rowRemark,
            this.multiRowAltitude,
            this.catDetails,
            this.rowNote,
            this.multiRowLongitude});
			resources.ApplyResources(this.vertGrid, "vertGrid");
			// 
			// editFullText
			// 
			this.editFullText.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsDetail, "ValLocalityFull", true));
			this.editFullText.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor168")));
			this.editFullText.Properties.Appearance.Options.UseBackColor = true;
			// 
			// propAltitudeFrom
			// 
			resources.ApplyResources(this.propAltitudeFrom, "ait");
			this.propAltitudeFrom.FieldName = "ValAltitudeFrom";
			this.propAltitudeFrom.RowEdit = this.repoInteger;
			// 
			// repoInteger
			// 
			resources.ApplyResources(this.repoInteger, "ahy");
			this.repoInteger.InputData = Caltevan.XtraEditors.InputData.Int;
			this.repoInteger.InputFilter = "-0123456789";
			this.repoInteger.InputFormat = "Integer";
			this.repoInteger.Name = "ahy";
			// 
			// propAltitudeTo
			// 
			resources.ApplyResources(this.propAltitudeTo, "aiu");
			this.propAltitudeTo.FieldName = "ValAltitudeTo";
			this.propAltitudeTo.RowEdit = this.repoInteger;
			// 
			// propCountryCode
			// 
			resources.ApplyResources(this.propCountryCode, "aiv");
			this.propCountryCode.FieldName = "ValCountryCode";
			this.propCountryCode.RowEdit = this.repoCountryCode;
			// 
			// repoCountryCode
			// 
			resources.ApplyResources(this.repoCountryCode, "aib");
			this.repoCountryCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.Buttons512"))))});
			this.repoCountryCode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("resource.Caption5"), resources.GetString("resource.Caption6"), ((int)(resources.GetObject("resource.Width5"))), ((DevExpress.Utils.FormatType)(resources.GetObject("resource.FormatType146"))), resources.GetString("resource.FormatString57"), ((bool)(resources.GetObject("resource.Visible5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("resource.Alignment13"))))});
			this.repoCountryCode.DataSource = this.bsGeoDatum;
			this.repoCountryCode.DisplayMember = "ValCodeValue";
			this.repoCountryCode.Name = "aib";
			this.repoCountryCode.PopupWidth = 100;
			this.repoCountryCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repoCountryCode.ShowHeader = false;
			this.repoCountryCode.ValueMember = "ValCodeValue";
			// 
			// bsGeoDatum
			// 
			this.bsGeoDatum.DataMember = "DsCode_ListView";
			this.bsGeoDatum.DataSource = this.dsCode;
			// 
			// propDiv1Name
			// 
			resources.ApplyResources(this.propDiv1Name, "aiw");
			this.propDiv1Name.FieldName = "ValDiv1Name";
			// 
			// propDiv2Name
			// 
			resources.ApplyResources(this.propDiv2Name, "aix");
			this.propDiv2Name.FieldName = "ValDiv2Name";
			// 
			// propCoordOk
			// 
			resources.ApplyResources(this.propCoordOk, "aiy");
			this.propCoordOk.FieldName = "ValCoordOk";
			this.propCoordOk.RowEdit = this.repoCheck;
			// 
			// repoCheck
			// 
			this.repoCheck.AllowGrayed = true;
			resources.ApplyResources(this.repoCheck, "air");
			this.repoCheck.Name = "air";
			this.repoCheck.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			// 
			// propCoordLatDD
			// 
			resources.ApplyResources(this.propCoordLatDD, "ajb");
			this.propCoordLatDD.FieldName = "ValCoordLatDD";
			// 
			// propCoordOrigX
			// 
			resources.ApplyResources(this.propCoordOrigX, "ajc");
			this.propCoordOrigX.FieldName = "ValCoordOrigX";
			this.propCoordOrigX.RowEdit = this.repoMapButton;
			// 
			// repoMapButton
			// 
			resources.ApplyResources(this.repoMapButton, "aii");
			this.repoMapButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.ButtonPredefines286"))), resources.GetString("resource.ToolTip22"), ((int)(resources.GetObject("resource.Width33"))), ((bool)(resources.GetObject("resource.IsLeft"))), ((bool)(resources.GetObject("resource.Visible33"))), ((bool)(resources.GetObject("resource.Enabled91"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("resource.ImageLocation61"))), global::ImageResources.MapImage(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("resource.ToolTipTitle22"), null, null, ((bool)(resources.GetObject("resource.Shift22"))))});
			this.repoMapButton.Name = "aii";
			this.repoMapButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// propCoordOrigY
			// 
			resources.ApplyResources(this.propCoordOrigY, "ajf");
			this.propCoordOrigY.FieldName = "ValCoordOrigY";
			// 
			// propCoordLongDD
			// 
			resources.ApplyResources(this.propCoordLongDD, "ajg");
			this.propCoordLongDD.FieldName = "ValCoordLongDD";
			this.propCoordLongDD.RowEdit = this.repoDecimal;
			// 
			// repoDecimal
			// 
			resources.ApplyResources(this.repoDecimal, "aih");
			this.repoDecimal.InputData = Caltevan.XtraEditors.InputData.Real;
			this.repoDecimal.Name = "aih";
			// 
			// propGeoDatum
			// 
			resources.ApplyResources(this.propGeoDatum, "aiz");
			this.propGeoDatum.FieldName = "ValGeoDatum";
			this.propGeoDatum.RowEdit = this.repoGeoDatum;
			// 
			// repoGeoDatum
			// 
			resources.ApplyResources(this.repoGeoDatum, "aie");
			this.repoGeoDatum.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.ButtonPredefines283"))))});
			this.repoGeoDatum.ImmediatePopup = true;
			this.repoGeoDatum.Name = "aie";
			this.repoGeoDatum.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// propCoordFormat
			// 
			resources.ApplyResources(this.propCoordFormat, "aja");
			this.propCoordFormat.FieldName = "ValCoordFormat";
			this.propCoordFormat.RowEdit = this.repoCoordFormat;
			// 
			// repoCoordFormat
			// 
			resources.ApplyResources(this.repoCoordFormat, "aid");
			this.repoCoordFormat.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.ButtonPredefines280"))))});
			this.repoCoordFormat.ImmediatePopup = true;
			this.repoCoordFormat.Name = "aid";
			this.repoCoordFormat.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// propRemark
			// 
			resources.ApplyResources(this.propRemark, "ajd");
			this.propRemark.FieldName = "ValRemark";
			this.propRemark.RowEdit = this.repoRemarkMemo;
			// 
			// repoInput
			// 
			resources.ApplyResources(this.repoInput, "aiq");
			this.repoInput.InputData = Caltevan.XtraEditors.InputData.Int;
			this.repoInput.Name = "aiq";
			// 
			// propNote
			// 
			resources.ApplyResources(this.propNote, "aje");
			this.propNote.FieldName = "ValNote";
			this.propNote.RowEdit = this.repoNoteMemo;
			// 
			// colLocalityFull
			// 
			resources.ApplyResources(this.colLocalityFull, "ahg");
			this.colLocalityFull.ColumnEdit = this.repoListLocality;
			this.colLocalityFull.FieldName = "ValLocalityFull";
			this.colLocalityFull.Name = "ahg";
			// 
			// repoListLocality
			// 
			this.repoListLocality.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.Buttons495"))))});
			this.repoListLocality.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("resource.Caption9"), resources.GetString("resource.Caption10"), ((int)(resources.GetObject("resource.Width12"))), ((DevExpress.Utils.FormatType)(resources.GetObject("resource.FormatType150"))), resources.GetString("resource.FormatString56"), ((bool)(resources.GetObject("resource.Visible12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("resource.Alignment16"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("resource.SortOrder7"))))});
			this.repoListLocality.DataSource = this.bsListLocality;
			this.repoListLocality.DisplayMember = "ValLocality";
			this.repoListLocality.DropDownRows = 20;
			this.repoListLocality.Name = "ahr";
			resources.ApplyResources(this.repoListLocality, "ahr");
			this.repoListLocality.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repoListLocality.ShowHeader = false;
			this.repoListLocality.ValueMember = "ValLocality";
			// 
			// bsListLocality
			// 
			this.bsListLocality.DataMember = "DsCode_ListLocality";
			this.bsListLocality.DataSource = this.dsCode;
			// 
			// colCoordOk
			// 
			resources.ApplyResources(this.colCoordOk, "ahh");
			this.colCoordOk.FieldName = "ValCoordOk";
			this.colCoordOk.Name = "ahh";
			this.colCoordOk.OptionsColumn.AllowEdit = false;
			this.colCoordOk.OptionsColumn.AllowFocus = false;
			// 
			// persistentRepository
			// 
			this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoListLocality,
            this.repoLocalityView,
            this.repoNoteMemo,
            this.repoInteger,
            this.repoCountryCode,
            this.repoCoordFormat,
            this.repoGeoDatum,
            this.repoDiv1Name,
            this.repoDiv2Name,
            this.repoDecimal,
            this.repoMapButton,
            this.repoRemarkMemo,
            this.repoInput,
            this.repoCheck});
			// 
			// repoLocalityView
			// 
			resources.ApplyResources(this.repoLocalityView, "ahw");
			this.repoLocalityView.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.Buttons501"))))});
			this.repoLocalityView.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("resource.Caption0"), resources.GetString("resource.Caption11"), ((int)(resources.GetObject("resource.Width13"))), ((DevExpress.Utils.FormatType)(resources.GetObject("resource.FormatType151"))), resources.GetString("resource.FormatString55"), ((bool)(resources.GetObject("resource.Visible13"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("resource.Alignment17"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("resource.SortOrder8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("resource.Caption1"), resources.GetString("resource.Caption12"), ((int)(resources.GetObject("resource.Width14"))), ((DevExpress.Utils.FormatType)(resources.GetObject("resource.FormatType152"))), resources.GetString("resource.FormatString54"), ((bool)(resources.GetObject("resource.Visible14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("resource.Alignment18")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("resource.Caption2"), resources.GetString("resource.Caption13"), ((int)(resources.GetObject("resource.Width15"))), ((DevExpress.Utils.FormatType)(resources.GetObject("resource.FormatType153"))), resources.GetString("resource.FormatString53"), ((bool)(resources.GetObject("resource.Visible15"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("resource.Alignment19")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("resource.Caption3"), resources.GetString("resource.Caption14"), ((int)(resources.GetObject("resource.Width16"))), ((DevExpress.Utils.FormatType)(resources.GetObject("resource.FormatType154"))), resources.GetString("resource.FormatString52"), ((bool)(resources.GetObject("resource.Visible16"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("resource.Alignment20")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("resource.Caption4"), resources.GetString("resource.Caption15"), ((int)(resources.GetObject("resource.Width17"))), ((DevExpress.Utils.FormatType)(resources.GetObject("resource.FormatType155"))), resources.GetString("resource.FormatString51"), ((bool)(resources.GetObject("resource.Visible17"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("resource.Alignment21"))))});
			this.repoLocalityView.DataSource = this.bsLocalityView;
			this.repoLocalityView.DisplayMember = "ValLocalityFull";
			this.repoLocalityView.DropDownRows = 18;
			this.repoLocalityView.Name = "ahw";
			this.repoLocalityView.PopupWidth = 500;
			this.repoLocalityView.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repoLocalityView.ValueMember = "ValLocalityFull";
			// 
			// bsLocalityView
			// 
			this.bsLocalityView.DataMember = "DsCode_StoreLocalityView";
			this.bsLocalityView.DataSource = this.dsCode;
			// 
			// repoNoteMemo
			// 
			this.repoNoteMemo.AcceptsTab = false;
			resources.ApplyResources(this.repoNoteMemo, "ahx");
			this.repoNoteMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.Buttons299"))))});
			this.repoNoteMemo.Name = "ahx";
			this.repoNoteMemo.PopupFormSize = new System.Drawing.Size(600, 200);
			this.repoNoteMemo.ShowIcon = false;
			// 
			// repoDiv1Name
			// 
			resources.ApplyResources(this.repoDiv1Name, "aif");
			this.repoDiv1Name.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.Buttons306")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.ButtonPredefines276"))), resources.GetString("resource.Tag8"), ((int)(resources.GetObject("resource.Width21"))), ((bool)(resources.GetObject("resource.IsLeft10"))), ((bool)(resources.GetObject("resource.Visible21"))), ((bool)(resources.GetObject("resource.Enabled85"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("resource.ImageLocation57"))), global::ImageResources.ReplaceImage(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("resource.ToolTip8"), null, null, ((bool)(resources.GetObject("resource.Shift8")))),
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repoDiv1Name.DropDownRows = 15;
			this.repoDiv1Name.ImmediatePopup = true;
			this.repoDiv1Name.Name = "aif";
			this.repoDiv1Name.PopupSizeable = true;
			this.repoDiv1Name.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// repoDiv2Name
			// 
			resources.ApplyResources(this.repoDiv2Name, "aig");
			this.repoDiv2Name.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.Buttons307")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.ButtonPredefines275"))), resources.GetString("resource.Tag7"), ((int)(resources.GetObject("resource.Width20"))), ((bool)(resources.GetObject("resource.IsLeft9"))), ((bool)(resources.GetObject("resource.Visible20"))), ((bool)(resources.GetObject("resource.Enabled84"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("resource.ImageLocation56"))), global::ImageResources.ReplaceImage(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("resource.ToolTip7"), null, null, ((bool)(resources.GetObject("resource.Shift7")))),
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repoDiv2Name.DropDownRows = 15;
			this.repoDiv2Name.ImmediatePopup = true;
			this.repoDiv2Name.Name = "aig";
			this.repoDiv2Name.PopupSizeable = true;
			this.repoDiv2Name.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			// 
			// repoRemarkMemo
			// 
			this.repoRemarkMemo.AcceptsReturn = false;
			this.repoRemarkMemo.AcceptsTab = false;
			resources.ApplyResources(this.repoRemarkMemo, "ain");
			this.repoRemarkMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.Buttons302"))))});
			this.repoRemarkMemo.Name = "ain";
			this.repoRemarkMemo.PopupFormSize = new System.Drawing.Size(600, 200);
			this.repoRemarkMemo.ShowIcon = false;
			// 
			// listDataSet
			// 
			this.listDataSet.DataSetName = "StoreLocalityDataSet";
			this.listDataSet.EnforceConstraints = false;
			this.listDataSet.Locale = new System.Globalization.CultureInfo("sv-SE");
			this.listDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// rowLocalityFull
			// 
			resources.ApplyResources(this.rowLocalityFull, "ahi");
			this.rowLocalityFull.Properties.Caption = resources.GetString("resource.Caption8");
			this.rowLocalityFull.Properties.FieldName = "ValLocalityFull";
			this.rowLocalityFull.Properties.RowEdit = this.repoListLocality;
			// 
			// rowLocality
			// 
			resources.ApplyResources(this.rowLocality, "ahj");
			this.rowLocality.Properties.Caption = resources.GetString("resource.Caption16");
			this.rowLocality.Properties.FieldName = "ValLocality";
			this.rowLocality.Properties.RowEdit = this.repoLocalityView;
			// 
			// rowDiv1Name
			// 
			resources.ApplyResources(this.rowDiv1Name, "ahk");
			this.rowDiv1Name.Properties.Caption = resources.GetString("resource.Caption18");
			this.rowDiv1Name.Properties.FieldName = "ValDiv1Name";
			this.rowDiv1Name.Properties.RowEdit = this.repoDiv1Name;
			// 
			// rowDiv2Name
			// 
			resources.ApplyResources(this.rowDiv2Name, "ahl");
			this.rowDiv2Name.Properties.Caption = resources.GetString("resource.Caption17");
			this.rowDiv2Name.Properties.FieldName = "ValDiv2Name";
			this.rowDiv2Name.Properties.RowEdit = this.repoDiv2Name;
			// 
			// rowRemark
			// 
			resources.ApplyResources(this.rowRemark, "ahm");
			this.rowRemark.Properties.Caption = resources.GetString("resource.Caption19");
			this.rowRemark.Properties.FieldName = "ValRemark";
			this.rowRemark.Properties.RowEdit = this.repoRemarkMemo;
			// 
			// multiRowAltitude
			// 
			this.multiRowAltitude.Appearance.Options.UseTextOptions = true;
			this.multiRowAltitude.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			resources.ApplyResources(this.multiRowAltitude, "ahs");
			this.multiRowAltitude.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propAltitudeFrom,
            this.propAltitudeTo,
            this.propCountryCode});
			// 
			// multiRowDivisions
			// 
			resources.ApplyResources(this.multiRowDivisions, "aht");
			this.multiRowDivisions.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propDiv1Name,
            this.propDiv2Name,
            this.propCoordOk});
			// 
			// multiRowLatitude
			// 
			this.multiRowLatitude.Appearance.Options.UseTextOptions = true;
			this.multiRowLatitude.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			resources.ApplyResources(this.multiRowLatitude, "ahz");
			this.multiRowLatitude.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propCoordLatDD,
            this.propCoordOrigX});
			// 
			// rowSubArea
			// 
			resources.ApplyResources(this.rowSubArea, "ahn");
			this.rowSubArea.Properties.Caption = resources.GetString("resource.Caption37");
			this.rowSubArea.Properties.FieldName = "ValSubArea";
			// 
			// rowNote
			// 
			resources.ApplyResources(this.rowNote, "aho");
			this.rowNote.Properties.Caption = resources.GetString("resource.Caption34");
			this.rowNote.Properties.FieldName = "ValNote";
			this.rowNote.Properties.RowEdit = this.repoNoteMemo;
			// 
			// multiRowLongitude
			// 
			resources.ApplyResources(this.multiRowLongitude, "ahu");
			this.multiRowLongitude.OptionsRow.AllowFocus = false;
			this.multiRowLongitude.OptionsRow.AllowMove = false;
			this.multiRowLongitude.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propCoordOrigY,
            this.propCoordLongDD});
			// 
			// colTempGroup
			// 
			resources.ApplyResources(this.colTempGroup, "aic");
			this.colTempGroup.FieldName = "TempGroup";
			this.colTempGroup.Name = "aic";
			// 
			// detailDataSet
			// 
			this.detailDataSet.DataSetName = "StoreLocalityDataSet";
			this.detailDataSet.EnforceConstraints = false;
			this.detailDataSet.Locale = new System.Globalization.CultureInfo("sv-SE");
			this.detailDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// bsDetail
			// 
			this.bsDetail.DataMember = "StoreLocalityTable";
			this.bsDetail.DataSource = this.detailDataSet;
			// 
			// bsList
			// 
			this.bsList.DataMember = "StoreLocalityTable";
			this.bsList.DataSource = this.listDataSet;
			// 
			// multiRowGeoDatum
			// 
			resources.ApplyResources(this.multiRowGeoDatum, "aio");
			this.multiRowGeoDatum.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propGeoDatum,
            this.propCoordFormat});
			// 
			// multiRowRemarkNote
			// 
			resources.ApplyResources(this.multiRowRemarkNote, "aip");
			this.multiRowRemarkNote.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propRemark,
            this.propNote});
			// 
			// catDetails
			// 
			this.catDetails.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.multiRowDivisions,
            this.multiRowGeoDatum,
            this.multiRowLatitude,
            this.multiRowRemarkNote,
            this.rowSubArea});
			resources.ApplyResources(this.catDetails, "ais");
			this.catDetails.OptionsRow.AllowMove = false;
			this.catDetails.Properties.Caption = resources.GetString("resource.Caption36");
			// 
			// StockLocalityForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "StockLocalityForm";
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
			((System.ComponentModel.ISupportInitialize)(this.repoInteger)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCountryCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsGeoDatum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCheck)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoMapButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDecimal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoGeoDatum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoCoordFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoListLocality)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsListLocality)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoLocalityView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsLocalityView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoNoteMemo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDiv1Name)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoDiv2Name)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repoRemarkMemo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.detailDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#endregion
	}
}
