// Stand-in for DevExpress vertical grid rows (DevExpress.XtraVerticalGrid.Rows): a row shows one
// field of each record (EditorRow), several fields side by side (MultiEditorRow, one cell per item
// of its PropertiesCollection) or a caption over its child rows (CategoryRow). Rows nest through
// ChildRows; a collapsed row hides its children.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class VGridOptionsRow
    {
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>What a row (or one item of a multi-editor row) shows: a field, its caption and its editor.</summary>
    public class RowProperties
    {
        string fieldName = string.Empty, caption;
        RepositoryItem rowEdit;
        int imageIndex = -1;
        bool readOnly;

        public RowProperties() { Format = new FormatInfo(); }

        /// <summary>The row the properties belong to.</summary>
        internal BaseRow Row { get; set; }

        public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; Changed(); } }

        /// <summary>The header text; the field name when no caption is set.</summary>
        public string Caption { get { return caption ?? fieldName; } set { caption = value; Changed(); } }

        /// <summary>The editor of the row's cells; null shows the default editor of the field type.</summary>
        public RepositoryItem RowEdit { get { return rowEdit; } set { rowEdit = value; Changed(); } }

        /// <summary>The index of the header image in the grid's ImageList; -1 for none.</summary>
        public int ImageIndex { get { return imageIndex; } set { if (imageIndex == value) return; imageIndex = value; Changed(); } }

        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed(); } }

        internal FormatInfo Format { get; private set; }

        internal void Changed()
        {
            if (Row != null && Row.Grid != null) Row.Grid.OnRowChanged(Row);
        }
    }

    public class MultiEditorRowProperties : RowProperties
    {
        int width = 100, cellWidth = 100;

        /// <summary>The share of the row header this item's caption takes.</summary>
        public int Width { get { return width; } set { width = Math.Max(1, value); Changed(); } }

        /// <summary>The share of the record cell this item's value takes.</summary>
        public int CellWidth { get { return cellWidth; } set { cellWidth = Math.Max(1, value); Changed(); } }
    }

    public class MultiEditorRowPropertiesCollection : IEnumerable
    {
        readonly MultiEditorRow row;
        readonly List<MultiEditorRowProperties> list = new List<MultiEditorRowProperties>();

        internal MultiEditorRowPropertiesCollection(MultiEditorRow row) { this.row = row; }

        public int Count { get { return list.Count; } }

        public MultiEditorRowProperties this[int index] { get { return index >= 0 && index < list.Count ? list[index] : null; } }

        internal void Add(MultiEditorRowProperties properties)
        {
            if (properties == null || list.Contains(properties)) return;
            list.Add(properties);
            properties.Row = row;
            properties.Changed();
        }

        public void AddRange(MultiEditorRowProperties[] items) { foreach (MultiEditorRowProperties p in items) Add(p); }

        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }

    public abstract class BaseRow
    {
        bool visible = true, expanded = true, enabled = true;
        int height = -1;

        protected BaseRow()
        {
            ChildRows = new VGridRows(this);
            OptionsRow = new VGridOptionsRow();
            Appearance = new AppearanceObjectEx();
            Appearance.Changed += (s, e) => Changed();
        }

        /// <summary>The row's properties; for a multi-editor row those of its first item.</summary>
        public abstract RowProperties Properties { get; }

        [Browsable(false)]
        public VGridControlBase Grid { get; internal set; }

        internal BaseRow ParentRow { get; set; }

        public VGridRows ChildRows { get; private set; }

        public VGridOptionsRow OptionsRow { get; private set; }

        public AppearanceObjectEx Appearance { get; private set; }

        public string Name { get; set; } = string.Empty;

        public object Tag { get; set; }

        public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; Changed(); } }

        /// <summary>Whether the child rows are shown.</summary>
        public bool Expanded { get { return expanded; } set { if (expanded == value) return; expanded = value; Changed(); } }

        /// <summary>False shows the row greyed and keeps its cells from being edited.</summary>
        public bool Enabled { get { return enabled; } set { if (enabled == value) return; enabled = value; Changed(); } }

        /// <summary>The row's height; the grid's row height until one is set.</summary>
        public int Height
        {
            get { return height > 0 ? height : Grid != null ? Grid.DefaultRowHeight : 18; }
            set { height = value; Changed(); }
        }

        /// <summary>The number of rows above this one in its parent.</summary>
        internal int Level
        {
            get
            {
                int level = 0;
                for (BaseRow p = ParentRow; p != null; p = p.ParentRow) level++;
                return level;
            }
        }

        internal bool HasChildren { get { return ChildRows.Count > 0; } }

        /// <summary>The number of cells the row shows per record.</summary>
        internal virtual int CellCount { get { return 1; } }

        /// <summary>The properties of a cell.</summary>
        internal virtual RowProperties GetCellProperties(int cellIndex) { return Properties; }

        internal void Changed() { if (Grid != null) Grid.OnRowChanged(this); }

        internal void SetGrid(VGridControlBase grid)
        {
            Grid = grid;
            foreach (BaseRow child in ChildRows) child.SetGrid(grid);
        }
    }

    public class EditorRow : BaseRow
    {
        readonly RowProperties properties;

        public EditorRow()
        {
            properties = new RowProperties { Row = this };
        }

        public override RowProperties Properties { get { return properties; } }
    }

    public class CategoryRow : BaseRow
    {
        readonly RowProperties properties;

        public CategoryRow()
        {
            properties = new RowProperties { Row = this };
        }

        public override RowProperties Properties { get { return properties; } }

        internal override int CellCount { get { return 0; } }
    }

    public class MultiEditorRow : BaseRow
    {
        readonly RowProperties empty;

        public MultiEditorRow()
        {
            PropertiesCollection = new MultiEditorRowPropertiesCollection(this);
            empty = new MultiEditorRowProperties { Row = this };
        }

        public MultiEditorRowPropertiesCollection PropertiesCollection { get; private set; }

        public override RowProperties Properties { get { return PropertiesCollection.Count > 0 ? PropertiesCollection[0] : empty; } }

        internal override int CellCount { get { return PropertiesCollection.Count; } }

        internal override RowProperties GetCellProperties(int cellIndex) { return PropertiesCollection[cellIndex] ?? Properties; }
    }

    /// <summary>The rows of a grid, or the child rows of a row.</summary>
    public class VGridRows : IEnumerable
    {
        readonly BaseRow owner;
        readonly List<BaseRow> list = new List<BaseRow>();

        internal VGridRows(BaseRow owner) { this.owner = owner; }

        internal VGridControlBase Grid { get; set; }

        VGridControlBase OwnerGrid { get { return owner != null ? owner.Grid : Grid; } }

        public int Count { get { return list.Count; } }

        public BaseRow this[int index] { get { return index >= 0 && index < list.Count ? list[index] : null; } }

        internal void Add(BaseRow row)
        {
            if (row == null || list.Contains(row)) return;
            list.Add(row);
            row.ParentRow = owner;
            row.SetGrid(OwnerGrid);
            if (OwnerGrid != null) OwnerGrid.OnRowsChanged();
        }

        public void AddRange(BaseRow[] rows) { foreach (BaseRow r in rows) Add(r); }

        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }
}
