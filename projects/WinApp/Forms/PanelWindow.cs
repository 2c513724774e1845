using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using Caltevan.Windows.Forms;

namespace WinApp.Forms
{
    /// <summary>
    /// Panel which acts like a window on the right side of the screen.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner,System.Design", typeof(IDesigner))]
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    [SecurityPermission(SecurityAction.InheritanceDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    public class PanelWindow : UserControl
    {
        string m_sTitle;
        Button m_btnClose;
        Label m_lblTitle;
        HeaderPanel m_hdrPnl;
        Container components;
        /// <summary>
        /// Defaults to true, which is the value ResetShowCloseButton restores and
        /// ShouldSerializeShowCloseButton treats as unchanged.
        /// </summary>
        bool m_bShowClose = true;

        /// <summary>
        /// Create new instance.
        /// </summary>
        public PanelWindow()
        {
            InitializeComponent();

            // all controls are automatically visible, so parent 
            // needs to be told to hide in order to be shown
            Visible = false;
        }
 
        /// <summary>
        /// Disposes of the component if needed.
        /// </summary>
        /// <param name="disposing">True to dispose of all managed and unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for designer support.  Do not change the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            m_hdrPnl = new HeaderPanel();
            m_btnClose = new Button();
            m_lblTitle = new Label();
            m_hdrPnl.SuspendLayout();
            SuspendLayout();
            // 
            // m_hdrPnl
            // 
            m_hdrPnl.BackColor = SystemColors.Window;
            m_hdrPnl.BackColor2 = SystemColors.Control;
            m_hdrPnl.BackColorLight2 = false;
            m_hdrPnl.BorderSide = Border3DSide.Left | Border3DSide.Top | Border3DSide.Right;
            m_hdrPnl.BorderStyle = Border3DStyle.Flat;
            m_hdrPnl.Controls.Add(m_btnClose);
            m_hdrPnl.Controls.Add(m_lblTitle);
            m_hdrPnl.Dock = DockStyle.Top;
            m_hdrPnl.GradientDirection = 90;
            m_hdrPnl.Location = new Point(3, 6);
            m_hdrPnl.Name = "m_hdrPnl";
            m_hdrPnl.Size = new Size(207, 29);
            m_hdrPnl.TabIndex = 0;
            // 
            // m_btnClose
            // 
            m_btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            m_btnClose.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            m_btnClose.Location = new Point(180, 3);
            m_btnClose.Name = "m_btnClose";
            m_btnClose.Size = new Size(24, 22);
            m_btnClose.TabIndex = 2;
            m_btnClose.Text = "X";
            m_btnClose.UseVisualStyleBackColor = true;
            m_btnClose.Click += OnCloseClick;
            // 
            // m_lblTitle
            // 
            m_lblTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            m_lblTitle.AutoSize = true;
            m_lblTitle.BackColor = Color.Transparent;
            m_lblTitle.Location = new Point(4, 7);
            m_lblTitle.Name = "m_lblTitle";
            m_lblTitle.Size = new Size(27, 13);
            m_lblTitle.TabIndex = 0;
            m_lblTitle.Text = "Title";
            // 
            // PanelWindow
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = SystemColors.Control;
            Controls.Add(m_hdrPnl);
            Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Name = "PanelWindow";
            Padding = new Padding(3, 6, 3, 6);
            Size = new Size(213, 141);
            VisibleChanged += (s, e) =>
            {
                if (Visible)
                {
                    // higher z-order should be to the left 
                    // since it will shrink to the left
                    BringToFront();
                    m_hdrPnl.SendToBack();
                    var ctrl = GetNextControl(this, true);
                    if (ctrl != null)
                        ctrl.Focus();
                    else Focus();
                    Application.DoEvents();
                }
            };
            m_hdrPnl.ResumeLayout(false);
            m_hdrPnl.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Closes the panel window.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCloseClick(object sender, EventArgs e)
        {
            // Only hides, so the panel and its child controls stay alive and can be shown again;
            // showing reruns the VisibleChanged handler.
            Hide();
        }

        /// <summary>
        /// Title.
        /// </summary>
        [Browsable(true)]
        public string Title
        {
            get { return m_sTitle; }
            set
            {
                m_sTitle = value;
                m_lblTitle.Text = m_sTitle;
                // An empty title hides the label, so the header shows only the close button.
                m_lblTitle.Visible = m_lblTitle.Text.Length > 0;
            }
        }

        /// <summary>
        /// Title control.
        /// </summary>
        [Browsable(true)]
        public Label TitleControl
        {
            get { return m_lblTitle; }
        }

        /// <summary>
        /// Title left position
        /// </summary>
        [Browsable(true)]
        public int TitleLeftPos
        {
            get { return m_lblTitle.Left; }
            set { m_lblTitle.Left = value; }
        }

        /// <summary>
        /// If true, close button will be shown.
        /// </summary>
        [Browsable(true)]
        public bool ShowCloseButton
        {
            get { return m_bShowClose; }
            set
            {
                m_bShowClose = value;
                m_btnClose.Visible = m_bShowClose;
            }
        }

        /// <summary>
        /// Serialize show close button.
        /// </summary>
        /// <returns>True if show close button is serialized.</returns>
        public bool ShouldSerializeShowCloseButton()
        {
            // The designer writes this property to code only when it differs from its default of
            // true.
            return !m_bShowClose;
        }

        /// <summary>
        /// Reset show close button.
        /// </summary>
        public void ResetShowCloseButton()
        {
            ShowCloseButton = true;
        }

        /// <summary>
        /// The CreateParams property is overridden in order to add the topmost extended style.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The base style bits are kept and the topmost extended style is added to them.
                const int WS_EX_TOPMOST = 0x8;
                var cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOPMOST;
                return cp;
            }
        }
    }
}
