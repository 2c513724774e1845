/*
 * Shows and edits the code list entries of one category in a grouped grid. On load, the entries
 * are filtered to the category in _category plus the shared category 0, code list types are
 * filtered to that category alone, and collections are sorted by ID. A row added through InsertRow
 * gets _category stamped on it. Both grid cell handlers apply one rule: a CollID cell gets the
 * collection lookup only when its row's code list type allows collections, and otherwise gets a
 * read-only editor and is drawn blank.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
	public class CodeListForm : BaseGridForm
	{
		#region "Fields"

		/// <summary>
		/// The filters are built from this value once, in OnLoad, so changing it later does not
		/// refilter the grid.
		/// </summary>
		int _category;

		// Category of the entries shared by every category.
		private const int EMPTY_CATEGORY = 0;

		#endregion

		#region Construction & Destruction

		public CodeListForm()
		{

			InitializeComponent();

			Utility.ScaleEditorButton(this);
			// inplace editor acts kind of special... :(
			Utility.ScaleEditorButton(this, components);

			gridView.CustomRowCellEdit += gridView_CustomRowCellEdit;
			gridView.CustomDrawCell += gridView_CustomDrawCell;
		}

		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Datasource define
			DataBinding.RebindBindingSource(components, dsCode);

			// reset Binding
			bsCode.ResetBindings(false);
			// Example: with _category 3, the filter reads <column>=3 OR <column>=0, so shared
			// entries appear under every category.
			bsCode.Filter = dsCode.CodeListTable.ColCategory.ColumnName + "=" + _category + " OR " + dsCode.CodeListTable.ColCategory.ColumnName + "=" + EMPTY_CATEGORY;

			// Types are not widened with category 0, so the type lookup offers no shared types.
			bsCodeListType.Filter = dsCode.CodeListTypeTable.ColCategory.ColumnName + "=" + _category;
			bsCollection.Sort = dsCode.CollectionTable.ColCollID.ColumnName;

			// When this column is hidden, both cell handlers skip it because they test
			// Column.Visible.
			repCollection0.Visible = !SysConfig.IsIrisBG;

			// Bindung aktualisieren Grid
			gridView.RefreshData();

			EnableActions = true;
		}

		protected override void InsertRow(ColumnView cv)
		{
			base.InsertRow(cv);
			CodeListTableRow row = CurrentRow() as CodeListTableRow;

			// Only a newly added row is stamped; if the current row is an existing one, its
			// category stays unchanged.
			if(null != row && DataRowState.Added == row.RowState)
			{
				row.ValCategory = _category;
			}
		}

		#region Event Hanlder

		void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			CodeListTableRow row = gridView.GetDataRow(e.RowHandle) as CodeListTableRow;
			if(null == row)
			{
				return;
			}

			if((e.Column.FieldName == row.Table.ColCollID.ColumnName) &&
			    e.Column.Visible)
			{
				CodeListTypeTableRow rowCodeListType = null;
				// With no type ID there is no type row, so the cell falls through to repEmpty.
				if(Field.HasValue(row.ValCodeListTypeID))
				{
					rowCodeListType = dsCode.CodeListTypeTable.FindByCodeListTypeID((int)row.ValCodeListTypeID);
				}

				// Equals(true) is false for any value other than true, so such types also get the
				// read-only editor.
				if(null != rowCodeListType &&
				    (rowCodeListType.ValAllowColl.Equals(true)))
				{
					e.RepositoryItem = repCollection1;
				}
				else
				{
					e.RepositoryItem = repEmpty;
				}
			}
			return;
		}

		void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			CodeListTableRow row = gridView.GetDataRow(e.RowHandle) as CodeListTableRow;
			if(null == row)
			{
				return;
			}

			if((e.Column.FieldName == row.Table.ColCollID.ColumnName) &&
			    e.Column.Visible)
			{
				CodeListTypeTableRow rowCodeListType = null;
				if(Field.HasValue(row.ValCodeListTypeID))
				{
					rowCodeListType = dsCode.CodeListTypeTable.FindByCodeListTypeID((int)row.ValCodeListTypeID);
				}

				if((null == rowCodeListType) ||
				    !(rowCodeListType.ValAllowColl.Equals(true)))
				{
					// Matching the back and fore colors and clearing the text makes the cell look
					// empty, in line with repEmpty from the edit handler.
					if(e.Appearance.BackColor != SystemColors.Control)
					{
						e.Appearance.BackColor = SystemColors.Control;
					}
					if(e.Appearance.ForeColor != SystemColors.Control)
					{
						e.Appearance.ForeColor = SystemColors.Control;
					}

					e.DisplayText = string.Empty;
				}
				else
				{
					return;
				}
			}

			return;

		}

		#endregion

		#region Dispose

		/// <summary>
		/// The components container owns the binding sources and repository created in
		/// InitializeComponent, so it is disposed before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeListForm));
			this.repCollection = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
			this.repCodeListType = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsCodeListType = new System.Windows.Forms.BindingSource(this.components);
			this.repCodeListValue = new Caltevan.XtraEditors.RepositoryItemLangEdit();
			this.repCollection1 = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
			this.bsCollection = new System.Windows.Forms.BindingSource(this.components);
			this.repEmpty = new Caltevan.XtraEditors.RepositoryItemInputEdit();
			this.colCodeListTypeID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCodeListID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCodeListValue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAbbreviationKey = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSortValue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colQualifierKey = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colResource = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repCollection0 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.headerPanel1.SuspendLayout();
			this.pnlMain2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.repCodeListType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCodeListType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repCodeListValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repCollection1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repEmpty)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSubHeading
			// 
			resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.bsCode;
			this.gridControl.ExternalRepository = this.repCollection;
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
            this.colCodeListTypeID,
            this.colCodeListID,
            this.colCodeListValue,
            this.colResource,
            this.colAbbreviationKey,
            this.colSortValue,
            this.repCollection0,
            this.colQualifierKey});
            this.gridView.GroupCount = 1;
            resources.ApplyResources(this.gridView, "gridView");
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
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCodeListTypeID, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSortValue, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // bsCode
            // 
            this.bsCode.DataMember = "CodeListTable";
            this.bsCode.DataSource = this.dsCode;
            // 
            // repCollection
            // 
            this.repCollection.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repCodeListType,
            this.repCodeListValue,
            this.repCollection1,
            this.repEmpty});
            // 
            // repCodeListType
            // 
            this.repCodeListType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repCodeListType.Buttons"))))});
            this.repCodeListType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repCodeListType.Columns"), resources.GetString("repCodeListType.Columns1"), ((int)(resources.GetObject("repCodeListType.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repCodeListType.Columns3"))), resources.GetString("repCodeListType.Columns4"), ((bool)(resources.GetObject("repCodeListType.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repCodeListType.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repCodeListType.Columns7"))))});
            this.repCodeListType.DataSource = this.bsCodeListType;
            this.repCodeListType.DisplayMember = "CodeListTypeID";
            this.repCodeListType.DropDownRows = 20;
            this.repCodeListType.Name = "repCodeListType";
            resources.ApplyResources(this.repCodeListType, "repCodeListType");
            this.repCodeListType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repCodeListType.ShowHeader = false;
            this.repCodeListType.ValueMember = "CodeListTypeID";
            // 
            // bsCodeListType
            // 
            this.bsCodeListType.DataMember = "CodeListTypeTable";
            this.bsCodeListType.DataSource = this.dsCode;
            // 
            // repCodeListValue
            // 
            resources.ApplyResources(this.repCodeListValue, "repCodeListValue");
            this.repCodeListValue.Name = "repCodeListValue";
            // 
            // repCollection1
            // 
            resources.ApplyResources(this.repCollection1, "repCollection1");
            this.repCollection1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repCollection1.Buttons"))))});
            this.repCollection1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repCollection1.Columns"), resources.GetString("repCollection1.Columns1"), ((int)(resources.GetObject("repCollection1.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repCollection1.Columns3"))), resources.GetString("repCollection1.Columns4"), ((bool)(resources.GetObject("repCollection1.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repCollection1.Columns6"))))});
            this.repCollection1.DataSource = this.bsCollection;
            this.repCollection1.DisplayMember = "CollID";
            this.repCollection1.DropDownRows = 10;
            this.repCollection1.Name = "repCollection1";
            this.repCollection1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repCollection1.ShowHeader = false;
            this.repCollection1.ValueMember = "CollID";
            // 
            // bsCollection
            // 
            this.bsCollection.DataMember = "CollectionTable";
            this.bsCollection.DataSource = this.dsCode;
            // 
            // repEmpty
            // 
            this.repEmpty.AllowFocused = false;
            this.repEmpty.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("repEmpty.Appearance.BackColor")));
            this.repEmpty.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("repEmpty.Appearance.ForeColor")));
            this.repEmpty.Appearance.Options.UseBackColor = true;
            this.repEmpty.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.repEmpty, "repEmpty");
            this.repEmpty.Name = "repEmpty";
            this.repEmpty.ReadOnly = true;
            // 
            // colCodeListTypeID
            // 
            resources.ApplyResources(this.colCodeListTypeID, "colCodeListTypeID");
            this.colCodeListTypeID.ColumnEdit = this.repCodeListType;
            this.colCodeListTypeID.FieldName = "CodeListTypeID";
            this.colCodeListTypeID.Name = "colCodeListTypeID";
            // 
            // colCodeListID
            // 
            resources.ApplyResources(this.colCodeListID, "colCodeListID");
            this.colCodeListID.FieldName = "CodeListID";
            this.colCodeListID.Name = "colCodeListID";
            // 
            // colCodeListValue
            // 
            resources.ApplyResources(this.colCodeListValue, "colCodeListValue");
            this.colCodeListValue.ColumnEdit = this.repCodeListValue;
            this.colCodeListValue.FieldName = "CodeListValue";
            this.colCodeListValue.Name = "colCodeListValue";
            // 
            // colAbbreviationKey
            // 
            resources.ApplyResources(this.colAbbreviationKey, "colAbbreviationKey");
            this.colAbbreviationKey.FieldName = "AbbreviationKey";
            this.colAbbreviationKey.Name = "colAbbreviationKey";
            // 
            // colSortValue
            // 
            resources.ApplyResources(this.colSortValue, "colSortValue");
            this.colSortValue.FieldName = "SortValue";
            this.colSortValue.Name = "colSortValue";
            // 
            // colQualifierKey
            // 
            this.colQualifierKey.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colQualifierKey.AppearanceCell.BackColor")));
            this.colQualifierKey.AppearanceCell.Options.HighPriority = true;
            this.colQualifierKey.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colQualifierKey, "colQualifierKey");
            this.colQualifierKey.FieldName = "QualifierKey";
            this.colQualifierKey.Name = "colQualifierKey";
            this.colQualifierKey.OptionsColumn.AllowEdit = false;
            this.colQualifierKey.OptionsColumn.AllowFocus = false;
            this.colQualifierKey.OptionsColumn.AllowMove = false;
            this.colQualifierKey.OptionsColumn.ReadOnly = true;
            // 
            // colResource
            // 
            resources.ApplyResources(this.colResource, "colResource");
            this.colResource.FieldName = "Resource";
            this.colResource.Name = "colResource";
            // 
            // repCollection0
            // 
            resources.ApplyResources(this.repCollection0, "repCollection0");
            this.repCollection0.ColumnEdit = this.repCollection1;
            this.repCollection0.FieldName = "CollID";
            this.repCollection0.Name = "repCollection0";
            // 
            // CodeListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CodeListForm";
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.pnlMain2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repCodeListType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCodeListType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCodeListValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repEmpty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Fields

		IContainer components = null;
		DevExpress.XtraEditors.Repository.PersistentRepository repCollection;

		RepositoryItemLookDynEdit repCodeListType;
		GridColumn colCodeListTypeID;

		GridColumn colCodeListID;

		GridColumn colCodeListValue;

		GridColumn colAbbreviationKey;

		GridColumn colSortValue;

		BindingSource bsCodeListType;
		GridColumn colQualifierKey;
		GridColumn colResource;
		GridColumn repCollection0;
		RepositoryItemLangEdit repCodeListValue;
		RepositoryItemLookDynEdit repCollection1;
		RepositoryItemInputEdit repEmpty;
		BindingSource bsCollection;

		#endregion

	}
}
