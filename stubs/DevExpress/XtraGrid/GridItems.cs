// Stand-in for DevExpress grid helper types (DevExpress.XtraGrid): column sort modes, conditional
// formats, summaries, the view collections of a grid control and view focus notices.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>What a column sorts by: its values, its display texts, or a CustomColumnSort handler.</summary>
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public enum FormatConditionEnum { None, Equal, NotEqual }

    /// <summary>An appearance applied to the cells of a column (or to whole rows) whose value meets a condition.</summary>
    public class StyleFormatCondition
    {
        static readonly ValueComparer comparer = new ValueComparer();

        public StyleFormatCondition()
        {
            Appearance = new AppearanceObjectEx();
        }

        public AppearanceObjectEx Appearance { get; private set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }

        /// <summary>The column whose value is tested; its cells take the appearance unless ApplyToRow.</summary>
        public GridColumn Column { get; set; }
        public bool ApplyToRow { get; set; }

        static int Compare(object a, object b)
        {
            if (a != null && b != null && !(a is DBNull) && !(b is DBNull) && a.GetType() != b.GetType())
            {
                try { b = Convert.ChangeType(b, a.GetType()); }
                catch (Exception) { }
            }
            return comparer.Compare(a, b);
        }

        /// <summary>Whether a value meets the condition.</summary>
        internal bool CheckValue(object value) { return Check(Condition, value, Value1); }

        /// <summary>Whether a value meets a condition on Value1; the tree list's conditions ask here too.</summary>
        internal static bool Check(FormatConditionEnum condition, object value, object value1)
        {
            switch (condition)
            {
                case FormatConditionEnum.Equal: return Compare(value, value1) == 0;
                case FormatConditionEnum.NotEqual: return Compare(value, value1) != 0;
                default: return false;
            }
        }
    }

    public class StyleFormatConditionCollection : IEnumerable<StyleFormatCondition>
    {
        readonly List<StyleFormatCondition> list = new List<StyleFormatCondition>();

        public void AddRange(StyleFormatCondition[] conditions) { list.AddRange(conditions); }

        public IEnumerator<StyleFormatCondition> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A total over the rows of a view: Count, or Custom (CustomSummaryCalculate); None shows nothing.</summary>
    public class GridSummaryItem
    {
        string fieldName;

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            this.fieldName = fieldName ?? string.Empty;
            DisplayFormat = displayFormat ?? string.Empty;
        }

        public SummaryItemType SummaryType { get; set; }

        /// <summary>The field totalled; empty takes the owning column's field.</summary>
        public string FieldName
        {
            get { return string.IsNullOrEmpty(fieldName) && Column != null ? Column.FieldName : fieldName; }
            set { fieldName = value ?? string.Empty; }
        }

        /// <summary>A format for the total, such as "{0:n2}"; empty writes the value as it is.</summary>
        public string DisplayFormat { get; set; }

        /// <summary>The total of the last calculation; null before the first.</summary>
        public object SummaryValue { get; internal set; }

        internal GridColumn Column { get; set; }

        /// <summary>The total as text under the display format.</summary>
        internal string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (string.IsNullOrEmpty(DisplayFormat)) return Convert.ToString(value);
            try { return string.Format(DisplayFormat.Contains("{0") ? DisplayFormat : "{0:" + DisplayFormat + "}", value); }
            catch (FormatException) { return Convert.ToString(value); }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType) : base(summaryType, string.Empty, string.Empty) { }
    }

    /// <summary>The summaries shown in a column's footer cell.</summary>
    public class GridColumnSummaryItemCollection : IEnumerable<GridSummaryItem>
    {
        readonly List<GridSummaryItem> list = new List<GridSummaryItem>();
        readonly GridColumn column;

        public GridColumnSummaryItemCollection(GridColumn column) { this.column = column; }

        public int Count { get { return list.Count; } }

        public void AddRange(GridSummaryItem[] items)
        {
            foreach (GridSummaryItem item in items)
            {
                item.Column = column;
                list.Add(item);
            }
            column.View?.UpdateSummary();
        }

        public IEnumerator<GridSummaryItem> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ViewFocusEventArgs : EventArgs { }

    public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);

    /// <summary>The views a grid control owns (the designer adds them here).</summary>
    public class ViewRepositoryCollection : IEnumerable<BaseView>
    {
        readonly List<BaseView> list = new List<BaseView>();
        readonly GridControl grid;

        public ViewRepositoryCollection(GridControl grid) { this.grid = grid; }

        internal void Add(BaseView view)
        {
            if (view == null || list.Contains(view)) return;
            list.Add(view);
            if (view.GridControl == null) view.GridControl = grid;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView v in views) Add(v);
        }

        internal void Remove(BaseView view) { list.Remove(view); }

        public IEnumerator<BaseView> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The views a grid control shows: its main view and the views in its view collection.</summary>
    public class BaseViewInfoCollection : IEnumerable<BaseView>
    {
        readonly List<BaseView> list;

        internal BaseViewInfoCollection(IEnumerable<BaseView> views) { list = new List<BaseView>(views); }

        public IEnumerator<BaseView> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The record navigator of a grid (not shown by this grid; the designer names it).</summary>
    public class ControlNavigator
    {
        public string Name { get; set; } = string.Empty;
    }

    /// <summary>A detail level of a grid: the rows of a data relation shown through a template view.</summary>
    public class GridLevelNode
    {
        public GridLevelNode()
        {
            Nodes = new GridLevelNodeCollection(this);
        }

        public string RelationName { get; set; } = string.Empty;

        public BaseView LevelTemplate { get; set; }

        public GridLevelNodeCollection Nodes { get; private set; }

        public bool HasChildren { get { return Nodes.Count > 0; } }
    }

    public class GridLevelNodeCollection : IEnumerable<GridLevelNode>
    {
        readonly List<GridLevelNode> list = new List<GridLevelNode>();

        public GridLevelNodeCollection(GridLevelNode ownerNode) { OwnerNode = ownerNode; }

        /// <summary>The node these nodes are the levels of.</summary>
        public GridLevelNode OwnerNode { get; private set; }

        public int Count { get { return list.Count; } }

        public GridLevelNode this[int index] { get { return list[index]; } }

        public void AddRange(GridLevelNode[] nodes) { list.AddRange(nodes); }

        public IEnumerator<GridLevelNode> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The root of a grid's levels: the main view's detail relations are its nodes.</summary>
    public class GridLevelTree : GridLevelNode
    {
    }
}
