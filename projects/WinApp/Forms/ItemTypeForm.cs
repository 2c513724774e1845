using Caltevan.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace WinApp.Forms
{
	public class ItemTypeForm : BaseGridForm
	{
		public ItemTypeForm()
		{
			this.InitializeComponent();
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, this.components);
			this.repositoryItemPictureUnitImage.EditValueChanged += new EventHandler(this.RepositoryItemPictureUnitImage_EditValueChanged);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Caltevan.Windows.Forms.DataBinding.RebindBindingSource(this.components, this.dsCode);
			this.bsCode.ResetBindings(false);
			this.gridControl.ContextMenuStrip = null;
			this.repositoryItemPictureUnitImage.NullText = StringResources.GetString(116683810);
			if (((int)Pellavo.Data.Rules.SysConfig.Value.Modules & 3) == 3)
			{
				Utility.FillEnumComboBox<Pellavo.Data.Rules.ItemKindType>(this.repositoryItemImageComboBoxAttribute, true);
			}
			else if (((int)Pellavo.Data.Rules.SysConfig.Value.Modules & 1) == 1)
			{
				Utility.FillEnumComboBox<Pellavo.Data.Rules.ItemKindType, Pellavo.Data.Rules.PreservedAttribute>(this.repositoryItemImageComboBoxAttribute, true);
			}
			else if (((int)Pellavo.Data.Rules.SysConfig.Value.Modules & 2) == 2)
			{
				Utility.FillEnumComboBox<Pellavo.Data.Rules.ItemKindType, Pellavo.Data.Rules.LivingAttribute>(this.repositoryItemImageComboBoxAttribute, true);
			}
			if (((int)Pellavo.Data.Rules.SysConfig.Value.Modules & 8) != 8)
			{
				base.RowLimit = 1;
			}
			this.dirOffset = Directory.GetCurrentDirectory();
			base.EnableActions = true;
		}

		private void RepositoryItemPictureUnitImage_EditValueChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.dirOffset) && Directory.GetCurrentDirectory() != this.dirOffset)
			{
				Directory.SetCurrentDirectory(this.dirOffset);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ItemTypeForm));
			this.colItemType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colItemTypeId = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colItemTypeDescr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colItemTypeDescriptionLocal = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colItemTypeNameLocal = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLangEdit3 = new RepositoryItemLangEdit();
			this.colItemTypeModified = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colItemTypeImage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureUnitImage = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.persistentRepository1 = new PersistentRepository(this.components);
			this.repositoryItemImageComboBoxAttribute = new RepositoryItemImageComboBoxEx();
			this.colItemTypeAttribute = new DevExpress.XtraGrid.Columns.GridColumn();
			((ISupportInitialize)this.dsCode).BeginInit();
			((ISupportInitialize)this.gridControl).BeginInit();
			((ISupportInitialize)this.gridView).BeginInit();
			((ISupportInitialize)this.bsCode).BeginInit();
			this.pnlMain.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlMain2.SuspendLayout();
			((ISupportInitialize)this.repositoryItemLangEdit3).BeginInit();
			((ISupportInitialize)this.repositoryItemPictureUnitImage).BeginInit();
			((ISupportInitialize)this.repositoryItemImageComboBoxAttribute).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.lblSubHeading, StringResources.GetString(116685577));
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
				this.colItemTypeDescriptionLocal,
				this.colItemTypeNameLocal,
				this.colItemTypeAttribute,
				this.colItemTypeImage,
				this.colItemTypeModified
			});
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
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.bsCode.DataMember = StringResources.GetString(116684144);
			this.bsCode.DataSource = this.dsCode;
			componentResourceManager.ApplyResources(this.colItemType, StringResources.GetString(116683600));
			this.colItemType.FieldName = StringResources.GetString(116683644);
			this.colItemType.Name = StringResources.GetString(116683600);
			componentResourceManager.ApplyResources(this.colItemTypeId, StringResources.GetString(116683663));
			this.colItemTypeId.FieldName = StringResources.GetString(116683669);
			this.colItemTypeId.Name = StringResources.GetString(116683663);
			componentResourceManager.ApplyResources(this.colItemTypeDescr, StringResources.GetString(116683686));
			this.colItemTypeDescr.FieldName = StringResources.GetString(116683724);
			this.colItemTypeDescr.Name = StringResources.GetString(116683686);
			componentResourceManager.ApplyResources(this.colItemTypeDescriptionLocal, StringResources.GetString(116709998));
			this.colItemTypeDescriptionLocal.FieldName = StringResources.GetString(116683669);
			this.colItemTypeDescriptionLocal.Name = StringResources.GetString(116709998);
			componentResourceManager.ApplyResources(this.colItemTypeNameLocal, StringResources.GetString(116710007));
			this.colItemTypeNameLocal.ColumnEdit = this.repositoryItemLangEdit3;
			this.colItemTypeNameLocal.FieldName = StringResources.GetString(116683724);
			this.colItemTypeNameLocal.Name = StringResources.GetString(116710007);
			componentResourceManager.ApplyResources(this.repositoryItemLangEdit3, StringResources.GetString(116681733));
			this.repositoryItemLangEdit3.Name = StringResources.GetString(116681733);
			this.colItemTypeModified.AppearanceCell.BackColor = (Color)componentResourceManager.GetObject(StringResources.GetString(116686014));
			this.colItemTypeModified.AppearanceCell.Options.HighPriority = true;
			this.colItemTypeModified.AppearanceCell.Options.UseBackColor = true;
			this.colItemTypeModified.Name = StringResources.GetString(116686035);
			this.colItemTypeModified.OptionsColumn.AllowEdit = false;
			this.colItemTypeModified.OptionsColumn.AllowFocus = false;
			this.colItemTypeModified.OptionsColumn.AllowMove = false;
			this.colItemTypeModified.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colItemTypeModified.OptionsColumn.ReadOnly = true;
			componentResourceManager.ApplyResources(this.colItemTypeModified, StringResources.GetString(116686035));
			componentResourceManager.ApplyResources(this.colItemTypeImage, StringResources.GetString(116713691));
			this.colItemTypeImage.ColumnEdit = this.repositoryItemPictureUnitImage;
			this.colItemTypeImage.FieldName = StringResources.GetString(116710044);
			this.colItemTypeImage.Name = StringResources.GetString(116713691);
			this.repositoryItemPictureUnitImage.Name = StringResources.GetString(116710060);
			componentResourceManager.ApplyResources(this.repositoryItemPictureUnitImage, StringResources.GetString(116710060));
			this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.repositoryItemPictureUnitImage,
				this.repositoryItemImageComboBoxAttribute,
				this.repositoryItemLangEdit3
			});
			componentResourceManager.ApplyResources(this.repositoryItemImageComboBoxAttribute, StringResources.GetString(116710079));
			this.repositoryItemImageComboBoxAttribute.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)componentResourceManager.GetObject(StringResources.GetString(116710085)))
			});
			this.repositoryItemImageComboBoxAttribute.DropDownRows = 8;
			this.repositoryItemImageComboBoxAttribute.ImmediatePopup = true;
			this.repositoryItemImageComboBoxAttribute.Name = StringResources.GetString(116710079);
			this.repositoryItemImageComboBoxAttribute.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			componentResourceManager.ApplyResources(this.colItemTypeAttribute, StringResources.GetString(116710123));
			this.colItemTypeAttribute.ColumnEdit = this.repositoryItemImageComboBoxAttribute;
			this.colItemTypeAttribute.FieldName = StringResources.GetString(116710129);
			this.colItemTypeAttribute.Name = StringResources.GetString(116710123);
			componentResourceManager.ApplyResources(this, StringResources.GetString(116685006));
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Name = StringResources.GetString(116710658);
			base.Controls.SetChildIndex(this.pnlMain, 0);
			((ISupportInitialize)this.dsCode).EndInit();
			((ISupportInitialize)this.gridControl).EndInit();
			((ISupportInitialize)this.gridView).EndInit();
			((ISupportInitialize)this.bsCode).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.headerPanel1.ResumeLayout(false);
			this.pnlMain2.ResumeLayout(false);
			((ISupportInitialize)this.repositoryItemLangEdit3).EndInit();
			((ISupportInitialize)this.repositoryItemPictureUnitImage).EndInit();
			((ISupportInitialize)this.repositoryItemImageComboBoxAttribute).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn colItemType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn colItemTypeId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn colItemTypeDescr;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn colItemTypeDescriptionLocal;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn colItemTypeModified;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn colItemTypeNameLocal;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PersistentRepository persistentRepository1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn colItemTypeImage;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureUnitImage;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemImageComboBoxEx repositoryItemImageComboBoxAttribute;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraGrid.Columns.GridColumn colItemTypeAttribute;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemLangEdit repositoryItemLangEdit3;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IContainer components;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string dirOffset;
	}
}
