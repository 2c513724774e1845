// Stand-in for DevExpress tree list nodes (DevExpress.XtraTreeList.Nodes, .Nodes.Operations): a node
// stands for one record of the tree list's data source; its parent is the node whose key field
// equals the record's parent field. A node keeps its own state (expanded, visible, state image)
// and survives reloads as long as its record stays in the list.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly TreeList treeList;
        internal readonly TreeListNodes nodes;
        internal TreeListNode parent;
        internal object record;
        internal int recordIndex = -1;
        internal object keyValue, parentValue;
        bool expanded, visible = true;
        int stateImageIndex = -1;

        internal TreeListNode(TreeList treeList)
        {
            this.treeList = treeList;
            nodes = new TreeListNodes(treeList);
        }

        public TreeList TreeList { get { return treeList; } }

        /// <summary>The child nodes.</summary>
        public TreeListNodes Nodes { get { treeList.EnsureNodes(); return nodes; } }

        public TreeListNode ParentNode { get { treeList.EnsureNodes(); return parent; } }

        /// <summary>The top-level node this node belongs to.</summary>
        public TreeListNode RootNode
        {
            get
            {
                TreeListNode n = this;
                while (n.ParentNode != null) n = n.parent;
                return n;
            }
        }

        /// <summary>Depth below the top level (0 for a top-level node).</summary>
        public int Level
        {
            get
            {
                int level = 0;
                for (TreeListNode n = ParentNode; n != null; n = n.parent) level++;
                return level;
            }
        }

        public bool HasChildren { get { return Nodes.Count > 0; } }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                treeList.OnNodeExpandedChanged(this);
            }
        }

        /// <summary>False hides the node and its children.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                treeList.OnNodeVisibleChanged(this);
            }
        }

        internal void ResetVisible() { visible = true; }

        /// <summary>Expands or collapses without the tree list's follow-up, for changes made to many nodes at once.</summary>
        internal void SetExpandedCore(bool value) { expanded = value; }

        /// <summary>The index of the node's image in the tree list's StateImageList; -1 for none.</summary>
        public int StateImageIndex
        {
            get { return stateImageIndex; }
            set
            {
                if (stateImageIndex == value) return;
                stateImageIndex = value;
                treeList.RefreshNode(this);
            }
        }

        public bool Selected { get { return treeList.Selection.Contains(this); } }

        public object GetValue(TreeListColumn column) { return treeList.GetNodeValue(this, column); }

        public void SetValue(TreeListColumn column, object value) { treeList.SetNodeValue(this, column, value); }

        /// <summary>True when this node lies below the given node.</summary>
        internal bool IsDescendantOf(TreeListNode node)
        {
            for (TreeListNode n = parent; n != null; n = n.parent)
                if (n == node) return true;
            return false;
        }
    }

    /// <summary>The child nodes of a node, or the top-level nodes of a tree list.</summary>
    public class TreeListNodes : IEnumerable
    {
        readonly TreeList treeList;
        internal readonly List<TreeListNode> list = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList) { this.treeList = treeList; }

        public int Count { get { treeList.EnsureNodes(); return list.Count; } }

        public TreeListNode this[int index]
        {
            get
            {
                treeList.EnsureNodes();
                return index >= 0 && index < list.Count ? list[index] : null;
            }
        }

        public TreeListNode FirstNode { get { return this[0]; } }

        /// <summary>Enumerates a copy, so handlers may change the data while a loop runs.</summary>
        public IEnumerator GetEnumerator()
        {
            treeList.EnsureNodes();
            return list.ToArray().GetEnumerator();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>An action run on each node that the nodes iterator visits.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);

        /// <summary>False skips the children of the node.</summary>
        public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
    }

    /// <summary>Walks a tree list's nodes depth first, parents before children.</summary>
    public class TreeListNodesIterator
    {
        readonly TreeList treeList;

        internal TreeListNodesIterator(TreeList treeList) { this.treeList = treeList; }

        public void DoOperation(TreeListOperation operation) { DoOperation(treeList.Nodes, operation); }

        public void DoOperation(TreeListNodes nodes, TreeListOperation operation)
        {
            foreach (TreeListNode node in nodes)
            {
                operation.Execute(node);
                if (operation.NeedsVisitChildren(node)) DoOperation(node.Nodes, operation);
            }
        }
    }

    /// <summary>An operation made of a delegate.</summary>
    internal sealed class TreeListOperationDelegate : TreeListOperation
    {
        readonly Action<TreeListNode> action;

        public TreeListOperationDelegate(Action<TreeListNode> action) { this.action = action; }

        public override void Execute(TreeListNode node) { action(node); }
    }
}
