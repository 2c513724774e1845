namespace WinApp.Forms
{
	partial class ActionListForm
	{
		private System.ComponentModel.IContainer components;
		private Caltevan.Windows.Forms.HeaderPanel headerPanel;
		private System.Windows.Forms.Label headerLabel;
		private Caltevan.Windows.Forms.Panel buttonPanel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private Caltevan.Windows.Forms.Panel toolPanel;
		private Caltevan.Windows.Forms.Panel gridOuterPanel;
		private Caltevan.Windows.Forms.Panel gridPanel;
		protected DevExpress.XtraGrid.GridControl gridControl;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button addButton;
		private Caltevan.Windows.Forms.ActionList actionList;
		private Caltevan.Windows.Forms.Action actionListAdd;
		private Caltevan.Windows.Forms.Action actionListEdit;
		private Caltevan.Windows.Forms.Action actionListDelete;
		private Caltevan.Windows.Forms.Action actionListOK;
		private Pellavo.Data.Common.WindowTaskActionTable windowTaskActionTable;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel typeStatus;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn colKey;
		private DevExpress.XtraGrid.Columns.GridColumn colActionType;
		private DevExpress.XtraGrid.Columns.GridColumn colProgram;
		private DevExpress.XtraGrid.Columns.GridColumn colArgument;
		private DevExpress.XtraGrid.Columns.GridColumn colWorkingDir;
		private DevExpress.XtraEditors.SimpleButton oneDownButton;
		private DevExpress.XtraEditors.SimpleButton oneUpButton;
		private Caltevan.Windows.Forms.Action actionListOneUp;
		private Caltevan.Windows.Forms.Action actionListOneDown;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionListForm));
			this.headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.buttonPanel = new Caltevan.Windows.Forms.Panel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.toolPanel = new Caltevan.Windows.Forms.Panel();
			this.oneDownButton = new DevExpress.XtraEditors.SimpleButton();
			this.oneUpButton = new DevExpress.XtraEditors.SimpleButton();
			this.deleteButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.gridOuterPanel = new Caltevan.Windows.Forms.Panel();
			this.gridPanel = new Caltevan.Windows.Forms.Panel();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.windowTaskActionTable = new Pellavo.Data.Common.WindowTaskActionTable();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colKey = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colActionType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colProgram = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colArgument = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWorkingDir = new DevExpress.XtraGrid.Columns.GridColumn();
			this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
			this.actionListOK = new Caltevan.Windows.Forms.Action(this.components);
			this.actionListOneDown = new Caltevan.Windows.Forms.Action(this.components);
			this.actionListOneUp = new Caltevan.Windows.Forms.Action(this.components);
			this.actionListDelete = new Caltevan.Windows.Forms.Action(this.components);
			this.actionListEdit = new Caltevan.Windows.Forms.Action(this.components);
			this.actionListAdd = new Caltevan.Windows.Forms.Action(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.typeStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.headerPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.toolPanel.SuspendLayout();
			this.gridOuterPanel.SuspendLayout();
			this.gridPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.windowTaskActionTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.BackColor2 = System.Drawing.SystemColors.Window;
			this.headerPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.headerPanel.Controls.Add(this.headerLabel);
			resources.ApplyResources(this.headerPanel, StringTable.cq(1725054));
			this.headerPanel.Name = StringTable.cq(1725054);
			// 
			// headerLabel
			// 
			this.headerLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.headerLabel, StringTable.cq(1725036));
			this.headerLabel.Name = StringTable.cq(1725036);
			// 
			// buttonPanel
			// 
			this.buttonPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.buttonPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Controls.Add(this.okButton);
			resources.ApplyResources(this.buttonPanel, StringTable.cq(1725021));
			this.buttonPanel.Name = StringTable.cq(1725021);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, StringTable.cq(1725006));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = StringTable.cq(1725006);
			// 
			// okButton
			// 
			this.actionList.SetAction(this.okButton, this.actionListOK);
			resources.ApplyResources(this.okButton, StringTable.cq(1724985));
			this.okButton.Name = StringTable.cq(1724985);
			// 
			// toolPanel
			// 
			this.toolPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.toolPanel.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
			this.toolPanel.Controls.Add(this.oneDownButton);
			this.toolPanel.Controls.Add(this.oneUpButton);
			this.toolPanel.Controls.Add(this.deleteButton);
			this.toolPanel.Controls.Add(this.editButton);
			this.toolPanel.Controls.Add(this.addButton);
			resources.ApplyResources(this.toolPanel, StringTable.cq(1724971));
			this.toolPanel.Name = StringTable.cq(1724971);
			// 
			// oneDownButton
			// 
			this.actionList.SetAction(this.oneDownButton, this.actionListOneDown);
			this.oneDownButton.Image = ImageResources.cb();
			this.oneDownButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.oneDownButton, StringTable.cq(1724948));
			this.oneDownButton.Name = StringTable.cq(1724948);
			this.oneDownButton.TabStop = false;
			// 
			// oneUpButton
			// 
			this.actionList.SetAction(this.oneUpButton, this.actionListOneUp);
			this.oneUpButton.Image = ImageResources.cg();
			this.oneUpButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.oneUpButton, StringTable.cq(1724928));
			this.oneUpButton.Name = StringTable.cq(1724928);
			this.oneUpButton.TabStop = false;
			// 
			// deleteButton
			// 
			this.actionList.SetAction(this.deleteButton, this.actionListDelete);
			resources.ApplyResources(this.deleteButton, StringTable.cq(1725170));
			this.deleteButton.Name = StringTable.cq(1725170);
			// 
			// editButton
			// 
			this.actionList.SetAction(this.editButton, this.actionListEdit);
			resources.ApplyResources(this.editButton, StringTable.cq(1725154));
			this.editButton.Name = StringTable.cq(1725154);
			// 
			// addButton
			// 
			this.actionList.SetAction(this.addButton, this.actionListAdd);
			resources.ApplyResources(this.addButton, StringTable.cq(1725164));
			this.addButton.Name = StringTable.cq(1725164);
			// 
			// gridOuterPanel
			// 
			this.gridOuterPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.gridOuterPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			this.gridOuterPanel.Controls.Add(this.gridPanel);
			resources.ApplyResources(this.gridOuterPanel, StringTable.cq(1725145));
			this.gridOuterPanel.Name = StringTable.cq(1725145);
			// 
			// gridPanel
			// 
			this.gridPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.gridPanel.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
			this.gridPanel.Controls.Add(this.gridControl);
			resources.ApplyResources(this.gridPanel, StringTable.cq(1725130));
			this.gridPanel.Name = StringTable.cq(1725130);
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.windowTaskActionTable;
			resources.ApplyResources(this.gridControl, StringTable.cq(1725111));
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = StringTable.cq(1725111);
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
			// 
			// windowTaskActionTable
			// 
			this.windowTaskActionTable.Locale = new System.Globalization.CultureInfo(StringTable.cq(1725093));
			this.windowTaskActionTable.PrimaryKey = new System.Data.DataColumn[0];
			this.windowTaskActionTable.TableName = StringTable.cq(1725073);
			// 
			// gridView
			// 
			this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringTable.cq(1725064))));
			this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringTable.cq(1725270))));
			this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringTable.cq(1725245))));
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringTable.cq(1725198))));
			this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringTable.cq(1725403))));
			this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringTable.cq(1725349))));
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.gridView.BestFitMaxRowCount = 30;
			this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colKey,
			this.colActionType,
			this.colProgram,
			this.colArgument,
			this.colWorkingDir});
			this.gridView.GridControl = this.gridControl;
			resources.ApplyResources(this.gridView, StringTable.cq(1724533));
			this.gridView.Name = StringTable.cq(1724533);
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsBehavior.ReadOnly = true;
			this.gridView.OptionsCustomization.AllowColumnMoving = false;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsCustomization.AllowSort = false;
			this.gridView.OptionsDetail.EnableMasterViewMode = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsMenu.EnableFooterMenu = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
			// 
			// colKey
			// 
			this.colKey.FieldName = StringTable.cq(1724516);
			this.colKey.Name = StringTable.cq(1724525);
			// 
			// colActionType
			// 
			resources.ApplyResources(this.colActionType, StringTable.cq(1724505));
			this.colActionType.FieldName = StringTable.cq(1724493);
			this.colActionType.Name = StringTable.cq(1724505);
			// 
			// colProgram
			// 
			resources.ApplyResources(this.colProgram, StringTable.cq(1724450));
			this.colProgram.FieldName = StringTable.cq(1724435);
			this.colProgram.Name = StringTable.cq(1724450);
			// 
			// colArgument
			// 
			resources.ApplyResources(this.colArgument, StringTable.cq(1724445));
			this.colArgument.FieldName = StringTable.cq(1724659);
			this.colArgument.Name = StringTable.cq(1724445);
			// 
			// colWorkingDir
			// 
			resources.ApplyResources(this.colWorkingDir, StringTable.cq(1724642));
			this.colWorkingDir.FieldName = StringTable.cq(1724630);
			this.colWorkingDir.Name = StringTable.cq(1724642);
			// 
			// actionList
			// 
			this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
			this.actionListAdd,
			this.actionListEdit,
			this.actionListDelete,
			this.actionListOK,
			this.actionListOneUp,
			this.actionListOneDown});
			this.actionList.ImageList = null;
			this.actionList.ShowTextOnToolBar = false;
			this.actionList.Tag = null;
			// 
			// actionListOK
			// 
			this.actionListOK.Checked = false;
			this.actionListOK.Enabled = true;
			this.actionListOK.Hint = null;
			this.actionListOK.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actionListOK, StringTable.cq(1724615));
			this.actionListOK.Visible = true;
			this.actionListOK.Execute += new System.EventHandler(this.actionListOK_Execute);
			this.actionListOK.Update += new System.EventHandler(this.actionListDelete_Update);
			// 
			// actionListOneDown
			// 
			this.actionListOneDown.Checked = false;
			this.actionListOneDown.Enabled = true;
			resources.ApplyResources(this.actionListOneDown, StringTable.cq(1724593));
			this.actionListOneDown.Image = ImageResources.cb();
			this.actionListOneDown.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actionListOneDown.Visible = true;
			this.actionListOneDown.Execute += new System.EventHandler(this.actionListOneDown_Execute);
			this.actionListOneDown.Update += new System.EventHandler(this.actionListOneDown_Update);
			// 
			// actionListOneUp
			// 
			this.actionListOneUp.Checked = false;
			this.actionListOneUp.Enabled = true;
			resources.ApplyResources(this.actionListOneUp, StringTable.cq(1724579));
			this.actionListOneUp.Image = ImageResources.cg();
			this.actionListOneUp.Shortcut = System.Windows.Forms.Shortcut.None;
			this.actionListOneUp.Visible = true;
			this.actionListOneUp.Execute += new System.EventHandler(this.actionListOneUp_Execute);
			this.actionListOneUp.Update += new System.EventHandler(this.actionListOneUp_Update);
			// 
			// actionListDelete
			// 
			this.actionListDelete.Checked = false;
			this.actionListDelete.Enabled = true;
			this.actionListDelete.Hint = null;
			this.actionListDelete.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actionListDelete, StringTable.cq(1724591));
			this.actionListDelete.Visible = true;
			this.actionListDelete.Execute += new System.EventHandler(this.actionListDelete_Execute);
			this.actionListDelete.Update += new System.EventHandler((sender, e) =>
			{
				((Caltevan.Windows.Forms.Action)sender).Enabled = this.gridView.FocusedRowHandle >= 0 && this.gridView.FocusedRowHandle < this.gridView.RowCount;
			});
			// 
			// actionListEdit
			// 
			this.actionListEdit.Checked = false;
			this.actionListEdit.Enabled = true;
			this.actionListEdit.Hint = null;
			this.actionListEdit.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actionListEdit, StringTable.cq(1724575));
			this.actionListEdit.Visible = true;
			this.actionListEdit.Execute += new System.EventHandler(this.actionListEdit_Execute);
			this.actionListEdit.Update += new System.EventHandler(this.actionListEdit_Update);
			// 
			// actionListAdd
			// 
			this.actionListAdd.Checked = false;
			this.actionListAdd.Enabled = true;
			this.actionListAdd.Hint = null;
			this.actionListAdd.Shortcut = System.Windows.Forms.Shortcut.None;
			resources.ApplyResources(this.actionListAdd, StringTable.cq(1724553));
			this.actionListAdd.Visible = true;
			this.actionListAdd.Execute += new System.EventHandler(this.actionListAdd_Execute);
			this.actionListAdd.Update += new System.EventHandler((sender, e) =>
			{
				((Caltevan.Windows.Forms.Action)sender).Enabled = true;
			});
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel,
			this.typeStatus});
			resources.ApplyResources(this.statusStrip, StringTable.cq(1724794));
			this.statusStrip.Name = StringTable.cq(1724794);
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Name = StringTable.cq(1724776);
			resources.ApplyResources(this.toolStripStatusLabel, StringTable.cq(1724776));
			this.toolStripStatusLabel.Spring = true;
			// 
			// typeStatus
			// 
			resources.ApplyResources(this.typeStatus, StringTable.cq(1724760));
			this.typeStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.typeStatus.Name = StringTable.cq(1724760);
			// 
			// ActionListForm
			// 
			resources.ApplyResources(this, StringTable.cq(1724745));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ControlBox = false;
			this.Controls.Add(this.gridOuterPanel);
			this.Controls.Add(this.toolPanel);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.statusStrip);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.cq(1724725);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.headerPanel.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.toolPanel.ResumeLayout(false);
			this.gridOuterPanel.ResumeLayout(false);
			this.gridPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.windowTaskActionTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
