// Stand-in for DevExpress tree list settings (DevExpress.XtraTreeList): appearances, behaviour,
// selection, view, menu and print options, the multi-selection, hit information and enums.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum ShowFilterPanelMode { Default, Never }

    public enum LineStyle { None, Percent50 }

    public enum ShowButtonModeEnum { Default, ShowOnlyInEditor }

    public enum ScrollVisibility { Never, Always, Auto }

    public enum HitInfoType { None, Empty, Cell, Button, StateImage, SelectImage, Column, RowIndent, Row }

    public class TreeListAppearanceCollection
    {
        readonly List<AppearanceObject> all = new List<AppearanceObject>();

        public TreeListAppearanceCollection()
        {
            Empty = Add();
            Row = Add();
            HorzLine = Add();
            VertLine = Add();
            HideSelectionRow = Add();
            FocusedRow = Add();
            FocusedCell = Add();
            SelectedRow = Add();
            HeaderPanel = Add();
        }

        AppearanceObject Add()
        {
            var a = new AppearanceObject();
            a.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
            all.Add(a);
            return a;
        }

        internal event EventHandler Changed;

        public AppearanceObject Empty { get; private set; }
        public AppearanceObject Row { get; private set; }
        public AppearanceObject HorzLine { get; private set; }
        public AppearanceObject VertLine { get; private set; }
        public AppearanceObject HideSelectionRow { get; private set; }
        internal AppearanceObject FocusedRow { get; private set; }
        internal AppearanceObject FocusedCell { get; private set; }
        internal AppearanceObject SelectedRow { get; private set; }
        internal AppearanceObject HeaderPanel { get; private set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool DragNodes { get; set; }
        public bool EnableFiltering { get; set; }
        public bool UseTabKey { get; set; }
        public bool AutoNodeHeight { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool ExpandNodesOnIncrementalSearch { get; set; }
        public bool AutoFocusNewNode { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool UseIndicatorForSelection { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool ShowButtons { get; set; } = true;
        internal bool ShowColumns { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    /// <summary>Column and footer menus are not shown by this stand-in; the switches are kept.</summary>
    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListOptionsPrint
    {
        /// <summary>True prints collapsed nodes too.</summary>
        public bool PrintAllNodes { get; set; }
    }

    /// <summary>The selected nodes: the focused node, or the nodes picked with Ctrl and Shift when MultiSelect is on.</summary>
    public class TreeListMultiSelection : IEnumerable
    {
        readonly TreeList treeList;
        readonly List<TreeListNode> list = new List<TreeListNode>();

        internal TreeListMultiSelection(TreeList treeList) { this.treeList = treeList; }

        public int Count { get { return list.Count; } }

        internal bool Contains(TreeListNode node) { return list.Contains(node); }

        internal void Add(TreeListNode node)
        {
            if (node == null || list.Contains(node)) return;
            list.Add(node);
            treeList.Invalidate();
        }

        internal void Remove(TreeListNode node)
        {
            if (list.Remove(node)) treeList.Invalidate();
        }

        public void Clear()
        {
            if (list.Count == 0) return;
            list.Clear();
            treeList.Invalidate();
        }

        /// <summary>Drops nodes that are no longer in the tree.</summary>
        internal void Keep(Predicate<TreeListNode> alive) { list.RemoveAll(n => !alive(n)); }

        internal void Set(TreeListNode node)
        {
            list.Clear();
            if (node != null) list.Add(node);
            treeList.Invalidate();
        }

        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }

    /// <summary>What lies under a point of the tree list.</summary>
    public class TreeListHitInfo
    {
        internal TreeListHitInfo(HitInfoType type, TreeListNode node, TreeListColumn column)
        {
            HitInfoType = type;
            Node = node;
            Column = column;
        }

        public HitInfoType HitInfoType { get; private set; }
        public TreeListNode Node { get; private set; }
        internal TreeListColumn Column { get; private set; }
    }
}
