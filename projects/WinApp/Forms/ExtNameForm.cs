/*
 * A modal dialog that shows name records from the bsNameList binding source as a tree, nesting
 * rows by their Id and ParentId fields. The binding source is typed to NameResult but gets no rows
 * here, and the tree columns are all read-only except ParentNames. The form only reports a choice
 * through DialogResult: the OK button gives Yes, while Cancel and Escape give No. GroupData is a
 * separate small holder for a trimmed group name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraTreeList;

using Caltevan.Windows.Forms;

using Pellavo.Data.Rules;
using Pellavo.External;


namespace WinApp.Forms
{
    /// <summary>
    /// Extended Name 관계를 보여주는 폼.
    /// </summary>
    public class ExtNameForm : Form
    {
        #region Constructing & Destructing

        /// <summary>
        /// InitializeComponent has to run first, because ScaleEditorButton works on the controls
        /// that it creates.
        /// </summary>
        public ExtNameForm()
        {
            InitializeComponent();

            Utility.ScaleEditorButton(this);
        }

        #endregion

        #region Override Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The row height is computed once and then applied to every grid on the form, so all
            // rows match.
            int rowHeightVal = Utility.CalcGridRowHeight();
            Utility.SetGridRowHeightAll(this, rowHeightVal);

            // ForceInitialize makes the tree build its nodes from the binding source now, so
            // ExpandAll has nodes to open before the form is first shown.
            trlNameList.ForceInitialize();
            trlNameList.ExpandAll();

            // This loads the NameStatusType values into the editor used by the NameStatus column.
            Utility.FillEnumComboBox<NameStatusType>(riicbeUseYn, true);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            // Focus returns to the tree on every activation, so arrow keys move through the rows
            // right away.
            trlNameList.Focus();
        }

        [System.Security.Permissions.SecurityPermissionAttribute(
                System.Security.Permissions.SecurityAction.LinkDemand,
                Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape sets No and returns true, which consumes the key. For a modal form, setting
            // DialogResult closes it, with the same result as the Cancel button. All other keys go
            // to the base handling.
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.No;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Event Handlers

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The result is Yes rather than OK, so a caller must test for Yes.
            this.DialogResult = DialogResult.Yes;
        }


        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }
        #endregion

        #region Designer Generated Code

        private HeaderPanel panelHeader;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// 컨트롤들을 담는 메인 Panel.
        /// </summary>
        private Caltevan.Windows.Forms.Panel panelMain;
        /// <summary>
        /// 트리가 속한 패널.
        /// </summary>
        private Caltevan.Windows.Forms.Panel panelTrlNameList;
        /// <summary>
        /// OK, Cancel 버튼이 속한 패널.
        /// </summary>
        private Caltevan.Windows.Forms.Panel panelFooter;
        /// <summary>
        /// 위 패널에 속해 있는 OK 버튼.
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// 위 패널에 속해 있는 Cancel 버튼.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// 화면에 trl 관계를 표현하기 위해 필요한 Datasource.
        /// </summary>
        public System.Windows.Forms.BindingSource bsNameList;
        /// <summary>
        /// The tree picks each node's select image from this list, using the node's NameStatus
        /// value as the index.
        /// </summary>
        private DevExpress.Utils.ImageCollection ilImage;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        /// <summary>
        /// This maps the stored values 1 and 0 to two captions with images from imageCollection1.
        /// It serves only the ParentNames column.
        /// </summary>
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx riicbeNameStatus;
        /// <summary>
        /// 화면에 표시할 treelist 컨트롤.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList trlNameList;
        /// <summary>
        /// 학명 Column.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTaxonName;
        /// <summary>
        /// 지역 Column.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRegion;
        /// <summary>
        /// 학명의 종류 Column.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTaxonNameKind;
        /// <summary>
        /// 적색분류 Column.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRedDataCategory;
        /// <summary>
        /// 학명 별 Parent 학명 Column.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcParentNames;
        /// <summary>
        /// 국명 Column.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcKorTaxonName;
        /// <summary>
        /// 영문명 Column.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEngTaxonName;
        /// <summary>
        /// This editor has no items at design time; OnLoad fills it from the enum.
        /// </summary>
        private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx riicbeUseYn;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUseYn;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtNameForm));
            this.panelHeader = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelMain = new Caltevan.Windows.Forms.Panel();
            this.panelTrlNameList = new Caltevan.Windows.Forms.Panel();
            this.trlNameList = new DevExpress.XtraTreeList.TreeList();
            this.tlcUseYn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riicbeUseYn = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.tlcTaxonName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRegion = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTaxonNameKind = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcKorTaxonName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRedDataCategory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEngTaxonName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcParentNames = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riicbeNameStatus = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.bsNameList = new System.Windows.Forms.BindingSource(this.components);
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.ilImage = new DevExpress.Utils.ImageCollection(this.components);
            this.panelFooter = new Caltevan.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelHeader.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelTrlNameList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trlNameList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbeUseYn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbeNameStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNameList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilImage)).BeginInit();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.SystemColors.Window;
            this.panelHeader.BackColor2 = System.Drawing.SystemColors.Window;
            this.panelHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(751, 40);
            this.panelHeader.TabIndex = 15;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("굴림", 8.25F);
            this.lblTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle.Location = new System.Drawing.Point(6, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(324, 27);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Text = "시학명의 매핑을 확인/보완해 주세요.";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMain
            // 
            this.panelMain.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelMain.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.panelMain.Controls.Add(this.panelTrlNameList);
            this.panelMain.Controls.Add(this.panelFooter);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 40);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(6, 8, 6, 6);
            this.panelMain.Size = new System.Drawing.Size(751, 205);
            this.panelMain.TabIndex = 16;
            // 
            // panelTrlNameList
            // 
            this.panelTrlNameList.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelTrlNameList.Controls.Add(this.trlNameList);
            this.panelTrlNameList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTrlNameList.Location = new System.Drawing.Point(6, 8);
            this.panelTrlNameList.Name = "panelTrlNameList";
            this.panelTrlNameList.Padding = new System.Windows.Forms.Padding(1);
            this.panelTrlNameList.Size = new System.Drawing.Size(739, 123);
            this.panelTrlNameList.TabIndex = 0;
            // 
            // trlNameList
            // 
            this.trlNameList.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
            this.trlNameList.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
            this.trlNameList.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.trlNameList.Appearance.Empty.Options.UseBackColor = true;
            this.trlNameList.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.trlNameList.Appearance.HideSelectionRow.ForeColor = System.Drawing.SystemColors.Window;
            this.trlNameList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.trlNameList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.trlNameList.Appearance.HorzLine.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.trlNameList.Appearance.HorzLine.Options.UseBackColor = true;
            this.trlNameList.Appearance.VertLine.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.trlNameList.Appearance.VertLine.Options.UseBackColor = true;
            this.trlNameList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.trlNameList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcUseYn,
            this.tlcTaxonName,
            this.tlcRegion,
            this.tlcTaxonNameKind,
            this.tlcKorTaxonName,
            this.tlcRedDataCategory,
            this.tlcEngTaxonName,
            this.tlcParentNames});
            this.trlNameList.DataSource = this.bsNameList;
            this.trlNameList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trlNameList.ExternalRepository = this.persistentRepository1;
            this.trlNameList.ImageIndexFieldName = "NameStatus";
            this.trlNameList.KeyFieldName = "Id";
            this.trlNameList.Location = new System.Drawing.Point(1, 1);
            this.trlNameList.Name = "trlNameList";
            this.trlNameList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.trlNameList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.trlNameList.OptionsView.ShowButtons = false;
            this.trlNameList.ParentFieldName = "ParentId";
            this.trlNameList.SelectImageList = this.ilImage;
            this.trlNameList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowOnlyInEditor;
            this.trlNameList.Size = new System.Drawing.Size(737, 121);
            this.trlNameList.TabIndex = 3;
            this.trlNameList.TreeLevelWidth = 14;
            this.trlNameList.VertScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Always;
            // 
            // tlcUseYn
            // 
            this.tlcUseYn.Caption = "사용유무";
            this.tlcUseYn.ColumnEdit = this.riicbeUseYn;
            this.tlcUseYn.FieldName = "NameStatus";
            this.tlcUseYn.MinWidth = 45;
            this.tlcUseYn.Name = "tlcUseYn";
            this.tlcUseYn.OptionsColumn.AllowEdit = false;
            this.tlcUseYn.OptionsColumn.ReadOnly = true;
            this.tlcUseYn.Visible = true;
            this.tlcUseYn.VisibleIndex = 0;
            this.tlcUseYn.Width = 96;
            // 
            // riicbeUseYn
            // 
            this.riicbeUseYn.AutoHeight = false;
            this.riicbeUseYn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riicbeUseYn.Name = "riicbeUseYn";
            // 
            // tlcTaxonName
            // 
            this.tlcTaxonName.Caption = "영명";
            this.tlcTaxonName.FieldName = "Name";
            this.tlcTaxonName.Name = "tlcTaxonName";
            this.tlcTaxonName.OptionsColumn.AllowEdit = false;
            this.tlcTaxonName.OptionsColumn.ReadOnly = true;
            this.tlcTaxonName.Visible = true;
            this.tlcTaxonName.VisibleIndex = 1;
            this.tlcTaxonName.Width = 190;
            // 
            // tlcRegion
            // 
            this.tlcRegion.FieldName = "Region";
            this.tlcRegion.Name = "tlcRegion";
            this.tlcRegion.OptionsColumn.AllowEdit = false;
            this.tlcRegion.OptionsColumn.ReadOnly = true;
            this.tlcRegion.Visible = true;
            this.tlcRegion.VisibleIndex = 2;
            this.tlcRegion.Width = 153;
            // 
            // tlcTaxonNameKind
            // 
            this.tlcTaxonNameKind.FieldName = "TaxonNameKind";
            this.tlcTaxonNameKind.Name = "tlcTaxonNameKind";
            this.tlcTaxonNameKind.OptionsColumn.AllowEdit = false;
            this.tlcTaxonNameKind.OptionsColumn.ReadOnly = true;
            this.tlcTaxonNameKind.Visible = true;
            this.tlcTaxonNameKind.VisibleIndex = 3;
            this.tlcTaxonNameKind.Width = 88;
            // 
            // tlcKorTaxonName
            // 
            this.tlcKorTaxonName.Caption = "국명";
            this.tlcKorTaxonName.FieldName = "KorName";
            this.tlcKorTaxonName.Name = "tlcKorTaxonName";
            this.tlcKorTaxonName.OptionsColumn.AllowEdit = false;
            this.tlcKorTaxonName.OptionsColumn.ReadOnly = true;
            this.tlcKorTaxonName.Visible = true;
            this.tlcKorTaxonName.VisibleIndex = 4;
            this.tlcKorTaxonName.Width = 136;
            // 
            // tlcRedDataCategory
            // 
            this.tlcRedDataCategory.FieldName = "RedDataCategory";
            this.tlcRedDataCategory.Name = "tlcRedDataCategory";
            this.tlcRedDataCategory.OptionsColumn.AllowEdit = false;
            this.tlcRedDataCategory.OptionsColumn.ReadOnly = true;
            this.tlcRedDataCategory.Width = 144;
            // 
            // tlcEngTaxonName
            // 
            this.tlcEngTaxonName.FieldName = "EngTaxonName";
            this.tlcEngTaxonName.Name = "tlcEngTaxonName";
            this.tlcEngTaxonName.OptionsColumn.ReadOnly = true;
            this.tlcEngTaxonName.Width = 93;
            // 
            // tlcParentNames
            // 
            this.tlcParentNames.Caption = "ParentNames";
            this.tlcParentNames.ColumnEdit = this.riicbeNameStatus;
            this.tlcParentNames.FieldName = "ParentNames";
            this.tlcParentNames.Name = "tlcParentNames";
            this.tlcParentNames.Visible = true;
            this.tlcParentNames.VisibleIndex = 5;
            this.tlcParentNames.Width = 41;
            // 
            // riicbeNameStatus
            // 
            this.riicbeNameStatus.AutoHeight = false;
            this.riicbeNameStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riicbeNameStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("유효", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("유보", 0, 0)});
            this.riicbeNameStatus.Name = "riicbeNameStatus";
            this.riicbeNameStatus.SmallImages = this.imageCollection1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(12, 12);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // bsNameList
            // 
            this.bsNameList.DataSource = typeof(Pellavo.External.NameResult);
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riicbeUseYn,
            this.riicbeNameStatus});
            // 
            // ilImage
            // 
            this.ilImage.ImageSize = new System.Drawing.Size(12, 11);
            this.ilImage.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilImage.ImageStream")));
            this.ilImage.Images.SetKeyName(0, "");
            this.ilImage.Images.SetKeyName(1, "");
            this.ilImage.Images.SetKeyName(2, "");
            this.ilImage.Images.SetKeyName(3, "");
            // 
            // panelFooter
            // 
            this.panelFooter.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panelFooter.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.panelFooter.Controls.Add(this.btnOK);
            this.panelFooter.Controls.Add(this.btnCancel);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(6, 131);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(739, 68);
            this.panelFooter.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(537, 22);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "보완 완료";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(633, 22);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "다음에 하기";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ExtNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 245);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelHeader);
            this.Name = "ExtNameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "시학명 보완";
            this.panelHeader.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelTrlNameList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trlNameList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbeUseYn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbeNameStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNameList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ilImage)).EndInit();
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }

    public class GroupData
    {
        [System.Diagnostics.DebuggerBrowsable(
        System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _GroupName;

        public GroupData()
        {
        }

        /// <summary>
        /// Leading and trailing spaces are removed, so "  Birds " is stored as "Birds". A null name
        /// throws here.
        /// </summary>
        public GroupData(string name)
        {
            GroupName = name.Trim();
        }

        /// <summary>
        /// Unlike the constructor, the setter stores the value untrimmed.
        /// </summary>
        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }
    }
}
