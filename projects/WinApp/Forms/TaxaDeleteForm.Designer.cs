namespace WinApp.Forms
{
    using System.Globalization;
    partial class TaxaDeleteForm
    {
        private System.ComponentModel.IContainer components;
        private Caltevan.Windows.Forms.HeaderPanel pnlHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private Caltevan.Windows.Forms.Panel pnlDef;
        private Pellavo.Data.Common.TaxonSeekDataSet taxonSeekDataSet;
        private DevExpress.XtraEditors.TextEdit edtHitta;
        private System.Windows.Forms.Label lblTitle2;
        private System.Windows.Forms.Label lblTitle1;
        private Caltevan.XtraEditors.LookDynEdit edtMatchNamn;
        private Caltevan.Windows.Forms.ActionList actionSeek;
        private Caltevan.Windows.Forms.Action actionOK;
        private System.Windows.Forms.BindingSource taxonNameBindingSource;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel tsStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsInfo;
        private Caltevan.Windows.Forms.Panel pnlEdit;
        private DevExpress.XtraEditors.RadioGroup optAction;
        private Caltevan.Windows.Forms.Panel pnlSeek;
        private System.Windows.Forms.Label lblMatchNamn;
        private System.Windows.Forms.Label lblSeek;

        #region Windows Form Designer generated code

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxaDeleteForm));
            this.pnlHeader = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlEdit = new Caltevan.Windows.Forms.Panel();
            this.optAction = new DevExpress.XtraEditors.RadioGroup();
            this.edtHitta = new DevExpress.XtraEditors.TextEdit();
            this.lblMatchNamn = new System.Windows.Forms.Label();
            this.edtMatchNamn = new Caltevan.XtraEditors.LookDynEdit();
            this.taxonNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.taxonSeekDataSet = new Pellavo.Data.Common.TaxonSeekDataSet();
            this.lblSeek = new System.Windows.Forms.Label();
            this.lblTitle2 = new System.Windows.Forms.Label();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.actionSeek = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actionOK = new Caltevan.Windows.Forms.Action(this.components);
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.tsStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlDef = new Caltevan.Windows.Forms.Panel();
            this.pnlSeek = new Caltevan.Windows.Forms.Panel();
            this.pnlHeader.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHitta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMatchNamn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxonNameBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxonSeekDataSet)).BeginInit();
            this.statusBar.SuspendLayout();
            this.pnlDef.SuspendLayout();
            this.pnlSeek.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Window;
            this.pnlHeader.BackColor2 = System.Drawing.SystemColors.Window;
            this.pnlHeader.BackColorLight = false;
            this.pnlHeader.BackColorLight2 = false;
            this.pnlHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlHeader.Controls.Add(this.lblHeader);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Name = "lblHeader";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.AvbrytClick);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.OKClick);
            // 
            // pnlEdit
            // 
            this.pnlEdit.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlEdit.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlEdit.Controls.Add(this.optAction);
            this.pnlEdit.Controls.Add(this.edtHitta);
            this.pnlEdit.Controls.Add(this.lblMatchNamn);
            resources.ApplyResources(this.pnlEdit, "pnlEdit");
            this.pnlEdit.Name = "pnlEdit";
            // 
            // optAction
            // 
            resources.ApplyResources(this.optAction, "optAction");
            this.optAction.Name = "optAction";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.optAction.Properties)).Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("optAction.Properties.Appearance.BackColor")));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.optAction.Properties)).Appearance.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.optAction.Properties)).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.optAction.Properties.Columns = 1;
            this.optAction.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("optAction.Properties.Items"))), resources.GetString("optAction.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("optAction.Properties.Items2"))), resources.GetString("optAction.Properties.Items3"))});
            // 
            // edtHitta
            // 
            resources.ApplyResources(this.edtHitta, "edtHitta");
            this.edtHitta.Name = "edtHitta";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.edtHitta.Properties)).AllowFocused = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.edtHitta.Properties)).Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("edtHitta.Properties.Appearance.BackColor")));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.edtHitta.Properties)).Appearance.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.edtHitta.Properties)).AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("edtHitta.Properties.AppearanceDisabled.BackColor")));
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.edtHitta.Properties)).AppearanceDisabled.Options.UseBackColor = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.edtHitta.Properties)).ReadOnly = true;
            this.edtHitta.TabStop = false;
            // 
            // lblMatchNamn
            // 
            resources.ApplyResources(this.lblMatchNamn, "lblMatchNamn");
            this.lblMatchNamn.Name = "lblMatchNamn";
            // 
            // edtMatchNamn
            // 
            resources.ApplyResources(this.edtMatchNamn, "edtMatchNamn");
            this.edtMatchNamn.Name = "edtMatchNamn";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.edtMatchNamn.Properties)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtMatchNamn.Properties.Buttons"))))});
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)(this.edtMatchNamn.Properties)).Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edtMatchNamn.Properties.Columns"), resources.GetString("edtMatchNamn.Properties.Columns1"), ((int)(resources.GetObject("edtMatchNamn.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("edtMatchNamn.Properties.Columns3"))), resources.GetString("edtMatchNamn.Properties.Columns4"), ((bool)(resources.GetObject("edtMatchNamn.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("edtMatchNamn.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("edtMatchNamn.Properties.Columns7"))))});
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)(this.edtMatchNamn.Properties)).DataSource = this.taxonNameBindingSource;
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)(this.edtMatchNamn.Properties)).DisplayMember = "ValTaxonName";
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)(this.edtMatchNamn.Properties)).DropDownRows = 16;
            this.edtMatchNamn.Properties.FilterModeEx = Caltevan.XtraEditors.FilterModeEx.TaxonName;
            ((DevExpress.XtraEditors.Repository.RepositoryItemPopupBaseAutoSearchEdit)(this.edtMatchNamn.Properties)).ImmediatePopup = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.edtMatchNamn.Properties)).NullText = resources.GetString("edtMatchNamn.Properties.NullText");
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)(this.edtMatchNamn.Properties)).SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            ((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)(this.edtMatchNamn.Properties)).ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.edtMatchNamn.Properties)).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)(this.edtMatchNamn.Properties)).ValueMember = "TaxonID";
            // 
            // taxonNameBindingSource
            // 
            this.taxonNameBindingSource.DataMember = "TaxonName01View";
            this.taxonNameBindingSource.DataSource = this.taxonSeekDataSet;
            // 
            // taxonSeekDataSet
            // 
            this.taxonSeekDataSet.DataSetName = "TaxonSeekDataSet";
            this.taxonSeekDataSet.EnforceConstraints = false;
            this.taxonSeekDataSet.Locale = new CultureInfo("en-US");
            this.taxonSeekDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblSeek
            // 
            resources.ApplyResources(this.lblSeek, "lblSeek");
            this.lblSeek.Name = "lblSeek";
            // 
            // lblTitle2
            // 
            resources.ApplyResources(this.lblTitle2, "lblTitle2");
            this.lblTitle2.Name = "lblTitle2";
            // 
            // lblTitle1
            // 
            resources.ApplyResources(this.lblTitle1, "lblTitle1");
            this.lblTitle1.Name = "lblTitle1";
            // 
            // actionSeek
            // 
            this.actionSeek.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actionOK});
            this.actionSeek.ImageList = null;
            this.actionSeek.ShowTextOnToolBar = false;
            this.actionSeek.Tag = null;
            // 
            // actionOK
            // 
            this.actionOK.Checked = false;
            this.actionOK.Enabled = true;
            this.actionOK.Hint = null;
            this.actionOK.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionOK, "actionOK");
            this.actionOK.Visible = true;
            this.actionOK.Update += new System.EventHandler(this.UpdateOK);
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStatus,
            this.tsInfo});
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.Name = "statusBar";
            // 
            // tsStatus
            // 
            this.tsStatus.Name = "tsStatus";
            resources.ApplyResources(this.tsStatus, "tsStatus");
            this.tsStatus.Spring = true;
            // 
            // tsInfo
            // 
            resources.ApplyResources(this.tsInfo, "tsInfo");
            this.tsInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tsInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsInfo.Name = "tsInfo";
            // 
            // pnlDef
            // 
            this.pnlDef.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlDef.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlDef.Controls.Add(this.pnlSeek);
            this.pnlDef.Controls.Add(this.pnlEdit);
            resources.ApplyResources(this.pnlDef, "pnlDef");
            this.pnlDef.Name = "pnlDef";
            // 
            // pnlSeek
            // 
            this.pnlSeek.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlSeek.BorderSide = ((System.Windows.Forms.Border3DSide)(((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right)
                        | System.Windows.Forms.Border3DSide.Bottom)));
            this.pnlSeek.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlSeek.Controls.Add(this.edtMatchNamn);
            this.pnlSeek.Controls.Add(this.lblSeek);
            resources.ApplyResources(this.pnlSeek, "pnlSeek");
            this.pnlSeek.Name = "pnlSeek";
            // 
            // TaxaDeleteForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pnlDef);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.lblTitle2);
            this.Controls.Add(this.lblTitle1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaxaDeleteForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.pnlHeader.ResumeLayout(false);
            this.pnlEdit.ResumeLayout(false);
            this.pnlEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHitta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMatchNamn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxonNameBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taxonSeekDataSet)).EndInit();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.pnlDef.ResumeLayout(false);
            this.pnlSeek.ResumeLayout(false);
            this.pnlSeek.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
