/*
 * Dialog that chooses how an existing taxon name is treated as a synonym and, where needed, which
 * other taxon it should point to. A caller first passes a name ID to SetTaxonNameId, which loads
 * that name and its taxon and runs the name-in-use check. Until then _taxonId stays 0, so the
 * taxon lookup and OK stay disabled. The selected treatment and the in-use flag drive SetState,
 * which decides whether the lookup is editable or cleared and whether OK is enabled; this is
 * re-run on each Update event of NewTaxonAction. The lookup list is filled on demand from the
 * typed text and excludes the current taxon, and the caller then reads DialogResult, NewTaxonId
 * and SynonymTreatment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

using Aster;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
  public class TaxaSynonymForm : BaseForm
  {
    /// <summary>
    /// Taxon of the loaded name; 0 means no name is loaded, which makes NewTaxonTreatment return
    /// -1.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _taxonId = 0;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IContainer components = null;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private HeaderPanel pnlHeader;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Label nameTitle;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Caltevan.Windows.Forms.Panel pnlContainer;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Label synonymLabel;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Label synonymTreatment;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Button cancelButton;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Button okButton;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private TaxonSeekDataSet taxonSeekDataSet;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DevExpress.XtraEditors.TextEdit tbOldTaxonName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private LookDynEdit leTaxonName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ActionList actionList;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Caltevan.Windows.Forms.Action NewTaxonAction;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Pellavo.Data.Rules.TaxonDataSetRules taxonDataSetRules = new Pellavo.Data.Rules.TaxonDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private System.Windows.Forms.BindingSource _nameSource;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private StatusStrip statusStrip;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ToolStripStatusLabel tsslStatus;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ToolStripStatusLabel toolStripStatusLabel1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Caltevan.Windows.Forms.Panel pnlTreatment;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private RadioGroup rgTreatment;

    /// <summary>
    /// Holds the IsTaxonNameInUse result from FetchTaxonName; it starts true and stays true when
    /// the lookup finds no row, and SetState treats true as blocking the treatment 1 and 2 paths.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool newTaxonIsOkay = true;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Caltevan.Windows.Forms.Panel pnlSynonym;

    // ========================================================================
    /// <summary>
    /// TaxaSynonymForm : Constructor
    /// </summary>
    public TaxaSynonymForm()
    {
      InitializeComponent();

      Utility.ScaleEditorButton(this);
      Utility.ScaleEditorButton(this, components);

      this.nameTitle.Text =
        this.nameTitle.Text.Replace(Strings.OLD, Strings.NEW);

      // The lookup starts with no rows; its table is filled only through this handler, from what
      // the user types.
      this.leTaxonName.Properties.FillLookUpTable += GridLookCodes_FillLookUpTable;
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Changing the width by one pixel after loading raises a resize and a fresh layout pass.
      this.Width = this.Width + 1;
    }

    #region Event Handlers
    private void ButtonOkay_Click(Object sender, EventArgs e)
    {
      // OK and Cancel return Yes and No, which leaves DialogResult.Cancel to mean that Escape was
      // pressed.
      this.DialogResult = DialogResult.Yes;
    }

    private void ButtonCancel_Click(Object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.No;
    }
    #endregion

    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Escape is handled only when the form was shown modally; otherwise the key goes on to
      // normal processing.
      if (keyData == Keys.Escape && this.Modal)
      {
        this.DialogResult = DialogResult.Cancel;
        return true;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    // ---- SetTaxonNameId -----------------------------------------------------
    public void SetTaxonNameId(int nameId)
    {
      // Call this before the form is shown; without it the treatment is -1 and the lookup and OK
      // stay disabled.
      FetchTaxonName(nameId);
    }

    // ---- NewTaxonId ---------------------------------------------------------
    public int NewTaxonId
    {
      get
      {
        // Returns 0 when nothing is chosen, otherwise the lookup's ValueMember, ValTaxonID.
        return !Field.HasValue(this.leTaxonName.EditValue)
          ? 0 : Convert.ToInt32(this.leTaxonName.EditValue);
      }
    }

    // ---- SynonymTreatment ---------------------------------------------------
    public int SynonymTreatment
    {
      get
      {
        return NewTaxonTreatment();
      }
    }

    // ---- FetchTaxonName -----------------------------------------------------
    private void FetchTaxonName(int nameId)
    {
      // Reset first, so a failed or empty lookup leaves no values from an earlier name.
      this._taxonId = 0;
      this.newTaxonIsOkay = true;

      try
      {
        Pellavo.Data.Common.TaxonName01ViewRow taxRow = this.taxonSeekDataSet.TaxonName01View.NewRow();
        // LookupData fills taxRow from the row whose key is nameId and returns false when no row
        // is found.
        if (Caltevan.Data.Rules.DataTableRules.LookupData(
              Pellavo.Data.Rules.DbConfig.DbSettings,
              this.taxonSeekDataSet.TaxonName01View, new object[] { nameId }, taxRow))
        {
          this.tbOldTaxonName.EditValue = taxRow.ValTaxonName;
          this._taxonId = Convert.ToInt32(taxRow.ValTaxonID);
          this.newTaxonIsOkay = this.taxonDataSetRules.IsTaxonNameInUse(
            taxRow.ValTaxonName, taxRow.ValTaxonName, taxRow.ValNameID, 0);
        }
        // The table is emptied so the row used for the lookup is never offered as a choice, and
        // the filter then hides the current taxon, e.g. taxon 42 gives "<taxon ID column> <> 42".
        this.taxonSeekDataSet.TaxonName01View.Clear();
        this._nameSource.Filter =
          $"{this.taxonSeekDataSet.TaxonName01View.ColTaxonID} <> {this._taxonId}";
      }
      catch (Exception ex)
      {
        Logger.LogError(ex);
        ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
      }
      finally
      {
        // This runs after errors too, so the controls always match the state after the reset.
        SetState(NewTaxonTreatment());
      }
    }

    // ---- NewTaxonAction_Update ----------------------------------------------
    private void NewTaxonAction_Update(object sender, EventArgs e)
    {
      SetState(NewTaxonTreatment());
    }

    // ---- SetState -----------------------------------------------------------
    void SetState(int treatment)
    {
      // Case 0 keeps the chosen taxon editable; case 1 clears and locks it; case 2 does either
      // one, depending on the in-use flag; -1 and any other value lock everything.
      switch (treatment)
      {
        case 0:
          SetState(true, false);
          this.okButton.Enabled = Field.HasValue(this.leTaxonName.EditValue);
          ShowMessage();
          break;
        case 1:
          SetState(false, true);
          // In case 1 OK needs no taxon; only the in-use flag must be false.
          this.okButton.Enabled = !this.newTaxonIsOkay;
          if (!this.newTaxonIsOkay)
            ShowMessage();
          else
            ShowMessage(PanelMessageType.Info, Strings.TAXONNAMEINUSE);
          break;
        case 2:
          // With the flag false the lookup stays editable and keeps its value; with it true the
          // lookup is cleared and locked, and OK stays off.
          SetState(!this.newTaxonIsOkay, this.newTaxonIsOkay);
          this.okButton.Enabled = Field.HasValue(this.leTaxonName.EditValue)
            && !this.newTaxonIsOkay;
          if (!this.newTaxonIsOkay)
            ShowMessage();
          else
            ShowMessage(PanelMessageType.Info, Strings.TAXONNAMEINUSE);
          break;
        default:
          SetState(false, true);
          this.okButton.Enabled = false;
          ShowMessage();
          break;
      }
    }

    // ---- SetState -----------------------------------------------------------
    private void SetState(bool edit, bool reset)
    {
      // Clearing EditValue also makes NewTaxonId return 0.
      if (reset)
        this.leTaxonName.EditValue = null;
      if (edit)
      {
        this.leTaxonName.Properties.Appearance.BackColor = SystemColors.Window;
        this.leTaxonName.Enabled = true;
      }
      else
      {
        this.leTaxonName.Properties.Appearance.BackColor = SystemColors.Control;
        this.leTaxonName.Enabled = false;
      }
    }

    // ---- NewTaxonTreatment --------------------------------------------------
    private int NewTaxonTreatment()
    {
      // Example: _taxonId 17 and radio value 2 give 2; _taxonId 0 or no radio selection gives -1.
      return
        this._taxonId > 0 && Field.HasValue(this.rgTreatment.EditValue)
        ? Convert.ToInt32(this.rgTreatment.EditValue) : -1;
    }

    // ---- GridLookCodes_FillLookUpTable --------------------------------------
    private void GridLookCodes_FillLookUpTable(Object sender, FillLookUpTableEventArgs e)
    {
      // The cursor is restored in the outer finally, even if the seek throws.
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

      try
      {
        int collId = Pellavo.Data.Rules.UserCredDataSetRules.CollID(
                                  Pellavo.Data.Rules.StaticDataSet.UserCred);
        // Old results are cleared, so the popup shows only rows matching the current text.
        this.taxonSeekDataSet.TaxonName01View.Clear();
        Pellavo.Data.Common.TaxonName01ViewRow taxRow
                       = this.taxonSeekDataSet.TaxonName01View.NewRow();

        // Only the first word is searched, and a leading "?" becomes "_"; e.g. "?arex nigra" gives
        // "_arex" before LikeValue builds the pattern.
        string taxonName = e.DisplayValue.ToString().FirstWord();
        if (taxonName.StartsWith("?", StringComparison.CurrentCulture))
          taxonName = "_" + taxonName.Substring(1);
        taxRow.ValTaxonName = Field.LikeValue(taxonName);
        // The template row carries the seek criteria: the name pattern and name status 0.
        taxRow.ValNameStatus = 0;

        // The table is restricted to the taxon group of the user's collection for this seek only.
        DataTableRules.SetTableAuth(
          taxRow.Table,
          Pellavo.Data.Rules.CollectionTableRules.GetTaxGroup(
            Pellavo.Data.Rules.DbConfig.DbSettings,
            Pellavo.Data.Rules.StaticDataSet.Code.CollectionTable,
            collId));

        try
        {
          DataSetRules.SeekDataDirect(
            Pellavo.Data.Rules.DbConfig.DbSettings, this.taxonSeekDataSet, taxRow, null);
        }
        finally
        {
          // The restriction is cleared in finally, so later queries on this table do not carry it
          // even if the seek fails.
          DataTableRules.SetTableAuth(taxRow.Table, String.Empty);
        }
      }
      catch (Exception ex)
      {
        // Errors are only logged, with no message, so the user just sees an empty list.
        Logger.LogError(ex);
      }
      finally
      {
        System.Windows.Forms.Cursor.Current = Cursors.Default;
      }
    }

    // ---- ShowMessage --------------------------------------------------------
    public override void ShowMessage(
      PanelMessageType type, string text, string info)
    {
      // Every message goes to the two status-strip labels, and SYSTEMERROR is passed as the
      // fallback text.
      base.ShowMessage(tsslStatus, toolStripStatusLabel1, type, text, info, Strings.SYSTEMERROR);
    }

    // ---- Dispose ------------------------------------------------------------
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxaSynonymForm));
      this.pnlHeader = new Caltevan.Windows.Forms.HeaderPanel();
      this.nameTitle = new System.Windows.Forms.Label();
      this.cancelButton = new System.Windows.Forms.Button();
      this.okButton = new System.Windows.Forms.Button();
      this.pnlContainer = new Caltevan.Windows.Forms.Panel();
      this.rgTreatment = new DevExpress.XtraEditors.RadioGroup();
      this.tbOldTaxonName = new DevExpress.XtraEditors.TextEdit();
      this.synonymTreatment = new System.Windows.Forms.Label();
      this.leTaxonName = new Caltevan.XtraEditors.LookDynEdit();
      this._nameSource = new System.Windows.Forms.BindingSource(this.components);
      this.taxonSeekDataSet = new Pellavo.Data.Common.TaxonSeekDataSet();
      this.synonymLabel = new System.Windows.Forms.Label();
      this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
      this.NewTaxonAction = new Caltevan.Windows.Forms.Action(this.components);
      this.statusStrip = new System.Windows.Forms.StatusStrip();
      this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.pnlTreatment = new Caltevan.Windows.Forms.Panel();
      this.pnlSynonym = new Caltevan.Windows.Forms.Panel();
      this.pnlHeader.SuspendLayout();
      this.pnlContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.rgTreatment.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbOldTaxonName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.leTaxonName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._nameSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.taxonSeekDataSet)).BeginInit();
      this.statusStrip.SuspendLayout();
      this.pnlTreatment.SuspendLayout();
      this.pnlSynonym.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlHeader
      // 
      this.pnlHeader.BackColor = System.Drawing.SystemColors.Window;
      this.pnlHeader.BackColor2 = System.Drawing.SystemColors.Window;
      this.pnlHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.pnlHeader.Controls.Add(this.nameTitle);
      resources.ApplyResources(this.pnlHeader, "pnlHeader");
      this.pnlHeader.Name = "pnlHeader";
      // 
      // nameTitle
      // 
      this.nameTitle.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.nameTitle, "nameTitle");
      this.nameTitle.Name = "nameTitle";
      // 
      // cancelButton
      // 
      resources.ApplyResources(this.cancelButton, "cancelButton");
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Click += new System.EventHandler(this.ButtonCancel_Click);
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.Name = "okButton";
      this.okButton.Click += new System.EventHandler(this.ButtonOkay_Click);
      // 
      // pnlContainer
      // 
      this.pnlContainer.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.pnlContainer.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.pnlContainer.Controls.Add(this.rgTreatment);
      this.pnlContainer.Controls.Add(this.tbOldTaxonName);
      this.pnlContainer.Controls.Add(this.synonymTreatment);
      resources.ApplyResources(this.pnlContainer, "pnlContainer");
      this.pnlContainer.Name = "pnlContainer";
      // 
      // rgTreatment
      // 
      resources.ApplyResources(this.rgTreatment, "rgTreatment");
      this.rgTreatment.Name = "rgTreatment";
      this.rgTreatment.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rgTreatment.Properties.Appearance.BackColor")));
      this.rgTreatment.Properties.Appearance.Options.UseBackColor = true;
      this.rgTreatment.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.rgTreatment.Properties.Columns = 1;
      this.rgTreatment.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rgTreatment.Properties.Items"))), resources.GetString("rgTreatment.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rgTreatment.Properties.Items2"))), resources.GetString("rgTreatment.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rgTreatment.Properties.Items4"))), resources.GetString("rgTreatment.Properties.Items5"))});
      // 
      // tbOldTaxonName
      // 
      resources.ApplyResources(this.tbOldTaxonName, "tbOldTaxonName");
      this.tbOldTaxonName.Name = "tbOldTaxonName";
      this.tbOldTaxonName.Properties.AllowFocused = false;
      this.tbOldTaxonName.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tbOldTaxonName.Properties.Appearance.BackColor")));
      this.tbOldTaxonName.Properties.Appearance.Options.UseBackColor = true;
      this.tbOldTaxonName.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("tbOldTaxonName.Properties.AppearanceDisabled.BackColor")));
      this.tbOldTaxonName.Properties.AppearanceDisabled.Options.UseBackColor = true;
      this.tbOldTaxonName.Properties.ReadOnly = true;
      this.tbOldTaxonName.TabStop = false;
      // 
      // synonymTreatment
      // 
      resources.ApplyResources(this.synonymTreatment, "synonymTreatment");
      this.synonymTreatment.Name = "synonymTreatment";
      // 
      // leTaxonName
      // 
      resources.ApplyResources(this.leTaxonName, "leTaxonName");
      this.leTaxonName.Name = "leTaxonName";
      this.leTaxonName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("BtnTaxonSelect.Buttons"))))});
      this.leTaxonName.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(((string)(resources.GetObject("LeTaxonSelect.Properties.Columns"))), ((string)(resources.GetObject("LeTaxonSelect.Properties.Columns1"))), ((int)(resources.GetObject("LeTaxonSelect.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("LeTaxonSelect.Properties.Columns3"))), ((string)(resources.GetObject("LeTaxonSelect.Properties.Columns4"))), ((bool)(resources.GetObject("LeTaxonSelect.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("LeTaxonSelect.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("LeTaxonSelect.Properties.Columns7"))))});
      this.leTaxonName.Properties.DataSource = this._nameSource;
      this.leTaxonName.Properties.DisplayMember = "ValTaxonName";
      this.leTaxonName.Properties.DropDownRows = 16;
      this.leTaxonName.Properties.FilterModeEx = Caltevan.XtraEditors.FilterModeEx.TaxonName;
      this.leTaxonName.Properties.ImmediatePopup = true;
      this.leTaxonName.Properties.NullText = ((string)(resources.GetObject("LeTaxonSelect.Properties.NullText")));
      this.leTaxonName.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
      this.leTaxonName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
      this.leTaxonName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      this.leTaxonName.Properties.ValueMember = "ValTaxonID";
      // 
      // _nameSource
      // 
      this._nameSource.DataMember = "TaxonName01View";
      this._nameSource.DataSource = this.taxonSeekDataSet;
      // 
      // taxonSeekDataSet
      // 
      this.taxonSeekDataSet.DataSetName = "TaxonSeekDataSet";
      this.taxonSeekDataSet.EnforceConstraints = false;
      this.taxonSeekDataSet.Locale = new System.Globalization.CultureInfo("en-GB");
      this.taxonSeekDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // synonymLabel
      // 
      resources.ApplyResources(this.synonymLabel, "synonymLabel");
      this.synonymLabel.Name = "synonymLabel";
      // 
      // actionList
      // 
      this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.NewTaxonAction});
      this.actionList.ImageList = null;
      this.actionList.ShowTextOnToolBar = false;
      this.actionList.Tag = null;
      // 
      // NewTaxonAction
      // 
      this.NewTaxonAction.Checked = false;
      this.NewTaxonAction.Enabled = true;
      this.NewTaxonAction.Hint = null;
      this.NewTaxonAction.Shortcut = System.Windows.Forms.Shortcut.None;
      resources.ApplyResources(this.NewTaxonAction, "NewTaxonAction");
      this.NewTaxonAction.Visible = true;
      this.NewTaxonAction.Update += new System.EventHandler(this.NewTaxonAction_Update);
      // 
      // statusStrip
      // 
      this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus,
            this.toolStripStatusLabel1});
      resources.ApplyResources(this.statusStrip, "statusStrip");
      this.statusStrip.Name = "statusStrip";
      // 
      // tsslStatus
      // 
      this.tsslStatus.Name = "tsslStatus";
      resources.ApplyResources(this.tsslStatus, "tsslStatus");
      this.tsslStatus.Spring = true;
      // 
      // toolStripStatusLabel1
      // 
      resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
      this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
      this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      // 
      // pnlTreatment
      // 
      this.pnlTreatment.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.pnlTreatment.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.pnlTreatment.Controls.Add(this.pnlSynonym);
      this.pnlTreatment.Controls.Add(this.pnlContainer);
      resources.ApplyResources(this.pnlTreatment, "pnlTreatment");
      this.pnlTreatment.Name = "pnlTreatment";
      // 
      // pnlSynonym
      // 
      this.pnlSynonym.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.pnlSynonym.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.pnlSynonym.Controls.Add(this.leTaxonName);
      this.pnlSynonym.Controls.Add(this.synonymLabel);
      resources.ApplyResources(this.pnlSynonym, "pnlSynonym");
      this.pnlSynonym.Name = "pnlSynonym";
      // 
      // TaxaSynonymForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.pnlTreatment);
      this.Controls.Add(this.statusStrip);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.pnlHeader);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TaxaSynonymForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.pnlHeader.ResumeLayout(false);
      this.pnlContainer.ResumeLayout(false);
      this.pnlContainer.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.rgTreatment.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbOldTaxonName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.leTaxonName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._nameSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.taxonSeekDataSet)).EndInit();
      this.statusStrip.ResumeLayout(false);
      this.statusStrip.PerformLayout();
      this.pnlTreatment.ResumeLayout(false);
      this.pnlSynonym.ResumeLayout(false);
      this.pnlSynonym.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

  }
}
