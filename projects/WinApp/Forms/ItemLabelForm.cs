/*
 * Lets the user pick a label type for one item and a label count, then preview, print or export
 * the matching label report. Before showing the form, the caller sets ItemID, ItemTypeID and
 * LabelUsage, and optionally LabelTypeID and LabelCount. OnLoad uses these to filter the label
 * type list and to add a hidden @id query condition. Choosing a label type looks up its label row,
 * fills a ReportInfo, hands it to io and builds the report object by reflection. Each action then
 * calls SetReport, which loads the report, binds the item id into its SQL and passes it to io to
 * run.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Pellavo.Report.Core;

using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using QueryBuilder.Common;

using ADF = Caltevan.Data.Rules.Field;
using Action = Caltevan.Windows.Forms.Action;

namespace WinApp.Forms {
	public class ItemLabelForm : BaseForm {
		#region Fields

		private CodeDataSetRules cdsRules = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

		/// <summary>
		/// Replaced in OnLoad by the shared StaticDataSet.Code, so the handlers and the label type
		/// list use that data set rather than the instance InitializeComponent creates.
		/// </summary>
		private CodeDataSet cds;

		private Object id;
		private Object itemTypeID;
		private Object labelTypeID;
		private LabelUsageType labelUsage;

		/// <summary>
		/// Starts at 1; both the LabelCount setter and the text box handler turn a failed parse,
		/// which TryParse leaves as 0, into 1.
		/// </summary>
		private int labelCount = 1;

		/// <summary>
		/// Owned by this form: disposed when the label type changes, when CreateReport runs again,
		/// and in Dispose.
		/// </summary>
		private DbReportBase report;
		private ReportInfo reportInfo;

		/// <summary>
		/// Receives the ReportInfo on each label type choice and the configured report in
		/// SetReport, and decides whether preview, print and export are allowed.
		/// </summary>
		private LabelForm io = new LabelForm();

		private QbConditions conditions = new QbConditions();

		#endregion

		#region Designer Fields

		private System.ComponentModel.IContainer components;
		private Caltevan.Windows.Forms.HeaderPanel headerPanel;
		private System.Windows.Forms.Label lblHeader;
		private Caltevan.Windows.Forms.Panel panelEdit;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblLabelCount;
		private Caltevan.Windows.Forms.ActionList actionList;
		private Caltevan.XtraEditors.InputEdit txtLabelCount;
		private Caltevan.XtraEditors.LookDynEdit cmbLabelType;
		private System.Windows.Forms.Label lblLabelType;
		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.BindingSource bsLabelType;
		private Caltevan.Windows.Forms.Action actionExport;
		private Caltevan.Windows.Forms.Action actionPrint;
		private Caltevan.Windows.Forms.Action actionPreview;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel panelMessage;
		private System.Windows.Forms.ToolStripStatusLabel lblMessage;
		private Caltevan.Windows.Forms.Panel panelMain;

		#endregion

		#region Constructors

		public ItemLabelForm() {
			InitializeComponent();

			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, components);
			// Any change first drops the old report and info, so the actions turn off if the new
			// choice is empty or has no label row. The lookup key is the item type plus the chosen
			// label type; e.g. item type 5 and label type 12 fill drv from the matching
			// LabelList01View row.
			cmbLabelType.EditValueChanged += delegate(Object sender, EventArgs e) {
				if (report != null) {
					report.Dispose();
					report = null;
				}
				reportInfo = null;
				
				DevExpress.XtraEditors.BaseEdit cmb = sender as DevExpress.XtraEditors.BaseEdit;
				if (!ADF.HasValue(cmb.EditValue))
					return;

				LabelList01ViewRow drv = cds.LabelList01View.NewRow();
				DataTableRules.LookupData(DbConfig.DbSettings, cds.LabelList01View, new Object[] {itemTypeID, cmb.EditValue}, drv);
				// Only a row that carries a label type id yields a ReportInfo; reportInfo must be
				// set before CreateReport, which reads ReportClass and ReportFile from it.
				if (ADF.HasValue(drv.ValLabelTypeID)) {
					reportInfo = new ReportInfo();
					reportInfo.ReportTypeID = drv.ValLabelTypeID;
					reportInfo.ReportKind = ReportKindType.Label;
					reportInfo.ReportCode = ADF.ToString(drv.ValLabelCode);
					reportInfo.ReportName = ADF.ToString(drv.ValLabelName);
					reportInfo.ReportDescr = ADF.ToString(drv.ValLabelDescr);
					reportInfo.ReportFields = ADF.ToString(drv.ValLabelFields);
					reportInfo.ReportFile = ADF.ToString(drv.ValLabelFile);
					reportInfo.ReportClass = ADF.ToString(drv.ValLabelClass);
					reportInfo.CondCode = ADF.ToString(drv.ValCondCode);
					reportInfo.DataFile = ADF.ToString(drv.ValDataFile);

					io.SetReportInfo(reportInfo);

					CreateReport();
				}
			};
			txtLabelCount.EditValueChanged += delegate {
				// A failed parse leaves 0, and any value below 1 is raised to 1; e.g. "-3" or
				// "abc" both give 1, "4" gives 4.
				Int32.TryParse(ADF.ToString(txtLabelCount.EditValue), out labelCount);
				if (labelCount < 1) {
					labelCount = 1;
				}
			};
		}

		#endregion

		#region Public Properties

		public Object ItemID {
			get { return id; }
			set { id = value; }
		}
		public Object ItemTypeID {
			get { return itemTypeID; }
			set { itemTypeID = value; }
		}
		public Object LabelTypeID {
			get { return labelTypeID; }
			set { labelTypeID = value; }
		}
		public LabelUsageType LabelUsage {
			get { return labelUsage; }
			set { labelUsage = value; }
		}
		public Object LabelCount {
			get { return labelCount; }
			set {
				// Here only 0 is replaced: "abc" or "0" give 1, "4" gives 4.
				Int32.TryParse(ADF.ToString(value), out labelCount);
				if (labelCount == 0) {
					labelCount = 1;
				}
			}
		}

		#endregion

		#region Form Events

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			// The shared data set is taken and rebound before the filter is built, so the label
			// type list filters the shared table.
			cds = StaticDataSet.Code;
			DataBinding.RebindBindingSource(components, cds);
			// ItemTypeID must be set before the form loads, since ToString is called on it and its
			// text goes straight into the filter. With item type 5 the list shows active rows of
			// type 5 whose usage equals either LabelUsage or LabelUsageType.Label_1.
			bsLabelType.Filter = cds.LabelTypeTable.ColItemTypeID.ColumnName + "=" + itemTypeID.ToString() +
				" AND " + cds.LabelTypeTable.ColActive.ColumnName + "=1" +
				" AND (" + cds.LabelTypeTable.ColLabelUsage.ColumnName + "=" + ((Int32)labelUsage).ToString() +
				" OR " + cds.LabelTypeTable.ColLabelUsage.ColumnName + "=" + ((Int32)LabelUsageType.Label_1).ToString() + ")";

			// Setting a preselected label type raises EditValueChanged, which builds the report
			// just as a user choice would; with no value the actions stay off until the user picks
			// one.
			cmbLabelType.EditValue = ADF.HasValue(labelTypeID) ? labelTypeID : null;
			txtLabelCount.EditValue = labelCount;
			txtLabelCount.Refresh();

			QbCondition qbc;
			// GetConditions finds this condition by its Id "@id" and writes the item id into it
			// before every run; it compares an integer field for equality.
			qbc = new QbCondition();
			qbc.Id = "@id";
			qbc.FieldName = "@id";
			qbc.TableName = String.Empty;
			qbc.TableNamePrefix = true;
			qbc.FieldType = DataType.Integer;
			qbc.InputType = InputType.Integer;
			qbc.IsSelected = true;
			qbc.OperatorDefault = OperatorType.Equal;
			qbc.Status = ConditionStatus.Hidden;
			conditions.Add(qbc);

			this.Width = this.Width + 1;
		}

		#endregion

		#region Dispose

		/// <summary>
		/// The report is disposed here too, since it is created by reflection and never added to
		/// components.
		/// </summary>
		protected override void Dispose(Boolean disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			if (disposing && (report != null)) {
				report.Dispose();
				report = null;
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemLabelForm));
			this.headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
			this.lblHeader = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.panelEdit = new Caltevan.Windows.Forms.Panel();
			this.btnPreview = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.txtLabelCount = new Caltevan.XtraEditors.InputEdit();
			this.cmbLabelType = new Caltevan.XtraEditors.LookDynEdit();
			this.bsLabelType = new System.Windows.Forms.BindingSource(this.components);
			this.cds = new Pellavo.Data.Common.CodeDataSet();
			this.lblLabelType = new System.Windows.Forms.Label();
			this.lblLabelCount = new System.Windows.Forms.Label();
			this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
			this.actionPreview = new Caltevan.Windows.Forms.Action(this.components);
			this.actionPrint = new Caltevan.Windows.Forms.Action(this.components);
			this.actionExport = new Caltevan.Windows.Forms.Action(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.panelMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.panelMain = new Caltevan.Windows.Forms.Panel();
			this.headerPanel.SuspendLayout();
			this.panelEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtLabelCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbLabelType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsLabelType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cds)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.BackColor2 = System.Drawing.SystemColors.Window;
			this.headerPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.headerPanel.Controls.Add(this.lblHeader);
			resources.ApplyResources(this.headerPanel, "headerPanel");
			this.headerPanel.Name = "headerPanel";
			// 
			// lblHeader
			// 
			resources.ApplyResources(this.lblHeader, "lblHeader");
			this.lblHeader.BackColor = System.Drawing.Color.Transparent;
			this.lblHeader.Name = "lblHeader";
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.Click += new System.EventHandler(this.OnClose);
			// 
			// panelEdit
			// 
			this.panelEdit.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelEdit.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelEdit.Controls.Add(this.btnPreview);
			this.panelEdit.Controls.Add(this.btnPrint);
			this.panelEdit.Controls.Add(this.btnExport);
			this.panelEdit.Controls.Add(this.txtLabelCount);
			this.panelEdit.Controls.Add(this.cmbLabelType);
			this.panelEdit.Controls.Add(this.lblLabelType);
			this.panelEdit.Controls.Add(this.lblLabelCount);
			resources.ApplyResources(this.panelEdit, "panelEdit");
			this.panelEdit.Name = "panelEdit";
			// 
			// btnPreview
			// 
			this.actionList.SetAction(this.btnPreview, this.actionPreview);
			resources.ApplyResources(this.btnPreview, "btnPreview");
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.UseVisualStyleBackColor = true;
			// 
			// btnPrint
			// 
			this.actionList.SetAction(this.btnPrint, this.actionPrint);
			resources.ApplyResources(this.btnPrint, "btnPrint");
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.UseVisualStyleBackColor = true;
			// 
			// btnExport
			// 
			this.actionList.SetAction(this.btnExport, this.actionExport);
			resources.ApplyResources(this.btnExport, "btnExport");
			this.btnExport.Name = "btnExport";
			this.btnExport.UseVisualStyleBackColor = true;
			// 
			// txtLabelCount
			// 
			resources.ApplyResources(this.txtLabelCount, "txtLabelCount");
			this.txtLabelCount.Name = "txtLabelCount";
			this.txtLabelCount.Properties.InputData = Caltevan.XtraEditors.InputData.Int;
			// 
			// cmbLabelType
			// 
			resources.ApplyResources(this.cmbLabelType, "cmbLabelType");
			this.cmbLabelType.Name = "cmbLabelType";
			this.cmbLabelType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbLabelType.Properties.Buttons"))))});
			this.cmbLabelType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cmbLabelType.Properties.Columns"), resources.GetString("cmbLabelType.Properties.Columns1"), ((int)(resources.GetObject("cmbLabelType.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("cmbLabelType.Properties.Columns3"))), resources.GetString("cmbLabelType.Properties.Columns4"), ((bool)(resources.GetObject("cmbLabelType.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cmbLabelType.Properties.Columns6")))),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cmbLabelType.Properties.Columns7"), resources.GetString("cmbLabelType.Properties.Columns8"), ((int)(resources.GetObject("cmbLabelType.Properties.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("cmbLabelType.Properties.Columns10"))), resources.GetString("cmbLabelType.Properties.Columns11"), ((bool)(resources.GetObject("cmbLabelType.Properties.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cmbLabelType.Properties.Columns13"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("cmbLabelType.Properties.Columns14"))))});
			this.cmbLabelType.Properties.DataSource = this.bsLabelType;
			this.cmbLabelType.Properties.DisplayMember = "LabelTypeName";
			this.cmbLabelType.Properties.DropDownRows = 15;
			this.cmbLabelType.Properties.NullText = resources.GetString("cmbLabelType.Properties.NullText");
			this.cmbLabelType.Properties.PopupWidth = 250;
			this.cmbLabelType.Properties.ValueMember = "LabelTypeID";
			// 
			// bsLabelType
			// 
			this.bsLabelType.DataMember = "LabelTypeTable";
			this.bsLabelType.DataSource = this.cds;
			// 
			// cds
			// 
			this.cds.DataSetName = "CodeDataSet";
			this.cds.EnforceConstraints = false;
			this.cds.Locale = new System.Globalization.CultureInfo("en-US");
			this.cds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// lblLabelType
			// 
			resources.ApplyResources(this.lblLabelType, "lblLabelType");
			this.lblLabelType.Name = "lblLabelType";
			// 
			// lblLabelCount
			// 
			resources.ApplyResources(this.lblLabelCount, "lblLabelCount");
			this.lblLabelCount.Name = "lblLabelCount";
			// 
			// actionList
			// 
			this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
				this.actionExport,
				this.actionPrint,
				this.actionPreview});
			this.actionList.ImageList = null;
			this.actionList.ShowTextOnToolBar = false;
			this.actionList.Tag = null;
			// 
			// actionPreview
			// 
			this.actionPreview.Checked = false;
			this.actionPreview.Enabled = true;
			resources.ApplyResources(this.actionPreview, "actionPreview");
			this.actionPreview.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actionPreview.Visible = true;
			this.actionPreview.Execute += new System.EventHandler(this.ActionPreview_Execute);
			this.actionPreview.Update += new System.EventHandler(this.ActionPreview_Update);
			// 
			// actionPrint
			// 
			this.actionPrint.Checked = false;
			this.actionPrint.Enabled = true;
			resources.ApplyResources(this.actionPrint, "actionPrint");
			this.actionPrint.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actionPrint.Visible = true;
			this.actionPrint.Execute += new System.EventHandler(this.ActionPrint_Execute);
			this.actionPrint.Update += new System.EventHandler(this.ActionPrint_Update);
			// 
			// actionExport
			// 
			this.actionExport.Checked = false;
			this.actionExport.Enabled = true;
			resources.ApplyResources(this.actionExport, "actionExport");
			this.actionExport.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actionExport.Visible = true;
			this.actionExport.Execute += new System.EventHandler(this.ActionExport_Execute);
			this.actionExport.Update += new System.EventHandler(this.ActionExport_Update);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.panelMessage,
				this.lblMessage});
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Name = "statusStrip";
			// 
			// panelMessage
			// 
			this.panelMessage.Name = "panelMessage";
			resources.ApplyResources(this.panelMessage, "panelMessage");
			this.panelMessage.Spring = true;
			// 
			// lblMessage
			// 
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.BackColor = System.Drawing.SystemColors.Control;
			this.lblMessage.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
			this.lblMessage.Name = "lblMessage";
			// 
			// panelMain
			// 
			this.panelMain.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panelMain.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelMain.Controls.Add(this.panelEdit);
			resources.ApplyResources(this.panelMain, "panelMain");
			this.panelMain.Name = "panelMain";
			// 
			// ItemLabelForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.headerPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ItemLabelForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.headerPanel.ResumeLayout(false);
			this.panelEdit.ResumeLayout(false);
			this.panelEdit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtLabelCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbLabelType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsLabelType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cds)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Action Event Handlers

		private void ActionPreview_Execute(Object sender, EventArgs e) {
			PreviewReport();
		}
		private void ActionPreview_Update(Object sender, EventArgs e) {
			// Enabled only when a report was built, io allows previewing and an item id is set;
			// the print and export checks follow the same rule.
			Boolean result = (report != null && io.CanPreview());
			((Action)sender).Enabled = result && ADF.HasValue(id);
		}
		private void ActionPrint_Execute(Object sender, EventArgs e) {
			PrintReport();
		}
		private void ActionPrint_Update(Object sender, EventArgs e) {
			Boolean result = (report != null && io.CanPrint());
			((Action)sender).Enabled = result && ADF.HasValue(id);
		}
		private void ActionExport_Execute(Object sender, EventArgs e) {
			ExportReport();
		}
		private void ActionExport_Update(Object sender, EventArgs e) {
			Boolean result = (report != null && io.CanExport());
			((Action)sender).Enabled = result && ADF.HasValue(id);
		}

		#endregion

		#region Other Event Handlers

		private void OnClose(Object sender, EventArgs e) {
			// On a modal form this closes it with No, distinct from the Cancel that Escape gives.
			DialogResult = DialogResult.No;
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// Escape closes a modal form with Cancel and returns true so the key goes no further;
			// other keys, or Escape on a non-modal form, get the base handling.
			if (keyData == Keys.Escape && Modal) {
				base.DialogResult = DialogResult.Cancel;
			}
			else {
				return base.ProcessCmdKey(ref msg, keyData);
			}
			return true;
		}

		#endregion

		#region Private Methods

		private void PreviewReport() {
			if (report == null) {
				return;
			}

			// The current directory is saved and restored in finally, so a report run that changes
			// it does not affect the rest of the application.
			String currDir = System.Environment.CurrentDirectory;
			try {
				ShowMessage(PanelMessageType.Info, Strings.RPTWAIT);

				SetReport();
				Boolean result = io.RunPreviewReport(this);
				if (result) {
					ShowMessage(PanelMessageType.Info, Strings.RPTOK);
				}
				else {
					ShowMessage();
				}
				return;
			}
			catch (RptNoDataException) {
				ShowMessage(PanelMessageType.Info, Strings.RPTNODATA);
				return;
			}
			catch (RptTemplateFileNotFoundException ex) {
				ShowMessage(PanelMessageType.Error, ex.Message);
				return;
			}
			catch (RptFileInUseException ex) {
				ShowMessage();
				using (MsgForm mf = new MsgForm()) {
					mf.ShowIcon = MessageBoxIcon.Hand;
					mf.ShowMsg = Strings.RPTFILEINUSE;
					mf.ShowDesc = Strings.RPTFILEINUSEMSGFormat(System.IO.Path.GetFileName(ex.Message));
					mf.ShowButtons = MessageBoxButtons.OK;
					mf.ShowDialog(this);
					Application.DoEvents();
				}
				return;
			}
			catch (Exception ex) {
				// Other failures are logged with the report class and code when reportInfo exists,
				// and shown with those details placed before the exception text.
				NameValueCollection info = new NameValueCollection();
				if (reportInfo != null) {
					info.Add("ReportClass", reportInfo.ReportClass);
					info.Add("ReportCode", reportInfo.ReportCode);
				}
				Logger.LogError(ex, info);

				ShowMessage(PanelMessageType.Error, Strings.RPTERROR, Utility.NameValueParam(info) + ex.ToString());
				return;
			}
			finally {
				System.Environment.CurrentDirectory = currDir;
				Cursor.Current = Cursors.Default;
			}
		}
		/// <summary>
		/// Same flow as PreviewReport, with the print status text and io.RunPrintReport.
		/// </summary>
		private void PrintReport() {
			if (report == null) {
				return;
			}

			String currDir = System.Environment.CurrentDirectory;
			try {
				ShowMessage(PanelMessageType.Info, Strings.RPTPRINT);

				SetReport();
				Boolean result = io.RunPrintReport(this);
				if (result) {
					ShowMessage(PanelMessageType.Info, Strings.RPTOK);
				}
				else {
					ShowMessage();
				}
				return;
			}
			catch (RptNoDataException) {
				ShowMessage(PanelMessageType.Info, Strings.RPTNODATA);
				return;
			}
			catch (RptTemplateFileNotFoundException ex) {
				ShowMessage(PanelMessageType.Error, ex.Message);
				return;
			}
			catch (RptFileInUseException ex) {
				ShowMessage();
				using (MsgForm mf = new MsgForm()) {
					mf.ShowIcon = MessageBoxIcon.Hand;
					mf.ShowMsg = Strings.RPTFILEINUSE;
					mf.ShowDesc = Strings.RPTFILEINUSEMSGFormat(System.IO.Path.GetFileName(ex.Message));
					mf.ShowButtons = MessageBoxButtons.OK;
					mf.ShowDialog(this);
					Application.DoEvents();
				}
				return;
			}
			catch (Exception ex) {
				NameValueCollection info = new NameValueCollection();
				if (reportInfo != null) {
					info.Add("ReportClass", reportInfo.ReportClass);
					info.Add("ReportCode", reportInfo.ReportCode);
				}
				Logger.LogError(ex, info);

				ShowMessage(PanelMessageType.Error, Strings.RPTERROR, Utility.NameValueParam(info) + ex.ToString());
				return;
			}
			finally {
				System.Environment.CurrentDirectory = currDir;
				Cursor.Current = Cursors.Default;
			}
		}
		/// <summary>
		/// Same flow as PreviewReport through io.RunExportReport, except that failures are logged
		/// and shown without the report class and code.
		/// </summary>
		private void ExportReport() {
			if (report == null) {
				return;
			}

			String currDir = System.Environment.CurrentDirectory;
			try {
				ShowMessage(PanelMessageType.Info, Strings.RPTWAIT);

				SetReport();
				Boolean result = io.RunExportReport(this);
				if (result) {
					ShowMessage(PanelMessageType.Info, Strings.RPTOK);
				}
				else {
					ShowMessage();
				}
				return;
			}
			catch (RptNoDataException) {
				ShowMessage(PanelMessageType.Info, Strings.RPTNODATA);
				return;
			}
			catch (RptTemplateFileNotFoundException ex) {
				ShowMessage(PanelMessageType.Error, ex.Message);
				return;
			}
			catch (RptFileInUseException ex) {
				ShowMessage();
				using (MsgForm mf = new MsgForm()) {
					mf.ShowIcon = MessageBoxIcon.Hand;
					mf.ShowMsg = Strings.RPTFILEINUSE;
					mf.ShowDesc = Strings.RPTFILEINUSEMSGFormat(System.IO.Path.GetFileName(ex.Message));
					mf.ShowButtons = MessageBoxButtons.OK;
					mf.ShowDialog(this);
					Application.DoEvents();
				}
				return;
			}
			catch (Exception ex) {
				Logger.LogError(ex);

				ShowMessage(PanelMessageType.Error, Strings.RPTERROR, ex.ToString());
				return;
			}
			finally {
				System.Environment.CurrentDirectory = currDir;
			}
		}

		private void SetReport() {
			if (report == null) {
				return;
			}

			report.ReportFile = reportInfo.ReportFile;
			report.DataFile = reportInfo.DataFile;

			report.ReportCode = reportInfo.ReportCode;
			report.ReportName = reportInfo.ReportName;
			report.FieldList = reportInfo.ReportFields;
			report.SelectList = reportInfo.SelectList;
			report.IncludeTitle = reportInfo.InclTitle;

			DbSettings settings = report.LoadReport();

			QbConditions qbs = GetConditions();

			IDbCommand cmd = SqlBuilder.DbCommand(settings.ConnType);
			QueryBuilder.Common.QbBuilder.BuildSQL(
				settings.ConnType,
				cmd,
				qbs,
				report.SqlQuery
			);
			report.SqlQueryMod = cmd;
			// The condition values are also kept as text next to the built command.
			report.SqlQueryText = QueryBuilder.Common.QbBuilder.ValuesToText(qbs);

			report.SetProperties("sqlCount", LabelCount);

			io.SetReport(report);
		}

		/// <summary>
		/// Replaces any earlier report. On failure, e.g. a class name that resolves to no type so
		/// CreateInstance gets null, the error is logged and shown and report stays null, which
		/// keeps the actions disabled.
		/// </summary>
		private void CreateReport() {
			try {
				Cursor.Current = Cursors.WaitCursor;

				if (report != null) {
					report.Dispose();
					report = null;
				}

				// The report class name is resolved only inside the assembly that holds
				// DbReportBase, under the Pellavo.Report.Core namespace. That class must have a
				// constructor taking the settings and the lookup data.
				Type type = System.Reflection.Assembly.GetAssembly(typeof(DbReportBase)).GetType("Pellavo.Report.Core." + reportInfo.ReportClass);
				report = (DbReportBase)Activator.CreateInstance(type, new object[] {DbConfig.DbSettings, StaticDataSet.LookupData });
				report.CallingForm = "ItemLabelForm";
				report.ReportFile = reportInfo.ReportFile;
				return;
			}
			catch (Exception ex) {
				Logger.LogError(ex);
				ShowMessage(PanelMessageType.Error, Strings.RPTLOAD, ex.ToString());
				return;
			}
			finally {
				Cursor.Current = Cursors.Default;
			}
		}

		private QbConditions GetConditions() {
			conditions.Find(condition => condition.Id == "@id").Value = id;
			return conditions;
		}

		#endregion

		#region Base Form Overrides

		/// <summary>
		/// Routes every status message to this form's own strip labels, panelMessage and
		/// lblMessage.
		/// </summary>
		public override void ShowMessage(PanelMessageType type, String text, String info) {
			ShowMessage(panelMessage, lblMessage, type, text, info, Strings.SYSTEMERROR);
		}

		#endregion
	}
}
