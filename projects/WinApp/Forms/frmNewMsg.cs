/*
 * Shows a notice dialog whose flash text and link target come from one pipe-separated system
 * message passed to SetSysMessage, which must be called to fill them. Clicking the link opens the
 * stored address, and the close button or Escape shuts the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using System.Windows.Forms;

using Caltevan.Windows.Forms;

namespace WinApp.Forms
{
	public class frmNewMsg 
		: Caltevan.Windows.Forms.BaseForm
	{
		#region Declare variables

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _url;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _flashText;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel radioButton;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label label1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private HeaderPanel headerPanel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label label2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Button button2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label label5;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private LinkLabel linkLabel1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label label4;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Label label3;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.ComponentModel.Container components;
		
		#endregion

		public frmNewMsg()
		{
			InitializeComponent();
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

			// Scales editor buttons only after base loading, once the controls exist.
			Utility.ScaleEditorButton(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmNewMsg));
			radioButton = new Caltevan.Windows.Forms.Panel();
			label4 = new System.Windows.Forms.Label();
			linkLabel1 = new System.Windows.Forms.LinkLabel();
			label5 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
			label2 = new System.Windows.Forms.Label();
			button2 = new System.Windows.Forms.Button();
			this.radioButton.SuspendLayout();
			this.headerPanel.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.radioButton, "radioButton");
			this.radioButton.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.radioButton.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
			this.radioButton.Controls.Add(this.label4);
			this.radioButton.Controls.Add(this.linkLabel1);
			this.radioButton.Controls.Add(this.label5);
			this.radioButton.Controls.Add(this.label3);
			this.radioButton.Controls.Add(this.label1);
			this.radioButton.Name = "radioButton";
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.UseCompatibleTextRendering = true;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.headerPanel.BackColor = System.Drawing.Color.YellowGreen;
			this.headerPanel.BackColor2 = System.Drawing.Color.YellowGreen;
			this.headerPanel.BackColorLight2 = false;
			this.headerPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.headerPanel.Controls.Add(this.label2);
			resources.ApplyResources(this.headerPanel, "headerPanel");
			this.headerPanel.Name = "headerPanel";
			this.label2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			resources.ApplyResources(this.button2, "button2");
			this.button2.BackColor = System.Drawing.SystemColors.Control;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Name = "button2";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ControlBox = false;
			this.Controls.Add(this.button2);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.radioButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNewMsg";
			this.ShowInTaskbar = false;
			this.radioButton.ResumeLayout(false);
			this.radioButton.PerformLayout();
			this.headerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public void SetSysMessage(string sysMessage)
		{
			// For "x|addr|note" the URL becomes "addr" and the flash text "note"; the first part
			// is ignored.
			string[] split = sysMessage.Split(new char[] { '|' }, StringSplitOptions.None);
			// With fewer parts, the fields keep whatever values they had before, so an earlier
			// call's URL or text can remain.
			if (split.Length >= 2)
				_url = split[1].Trim();

			if (split.Length >= 3)
				_flashText = split[2].Trim();

			label4.Text = !string.IsNullOrEmpty(_flashText) ? _flashText : string.Empty;
		} 
		
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Does nothing when no URL was parsed from the message.
			if (!string.IsNullOrEmpty(_url))
				Utility.OpenURL(_url);
		}

		private void button2_Click(object sender, EventArgs e)
		{
			Close();
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes the form and reports the key as handled; other keys go to the base
			// form.
			if (keyData == Keys.Escape)
			{
				Close();
			}
			else
				return base.ProcessCmdKey(ref msg, keyData);

			return true;
		}
	}
}
