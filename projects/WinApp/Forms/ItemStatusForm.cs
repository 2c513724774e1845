using Caltevan.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WinApp.Forms
{
	public class ItemStatusForm : BaseGridForm
	{
		public ItemStatusForm()
		{
			InitializeComponent();
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, components);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Caltevan.Windows.Forms.DataBinding.RebindBindingSource(components, dsCode);
			bsCode.ResetBindings(false);
			Utility.FillEnumComboBox<Pellavo.Data.Rules.ItemStatusType>(repositoryItemImageComboType, true);
			Utility.FillEnumComboBox<Pellavo.Data.Rules.ItemStatusContext>(repositoryItemImageComboBoxContext, true);
			EnableActions = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ItemStatusForm));
			this.persistentRepository1 = new PersistentRepository(this.components);
			this.repositoryItemLookDynEdit1 = new RepositoryItemLookDynEdit();
			this.bindingSourceItemType = new BindingSource(this.components);
			this.repositoryItemImageComboType = new RepositoryItemImageComboBoxEx();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			this.repositoryItemImageComboBoxContext = new RepositoryItemImageComboBoxEx();
			this.gridColumnItemType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDesc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnModified = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnCreated = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnVisual = new DevExpress.XtraGrid.Columns.GridColumn();
			((ISupportInitialize)this.dsCode).BeginInit();
			((ISupportInitialize)this.gridControl).BeginInit();
			((ISupportInitialize)this.gridView).BeginInit();
			((ISupportInitialize)this.bsCode).BeginInit();
			this.pnlMain.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlMain2.SuspendLayout();
			((ISupportInitialize)this.repositoryItemLookDynEdit1).BeginInit();
			((ISupportInitialize)this.bindingSourceItemType).BeginInit();
			((ISupportInitialize)this.repositoryItemImageComboType).BeginInit();
			((ISupportInitialize)this.imageCollection1).BeginInit();
			((ISupportInitialize)this.repositoryItemImageComboBoxContext).BeginInit();
			base.SuspendLayout();
			this.gridControl.DataSource = this.bsCode;
			this.gridControl.ExternalRepository = this.persistentRepository1;
			this.gridView.Appearance.Empty.BackColor = (Color)componentResourceManager.GetObject(StringResources.GetString(116685065));
			this.gridView.Appearance.Empty.BackColor2 = (Color)componentResourceManager.GetObject(StringResources.GetString(116685091));
			this.gridView.Appearance.Empty.GradientMode = (LinearGradientMode)componentResourceManager.GetObject(StringResources.GetString(116685140));
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.Appearance.GroupRow.BackColor = (Color)componentResourceManager.GetObject(StringResources.GetString(116685195));
			this.gridView.Appearance.GroupRow.BackColor2 = (Color)componentResourceManager.GetObject(StringResources.GetString(116685246));
			this.gridView.Appearance.GroupRow.GradientMode = (LinearGradientMode)componentResourceManager.GetObject(StringResources.GetString(116685292));
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
			{
				this.gridColumnItemType,
				this.gridColumnColor,
				this.gridColumnNo,
				this.gridColumnDesc,
				this.gridColumnVisual,
				this.gridColumnCreated,
				this.gridColumnType,
				this.gridColumnModified
			});
			this.gridView.GroupCount = 1;
			componentResourceManager.ApplyResources(this.gridView, StringResources.GetString(116685589));
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsDetail.EnableMasterViewMode = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsMenu.EnableFooterMenu = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsNavigation.AutoFocusNewRow = true;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupedColumns = true;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[]
			{
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnItemType, DevExpress.Data.ColumnSortOrder.Ascending)
			});
			this.bsCode.DataMember = StringResources.GetString(116710225);
			this.bsCode.DataSource = this.dsCode;
			this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.repositoryItemLookDynEdit1,
				this.repositoryItemImageComboType,
				this.repositoryItemImageComboBoxContext
			});
			componentResourceManager.ApplyResources(this.repositoryItemLookDynEdit1, StringResources.GetString(116683737));
			this.repositoryItemLookDynEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject(StringResources.GetString(116683755)))
			});
			this.repositoryItemLookDynEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
			{
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(componentResourceManager.GetString(StringResources.GetString(116683277)), componentResourceManager.GetString(StringResources.GetString(116683287)), (int)componentResourceManager.GetObject(StringResources.GetString(116683320)), (DevExpress.Utils.FormatType)componentResourceManager.GetObject(StringResources.GetString(116683357)), componentResourceManager.GetString(StringResources.GetString(116683366)), (bool)componentResourceManager.GetObject(StringResources.GetString(116683403)), (DevExpress.Utils.HorzAlignment)componentResourceManager.GetObject(StringResources.GetString(116683436)))
			});
			this.repositoryItemLookDynEdit1.DataSource = this.bindingSourceItemType;
			this.repositoryItemLookDynEdit1.DisplayMember = StringResources.GetString(116683724);
			this.repositoryItemLookDynEdit1.Name = StringResources.GetString(116683737);
			this.repositoryItemLookDynEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repositoryItemLookDynEdit1.ShowHeader = false;
			this.repositoryItemLookDynEdit1.ValueMember = StringResources.GetString(116683644);
			this.bindingSourceItemType.DataMember = StringResources.GetString(116684144);
			this.bindingSourceItemType.DataSource = this.dsCode;
			componentResourceManager.ApplyResources(this.repositoryItemImageComboType, StringResources.GetString(116657629));
			this.repositoryItemImageComboType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject(StringResources.GetString(116657641)))
			});
			this.repositoryItemImageComboType.ImmediatePopup = true;
			this.repositoryItemImageComboType.Name = StringResources.GetString(116657629);
			this.repositoryItemImageComboType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repositoryItemImageComboType.SmallImages = this.imageCollection1;
			componentResourceManager.ApplyResources(this.imageCollection1, StringResources.GetString(116677890));
			this.imageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject(StringResources.GetString(116677934));
			this.imageCollection1.Images.SetKeyName(4, StringResources.GetString(116710240));
			componentResourceManager.ApplyResources(this.repositoryItemImageComboBoxContext, StringResources.GetString(116710281));
			this.repositoryItemImageComboBoxContext.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject(StringResources.GetString(116710294)))
			});
			this.repositoryItemImageComboBoxContext.Name = StringResources.GetString(116710281);
			this.repositoryItemImageComboBoxContext.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			componentResourceManager.ApplyResources(this.gridColumnItemType, StringResources.GetString(116683600));
			this.gridColumnItemType.ColumnEdit = this.repositoryItemLookDynEdit1;
			this.gridColumnItemType.FieldName = StringResources.GetString(116683644);
			this.gridColumnItemType.Name = StringResources.GetString(116683600);
			componentResourceManager.ApplyResources(this.gridColumnNo, StringResources.GetString(116710327));
			this.gridColumnNo.FieldName = StringResources.GetString(116710339);
			this.gridColumnNo.Name = StringResources.GetString(116710327);
			componentResourceManager.ApplyResources(this.gridColumnDesc, StringResources.GetString(116710354));
			this.gridColumnDesc.ColumnEdit = this.repositoryItemImageComboType;
			this.gridColumnDesc.FieldName = StringResources.GetString(116710398);
			this.gridColumnDesc.Name = StringResources.GetString(116710354);
			componentResourceManager.ApplyResources(this.gridColumnType, StringResources.GetString(116684227));
			this.gridColumnType.FieldName = StringResources.GetString(116683582);
			this.gridColumnType.Name = StringResources.GetString(116684227);
			this.gridColumnModified.AppearanceCell.BackColor = (Color)componentResourceManager.GetObject(StringResources.GetString(116686014));
			this.gridColumnModified.AppearanceCell.Options.HighPriority = true;
			this.gridColumnModified.AppearanceCell.Options.UseBackColor = true;
			this.gridColumnModified.Name = StringResources.GetString(116686035);
			this.gridColumnModified.OptionsColumn.AllowEdit = false;
			this.gridColumnModified.OptionsColumn.AllowFocus = false;
			this.gridColumnModified.OptionsColumn.AllowMove = false;
			this.gridColumnModified.OptionsColumn.ReadOnly = true;
			componentResourceManager.ApplyResources(this.gridColumnModified, StringResources.GetString(116686035));
			componentResourceManager.ApplyResources(this.gridColumnCreated, StringResources.GetString(116686077));
			this.gridColumnCreated.FieldName = StringResources.GetString(116686606);
			this.gridColumnCreated.Name = StringResources.GetString(116686077);
			componentResourceManager.ApplyResources(this.gridColumnColor, StringResources.GetString(116709897));
			this.gridColumnColor.FieldName = StringResources.GetString(116709909);
			this.gridColumnColor.Name = StringResources.GetString(116709897);
			componentResourceManager.ApplyResources(this.gridColumnVisual, StringResources.GetString(116709924));
			this.gridColumnVisual.ColumnEdit = this.repositoryItemImageComboBoxContext;
			this.gridColumnVisual.FieldName = StringResources.GetString(116709943);
			this.gridColumnVisual.Name = StringResources.GetString(116709924);
			componentResourceManager.ApplyResources(this, StringResources.GetString(116685006));
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Name = StringResources.GetString(116709955);
			base.Controls.SetChildIndex(this.pnlMain, 0);
			((ISupportInitialize)this.dsCode).EndInit();
			((ISupportInitialize)this.gridControl).EndInit();
			((ISupportInitialize)this.gridView).EndInit();
			((ISupportInitialize)this.bsCode).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.headerPanel1.ResumeLayout(false);
			this.pnlMain2.ResumeLayout(false);
			((ISupportInitialize)this.repositoryItemLookDynEdit1).EndInit();
			((ISupportInitialize)this.bindingSourceItemType).EndInit();
			((ISupportInitialize)this.repositoryItemImageComboType).EndInit();
			((ISupportInitialize)this.imageCollection1).EndInit();
			((ISupportInitialize)this.repositoryItemImageComboBoxContext).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IContainer components;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PersistentRepository persistentRepository1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemLookDynEdit repositoryItemLookDynEdit1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private BindingSource bindingSourceItemType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemImageComboBoxEx repositoryItemImageComboType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnNo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDesc;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnModified;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.Utils.ImageCollection imageCollection1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCreated;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnColor;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnVisual;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemImageComboBoxEx repositoryItemImageComboBoxContext;
	}
}
