/*
 * Shows a single image in a scrollable picture editor that squeezes it to fit, in a window filling
 * the right two thirds of the primary screen's working area. Callers assign the picture through
 * Image, or reach the editor itself through Editor. Pressing Escape or double-clicking the picture
 * closes the window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Pellavo.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.Data;
using Caltevan.Common;
using Pellavo.Data.Common;
using DevExpress.XtraEditors;
using Caltevan.XtraEditors;
using System.Diagnostics;
using DevExpress.XtraGrid.Columns;

namespace WinApp.Forms
{
    public class ImageViewForm : BaseForm
    {
        public ImageViewForm()
        {
            this.InitializeComponent();
            Utility.ScaleEditorButton(this);

            // The title loaded from resources gets the translated separator and the configured
            // system name appended to it.
            this.Text = this.Text + Translator.Translate(TransKey.SEPERATOR) + SysConfig.Value.SystemName;
            this.Icon = SysConfig.Value.SystemIcon;
            // Double-clicking the picture closes the form, the same as pressing Escape.
            this.imgSrcPicture.MouseDoubleClick += OnImgCurrentMouseDoubleClick;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Sizing runs before base.OnLoad, so Load handlers see the final bounds. For example,
            // a working area 1920 wide gives Width 1280 and Left 640, which puts the window
            // against the right edge.
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Width = Screen.PrimaryScreen.WorkingArea.Width * 2 / 3;
            this.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
            this.Top = 0;
            base.OnLoad(e);
        }

        /// <summary>
        /// The getter reads the editor's Image, while the setter assigns its EditValue.
        /// </summary>
        public Object Image
        {
            get { return this.imgSrcPicture.Image; }
            set { this.imgSrcPicture.EditValue = value; }
        }

        public PictureEditEx Editor()
        {
            return this.imgSrcPicture;
        }

        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            else return base.ProcessCmdKey(ref msg, keyData);
            // Returning true marks Escape as handled, so it goes no further. Every other key takes
            // the base path.
            return true;
        }

        void OnImgCurrentMouseDoubleClick(Object sender, MouseEventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ImageViewForm));
            this.pnlTop = new Caltevan.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.imgSrcPicture = new PictureEditEx();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSrcPicture.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // pnlTop
            //
            this.pnlTop.BackColor = System.Drawing.SystemColors.Info;
            this.pnlTop.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlTop.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
            this.pnlTop.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // imgSrcPicture
            //
            this.imgSrcPicture.AllowDrop = true;
            resources.ApplyResources(this.imgSrcPicture, "imgSrcPicture");
            this.imgSrcPicture.Name = "imgSrcPicture";
            this.imgSrcPicture.Properties.Appearance.BackColor = ((global::System.Drawing.Color)(resources.GetObject("imgSrcPicture.Properties.Appearance.BackColor")));
            this.imgSrcPicture.Properties.Appearance.Options.UseBackColor = true;
            this.imgSrcPicture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imgSrcPicture.Properties.Scrollable = true;
            this.imgSrcPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.imgSrcPicture.Properties.XIndent = 0;
            this.imgSrcPicture.Properties.YIndent = 0;
            this.imgSrcPicture.Properties.ZoomFactor = 100;
            //
            // ImageViewForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imgSrcPicture);
            this.Controls.Add(this.pnlTop);
            this.MinimizeBox = false;
            this.Name = "ImageViewForm";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSrcPicture.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private global::System.ComponentModel.IContainer components;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PictureEditEx imgSrcPicture;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel pnlTop;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Label label1;
    }
}
