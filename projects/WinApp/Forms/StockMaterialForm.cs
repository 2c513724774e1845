/*
 * Shows a grid of store records. The designer code binds the grid through bsStoreCode to the
 * vStoreCode table, with columns for store code, store name, locality name and locality code, plus
 * one read-only column with no caption. OnLoad then runs in a fixed order: it hands dataRules to
 * the base form, runs the base load, and replaces StoreCode with the shared
 * StaticDataSet.StoreCode. Next it rebinds dsCode and StoreCode, refreshes bsCode, and only then
 * enables actions.
 */
namespace WinApp.Forms {
	
	#region Referenced Namespaces

	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	using Pellavo.Data.Common;
	using Pellavo.Data.Rules;
	
	using Aster;
	using Caltevan.Data.Rules;
	using Caltevan.Windows.Forms;
	using Caltevan.XtraEditors;
	
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraEditors.DXErrorProvider;
	using DevExpress.XtraEditors.Repository;
	
	#endregion

	/// <summary>
	///  Represents the store code list form.
	/// </summary>
	public class StockMaterialForm : BaseGridForm {

		#region Data Initialize

		// The IContainer interface provides the basic functionality
		// for both storing and disposing collections of components.
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IContainer components;
		
		/// <summary>
		/// Built when the field is initialized, from the shared database settings and lookup data,
		/// and passed to SetDetailRules in OnLoad.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private StoreCodeDataSetRules dataRules = new StoreCodeDataSetRules(
			DbConfig.DbSettings, StaticDataSet.LookupData
		);

		/// <summary>
		/// Created in InitializeComponent as the source of bsStoreCode, then replaced in OnLoad by
		/// StaticDataSet.StoreCode.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private StoreCodeDataSet StoreCode;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private BindingSource bsStoreCode;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private GridColumn _colCode;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private GridColumn _colDescr;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private GridColumn colLocality;
		/// <summary>
		/// Has no FieldName and cannot be edited, focused or moved, so it only shows its resource
		/// background color.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private GridColumn gridColumn1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
		/// <summary>
		/// Placed in persistentRepository, the grid's external repository, and used as the editor
		/// of the LocalityCode column.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RepositoryItemInputEdit repositoryItemInputEdit1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private GridColumn gridColumn2;

		#endregion

		#region Constructor

		/// <summary>
		///  Creates the store code list form.
		/// </summary>
		public StockMaterialForm() {
			InitializeComponent();

			// skalovanie buttonov v editacnom delegate
			Utility.ScaleEditorButton(this);			
			// Runs after InitializeComponent because components is null until that method creates
			// it.
			Utility.ScaleEditorButton(this, components);
		}
		#endregion


		#region Function.OVERRIDE.(OnLoad, Dispose)

		/// <summary>
		///  Raises the Load event.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			// Set before base.OnLoad so the rules are in place when the base load runs.
			this.SetDetailRules(this.dataRules);

			base.OnLoad(e);

			// naplnenie aktualnymi datami
			StoreCode = StaticDataSet.StoreCode;

			// on load form
			DataBinding.RebindBindingSource(components, dsCode);
			// Comes after the reassignment of StoreCode, so the rebind uses the shared data set.
			DataBinding.RebindBindingSource(components, StoreCode);
			// Passing false refreshes values without reading the schema again.
			bsCode.ResetBindings(false);

			this.EnableActions = true;
		}

		/// <summary>
		///  Releases the unmanaged resources used by the Component and
		///  optionally releases the managed resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// When disposing is false, the managed components are not touched.
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		
		/// <summary>
		///	Required method for Designer support - do not modify
		///	the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockMaterialForm));
			this.StoreCode = new Pellavo.Data.Common.StoreCodeDataSet();
			this.bsStoreCode = new System.Windows.Forms.BindingSource(this.components);
			this._colCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this._colDescr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLocality = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.repositoryItemInputEdit1 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlMain2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.StoreCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsStoreCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.bsStoreCode;
			this.gridControl.ExternalRepository = this.persistentRepository;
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
            this._colCode,
            this._colDescr,
            this.colLocality,
            this.gridColumn2,
            this.gridColumn1});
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
			// StoreCode
			// 
			this.StoreCode.CaseSensitive = true;
			this.StoreCode.DataSetName = "StoreCodeDataSet";
			this.StoreCode.EnforceConstraints = false;
			this.StoreCode.Locale = new System.Globalization.CultureInfo("en-US");
			this.StoreCode.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// bsStoreCode
			// 
			this.bsStoreCode.DataMember = "vStoreCode";
			this.bsStoreCode.DataSource = this.StoreCode;
			// 
			// _colCode
			// 
			resources.ApplyResources(this._colCode, "_colCode");
			this._colCode.FieldName = "StoreCode";
			this._colCode.Name = "_colCode";
			// 
			// _colDescr
			// 
			resources.ApplyResources(this._colDescr, "_colDescr");
			this._colDescr.FieldName = "StoreName";
			this._colDescr.Name = "_colDescr";
			// 
			// colLocality
			// 
			resources.ApplyResources(this.colLocality, "colLocality");
			this.colLocality.FieldName = "LocalityName";
			this.colLocality.Name = "colLocality";
			// 
			// gridColumn1
			// 
			this.gridColumn1.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridColumn1.AppearanceCell.BackColor")));
			this.gridColumn1.AppearanceCell.Options.HighPriority = true;
			this.gridColumn1.AppearanceCell.Options.UseBackColor = true;
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowEdit = false;
			this.gridColumn1.OptionsColumn.AllowFocus = false;
			this.gridColumn1.OptionsColumn.AllowMove = false;
			this.gridColumn1.OptionsColumn.ReadOnly = true;
			this.gridColumn1.OptionsColumn.ShowCaption = false;
			resources.ApplyResources(this.gridColumn1, "gridColumn1");
			// 
			// persistentRepository
			// 
			this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemInputEdit1});
			// 
			// repositoryItemInputEdit1
			// 
			this.repositoryItemInputEdit1.InputData = Caltevan.XtraEditors.InputData.All;
			this.repositoryItemInputEdit1.Name = "repositoryItemInputEdit1";
			// 
			// gridColumn2
			// 
			resources.ApplyResources(this.gridColumn2, "gridColumn2");
			this.gridColumn2.ColumnEdit = this.repositoryItemInputEdit1;
			this.gridColumn2.FieldName = "LocalityCode";
			this.gridColumn2.Name = "gridColumn2";
			// 
			// StockMaterialForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "StockMaterialForm";
			this.Controls.SetChildIndex(this.pnlMain, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.headerPanel1.ResumeLayout(false);
			this.pnlMain2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.StoreCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsStoreCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
