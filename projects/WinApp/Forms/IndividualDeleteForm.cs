/*
 * Confirms the deletion of one individual and, when the rules refuse a plain delete, asks the user
 * to pick a replacement individual from a lookup. The caller passes the id to SetItemId, which
 * loads the person's summary into a read-only memo, asks the rules object whether the delete is
 * allowed, and stores the answer in _rowStatus. UpdateRowStatus turns that status into the title,
 * colours and enabled controls, and the action's Update event keeps re-running it. The lookup
 * fills itself through FillIndividual as the user types. The form closes with Yes, No or Cancel,
 * and NewItemId then gives the chosen replacement.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Pellavo.Data;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;
using Caltevan.Windows.Forms;
using Caltevan.Data.Rules;
using Caltevan.Common;

namespace WinApp.Forms
{
	/// <summary>
	/// Summary description for IndividualDeleteForm.
	/// </summary>
	public class IndividualDeleteForm : BaseForm
	{
		public IndividualDeleteForm()
		{
			InitializeComponent();
			Utility.ScaleEditorButton(this);
			// Both prompt labels have the word "Individual" replaced by an Arabic term before
			// either of them is copied into the title.
			labelNoDependant.Text = labelNoDependant.Text.Replace(@"Individual", @"المندوب");
			labelDependant.Text = labelDependant.Text.Replace(@"Individual", @"المندوب");
			// The lookup gets its rows on demand from FillIndividual, not from a list loaded up
			// front.
			luDynIndividual.Properties.FillLookUpTable += new Caltevan.XtraEditors.FillLookUpTableEventHandler(FillIndividual);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not during
			// finalization.
			if(disposing && components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndividualDeleteForm));
			this.headerPanelTitle = new Caltevan.Windows.Forms.HeaderPanel();
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonContinue = new System.Windows.Forms.Button();
			this.panelInfoBorder = new Caltevan.Windows.Forms.Panel();
			this.luDynIndividual = new Caltevan.XtraEditors.LookDynEdit();
			this.bsIndividual = new System.Windows.Forms.BindingSource(this.components);
			this.individualDataSet = new Pellavo.Data.Common.IndividualDataSet();
			this.labelIndividual = new System.Windows.Forms.Label();
			this.editIndividual = new DevExpress.XtraEditors.MemoEdit();
			this.labelIndividualInfo = new System.Windows.Forms.Label();
			this.labelNoDependant = new System.Windows.Forms.Label();
			this.labelDependant = new System.Windows.Forms.Label();
			this.actionListButton = new Caltevan.Windows.Forms.ActionList(this.components);
			this.actionCheck = new Caltevan.Windows.Forms.Action(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.panelInfo = new Caltevan.Windows.Forms.Panel();
			this.headerPanelTitle.SuspendLayout();
			this.panelInfoBorder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.luDynIndividual.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsIndividual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.individualDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editIndividual.Properties)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.panelInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanelTitle
			// 
			this.headerPanelTitle.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanelTitle.BackColor2 = System.Drawing.SystemColors.Window;
			this.headerPanelTitle.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.headerPanelTitle.Controls.Add(this.labelTitle);
			resources.ApplyResources(this.headerPanelTitle, "headerPanelTitle");
			this.headerPanelTitle.Name = "headerPanelTitle";
			// 
			// labelTitle
			// 
			resources.ApplyResources(this.labelTitle, "labelTitle");
			this.labelTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelTitle.Name = "labelTitle";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Click += new System.EventHandler(this.CancelFormButton_Clicked);
			// 
			// buttonContinue
			// 
			resources.ApplyResources(this.buttonContinue, "buttonContinue");
			this.buttonContinue.Name = "buttonContinue";
			this.buttonContinue.Click += new System.EventHandler(this.ConfirmDeleteButton_Clicked);
			// 
			// panelInfoBorder
			// 
			this.panelInfoBorder.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelInfoBorder.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelInfoBorder.Controls.Add(this.luDynIndividual);
			this.panelInfoBorder.Controls.Add(this.labelIndividual);
			this.panelInfoBorder.Controls.Add(this.editIndividual);
			this.panelInfoBorder.Controls.Add(this.labelIndividualInfo);
			resources.ApplyResources(this.panelInfoBorder, "panelInfoBorder");
			this.panelInfoBorder.Name = "panelInfoBorder";
			// 
			// luDynIndividual
			// 
			resources.ApplyResources(this.luDynIndividual, "luDynIndividual");
			this.luDynIndividual.Name = "luDynIndividual";
			this.luDynIndividual.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("luDynIndividual.Properties.Buttons"))))});
            this.luDynIndividual.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luDynIndividual.Properties.Columns"), resources.GetString("luDynIndividual.Properties.Columns1"), ((int)(resources.GetObject("luDynIndividual.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("luDynIndividual.Properties.Columns3"))), resources.GetString("luDynIndividual.Properties.Columns4"), ((bool)(resources.GetObject("luDynIndividual.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("luDynIndividual.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("luDynIndividual.Properties.Columns7")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luDynIndividual.Properties.Columns8"), resources.GetString("luDynIndividual.Properties.Columns9"), ((int)(resources.GetObject("luDynIndividual.Properties.Columns10"))), ((DevExpress.Utils.FormatType)(resources.GetObject("luDynIndividual.Properties.Columns11"))), resources.GetString("luDynIndividual.Properties.Columns12"), ((bool)(resources.GetObject("luDynIndividual.Properties.Columns13"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("luDynIndividual.Properties.Columns14"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("luDynIndividual.Properties.Columns15")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luDynIndividual.Properties.Columns16"), resources.GetString("luDynIndividual.Properties.Columns17"), ((int)(resources.GetObject("luDynIndividual.Properties.Columns18"))), ((DevExpress.Utils.FormatType)(resources.GetObject("luDynIndividual.Properties.Columns19"))), resources.GetString("luDynIndividual.Properties.Columns20"), ((bool)(resources.GetObject("luDynIndividual.Properties.Columns21"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("luDynIndividual.Properties.Columns22")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("luDynIndividual.Properties.Columns23"), resources.GetString("luDynIndividual.Properties.Columns24"), ((int)(resources.GetObject("luDynIndividual.Properties.Columns25"))), ((DevExpress.Utils.FormatType)(resources.GetObject("luDynIndividual.Properties.Columns26"))), resources.GetString("luDynIndividual.Properties.Columns27"), ((bool)(resources.GetObject("luDynIndividual.Properties.Columns28"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("luDynIndividual.Properties.Columns29"))))});
            this.luDynIndividual.Properties.DataSource = this.bsIndividual;
            this.luDynIndividual.Properties.DisplayMember = "ValAbbrevName";
            this.luDynIndividual.Properties.DropDownRows = 16;
            this.luDynIndividual.Properties.NullText = resources.GetString("luDynIndividual.Properties.NullText");
            this.luDynIndividual.Properties.PopupWidth = 400;
            this.luDynIndividual.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.luDynIndividual.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.luDynIndividual.Properties.ValueMember = "ID";
            // 
            // bsIndividual
            // 
            this.bsIndividual.DataMember = "IndividualTable";
            this.bsIndividual.DataSource = this.individualDataSet;
            // 
            // individualDataSet
            // 
            this.individualDataSet.DataSetName = "IndividualDataSet";
            this.individualDataSet.EnforceConstraints = false;
            this.individualDataSet.Locale = new System.Globalization.CultureInfo("en-GB");
            this.individualDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // labelIndividual
            // 
            resources.ApplyResources(this.labelIndividual, "labelIndividual");
            this.labelIndividual.Name = "labelIndividual";
            // 
            // editIndividual
            // 
            resources.ApplyResources(this.editIndividual, "editIndividual");
            this.editIndividual.Name = "editIndividual";
            this.editIndividual.Properties.AllowFocused = false;
            this.editIndividual.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("editIndividual.Properties.Appearance.BackColor")));
            this.editIndividual.Properties.Appearance.Options.UseBackColor = true;
            this.editIndividual.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("editIndividual.Properties.AppearanceDisabled.BackColor")));
            this.editIndividual.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.editIndividual.Properties.ReadOnly = true;
            this.editIndividual.TabStop = false;
            // 
            // labelIndividualInfo
            // 
            resources.ApplyResources(this.labelIndividualInfo, "labelIndividualInfo");
            this.labelIndividualInfo.Name = "labelIndividualInfo";
            // 
            // labelNoDependant
            // 
            resources.ApplyResources(this.labelNoDependant, "labelNoDependant");
            this.labelNoDependant.Name = "labelNoDependant";
            // 
            // labelDependant
            // 
            resources.ApplyResources(this.labelDependant, "labelDependant");
            this.labelDependant.Name = "labelDependant";
            // 
            // actionListButton
            // 
            this.actionListButton.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actionCheck});
            this.actionListButton.ImageList = null;
            this.actionListButton.ShowTextOnToolBar = false;
            this.actionListButton.Tag = null;
            // 
            // actionCheck
            // 
            this.actionCheck.Checked = false;
            this.actionCheck.Enabled = true;
            this.actionCheck.Hint = null;
            this.actionCheck.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionCheck, "actionCheck");
            this.actionCheck.Visible = true;
            this.actionCheck.Update += new System.EventHandler(this.actionCheck_Update);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripStatusMessage});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            this.toolStripStatusLabel.Spring = true;
            // 
            // toolStripStatusMessage
            // 
            resources.ApplyResources(this.toolStripStatusMessage, "toolStripStatusMessage");
            this.toolStripStatusMessage.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusMessage.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.toolStripStatusMessage.Name = "toolStripStatusMessage";
            // 
            // panelInfo
            // 
            this.panelInfo.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelInfo.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.panelInfo.Controls.Add(this.panelInfoBorder);
            resources.ApplyResources(this.panelInfo, "panelInfo");
            this.panelInfo.Name = "panelInfo";
            // 
            // IndividualDeleteForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonContinue);
            this.Controls.Add(this.headerPanelTitle);
            this.Controls.Add(this.labelNoDependant);
            this.Controls.Add(this.labelDependant);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IndividualDeleteForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.headerPanelTitle.ResumeLayout(false);
            this.panelInfoBorder.ResumeLayout(false);
            this.panelInfoBorder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.luDynIndividual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsIndividual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.individualDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editIndividual.Properties)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		#region Event Handlers
		private void CancelFormButton_Clicked(object sender, EventArgs ea)
		{
			// No means the user declined the delete; this is distinct from the Cancel result set
			// by the Escape key.
			this.DialogResult = System.Windows.Forms.DialogResult.No;
		}

		private void ConfirmDeleteButton_Clicked(object sender, EventArgs ea)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Yes;
		}

		/// <summary>
		/// Gestion de la touche Escape qui ferme la forme
		/// </summary>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// Escape closes the form with Cancel only when it is shown modally. Otherwise the key
			// goes on to the base handling.
			if (keyData == Keys.Escape)
			{
				if (Modal)
				{
					this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

		#region Properties and Methods
		public void SetItemId(int itemId)
		{
			FillControl(itemId);
		}

		public int NewItemId
		{
			// Convert.ToInt32 turns a null EditValue into 0, so 0 comes back when no replacement
			// was picked.
			get { return System.Convert.ToInt32(this.luDynIndividual.EditValue); }
		}

		private void FillControl(int individualId)
		{
			// Status starts at 0, so a failed lookup or an exception leaves the form with Continue
			// disabled.
			_rowStatus = 0;
			try
			{
				IndividualTableRow individualRow;
				// The row is detached, so clearing the table below does not lose the values copied
				// into it.
				individualRow = this.individualDataSet.IndividualTable.NewRow();
				if (DataTableRules.LookupData(DbConfig.DbSettings, this.individualDataSet.IndividualTable, individualId, individualRow))
				{
                    // Status 1 means the individual can be deleted outright. Status 2 means a
                    // replacement must be chosen first.
                    _rowStatus = _individualRules.CanDeleteData(individualId) ? 1 : 2;
                    // The birth date, when present, is appended after " - ". For example, "AB - Jo
                    // Smith - " followed by the date as formatted for display.
                    string validityBirthDate = Field.HasValue(individualRow.ValBirthDate) ? 
                        " - " + Misc.ToDisplayDate(Field.ToString(individualRow.ValBirthDate)) : string.Empty;
                    this.editIndividual.EditValue = Field.ToString(individualRow.ValAbbrevName) + " - " +
                        Field.ToString(individualRow.ValFirstName) + " " + Field.ToString(individualRow.ValLastName) + validityBirthDate;
				}
				// This empties the table so the lookup starts without the row loaded above.
				this.individualDataSet.IndividualTable.Clear();
				// The filter on the deleted person's ID hides that person from the replacement
				// list, e.g. "ID<>42" for id 42.
				this.bsIndividual.Filter = this.individualDataSet.IndividualTable.ColIndID.ColumnName + "<>" + individualId.ToString();
			}
			catch (Exception ex)
			{
				Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
			}
			finally
			{
				// This runs even after an error, so the controls always match _rowStatus. It is
				// the only call that passes true, so it is the only one that changes the title.
				UpdateRowStatus(_rowStatus, true);
			}
		}

		private void actionCheck_Update(object sender, EventArgs ea)
		{
			// This re-runs on every action update, so in status 2 Continue becomes enabled as soon
			// as a replacement has a value.
			UpdateRowStatus(_rowStatus, false);
		}

		private void UpdateRowStatus(int rowStatus, bool runPrompt)
		{
			switch(rowStatus)
			{
				case 1:
					// The lookup is disabled here because no replacement is needed.
					if (runPrompt) this.labelTitle.Text = this.labelNoDependant.Text;
					this.buttonContinue.Enabled = true;
					this.luDynIndividual.Enabled = false;
					this.luDynIndividual.Properties.Appearance.BackColor = SystemColors.Control;
					this.headerPanelTitle.BackColor = Color.FromArgb(205, 237, 211);						
					this.headerPanelTitle.BackColor2 = this.headerPanelTitle.BackColor;
					break;
				case 2:
					if (runPrompt) this.labelTitle.Text = this.labelDependant.Text;
					this.buttonContinue.Enabled = (Field.HasValue(this.luDynIndividual.EditValue));
					this.headerPanelTitle.BackColor = SystemColors.Info;						
					this.headerPanelTitle.BackColor2 = this.headerPanelTitle.BackColor;
					break;
				default:
					this.buttonContinue.Enabled = false;
					this.luDynIndividual.Enabled = false;
					this.luDynIndividual.Properties.Appearance.BackColor = SystemColors.Control;
					this.headerPanelTitle.BackColor = SystemColors.Window;
					this.headerPanelTitle.BackColor2 = SystemColors.Control;
					break;
			}
		}

		/// <summary>
		/// The typed text becomes a LIKE pattern on the abbreviated name. The matching rows are
		/// then loaded into the table.
		/// </summary>
		private void FillIndividual(object sender, Caltevan.XtraEditors.FillLookUpTableEventArgs e)
		{
			// The table is cleared only when the search text is empty. Otherwise, new matches are
			// sought with the current rows still in place.
			if (e.DisplayValue.ToString().Length == 0)
			{
				this.individualDataSet.IndividualTable.Clear();
			}
			IndividualTableRow indRow = this.individualDataSet.IndividualTable.NewRow();
			indRow.ValAbbrevName = Field.LikeValue(e.DisplayValue);
			DataSetRules.SeekDataDirect(DbConfig.DbSettings, this.individualDataSet, indRow, null);
            foreach (IndividualTableRow row in this.individualDataSet.IndividualTable)
            {
				// Each row's birth date is rewritten in display format so the lookup columns show
				// it that way.
				row.ValBirthDate = Misc.ToDisplayDate(Field.ToString(row.ValBirthDate));
            }
		}

        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            // Messages are routed to this form's own status strip labels.
            base.ShowMessage(toolStripStatusLabel, toolStripStatusMessage, type, text, info, Strings.SYSTEMERROR);
        }
        #endregion

        #region Private attributes
        /// <summary>
        /// Holds 0, 1 or 2, as set by FillControl and read on every action update.
        /// </summary>
        private int _rowStatus;
        /// <summary>
        /// The rules object is built once per form from the shared database settings and the static
        /// lookup data.
        /// </summary>
        private IndividualDataSetRules _individualRules = 
            new IndividualDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
        
        private HeaderPanel headerPanelTitle;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonContinue;
		private Caltevan.Windows.Forms.Panel panelInfoBorder;
		private Caltevan.XtraEditors.LookDynEdit luDynIndividual;
		private System.Windows.Forms.Label labelIndividual;
		private DevExpress.XtraEditors.MemoEdit editIndividual;
		private System.Windows.Forms.Label labelIndividualInfo;
		private System.Windows.Forms.Label labelNoDependant;
		private System.Windows.Forms.Label labelDependant;
		private System.Windows.Forms.Label labelTitle;
		private Caltevan.Windows.Forms.ActionList actionListButton;
		private Caltevan.Windows.Forms.Action actionCheck;	
		private Pellavo.Data.Common.IndividualDataSet individualDataSet;
		private System.Windows.Forms.BindingSource bsIndividual;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel toolStripStatusLabel;
		private ToolStripStatusLabel toolStripStatusMessage;
		private Caltevan.Windows.Forms.Panel panelInfo;
		private System.ComponentModel.IContainer components;
        #endregion
	}
}
