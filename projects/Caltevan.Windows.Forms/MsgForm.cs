/*
 * Shows a modal message dialog with an icon, a message line and a read-only description box,
 * answered with Yes or No. Callers set the write-only properties before showing it; ShowIcon and
 * ShowButtons also rearrange the layout. The Yes and No buttons and the Enter and Escape keys end
 * the dialog by setting DialogResult, and each activation moves focus to the button given in
 * DefaultButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Caltevan.Windows.Forms
{
	///<summary>
	/// Summary description for MsgForm.
	///</summary>
	public class MsgForm : BaseForm
	{
		private Button m_defButton = null;
		private DevExpress.XtraEditors.MemoEdit txtDesc;
		private Button btnNo;
		private Button btnYes;
		private Caltevan.Windows.Forms.HeaderPanel headerPanel1;
		private System.Windows.Forms.Label txtMsg;
		private System.Windows.Forms.PictureBox picIcon;
		private System.ComponentModel.Container components;

		public MsgForm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if ( disposing && components != null ) components.Dispose();
			base.Dispose(disposing);
		}

		///<summary>Required method for Designer support - do not modify
		///the contents of this method with the code editor.</summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgForm));
			this.txtDesc = new DevExpress.XtraEditors.MemoEdit();
			this.btnNo = new System.Windows.Forms.Button();
			this.btnYes = new System.Windows.Forms.Button();
			this.headerPanel1 = new Caltevan.Windows.Forms.HeaderPanel();
			this.txtMsg = new System.Windows.Forms.Label();
			this.picIcon = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.txtDesc.Properties)).BeginInit();
			this.headerPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// txtDesc
			// 
			resources.ApplyResources(this.txtDesc, "txtDesc");
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Properties.AllowFocused = false;
			this.txtDesc.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("txtDesc.Properties.Appearance.BackColor");
			this.txtDesc.Properties.Appearance.Options.UseBackColor = true;
			this.txtDesc.Properties.ReadOnly = true;
			this.txtDesc.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtDesc.TabStop = false;
			// 
			// btnNo
			// 
			resources.ApplyResources(this.btnNo, "btnNo");
			this.btnNo.Name = "btnNo";
			this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
			// 
			// btnYes
			// 
			resources.ApplyResources(this.btnYes, "btnYes");
			this.btnYes.Name = "btnYes";
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			// 
			// headerPanel1
			// 
			this.headerPanel1.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel1.BackColor2 = System.Drawing.SystemColors.Window;
			this.headerPanel1.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.headerPanel1.Controls.Add(this.txtMsg);
			this.headerPanel1.Controls.Add(this.picIcon);
			resources.ApplyResources(this.headerPanel1, "headerPanel1");
			this.headerPanel1.Name = "headerPanel1";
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
			// MsgForm
			// 
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.headerPanel1);
			this.Controls.Add(this.txtDesc);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.btnYes);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MsgForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Activated += new System.EventHandler(this.frmMsg_Activated);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMsg_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.txtDesc.Properties)).EndInit();
			this.headerPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		public MessageBoxIcon ShowIcon
		{
			set
			{
				switch (value)
				{
					case MessageBoxIcon.Error:
						picIcon.Image = SystemIcons.Error.ToBitmap();
						break;

					case MessageBoxIcon.Information:
						picIcon.Image = SystemIcons.Information.ToBitmap();
						break;

					case MessageBoxIcon.Question:
						picIcon.Image = SystemIcons.Question.ToBitmap();
						break;

					case MessageBoxIcon.Warning:
						picIcon.Image = SystemIcons.Warning.ToBitmap();
						break;

					// Without an icon, the message moves left to start where the icon box does,
					// taking the freed space.
					default:
						picIcon.Image = null;
						txtMsg.Left = picIcon.Left;
						break;
				}
			}
		}

		public string ShowMsg
		{
			set
			{
				txtMsg.Text = value;
			}
		}

		public string ShowDesc
		{
			set
			{
				txtDesc.Text = value;
			}
		}

		public ScrollBars ShowDescScrollbar
		{
			set
			{
				txtDesc.Properties.ScrollBars = value;
			}
		}

		public MessageBoxButtons ShowButtons
		{
			set
			{
				// Only OK changes the layout: Yes is hidden and No takes its caption, so the
				// single button still returns DialogResult.No.
				if ( value != MessageBoxButtons.OK ) return;

				btnYes.Visible = false;
				btnNo.Text = btnYes.Text;
			}
		}

		public Button DefaultButton
		{
			set
			{
				try
				{
					m_defButton = value;
				}
				catch {}
			}
		}

		public Color ShowDescBackColor
		{
			set
			{
				txtDesc.Properties.Appearance.BackColor = value;
			}
		}

		#region Event Handling
		private void btnYes_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Yes;
		}

		private void btnNo_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.No;
		}

		private void frmMsg_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyPreview lets the form see these keys before the focused control, so Enter answers
			// Yes even when only one button shows.
			switch (e.KeyChar)
			{
				case (char) Keys.Enter:
					e.Handled = true;
					DialogResult = DialogResult.Yes;
					break;

				case (char) Keys.Escape:
					e.Handled = true;
					DialogResult = DialogResult.No;
					break;
			}
		}

		/// <summary>
		/// Runs on every activation, so focus returns to the default button after the user switches
		/// away and back.
		/// </summary>
		private void frmMsg_Activated(object sender, System.EventArgs e)
		{
			try
			{
				if (m_defButton != null) m_defButton.Focus();
			}
			catch {}
		}
		#endregion
	}
}
