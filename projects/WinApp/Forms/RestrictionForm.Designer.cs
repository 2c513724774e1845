#pragma warning disable 1591

namespace WinApp.Forms
{
	partial class RestrictionForm 
	{
		/// <summary>
		/// Der Komponenten-Designer benötigt diese Variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
		private DevExpress.XtraGrid.Columns.GridColumn lastnameColumn;
		private DevExpress.XtraGrid.Columns.GridColumn dateOfBirthColumn;
		private DevExpress.XtraGrid.Columns.GridColumn typeColumn;
		private DevExpress.XtraGrid.Columns.GridColumn privateNoteColumnC;
		private DevExpress.XtraGrid.Columns.GridColumn genderColumn;
		private DevExpress.XtraEditors.Repository.PersistentRepository Repository;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit memoTextColumn;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx ricbRestrictType;
		private DevExpress.Utils.ImageCollection smallGenderImageList;
		private DevExpress.XtraGrid.Columns.GridColumn colType;
		private DevExpress.XtraGrid.Columns.GridColumn colBlockType;
		private DevExpress.Utils.ImageCollection smallBlockTypeImageList;
		private Caltevan.XtraEditors.RepositoryItemImageComboBoxEx ricbBlockType;
		
		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Vom Designer generierter Code
		
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestrictionForm));
			this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lastnameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.genderColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ricbRestrictType = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.smallGenderImageList = new DevExpress.Utils.ImageCollection(this.components);
			this.smallBlockTypeImageList = new DevExpress.Utils.ImageCollection(this.components);
			this.privateNoteColumnC = new DevExpress.XtraGrid.Columns.GridColumn();
			this.memoTextColumn = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
			this.typeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Repository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.ricbBlockType = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
			this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dateOfBirthColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colBlockType = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlMain2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ricbRestrictType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smallGenderImageList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smallBlockTypeImageList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoTextColumn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ricbBlockType)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSubHeading
			// 
			resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.bsCode;
			this.gridControl.ExternalRepository = this.Repository;
			// 
			// gridView
			// 
			this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor")));
			this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor2")));
			this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.Empty.GradientMode")));
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor")));
			this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor2")));
			this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.GroupRow.GradientMode")));
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
									this.colBlockType,
									this.nameColumn,
									this.lastnameColumn,
									this.genderColumn,
									this.dateOfBirthColumn,
									this.colType,
									this.privateNoteColumnC,
									this.typeColumn});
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
			// 
			// bsCode
			// 
			this.bsCode.DataMember = "RestrictTypes";
			this.bsCode.DataSource = this.dsCode;
			// 
			// nameColumn
			// 
			resources.ApplyResources(this.nameColumn, "nameColumn");
			this.nameColumn.FieldName = "Name";
			this.nameColumn.Name = "nameColumn";
			// 
			// lastnameColumn
			// 
			resources.ApplyResources(this.lastnameColumn, "lastnameColumn");
			this.lastnameColumn.FieldName = "Description";
			this.lastnameColumn.Name = "lastnameColumn";
			// 
			// genderColumn
			// 
			resources.ApplyResources(this.genderColumn, "genderColumn");
			this.genderColumn.ColumnEdit = this.ricbRestrictType;
			this.genderColumn.FieldName = "RestrictKind";
			this.genderColumn.Name = "genderColumn";
			// 
			// ricbRestrictType
			// 
			resources.ApplyResources(this.ricbRestrictType, "ricbRestrictType");
			this.ricbRestrictType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricbRestrictType.Buttons"))))});
			this.ricbRestrictType.ImmediatePopup = true;
			this.ricbRestrictType.Name = "ricbRestrictType";
			this.ricbRestrictType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.ricbRestrictType.SmallImages = this.smallGenderImageList;
			// 
			// smallGenderImageList
			// 
			resources.ApplyResources(this.smallGenderImageList, "smallGenderImageList");
			this.smallGenderImageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallGenderImageList.ImageStream")));
			// 
			// smallBlockTypeImageList
			// 
			resources.ApplyResources(this.smallBlockTypeImageList, "smallBlockTypeImageList");
			this.smallBlockTypeImageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallBlockTypeImageList.ImageStream")));
			// 
			// privateNoteColumnC
			// 
			resources.ApplyResources(this.privateNoteColumnC, "privateNoteColumnC");
			this.privateNoteColumnC.ColumnEdit = this.memoTextColumn;
			this.privateNoteColumnC.FieldName = "PrivateNote";
			this.privateNoteColumnC.Name = "privateNoteColumnC";
			// 
			// memoTextColumn
			// 
			this.memoTextColumn.AcceptsTab = false;
			this.memoTextColumn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("memoTextColumn.Buttons"))))});
			this.memoTextColumn.Name = "memoTextColumn";
			this.memoTextColumn.PopupFormSize = new System.Drawing.Size(600, 200);
			this.memoTextColumn.ShowIcon = false;
			// 
			// typeColumn
			// 
			this.typeColumn.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("typeColumn.AppearanceCell.BackColor")));
			this.typeColumn.AppearanceCell.Options.HighPriority = true;
			this.typeColumn.AppearanceCell.Options.UseBackColor = true;
			this.typeColumn.Name = "typeColumn";
			this.typeColumn.OptionsColumn.AllowEdit = false;
			this.typeColumn.OptionsColumn.AllowFocus = false;
			this.typeColumn.OptionsColumn.ReadOnly = true;
			resources.ApplyResources(this.typeColumn, "typeColumn");
			// 
			// Repository
			// 
			this.Repository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
									this.memoTextColumn,
									this.ricbRestrictType,
									this.ricbBlockType});
			// 
			// ricbBlockType
			// 
			resources.ApplyResources(this.ricbBlockType, "ricbBlockType");
			this.ricbBlockType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricbBlockType.Buttons"))))});
			this.ricbBlockType.ImmediatePopup = true;
			this.ricbBlockType.Name = "ricbBlockType";
			this.ricbBlockType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.ricbBlockType.SmallImages = this.smallBlockTypeImageList;
			// 
			// colType
			// 
			resources.ApplyResources(this.colType, "colType");
			this.colType.FieldName = "Type";
			this.colType.Name = "colType";
			// 
			// dateOfBirthColumn
			// 
			resources.ApplyResources(this.dateOfBirthColumn, "dateOfBirthColumn");
			this.dateOfBirthColumn.FieldName = "DateOfBirth";
			this.dateOfBirthColumn.Name = "dateOfBirthColumn";
			// 
			// colBlockType
			// 
			this.colBlockType.ColumnEdit = this.ricbBlockType;
			this.colBlockType.FieldName = "BlockType";
			this.colBlockType.MinWidth = 18;
			this.colBlockType.Name = "colBlockType";
			this.colBlockType.OptionsColumn.AllowEdit = false;
			this.colBlockType.OptionsColumn.AllowFocus = false;
			this.colBlockType.OptionsColumn.AllowSize = false;
			this.colBlockType.OptionsColumn.FixedWidth = true;
			this.colBlockType.OptionsColumn.ReadOnly = true;
			this.colBlockType.OptionsColumn.ShowCaption = false;
			resources.ApplyResources(this.colBlockType, "colBlockType");
			// 
			// RestrictionForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "RestrictionForm";
			this.Controls.SetChildIndex(this.pnlMain, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.headerPanel1.ResumeLayout(false);
			this.pnlMain2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ricbRestrictType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smallGenderImageList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smallBlockTypeImageList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoTextColumn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ricbBlockType)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

#pragma warning restore 1591
