using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;
using Caltevan.XtraEditors;
using Caltevan.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using WinApp.Forms;

namespace WinApp.Forms
{
	public partial class TemplateListForm
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateListForm));
			this.headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
			this.titleLabel = new System.Windows.Forms.Label();
			this.panel1 = new Caltevan.Windows.Forms.Panel();
			this.comboButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemInputEdit_Code = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.repositoryItemComboBox_Type = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.repositoryItemInputEdit2 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.panel2 = new Caltevan.Windows.Forms.Panel();
			((System.Windows.Forms.Control)this.headerPanel).SuspendLayout();
			((System.Windows.Forms.Control)this.panel1).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.gridControl).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridView).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemInputEdit_Code).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemComboBox_Type).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemInputEdit2).BeginInit();
			base.SuspendLayout();
			((System.Windows.Forms.Control)this.headerPanel).BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.BackColor2 = System.Drawing.SystemColors.Window;
			this.headerPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
			((System.Windows.Forms.Control)this.headerPanel).Controls.Add(this.titleLabel);
			resources.ApplyResources(this.headerPanel, "headerPanel");
			((System.Windows.Forms.Control)this.headerPanel).Name = "headerPanel";
			this.titleLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.titleLabel, "titleLabel");
			this.titleLabel.Name = "titleLabel";
			this.panel1.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panel1.BorderSide = System.Windows.Forms.Border3DSide.Top;
			((System.Windows.Forms.Control)this.panel1).Controls.Add(this.closeButton);
			((System.Windows.Forms.Control)this.panel1).Controls.Add(this.comboButton);
			resources.ApplyResources(this.panel1, "panel1");
			((System.Windows.Forms.Control)this.panel1).Name = "panel1";
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.Name = "closeButton";
			resources.ApplyResources(this.comboButton, "comboButton");
			this.comboButton.Name = "comboButton";
			resources.ApplyResources(this.gridControl, "gridControl");
			this.gridControl.MainView = this.gridView;
			((System.Windows.Forms.Control)this.gridControl).Name = "gridControl";
			((DevExpress.XtraEditors.Container.EditorContainer)this.gridControl).RepositoryItems.AddRange(new RepositoryItem[]
			{
				this.repositoryItemInputEdit_Code,
				this.repositoryItemComboBox_Type,
				this.repositoryItemInputEdit2
			});
			this.gridControl.ViewCollection.AddRange(new BaseView[]
			{
				this.gridView
			});
			this.gridView.Appearance.Empty.BackColor = (System.Drawing.Color)resources.GetObject("gridView1.Appearance.Empty.BackColor");
			this.gridView.Appearance.Empty.BackColor2 = (System.Drawing.Color)resources.GetObject("gridView1.Appearance.Empty.BackColor2");
			this.gridView.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("gridView1.Appearance.Empty.GradientMode");
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			((DevExpress.XtraGrid.Views.Base.ColumnView)this.gridView).Columns.AddRange(new GridColumn[]
			{
				this.nameColumn
			});
			this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
			this.gridView.GridControl = this.gridControl;
			((DevExpress.XtraGrid.Views.Base.BaseView)this.gridView).Name = "gridView";
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsBehavior.ReadOnly = true;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsDetail.EnableMasterViewMode = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsMenu.EnableFooterMenu = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			resources.ApplyResources(this.nameColumn, "nameColumn");
			((DevExpress.XtraGrid.Columns.GridColumn)this.nameColumn).Name = "nameColumn";
			this.nameColumn.OptionsColumn.AllowEdit = false;
			this.nameColumn.OptionsColumn.ReadOnly = true;
			resources.ApplyResources(this.repositoryItemInputEdit_Code, "repositoryItemInputEdit_Code");
			this.repositoryItemInputEdit_Code.InputData = InputData.Number;
			((DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemInputEdit_Code).Name = "repositoryItemInputEdit_Code";
			resources.ApplyResources(this.repositoryItemComboBox_Type, "repositoryItemComboBox_Type");
			((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)this.repositoryItemComboBox_Type).Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("repositoryItemImageComboBox_Type.Buttons"))
			});
			((DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox)this.repositoryItemComboBox_Type).Items.AddRange(new ImageComboBoxItem[]
			{
				new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox_Type.Items"), resources.GetString("repositoryItemImageComboBox_Type.Items1"), (int)resources.GetObject("repositoryItemImageComboBox_Type.Items2")),
				new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox_Type.Items3"), resources.GetString("repositoryItemImageComboBox_Type.Items4"), (int)resources.GetObject("repositoryItemImageComboBox_Type.Items5")),
				new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBox_Type.Items6"), resources.GetString("repositoryItemImageComboBox_Type.Items7"), (int)resources.GetObject("repositoryItemImageComboBox_Type.Items8"))
			});
			((DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemComboBox_Type).Name = "repositoryItemComboBox_Type";
			resources.ApplyResources(this.repositoryItemInputEdit2, "repositoryItemInputEdit2");
			((DevExpress.XtraEditors.Repository.RepositoryItem)this.repositoryItemInputEdit2).Name = "repositoryItemInputEdit2";
			this.panel2.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.panel2.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
			resources.ApplyResources(this.panel2, "panel2");
			((System.Windows.Forms.Control)this.panel2).Name = "panel2";
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ControlBox = false;
			base.Controls.Add(this.gridControl);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.headerPanel);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "TemplateListForm";
			base.ShowInTaskbar = false;
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			((System.Windows.Forms.Control)this.headerPanel).ResumeLayout(false);
			((System.Windows.Forms.Control)this.panel1).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.gridControl).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemInputEdit_Code).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemComboBox_Type).EndInit();
			((System.ComponentModel.ISupportInitialize)this.repositoryItemInputEdit2).EndInit();
			base.ResumeLayout(false);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IContainer components;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private HeaderPanel headerPanel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Label titleLabel;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel panel1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Button comboButton;

		protected GridControl gridControl;

		protected GridView gridView;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private GridColumn nameColumn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemInputEdit repositoryItemInputEdit_Code;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemImageComboBoxEx repositoryItemComboBox_Type;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemInputEdit repositoryItemInputEdit2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Windows.Forms.Button closeButton;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Caltevan.Windows.Forms.Panel panel2;
	}
}
