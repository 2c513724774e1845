/*
 * Shows an error dialog with a message, an info line and a read-only detail box that a check box
 * shows or hides. Callers set Message, Info, Detail and ShowDetail before showing it modally, as
 * BaseForm's info panel click does. Close and Escape both end the dialog with Cancel, and the
 * title is built on load from SysName and a resource caption.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Caltevan.Windows.Forms
{
	///<summary>
	/// Summary description for ExceptionForm.
	///</summary>
	public class ExceptionForm : BaseForm
	{
		/// <summary>
		/// Read once in the constructor. chkShow_CheckedChanged adds or subtracts exactly this
		/// amount, so checking and then unchecking returns the form to its starting height.
		/// </summary>
		private int detailHeight;
		private DevExpress.XtraEditors.MemoEdit txtDetail;
		private Button btnClose;
		private HeaderPanel pnlHeader;
		private Label txtMsg;
		private PictureBox picIcon;
		private Caltevan.Windows.Forms.Panel pnlInfo;
		private Label lblInfo;
		private DevExpress.XtraEditors.CheckEdit chkShow;
		private System.ComponentModel.Container components;
		private string sysName = string.Empty;

		public ExceptionForm()
		{
			InitializeComponent();
			
			picIcon.Image = SystemIcons.Error.ToBitmap();
			// The designed height of the detail box, added back to the form each time the detail
			// is shown.
			detailHeight = txtDetail.Height;
		}

		protected override void OnLoad(EventArgs e)
		{
			// The title becomes "SysName - caption", or just the caption when SysName is empty;
			// the setter keeps SysName non-null.
			string title = SysName;
			if ( title.Length > 0 ) title += " - ";
			title += Caltevan.Windows.Forms.Resource.APPEXCEPTCAPTION;

			Text = title;
			// Text is set before base.OnLoad so Load event handlers already see the final title.
			base.OnLoad (e);
		}

		///<summary>Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
			if ( disposing && components != null ) components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		///<summary>Required method for Designer support - do not modify
		///the contents of this method with the code editor.</summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionForm));
			this.txtDetail = new DevExpress.XtraEditors.MemoEdit();
			this.btnClose = new System.Windows.Forms.Button();
			this.pnlHeader = new Caltevan.Windows.Forms.HeaderPanel();
			this.txtMsg = new System.Windows.Forms.Label();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.pnlInfo = new Caltevan.Windows.Forms.Panel();
			this.lblInfo = new System.Windows.Forms.Label();
			this.chkShow = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.txtDetail.Properties)).BeginInit();
			this.pnlHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
			this.pnlInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkShow.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// txtDetail
			// 
			resources.ApplyResources(this.txtDetail, "txtDetail");
			this.txtDetail.Name = "txtDetail";
			this.txtDetail.Properties.AllowFocused = false;
			this.txtDetail.Properties.ReadOnly = true;
			this.txtDetail.TabStop = false;
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = System.Drawing.SystemColors.Window;
			this.pnlHeader.BackColor2 = System.Drawing.SystemColors.Window;
			this.pnlHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.pnlHeader.Controls.Add(this.txtMsg);
			this.pnlHeader.Controls.Add(this.picIcon);
			resources.ApplyResources(this.pnlHeader, "pnlHeader");
			this.pnlHeader.Name = "pnlHeader";
			// 
			// txtMsg
			// 
			this.txtMsg.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.txtMsg, "txtMsg");
			this.txtMsg.Name = "txtMsg";
			// 
			// picIcon
			// 
			this.picIcon.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.picIcon, "picIcon");
			this.picIcon.Name = "picIcon";
			this.picIcon.TabStop = false;
			// 
			// pnlInfo
			// 
			resources.ApplyResources(this.pnlInfo, "pnlInfo");
			this.pnlInfo.BackColor = System.Drawing.SystemColors.Window;
			this.pnlInfo.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.pnlInfo.Controls.Add(this.lblInfo);
			this.pnlInfo.Name = "pnlInfo";
			// 
			// lblInfo
			// 
			resources.ApplyResources(this.lblInfo, "lblInfo");
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Click += new System.EventHandler(this.lblInfo_Click);
			// 
			// chkShow
			// 
			resources.ApplyResources(this.chkShow, "chkShow");
			this.chkShow.Name = "chkShow";
			this.chkShow.Properties.Caption = resources.GetString("chkShow.Properties.Caption");
			this.chkShow.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
			this.chkShow.CheckedChanged += new System.EventHandler(this.chkShow_CheckedChanged);
			// 
			// ExceptionForm
			// 
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.chkShow);
			this.Controls.Add(this.pnlInfo);
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.txtDetail);
			this.Controls.Add(this.btnClose);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExceptionForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Activated += new System.EventHandler(this.ExceptionForm_Activated);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ExceptionForm_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.txtDetail.Properties)).EndInit();
			this.pnlHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			this.pnlInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkShow.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		///<value>Gets or sets the system name of the application.</value>
		public string SysName
		{
			get
			{
				return sysName;
			}
			set
			{
				// Null becomes empty so that OnLoad can read Length without a null check.
				if ( value == null ) value = string.Empty;
				sysName = value;
			}
		}

		public string Message
		{
			set
			{
				txtMsg.Text = value;
			}
		}

		public string Info
		{
			set
			{
				lblInfo.Text = value;
			}
		}

		public string Detail
		{
			set
			{
				txtDetail.Text = value;
			}
		}

		/// <summary>
		/// Setting this writes the check box, so a changed value runs chkShow_CheckedChanged and
		/// resizes the form.
		/// </summary>
		public bool ShowDetail
		{
			get
			{
				return chkShow.Checked;
			}
			set
			{
				chkShow.Checked = value;
			}
		}

		#region Events Handling
		private void chkShow_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( chkShow.Checked )
			{
				txtDetail.Visible = true;
				Height += detailHeight;
			}
			else
			{
				txtDetail.Visible = false;
				// Collapses the form by the height the detail box added.
				Height -= detailHeight;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult ends the modal ShowDialog call and closes the form.
			DialogResult = DialogResult.Cancel;
		}

		private void ExceptionForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( e.KeyChar == (char) Keys.Escape )
			{
				// Marking the key handled keeps Escape from reaching the focused control as well.
				e.Handled = true;
				DialogResult = DialogResult.Cancel;
			}
		}

		private void ExceptionForm_Activated(object sender, System.EventArgs e)
		{
			// Focus goes to Close so Enter presses it; KeyPreview lets Escape reach the form from
			// any control.
			btnClose.Focus();
		}

		private void lblInfo_Click(object sender, System.EventArgs e)
		{

		}
		#endregion
	}
}
