/*
 * Confirms the deletion of one project and collects how its references should be handled.
 * SetItemId looks the project up, asks m_rules whether it can be deleted, shows its code and name,
 * and stores the outcome in m_canDelete and m_fkError. EnableDeleteCoupling turns that stored
 * state into enabled controls and header colours. The refresh action's Update event calls it
 * again, so Continue follows the user's later choices. After Continue or Cancel, the caller reads
 * NewId and ClearReferences.
 */
namespace WinApp.Forms
{
  using System;
  using System.Data;
  using System.Drawing;
  using System.Windows.Forms;
  using Caltevan.Data.Rules;
  using Caltevan.Common;
  using Caltevan.Windows.Forms;
  using Caltevan.XtraEditors;
  using Pellavo.Data.Common;
  using Pellavo.Data.Rules;

  /// <summary>
  /// Form for verifying project delete.
  /// </summary>
  public class ProjectDeleteForm : BaseForm
  {
    //*** Fields ********************************************************

    private ProjectDataSetRules m_rules = new ProjectDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
    /// <summary>
    /// Set only by SetItemId and read on every EnableDeleteCoupling call. It stays 0 when the
    /// lookup fails or throws, which keeps Continue disabled.
    /// </summary>
    private int m_canDelete = 0;  // 0=None, 1=Yes, 2=No
    /// <summary>
    /// Filled through the ref argument of CanDeleteData. In state 2 it decides whether the
    /// clear-references checkbox can be used.
    /// </summary>
    private bool m_fkError = false;

    private System.ComponentModel.IContainer components;
    private Caltevan.Windows.Forms.HeaderPanel m_headerPanel;
    private System.Windows.Forms.Label m_lblHeaderText;
    private Caltevan.Windows.Forms.Panel m_borderPanel;
    private System.Windows.Forms.Label m_lblNew;
    private System.Windows.Forms.Label m_lblCurrent;
    private System.Windows.Forms.Button m_btnCancel;
    private System.Windows.Forms.Button m_btnContinue;
    private DevExpress.XtraEditors.MemoEdit m_meCurrent;
    private System.Windows.Forms.Label m_lblStateNo;
    private System.Windows.Forms.Label m_lblStateYes;
    private Caltevan.XtraEditors.LookDynEdit m_lkpeNew;
    private Caltevan.Windows.Forms.ActionList m_actionList;
    private Caltevan.Windows.Forms.Action m_actRefresh;
    private Pellavo.Data.Common.ProjectDataSet m_dataSet;
    private System.Windows.Forms.BindingSource m_bsProject;
    private System.Windows.Forms.StatusStrip m_statusStrip;
    private System.Windows.Forms.ToolStripStatusLabel m_statusLabelMessage;
    private System.Windows.Forms.ToolStripStatusLabel m_statusLabelState;
    private DevExpress.XtraEditors.CheckEdit m_ceClearRef;
    private Caltevan.Windows.Forms.Panel m_pnlMain;


    //*** Constructors **************************************************

    public ProjectDeleteForm()
    : base()
    {
      InitializeComponent();

      Utility.ScaleEditorButton(this);

      // Both state labels are rewritten once here. EnableDeleteCoupling later copies their text
      // into the header label.
      m_lblStateNo.Text = m_lblStateNo.Text.Replace(Strings.STARTSIGN, Strings.ENDSIGN);
      m_lblStateYes.Text = m_lblStateYes.Text.Replace(Strings.STARTSIGN, Strings.ENDSIGN);
      // When the edit value is an int id, the row is read into a detached new row and shown as
      // "code  name". Otherwise the default display text is kept.
      m_lkpeNew.Properties.CustomDisplayText += delegate(object s, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
      {
        if (Field.HasValue(e.Value) &&
          e.Value.GetType() == typeof(int))
        {
          ProjectTableRow row = m_dataSet.ProjectTable.NewRow();

          if (DataTableRules.LookupData(DbConfig.DbSettings, m_dataSet.ProjectTable, e.Value, row) &&
            Field.HasValue(row.ValProjectCode))
          {
            e.DisplayText = Field.ToString(row.ValProjectCode) + "  " + Field.ToString(row.ValProjectName);
          }
        }
      };

      // The lookup's rows are loaded on demand as the user types, not when the form opens.
      m_lkpeNew.Properties.FillLookUpTable += new FillLookUpTableEventHandler(this.OnFillLookUpTable);
    }

    //*** "Destructors" *************************************************

    protected override void Dispose(bool disposing)
    {
      if (disposing &&
        components != null)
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
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectDeleteForm));
      this.m_headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
      this.m_lblHeaderText = new System.Windows.Forms.Label();
      this.m_btnCancel = new System.Windows.Forms.Button();
      this.m_btnContinue = new System.Windows.Forms.Button();
      this.m_borderPanel = new Caltevan.Windows.Forms.Panel();
      this.m_ceClearRef = new DevExpress.XtraEditors.CheckEdit();
      this.m_lkpeNew = new Caltevan.XtraEditors.LookDynEdit();
      this.m_bsProject = new System.Windows.Forms.BindingSource(this.components);
      this.m_dataSet = new Pellavo.Data.Common.ProjectDataSet();
      this.m_lblNew = new System.Windows.Forms.Label();
      this.m_meCurrent = new DevExpress.XtraEditors.MemoEdit();
      this.m_lblCurrent = new System.Windows.Forms.Label();
      this.m_lblStateNo = new System.Windows.Forms.Label();
      this.m_lblStateYes = new System.Windows.Forms.Label();
      this.m_actionList = new Caltevan.Windows.Forms.ActionList(this.components);
      this.m_actRefresh = new Caltevan.Windows.Forms.Action(this.components);
      this.m_statusStrip = new System.Windows.Forms.StatusStrip();
      this.m_statusLabelMessage = new System.Windows.Forms.ToolStripStatusLabel();
      this.m_statusLabelState = new System.Windows.Forms.ToolStripStatusLabel();
      this.m_pnlMain = new Caltevan.Windows.Forms.Panel();
      this.m_headerPanel.SuspendLayout();
      this.m_borderPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_ceClearRef.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_lkpeNew.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_bsProject)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_dataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_meCurrent.Properties)).BeginInit();
      this.m_statusStrip.SuspendLayout();
      this.m_pnlMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_headerPanel
      // 
      this.m_headerPanel.BackColor = System.Drawing.SystemColors.Window;
      this.m_headerPanel.BackColor2 = System.Drawing.SystemColors.Window;
      this.m_headerPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.m_headerPanel.Controls.Add(this.m_lblHeaderText);
      resources.ApplyResources(this.m_headerPanel, "m_headerPanel");
      this.m_headerPanel.Name = "m_headerPanel";
      // 
      // m_lblHeaderText
      // 
      resources.ApplyResources(this.m_lblHeaderText, "m_lblHeaderText");
      this.m_lblHeaderText.BackColor = System.Drawing.Color.Transparent;
      this.m_lblHeaderText.Name = "m_lblHeaderText";
      // 
      // m_btnCancel
      // 
      resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.Click += new System.EventHandler(this.OnCancelClick);
      // 
      // m_btnContinue
      // 
      resources.ApplyResources(this.m_btnContinue, "m_btnContinue");
      this.m_btnContinue.Name = "m_btnContinue";
      this.m_btnContinue.Click += new System.EventHandler(this.OnContinueClick);
      // 
      // m_borderPanel
      // 
      this.m_borderPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.m_borderPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.m_borderPanel.Controls.Add(this.m_ceClearRef);
      this.m_borderPanel.Controls.Add(this.m_lkpeNew);
      this.m_borderPanel.Controls.Add(this.m_lblNew);
      this.m_borderPanel.Controls.Add(this.m_meCurrent);
      this.m_borderPanel.Controls.Add(this.m_lblCurrent);
      resources.ApplyResources(this.m_borderPanel, "m_borderPanel");
      this.m_borderPanel.Name = "m_borderPanel";
      // 
      // m_ceClearRef
      // 
      resources.ApplyResources(this.m_ceClearRef, "m_ceClearRef");
      this.m_ceClearRef.Name = "m_ceClearRef";
      this.m_ceClearRef.Properties.Caption = resources.GetString("m_ceClearRef.Properties.Caption");
      // 
      // m_lkpeNew
      // 
      resources.ApplyResources(this.m_lkpeNew, "m_lkpeNew");
      this.m_lkpeNew.Name = "m_lkpeNew";
      this.m_lkpeNew.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_lkpeNew.Properties.Buttons"))))});
      this.m_lkpeNew.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_lkpeNew.Properties.Columns"), resources.GetString("m_lkpeNew.Properties.Columns1"), ((int)(resources.GetObject("m_lkpeNew.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_lkpeNew.Properties.Columns3"))), resources.GetString("m_lkpeNew.Properties.Columns4"), ((bool)(resources.GetObject("m_lkpeNew.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_lkpeNew.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("m_lkpeNew.Properties.Columns7")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("m_lkpeNew.Properties.Columns8"), resources.GetString("m_lkpeNew.Properties.Columns9"), ((int)(resources.GetObject("m_lkpeNew.Properties.Columns10"))), ((DevExpress.Utils.FormatType)(resources.GetObject("m_lkpeNew.Properties.Columns11"))), resources.GetString("m_lkpeNew.Properties.Columns12"), ((bool)(resources.GetObject("m_lkpeNew.Properties.Columns13"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("m_lkpeNew.Properties.Columns14"))))});
      this.m_lkpeNew.Properties.DataSource = this.m_bsProject;
      this.m_lkpeNew.Properties.DisplayMember = "ValProjectCode";
      this.m_lkpeNew.Properties.DropDownRows = 18;
      this.m_lkpeNew.Properties.NullText = resources.GetString("m_lkpeNew.Properties.NullText");
      this.m_lkpeNew.Properties.PopupWidth = 300;
      this.m_lkpeNew.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
      this.m_lkpeNew.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      this.m_lkpeNew.Properties.ValueMember = "ProjectID";
      // 
      // m_bsProject
      // 
      this.m_bsProject.DataMember = "ProjectTable";
      this.m_bsProject.DataSource = this.m_dataSet;
      // 
      // m_dataSet
      // 
      this.m_dataSet.DataSetName = "ProjectDataSet";
      this.m_dataSet.EnforceConstraints = false;
      this.m_dataSet.Locale = new System.Globalization.CultureInfo("");
      this.m_dataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // m_lblNew
      // 
      resources.ApplyResources(this.m_lblNew, "m_lblNew");
      this.m_lblNew.Name = "m_lblNew";
      // 
      // m_meCurrent
      // 
      resources.ApplyResources(this.m_meCurrent, "m_meCurrent");
      this.m_meCurrent.Name = "m_meCurrent";
      this.m_meCurrent.Properties.AllowFocused = false;
      this.m_meCurrent.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("m_meCurrent.Properties.Appearance.BackColor")));
      this.m_meCurrent.Properties.Appearance.Options.UseBackColor = true;
      this.m_meCurrent.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("m_meCurrent.Properties.AppearanceDisabled.BackColor")));
      this.m_meCurrent.Properties.AppearanceDisabled.Options.UseBackColor = true;
      this.m_meCurrent.Properties.ReadOnly = true;
      this.m_meCurrent.TabStop = false;
      // 
      // m_lblCurrent
      // 
      resources.ApplyResources(this.m_lblCurrent, "m_lblCurrent");
      this.m_lblCurrent.Name = "m_lblCurrent";
      // 
      // m_lblStateNo
      // 
      resources.ApplyResources(this.m_lblStateNo, "m_lblStateNo");
      this.m_lblStateNo.Name = "m_lblStateNo";
      // 
      // m_lblStateYes
      // 
      resources.ApplyResources(this.m_lblStateYes, "m_lblStateYes");
      this.m_lblStateYes.Name = "m_lblStateYes";
      // 
      // m_actionList
      // 
      this.m_actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.m_actRefresh});
      this.m_actionList.ImageList = null;
      this.m_actionList.ShowTextOnToolBar = false;
      this.m_actionList.Tag = null;
      // 
      // m_actRefresh
      // 
      this.m_actRefresh.Checked = false;
      this.m_actRefresh.Enabled = true;
      this.m_actRefresh.Hint = null;
      this.m_actRefresh.Shortcut = System.Windows.Forms.Shortcut.None;
      resources.ApplyResources(this.m_actRefresh, "m_actRefresh");
      this.m_actRefresh.Visible = true;
      this.m_actRefresh.Update += new System.EventHandler(this.OnUpdateAction);
      // 
      // m_statusStrip
      // 
      this.m_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_statusLabelMessage,
            this.m_statusLabelState});
      resources.ApplyResources(this.m_statusStrip, "m_statusStrip");
      this.m_statusStrip.Name = "m_statusStrip";
      // 
      // m_statusLabelMessage
      // 
      this.m_statusLabelMessage.Name = "m_statusLabelMessage";
      resources.ApplyResources(this.m_statusLabelMessage, "m_statusLabelMessage");
      this.m_statusLabelMessage.Spring = true;
      // 
      // m_statusLabelState
      // 
      resources.ApplyResources(this.m_statusLabelState, "m_statusLabelState");
      this.m_statusLabelState.BackColor = System.Drawing.SystemColors.Control;
      this.m_statusLabelState.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
      this.m_statusLabelState.Name = "m_statusLabelState";
      // 
      // m_pnlMain
      // 
      this.m_pnlMain.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
      this.m_pnlMain.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
      this.m_pnlMain.Controls.Add(this.m_borderPanel);
      resources.ApplyResources(this.m_pnlMain, "m_pnlMain");
      this.m_pnlMain.Name = "m_pnlMain";
      // 
      // ProjectDeleteForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.m_pnlMain);
      this.Controls.Add(this.m_statusStrip);
      this.Controls.Add(this.m_btnCancel);
      this.Controls.Add(this.m_btnContinue);
      this.Controls.Add(this.m_headerPanel);
      this.Controls.Add(this.m_lblStateNo);
      this.Controls.Add(this.m_lblStateYes);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ProjectDeleteForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.m_headerPanel.ResumeLayout(false);
      this.m_borderPanel.ResumeLayout(false);
      this.m_borderPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_ceClearRef.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_lkpeNew.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_bsProject)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_dataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_meCurrent.Properties)).EndInit();
      this.m_statusStrip.ResumeLayout(false);
      this.m_statusStrip.PerformLayout();
      this.m_pnlMain.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    //*** Events ********************************************************

    private void OnCancelClick(object sender, EventArgs e)
    {
      // On a form shown as a dialog, setting DialogResult closes it. The caller gets No here and
      // Yes from Continue.
      DialogResult = DialogResult.No;
    }

    private void OnContinueClick(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Yes;
    }

    //*** Methods *******************************************************

    /// <summary>
    /// Set the item to be deleted.
    /// </summary>
    /// <param name="itemId">Item id.</param>
    public void SetItemId(int itemId)
    {
      int id = itemId;

      try
      {
        // Resetting first means a failed lookup or an exception ends in state 0, and the finally
        // block then disables everything.
        m_canDelete = 0;
        m_fkError = false;

        ProjectTableRow row = m_dataSet.ProjectTable.NewRow();

        // If no project has this id, the state stays 0. Example: project 42 exists but is still
        // referenced, so CanDeleteData returns false, the state becomes 2, and m_fkError holds
        // whatever CanDeleteData reported.
        if (DataTableRules.LookupData(DbConfig.DbSettings, m_dataSet.ProjectTable, id, row))
        {
          m_canDelete = m_rules.CanDeleteData(m_dataSet.ProjectTable, id, ref m_fkError) ? 1 : 2;
          m_meCurrent.EditValue = row.ValProjectCode + "  " + row.ValProjectName;
        }

        // The lookup table starts empty. The filter keeps the project being deleted out of the
        // replacement list, e.g. "<id column name><>42".
        m_dataSet.ProjectTable.Clear();
        m_bsProject.Filter = m_dataSet.ProjectTable.ColProjectID.ColumnName +
          "<>" + id.ToString();
      }
      catch (Exception ex)
      {
        Logger.LogError(ex);
        ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
      }
      finally
      {
        // This runs even after an exception. reset is true so the header text is set once for the
        // new item.
        EnableDeleteCoupling(m_canDelete, m_fkError, true);
      }
    }

    /// <summary>
    /// New id policy value.
    /// </summary>
    /// <value>New id policy value.</value>
    public int NewId
    {
      // Convert.ToInt32 returns 0 for a null EditValue, so no chosen replacement reads as 0.
      get { return Convert.ToInt32(m_lkpeNew.EditValue); }
    }

    /// <summary>
    /// Clear references policy value.
    /// </summary>
    /// <value>Clear references policy value.</value>
    public bool ClearReferences
    {
      get { return m_ceClearRef.Checked; }
    }

    /// <summary>
    /// Static delete states.
    /// </summary>
    private void EnableDeleteCoupling(int canDelete, bool fkError, bool reset)
    {
      // The reset flag only controls whether the header text is replaced. Update ticks pass false,
      // so only enabling and colours are refreshed.
      switch (canDelete)
      {
      case 1:
        // ******************** Can delete item.
        if (reset)
        {
          m_lblHeaderText.Text = m_lblStateNo.Text;
        }

        // ******************** Control panel tool button.
        m_btnContinue.Enabled = true;

        // ******************** Dependence coupling.
        m_ceClearRef.Enabled = false;
        m_lblNew.Enabled = false;
        m_lkpeNew.Enabled = false;
        m_lkpeNew.Properties.Appearance.BackColor = SystemColors.Control;

        m_headerPanel.BackColor = Color.FromArgb(205, 237, 211);
        m_headerPanel.BackColor2 = m_headerPanel.BackColor;
        break;

      case 2:
        // ******************** Can't delete item
        if (reset)
        {
          m_lblHeaderText.Text = m_lblStateYes.Text;
        }

        // ******************** Dependence coupling.
        m_ceClearRef.Enabled = fkError;

        // A checked clear-references box disables the replacement lookup and nulls its value, so
        // NewId then reads 0. Continue becomes enabled only when a replacement is chosen or the
        // box is checked.
        if (m_ceClearRef.Checked)
        {
          m_lblNew.Enabled = false;
          m_lkpeNew.Enabled = false;
          m_lkpeNew.Properties.Appearance.BackColor = SystemColors.Control;
          m_lkpeNew.EditValue = null;
        }
        else
        {
          m_lblNew.Enabled = true;
          m_lkpeNew.Enabled = true;
          m_lkpeNew.Properties.Appearance.BackColor = SystemColors.Window;
        }

        // ******************** Control panel tool button.
        m_btnContinue.Enabled = Field.HasValue(m_lkpeNew.EditValue) ||
          m_ceClearRef.Checked;

        m_headerPanel.BackColor = SystemColors.Info;
        m_headerPanel.BackColor2 = m_headerPanel.BackColor;
        break;

      // State 0, meaning not found or failed: no way to continue and no dependency options.
      default:
        // ******************** Control panel tool button.
        m_btnContinue.Enabled = false;
        m_headerPanel.BackColor = SystemColors.Window;
        m_headerPanel.BackColor2 = SystemColors.Control;

        // ******************** Dependence coupling.
        m_ceClearRef.Enabled = false;
        m_lblNew.Enabled = false;
        m_lkpeNew.Enabled = false;
        m_lkpeNew.Properties.Appearance.BackColor = SystemColors.Control;
        break;
      }
    }

    /// <summary>
    /// Lookup filling event.
    /// </summary>
    private void OnFillLookUpTable(object sender, FillLookUpTableEventArgs e)
    {
      // Empty typed text clears earlier results before searching. Non-empty text searches without
      // clearing the table first.
      if (e.DisplayValue.ToString().Length == 0)
      {
        m_dataSet.ProjectTable.Clear();
      }

      // The detached row only carries the search criteria. Its code is the LIKE form of the typed
      // text, passed to SeekDataDirect with the lookup's data set.
      ProjectTableRow row = m_dataSet.ProjectTable.NewRow();

      row.ValProjectCode = Field.LikeValue(e.DisplayValue);
      DataSetRules.SeekDataDirect(DbConfig.DbSettings, m_dataSet, row, null);
    }

    //*** Event Handlers ************************************************

    private void OnUpdateAction(object sender, EventArgs e)
    {
      // Re-applies the stored state without touching the header text. Ticking the checkbox or
      // picking a replacement thus updates Continue without another database check.
      EnableDeleteCoupling(m_canDelete, m_fkError, false);
    }

    #region BaseForm methods

    /// <summary>
    /// Show message information in status bar.
    /// </summary>
    /// <param name="type">Type of message.</param>
    /// <param name="text">Text of message.</param>
    /// <param name="info">Information text if exists.</param>
    public override void ShowMessage(PanelMessageType type, string text, string info)
    {
      // Routes this form's messages to its own two status-strip labels, with Strings.SYSTEMERROR
      // as the last argument.
      ShowMessage(
        m_statusLabelMessage,
        m_statusLabelState,
        type,
        text,
        info,
        Strings.SYSTEMERROR);
    }
    #endregion

  }
}
