// Stand-in for DevExpress tree list event arguments and handlers (DevExpress.XtraTreeList).
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }

        public TreeListNode Node { get; private set; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node) : base(node) { }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class ValidateNodeEventArgs : NodeEventArgs
    {
        public ValidateNodeEventArgs(TreeListNode node) : base(node) { }

        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void ValidateNodeEventHandler(object sender, ValidateNodeEventArgs e);

    public class FilterNodeEventArgs : NodeEventArgs
    {
        public FilterNodeEventArgs(TreeListNode node) : base(node) { }

        /// <summary>True keeps the node's Visible as the handler set it.</summary>
        public bool Handled { get; set; }
    }

    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class GetCustomNodeCellEditEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item) : base(node)
        {
            Column = column;
            RepositoryItem = item;
        }

        public TreeListColumn Column { get; private set; }

        /// <summary>The editor of the cell; a handler may replace it.</summary>
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance) : base(node)
        {
            Column = column;
            Appearance = appearance;
        }

        public TreeListColumn Column { get; private set; }

        /// <summary>The cell's appearance; changes made by a handler are painted.</summary>
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class GetSelectImageEventArgs : NodeEventArgs
    {
        public GetSelectImageEventArgs(TreeListNode node, int imageIndex) : base(node) { NodeImageIndex = imageIndex; }

        /// <summary>The index of the node's image in SelectImageList; -1 for none.</summary>
        public int NodeImageIndex { get; set; }
    }

    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(object value1, object value2, TreeListColumn column, int result)
        {
            NodeValue1 = value1;
            NodeValue2 = value2;
            Column = column;
            Result = result;
        }

        public object NodeValue1 { get; private set; }
        public object NodeValue2 { get; private set; }
        public TreeListColumn Column { get; private set; }

        /// <summary>Negative, zero or positive as the first value sorts before, with or after the second.</summary>
        public int Result { get; set; }
    }

    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
}
