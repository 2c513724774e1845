// Stand-in for DevExpress grid columns (DevExpress.XtraGrid.Columns.GridColumn): a field of the
// view's rows shown under a caption, at a visible position and width, through a repository-item
// editor (ColumnEdit) with a display format. Grouping and sorting of a column are its entries in
// the view's SortInfo (the first GroupCount entries group).
using System;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GridColumn : Component
    {
        string fieldName = string.Empty, caption = string.Empty;
        int visibleIndex = -1, width = 75, minWidth = 20, maxWidth;
        RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn();
            AppearanceCell = new AppearanceObjectEx();
            DisplayFormat = new FormatInfo();
            Summary = new GridColumnSummaryItemCollection(this);
            AppearanceCell.Changed += (s, e) => Changed(false);
        }

        /// <summary>The view whose Columns hold this column.</summary>
        [Browsable(false)]
        public ColumnView View { get; internal set; }

        public string Name { get; set; } = string.Empty;

        /// <summary>The row field (column of a table, property of an object) the column shows.</summary>
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? string.Empty; Changed(true); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? string.Empty; Changed(true); }
        }

        /// <summary>The header text: the caption, else the field name.</summary>
        internal string GetCaption() { return string.IsNullOrEmpty(caption) ? fieldName : caption; }

        /// <summary>Position among the visible columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                if (View != null) View.SetColumnVisibleIndex(this, value);
                else visibleIndex = value < 0 ? -1 : value;
            }
        }

        internal void SetVisibleIndexCore(int value) { visibleIndex = value; }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? int.MaxValue : -1;
            }
        }

        public int Width
        {
            get { return width; }
            set
            {
                int w = Math.Max(value, minWidth);
                if (maxWidth > 0) w = Math.Min(w, maxWidth);
                if (w == width) return;
                width = w;
                Changed(true);
            }
        }

        internal void SetWidthCore(int value) { width = value; }

        public int MinWidth { get { return minWidth; } set { minWidth = Math.Max(0, value); Changed(true); } }

        /// <summary>The largest width; 0 sets no limit.</summary>
        public int MaxWidth { get { return maxWidth; } set { maxWidth = Math.Max(0, value); Changed(true); } }

        public OptionsColumn OptionsColumn { get; private set; }

        public AppearanceObjectEx AppearanceCell { get; private set; }

        /// <summary>How values are written in the cells; an empty format leaves it to the editor.</summary>
        public FormatInfo DisplayFormat { get; private set; }

        /// <summary>The editor of the cells; null takes the view's default for the field type.</summary>
        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set { columnEdit = value; Changed(true); }
        }

        public string ColumnEditName { get { return columnEdit == null ? string.Empty : columnEdit.Name; } }

        public ShowButtonModeEnum ShowButtonMode { get; set; } = ShowButtonModeEnum.Default;

        public ColumnSortMode SortMode { get; set; } = ColumnSortMode.Default;

        /// <summary>Sorting and grouping use this field's values instead of FieldName's when set.</summary>
        public string FieldNameSortGroup { get; set; } = string.Empty;

        /// <summary>The value type of a column whose field is not in the rows; its values are kept by the view.</summary>
        public UnboundColumnType UnboundType { get; set; } = UnboundColumnType.Bound;

        public GridColumnSummaryItemCollection Summary { get; private set; }

        /// <summary>The first summary of the column's footer cell; one of type None is added when there is none.</summary>
        [Browsable(false)]
        public GridSummaryItem SummaryItem
        {
            get
            {
                foreach (GridSummaryItem item in Summary) return item;
                GridSummaryItem created = new GridColumnSummaryItem(SummaryItemType.None);
                Summary.AddRange(new GridSummaryItem[] { created });
                return created;
            }
        }

        /// <summary>The index of the field among the fields of the rows; -1 when the rows have no such field.</summary>
        [Browsable(false)]
        public int ColumnHandle { get { return View == null ? -1 : View.GetFieldIndex(fieldName); } }

        /// <summary>Position among the grouped columns; -1 when the column does not group.</summary>
        public int GroupIndex
        {
            get { return View == null ? -1 : View.GetColumnGroupIndex(this); }
            set { if (View != null) View.SetColumnGroupIndex(this, value); }
        }

        public ColumnSortOrder SortOrder
        {
            get { return View == null ? ColumnSortOrder.None : View.GetColumnSortOrder(this); }
            set { if (View != null) View.SetColumnSortOrder(this, value); }
        }

        /// <summary>Position among the sorted (not grouped) columns; -1 when not sorted.</summary>
        public int SortIndex
        {
            get { return View == null ? -1 : View.GetColumnSortIndex(this); }
            set { if (View != null) View.SetColumnSortIndex(this, value); }
        }

        /// <summary>The field that sorting and grouping read.</summary>
        internal string SortFieldName { get { return string.IsNullOrEmpty(FieldNameSortGroup) ? fieldName : FieldNameSortGroup; } }

        void Changed(bool layout)
        {
            if (View != null) View.OnColumnChanged(this, layout);
        }

        public override string ToString() { return GetCaption(); }
    }
}
