/*
 * A dialog that works out a destination coordinate from a chosen collection location, an azimuth
 * and a distance. OnLoad loads the location view into the shared dataset, filters it to the user's
 * collection, reads that collection's map settings into tm and sets the input formats. The accept
 * action runs ChangeInput, which reads tg, tf and tk, gets the coordinate from AzimuthDistance,
 * formats it for display, and stores the raw pair in LatLon and a text form in CoordText. Setting
 * CoordText parses such a text back into the three inputs. OK closes with Yes only once both
 * result fields hold values; Cancel and Escape close with No.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
    /// <summary>
    /// Mätplatsinventerare: Azimut-avståndsberäkning
    /// </summary>
    public class CalcCoordForm : BaseForm
    {             
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CalcCoordForm()
        {
            InitializeComponent();

            // Skala knappar i redigeringsrutor
            Utility.ScaleEditorButton(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Lästabell
            cs = StaticDataSet.Code;
            // From here on, cs is the shared StaticDataSet.Code rather than the dataset created in
            // InitializeComponent, so AssignCoordText and ChangeInput both read from the shared
            // one.
            DataBinding.RebindBindingSource(components, cs);
            int nCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // The view is cleared before filling so rows from an earlier load are not kept
            // alongside the new ones.
            cs.CollLocation02View.Clear();
            DataSetRules.FillDataDirect(DbConfig.DbSettings, cs, cs.CollLocation02View, null);
            // The lookup shows only rows of the current user's collection with place kind 1 and a
            // latitude set, so any location picked in tg has a starting coordinate.
            bindingSource.Filter = cs.CollLocation02View.ColCollID.ColumnName + "=" + nCollID + " AND " +
                cs.CollLocation02View.ColPlaceKindType.ColumnName + "=" + 
                1 + " AND " +
                cs.CollLocation02View.ColCoordLatDD + " IS NOT NULL";
            
            // Mätningsdata
            tm = CollMapTableRules.GetCollMapData(cs, nCollID);

            // Ksp azimuth/avstånd
            tr.Text = (tm != null) && tm.ValUseAzimDist.Equals(2) ?
                Strings.LAT_LON : Strings.X_Y;

            // Konfigurera mätdata för koordinater
            ConfigCollMapCoord();

            // För att lagrutorna ska uppdateras bara
            int i = Width + 1;
            // Growing the width by one pixel forces a new layout pass.
            Width = i;
        }

        /// <summary>
        /// Beräknar koordinaterna från vald plats, azimut och avstånd.
        /// </summary>
        private void ChangeInput()
        {
            // Rensa meddelanderutan
            ShowMessage();

            // Rensa ut optionsvariabler här
            m_azDistLatLon = null;
            // The outputs are cleared before any early return, so after a failed or skipped
            // calculation OK stays disabled and LatLon and CoordText are null.
            th.EditValue = null;
            te.EditValue = null;
            m_azimDistText = null;

            // Nya angivna variabler
            if (tm == null)
                return;
            try
            {
                // Azimut ska beräknas från denna
                int nCollLocationID = Convert.ToInt32(tg.EditValue);
                double rAzim = Convert.ToDouble(tf.EditValue);
                double rDist = Convert.ToDouble(tk.EditValue);
                AzimuthDistanceType ad = 
                    (AzimuthDistanceType)(tm != null ? Convert.ToInt32(tm.ValUseAzimDist) : 1);
                int nCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                double[] c = AzimuthDistance.GetDestCoord(
                    nCollLocationID, rAzim, rDist, ad, cs, nCollID);
                // A result of exactly (0, 0) counts as no result and leaves all outputs empty.
                if (c[0] == 0 && c[1] == 0)
                    return;

                // Skriv ut dess koordinater
                GeoDatumType geoDatum = (GeoDatumType)(tm.ValGeoDatum.HasValue() ?
                    Convert.ToInt32(tm.ValGeoDatum) : 1);
                CoordFormatType cft = (CoordFormatType)(tm.ValCoordFormat.HasValue() ? 
                    Convert.ToInt32(tm.ValCoordFormat) : 3);
                string[] s = GeoCoord.Convert2Coord(c, geoDatum, cft);
                // An empty first string means the conversion gave nothing to show.
                if (s[0].Length == 0)
                    return;
                // Every format of CoordFormatType gives its displayed pair at indexes 0 and 1.
                th.EditValue = s[0];
                te.EditValue = s[1];
                // The raw pair is kept only after both display fields have been filled.
                m_azDistLatLon = c;
                m_azimDistText = AzimuthDistance.CreateCoordText(
                    Convert.ToInt32(tg.EditValue), rAzim, rDist, ad);
            }
            catch (Exception x)
            {
                // The catch resets the same four outputs as the start of the method, so a run that
                // fails midway leaves no coordinate behind. The full exception text is shown as
                // the message detail.
                m_azDistLatLon = null;
                th.EditValue = null;
                te.EditValue = null;
                m_azimDistText = null;

                // Meddelande
                Logger.LogError(x);
                ShowMessage(PanelMessageType.Error, Strings.DATAERROR, x.ToString());
            }
        }

        /// <summary>
        /// Avläs latitud, longitud i decimalgrader.
        /// </summary>
        public double[] LatLon
        {
            // Null until a calculation succeeds, and null again after any later one fails.
            get { return m_azDistLatLon; }
        }

        /// <summary>
        /// The getter returns the text from the last successful calculation. The setter does not
        /// change it; it only fills the inputs, and a new accept is needed to rebuild it.
        /// </summary>
        public string CoordText
        {
            get { return m_azimDistText; }
            set { AssignCoordText(value); }
        }

        /// <summary>
        /// Initiera från uttagsdokument etc.
        /// </summary>
        private void AssignCoordText(string s)
        {
            // Null or empty text is ignored and the inputs stay as they are.
            if (String.IsNullOrEmpty(s))
                return;
            try
            {
                int nCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                // From the parsed parts, indexes 1, 2 and 3 are read as location ID, azimuth and
                // distance in invariant format; index 0 is not used here.
                string[] a = AzimuthDistance.ParseCoordText(s, cs, nCollID);
                if (a == null)
                    return;
                tg.EditValue = Convert.ToInt32(a[1],
                    System.Globalization.NumberFormatInfo.InvariantInfo);
                tf.EditValue = Convert.ToDouble(a[2],
                    System.Globalization.NumberFormatInfo.InvariantInfo);
                tk.EditValue = Convert.ToDouble(a[3],
                    System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            catch
            {
                // A failure on any part clears all three inputs, including those already set in
                // this call.
                tg.EditValue = null;
                tf.EditValue = null;
                tk.EditValue = null;
            }
        }
        
        /// <summary>
        /// Ska konfigurera mätdata med displayformat etc.
        /// </summary>
        protected void ConfigCollMapCoord()
        {
            // Hämta data
            int nCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // This local tm is fetched again and hides the field of the same name.
            CollMapTableRow tm =
                CollMapTableRules.GetCollMapData(cs, nCollID);

            // Mätplatskoordinater
            if (tm == null)
                th.Properties.InputFormat = String.Empty;
            else
                th.Properties.InputFormat = GeoCoord.InputFormat(
                    (CoordFormatType)Convert.ToInt32(tm.ValCoordFormat));
            // One format string is shared by both result fields and the LOC and CENTER_LOC lookup
            // columns. When no map data exists, it is empty.
            te.Properties.InputFormat = th.Properties.InputFormat;
            tg.Properties.Columns[Strings.LOC].FormatString = th.Properties.InputFormat;
            tg.Properties.Columns[Strings.CENTER_LOC].FormatString = th.Properties.InputFormat;
        }
       
        #region Event-hantering

        private void OnAcceptAction_Execute(object sender, EventArgs e)
        {
            ChangeInput();
        }

        /// <summary>
        /// Enables accept only when a location is chosen, the azimuth is in 0..360 inclusive and
        /// the distance is at least 0. A missing value becomes -1 and fails the check; for example,
        /// azimuth 360 with distance 0 passes, while 361 does not. A conversion error leaves the
        /// action disabled.
        /// </summary>
        private void OnAcceptAction_Update(object sender, EventArgs e)
        {
            bool enable = false;
            try
            {
                double rAzim = tf.EditValue.HasValue() ?
                        Convert.ToDouble(tf.EditValue, System.Globalization.NumberFormatInfo.InvariantInfo) : -1;
                double rDist = tk.EditValue.HasValue() ?
                        Convert.ToDouble(tk.EditValue, System.Globalization.NumberFormatInfo.InvariantInfo) : -1;
                enable = tg.EditValue.HasValue() && rAzim >= 0 && rAzim <= 360 && rDist >= 0;
            }
            catch (Exception)
            {
            }
            (sender as Caltevan.Windows.Forms.Action).Enabled = enable;
        }

        private void OnOkAction_Execute(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Both result fields are filled only by a successful ChangeInput, so OK depends on that
        /// having run.
        /// </summary>
        private void OnOkAction_Update(object sender, EventArgs e)
        {
            (sender as Caltevan.Windows.Forms.Action).Enabled =
                (th.EditValue.HasValue() && te.EditValue.HasValue());
        }

        private void OnCancelAction_Execute(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        #endregion

        #region Klassfunktioner

        /// <summary>
        /// Kortkommandoresponsen
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
               // Escape closes with No, just like cancel, and returning true marks the key as
               // handled; all other keys go to the base class.
               case Keys.Escape : DialogResult = DialogResult.No; break;
               default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Komprimerat visande av statusmeddelanden.
        /// </summary>
        /// <param name="type">Meddelandetyp</param>
        /// <param name="text">Meddelandetext</param>
        /// <param name="info">Tilläggsinformation</param>
        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            // Messages go to the two labels of the status strip.
            ShowMessage(_lbMsg, _lbType, type, text, info, Strings.SYSTEMERROR);
        }

        /// <summary>
        /// Anger att inga resurser används längre.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private StatusStrip _svSum;   
        /// <summary>
        /// This field is set in OnLoad and read by ChangeInput; when it is null, ChangeInput
        /// returns after clearing the outputs.
        /// </summary>
        private CollMapTableRow tm;
        /// <summary>
        /// Holds the array returned by GetDestCoord, not a copy made here.
        /// </summary>
        private double[] m_azDistLatLon;
        private string m_azimDistText;
        private ToolStripStatusLabel _lbMsg;
        private ToolStripStatusLabel _lbType;
        private Caltevan.Windows.Forms.Panel panelNavigation;
        private LookDynEdit tg;
        private BindingSource bindingSource;
        private Label label12;
        private Button tn;
        private HeaderPanel headerPanel;
        private Label lbFunction;
        /// <summary>
        /// In InitializeComponent this button is bound to okAction, and tn is bound to
        /// cancelAction.
        /// </summary>
        private Button cancelButton;
        private InputEdit te;
        private Label label24;
        private ActionList _actILav;
        private Caltevan.Windows.Forms.Action acceptAction;
        private Caltevan.Windows.Forms.Action okAction;
        private Caltevan.Windows.Forms.Action cancelAction;
        /// <summary>
        /// Replaced in OnLoad by the shared dataset.
        /// </summary>
        private CodeDataSet cs = null;
        private InputEdit tr;
        private CodeDataSetRules cdsr = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
        private Caltevan.Windows.Forms.Panel panel2;
        private InputEdit tk;
        private Label label1;
        private InputEdit th;
        private Label label13;
        private Label label4;
        private InputEdit tf;
        private Button button1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalcCoordForm));
            _svSum = new System.Windows.Forms.StatusStrip();
            _lbMsg = new System.Windows.Forms.ToolStripStatusLabel();
            _lbType = new System.Windows.Forms.ToolStripStatusLabel();
            panelNavigation = new Caltevan.Windows.Forms.Panel();
            tr = new Caltevan.XtraEditors.InputEdit();
            te = new Caltevan.XtraEditors.InputEdit();
            label24 = new System.Windows.Forms.Label();
            th = new Caltevan.XtraEditors.InputEdit();
            tk = new Caltevan.XtraEditors.InputEdit();
            label13 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            tf = new Caltevan.XtraEditors.InputEdit();
            label4 = new System.Windows.Forms.Label();
            button1 = new System.Windows.Forms.Button();
            tg = new Caltevan.XtraEditors.LookDynEdit();
            bindingSource = new System.Windows.Forms.BindingSource(components);
            cs = new Pellavo.Data.Common.CodeDataSet();
            label12 = new System.Windows.Forms.Label();
            tn = new System.Windows.Forms.Button();
            headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
            lbFunction = new System.Windows.Forms.Label();
            cancelButton = new System.Windows.Forms.Button();
            _actILav = new Caltevan.Windows.Forms.ActionList(components);
            acceptAction = new Caltevan.Windows.Forms.Action(components);
            cancelAction = new Caltevan.Windows.Forms.Action(components);
            okAction = new Caltevan.Windows.Forms.Action(components);
            panel2 = new Caltevan.Windows.Forms.Panel();
            _svSum.SuspendLayout();
            panelNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(te.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(th.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cs)).BeginInit();
            headerPanel.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // _svSum
            // 
            _svSum.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            _lbMsg,
            _lbType});
            resources.ApplyResources(_svSum, "_svSum");
            _svSum.Name = "_svSum";
            // 
            // _lbMsg
            // 
            _lbMsg.Name = "_lbMsg";
            resources.ApplyResources(_lbMsg, "_lbMsg");
            _lbMsg.Spring = true;
            // 
            // _lbType
            // 
            resources.ApplyResources(_lbType, "_lbType");
            _lbType.BackColor = System.Drawing.SystemColors.Control;
            _lbType.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            _lbType.Name = "_lbType";
            // 
            // panelNavigation
            // 
            panelNavigation.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            panelNavigation.Controls.Add(tr);
            panelNavigation.Controls.Add(te);
            panelNavigation.Controls.Add(label24);
            panelNavigation.Controls.Add(th);
            panelNavigation.Controls.Add(tk);
            panelNavigation.Controls.Add(label13);
            panelNavigation.Controls.Add(label1);
            panelNavigation.Controls.Add(tf);
            panelNavigation.Controls.Add(label4);
            panelNavigation.Controls.Add(button1);
            panelNavigation.Controls.Add(tg);
            panelNavigation.Controls.Add(label12);
            resources.ApplyResources(panelNavigation, "panelNavigation");
            panelNavigation.Name = "panelNavigation";
            // 
            // tr
            // 
            resources.ApplyResources(tr, "tr");
            tr.Name = "tr";
            tr.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tr.Properties.Appearance.BackColor")));
            tr.Properties.Appearance.Options.UseBackColor = true;
            tr.Properties.Appearance.Options.UseTextOptions = true;
            tr.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tr.Properties.ReadOnly = true;
            tr.TabStop = false;
            // 
            // te
            // 
            resources.ApplyResources(te, "te");
            te.Name = "te";
            te.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("te.Properties.Appearance.BackColor")));
            te.Properties.Appearance.Options.UseBackColor = true;
            te.Properties.InputData = Caltevan.XtraEditors.InputData.Real;
            te.Properties.ReadOnly = true;
            te.TabStop = false;
            // 
            // label24
            // 
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            // 
            // th
            // 
            resources.ApplyResources(th, "th");
            th.Name = "th";
            th.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("th.Properties.Appearance.BackColor")));
            th.Properties.Appearance.Options.UseBackColor = true;
            th.Properties.InputData = Caltevan.XtraEditors.InputData.Real;
            th.Properties.ReadOnly = true;
            th.TabStop = false;
            // 
            // tk
            // 
            resources.ApplyResources(tk, "tk");
            tk.Name = "tk";
            tk.Properties.InputData = Caltevan.XtraEditors.InputData.Real;
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // tf
            // 
            resources.ApplyResources(tf, "tf");
            tf.Name = "tf";
            tf.Properties.InputData = Caltevan.XtraEditors.InputData.Real;
            tf.ShowToolTips = false;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // button1
            // 
            _actILav.SetAction(button1, acceptAction);
            resources.ApplyResources(button1, "button1");
            button1.Name = "button1";
            button1.UseVisualStyleBackColor = true;
            // 
            // tg
            // 
            resources.ApplyResources(tg, "tg");
            tg.Name = "tg";
            tg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("tg.Properties.Buttons"))))});
            tg.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("tg.Properties.Columns"), resources.GetString("tg.Properties.Columns1"), ((int)(resources.GetObject("tg.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("tg.Properties.Columns3"))), resources.GetString("tg.Properties.Columns4"), ((bool)(resources.GetObject("tg.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("tg.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("tg.Properties.Columns7")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("tg.Properties.Columns8"), resources.GetString("tg.Properties.Columns9"), ((int)(resources.GetObject("tg.Properties.Columns10"))), ((DevExpress.Utils.FormatType)(resources.GetObject("tg.Properties.Columns11"))), resources.GetString("tg.Properties.Columns12"), ((bool)(resources.GetObject("tg.Properties.Columns13"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("tg.Properties.Columns14")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("tg.Properties.Columns15"), resources.GetString("tg.Properties.Columns16"), ((int)(resources.GetObject("tg.Properties.Columns17"))), ((DevExpress.Utils.FormatType)(resources.GetObject("tg.Properties.Columns18"))), resources.GetString("tg.Properties.Columns19"), ((bool)(resources.GetObject("tg.Properties.Columns20"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("tg.Properties.Columns21")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("tg.Properties.Columns22"), resources.GetString("tg.Properties.Columns23"), ((int)(resources.GetObject("tg.Properties.Columns24"))), ((DevExpress.Utils.FormatType)(resources.GetObject("tg.Properties.Columns25"))), resources.GetString("tg.Properties.Columns26"), ((bool)(resources.GetObject("tg.Properties.Columns27"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("tg.Properties.Columns28")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("tg.Properties.Columns29"), resources.GetString("tg.Properties.Columns30"), ((int)(resources.GetObject("tg.Properties.Columns31"))), ((DevExpress.Utils.FormatType)(resources.GetObject("tg.Properties.Columns32"))), resources.GetString("tg.Properties.Columns33"), ((bool)(resources.GetObject("tg.Properties.Columns34"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("tg.Properties.Columns35"))))});
            tg.Properties.DataSource = bindingSource;
            tg.Properties.DisplayMember = "LocationName";
            tg.Properties.DropDownRows = 15;
            tg.Properties.NullText = resources.GetString("tg.Properties.NullText");
            tg.Properties.PopupWidth = 500;
            tg.Properties.ValueMember = "CollLocationID";
            // 
            // bindingSource
            // 
            bindingSource.DataMember = "CollLocation02View";
            bindingSource.DataSource = cs;
            // 
            // cs
            // 
            cs.DataSetName = "TheDataSet";
            cs.EnforceConstraints = false;
            cs.Locale = new System.Globalization.CultureInfo("sv-SE");
            cs.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // tn
            // 
            _actILav.SetAction(tn, cancelAction);
            resources.ApplyResources(tn, "tn");
            tn.Name = "tn";
            // 
            // headerPanel
            // 
            headerPanel.BackColor = System.Drawing.SystemColors.Window;
            headerPanel.BackColor2 = System.Drawing.SystemColors.Window;
            headerPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            headerPanel.Controls.Add(lbFunction);
            resources.ApplyResources(headerPanel, "headerPanel");
            headerPanel.Name = "headerPanel";
            // 
            // lbFunction
            // 
            resources.ApplyResources(lbFunction, "lbFunction");
            lbFunction.BackColor = System.Drawing.Color.Transparent;
            lbFunction.Name = "lbFunction";
            // 
            // cancelButton
            // 
            _actILav.SetAction(cancelButton, okAction);
            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.Name = "cancelButton";
            // 
            // _actILav
            // 
            _actILav.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            acceptAction,
            okAction,
            cancelAction});
            _actILav.ImageList = null;
            _actILav.ShowTextOnToolBar = false;
            _actILav.Tag = null;
            // 
            // acceptAction
            // 
            acceptAction.Checked = false;
            acceptAction.Enabled = true;
            resources.ApplyResources(acceptAction, "acceptAction");
            acceptAction.Shortcut = System.Windows.Forms.Shortcut.None;
            acceptAction.Visible = true;
            acceptAction.Execute += new System.EventHandler(OnAcceptAction_Execute);
            acceptAction.Update += new System.EventHandler(OnAcceptAction_Update);
            // 
            // cancelAction
            // 
            cancelAction.Checked = false;
            cancelAction.Enabled = true;
            cancelAction.Hint = null;
            cancelAction.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(cancelAction, "cancelAction");
            cancelAction.Visible = true;
            cancelAction.Execute += new System.EventHandler(OnCancelAction_Execute);
            // 
            // okAction
            // 
            okAction.Checked = false;
            okAction.Enabled = true;
            okAction.Hint = null;
            okAction.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(okAction, "okAction");
            okAction.Visible = true;
            okAction.Execute += new System.EventHandler(OnOkAction_Execute);
            okAction.Update += new System.EventHandler(OnOkAction_Update);
            // 
            // panel2
            // 
            panel2.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            panel2.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            panel2.Controls.Add(panelNavigation);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // CalcCoordForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(panel2);
            Controls.Add(cancelButton);
            Controls.Add(_svSum);
            Controls.Add(tn);
            Controls.Add(headerPanel);
            MaximizeBox = false;
            Name = "CalcCoordForm";
            ShowInTaskbar = false;
            _svSum.ResumeLayout(false);
            _svSum.PerformLayout();
            panelNavigation.ResumeLayout(false);
            panelNavigation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(te.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(th.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cs)).EndInit();
            headerPanel.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
