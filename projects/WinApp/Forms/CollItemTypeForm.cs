/*
 * A grid form edits the CollItemType rows of dsCode that belong to one collection. ShowAsPopup
 * stores the data key in id and filters bsCode by ValCollID. InsertRow later writes that same key
 * into each newly added row, so a popup must be shown before rows are inserted. OnLoad rebinds the
 * binding sources and may cap the row count. GetNames reads the filtered rows in ValOrder order
 * and joins their item type names with commas.
 */
namespace WinApp.Forms
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using DevExpress.Utils;
	using Pellavo.Data.Rules;
	using Caltevan.Data.Rules;
	using Caltevan.Windows.Forms;

	public class CollItemTypeForm : BaseGridForm
	{
		/// <summary>
		/// Collection key passed to ShowAsPopup; it stays null until that method has run.
		/// </summary>
		object id;
		/// <summary>
		/// Designer variable
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.Columns.GridColumn colItemTypeID;
		private DevExpress.XtraGrid.Columns.GridColumn colValItemTypeName;
		private DevExpress.XtraGrid.Columns.GridColumn colValItemTypeToString;
		private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
		private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemButtonEditRef2;
		private System.Windows.Forms.BindingSource bindingSourceItemType;
		private DevExpress.XtraGrid.Columns.GridColumn colValCollID;
		private DevExpress.XtraGrid.Columns.GridColumn colValName;
		private DevExpress.XtraGrid.Columns.GridColumn colValItemTypeID;
		private DevExpress.XtraGrid.Columns.GridColumn colValItemTypeCategory;
		private DevExpress.XtraGrid.Columns.GridColumn colValOrder;
		private DevExpress.XtraGrid.Columns.GridColumn colValPkID;


		public CollItemTypeForm()
		{			
			InitializeComponent();
			// 
			// Scale up buttons to fit large fonts
			//
			Utility.ScaleEditorButton(this);
			Utility.ScaleEditorButton(this, this.components);
		}


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
	
			// Binding sources in components are pointed at dsCode before bsCode refreshes its
			// bound controls.
			DataBinding.RebindBindingSource(this.components, dsCode);
			bsCode.ResetBindings(false);

			// Disable grid context menu
			gridControl.ContextMenuStrip = null;

			//
			// Limit rows to the current collection count.
			//
			if( ((int)SysConfig.Value.Modules & 8) != 8 ) 
			{
				// When the 8 bit of the configured modules is clear, the grid may hold no more
				// rows than the collection table has.
				RowLimit = dsCode.CollectionTable.Count;
			}
			
			//
			// Enable actions
			//
			this.EnableActions = true;
		}

		public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
		{
			id = datakey;
			// id.ToString() requires a non-null key, and the resource string is appended to the
			// filter unchanged.
			bsCode.Filter = "ValCollID = " + id.ToString() + StringResources.GetString(116683543);
			return base.ShowAsPopup (owner,datakey,returndata);
		}

		protected override void FocusDataKeyRow()
		{
			gridView.RefreshData();
			// Focus always goes to row handle 0, whatever data key was passed.
			gridView.FocusedRowHandle = 0;
			gridControl.Focus();
		}

		protected override void InsertRow(DevExpress.XtraGrid.Views.Base.ColumnView cv)
		{
			base.InsertRow(cv);

			// Only a newly added CollItemTypeTableRow is given the collection key; any other
			// current row is left alone.
			Pellavo.Data.Common.CollItemTypeTableRow row = this.CurrentRow() as Pellavo.Data.Common.CollItemTypeTableRow;
			if(row != null && row.RowState == DataRowState.Added )
			{
				row.ValCollID = id;
			}
		}

		/// <summary>
		/// Builds a comma separatad list of names
		/// </summary> 
		public string GetNames()
		{
			string returnString = string.Empty;

			if(bsCode.Count == 0)
				return returnString;

			// The sort puts the names in ValOrder order, and it is cleared again after the loop.
			bsCode.Sort = "ValOrder";
			foreach(DataRowView dr in bsCode)
			{
				Pellavo.Data.Common.CollItemTypeTableRow collDr = dr.Row as Pellavo.Data.Common.CollItemTypeTableRow;
				// Reading a deleted row's current values would throw, so deleted and detached rows
				// are skipped.
				if(collDr.RowState != DataRowState.Deleted && collDr.RowState != DataRowState.Detached)
				{
					Pellavo.Data.Common.ItemTypeTableRow drItem = dsCode.ItemTypeTable.FindByItemTypeID(Convert.ToInt32(collDr.ValItemTypeID));
					// Item types missing from ItemTypeTable are left out without an error.
					if(drItem != null)
						returnString = returnString + Field.ToString(LangHandler.GetDefaultText(drItem.ValItemTypeName)) + ", "; 
				}
			}

			bsCode.Sort = null;

			// This drops the trailing ", ", so "A, B, " becomes "A, B".
			if(returnString.Length > 0)
				returnString = returnString.Substring(0,returnString.Length -2);

			return returnString;
		}
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollItemTypeForm));
			this.colItemTypeID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValItemTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValItemTypeToString = new DevExpress.XtraGrid.Columns.GridColumn();
			this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.repositoryItemButtonEditRef2 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bindingSourceItemType = new System.Windows.Forms.BindingSource(this.components);
			this.colValCollID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValItemTypeID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValItemTypeCategory = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValOrder = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValPkID = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlMain2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditRef2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceItemType)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSubHeading
			// 
			resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.bsCode;
			this.gridControl.ExternalRepository = this.persistentRepository1;
			resources.ApplyResources(this.gridControl, "gridControl");
			// 
			// gridView
			// 
			this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
			this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2")));
			this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
			this.gridView.Appearance.Empty.Options.UseBackColor = true;
			this.gridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor1")));
			this.gridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor21")));
			this.gridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode1")));
			this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValCollID,
            this.colValName,
            this.colValItemTypeID,
            this.colValItemTypeCategory,
            this.colValOrder,
            this.colValPkID});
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
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colValOrder, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// bsCode
			// 
			this.bsCode.DataMember = "CollItemType";
			this.bsCode.DataSource = this.dsCode;
			// 
			// pnlMain
			// 
			resources.ApplyResources(this.pnlMain, "pnlMain");
			// 
			// headerPanel1
			// 
			resources.ApplyResources(this.headerPanel1, "headerPanel1");
			// 
			// pnlMain2
			// 
			resources.ApplyResources(this.pnlMain2, "pnlMain2");
			// 
			// colItemTypeID
			// 
			resources.ApplyResources(this.colItemTypeID, "colItemTypeID");
			this.colItemTypeID.FieldName = "ValItemTypeID";
			this.colItemTypeID.Name = "colItemTypeID";
			// 
			// colValItemTypeName
			// 
			resources.ApplyResources(this.colValItemTypeName, "colValItemTypeName");
			this.colValItemTypeName.FieldName = "ValItemTypeName";
			this.colValItemTypeName.Name = "colValItemTypeName";
			// 
			// colValItemTypeToString
			// 
			resources.ApplyResources(this.colValItemTypeToString, "colValItemTypeToString");
			this.colValItemTypeToString.FieldName = "ValItemTypeToString";
			this.colValItemTypeToString.Name = "colValItemTypeToString";
			// 
			// persistentRepository1
			// 
			this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditRef2});
			// 
			// repositoryItemButtonEditRef2
			// 
			resources.ApplyResources(this.repositoryItemButtonEditRef2, "repositoryItemButtonEditRef2");
			this.repositoryItemButtonEditRef2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEditRef2.Buttons1"))))});
			this.repositoryItemButtonEditRef2.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemButtonEditRef2.Columns"), resources.GetString("repositoryItemButtonEditRef2.Columns1"), ((int)(resources.GetObject("repositoryItemButtonEditRef2.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemButtonEditRef2.Columns3"))), resources.GetString("repositoryItemButtonEditRef2.Columns4"), ((bool)(resources.GetObject("repositoryItemButtonEditRef2.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemButtonEditRef2.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemButtonEditRef2.Columns7"), resources.GetString("repositoryItemButtonEditRef2.Columns8"), ((int)(resources.GetObject("repositoryItemButtonEditRef2.Columns9"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemButtonEditRef2.Columns10"))), resources.GetString("repositoryItemButtonEditRef2.Columns11"), ((bool)(resources.GetObject("repositoryItemButtonEditRef2.Columns12"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemButtonEditRef2.Columns13"))))});
			this.repositoryItemButtonEditRef2.DataSource = this.bindingSourceItemType;
			this.repositoryItemButtonEditRef2.DisplayMember = "ValItemTypeToString";
			this.repositoryItemButtonEditRef2.DropDownRows = 10;
			this.repositoryItemButtonEditRef2.Name = "repositoryItemButtonEditRef2";
			this.repositoryItemButtonEditRef2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
			this.repositoryItemButtonEditRef2.ValueMember = "ValItemTypeID";
			// 
			// bindingSourceItemType
			// 
			this.bindingSourceItemType.DataMember = "ItemType";
			this.bindingSourceItemType.DataSource = this.dsCode;
			// 
			// colValCollID
			// 
			resources.ApplyResources(this.colValCollID, "colValCollID");
			this.colValCollID.FieldName = "ValCollID";
			this.colValCollID.Name = "colValCollID";
			// 
			// colValName
			// 
			resources.ApplyResources(this.colValName, "colValName");
			this.colValName.FieldName = "ValName";
			this.colValName.Name = "colValName";
			// 
			// colValItemTypeID
			// 
			resources.ApplyResources(this.colValItemTypeID, "colValItemTypeID");
			this.colValItemTypeID.ColumnEdit = this.repositoryItemButtonEditRef2;
			this.colValItemTypeID.FieldName = "ValItemTypeID";
			this.colValItemTypeID.Name = "colValItemTypeID";
			// 
			// colValItemTypeCategory
			// 
			resources.ApplyResources(this.colValItemTypeCategory, "colValItemTypeCategory");
			this.colValItemTypeCategory.FieldName = "ValItemTypeCategory";
			this.colValItemTypeCategory.Name = "colValItemTypeCategory";
			// 
			// colValOrder
			// 
			resources.ApplyResources(this.colValOrder, "colValOrder");
			this.colValOrder.FieldName = "ValOrder";
			this.colValOrder.Name = "colValOrder";
			// 
			// colValPkID
			// 
			this.colValPkID.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colValPkID.AppearanceCell.BackColor")));
			this.colValPkID.AppearanceCell.Options.HighPriority = true;
			this.colValPkID.AppearanceCell.Options.UseBackColor = true;
			this.colValPkID.Name = "colValPkID";
			this.colValPkID.OptionsColumn.AllowEdit = false;
			this.colValPkID.OptionsColumn.AllowFocus = false;
			this.colValPkID.OptionsColumn.ReadOnly = true;
			resources.ApplyResources(this.colValPkID, "colValPkID");
			// 
			// CollItemTypeForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CollItemTypeForm";
			this.Controls.SetChildIndex(this.pnlMain, 0);
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
			this.pnlMain.ResumeLayout(false);
			this.headerPanel1.ResumeLayout(false);
			this.pnlMain2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditRef2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceItemType)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
