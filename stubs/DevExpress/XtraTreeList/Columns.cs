// Stand-in for DevExpress tree list columns (DevExpress.XtraTreeList.Columns): a column shows one
// field of the records (FieldName) with a caption, a width, an editor (ColumnEdit) and a display
// format. Visible columns are ordered by VisibleIndex; -1 hides a column.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TreeListColumn : Component
    {
        string fieldName = string.Empty, caption;
        int width = 75, minWidth = 20, visibleIndex = -1;
        RepositoryItem columnEdit;

        public TreeListColumn()
        {
            OptionsColumn = new TreeListOptionsColumn();
            OptionsFilter = new TreeListOptionsColumnFilter();
            Format = new FormatInfo();
            AppearanceCell = new AppearanceObjectEx();
            AppearanceCell.Changed += (s, e) => Changed();
        }

        /// <summary>The tree list that owns the column.</summary>
        [Browsable(false)]
        internal TreeList TreeList { get; set; }

        public string Name { get; set; } = string.Empty;

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? string.Empty; Changed(); }
        }

        /// <summary>The header text; the field name when no caption is set.</summary>
        public string Caption
        {
            get { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
            set { caption = value; Changed(); }
        }

        public int Width { get { return width; } set { width = Math.Max(minWidth, value); Changed(); } }

        public int MinWidth { get { return minWidth; } set { minWidth = Math.Max(0, value); if (width < minWidth) width = minWidth; Changed(); } }

        /// <summary>The position among the visible columns; -1 when hidden.</summary>
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                if (TreeList != null) TreeList.SetColumnVisibleIndex(this, value);
                else visibleIndex = value < 0 ? -1 : value;
            }
        }

        internal void SetVisibleIndexCore(int value) { visibleIndex = value; }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (Visible == value) return;
                VisibleIndex = value ? int.MaxValue : -1;
            }
        }

        /// <summary>The editor of the column's cells; null shows the default editor of the field type.</summary>
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }

        public FormatInfo Format { get; private set; }
        public TreeListOptionsColumn OptionsColumn { get; private set; }
        public TreeListOptionsColumnFilter OptionsFilter { get; private set; }
        public AppearanceObjectEx AppearanceCell { get; private set; }

        /// <summary>The type of the bound field; object when the data has no such field.</summary>
        [Browsable(false)]
        public Type ColumnType
        {
            get { return (TreeList == null ? null : TreeList.GetFieldType(fieldName)) ?? typeof(object); }
        }

        public object Tag { get; set; }

        void Changed() { if (TreeList != null) TreeList.OnColumnChanged(this); }

        public override string ToString() { return Caption; }
    }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    public class TreeListColumnCollection : IEnumerable
    {
        readonly TreeList treeList;
        readonly List<TreeListColumn> list = new List<TreeListColumn>();

        internal TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }

        public int Count { get { return list.Count; } }

        /// <summary>The column bound to the field, or null.</summary>
        public TreeListColumn this[string fieldName]
        {
            get { return string.IsNullOrEmpty(fieldName) ? null : list.Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }

        internal int IndexOf(TreeListColumn column) { return list.IndexOf(column); }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn c in columns)
            {
                if (c == null || list.Contains(c)) continue;
                list.Add(c);
                c.TreeList = treeList;
            }
            treeList.OnColumnsChanged();
        }

        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }
}
