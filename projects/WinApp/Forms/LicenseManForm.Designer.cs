using System.Resources;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Caltevan.Windows.Forms;

namespace WinApp.Forms
{
	partial class LicenseManForm
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IContainer components;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private StatusStrip msgStatusStrip;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ToolStripStatusLabel msgLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ToolStripStatusLabel progressBorder;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private HeaderPanel headerPanel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label headerMessage;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button okButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button cancelButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel licPanel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.ButtonEdit fileEdit;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label lbFileEdit;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.MemoEdit licInfoMemoEdit;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager rm = new ComponentResourceManager(typeof(LicenseManForm));
			this.msgStatusStrip = new StatusStrip();
			this.msgLabel = new ToolStripStatusLabel();
			this.progressBorder = new ToolStripStatusLabel();
			this.headerPanel = new HeaderPanel();
			this.headerMessage = new Label();
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.licPanel = new Caltevan.Windows.Forms.Panel();
			this.fileEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.lbFileEdit = new Label();
			this.licInfoMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.msgStatusStrip.SuspendLayout();
			this.headerPanel.SuspendLayout();
			this.licPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.licInfoMemoEdit.Properties)).BeginInit();
			this.SuspendLayout();
			this.msgStatusStrip.Items.AddRange(new ToolStripItem[] {
                    this.msgLabel,
                    this.progressBorder});
			rm.ApplyResources(this.msgStatusStrip, "msgStatusStrip");
			this.msgStatusStrip.Name = "msgStatusStrip";
			this.msgStatusStrip.SizingGrip = false;
			this.msgLabel.Name = "msgLabel";
			rm.ApplyResources(this.msgLabel, "msgLabel");
			this.msgLabel.Spring = true;
			rm.ApplyResources(this.progressBorder, "progressBorder");
			this.progressBorder.BorderSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
			this.progressBorder.Name = "progressBorder";
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.BackColor2 = System.Drawing.SystemColors.Window;
			this.headerPanel.BorderStyle = Border3DStyle.Adjust;
			this.headerPanel.Controls.Add(this.headerMessage);
			rm.ApplyResources(this.headerPanel, "headerPanel");
			this.headerPanel.Name = "headerPanel";
			this.headerMessage.BackColor = System.Drawing.Color.Transparent;
			rm.ApplyResources(this.headerMessage, "headerMessage");
			this.headerMessage.Name = "headerMessage";
			rm.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			rm.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.licPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.licPanel.BorderSide = Border3DSide.Bottom;
			this.licPanel.BorderStyle = Border3DStyle.Adjust;
			this.licPanel.Controls.Add(this.fileEdit);
			this.licPanel.Controls.Add(this.lbFileEdit);
			rm.ApplyResources(this.licPanel, "licPanel");
			this.licPanel.Name = "licPanel";
			rm.ApplyResources(this.fileEdit, "fileEdit");
			this.fileEdit.Name = "fileEdit";
			this.fileEdit.Properties.Appearance.BackColor = (System.Drawing.Color)rm.GetObject("fileEdit.Properties.Appearance.BackColor");
			this.fileEdit.Properties.Appearance.Options.UseBackColor = true;
			this.fileEdit.Properties.AppearanceDisabled.BackColor = (System.Drawing.Color)rm.GetObject("fileEdit.Properties.AppearanceDisabled.BackColor");
			this.fileEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.fileEdit.Properties.AppearanceFocused.BackColor = (System.Drawing.Color)rm.GetObject("fileEdit.Properties.AppearanceFocused.BackColor");
			this.fileEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.fileEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.fileEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			rm.ApplyResources(this.lbFileEdit, "lbFileEdit");
			this.lbFileEdit.Name = "lbFileEdit";
			rm.ApplyResources(this.licInfoMemoEdit, "licInfoMemoEdit");
			this.licInfoMemoEdit.Name = "licInfoMemoEdit";
			this.licInfoMemoEdit.Properties.Appearance.BackColor = (System.Drawing.Color)rm.GetObject("licInfoMemoEdit.Properties.Appearance.BackColor");
			this.licInfoMemoEdit.Properties.Appearance.Options.UseBackColor = true;
			this.licInfoMemoEdit.Properties.AppearanceDisabled.BackColor = (System.Drawing.Color)rm.GetObject("licInfoMemoEdit.Properties.AppearanceDisabled.BackColor");
			this.licInfoMemoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.licInfoMemoEdit.Properties.AppearanceFocused.BackColor = (System.Drawing.Color)rm.GetObject("licInfoMemoEdit.Properties.AppearanceFocused.BackColor");
			this.licInfoMemoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.licInfoMemoEdit.Properties.ReadOnly = true;
			rm.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.licInfoMemoEdit);
			this.Controls.Add(this.licPanel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.msgStatusStrip);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenseManForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Show;
			this.msgStatusStrip.ResumeLayout(false);
			this.msgStatusStrip.PerformLayout();
			this.headerPanel.ResumeLayout(false);
			this.licPanel.ResumeLayout(false);
			this.licPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.licInfoMemoEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
