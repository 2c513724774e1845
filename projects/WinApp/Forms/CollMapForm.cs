/*
 * Shows the rows of CollMapTable in one grid, either as a card view or as a column grid. The
 * two-item combo `lo` chooses between them. When button 1 on the map-type editor `lf` is pressed,
 * a reusable `GMapViewForm` pops up with a marker at the row's center. The location the user picks
 * is converted to the row's datum and coordinate format and written back into the row. Changing
 * the focused row, or editing its coordinate-format cell, resets the input masks of the latitude
 * and longitude editors `ld` and `lj`. `OnLoad` fills the lookup combos and lines up `lk`'s marker
 * images after the data binding is restored.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using Caltevan.Data.Rules;

namespace WinApp.Forms
{
    public class CollMapForm : BaseGridForm
    {
        #region Handle Events

        /// <summary>
        /// Wires the grid events and the map button. The layout itself comes from
        /// `InitializeComponent`, which must run first because every field used here is created
        /// there.
        /// </summary>
        public CollMapForm()
        {
            InitializeComponent();

            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, this.components);
            
            // Both handlers are attached to the card view only. On a focus change they run in
            // subscription order: `ShowSeekListInfo` first, then the coordinate-format update.
            this.kp.FocusedRowChanged += this.ShowSeekListInfo;
            this.kp.FocusedRowChanged += this.HandleFocusedRowChanged;
            this.kp.CellValueChanged += this.HandleCellValueChanged;
            
            // `lf` is given two buttons in `InitializeComponent`. Only the second (index 1), the
            // one with the image, opens the map; presses on index 0 return at once.
            this.lf.ButtonPressed += delegate(object sender, ButtonPressedEventArgs e)
            {
                if (e.Button.Index != 1) return;

                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // Commits any value still in an open editor, so the row fields read below hold
                    // what the user typed.
                    this.gridControl.MainView.PostEditor();
                    if (CurrentRow() is CollMapTableRow r)
                    {
                        // Runs before `hasCoord` is computed, so the decimal-degree fields are
                        // checked only after `CollMapTableRules.SetCoord` has processed the row.
                        CollMapTableRules.SetCoord(r);
                        // The popup is built once and reused, and rebuilt only if it was disposed.
                        // Its size is set only at creation, 50 pixels smaller each way: an 800×600
                        // form gives 750×550.
                        if (this.mapForm == null || this.mapForm.IsDisposed)
                        {
                            this.mapForm = new GMapViewForm();
                            this.mapForm.Size = this.Size - new Size(50, 50);
                        }
                        // Both decimal-degree values must be present. If either is missing, the
                        // marker goes to 0,0 with the empty-marker text, and the final argument is
                        // `true`. A missing map type is passed as -1 and a missing zoom as 1.
                        bool hasCoord = (Field.HasValue(r.ValCenterLatDD) && Field.HasValue(r.ValCenterLongDD));
                        this.mapForm.SetSingleMarker(
                            hasCoord ? Convert.ToDouble(r.ValCenterLatDD) : 0,
                            hasCoord ? Convert.ToDouble(r.ValCenterLongDD) : 0,
                            hasCoord ? global::WinApp.Forms.Strings.MARKERDRAG : global::WinApp.Forms.Strings.MARKERDRAGEMPTY,
                            UserCredDataSetRules.CollName(StaticDataSet.UserCred),
                            Field.HasValue(r.ValMapType) ? Convert.ToInt32(r.ValMapType) : -1, MarkerType.PinRed,
                            hasCoord ? Convert.ToDouble(r.ValCenterLatDD) : 0,
                            hasCoord ? Convert.ToDouble(r.ValCenterLongDD) : 0,
                            Field.HasValue(r.ValDefaultZoom) ? Convert.ToInt32(r.ValDefaultZoom) : 1,
                            !hasCoord);
                        // A `null` result leaves the row untouched. Otherwise entry 0 is stored as
                        // latitude and entry 1 as longitude.
                        double[] loc = this.mapForm.ShowAsPopup(this, true);

                        if (loc != null)
                        {
                            // A row with no datum or format is converted as WGS84 decimal degrees.
                            // These defaults are then saved into the row further down.
                            GeoDatumType geo = Field.HasValue(r.ValGeoDatum) ? (GeoDatumType)Convert.ToInt32(r.ValGeoDatum) : GeoDatumType.WGS84;
                            CoordFormatType coord = Field.HasValue(r.ValCoordFormat) ? (CoordFormatType)Convert.ToInt32(r.ValCoordFormat) : CoordFormatType.DD;
                            string[] s = GeoCoord.Convert2Coord(loc, geo, coord);
                            // An empty first entry means the conversion gave nothing usable, so
                            // none of the row is changed.
                            if (s[0].Length > 0)
                            {
                                // The open cell editor is closed before the fields are assigned,
                                // so its pending text cannot be posted over the new values
                                // afterwards.
                                this.kp.CloseEditor();
                                r.ValCenterLatDD = loc[0];
                                r.ValCenterLongDD = loc[1];

                                // UTM and MGRS results keep X and Y in entries 2 and 3 and
                                // the prefix in entry 1. Every other format uses entries 0 and 1
                                // and clears the prefix.
                                int iCoordFrom = (coord == CoordFormatType.UTM || coord == CoordFormatType.MGRS) ? 2 : 0;
                                // For UTM, `s[2]` becomes X and `s[3]` becomes Y, with `s[1]` as
                                // the prefix. For decimal degrees, `s[0]` and `s[1]` are used and
                                // the prefix is cleared.
                                r.ValCenterX = s[iCoordFrom];
                                r.ValCenterY = s[iCoordFrom + 1];
                                if (iCoordFrom == 0)
                                    r.ValCoordPrefix = string.Empty;
                                else
                                    r.ValCoordPrefix = s[1];

                                // Map type and zoom are copied from the popup's current state, so
                                // the next time the map opens for this row it starts the same way.
                                r.ValGeoDatum = geo;
                                r.ValCoordFormat = coord;
                                r.ValMapType = this.mapForm.CurrentMapType;
                                r.ValDefaultZoom = this.mapForm.CurrentMapZoom;
                                // Redraws the card view so the new values, and any columns derived
                                // from them, show at once.
                                this.kp.RefreshData();
                            }
                        }
                    }
                }
                catch  { }
                finally { Cursor.Current = Cursors.Default; }
            };

            // Selecting an item in `lo` swaps the grid's main view through `ViewChanged`.
            this.lo.SelectedValueChanged += this.ViewChanged;
        }

        /// <summary>
        /// Lookups are filled here rather than in the constructor because they read `dsCode` after
        /// `RebindBindingSource` has run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Caltevan.Windows.Forms.DataBinding.RebindBindingSource(this.components, this.dsCode);
            this.bsCode.ResetBindings(false);
            
            // The items are cleared first, so loading again does not repeat the map providers. The
            // keys come from the active providers in `MapProviderTable`.
            this.lf.Items.Clear();
            foreach (KeyValuePair<int, string> p in GMapProviderTypes.GetActiveProviders(this.dsCode.MapProviderTable))
                this.lf.Items.Add(new ImageComboBoxItem(p.Value, p.Key));
            Utility.FillEnumComboBox<CoordFormatType, LocalMapAttribute>(this.lh, true);
            Utility.FillEnumComboBox<GeoDatumType>(this.li, true);
            Utility.FillEnumComboBox<AzimuthDistanceType>(this.ll, true);
            Utility.FillEnumComboBox<MarkerType, PublicMarkerAttribute>(this.lg, true);
            // Makes the image at position N in `lk` the image for the marker whose value is N,
            // counting the images this loop adds. With values 0 and 3: the first item adds index 0
            // and sets `cur` to 1. The second item pads indices 1 and 2 with marker 3's image,
            // then adds index 3, leaving `cur` at 4.
            int cur = 0;
            foreach (var item in this.lg.Items)
            {
                int next = (int)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)item).Value;
                Image img = MarkerImage.GetMarker((MarkerType)next);
                // When a value is not above `cur`, no padding is added and the marker's image goes
                // in at index `cur`.
                for (; cur < next; cur++)
                    this.lk.AddImage(img);
                this.lk.AddImage(img);
                cur++;
            }
            
            // Places the panel holding the view selector just left of the expand button.
            this.ln.Left = this.btnExpand.Left - this.ln.Width;
            // `lo` holds exactly two items, so any index other than 0 or 1, including -1 for no
            // selection, is reset to 0, the card view.
            if (this.lo.SelectedIndex < 0 || this.lo.SelectedIndex > 1)
                this.lo.SelectedIndex = 0;

            this.EnableActions = true;
        }

        /// <summary>
        /// 0 means the card view and any other index means the column grid. Setting it raises the
        /// same view switch as choosing in `lo`.
        /// </summary>
        public int ViewType { get { return this.lo.SelectedIndex; } set { this.lo.SelectedIndex = value; } }

        #endregion

        #region Private Methods

        /// <summary>
        /// The column grid is best-fitted each time it is shown because its `ColumnAutoWidth` is
        /// off.
        /// </summary>
        private void ViewChanged(object sender, EventArgs e)
        {
            if (this.lo.SelectedIndex == 0)
            {
                this.gridControl.MainView = this.kp;
            }
            else
            {
                this.gridControl.MainView = this.gridView;
                this.gridView.BestFitColumns();
            }
        }

        /// <summary>
        /// Makes the coordinate masks follow the newly focused row's format; rows of other types
        /// leave the masks as they were.
        /// </summary>
        private void HandleFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (this.CurrentRow() is CollMapTableRow r)
                this.SetCoordFormat(r.ValCoordFormat);
        }

        /// <summary>
        /// Only edits to the coordinate-format column matter. It is matched by comparing
        /// `FieldName` with the table's column name, and the new value is used before it reaches
        /// the row.
        /// </summary>
        private void HandleCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName.Equals(this.dsCode.CollMapTable.ColCoordFormat.ColumnName))
                this.SetCoordFormat(e.Value);
        }
 
        /// <summary>
        /// An absent value, a value that cannot be unboxed as an `int`, or any exception from
        /// `GeoCoord.InputFormat` leaves the mask empty. `lj` is always given `ld`'s mask, so the
        /// latitude and longitude editors share one format.
        /// </summary>
        private void SetCoordFormat(object value)
        {
            if (Field.HasValue(value))
            {
                try
                {
                    this.ld.InputFormat = GeoCoord.InputFormat((CoordFormatType)(int)value);
                }
                catch
                {
                    this.ld.InputFormat = string.Empty;
                }
            }
            else
                this.ld.InputFormat = string.Empty;
            this.lj.InputFormat = this.ld.InputFormat;
        }

        /// <summary>
        /// Carries out the same map-picking steps as the handler attached to `lf` in the
        /// constructor: post, pop up, convert, then write back only if the conversion is not empty.
        /// </summary>
        private void HandleButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 1) return;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.gridControl.MainView.PostEditor();
                if (CurrentRow() is CollMapTableRow r)
                {
                    CollMapTableRules.SetCoord(r);
                    if (this.mapForm == null || this.mapForm.IsDisposed)
                    {
                        this.mapForm = new GMapViewForm();
                        this.mapForm.Size = this.Size - new Size(50, 50);
                    }
                    bool hasCoord = (Field.HasValue(r.ValCenterLatDD) && Field.HasValue(r.ValCenterLongDD));
                    this.mapForm.SetSingleMarker(
                        hasCoord ? Convert.ToDouble(r.ValCenterLatDD) : 0,
                        hasCoord ? Convert.ToDouble(r.ValCenterLongDD) : 0,
                        hasCoord ? global::WinApp.Forms.Strings.MARKERDRAG : global::WinApp.Forms.Strings.MARKERDRAGEMPTY,
                        UserCredDataSetRules.CollName(StaticDataSet.UserCred),
                        Field.HasValue(r.ValMapType) ? Convert.ToInt32(r.ValMapType) : -1, MarkerType.PinRed,
                        hasCoord ? Convert.ToDouble(r.ValCenterLatDD) : 0,
                        hasCoord ? Convert.ToDouble(r.ValCenterLongDD) : 0,
                        Field.HasValue(r.ValDefaultZoom) ? Convert.ToInt32(r.ValDefaultZoom) : 1,
                        !hasCoord);
                    double[] loc = this.mapForm.ShowAsPopup(this, true);

                    if (loc != null)
                    {
                        GeoDatumType geo = Field.HasValue(r.ValGeoDatum) ? (GeoDatumType)Convert.ToInt32(r.ValGeoDatum) : GeoDatumType.WGS84;
                        CoordFormatType coord = Field.HasValue(r.ValCoordFormat) ? (CoordFormatType)Convert.ToInt32(r.ValCoordFormat) : CoordFormatType.DD;
                        string[] s = GeoCoord.Convert2Coord(loc, geo, coord);
                        if (s[0].Length > 0)
                        {
                            this.kp.CloseEditor();
                            r.ValCenterLatDD = loc[0];
                            r.ValCenterLongDD = loc[1];

                            // UTM and MGRS results keep X and Y in entries 2 and 3 and the
                            // prefix in entry 1. Every other format uses entries 0 and 1 and
                            // clears the prefix.
                            int iCoordFrom = (coord == CoordFormatType.UTM || coord == CoordFormatType.MGRS) ? 2 : 0;
                            r.ValCenterX = s[iCoordFrom];
                            r.ValCenterY = s[iCoordFrom + 1];
                            if (iCoordFrom == 0)
                                r.ValCoordPrefix = string.Empty;
                            else
                                r.ValCoordPrefix = s[1];

                            r.ValGeoDatum = geo;
                            r.ValCoordFormat = coord;
                            r.ValMapType = this.mapForm.CurrentMapType;
                            r.ValDefaultZoom = this.mapForm.CurrentMapZoom;
                            this.kp.RefreshData();
                        }
                    }
                }
            }
            catch { }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion Private Methods

        #region Components
        /// <summary>
        /// Created on the first button press and kept between presses. It is not added to
        /// `components`, so `Dispose` releases it separately.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GMapViewForm mapForm;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.RepositoryItemInputEdit ld;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.RepositoryItemInputEdit le;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx lf;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx lg;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx lh;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx li;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit lj;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.Utils.ImageCollection lk;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx ll;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Views.Card.CardView kp;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn kq;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn kr;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn ks;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn kt;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn ku;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn kv;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn kw;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn kx;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn ky;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn kz;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn la;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn lb;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn lc;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn lm;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel ln;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.XtraEditors.ImageComboBoxEditEx lo;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label lp;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn lq;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn lr;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn ls;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn lt;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn lu;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn lv;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn lw;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn lx;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn ly;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn lz;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn ma;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn mb;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn mc;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn md;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn me;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DevExpress.XtraGrid.Columns.GridColumn mf;

        /// <summary>
        /// `mapForm` is disposed on its own here because it is not added to the `components`
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            if (disposing && this.mapForm != null)
            {
                this.mapForm.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Both views share `bsCode`, bound to `CollMapTable`, and the card view starts as the main
        /// view. Latitude and longitude use `ld`, except the grid's longitude column, which uses
        /// `lj`. The degree-minute-second columns are read-only and cannot take focus. The marker
        /// columns use `lg`, whose small images come from `lk`.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollMapForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.ld = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.le = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.lf = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.lg = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.lk = new DevExpress.Utils.ImageCollection(this.components);
            this.lh = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.li = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.lj = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.ll = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.kp = new DevExpress.XtraGrid.Views.Card.CardView();
            this.kq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.la = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ku = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ky = new DevExpress.XtraGrid.Columns.GridColumn();
            this.kz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ln = new Caltevan.Windows.Forms.Panel();
            this.lo = new Caltevan.XtraEditors.ImageComboBoxEditEx();
            this.lp = new System.Windows.Forms.Label();
            this.lq = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ls = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.md = new DevExpress.XtraGrid.Columns.GridColumn();
            this.me = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mf = new DevExpress.XtraGrid.Columns.GridColumn();

            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlMain2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.le)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.li)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kp)).BeginInit();
            this.ln.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lo.Properties)).BeginInit();
            this.SuspendLayout();

            this.gridControl.DataSource = this.bsCode;
            this.gridControl.ExternalRepository = this.persistentRepository;
            this.gridControl.MainView = this.kp;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.kp});
            this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("resgridView.Appearance.Empty.BackColor")));
            this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resgridView.Appearance.Empty.BackColor2")));
            this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resgridView.Appearance.Empty.GradientMode")));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("resgridView.Appearance.GroupRow.BackColor")));
            this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resgridView.Appearance.GroupRow.BackColor2")));
            this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resgridView.Appearance.GroupRow.GradientMode")));
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {this.lq, this.lr, this.mb, this.ma, this.mc, this.ls, this.lt, this.lu, this.lv, this.lw, this.lx, this.mf, this.ly, this.lz, this.md, this.me});
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.bsCode.DataMember = "CollMapTable";
            this.bsCode.DataSource = this.dsCode;

            this.headerPanel1.Controls.Add(this.ln);
            this.headerPanel1.Controls.SetChildIndex(this.btnExpand, 0);
            this.headerPanel1.Controls.SetChildIndex(this.btnCollapse, 0);
            this.headerPanel1.Controls.SetChildIndex(this.ln, 0);

            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ld,
            this.le,
            this.lf,
            this.lg,
            this.lh,
            this.li,
            this.lj,
            this.ll});
            resources.ApplyResources(this.ld, "ld");
            this.ld.InputData = Caltevan.XtraEditors.InputData.All;
            this.ld.Name = "ld";
            resources.ApplyResources(this.le, "le");
            this.le.InputData = Caltevan.XtraEditors.InputData.Int;
            this.le.Name = "le";
            resources.ApplyResources(this.lf, "lf");
            this.lf.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(global::StringResources.GetString(116682366))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lf.Buttons"))), resources.GetString("resEditorButton35"), ((int)(resources.GetObject("resEditorButton36"))), ((bool)(resources.GetObject("resEditorButton37"))), ((bool)(resources.GetObject("resEditorButton38"))), ((bool)(resources.GetObject("resEditorButton39"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("resEditorButton40"))), ((System.Drawing.Image)(global::ImageResources.GetButtonImage())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("resEditorButton45"), null, null, ((bool)(resources.GetObject("resEditorButton47"))))});
            this.lf.DropDownRows = 15;
            this.lf.Name = "lf";
            this.lf.PopupFormSize = new System.Drawing.Size(250, 0);
            this.lf.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            resources.ApplyResources(this.lg, "lg");
            this.lg.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lg.Buttons"))))});
            this.lg.DropDownRows = 15;
            this.lg.Name = "lg";
            this.lg.PopupFormSize = new System.Drawing.Size(250, 0);
            this.lg.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.lg.SmallImages = this.lk;
            resources.ApplyResources(this.lk, "lk");
            this.lk.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("lk.ImageStream")));
            resources.ApplyResources(this.lh, "lh");
            this.lh.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lh.Buttons"))))});
            this.lh.DropDownRows = 10;
            this.lh.Name = "lh";
            this.lh.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            resources.ApplyResources(this.li, "li");
            this.li.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("li.Buttons"))))});
            this.li.DropDownRows = 10;
            this.li.Name = "li";
            this.li.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            resources.ApplyResources(this.lj, "lj");
            this.lj.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lj.Buttons"))), resources.GetString("resEditorButton53"), ((int)(resources.GetObject("resEditorButton54"))), ((bool)(resources.GetObject("resEditorButton55"))), ((bool)(resources.GetObject("resEditorButton56"))), ((bool)(resources.GetObject("resEditorButton57"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("resEditorButton58"))), ((System.Drawing.Image)(global::ImageResources.GetButtonImage())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("resEditorButton63"), null, null, ((bool)(resources.GetObject("resEditorButton65"))))});
            this.lj.InputData = Caltevan.XtraEditors.InputData.All;
            this.lj.Name = "lj";
            resources.ApplyResources(this.ll, "ll");
            this.ll.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ll.Buttons"))))});
            this.ll.Name = "ll";
            this.ll.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.kp.Appearance.EmptySpace.BackColor = ((System.Drawing.Color)(resources.GetObject("reskp.Appearance.EmptySpace.BackColor")));
            this.kp.Appearance.EmptySpace.BackColor2 = ((System.Drawing.Color)(resources.GetObject("reskp.Appearance.EmptySpace.BackColor2")));
            this.kp.Appearance.EmptySpace.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("reskp.Appearance.EmptySpace.GradientMode")));
            this.kp.Appearance.EmptySpace.Options.UseBackColor = true;
            this.kp.Appearance.FieldCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("reskp.Appearance.FieldCaption.BackColor")));
            this.kp.Appearance.FieldCaption.Options.UseBackColor = true;
            this.kp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.kp.CardInterval = 4;
            this.kp.CardWidth = 350;
            this.kp.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {this.kq, this.kr, this.la, this.lb, this.lc, this.ks, this.kt, this.ku, this.kv, this.kw, this.kx, this.lm, this.ky, this.kz});
            this.kp.FocusedCardTopFieldIndex = 0;
            this.kp.GridControl = this.gridControl;
            this.kp.Name = "kp";
            this.kp.OptionsPrint.PrintCardCaption = false;
            this.kp.OptionsView.ShowCardCaption = false;
            this.kp.OptionsView.ShowCardExpandButton = false;
            this.kp.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.kp.OptionsView.ShowQuickCustomizeButton = false;
            this.kp.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.kp.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            resources.ApplyResources(this.kq, "kq");
            this.kq.FieldName = "CollDataNum";
            this.kq.Name = "kq";
            resources.ApplyResources(this.kr, "kr");
            this.kr.FieldName = "Locality";
            this.kr.Name = "kr";
            resources.ApplyResources(this.la, "la");
            this.la.ColumnEdit = this.lh;
            this.la.FieldName = "ValCoordFormat";
            this.la.Name = "la";
            resources.ApplyResources(this.lb, "lb");
            this.lb.ColumnEdit = this.li;
            this.lb.FieldName = "ValGeoDatum";
            this.lb.Name = "lb";
            resources.ApplyResources(this.lc, "lc");
            this.lc.FieldName = "ValGeoDatumOthers";
            this.lc.Name = "lc";
            resources.ApplyResources(this.ks, "ks");
            this.ks.ColumnEdit = this.lf;
            this.ks.FieldName = "ValMapType";
            this.ks.Name = "ks";
            this.kt.AppearanceCell.Options.UseTextOptions = true;
            this.kt.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.kt, "kt");
            this.kt.ColumnEdit = this.ld;
            this.kt.FieldName = "ValCenterLatDD";
            this.kt.Name = "kt";
            this.ku.AppearanceCell.Options.UseTextOptions = true;
            this.ku.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.ku, "ku");
            this.ku.ColumnEdit = this.ld;
            this.ku.FieldName = "ValCenterLongDD";
            this.ku.Name = "ku";
            this.kv.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("kv.AppearanceCell.ForeColor")));
            this.kv.AppearanceCell.Options.HighPriority = true;
            this.kv.AppearanceCell.Options.UseForeColor = true;
            this.kv.AppearanceCell.Options.UseTextOptions = true;
            this.kv.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.kv, "kv");
            this.kv.FieldName = "CenterLatDMS";
            this.kv.Name = "kv";
            this.kv.OptionsColumn.AllowEdit = false;
            this.kv.OptionsColumn.AllowFocus = false;
            this.kv.OptionsColumn.ReadOnly = true;
            this.kw.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("kw.AppearanceCell.ForeColor")));
            this.kw.AppearanceCell.Options.HighPriority = true;
            this.kw.AppearanceCell.Options.UseForeColor = true;
            this.kw.AppearanceCell.Options.UseTextOptions = true;
            this.kw.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.kw, "kw");
            this.kw.FieldName = "CenterLongDMS";
            this.kw.Name = "kw";
            this.kw.OptionsColumn.AllowEdit = false;
            this.kw.OptionsColumn.AllowFocus = false;
            this.kw.OptionsColumn.ReadOnly = true;
            this.kx.AppearanceCell.Options.UseTextOptions = true;
            this.kx.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.kx, "kx");
            this.kx.ColumnEdit = this.le;
            this.kx.FieldName = "ValDefaultZoom";
            this.kx.Name = "kx";
            resources.ApplyResources(this.lm, "lm");
            this.lm.ColumnEdit = this.ll;
            this.lm.FieldName = "ValAzimuthDistance";
            this.lm.Name = "lm";
            resources.ApplyResources(this.ky, "ky");
            this.ky.ColumnEdit = this.lg;
            this.ky.FieldName = "ValMarker";
            this.ky.Name = "ky";
            resources.ApplyResources(this.kz, "kz");
            this.kz.ColumnEdit = this.lg;
            this.kz.FieldName = "ValMarkerDefault";
            this.kz.Name = "kz";
            this.ln.BackColor = System.Drawing.Color.Transparent;
            this.ln.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.ln.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.ln.Controls.Add(this.lo);
            this.ln.Controls.Add(this.lp);
            resources.ApplyResources(this.ln, "ln");
            this.ln.Name = "ln";
            resources.ApplyResources(this.lo, "lo");
            this.lo.Name = "lo";
            this.lo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lo.Properties.Buttons"))))});
            this.lo.Properties.DropDownRows = 2;
            this.lo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("resImageComboBoxItem1"), resources.GetObject("resImageComboBoxItem2"), ((int)(resources.GetObject("resImageComboBoxItem3")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("resImageComboBoxItem4"), resources.GetObject("resImageComboBoxItem5"), ((int)(resources.GetObject("resImageComboBoxItem6"))))});
            resources.ApplyResources(this.lp, "lp");
            this.lp.Name = "lp";
            this.lq.FieldName = "CollDataNum";
            this.lq.Name = "lq";
            resources.ApplyResources(this.lr, "lr");
            this.lr.FieldName = "Locality";
            this.lr.MinWidth = 150;
            this.lr.Name = "lr";
            resources.ApplyResources(this.ls, "ls");
            this.ls.ColumnEdit = this.lf;
            this.ls.FieldName = "ValMapType";
            this.ls.Name = "ls";
            resources.ApplyResources(this.lt, "lt");
            this.lt.ColumnEdit = this.ld;
            this.lt.FieldName = "ValCenterLatDD";
            this.lt.Name = "lt";
            resources.ApplyResources(this.lu, "lu");
            this.lu.ColumnEdit = this.lj;
            this.lu.FieldName = "ValCenterLongDD";
            this.lu.Name = "lu";
            this.lv.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("lv.AppearanceCell.ForeColor")));
            this.lv.AppearanceCell.Options.UseForeColor = true;
            resources.ApplyResources(this.lv, "lv");
            this.lv.FieldName = "CenterLatDMS";
            this.lv.Name = "lv";
            this.lv.OptionsColumn.AllowEdit = false;
            this.lv.OptionsColumn.AllowFocus = false;
            this.lv.OptionsColumn.ReadOnly = true;
            this.lw.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("lw.AppearanceCell.ForeColor")));
            this.lw.AppearanceCell.Options.UseForeColor = true;
            resources.ApplyResources(this.lw, "lw");
            this.lw.FieldName = "CenterLongDMS";
            this.lw.Name = "lw";
            this.lw.OptionsColumn.AllowEdit = false;
            this.lw.OptionsColumn.AllowFocus = false;
            this.lw.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.lx, "lx");
            this.lx.ColumnEdit = this.le;
            this.lx.FieldName = "ValDefaultZoom";
            this.lx.Name = "lx";
            resources.ApplyResources(this.ly, "ly");
            this.ly.ColumnEdit = this.lg;
            this.ly.FieldName = "ValMarker";
            this.ly.Name = "ly";
            resources.ApplyResources(this.lz, "lz");
            this.lz.ColumnEdit = this.lg;
            this.lz.FieldName = "ValMarkerDefault";
            this.lz.Name = "lz";
            resources.ApplyResources(this.ma, "ma");
            this.ma.ColumnEdit = this.li;
            this.ma.FieldName = "ValGeoDatum";
            this.ma.Name = "ma";
            resources.ApplyResources(this.mb, "mb");
            this.mb.ColumnEdit = this.lh;
            this.mb.FieldName = "ValCoordFormat";
            this.mb.Name = "mb";
            resources.ApplyResources(this.mc, "mc");
            this.mc.FieldName = "ValGeoDatumOthers";
            this.mc.Name = "mc";
            this.md.FieldName = "ValCenterXY";
            this.md.Name = global::StringResources.GetString(116682666);
            this.me.FieldName = global::StringResources.GetString(116682714);
            this.me.Name = global::StringResources.GetString(116682699);
            resources.ApplyResources(this.mf, "mf");
            this.mf.ColumnEdit = this.ll;
            this.mf.FieldName = "ValAzimuthDistance";
            this.mf.Name = "mf";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CollMapForm";
            this.Controls.SetChildIndex(this.pnlMain, 0);

            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.le)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.li)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kp)).EndInit();
            this.ln.ResumeLayout(false);
            this.ln.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Components
    }
}
