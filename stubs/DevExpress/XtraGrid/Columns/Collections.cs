// Stand-in for DevExpress grid column collections (DevExpress.XtraGrid.Columns): the columns of a
// view, read-only column lists (visible, grouped, sorted) and the sort settings of a view.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>The columns of a view; adding a column makes the view its owner.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> list = new List<GridColumn>();

        public GridColumnCollection(ColumnView view) { View = view; }

        public ColumnView View { get; private set; }

        public int Count { get { return list.Count; } }

        public GridColumn this[int index] { get { return list[index]; } }

        /// <summary>The column of the field name (else of the column name), or null.</summary>
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }

        internal GridColumn ColumnByFieldName(string fieldName) { return list.Find(c => c.FieldName == fieldName); }

        internal GridColumn ColumnByName(string name) { return list.Find(c => c.Name == name); }

        internal int IndexOf(GridColumn column) { return list.IndexOf(column); }

        internal GridColumn Add(GridColumn column)
        {
            if (column == null || list.Contains(column)) return column;
            list.Add(column);
            column.View = View;
            View.OnColumnAdded(column);
            return column;
        }

        /// <summary>A new visible column of the field.</summary>
        internal GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(column);
            column.Visible = true;
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns) Add(c);
        }

        public IEnumerator<GridColumn> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A fixed list of columns taken at the time it was asked for.</summary>
    public class GridColumnReadOnlyCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> list;

        internal GridColumnReadOnlyCollection(IEnumerable<GridColumn> columns) { list = new List<GridColumn>(columns); }

        public int Count { get { return list.Count; } }

        public IEnumerator<GridColumn> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; internal set; }
    }

    /// <summary>
    /// The sort settings of a view in order; the first GroupCount entries are the grouped columns.
    /// A column appears at most once.
    /// </summary>
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        readonly List<GridColumnSortInfo> list = new List<GridColumnSortInfo>();
        readonly ColumnView view;

        public GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        public int Count { get { return list.Count; } }

        public GridColumnSortInfo this[int index] { get { return list[index]; } }

        internal GridColumnSortInfo this[GridColumn column] { get { return list.Find(s => s.Column == column); } }

        internal int IndexOf(GridColumn column) { return list.FindIndex(s => s.Column == column); }

        public void Add(GridColumn column, ColumnSortOrder sortOrder) { Add(new GridColumnSortInfo(column, sortOrder)); }

        void Add(GridColumnSortInfo info)
        {
            if (info == null || info.Column == null) return;
            RemoveCore(info.Column);
            list.Add(info);
            view.OnSortInfoChanged();
        }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (GridColumnSortInfo info in infos)
            {
                if (info == null || info.Column == null) continue;
                RemoveCore(info.Column);
                list.Add(info);
            }
            view.OnSortInfoChanged();
        }

        /// <summary>Removes the sorting of the columns that do not group.</summary>
        public void ClearSorting()
        {
            int groups = Math.Min(view.GroupCount, list.Count);
            if (list.Count == groups) return;
            list.RemoveRange(groups, list.Count - groups);
            view.OnSortInfoChanged();
        }

        internal void Clear()
        {
            list.Clear();
            view.OnSortInfoCleared();
        }

        internal void Remove(GridColumn column)
        {
            int index = IndexOf(column);
            if (index < 0) return;
            list.RemoveAt(index);
            view.OnSortInfoRemoved(index);
        }

        internal bool RemoveCore(GridColumn column)
        {
            int index = IndexOf(column);
            if (index < 0) return false;
            list.RemoveAt(index);
            return true;
        }

        internal void InsertCore(int index, GridColumnSortInfo info) { list.Insert(Math.Max(0, Math.Min(index, list.Count)), info); }

        public IEnumerator<GridColumnSortInfo> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
