using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;

namespace WinApp.Forms
{
    public partial class CollTaskWizForm : BaseForm
    {
        #region Elements

        private System.ComponentModel.IContainer components;
        private Caltevan.Windows.Forms.HeaderPanel hpCollTaskWizHeader;
        private System.Windows.Forms.Label lblCollTaskWizHeader;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusInfo;
        private Caltevan.Windows.Forms.Panel pnlCollTaskWizSrc;
        private Caltevan.Windows.Forms.Panel pnlCollTaskWizSrcBody;
        private Caltevan.Windows.Forms.Panel pnlCollTaskWizNew;
        private Caltevan.Windows.Forms.Panel pnlCollTaskWizNewBody;
        private Caltevan.Windows.Forms.Panel pnlCollTaskWizMethod;
        private Caltevan.Windows.Forms.Panel pnlCollTaskWizMethodBody;
        private Caltevan.XtraEditors.LookDynEdit dceCollTaskWizSrcEvent2;
        private Caltevan.XtraEditors.LookDynEdit dceCollTaskWizSrcEvent1;
        private System.Windows.Forms.Label lblCollTaskWizSrcOr;
        private System.Windows.Forms.Label lblCollTaskWizSrcEvent;
        private DevExpress.XtraEditors.ImageListBoxControl ilbCollTaskWizMethod;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraEditors.CheckEdit ceCollTaskWizeDstComment;
        private System.Windows.Forms.Label lblCollTaskWizDstOptions;
        private DevExpress.XtraEditors.CheckEdit ceCollTaskWizDstImage;
        private Caltevan.Windows.Forms.HeaderPanel hpCollTaskWizNew;
        private System.Windows.Forms.Label lblCollTaskWizNewTitle;
        private Caltevan.Windows.Forms.HeaderPanel hpCollTaskWizSrc;
        private System.Windows.Forms.Label lblCollTaskWizSrcTitle;
        private Caltevan.XtraEditors.ImageComboBoxEditEx lceCollTaskWizNewEventType;
        private System.Windows.Forms.Label lblCollTaskWizNewEventType;
        private Caltevan.XtraEditors.InputEdit teCollTaskWizNewEventName;
        private System.Windows.Forms.Label lblCollTaskWizNewEventName;
        private Caltevan.Windows.Forms.HeaderPanel hpCollTaskWizMethod;
        private System.Windows.Forms.Label lblCollTaskWizMethodTitle;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private Pellavo.Data.Common.EventDataSet eventDataSet;
        private Pellavo.Data.Common.EventDataSet eventDataSet1;
        private System.Windows.Forms.BindingSource eventDataView;
        private System.Windows.Forms.BindingSource eventDataView1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cceCollTaskWizSrcStatus1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cceCollTaskWizSrcStatus2;
        private System.Windows.Forms.Label lblCollTaskWizSrcStatusOr;
        private System.Windows.Forms.Label lblCollTaskWizSrcStatus;

        #endregion

        #region Protected Methods

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape && Modal == true)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollTaskWizForm));
            this.hpCollTaskWizHeader = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblCollTaskWizHeader = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlCollTaskWizSrc = new Caltevan.Windows.Forms.Panel();
            this.pnlCollTaskWizSrcBody = new Caltevan.Windows.Forms.Panel();
            this.cceCollTaskWizSrcStatus2 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblCollTaskWizSrcStatusOr = new System.Windows.Forms.Label();
            this.lblCollTaskWizSrcStatus = new System.Windows.Forms.Label();
            this.cceCollTaskWizSrcStatus1 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.hpCollTaskWizSrc = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblCollTaskWizSrcTitle = new System.Windows.Forms.Label();
            this.ceCollTaskWizDstImage = new DevExpress.XtraEditors.CheckEdit();
            this.ceCollTaskWizeDstComment = new DevExpress.XtraEditors.CheckEdit();
            this.lblCollTaskWizDstOptions = new System.Windows.Forms.Label();
            this.lblCollTaskWizSrcOr = new System.Windows.Forms.Label();
            this.lblCollTaskWizSrcEvent = new System.Windows.Forms.Label();
            this.dceCollTaskWizSrcEvent2 = new Caltevan.XtraEditors.LookDynEdit();
            this.eventDataView1 = new System.Windows.Forms.BindingSource(this.components);
            this.eventDataSet1 = new Pellavo.Data.Common.EventDataSet();
            this.dceCollTaskWizSrcEvent1 = new Caltevan.XtraEditors.LookDynEdit();
            this.eventDataView = new System.Windows.Forms.BindingSource(this.components);
            this.eventDataSet = new Pellavo.Data.Common.EventDataSet();
            this.pnlCollTaskWizNew = new Caltevan.Windows.Forms.Panel();
            this.pnlCollTaskWizNewBody = new Caltevan.Windows.Forms.Panel();
            this.lceCollTaskWizNewEventType = new Caltevan.XtraEditors.ImageComboBoxEditEx();
            this.lblCollTaskWizNewEventType = new System.Windows.Forms.Label();
            this.teCollTaskWizNewEventName = new Caltevan.XtraEditors.InputEdit();
            this.lblCollTaskWizNewEventName = new System.Windows.Forms.Label();
            this.hpCollTaskWizNew = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblCollTaskWizNewTitle = new System.Windows.Forms.Label();
            this.pnlCollTaskWizMethod = new Caltevan.Windows.Forms.Panel();
            this.pnlCollTaskWizMethodBody = new Caltevan.Windows.Forms.Panel();
            this.ilbCollTaskWizMethod = new DevExpress.XtraEditors.ImageListBoxControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.hpCollTaskWizMethod = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblCollTaskWizMethodTitle = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.hpCollTaskWizHeader.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.pnlCollTaskWizSrc.SuspendLayout();
            this.pnlCollTaskWizSrcBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cceCollTaskWizSrcStatus2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cceCollTaskWizSrcStatus1.Properties)).BeginInit();
            this.hpCollTaskWizSrc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceCollTaskWizDstImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCollTaskWizeDstComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dceCollTaskWizSrcEvent2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dceCollTaskWizSrcEvent1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataSet)).BeginInit();
            this.pnlCollTaskWizNew.SuspendLayout();
            this.pnlCollTaskWizNewBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lceCollTaskWizNewEventType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCollTaskWizNewEventName.Properties)).BeginInit();
            this.hpCollTaskWizNew.SuspendLayout();
            this.pnlCollTaskWizMethod.SuspendLayout();
            this.pnlCollTaskWizMethodBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ilbCollTaskWizMethod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.hpCollTaskWizMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // hpCollTaskWizHeader
            // 
            this.hpCollTaskWizHeader.BackColor = System.Drawing.SystemColors.Window;
            this.hpCollTaskWizHeader.BackColor2 = System.Drawing.SystemColors.Window;
            this.hpCollTaskWizHeader.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.hpCollTaskWizHeader.Controls.Add(this.lblCollTaskWizHeader);
            resources.ApplyResources(this.hpCollTaskWizHeader, "hpCollTaskWizHeader");
            this.hpCollTaskWizHeader.Name = "hpCollTaskWizHeader";
            // 
            // lblCollTaskWizHeader
            // 
            resources.ApplyResources(this.lblCollTaskWizHeader, "lblCollTaskWizHeader");
            this.lblCollTaskWizHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblCollTaskWizHeader.Name = "lblCollTaskWizHeader";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.lblStatusInfo});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Spring = true;
            // 
            // lblStatusInfo
            // 
            resources.ApplyResources(this.lblStatusInfo, "lblStatusInfo");
            this.lblStatusInfo.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatusInfo.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.lblStatusInfo.Name = "lblStatusInfo";
            // 
            // pnlCollTaskWizSrc
            // 
            this.pnlCollTaskWizSrc.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlCollTaskWizSrc.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlCollTaskWizSrc.Controls.Add(this.pnlCollTaskWizSrcBody);
            resources.ApplyResources(this.pnlCollTaskWizSrc, "pnlCollTaskWizSrc");
            this.pnlCollTaskWizSrc.Name = "pnlCollTaskWizSrc";
            // 
            // pnlCollTaskWizSrcBody
            // 
            this.pnlCollTaskWizSrcBody.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlCollTaskWizSrcBody.Controls.Add(this.cceCollTaskWizSrcStatus2);
            this.pnlCollTaskWizSrcBody.Controls.Add(this.lblCollTaskWizSrcStatusOr);
            this.pnlCollTaskWizSrcBody.Controls.Add(this.lblCollTaskWizSrcStatus);
            this.pnlCollTaskWizSrcBody.Controls.Add(this.cceCollTaskWizSrcStatus1);
            this.pnlCollTaskWizSrcBody.Controls.Add(this.hpCollTaskWizSrc);
            this.pnlCollTaskWizSrcBody.Controls.Add(this.ceCollTaskWizDstImage);
            this.pnlCollTaskWizSrcBody.Controls.Add(this.ceCollTaskWizeDstComment);
            this.pnlCollTaskWizSrcBody.Controls.Add(this.lblCollTaskWizDstOptions);
            this.pnlCollTaskWizSrcBody.Controls.Add(this.lblCollTaskWizSrcOr);
            this.pnlCollTaskWizSrcBody.Controls.Add(this.lblCollTaskWizSrcEvent);
            this.pnlCollTaskWizSrcBody.Controls.Add(this.dceCollTaskWizSrcEvent2);
            this.pnlCollTaskWizSrcBody.Controls.Add(this.dceCollTaskWizSrcEvent1);
            resources.ApplyResources(this.pnlCollTaskWizSrcBody, "pnlCollTaskWizSrcBody");
            this.pnlCollTaskWizSrcBody.Name = "pnlCollTaskWizSrcBody";
            // 
            // cceCollTaskWizSrcStatus2
            // 
            resources.ApplyResources(this.cceCollTaskWizSrcStatus2, "cceCollTaskWizSrcStatus2");
            this.cceCollTaskWizSrcStatus2.Name = "cceCollTaskWizSrcStatus2";
            this.cceCollTaskWizSrcStatus2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cceCollTaskWizSrcStatus2.Properties.Buttons"))))});
            this.cceCollTaskWizSrcStatus2.Properties.SelectAllItemVisible = false;
            // 
            // lblCollTaskWizSrcStatusOr
            // 
            resources.ApplyResources(this.lblCollTaskWizSrcStatusOr, "lblCollTaskWizSrcStatusOr");
            this.lblCollTaskWizSrcStatusOr.Name = "lblCollTaskWizSrcStatusOr";
            // 
            // lblCollTaskWizSrcStatus
            // 
            resources.ApplyResources(this.lblCollTaskWizSrcStatus, "lblCollTaskWizSrcStatus");
            this.lblCollTaskWizSrcStatus.Name = "lblCollTaskWizSrcStatus";
            // 
            // cceCollTaskWizSrcStatus1
            // 
            resources.ApplyResources(this.cceCollTaskWizSrcStatus1, "cceCollTaskWizSrcStatus1");
            this.cceCollTaskWizSrcStatus1.Name = "cceCollTaskWizSrcStatus1";
            this.cceCollTaskWizSrcStatus1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cceCollTaskWizSrcStatus1.Properties.Buttons"))))});
            this.cceCollTaskWizSrcStatus1.Properties.SelectAllItemVisible = false;
            // 
            // hpCollTaskWizSrc
            // 
            this.hpCollTaskWizSrc.BackColor = System.Drawing.SystemColors.Window;
            this.hpCollTaskWizSrc.BackColor2 = System.Drawing.SystemColors.Control;
            this.hpCollTaskWizSrc.BackColorLight2 = false;
            this.hpCollTaskWizSrc.Controls.Add(this.lblCollTaskWizSrcTitle);
            resources.ApplyResources(this.hpCollTaskWizSrc, "hpCollTaskWizSrc");
            this.hpCollTaskWizSrc.GradientDirection = 90;
            this.hpCollTaskWizSrc.Name = "hpCollTaskWizSrc";
            // 
            // lblCollTaskWizSrcTitle
            // 
            resources.ApplyResources(this.lblCollTaskWizSrcTitle, "lblCollTaskWizSrcTitle");
            this.lblCollTaskWizSrcTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblCollTaskWizSrcTitle.Name = "lblCollTaskWizSrcTitle";
            // 
            // ceCollTaskWizDstImage
            // 
            resources.ApplyResources(this.ceCollTaskWizDstImage, "ceCollTaskWizDstImage");
            this.ceCollTaskWizDstImage.Name = "ceCollTaskWizDstImage";
            this.ceCollTaskWizDstImage.Properties.Caption = resources.GetString("ceCollTaskWizDstImage.Properties.Caption");
            // 
            // ceCollTaskWizeDstComment
            // 
            resources.ApplyResources(this.ceCollTaskWizeDstComment, "ceCollTaskWizeDstComment");
            this.ceCollTaskWizeDstComment.Name = "ceCollTaskWizeDstComment";
            this.ceCollTaskWizeDstComment.Properties.Caption = resources.GetString("ceCollTaskWizeDstComment.Properties.Caption");
            // 
            // lblCollTaskWizDstOptions
            // 
            resources.ApplyResources(this.lblCollTaskWizDstOptions, "lblCollTaskWizDstOptions");
            this.lblCollTaskWizDstOptions.Name = "lblCollTaskWizDstOptions";
            // 
            // lblCollTaskWizSrcOr
            // 
            resources.ApplyResources(this.lblCollTaskWizSrcOr, "lblCollTaskWizSrcOr");
            this.lblCollTaskWizSrcOr.Name = "lblCollTaskWizSrcOr";
            // 
            // lblCollTaskWizSrcEvent
            // 
            resources.ApplyResources(this.lblCollTaskWizSrcEvent, "lblCollTaskWizSrcEvent");
            this.lblCollTaskWizSrcEvent.Name = "lblCollTaskWizSrcEvent";
            // 
            // dceCollTaskWizSrcEvent2
            // 
            resources.ApplyResources(this.dceCollTaskWizSrcEvent2, "dceCollTaskWizSrcEvent2");
            this.dceCollTaskWizSrcEvent2.Name = "dceCollTaskWizSrcEvent2";
            this.dceCollTaskWizSrcEvent2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dceCollTaskWizSrcEvent2.Properties.Buttons"))))});
            this.dceCollTaskWizSrcEvent2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dceCollTaskWizSrcEvent2.Properties.Columns"), resources.GetString("dceCollTaskWizSrcEvent2.Properties.Columns1"), ((int)(resources.GetObject("dceCollTaskWizSrcEvent2.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("dceCollTaskWizSrcEvent2.Properties.Columns3"))), resources.GetString("dceCollTaskWizSrcEvent2.Properties.Columns4"), ((bool)(resources.GetObject("dceCollTaskWizSrcEvent2.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("dceCollTaskWizSrcEvent2.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dceCollTaskWizSrcEvent2.Properties.Columns7"), ((int)(resources.GetObject("dceCollTaskWizSrcEvent2.Properties.Columns8"))), resources.GetString("dceCollTaskWizSrcEvent2.Properties.Columns9")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dceCollTaskWizSrcEvent2.Properties.Columns10"), resources.GetString("dceCollTaskWizSrcEvent2.Properties.Columns11"), ((int)(resources.GetObject("dceCollTaskWizSrcEvent2.Properties.Columns12"))), ((DevExpress.Utils.FormatType)(resources.GetObject("dceCollTaskWizSrcEvent2.Properties.Columns13"))), resources.GetString("dceCollTaskWizSrcEvent2.Properties.Columns14"), ((bool)(resources.GetObject("dceCollTaskWizSrcEvent2.Properties.Columns15"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("dceCollTaskWizSrcEvent2.Properties.Columns16"))))});
            this.dceCollTaskWizSrcEvent2.Properties.DataSource = this.eventDataView1;
            this.dceCollTaskWizSrcEvent2.Properties.DisplayMember = this.eventDataSet1.CollEventTable.ColEventName.ColumnName;
            this.dceCollTaskWizSrcEvent2.Properties.DropDownRows = 20;
            this.dceCollTaskWizSrcEvent2.Properties.NullText = resources.GetString("dceCollTaskWizSrcEvent2.Properties.NullText");
            this.dceCollTaskWizSrcEvent2.Properties.PopupWidth = 400;
            this.dceCollTaskWizSrcEvent2.Properties.ValueMember = this.eventDataSet1.CollEventTable.ColEventID.ColumnName;
            // 
            // eventDataView1
            // 
            this.eventDataView1.DataMember = this.eventDataSet1.CollEventTable.TableName;
            this.eventDataView1.DataSource = this.eventDataSet1;
            // 
            // eventDataSet1
            // 
            this.eventDataSet1.DataSetName = "EventDataSet";
            this.eventDataSet1.EnforceConstraints = false;
            this.eventDataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.eventDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dceCollTaskWizSrcEvent1
            // 
            resources.ApplyResources(this.dceCollTaskWizSrcEvent1, "dceCollTaskWizSrcEvent1");
            this.dceCollTaskWizSrcEvent1.Name = "dceCollTaskWizSrcEvent1";
            this.dceCollTaskWizSrcEvent1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dceCollTaskWizSrcEvent1.Properties.Buttons"))))});
            this.dceCollTaskWizSrcEvent1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dceCollTaskWizSrcEvent1.Properties.Columns"), resources.GetString("dceCollTaskWizSrcEvent1.Properties.Columns1"), ((int)(resources.GetObject("dceCollTaskWizSrcEvent1.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("dceCollTaskWizSrcEvent1.Properties.Columns3"))), resources.GetString("dceCollTaskWizSrcEvent1.Properties.Columns4"), ((bool)(resources.GetObject("dceCollTaskWizSrcEvent1.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("dceCollTaskWizSrcEvent1.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dceCollTaskWizSrcEvent1.Properties.Columns7"), ((int)(resources.GetObject("dceCollTaskWizSrcEvent1.Properties.Columns8"))), resources.GetString("dceCollTaskWizSrcEvent1.Properties.Columns9")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("dceCollTaskWizSrcEvent1.Properties.Columns10"), resources.GetString("dceCollTaskWizSrcEvent1.Properties.Columns11"), ((int)(resources.GetObject("dceCollTaskWizSrcEvent1.Properties.Columns12"))), ((DevExpress.Utils.FormatType)(resources.GetObject("dceCollTaskWizSrcEvent1.Properties.Columns13"))), resources.GetString("dceCollTaskWizSrcEvent1.Properties.Columns14"), ((bool)(resources.GetObject("dceCollTaskWizSrcEvent1.Properties.Columns15"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("dceCollTaskWizSrcEvent1.Properties.Columns16"))))});
            this.dceCollTaskWizSrcEvent1.Properties.DataSource = this.eventDataView;
            this.dceCollTaskWizSrcEvent1.Properties.DisplayMember = this.eventDataSet.CollEventTable.ColEventName.ColumnName;
            this.dceCollTaskWizSrcEvent1.Properties.DropDownRows = 20;
            this.dceCollTaskWizSrcEvent1.Properties.NullText = resources.GetString("dceCollTaskWizSrcEvent1.Properties.NullText");
            this.dceCollTaskWizSrcEvent1.Properties.PopupWidth = 400;
            this.dceCollTaskWizSrcEvent1.Properties.ValueMember = this.eventDataSet.CollEventTable.ColEventID.ColumnName;
            // 
            // eventDataView
            // 
            this.eventDataView.DataMember = this.eventDataSet.CollEventTable.TableName;
            this.eventDataView.DataSource = this.eventDataSet;
            // 
            // eventDataSet
            // 
            this.eventDataSet.DataSetName = "EventDataSet";
            this.eventDataSet.EnforceConstraints = false;
            this.eventDataSet.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.eventDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pnlCollTaskWizNew
            // 
            this.pnlCollTaskWizNew.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlCollTaskWizNew.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlCollTaskWizNew.Controls.Add(this.pnlCollTaskWizNewBody);
            resources.ApplyResources(this.pnlCollTaskWizNew, "pnlCollTaskWizNew");
            this.pnlCollTaskWizNew.Name = "pnlCollTaskWizNew";
            // 
            // pnlCollTaskWizNewBody
            // 
            this.pnlCollTaskWizNewBody.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlCollTaskWizNewBody.Controls.Add(this.lceCollTaskWizNewEventType);
            this.pnlCollTaskWizNewBody.Controls.Add(this.lblCollTaskWizNewEventType);
            this.pnlCollTaskWizNewBody.Controls.Add(this.teCollTaskWizNewEventName);
            this.pnlCollTaskWizNewBody.Controls.Add(this.lblCollTaskWizNewEventName);
            this.pnlCollTaskWizNewBody.Controls.Add(this.hpCollTaskWizNew);
            resources.ApplyResources(this.pnlCollTaskWizNewBody, "pnlCollTaskWizNewBody");
            this.pnlCollTaskWizNewBody.Name = "pnlCollTaskWizNewBody";
            // 
            // lceCollTaskWizNewEventType
            // 
            resources.ApplyResources(this.lceCollTaskWizNewEventType, "lceCollTaskWizNewEventType");
            this.lceCollTaskWizNewEventType.Name = "lceCollTaskWizNewEventType";
            this.lceCollTaskWizNewEventType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lceCollTaskWizNewEventType.Properties.Buttons"))))});
            // 
            // lblCollTaskWizNewEventType
            // 
            resources.ApplyResources(this.lblCollTaskWizNewEventType, "lblCollTaskWizNewEventType");
            this.lblCollTaskWizNewEventType.Name = "lblCollTaskWizNewEventType";
            // 
            // teCollTaskWizNewEventName
            // 
            resources.ApplyResources(this.teCollTaskWizNewEventName, "teCollTaskWizNewEventName");
            this.teCollTaskWizNewEventName.Name = "teCollTaskWizNewEventName";
            // 
            // lblCollTaskWizNewEventName
            // 
            resources.ApplyResources(this.lblCollTaskWizNewEventName, "lblCollTaskWizNewEventName");
            this.lblCollTaskWizNewEventName.Name = "lblCollTaskWizNewEventName";
            // 
            // hpCollTaskWizNew
            // 
            this.hpCollTaskWizNew.BackColor = System.Drawing.SystemColors.Window;
            this.hpCollTaskWizNew.BackColor2 = System.Drawing.SystemColors.Control;
            this.hpCollTaskWizNew.BackColorLight2 = false;
            this.hpCollTaskWizNew.Controls.Add(this.lblCollTaskWizNewTitle);
            resources.ApplyResources(this.hpCollTaskWizNew, "hpCollTaskWizNew");
            this.hpCollTaskWizNew.GradientDirection = 90;
            this.hpCollTaskWizNew.Name = "hpCollTaskWizNew";
            // 
            // lblCollTaskWizNewTitle
            // 
            resources.ApplyResources(this.lblCollTaskWizNewTitle, "lblCollTaskWizNewTitle");
            this.lblCollTaskWizNewTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblCollTaskWizNewTitle.Name = "lblCollTaskWizNewTitle";
            // 
            // pnlCollTaskWizMethod
            // 
            this.pnlCollTaskWizMethod.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlCollTaskWizMethod.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlCollTaskWizMethod.Controls.Add(this.pnlCollTaskWizMethodBody);
            resources.ApplyResources(this.pnlCollTaskWizMethod, "pnlCollTaskWizMethod");
            this.pnlCollTaskWizMethod.Name = "pnlCollTaskWizMethod";
            // 
            // pnlCollTaskWizMethodBody
            // 
            this.pnlCollTaskWizMethodBody.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlCollTaskWizMethodBody.Controls.Add(this.ilbCollTaskWizMethod);
            this.pnlCollTaskWizMethodBody.Controls.Add(this.hpCollTaskWizMethod);
            resources.ApplyResources(this.pnlCollTaskWizMethodBody, "pnlCollTaskWizMethodBody");
            this.pnlCollTaskWizMethodBody.Name = "pnlCollTaskWizMethodBody";
            // 
            // ilbCollTaskWizMethod
            // 
            this.ilbCollTaskWizMethod.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.ilbCollTaskWizMethod, "ilbCollTaskWizMethod");
            this.ilbCollTaskWizMethod.ImageList = this.imageCollection;
            this.ilbCollTaskWizMethod.Name = "ilbCollTaskWizMethod";
            // 
            // imageCollection
            // 
            resources.ApplyResources(this.imageCollection, "imageCollection");
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "image0");
            this.imageCollection.Images.SetKeyName(1, "image1");
            this.imageCollection.Images.SetKeyName(2, "image2");
            this.imageCollection.Images.SetKeyName(3, "image3");
            this.imageCollection.Images.SetKeyName(4, "image4");
            // 
            // hpCollTaskWizMethod
            // 
            this.hpCollTaskWizMethod.BackColor = System.Drawing.SystemColors.Window;
            this.hpCollTaskWizMethod.BackColor2 = System.Drawing.SystemColors.Control;
            this.hpCollTaskWizMethod.BackColorLight2 = false;
            this.hpCollTaskWizMethod.Controls.Add(this.lblCollTaskWizMethodTitle);
            resources.ApplyResources(this.hpCollTaskWizMethod, "hpCollTaskWizMethod");
            this.hpCollTaskWizMethod.GradientDirection = 90;
            this.hpCollTaskWizMethod.Name = "hpCollTaskWizMethod";
            // 
            // lblCollTaskWizMethodTitle
            // 
            resources.ApplyResources(this.lblCollTaskWizMethodTitle, "lblCollTaskWizMethodTitle");
            this.lblCollTaskWizMethodTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblCollTaskWizMethodTitle.Name = "lblCollTaskWizMethodTitle";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            // 
            // CollTaskWizForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.pnlCollTaskWizMethod);
            this.Controls.Add(this.pnlCollTaskWizSrc);
            this.Controls.Add(this.pnlCollTaskWizNew);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.hpCollTaskWizHeader);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollTaskWizForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.hpCollTaskWizHeader.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.pnlCollTaskWizSrc.ResumeLayout(false);
            this.pnlCollTaskWizSrcBody.ResumeLayout(false);
            this.pnlCollTaskWizSrcBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cceCollTaskWizSrcStatus2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cceCollTaskWizSrcStatus1.Properties)).EndInit();
            this.hpCollTaskWizSrc.ResumeLayout(false);
            this.hpCollTaskWizSrc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceCollTaskWizDstImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCollTaskWizeDstComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dceCollTaskWizSrcEvent2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dceCollTaskWizSrcEvent1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataSet)).EndInit();
            this.pnlCollTaskWizNew.ResumeLayout(false);
            this.pnlCollTaskWizNewBody.ResumeLayout(false);
            this.pnlCollTaskWizNewBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lceCollTaskWizNewEventType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCollTaskWizNewEventName.Properties)).EndInit();
            this.hpCollTaskWizNew.ResumeLayout(false);
            this.hpCollTaskWizNew.PerformLayout();
            this.pnlCollTaskWizMethod.ResumeLayout(false);
            this.pnlCollTaskWizMethodBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ilbCollTaskWizMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.hpCollTaskWizMethod.ResumeLayout(false);
            this.hpCollTaskWizMethod.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
