// Designer half of TaxaForm, second part: the data bindings, rows, columns, layout, toolbars,
// actions and search conditions of the controls that TaxaForm.Designer.cs creates.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraEditors.Repository;
using QueryBuilder.Common;
using Pellavo.Data.Common;
using WA = Caltevan.Windows.Forms;

namespace WinApp.Forms
{
	public partial class TaxaForm
	{
		// Editors of the taxon's fields, by column name; filled in SetupData.
		private Dictionary<string, RepositoryItem> fieldEditors;

		#region Data

		private void SetupData()
		{
			this.TaxonData.DataSetName = "TaxonDataSet";
			this.CodeData.DataSetName = "CodeDataSet";
			this.TaxonSeekData.DataSetName = "TaxonSeekDataSet";
			this.EventData.DataSetName = "EventDataSet";

			// Code lists (filtered by type in ConfigCodeLists).
			foreach (BindingSource source in new BindingSource[] {
				this.ChildBindingSource, this.ValueBindingSource, this.ActiveBindingSource, this.RankBindingSource,
				this.FilterValueBindingSource, this.EventBindingSource, this.LowerTargetBindingSource, this.ListBindingSource,
				this.EventNoteBindingSource, this.LowerSourceBindingSource, this.EventRefListBindingSource,
				this.EventCodeBindingSource, this.PhotoBindingSource, this.CodeBindingSource })
			{
				Bind(source, this.CodeData, this.CodeData.CodeListTable);
			}
			Bind(this.LookupBindingSource, this.CodeData, this.CodeData.TaxGroup02View);
			Bind(this.FilterSourceBindingSource, this.CodeData, this.CodeData.TaxGroup02View);
			Bind(this.ParentBindingSource, this.CodeData, this.CodeData.DataColumnTable);
			Bind(this.LocateBindingSource, this.CodeData, this.CodeData.TaxRankTable);
			Bind(this.HistoryBindingSource, this.CodeData, this.CodeData.TaxRankTable);
			Bind(this.EventRefBindingSource, this.CodeData, this.CodeData.TaxRankTable);
			Bind(this.EventSourceBindingSource, this.EventData, this.EventData.CollEventTable);

			// The taxon and its parts.
			Bind(this.TaxaBindingSource, this.TaxonData, this.TaxonData.TaxonNameTable);
			Bind(this.ReferenceBindingSource, this.TaxonData, this.TaxonData.TaxonTable);
			Bind(this.FilterBindingSource, this.TaxonData, this.TaxonData.TaxonParentageTable);
			Bind(this.DetailBindingSource, this.TaxonData, this.TaxonData.ImageTable);
			Bind(this.HistoryListBindingSource, this.TaxonData, this.TaxonData.TaxonCommonNameTable);
			Bind(this.HistorySourceBindingSource, this.TaxonData, this.TaxonData.TaxonAttrTable);
			Bind(this.HistoryTargetBindingSource, this.TaxonData, this.TaxonData.TaxonThemeTable);
			Bind(this.ViewBindingSource, this.TaxonData, this.TaxonData.TaxonPublTable);
			Bind(this.LowerBindingSource, this.TaxonData, this.TaxonData.TaxonWebLinkTable);
			Bind(this.LowerTargetListBinding, this.TaxonData, this.TaxonData.TaxonDocTable);
			Bind(this.ViewSourceBindingSource, this.TaxonData, this.TaxonData.TaxonName01View);
			Bind(this.PublicationBindingSource, this.TaxonData, this.TaxonData.TaxonName02View);

			// Lookups of code values: id and name of the code list rows.
			foreach (Caltevan.XtraEditors.RepositoryItemLookDynEdit lookup in new Caltevan.XtraEditors.RepositoryItemLookDynEdit[] {
				this.LookupEditorItem, this.SecondLookupItem, this.ParentLookupItem, this.StatusLookupItem, this.RankLookupItem,
				this.ValueLookupItem, this.ListLookupItem, this.EventNoteLookupItem, this.LowerSourceLookupItem,
				this.EventRefListLookupItem, this.EventTypeLookupItem, this.PhotoTypeLookupItem })
			{
				lookup.ValueMember = this.CodeData.CodeListTable.ColCodeID.ColumnName;
				lookup.DisplayMember = this.CodeData.CodeListTable.ColCodeName.ColumnName;
			}
			this.LookupEditorItem.DataSource = this.ChildBindingSource;
			this.SecondLookupItem.DataSource = this.ActiveBindingSource;
			this.ParentLookupItem.DataSource = this.RankBindingSource;
			this.StatusLookupItem.DataSource = this.FilterValueBindingSource;
			this.RankLookupItem.DataSource = this.EventBindingSource;
			this.ValueLookupItem.DataSource = this.LowerTargetBindingSource;
			this.ListLookupItem.DataSource = this.ListBindingSource;
			this.EventNoteLookupItem.DataSource = this.EventNoteBindingSource;
			this.LowerSourceLookupItem.DataSource = this.LowerSourceBindingSource;
			this.EventRefListLookupItem.DataSource = this.EventRefListBindingSource;
			this.EventTypeLookupItem.DataSource = this.ValueBindingSource;
			this.PhotoTypeLookupItem.DataSource = this.CodeBindingSource;

			// Taxonomic group of a name.
			this.GridLookupItem.DataSource = this.LookupBindingSource;
			this.GridLookupItem.ValueMember = this.CodeData.TaxGroup02View.ColGroupID.ColumnName;
			this.GridLookupItem.DisplayMember = this.CodeData.TaxGroup02View.ColGroupNameEx.ColumnName;
			this.GridLookupItem.View = this.LookupGridView;
			this.FilterGridLookupItem.View = this.FilterGridView;
			this.FilterGridLookupItem.ValueMember = this.CodeData.CodeListTable.ColCodeID.ColumnName;
			this.FilterGridLookupItem.DisplayMember = this.CodeData.CodeListTable.ColCodeName.ColumnName;

			TaxonTable taxon = this.TaxonData.TaxonTable;
			TaxonNameTable name = this.TaxonData.TaxonNameTable;
			TaxonParentageTable parentage = this.TaxonData.TaxonParentageTable;
			ImageTable image = this.TaxonData.ImageTable;
			this.fieldEditors = new Dictionary<string, RepositoryItem>();
			AddEditor(name.ColGroupID, this.GridLookupItem);
			AddEditor(name.ColNameStatus, this.IconComboItem);
			AddEditor(name.ColNomStatus, this.EventRefTypeComboItem);
			AddEditor(name.ColNameSource, this.EventRefComboItem);
			AddEditor(name.ColComment, this.RemarksRepositoryItem);
			AddEditor(name.ColNameLink, this.LowerTargetInputButton);
			AddEditor(name.ColInfraGroupID, this.FilterSourceLookupItem);
			AddEditor(taxon.ColLifeFormID, this.LookupEditorItem);
			AddEditor(taxon.ColHardinessID, this.SecondLookupItem);
			AddEditor(taxon.ColRedListGlobID, this.ParentLookupItem);
			AddEditor(taxon.ColRedListRegID, this.StatusLookupItem);
			AddEditor(taxon.ColRedListNatID, this.RankLookupItem);
			AddEditor(taxon.ColBlackListRegID, this.ValueLookupItem);
			AddEditor(taxon.ColCitesCatID, this.ListLookupItem);
			AddEditor(taxon.ColRestrictID, this.EventCodeImageItem);
			AddEditor(taxon.ColQRCodeType, this.LowerImageComboItem);
			AddEditor(taxon.ColQRCodeUrl, this.LowerMemoItem);
			AddEditor(taxon.ColDistribution, this.LanguageComboItem);
			AddEditor(taxon.ColHabitat, this.SecondLanguageComboItem);
			AddEditor(taxon.ColKeyWord, this.TypeComboItem);
			AddEditor(taxon.ColUsageType, this.EventLanguageComboItem);
			AddEditor(taxon.ColDescr, this.MemoRepositoryItem);
			AddEditor(taxon.ColProvisional, this.ActiveCheckItem);
			AddEditor(parentage.ColSex1, this.ImageComboItem);
			AddEditor(parentage.ColSex2, this.ImageComboItem);
			AddEditor(parentage.ColBreederName, this.StatusComboItem);
			AddEditor(parentage.ColRegisterName, this.RegisterComboItem);
			AddEditor(parentage.ColTaxonID1, this.HistoryEditorItem);
			AddEditor(parentage.ColTaxonID2, this.HistoryTargetLookupItem);
			AddEditor(parentage.ColComment, this.ExtraMemoItem);
			AddEditor(image.ColStatusType, this.EventImageItem);
			AddEditor(image.ColImageType, this.EventNoteLookupItem);
			AddEditor(image.ColProvider, this.ViewComboItem);
			AddEditor(image.ColOrigin, this.SortComboItem);
			AddEditor(image.ColObjectID, this.EventLookupItem);
			AddEditor(image.ColImageURL, this.EventRefButtonItem);
			AddEditor(image.ColImageThumb, this.PhotoRepositoryItem);
			AddEditor(this.TaxonData.TaxonDocTable.ColDocFilename, this.LowerTargetButtonItem);
			AddEditor(this.TaxonData.TaxonWebLinkTable.ColUrl, this.LowerTargetMemoItem);
			AddEditor(this.TaxonData.TaxonDocTable.ColDocDescr, this.EventRefLowerComboItem);
			AddEditor(this.TaxonData.TaxonPublTable.ColPublID, this.PhotoLookupItem);
			AddEditor(this.TaxonData.TaxonAttrTable.ColColumnID, this.HistoryLookupItem);
			AddEditor(this.TaxonData.TaxonThemeTable.ColThemeTypeID, this.EventRefListLookupItem);
			AddEditor(this.RefCounts.ColCountRef, this.RefButtonItem);
			this.HistoryLookupItem.DataSource = this.ParentBindingSource;
			this.HistoryLookupItem.ValueMember = this.CodeData.DataColumnTable.ColColumnID.ColumnName;
			this.HistoryLookupItem.DisplayMember = this.CodeData.DataColumnTable.ColFieldName.ColumnName;
			this.FilterSourceLookupItem.DataSource = this.FilterSourceBindingSource;
			this.FilterSourceLookupItem.ValueMember = this.CodeData.TaxGroup02View.ColGroupID.ColumnName;
			this.FilterSourceLookupItem.DisplayMember = this.CodeData.TaxGroup02View.ColGroupNameEx.ColumnName;
		}

		private static void Bind(BindingSource source, DataSet data, DataTable table)
		{
			// A typed DataSet that looks a table up by a hidden name may not find it (README,
			// "What cannot work"): that source stays unbound.
			if (table == null)
				return;
			source.DataSource = data;
			source.DataMember = table.TableName;
		}

		private void AddEditor(DataColumn column, RepositoryItem editor)
		{
			this.fieldEditors[column.Table.TableName + "." + column.ColumnName] = editor;
		}

		private RepositoryItem EditorOf(DataTable table, string columnName)
		{
			RepositoryItem editor;
			return this.fieldEditors.TryGetValue(table.TableName + "." + columnName, out editor) ? editor : null;
		}

		#endregion

		#region Grids

		// The columns a grid or row list shows: every column but the keys and the audit columns.
		private static List<DataColumn> ShownColumns(DataTable table)
		{
			List<DataColumn> columns = new List<DataColumn>();
			foreach (DataColumn column in table.Columns)
			{
				string n = column.ColumnName;
				if (Array.IndexOf(table.PrimaryKey, column) >= 0 || n == "RegInit" || n == "RegDate" || n == "ModInit"
					|| n == "ModDate" || column.DataType == typeof(byte[]) && n != "ImageThumb")
					continue;
				columns.Add(column);
			}
			return columns;
		}

		// The grid shows the view bound to the source. Its declared columns take the table's shown
		// columns in order; columns left over get one new column each, declared columns left
		// over are hidden.
		private void SetupGrid(GridControl grid, ColumnView view, object source, DataTable table, GridColumn[] declared)
		{
			grid.MainView = view;
			grid.ExternalRepository = this.RepositoryStore;
			if (source != null) grid.DataSource = source;
			List<GridColumn> columns = new List<GridColumn>(declared);
			List<DataColumn> fields = table == null ? new List<DataColumn>() : ShownColumns(table);
			for (int i = columns.Count; i < fields.Count; i++)
				columns.Add(new GridColumn());
			for (int i = 0; i < columns.Count; i++)
			{
				GridColumn column = columns[i];
				if (i < fields.Count)
				{
					column.FieldName = fields[i].ColumnName;
					column.Caption = fields[i].ColumnName;
					column.Visible = true;
					column.VisibleIndex = i;
					RepositoryItem editor = EditorOf(table, fields[i].ColumnName);
					if (editor != null) column.ColumnEdit = editor;
				}
				else
				{
					column.Visible = false;
				}
			}
			view.Columns.AddRange(columns.ToArray());
			DevExpress.XtraGrid.Views.Grid.GridView gridView = view as DevExpress.XtraGrid.Views.Grid.GridView;
			if (gridView != null) gridView.OptionsView.ShowGroupPanel = false;
		}

		private void SetupGrids()
		{
			Taxon01View seek = this.TaxonSeekData.Taxon01View;
			SetupGrid(this.AttributeListGrid, this.AttributeListView, seek, seek, new GridColumn[] {
				this.ListNameColumn, this.ListAuthorColumn, this.ListCodeColumn, this.ListRankColumn, this.ListNoteColumn,
				this.PhotoNameColumn, this.PhotoCodeColumn, this.PhotoRankColumn, this.PhotoColumn,
				this.ValueColumn, this.ValueSourceColumn, this.TypeColumn });
			this.AttributeListView.OptionsSelection.MultiSelect = true;
			this.AttributeListView.OptionsBehavior.Editable = false;

			SetupGrid(this.SynonymGrid, this.SynonymGridView, this.HistorySourceBindingSource, this.TaxonData.TaxonAttrTable, new GridColumn[0]);
			SetupGrid(this.EventRefGrid, this.EventRefGridView, this.HistoryTargetBindingSource, this.TaxonData.TaxonThemeTable, new GridColumn[] {
				this.EventRefNameColumn, this.EventRefCodeColumn, this.EventRefRankColumn, this.EventRefAuthorColumn, this.EventRefYearColumn,
				this.EventRefColumn });
			SetupGrid(this.ImageGrid, this.ImageGridView, this.PublicationBindingSource, this.TaxonData.TaxonName02View, new GridColumn[0]);
			this.ImageGridView.OptionsBehavior.Editable = false;
			SetupGrid(this.ResultsGrid, this.ResultsGridView, this.HistoryListBindingSource, this.TaxonData.TaxonCommonNameTable, new GridColumn[] {
				this.ResultNameColumn, this.ResultRankColumn, this.ResultAuthorColumn, this.ResultStatusColumn, this.ResultDateColumn,
				this.LanguageColumn });
			SetupGrid(this.EventGrid, this.EventGridView, this.ViewSourceBindingSource, this.TaxonData.TaxonName01View, new GridColumn[] {
				this.EventNameColumn, this.EventCodeColumn, this.EventRankColumn, this.EventOrderColumn, this.EventSpanColumn,
				this.EventSpanNameColumn, this.EventColumn });
			this.EventGridView.OptionsBehavior.Editable = false;
			TaxonParentage01View parentageView = new TaxonParentage01View();
			SetupGrid(this.HistoryGrid, this.HistoryGridView, parentageView, parentageView, new GridColumn[] {
				this.HistoryNameColumn, this.HistoryCodeColumn, this.HistoryRankColumn, this.HistoryAuthorColumn, this.HistoryYearColumn,
				this.HistoryStatusColumn, this.HistoryNoteColumn });
			SetupGrid(this.CardGrid, this.CardGridView, this.DetailBindingSource, this.TaxonData.ImageTable, new GridColumn[] {
				this.CardNameColumn, this.CardRankColumn, this.CardAuthorColumn, this.CardYearColumn, this.CardNoteColumn });
			SetupGrid(this.ViewGrid, this.ViewGridView, this.ViewBindingSource, this.TaxonData.TaxonPublTable, new GridColumn[] {
				this.ViewNameColumn, this.ViewCodeColumn, this.ViewRankColumn, this.ViewNoteColumn });
			SetupGrid(this.LowerGrid, this.LowerGridView, this.LowerBindingSource, this.TaxonData.TaxonWebLinkTable, new GridColumn[] {
				this.LowerNameColumn, this.LowerCodeColumn, this.LowerRankColumn, this.LowerAuthorColumn, this.LowerNoteColumn,
				this.LowerExtraColumn });
			SetupGrid(this.LowerTargetGrid, this.LowerTargetGridView, this.LowerTargetListBinding, this.TaxonData.TaxonDocTable, new GridColumn[] {
				this.LowerTargetNameColumn, this.LowerTargetCodeColumn, this.LowerTargetRankColumn, this.LowerTargetColumn,
				this.LowerTargetDateColumn, this.LowerTargetExtraColumn, this.LowerTargetNoteColumn, this.LowerTargetOwnerColumn,
				this.LowerTargetStatusColumn, this.LowerTargetYearColumn });
			SetupGrid(this.ExtrasGrid, this.ExtrasGridView, this.RefCounts, this.RefCounts, new GridColumn[] {
				this.RefNameColumn, this.RefTypeColumn, this.RefCountColumn, this.RefNoteColumn, this.RefDateColumn, this.RefOwnerColumn,
				this.RefStatusColumn, this.EventRefLowerNameColumn, this.EventRefLowerCodeColumn, this.EventRefLowerRankColumn,
				this.EventRefLowerNoteColumn, this.EventRefLowerStatusColumn, this.EventRefLowerYearColumn });
			this.ExtrasGridView.OptionsBehavior.Editable = false;

			// Views of the two lookup editors.
			TaxGroup02View groups = this.CodeData.TaxGroup02View;
			SetLookupColumn(this.LookupNameColumn, groups.ColGroupNameEx, 0);
			SetLookupColumn(this.LookupCodeColumn, groups.ColGroupName, 1);
			SetLookupColumn(this.LookupRankColumn, groups.ColRankID, 2);
			SetLookupColumn(this.LookupNoteColumn, groups.ColGroupTree, 3);
			this.LookupGridView.Columns.AddRange(new GridColumn[] {
				this.LookupNameColumn, this.LookupCodeColumn, this.LookupRankColumn, this.LookupNoteColumn });
			CodeListTable codes = this.CodeData.CodeListTable;
			SetLookupColumn(this.FilterNameColumn, codes.ColCodeName, 0);
			SetLookupColumn(this.FilterCodeColumn, codes.ColCodeValue, 1);
			SetLookupColumn(this.FilterRankColumn, codes.ColSortSeq, 2);
			SetLookupColumn(this.FilterStatusColumn, codes.ColIsDefault, 3);
			this.FilterGridView.Columns.AddRange(new GridColumn[] {
				this.FilterNameColumn, this.FilterCodeColumn, this.FilterRankColumn, this.FilterStatusColumn });

			// The names as a tree: each name under the name it refers to.
			this.TaxaTree.DataSource = this.TaxaBindingSource;
			this.TaxaTree.KeyFieldName = this.TaxonData.TaxonNameTable.ColNameID.ColumnName;
			this.TaxaTree.ParentFieldName = this.TaxonData.TaxonNameTable.ColNameIDRef.ColumnName;
			this.TreeNameColumn.FieldName = this.TaxonData.TaxonNameTable.ColTaxonName.ColumnName;
			this.TreeNameColumn.Caption = this.TreeNameColumn.FieldName;
			this.TreeNameColumn.Visible = true;
			this.TreeNameColumn.VisibleIndex = 0;
			this.TreeNameColumn.OptionsColumn.AllowEdit = false;
			this.TreeRankColumn.FieldName = this.TaxonData.TaxonNameTable.ColNameStatus.ColumnName;
			this.TreeRankColumn.Caption = this.TreeRankColumn.FieldName;
			this.TreeRankColumn.ColumnEdit = this.IconComboItem;
			this.TreeRankColumn.Visible = true;
			this.TreeRankColumn.VisibleIndex = 1;
			this.TaxaTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.TreeNameColumn, this.TreeRankColumn });
		}

		private static void SetLookupColumn(GridColumn column, DataColumn field, int index)
		{
			column.FieldName = field.ColumnName;
			column.Caption = field.ColumnName;
			column.Visible = true;
			column.VisibleIndex = index;
		}

		#endregion

		#region Vertical grids

		// The rows take the table's shown columns in order: an editor row one, a multi-editor
		// row the fields of its cells. A row left without a field shows nothing.
		private void SetupVGrid(VGridControl grid, object source, DataTable table, BaseRow[] rows)
		{
			grid.DataSource = source;
			grid.ExternalRepository = this.RepositoryStore;
			List<DataColumn> fields = ShownColumns(table);
			int next = 0;
			foreach (BaseRow row in rows)
			{
				EditorRow editorRow = row as EditorRow;
				MultiEditorRow multiRow = row as MultiEditorRow;
				if (editorRow != null && next < fields.Count)
				{
					BindRow(editorRow.Properties, table, fields[next++]);
				}
				else if (multiRow != null)
				{
					foreach (MultiEditorRowProperties properties in multiRow.PropertiesCollection)
					{
						if (next < fields.Count) BindRow(properties, table, fields[next++]);
					}
				}
				else if (editorRow != null)
				{
					editorRow.Visible = false;
				}
			}
			grid.Rows.AddRange(rows);
		}

		private void BindRow(RowProperties properties, DataTable table, DataColumn field)
		{
			properties.FieldName = field.ColumnName;
			properties.Caption = field.ColumnName;
			RepositoryItem editor = EditorOf(table, field.ColumnName);
			if (editor != null) properties.RowEdit = editor;
		}

		private void SetupRows()
		{
			// The cells of the multi-editor rows: three in the first eight rows, two in the others.
			MultiEditorRow[] multiRows = {
				this.MultiNameRow, this.MultiRankRow, this.MultiStatusRow, this.MultiOwnerRow, this.MultiDateRow, this.MultiRemarksRow,
				this.MultiLanguageRow, this.MultiActiveRow, this.MultiValueRow, this.EventDescriptionRow, this.EventEndRow,
				this.EventLanguageRow, this.EventLocationMultiRow, this.EventMultiRow, this.EventRefMultiRow, this.EventRefNoteRow,
				this.EventRefRow, this.EventStartRow, this.MultiHistoryNameRow, this.MultiHistoryCodeRow, this.MultiHistoryRankRow,
				this.MultiHistoryAuthorRow, this.MultiHistoryNoteRow, this.LowerMultiRow, this.ListMultiRow };
			MultiEditorRowProperties[] cells = {
				this.EditorRowSettings01, this.EditorRowSettings02, this.EditorRowSettings03, this.EditorRowSettings04, this.EditorRowSettings05,
				this.EditorRowSettings06, this.EditorRowSettings07, this.EditorRowSettings08, this.EditorRowSettings09, this.EditorRowSettings10,
				this.EditorRowSettings11, this.EditorRowSettings12, this.EditorRowSettings13, this.EditorRowSettings14, this.EditorRowSettings15,
				this.EditorRowSettings16, this.EditorRowSettings17, this.EditorRowSettings18, this.EditorRowSettings19, this.EditorRowSettings20,
				this.EditorRowSettings21, this.EditorRowSettings22, this.EditorRowSettings23, this.EditorRowSettings24, this.EditorRowSettings25,
				this.EditorRowSettings26, this.EditorRowSettings27, this.EditorRowSettings28, this.EditorRowSettings29, this.EditorRowSettings30,
				this.EditorRowSettings31, this.EditorRowSettings32, this.EditorRowSettings33, this.EditorRowSettings34, this.EditorRowSettings35,
				this.EditorRowSettings36, this.EditorRowSettings37, this.EditorRowSettings38, this.EditorRowSettings39, this.EditorRowSettings40,
				this.EditorRowSettings41, this.EditorRowSettings42, this.EditorRowSettings43, this.EditorRowSettings44, this.EditorRowSettings45,
				this.EditorRowSettings46, this.EditorRowSettings47, this.EditorRowSettings48, this.EditorRowSettings49, this.EditorRowSettings50,
				this.EditorRowSettings51, this.EditorRowSettings52, this.EditorRowSettings53, this.EditorRowSettings54, this.EditorRowSettings55,
				this.EditorRowSettings56, this.EditorRowSettings57, this.EditorRowSettings58 };
			int cell = 0;
			for (int i = 0; i < multiRows.Length; i++)
			{
				int count = i < 8 ? 3 : 2;
				for (int j = 0; j < count && cell < cells.Length; j++)
					multiRows[i].PropertiesCollection.AddRange(new MultiEditorRowProperties[] { cells[cell++] });
			}

			// The name: group, name parts, status and sources.
			SetupVGrid(this.AttributeGrid, this.TaxaBindingSource, this.TaxonData.TaxonNameTable, new BaseRow[] {
				this.AttributeTypeRow, this.AttributeNameRow, this.MultiNameRow, this.MultiRankRow, this.MultiStatusRow,
				this.AttributeValueRow, this.AttributeSourceRow, this.AttributeDateRow, this.AttributeStatusRow, this.AttributeCodeRow,
				this.MultiOwnerRow, this.MultiDateRow, this.AttributeExtraRow, this.AttributeRemarksRow, this.MultiRemarksRow,
				this.MultiLanguageRow, this.MultiActiveRow, this.MultiValueRow, this.ExtraInfoRow, this.LowerTargetEditorRow,
				this.GeneralCategory });

			// The taxon: description, distribution, habitat, usage, codes.
			SetupVGrid(this.DetailsGrid, this.ReferenceBindingSource, this.TaxonData.TaxonTable, new BaseRow[] {
				this.DetailNameRow, this.DetailRankRow, this.DetailAuthorRow, this.DetailNotesRow, this.EventRow, this.EventDateRow,
				this.EventNoteRow, this.EventLocationRow, this.EventRefDateRow, this.EventRefDetailRow, this.EventRefExtraRow,
				this.EventRefLocationRow, this.EventRefStatusRow, this.EventDescriptionRow, this.EventEndRow, this.EventLanguageRow,
				this.EventLocationMultiRow, this.EventMultiRow, this.EventRefMultiRow, this.EventRefNoteRow, this.EventRefRow,
				this.EventStartRow, this.EventCategoryRow, this.EventDetailCategoryRow, this.EventNoteCategoryRow,
				this.EventRefCategoryRow });

			// The parentage.
			SetupVGrid(this.FilterGrid, this.FilterBindingSource, this.TaxonData.TaxonParentageTable, new BaseRow[] {
				this.FilterRow, this.TypeRow, this.ViewRow, this.HistoryRow, this.HistoryDateRow, this.LowerRow,
				this.MultiHistoryNameRow, this.MultiHistoryCodeRow, this.MultiHistoryRankRow, this.MultiHistoryAuthorRow,
				this.MultiHistoryNoteRow, this.LowerMultiRow, this.ListMultiRow });

			// The focused image.
			SetupVGrid(this.SummaryGrid, this.DetailBindingSource, this.TaxonData.ImageTable, new BaseRow[] {
				this.SummaryFirstRow, this.SummaryCountRow, this.SummaryTotalRow, this.SummaryLastRow, this.SummaryAverageRow,
				this.SummaryNoteRow });
		}

		#endregion

		#region Menus, toolbars and status bar

		private void SetupMenusAndTools()
		{
			this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
				this.MenuFileNew, this.MenuFileOpen, this.MenuFileSave, this.FileSeparator, this.MenuFileProperties, this.MenuFileClose });
			this.menuData.DropDownItems.AddRange(new ToolStripItem[] {
				this.MenuDataImport, this.MenuDataExport, this.DataSeparatorOne, this.MenuDataSync, this.MenuDataRebuild,
				this.DataSeparatorTwo, this.MenuDataOptions, this.MenuDataPurge, this.MenuDataBackup, this.DataSeparatorThree,
				this.MenuPhotoItem, this.MenuViewItem, this.MenuViewSort, this.MenuFilterItem, this.MenuEventItem,
				this.MenuEventDelete, this.MenuEventRefLower });
			this.menuHelp.DropDownItems.AddRange(new ToolStripItem[] { this.MenuHelpContents, this.MenuHelpAbout });
			this.MainMenu.Items.AddRange(new ToolStripItem[] { this.menuFile, this.menuData, this.EventMenuOpen, this.EventMenuSave, this.menuHelp });
			this.MainMenu.Visible = false;
			this.EventMenuOpen.Visible = false;
			this.EventMenuSave.Visible = false;

			this.ToolFilterCombo.Items.AddRange(new object[] { "100", "500", "1000" });
			this.ToolFilterCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.MainToolStrip.Items.AddRange(new ToolStripItem[] {
				this.ToolNewButton, this.ToolSeparatorOne, this.ToolOpenButton, this.ToolSeparatorTwo, this.ToolSaveButton,
				this.ToolPrintButton, this.ToolExportButton, this.ToolSeparatorThree, this.ToolUndoButton, this.ToolRedoButton,
				this.ToolSeparatorFour, this.ToolFilterLabel, this.ToolFilterCombo, this.ToolSeparatorFive, this.ToolViewDropDown,
				this.ToolSeparatorSix, this.ToolHelpButton, this.ToolSeparatorSeven, this.ToolCloseButton });
			this.EventToolStrip.Items.AddRange(new ToolStripItem[] {
				this.ToolEventButton, this.ToolSeparatorEight, this.ToolEventNewButton, this.ToolEventSaveButton,
				this.ToolSeparatorNine, this.ToolMoveLeftButton, this.ToolMoveRightButton });
			this.EventToolStrip.Visible = false;
			this.ToolStripDock.Dock = DockStyle.Top;
			this.ToolStripDock.Controls.Add(this.EventToolStrip);
			this.ToolStripDock.Controls.Add(this.MainToolStrip);

			this.StatusBar.Items.AddRange(new ToolStripItem[] { this.StatusLabelOne, this.StatusLabelTwo, this.StatusLabelThree, this.StatusLabelFour });
			this.StatusLabelOne.Spring = true;
			this.StatusLabelOne.TextAlign = ContentAlignment.MiddleLeft;
			this.StatusLabelThree.AutoSize = false;
			this.StatusLabelThree.Width = 80;
			this.StatusLabelFour.AutoSize = false;
			this.StatusLabelFour.Width = 120;

			this.GridContextMenu.Items.AddRange(new ToolStripItem[] {
				this.GridMenuCopy, this.GridMenuPaste, this.GridMenuDelete, this.ToolSeparatorTen, this.GridMenuRefresh,
				this.GridMenuExport, this.GridMenuProperties });
			this.ListContextMenu.Items.AddRange(new ToolStripItem[] { this.ListMenuOpen, this.ListMenuRefresh, this.ListMenuClose });
			this.TreeContextMenu.Items.AddRange(new ToolStripItem[] { this.TreeMenuExpand, this.TreeMenuCollapse });
			this.NameContextMenu.Items.AddRange(new ToolStripItem[] { this.NameMenuCopy, this.NameMenuPaste });
			this.RankContextMenu.Items.AddRange(new ToolStripItem[] { this.RankMenuCopy, this.RankMenuPaste });
			this.CodeContextMenu.Items.AddRange(new ToolStripItem[] { this.CodeMenuCopy, this.CodeMenuPaste });
			this.NoteContextMenu.Items.AddRange(new ToolStripItem[] { this.NoteMenuCopy, this.ToolSeparatorEleven });
			this.EventRefContextMenu.Items.AddRange(new ToolStripItem[] { this.EventRefMenuCopy, this.EventRefMenuPaste });
			this.PhotoContextMenu.Items.AddRange(new ToolStripItem[] {
				this.PhotoMenuOpen, this.PhotoMenuSave, this.ToolSeparatorTwelve, this.PhotoMenuCopy, this.PhotoMenuPaste });
			this.AttributeListGrid.ContextMenuStrip = this.ListContextMenu;
			this.TaxaTree.ContextMenuStrip = this.TreeContextMenu;
			this.CardGrid.ContextMenuStrip = this.PhotoContextMenu;
			this.ExtrasGrid.ContextMenuStrip = this.GridContextMenu;
		}

		#endregion

		#region Layout

		private static void Dock(Control control, DockStyle dock, int size)
		{
			control.Dock = dock;
			if (dock == DockStyle.Top || dock == DockStyle.Bottom) control.Height = size;
			else if (dock == DockStyle.Left || dock == DockStyle.Right) control.Width = size;
		}

		// A header: a caption on the left and buttons docked right.
		private static void SetupHeader(WA.HeaderPanel header, Label caption, params Control[] buttons)
		{
			header.Dock = DockStyle.Top;
			header.Height = 24;
			header.BackColor = SystemColors.Window;
			header.BackColor2 = SystemColors.Control;
			header.GradientDirection = 90;
			header.BorderStyle = Border3DStyle.Flat;
			foreach (Control button in buttons)
			{
				button.Dock = DockStyle.Right;
				button.Width = 24;
				header.Controls.Add(button);
			}
			if (caption != null)
			{
				caption.Dock = DockStyle.Fill;
				caption.BackColor = Color.Transparent;
				caption.TextAlign = ContentAlignment.MiddleLeft;
				header.Controls.Add(caption);
				caption.BringToFront();
			}
		}

		// Adds the controls to the parent in docking order: the first docks first (outermost).
		private static void AddDocked(Control parent, params Control[] controls)
		{
			for (int i = controls.Length - 1; i >= 0; i--)
				parent.Controls.Add(controls[i]);
		}

		private void SetupLayout()
		{
			// Heading.
			this.TopHeaderPanel.Dock = DockStyle.Top;
			this.TopHeaderPanel.Height = 48;
			this.TopHeaderPanel.BackColor = SystemColors.Window;
			this.TopHeaderPanel.BackColor2 = SystemColors.Control;
			this.TopHeaderPanel.GradientDirection = 90;
			this.lblHeading.Location = new Point(8, 4);
			this.lblHeading.AutoSize = true;
			this.lblHeading.Font = new Font(this.Font, FontStyle.Bold);
			this.lblHeading.BackColor = Color.Transparent;
			this.lblSubHeading.Location = new Point(8, 24);
			this.lblSubHeading.AutoSize = true;
			this.lblSubHeading.Text = "{0}";
			this.lblSubHeading.BackColor = Color.Transparent;
			this.HintLabel.Dock = DockStyle.Right;
			this.HintLabel.Width = 200;
			this.HintLabel.BackColor = Color.Transparent;
			this.TopHeaderPanel.Controls.AddRange(new Control[] { this.lblHeading, this.lblSubHeading, this.HintLabel });

			// Search fields: name text and higher taxon, above the tabs.
			SetupHeader(this.SearchHeader, this.SearchCaption, this.BrowseButton, this.CloseButton);
			this.NoteInputEdit.Dock = DockStyle.Top;
			this.FilterEdit.Dock = DockStyle.Top;
			Dock(this.SearchPanel, DockStyle.Top, 72);
			AddDocked(this.SearchPanel, this.SearchHeader, this.NoteInputEdit, this.FilterEdit);

			// General: the taxon (details), its attributes, themes and names.
			SetupHeader(this.DetailsHeader, this.DetailsCaption);
			SetupHeader(this.GeneralHeader, this.GeneralCaption, this.SynonymAddButton, this.SynonymRemoveButton);
			SetupHeader(this.EventRefHeader, this.EventRefCaption, this.EventRefAddButton, this.EventRefRemoveButton, this.EventRefApplyButton);
			this.DetailsGrid.Dock = DockStyle.Fill;
			this.SynonymGrid.Dock = DockStyle.Fill;
			this.EventRefGrid.Dock = DockStyle.Fill;
			this.ImageGrid.Dock = DockStyle.Fill;
			Dock(this.LeftPanel, DockStyle.Left, 380);
			AddDocked(this.LeftPanel, this.DetailsHeader, this.DetailsGrid);
			this.LeftSplitter.Dock = DockStyle.Left;
			Dock(this.EventRefPanel, DockStyle.Bottom, 120);
			AddDocked(this.EventRefPanel, this.EventRefHeader, this.EventRefGrid);
			this.EventRefSplitter.Dock = DockStyle.Bottom;
			Dock(this.EventRefSidePanel, DockStyle.Bottom, 100);
			AddDocked(this.EventRefSidePanel, this.ImageGrid);
			this.EventRefLowerSplitter.Dock = DockStyle.Bottom;
			this.RightPanel.Dock = DockStyle.Fill;
			AddDocked(this.RightPanel, this.GeneralHeader, this.EventRefSidePanel, this.EventRefLowerSplitter, this.EventRefPanel,
				this.EventRefSplitter, this.SynonymGrid);
			this.SynonymGrid.BringToFront();
			AddDocked(this.GeneralTab, this.LeftPanel, this.LeftSplitter, this.RightPanel);
			this.RightPanel.BringToFront();

			// Names: the tree, the name's fields and the common names.
			SetupHeader(this.ResultsHeader, this.ResultsCaption, this.ResultsPrintButton, this.ResultsExportButton);
			SetupHeader(this.MapHeader, this.MapCaption, this.MapZoomInButton, this.MapZoomOutButton);
			this.TaxaTree.Dock = DockStyle.Fill;
			this.RemarksMemoEdit.Dock = DockStyle.Top;
			Dock(this.RemarksPanel, DockStyle.Top, 40);
			this.RemarksPanel.Controls.Add(this.RemarksMemoEdit);
			this.AttributeGrid.Dock = DockStyle.Fill;
			this.ResultsGrid.Dock = DockStyle.Fill;
			this.EventGrid.Dock = DockStyle.Fill;
			Dock(this.TopPanel, DockStyle.Left, 260);
			AddDocked(this.TopPanel, this.MapHeader, this.TaxaTree);
			this.TopSplitter.Dock = DockStyle.Left;
			Dock(this.BottomPanel, DockStyle.Bottom, 140);
			AddDocked(this.BottomPanel, this.ResultsHeader, this.ResultsGrid);
			this.FooterSplitter.Dock = DockStyle.Bottom;
			Dock(this.FooterPanel, DockStyle.Bottom, 100);
			this.FooterPanel.Controls.Add(this.EventGrid);
			this.DetailSplitter.Dock = DockStyle.Bottom;
			this.DetailPanel.Dock = DockStyle.Fill;
			AddDocked(this.DetailPanel, this.RemarksPanel, this.FooterPanel, this.DetailSplitter, this.BottomPanel,
				this.FooterSplitter, this.AttributeGrid);
			this.AttributeGrid.BringToFront();
			AddDocked(this.DetailsTab, this.TopPanel, this.TopSplitter, this.DetailPanel);
			this.DetailPanel.BringToFront();

			// Parentage: its fields and the related taxa.
			SetupHeader(this.FilterHeader, this.FilterCaption);
			SetupHeader(this.HistoryHeader, this.HistoryCaption);
			this.FilterGrid.Dock = DockStyle.Fill;
			this.HistoryGrid.Dock = DockStyle.Fill;
			Dock(this.HistoryPanel, DockStyle.Top, 200);
			AddDocked(this.HistoryPanel, this.FilterHeader, this.FilterGrid);
			this.FilterGrid.BringToFront();
			this.FilterSplitter.Dock = DockStyle.Top;
			this.FilterLowerPanel.Dock = DockStyle.Fill;
			AddDocked(this.FilterLowerPanel, this.HistoryHeader, this.HistoryGrid);
			this.HistoryGrid.BringToFront();
			AddDocked(this.SynonymsTab, this.HistoryPanel, this.FilterSplitter, this.FilterLowerPanel);
			this.FilterLowerPanel.BringToFront();

			// Images: the list, the focused image's fields and its preview.
			SetupHeader(this.ImagesHeader, this.ImagesCaption, this.PhotoBrowseButton, this.PhotoClearButton);
			SetupHeader(this.SummaryHeader, this.SummaryCaption, this.SummaryRefreshButton, this.SummaryCloseButton);
			SetupHeader(this.PhotoHeader, this.PhotoCaption, this.PhotoAddButton, this.PhotoDeleteButton);
			this.CardGrid.Dock = DockStyle.Fill;
			this.CardGrid.AllowDrop = true;
			this.SummaryGrid.Dock = DockStyle.Fill;
			this.PhotoEditor.Dock = DockStyle.Fill;
			this.PhotoEditor.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			Dock(this.CardPanel, DockStyle.Left, 320);
			AddDocked(this.CardPanel, this.ImagesHeader, this.ImageComboEdit, this.CardGrid);
			this.ImageComboEdit.Dock = DockStyle.Top;
			this.CardGrid.BringToFront();
			this.ViewSplitter.Dock = DockStyle.Left;
			Dock(this.PhotoPanel, DockStyle.Top, 180);
			AddDocked(this.PhotoPanel, this.SummaryHeader, this.SummaryGrid);
			this.SummaryGrid.BringToFront();
			this.ViewLowerSplitter.Dock = DockStyle.Top;
			this.CenterPanel.Dock = DockStyle.Fill;
			AddDocked(this.CenterPanel, this.PhotoPanel, this.ViewLowerSplitter, this.PhotoHeader, this.PhotoEditor);
			this.PhotoEditor.BringToFront();
			AddDocked(this.ImagesTab, this.CardPanel, this.ViewSplitter, this.CenterPanel);
			this.CenterPanel.BringToFront();

			// Extras: publications, web links, documents and the references to the taxon.
			SetupHeader(this.ViewHeader, this.ViewCaption, this.ViewApplyButton, this.ViewCancelButton);
			SetupHeader(this.LowerHeader, this.LowerCaption, this.LowerAddButton, this.LowerRemoveButton, this.LowerSaveButton);
			SetupHeader(this.LowerTargetHeader, this.LowerTargetCaption, this.LowerTargetAddButton, this.LowerTargetRemoveButton,
				this.LowerTargetSaveButton, this.LowerTargetCancelButton);
			SetupHeader(this.ExtrasHeader, this.ExtrasCaption);
			this.ViewGrid.Dock = DockStyle.Fill;
			this.LowerGrid.Dock = DockStyle.Fill;
			this.LowerTargetGrid.Dock = DockStyle.Fill;
			this.LowerTargetGrid.AllowDrop = true;
			this.ExtrasGrid.Dock = DockStyle.Fill;
			Dock(this.ViewPanel, DockStyle.Top, 130);
			AddDocked(this.ViewPanel, this.ViewHeader, this.ViewGrid);
			this.ViewGrid.BringToFront();
			Dock(this.ViewLowerPanel, DockStyle.Top, 130);
			AddDocked(this.ViewLowerPanel, this.LowerHeader, this.LowerGrid);
			this.LowerGrid.BringToFront();
			Dock(this.LowerTargetPanel, DockStyle.Top, 130);
			AddDocked(this.LowerTargetPanel, this.LowerTargetHeader, this.LowerTargetGrid);
			this.LowerTargetGrid.BringToFront();
			this.LowerTargetSplitter.Dock = DockStyle.Top;
			this.ExtrasPanel.Dock = DockStyle.Fill;
			AddDocked(this.ExtrasPanel, this.ExtrasHeader, this.ExtrasGrid);
			this.ExtrasGrid.BringToFront();
			AddDocked(this.ExtrasTab, this.ViewPanel, this.ViewLowerPanel, this.LowerTargetPanel, this.LowerTargetSplitter, this.ExtrasPanel);
			this.ExtrasPanel.BringToFront();

			// Map.
			this.MapPanel.Dock = DockStyle.Fill;
			this.MapTab.Controls.Add(this.MapPanel);

			this.MainTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.GeneralTab, this.DetailsTab, this.SynonymsTab, this.ImagesTab, this.ExtrasTab, this.MapTab });
			this.MainTabs.Dock = DockStyle.Fill;
			this.MainTabs.SelectedTabPage = this.DetailsTab;
			this.GeneralTab.Text = "General";
			this.DetailsTab.Text = "Names";
			this.SynonymsTab.Text = "Parentage";
			this.ImagesTab.Text = "Images";
			this.ExtrasTab.Text = "Extras";
			this.MapTab.Text = "Map";
			this.MapTab.PageVisible = false;

			this.ContentPanel.Dock = DockStyle.Fill;
			AddDocked(this.ContentPanel, this.SearchPanel, this.MainTabs);
			this.MainTabs.BringToFront();

			// Multi-update side panel (shown instead of the content, see ApplyReadOnlyLayout).
			SetupHeader(this.TypeHeader, this.EventDetailCaption, this.TypeToggleButton, this.TypeResetButton, this.ConfirmButton,
				this.ApplyButton, this.CancelButton);
			this.EventDetailCaption.Text = "{0}";
			this.EventCaption.Dock = DockStyle.Top;
			this.EventNoteCaption.Dock = DockStyle.Top;
			Dock(this.EventSidePanel, DockStyle.Fill, 0);
			AddDocked(this.EventSidePanel, this.TypeHeader, this.EventCaption, this.EventNoteCaption, this.EventPanel);
			this.EventPanel.Dock = DockStyle.Fill;
			AddDocked(this.EventPanel, this.EventLowerPanel, this.EventBottomSplitter, this.EventBottomPanel);
			this.EventLowerPanel.Dock = DockStyle.Top;
			this.EventBottomSplitter.Dock = DockStyle.Top;
			this.EventBottomPanel.Dock = DockStyle.Fill;
			this.EventSidePanel.Visible = false;

			// The search result list in its floating panel, and the advanced search; both are
			// parented to the form in OnLoad.
			this.AttributeListGrid.Dock = DockStyle.Fill;
			this.FloatingPanel.Controls.Add(this.AttributeListGrid);
			this.AdvancedSearch.Visible = false;
			this.AdvancedSearch.Width = 420;

			this.Controls.Add(this.ContentPanel);
			this.Controls.Add(this.EventSidePanel);
			this.Controls.Add(this.StatusBar);
			this.Controls.Add(this.TopHeaderPanel);
			this.Controls.Add(this.ToolStripDock);
			this.Controls.Add(this.MainMenu);
			this.FormBorderStyle = FormBorderStyle.None;
			this.MainMenuStrip = this.MainMenu;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(1000, 680);
			this.KeyPreview = true;
			this.Name = "TaxaForm";
			this.Text = "Taxa";
		}

		#endregion

		#region Actions

		private void SetAction(WA.Action action, EventHandler execute, EventHandler update)
		{
			if (execute != null) action.Execute += execute;
			if (update != null) action.Update += update;
		}

		private void SetupActions()
		{
			this.MainActions.Actions.AddRange(new WA.Action[] {
				this.ActionAddChild, this.ActionApplyFilter, this.ActionApplyType, this.ActionCancelType, this.ActionClearSelection,
				this.ActionCollapseAll, this.ActionConfirmType, this.ActionCopy, this.ActionDelete, this.ActionEdit, this.ActionEventAdd,
				this.ActionEventCancel, this.ActionEventFilter, this.ActionEventRefAdd, this.ActionEventRefApply, this.ActionEventRefLowerOne,
				this.ActionEventRefLowerThree, this.ActionEventRefLowerTwo, this.ActionEventRefRemove, this.ActionEventRemove,
				this.ActionEventSave, this.ActionExpandAll, this.ActionExport, this.ActionExportFile, this.ActionExportView, this.ActionFilter,
				this.ActionImport, this.ActionLocate, this.ActionLowerAdd, this.ActionLowerCancel, this.ActionLowerRemove, this.ActionLowerSave,
				this.ActionLowerTargetFour, this.ActionLowerTargetOne, this.ActionLowerTargetThree, this.ActionLowerTargetTwo,
				this.ActionMoveDown, this.ActionMoveLeft, this.ActionMoveRight, this.ActionMoveUp, this.ActionNew, this.ActionPaste,
				this.ActionPhotoBrowse, this.ActionPhotoDelete, this.ActionPrint, this.ActionRefresh, this.ActionRefreshGeneral,
				this.ActionRefreshView, this.ActionRemove, this.ActionRename, this.ActionResetType, this.ActionSave, this.ActionSearch,
				this.ActionSelectAll, this.ActionSortView, this.ActionSwitchView, this.ActionToggleType, this.ActionTranslate });
			this.MainActions.ShowTextOnToolBar = false;

			// Search and the result list.
			SetAction(this.ActionSearch, HandleSearchClicked, UpdateHasNameState);
			SetAction(this.ActionFilter, ShowEditPanel, UpdateIdleState);
			SetAction(this.ActionSwitchView, OnCancelEdit, UpdateFilterToggleState);
			SetAction(this.ActionMoveUp, MoveToPreviousRow, UpdateMovePreviousState);
			SetAction(this.ActionMoveDown, MoveToNextRow, UpdateMoveNextState);
			SetAction(this.ActionSortView, OnColumnChooserClicked, EnableSimpleAction);
			SetAction(this.ActionLocate, OnShowMruDropDown, UpdateMruHasItemsState);
			SetAction(this.ActionExpandAll, (s, e) => this.TaxaTree.ExpandAll(), EnableSimpleAction);
			SetAction(this.ActionCollapseAll, (s, e) => this.TaxaTree.CollapseAll(), EnableSimpleAction);

			// The record.
			SetAction(this.ActionNew, HandleCloseRequest, EnableActionUnconditionally);
			SetAction(this.ActionSave, OnCopyRequested, UpdateEditAccessState);
			SetAction(this.ActionDelete, OnReloadRequested, UpdateDeleteAccessState);
			SetAction(this.ActionRefresh, OnImportRequested, UpdateIdleState);
			SetAction(this.ActionCopy, OnExportRequested, UpdateSaveAccessState);
			SetAction(this.ActionEdit, OnMultiUpdateClicked, UpdateEditModeAccessState);
			SetAction(this.ActionEventSave, OnDeleteRequested, UpdateAdminAccessState);
			SetAction(this.ActionPrint, OnPrintClicked, UpdateHasContentState);
			SetAction(this.ActionRefreshGeneral, HandleDisplayRequest, UpdateImageButtonState);

			// The names.
			SetAction(this.ActionRename, OnAddNodeBefore, UpdateFocusedNodeState);
			SetAction(this.ActionAddChild, OnAddNodeAfter, UpdateRootNodeState);
			SetAction(this.ActionToggleType, OnEditNode, UpdateNameStatusState);
			SetAction(this.ActionApplyType, OnDeleteNode, UpdateNestedNodeState);
			SetAction(this.ActionRemove, OnMoveNode, UpdateLeafNodeState);

			// The lists of the taxon.
			SetAction(this.ActionEventAdd, OnInsertAttributeRow, EnableAttributeInsert);
			SetAction(this.ActionEventFilter, OnSyncAttributeRows, EnableAttributeInsert);
			SetAction(this.ActionEventRemove, OnDeleteAttributeRow, UpdateAttributeDeleteState);
			SetAction(this.ActionLowerAdd, OnInsertSecondaryGridRow, EnableSecondaryInsert);
			SetAction(this.ActionLowerRemove, OnDeleteSecondaryGridRow, UpdateSecondaryDeleteState);
			SetAction(this.ActionEventRefAdd, OnInsertTertiaryGridRow, EnableTertiaryInsert);
			SetAction(this.ActionEventRefRemove, OnDeleteTertiaryGridRow, UpdateTertiaryDeleteState);
			SetAction(this.ActionLowerTargetOne, OnInsertNameGridRow, UpdateNameFocusState);
			SetAction(this.ActionLowerSave, OnInsertSynonymRow, EnableSynonymInsert);
			SetAction(this.ActionLowerCancel, OnDeleteSynonymRow, UpdateSynonymDeleteState);
			SetAction(this.ActionLowerTargetThree, OnInsertCommentRow, EnableCommentInsert);
			SetAction(this.ActionLowerTargetFour, OnDeleteCommentRow, UpdateCommentDeleteState);

			// The images.
			SetAction(this.ActionPhotoBrowse, OnAttachImage, EnableImageAction);
			SetAction(this.ActionImport, OnDetachImage, EnableImageAction);
			SetAction(this.ActionPhotoDelete, OnSaveImage, UpdateRecordDeleteState);
			SetAction(this.ActionEventRefLowerOne, OnRotateImageRight, UpdateHasImageState);
			SetAction(this.ActionEventRefLowerTwo, OnRotateImageLeft, UpdateHasImageRotateState);
			SetAction(this.ActionEventRefLowerThree, OnImportImage, UpdateHasSourceState);
			SetAction(this.ActionEventRefApply, OnExportImage, UpdateHasExportSourceState);
			SetAction(this.ActionPaste, OnPasteFromClipboard, UpdateClipboardHasImageState);
			SetAction(this.ActionExportFile, OnCopyImage, UpdateHasImageSaveState);
			SetAction(this.ActionExportView, OnResetImage, UpdateHasImageResetState);

			// The dialog buttons (popup and multi-update).
			SetAction(this.ActionMoveLeft, OnOkClicked, UpdateCurrentRowState);
			SetAction(this.ActionMoveRight, OnCancelClicked, EnableSimpleAction);
			this.ActionMoveLeft.Visible = false;
			this.ActionMoveRight.Visible = false;

			WA.ActionList list = this.MainActions;
			list.SetAction(this.ToolNewButton, this.ActionNew);
			list.SetAction(this.ToolOpenButton, this.ActionSearch);
			list.SetAction(this.ToolSaveButton, this.ActionSave);
			list.SetAction(this.ToolPrintButton, this.ActionPrint);
			list.SetAction(this.ToolExportButton, this.ActionCopy);
			list.SetAction(this.ToolUndoButton, this.ActionRefresh);
			list.SetAction(this.ToolRedoButton, this.ActionEdit);
			list.SetAction(this.ToolCloseButton, this.ActionDelete);
			list.SetAction(this.ToolHelpButton, this.ActionSwitchView);
			list.SetAction(this.ToolMoveLeftButton, this.ActionMoveLeft);
			list.SetAction(this.ToolMoveRightButton, this.ActionMoveRight);
			list.SetAction(this.ToolEventButton, this.ActionEventSave);
			list.SetAction(this.ToolEventNewButton, this.ActionMoveUp);
			list.SetAction(this.ToolEventSaveButton, this.ActionMoveDown);
			list.SetAction(this.MenuFileNew, this.ActionNew);
			list.SetAction(this.MenuFileOpen, this.ActionSearch);
			list.SetAction(this.MenuFileSave, this.ActionSave);
			list.SetAction(this.MenuFileClose, this.ActionDelete);
			list.SetAction(this.MenuFileProperties, this.ActionSortView);
			list.SetAction(this.MenuDataImport, this.ActionImport);
			list.SetAction(this.MenuDataExport, this.ActionCopy);
			list.SetAction(this.MenuDataSync, this.ActionRefresh);
			list.SetAction(this.MenuDataRebuild, this.ActionEdit);
			list.SetAction(this.MenuDataOptions, this.ActionFilter);
			list.SetAction(this.MenuDataPurge, this.ActionSwitchView);
			list.SetAction(this.MenuDataBackup, this.ActionPrint);
			list.SetAction(this.TreeMenuExpand, this.ActionExpandAll);
			list.SetAction(this.TreeMenuCollapse, this.ActionCollapseAll);
			list.SetAction(this.SynonymAddButton, this.ActionEventAdd);
			list.SetAction(this.SynonymRemoveButton, this.ActionEventRemove);
			list.SetAction(this.EventRefAddButton, this.ActionEventRefAdd);
			list.SetAction(this.EventRefRemoveButton, this.ActionEventRefRemove);
			list.SetAction(this.ResultsPrintButton, this.ActionLowerAdd);
			list.SetAction(this.ResultsExportButton, this.ActionLowerRemove);
			list.SetAction(this.ViewApplyButton, this.ActionLowerTargetOne);
			list.SetAction(this.LowerAddButton, this.ActionLowerSave);
			list.SetAction(this.LowerRemoveButton, this.ActionLowerCancel);
			list.SetAction(this.LowerTargetAddButton, this.ActionLowerTargetThree);
			list.SetAction(this.LowerTargetRemoveButton, this.ActionLowerTargetFour);
			list.SetAction(this.PhotoBrowseButton, this.ActionPhotoBrowse);
			list.SetAction(this.PhotoClearButton, this.ActionPhotoDelete);
			list.SetAction(this.MapZoomInButton, this.ActionRename);
			list.SetAction(this.MapZoomOutButton, this.ActionAddChild);
			list.SetAction(this.ConfirmButton, this.ActionEventSave);
			list.SetAction(this.CancelButton, this.ActionMoveRight);
		}

		#endregion

		#region Search conditions

		// The conditions take the columns of the search view in order; the ones left over are
		// not offered.
		private void SetupConditions(QbCondition[] conditions)
		{
			Taxon01View seek = this.TaxonSeekData.Taxon01View;
			List<QbCondition> offered = new List<QbCondition>();
			int next = 0;
			foreach (DataColumn column in seek.Columns)
			{
				if (next >= conditions.Length) break;
				QbCondition condition = conditions[next++];
				condition.Id = column.ColumnName;
				condition.TableName = seek.TableName;
				condition.FieldName = column.ColumnName;
				condition.Caption = column.ColumnName;
				condition.Status = ConditionStatus.VisibleEnabled;
				offered.Add(condition);
			}
			this.AdvancedSearch.Conditions.AddRange(offered.ToArray());
		}

		#endregion
	}
}
