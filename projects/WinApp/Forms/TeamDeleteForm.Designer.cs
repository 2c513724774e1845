using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;

#pragma warning disable 1591

namespace WinApp.Forms
{
	public partial class TeamDeleteForm
	{
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeamDeleteForm));
			this.pnlHeader = new Caltevan.Windows.Forms.HeaderPanel();
			this.lblHeaderText = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.pnlText = new Caltevan.Windows.Forms.Panel();
			this.idsItemName = new Caltevan.XtraEditors.LookDynEdit();
			this.teamBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.teamDataSet = new TeamDataSet();
			this.lblItemId = new System.Windows.Forms.Label();
			this.teIDset = new DevExpress.XtraEditors.MemoEdit();
			this.lblIDset = new System.Windows.Forms.Label();
			this.lblConfirmMsgDel = new System.Windows.Forms.Label();
			this.lblConfirmMsgWarn = new System.Windows.Forms.Label();
			this.actionList1 = new Caltevan.Windows.Forms.ActionList(this.components);
			this.acEnableDeleteButton = new Caltevan.Windows.Forms.Action(this.components);
			this.statusBar1 = new System.Windows.Forms.StatusStrip();
			this.STmessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.STdetails = new System.Windows.Forms.ToolStripStatusLabel();
			this.pnlButtons = new Caltevan.Windows.Forms.Panel();
			this.pnlHeader.SuspendLayout();
			this.pnlText.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.idsItemName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teamBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teamDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teIDset.Properties)).BeginInit();
			this.statusBar1.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = System.Drawing.SystemColors.Window;
			this.pnlHeader.BackColor2 = System.Drawing.SystemColors.Window;
			this.pnlHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnlHeader.Controls.Add(this.lblHeaderText);
			resources.ApplyResources(this.pnlHeader, StringResources.GetString(116666811));
			this.pnlHeader.Name = StringResources.GetString(116666811);
			// 
			// lblHeaderText
			// 
			resources.ApplyResources(this.lblHeaderText, StringResources.GetString(116666821));
			this.lblHeaderText.BackColor = System.Drawing.Color.Transparent;
			this.lblHeaderText.Name = StringResources.GetString(116666821);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, StringResources.GetString(116664564));
			this.btnCancel.Name = StringResources.GetString(116664564);
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, StringResources.GetString(116665092));
			this.btnOk.Name = StringResources.GetString(116665092);
			this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
			// 
			// pnlText
			// 
			this.pnlText.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnlText.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnlText.Controls.Add(this.idsItemName);
			this.pnlText.Controls.Add(this.lblItemId);
			this.pnlText.Controls.Add(this.teIDset);
			this.pnlText.Controls.Add(this.lblIDset);
			resources.ApplyResources(this.pnlText, StringResources.GetString(116672912));
			this.pnlText.Name = StringResources.GetString(116672912);
			// 
			// idsItemName
			// 
			resources.ApplyResources(this.idsItemName, StringResources.GetString(116660093));
			this.idsItemName.Name = StringResources.GetString(116660093);
			this.idsItemName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((ButtonPredefines)(resources.GetObject(StringResources.GetString(116660109)))))});
            
            this.idsItemName.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116660142)), resources.GetString(StringResources.GetString(116660171)), ((int)(resources.GetObject(StringResources.GetString(116660199)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116659715)))), resources.GetString(StringResources.GetString(116659775)), ((bool)(resources.GetObject(StringResources.GetString(116659803)))), ((HorzAlignment)(resources.GetObject(StringResources.GetString(116659831)))), ((ColumnSortOrder)(resources.GetObject(StringResources.GetString(116659859))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116659919)), resources.GetString(StringResources.GetString(116659947)), ((int)(resources.GetObject(StringResources.GetString(116656391)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116656418)))), resources.GetString(StringResources.GetString(116656473)), ((bool)(resources.GetObject(StringResources.GetString(116656500)))), ((HorzAlignment)(resources.GetObject(StringResources.GetString(116656531)))))});
            this.idsItemName.Properties.DataSource = this.teamBindingSource;
            this.idsItemName.Properties.DisplayMember = StringResources.GetString(116751618);
            this.idsItemName.Properties.DropDownRows = 16;
            this.idsItemName.Properties.NullText = resources.GetString(StringResources.GetString(116656590));
            this.idsItemName.Properties.PopupWidth = 400;
            this.idsItemName.Properties.ShowDropDown = ShowDropDown.DoubleClick;
            this.idsItemName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.idsItemName.Properties.ValueMember = StringResources.GetString(116751633);
            // 
            // teamBindingSource
            // 
            this.teamBindingSource.DataMember = StringResources.GetString(116751652);
            this.teamBindingSource.DataSource = this.teamDataSet;
            // 
            // teamDataSet
            // 
            this.teamDataSet.DataSetName = StringResources.GetString(116751673);
            this.teamDataSet.EnforceConstraints = false;
            this.teamDataSet.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.teamDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblItemId
            // 
            resources.ApplyResources(this.lblItemId, StringResources.GetString(116666465));
            this.lblItemId.Name = StringResources.GetString(116666465);
            // 
            // teIDset
            // 
            resources.ApplyResources(this.teIDset, StringResources.GetString(116656625));
            this.teIDset.Name = StringResources.GetString(116656625);
            this.teIDset.Properties.AllowFocused = false;
            this.teIDset.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656132))));
            this.teIDset.Properties.Appearance.Options.UseBackColor = true;
            this.teIDset.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116656187))));
            this.teIDset.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.teIDset.Properties.ReadOnly = true;
            this.teIDset.TabStop = false;
            // 
            // lblIDset
            // 
            resources.ApplyResources(this.lblIDset, StringResources.GetString(116656230));
            this.lblIDset.Name = StringResources.GetString(116656230);
            // 
            // lblConfirmMsgDel
            // 
            resources.ApplyResources(this.lblConfirmMsgDel, StringResources.GetString(116656244));
            this.lblConfirmMsgDel.Name = StringResources.GetString(116656244);
            // 
            // lblConfirmMsgWarn
            // 
            resources.ApplyResources(this.lblConfirmMsgWarn, StringResources.GetString(116656263));
            this.lblConfirmMsgWarn.Name = StringResources.GetString(116656263);
            // 
            // actionList1
            // 
            this.actionList1.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.acEnableDeleteButton});
            this.actionList1.ImageList = null;
            this.actionList1.ShowTextOnToolBar = false;
            this.actionList1.Tag = null;
            // 
            // acEnableDeleteButton
            // 
            this.acEnableDeleteButton.Checked = false;
            this.acEnableDeleteButton.Enabled = true;
            this.acEnableDeleteButton.Hint = null;
            this.acEnableDeleteButton.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.acEnableDeleteButton, StringResources.GetString(116656277));
            this.acEnableDeleteButton.Visible = true;
            this.acEnableDeleteButton.Update += new System.EventHandler(this.AcEnableDeleteButtonUpdate);
            // 
            // statusBar1
            // 
            this.statusBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.STmessage,
            this.STdetails});
            resources.ApplyResources(this.statusBar1, StringResources.GetString(116666835));
            this.statusBar1.Name = StringResources.GetString(116666835);
            // 
            // STmessage
            // 
            this.STmessage.Name = StringResources.GetString(116666877);
            resources.ApplyResources(this.STmessage, StringResources.GetString(116666877));
            this.STmessage.Spring = true;
            // 
            // STdetails
            // 
            resources.ApplyResources(this.STdetails, StringResources.GetString(116666381));
            this.STdetails.BackColor = System.Drawing.SystemColors.Control;
            this.STdetails.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.STdetails.Name = StringResources.GetString(116666381);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlButtons.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlButtons.Controls.Add(this.pnlText);
            resources.ApplyResources(this.pnlButtons, StringResources.GetString(116666396));
            this.pnlButtons.Name = StringResources.GetString(116666396);
            // 
            // TeamDeleteForm
            // 
            resources.ApplyResources(this, StringResources.GetString(116685006));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.lblConfirmMsgDel);
            this.Controls.Add(this.lblConfirmMsgWarn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResources.GetString(116751691);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.pnlHeader.ResumeLayout(false);
            this.pnlText.ResumeLayout(false);
            this.pnlText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.idsItemName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teamBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teamDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teIDset.Properties)).EndInit();
            this.statusBar1.ResumeLayout(false);
            this.statusBar1.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
		
		private Caltevan.Windows.Forms.HeaderPanel pnlHeader;
		private System.Windows.Forms.Label lblHeaderText;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private Caltevan.Windows.Forms.Panel pnlText;
		private System.Windows.Forms.Label lblItemId;
		private DevExpress.XtraEditors.MemoEdit teIDset;
		private System.Windows.Forms.Label lblIDset;
		private System.Windows.Forms.Label lblConfirmMsgDel;
		private System.Windows.Forms.Label lblConfirmMsgWarn;
		private Caltevan.XtraEditors.LookDynEdit idsItemName;
		private Caltevan.Windows.Forms.ActionList actionList1;
		private Caltevan.Windows.Forms.Action acEnableDeleteButton;
		private Pellavo.Data.Common.TeamDataSet teamDataSet;
		private System.Windows.Forms.BindingSource teamBindingSource;
		private System.Windows.Forms.StatusStrip statusBar1;
		private System.Windows.Forms.ToolStripStatusLabel STmessage;
		private System.Windows.Forms.ToolStripStatusLabel STdetails;
		private Caltevan.Windows.Forms.Panel pnlButtons;
		
		private TeamDataSetRules teamRules = new TeamDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
	}
}

#pragma warning restore 1591
