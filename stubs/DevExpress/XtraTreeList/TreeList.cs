// Stand-in for the DevExpress tree list (DevExpress.XtraTreeList.TreeList): a control drawn on plain
// Windows Forms that shows the records of its DataSource (with DataMember) as a tree of nodes with
// columns. A record's node hangs under the node whose KeyFieldName value equals the record's
// ParentFieldName value; a record whose parent is missing, or is the record itself, is a top-level
// node. The focused node follows the form's CurrencyManager of the same source both ways.
//
// Nodes are rebuilt from the records when the list changes (at the next use of the nodes, or soon
// after), keeping each record's node, so references and expanded state survive; LockReloadNodes and
// BeginUpdate hold the rebuild back. After a rebuild FilterNode runs for each node (when
// OptionsBehavior.EnableFiltering is on) and NodesReloaded is raised.
//
// Cells are edited with the column's repository item (ColumnEdit, CustomNodeCellEdit,
// CustomNodeCellEditForEditing) through the EditorContainer: ShowingEditor may cancel, ShownEditor
// follows, CellValueChanging reports the editor's changes, ValidatingEditor checks the posted
// value, which is written into the record before CellValueChanged. Leaving a changed node raises
// ValidateNode. Nodes can be dragged onto another node (OptionsBehavior.DragNodes), which makes the
// target the parent (or, dropped below the nodes, a top-level node with the parent value 0, the root
// value of DevExpress) and raises AfterDragNode. Clicking a column header sorts the nodes by it
// (CompareNodeValues may decide the order).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public class TreeList : EditorContainer, IPrintable
    {
        static readonly object focusedNodeChanged = new object(), customNodeCellEdit = new object(), customNodeCellEditForEditing = new object(),
            nodeCellStyle = new object(), cellValueChanging = new object(), cellValueChanged = new object(), showingEditor = new object(),
            shownEditor = new object(), validatingEditor = new object(), validateNode = new object(), afterDragNode = new object(),
            compareNodeValues = new object(), filterNode = new object(), getSelectImage = new object(), nodesReloaded = new object();
        static readonly DevExpress.Data.ValueComparer valueComparer = new DevExpress.Data.ValueComparer();

        readonly BoundRecords records;
        readonly TreeListNodes rootNodes;
        readonly Dictionary<object, TreeListNode> nodeByRecord = new Dictionary<object, TreeListNode>();
        readonly List<TreeListNode> shownNodes = new List<TreeListNode>();
        readonly System.Windows.Forms.VScrollBar vScroll = new System.Windows.Forms.VScrollBar();
        TreeListViewInfo viewInfo;
        object dataSource;
        string dataMember = string.Empty, keyFieldName = "ID", parentFieldName = "ParentID", imageIndexFieldName = string.Empty;
        TreeListNode focusedNode, editingNode, dragNode, dropTarget, mouseDownNode;
        bool dropToRoot, multiSelectGesture;
        TreeListColumn focusedColumn, editingColumn, sortColumn;
        bool scrollShown, sortDescending, initializing, nodesDirty = true, shownDirty = true, inReload, reloadPosted, syncingPosition, nodeModified, painting;
        int updateCount, reloadLock, topIndex, treeLevelWidth = 18;
        Point mouseDownPoint;
        RepositoryItem defaultCheckItem, defaultTextItem;
        BorderStyles borderStyle = BorderStyles.Default;

        public TreeList()
        {
            records = new BoundRecords(this);
            records.ListChanged += Records_ListChanged;
            records.PositionChanged += Records_PositionChanged;
            rootNodes = new TreeListNodes(this);
            Columns = new TreeListColumnCollection(this);
            Appearance = new TreeListAppearanceCollection();
            Appearance.Changed += (s, e) => Invalidate();
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsSelection = new TreeListOptionsSelection();
            OptionsView = new TreeListOptionsView();
            OptionsMenu = new TreeListOptionsMenu();
            OptionsPrint = new TreeListOptionsPrint();
            Selection = new TreeListMultiSelection(this);
            FormatConditions = new StyleFormatConditionCollection();
            FormatConditions.Changed += (s, e) => Invalidate();
            NodesIterator = new TreeListNodesIterator(this);
            SetStyle(ControlStyles.Selectable, true);
            vScroll.Dock = DockStyle.Right;
            vScroll.Visible = false;
            vScroll.TabStop = false;
            vScroll.ValueChanged += (s, e) => { if (topIndex != vScroll.Value) { topIndex = vScroll.Value; LayoutChangedCore(); } };
            Controls.Add(vScroll);
        }

        protected override Size DefaultSize { get { return new Size(200, 150); } }

        #region settings
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListAppearanceCollection Appearance { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListOptionsSelection OptionsSelection { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListOptionsView OptionsView { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListOptionsMenu OptionsMenu { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListOptionsPrint OptionsPrint { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListColumnCollection Columns { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StyleFormatConditionCollection FormatConditions { get; private set; }

        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; LayoutChangedCore(); } }

        /// <summary>The width of one level of indent.</summary>
        public int TreeLevelWidth { get { return treeLevelWidth; } set { treeLevelWidth = Math.Max(4, value); LayoutChangedCore(); } }

        public LineStyle TreeLineStyle { get; set; } = LineStyle.Percent50;

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;

        /// <summary>Images shown before a node by the index GetSelectImage or ImageIndexFieldName gives.</summary>
        public object SelectImageList { get; set; }

        /// <summary>Images shown before a node by its StateImageIndex.</summary>
        public object StateImageList { get; set; }

        /// <summary>The field holding each node's select image index.</summary>
        public string ImageIndexFieldName { get { return imageIndexFieldName; } set { imageIndexFieldName = value ?? string.Empty; Invalidate(); } }

        [Browsable(false)]
        public TreeListMultiSelection Selection { get; private set; }

        /// <summary>Walks the nodes with a TreeListOperation.</summary>
        [Browsable(false)]
        public TreeListNodesIterator NodesIterator { get; private set; }

        /// <summary>The shown columns in their order.</summary>
        [Browsable(false)]
        public IList<TreeListColumn> VisibleColumns
        {
            get
            {
                var list = new List<TreeListColumn>();
                foreach (TreeListColumn c in Columns) if (c.VisibleIndex >= 0) list.Add(c);
                list.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : Columns.IndexOf(a).CompareTo(Columns.IndexOf(b)));
                return list.AsReadOnly();
            }
        }

        internal int RowHeight { get { return Math.Max(18, Font.Height + 5); } }
        #endregion

        #region data source
        [AttributeProvider(typeof(IListSource)), DefaultValue(null)]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource == value) return;
                dataSource = value;
                Rebind();
            }
        }

        [DefaultValue("")]
        public string DataMember
        {
            get { return dataMember; }
            set
            {
                value = value ?? string.Empty;
                if (dataMember == value) return;
                dataMember = value;
                Rebind();
            }
        }

        public string KeyFieldName { get { return keyFieldName; } set { keyFieldName = value ?? string.Empty; MarkNodesDirty(); } }

        public string ParentFieldName { get { return parentFieldName; } set { parentFieldName = value ?? string.Empty; MarkNodesDirty(); } }

        void Rebind()
        {
            if (initializing) return;
            HideEditor();
            records.Bind(dataSource, dataMember);
            PopulateColumns();
            MarkNodesDirty();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            Rebind();
        }

        /// <summary>Makes a column for each field when the tree list has none.</summary>
        void PopulateColumns()
        {
            if (Columns.Count > 0 || records.DataSource == null) return;
            PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(records.List);
            var columns = new List<TreeListColumn>();
            foreach (PropertyDescriptor pd in props)
            {
                if (!OptionsBehavior.PopulateServiceColumns && (string.Equals(pd.Name, keyFieldName, StringComparison.OrdinalIgnoreCase) || string.Equals(pd.Name, parentFieldName, StringComparison.OrdinalIgnoreCase)))
                    continue;
                if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[])) continue;
                columns.Add(new TreeListColumn { FieldName = pd.Name, Caption = pd.DisplayName, VisibleIndex = columns.Count });
            }
            if (columns.Count > 0) Columns.AddRange(columns.ToArray());
        }

        internal Type GetFieldType(string field) { return records.GetFieldType(field); }

        /// <summary>Reads the data source again and rebuilds the nodes.</summary>
        public void RefreshDataSource()
        {
            records.Bind(dataSource, dataMember);
            MarkNodesDirty();
            EnsureNodes();
        }

        /// <summary>Finishes the set-up and builds the nodes now.</summary>
        public void ForceInitialize()
        {
            if (initializing) EndInit();
            if (records.DataSource != dataSource) Rebind();
            EnsureNodes();
        }

        public override void BeginInit()
        {
            base.BeginInit();
            initializing = true;
        }

        public override void EndInit()
        {
            initializing = false;
            NormalizeVisibleIndexes(null, 0);
            base.EndInit();
            Rebind();
        }

        /// <summary>Removes all nodes; new ones are built from the data source's records at their next use.</summary>
        public void ClearNodes()
        {
            HideEditor();
            foreach (TreeListNode n in nodeByRecord.Values) n.record = null;
            nodeByRecord.Clear();
            rootNodes.list.Clear();
            Selection.Clear();
            focusedNode = null;
            MarkNodesDirty();
        }

        /// <summary>The record a node stands for.</summary>
        public object GetDataRecordByNode(TreeListNode node)
        {
            EnsureNodes();
            return node == null ? null : node.record;
        }
        #endregion

        #region nodes
        /// <summary>The top-level nodes.</summary>
        [Browsable(false)]
        public TreeListNodes Nodes { get { EnsureNodes(); return rootNodes; } }

        /// <summary>The number of nodes at all levels.</summary>
        [Browsable(false)]
        public int AllNodesCount { get { EnsureNodes(); return nodeByRecord.Count; } }

        /// <summary>Holds node rebuilds back until UnlockReloadNodes.</summary>
        public void LockReloadNodes() { reloadLock++; }

        public void UnlockReloadNodes()
        {
            if (reloadLock > 0) reloadLock--;
            if (reloadLock == 0 && nodesDirty) EnsureNodes();
        }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0)
            {
                EnsureNodes();
                LayoutChangedCore();
            }
        }

        void MarkNodesDirty()
        {
            nodesDirty = true;
            shownDirty = true;
            ResetViewInfo();
            PostReload();
            Invalidate();
        }

        void ResetViewInfo() { if (viewInfo != null) viewInfo.Reset(); }

        /// <summary>Rebuilds the nodes soon, so that a change nobody looks at still reaches the screen and the handlers.</summary>
        void PostReload()
        {
            if (reloadPosted || !IsHandleCreated || IsDisposed) return;
            reloadPosted = true;
            BeginInvoke((MethodInvoker)delegate
            {
                reloadPosted = false;
                if (!IsDisposed) EnsureNodes();
            });
        }

        void Records_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && !nodesDirty)
            {
                object record = records[e.NewIndex];
                TreeListNode node;
                if (record != null && nodeByRecord.TryGetValue(BoundRecords.Identity(record), out node)
                    && KeyEquals(node.keyValue, records.GetValue(record, keyFieldName))
                    && KeyEquals(node.parentValue, records.GetValue(record, parentFieldName)))
                {
                    node.record = record;
                    if (editingNode == null) ResetViewInfo();
                    Invalidate();
                    return;
                }
            }
            MarkNodesDirty();
        }

        void Records_PositionChanged(object sender, EventArgs e)
        {
            if (syncingPosition || inReload) return;
            EnsureNodes();
            TreeListNode node = NodeOfRecord(records[records.Position]);
            if (node != null && node != focusedNode) SetFocusedNodeCore(node, false);
        }

        TreeListNode NodeOfRecord(object record)
        {
            TreeListNode node;
            return record != null && nodeByRecord.TryGetValue(BoundRecords.Identity(record), out node) ? node : null;
        }

        /// <summary>Builds the nodes from the records when the data has changed.</summary>
        internal void EnsureNodes()
        {
            if (!nodesDirty || inReload || reloadLock > 0 || initializing) return;
            ReloadNodes();
        }

        void ReloadNodes()
        {
            inReload = true;
            TreeListNode oldFocused = focusedNode;
            try
            {
                nodesDirty = false;
                var old = new Dictionary<object, TreeListNode>(nodeByRecord);
                nodeByRecord.Clear();
                rootNodes.list.Clear();
                var all = new List<TreeListNode>();
                var byKey = new Dictionary<object, TreeListNode>(KeyComparer.Instance);
                IList list = records.List;
                for (int i = 0; i < list.Count; i++)
                {
                    object record = list[i];
                    object id = BoundRecords.Identity(record);
                    if (id == null || nodeByRecord.ContainsKey(id)) continue;
                    TreeListNode node;
                    if (old.TryGetValue(id, out node)) old.Remove(id);
                    else node = new TreeListNode(this);
                    node.record = record;
                    node.recordIndex = i;
                    node.keyValue = records.GetValue(record, keyFieldName);
                    node.parentValue = records.GetValue(record, parentFieldName);
                    node.parent = null;
                    node.nodes.list.Clear();
                    node.ResetVisible();
                    nodeByRecord[id] = node;
                    all.Add(node);
                    if (!IsNull(node.keyValue) && !byKey.ContainsKey(node.keyValue)) byKey[node.keyValue] = node;
                }
                foreach (TreeListNode n in old.Values) { n.record = null; n.parent = null; }
                foreach (TreeListNode node in all)
                {
                    TreeListNode parent;
                    if (!IsNull(node.parentValue) && byKey.TryGetValue(node.parentValue, out parent) && parent != node)
                    {
                        node.parent = parent;
                        parent.nodes.list.Add(node);
                    }
                }
                // Records that point at each other in a ring have no way up to the top: the first
                // of each ring becomes a top-level node.
                var reached = new HashSet<TreeListNode>();
                foreach (TreeListNode node in all)
                    if (node.parent == null) { rootNodes.list.Add(node); Reach(node, reached); }
                foreach (TreeListNode node in all)
                {
                    if (reached.Contains(node)) continue;
                    node.parent.nodes.list.Remove(node);
                    node.parent = null;
                    rootNodes.list.Add(node);
                    Reach(node, reached);
                }
                SortNodes(rootNodes.list);
                Selection.Keep(n => n.record != null);
                if (focusedNode != null && focusedNode.record == null) focusedNode = null;
                if (editingNode != null && editingNode.record == null) HideEditor();
                if (OptionsBehavior.EnableFiltering)
                    foreach (TreeListNode node in all)
                    {
                        var e = new FilterNodeEventArgs(node);
                        RaiseEvent(filterNode, e);
                    }
                shownDirty = true;
            }
            finally
            {
                inReload = false;
            }
            RaiseEvent(nodesReloaded, EventArgs.Empty);
            // The focus follows the shared current record; without one it stays, or goes to the first node.
            TreeListNode current = records.Position >= 0 ? NodeOfRecord(records[records.Position]) : null;
            if (current != null && current.Visible)
            {
                if (current != focusedNode) SetFocusedNodeCore(current, false);
            }
            else if (focusedNode == null)
            {
                TreeListNode first = FirstShownNode();
                if (first != null) SetFocusedNodeCore(first, true);
                else if (oldFocused != null) RaiseEvent(focusedNodeChanged, new FocusedNodeChangedEventArgs(null));
            }
            LayoutChangedCore();
        }

        static void Reach(TreeListNode node, HashSet<TreeListNode> reached)
        {
            if (!reached.Add(node)) return;
            foreach (TreeListNode child in node.nodes.list) Reach(child, reached);
        }

        static bool IsNull(object value) { return value == null || value is DBNull; }

        internal static bool KeyEquals(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return KeyComparer.Instance.Equals(a, b);
        }

        /// <summary>Compares key values by value, whatever numeric type holds them.</summary>
        sealed class KeyComparer : IEqualityComparer<object>
        {
            public static readonly KeyComparer Instance = new KeyComparer();

            static bool IsNumber(object v)
            {
                switch (Type.GetTypeCode(v.GetType()))
                {
                    case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32:
                    case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Decimal: case TypeCode.Double: case TypeCode.Single:
                        return true;
                    default:
                        return false;
                }
            }

            public new bool Equals(object a, object b)
            {
                if (object.Equals(a, b)) return true;
                if (a == null || b == null) return false;
                if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
                return false;
            }

            public int GetHashCode(object v) { return IsNumber(v) ? Convert.ToDecimal(v).GetHashCode() : v.GetHashCode(); }
        }

        /// <summary>Sorts sibling nodes by the sort column, down the whole tree.</summary>
        void SortNodes(List<TreeListNode> list)
        {
            if (sortColumn != null && list.Count > 1)
            {
                var order = new Dictionary<TreeListNode, int>();
                for (int i = 0; i < list.Count; i++) order[list[i]] = i;
                list.Sort((a, b) =>
                {
                    int r = CompareNodes(a, b);
                    if (sortDescending) r = -r;
                    return r != 0 ? r : order[a].CompareTo(order[b]);
                });
            }
            foreach (TreeListNode n in list) SortNodes(n.nodes.list);
        }

        int CompareNodes(TreeListNode a, TreeListNode b)
        {
            object v1 = GetNodeValue(a, sortColumn), v2 = GetNodeValue(b, sortColumn);
            var e = new CompareNodeValuesEventArgs(v1, v2, sortColumn, valueComparer.Compare(v1, v2));
            RaiseEvent(compareNodeValues, e);
            return e.Result;
        }

        /// <summary>The nodes in display order whose parents are all expanded and which are visible.</summary>
        internal IList<TreeListNode> ShownNodes
        {
            get
            {
                EnsureNodes();
                if (shownDirty)
                {
                    shownNodes.Clear();
                    AddShown(rootNodes.list);
                    shownDirty = false;
                }
                return shownNodes;
            }
        }

        void AddShown(List<TreeListNode> list)
        {
            foreach (TreeListNode n in list)
            {
                if (!n.Visible) continue;
                shownNodes.Add(n);
                if (n.Expanded) AddShown(n.nodes.list);
            }
        }

        TreeListNode FirstShownNode()
        {
            IList<TreeListNode> shown = ShownNodes;
            return shown.Count > 0 ? shown[0] : null;
        }

        internal void OnNodeExpandedChanged(TreeListNode node)
        {
            shownDirty = true;
            if (!node.Expanded && focusedNode != null && focusedNode.IsDescendantOf(node)) SetFocusedNodeCore(node, true);
            LayoutChangedCore();
        }

        internal void OnNodeVisibleChanged(TreeListNode node)
        {
            shownDirty = true;
            LayoutChangedCore();
        }

        public void ExpandAll() { SetAllExpanded(true); }

        public void CollapseAll() { SetAllExpanded(false); }

        void SetAllExpanded(bool expanded)
        {
            EnsureNodes();
            NodesIterator.DoOperation(new TreeListOperationDelegate(n => { if (n.nodes.list.Count > 0 || !expanded) n.SetExpandedCore(expanded); }));
            shownDirty = true;
            if (!expanded && focusedNode != null && focusedNode.parent != null) SetFocusedNodeCore(focusedNode.RootNode, true);
            LayoutChangedCore();
        }

        /// <summary>The node whose key field holds the value, or null.</summary>
        public TreeListNode FindNodeByKeyID(object keyID)
        {
            EnsureNodes();
            foreach (TreeListNode n in nodeByRecord.Values)
                if (KeyEquals(n.keyValue, keyID)) return n;
            return null;
        }

        /// <summary>The node shown at the position among the shown rows, or null.</summary>
        public TreeListNode GetNodeByVisibleIndex(int visibleIndex)
        {
            IList<TreeListNode> shown = ShownNodes;
            return visibleIndex >= 0 && visibleIndex < shown.Count ? shown[visibleIndex] : null;
        }

        /// <summary>Expands the node's parents and scrolls the node into view.</summary>
        public void MakeNodeVisible(TreeListNode node)
        {
            if (node == null || node.TreeList != this) return;
            EnsureNodes();
            for (TreeListNode p = node.parent; p != null; p = p.parent) p.SetExpandedCore(true);
            shownDirty = true;
            int index = ShownNodes.IndexOf(node);
            if (index >= 0)
            {
                int rows = VisibleRowCount;
                if (index < topIndex) topIndex = index;
                else if (rows > 0 && index >= topIndex + rows) topIndex = index - rows + 1;
            }
            LayoutChangedCore();
        }
        #endregion

        #region focus and navigation
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListNode FocusedNode
        {
            get { EnsureNodes(); return focusedNode; }
            set { EnsureNodes(); SetFocusedNodeCore(value, true); }
        }

        public void SetFocusedNode(TreeListNode node) { FocusedNode = node; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListColumn FocusedColumn
        {
            get { return focusedColumn ?? (VisibleColumns.Count > 0 ? VisibleColumns[0] : null); }
            set
            {
                if (value == focusedColumn || value != null && value.TreeList != this) return;
                CloseEditor();
                focusedColumn = value;
                LayoutChangedCore();
            }
        }

        /// <summary>Moves the focus; false when ValidateNode kept it on the node being left.</summary>
        bool SetFocusedNodeCore(TreeListNode node, bool syncPosition)
        {
            if (node != null && (node.TreeList != this || node.record == null)) return false;
            if (node == focusedNode) return true;
            if (ActiveEditor != null && !PostEditor()) return false;
            HideEditor();
            if (!ValidateFocusedNode()) return false;
            focusedNode = node;
            if (!multiSelectGesture) Selection.Set(node);
            if (node != null)
            {
                MakeNodeVisible(node);
                if (syncPosition && node.recordIndex >= 0)
                {
                    syncingPosition = true;
                    try { records.Position = node.recordIndex; }
                    finally { syncingPosition = false; }
                }
            }
            RaiseEvent(focusedNodeChanged, new FocusedNodeChangedEventArgs(node));
            LayoutChangedCore();
            return true;
        }

        /// <summary>Raises ValidateNode for a focused node whose values were changed; false keeps the focus there.</summary>
        bool ValidateFocusedNode()
        {
            if (!nodeModified || focusedNode == null || focusedNode.record == null) { nodeModified = false; return true; }
            var e = new ValidateNodeEventArgs(focusedNode);
            RaiseEvent(validateNode, e);
            if (!e.Valid)
            {
                if (!string.IsNullOrEmpty(e.ErrorText)) MessageBox.Show(FindForm(), e.ErrorText, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            nodeModified = false;
            records.EndCurrentEdit();
            return true;
        }

        public void MoveFirst() { FocusedNode = GetNodeByVisibleIndex(0); }

        public void MoveLast() { FocusedNode = GetNodeByVisibleIndex(ShownNodes.Count - 1); }

        public void MoveNext() { MoveBy(1); }

        public void MoveNextVisible() { MoveBy(1); }

        public void MovePrev() { MoveBy(-1); }

        void MoveBy(int offset)
        {
            IList<TreeListNode> shown = ShownNodes;
            if (shown.Count == 0) return;
            int index = focusedNode == null ? -1 : shown.IndexOf(focusedNode);
            index = Math.Max(0, Math.Min(shown.Count - 1, index < 0 ? 0 : index + offset));
            FocusedNode = shown[index];
        }

        void MoveColumn(int offset)
        {
            IList<TreeListColumn> columns = VisibleColumns;
            if (columns.Count == 0) return;
            int index = Math.Max(0, columns.IndexOf(FocusedColumn));
            index = Math.Max(0, Math.Min(columns.Count - 1, index + offset));
            FocusedColumn = columns[index];
        }

        /// <summary>Tab order: the next column, then the first column of the next node.</summary>
        void MoveTab(bool forward)
        {
            IList<TreeListColumn> columns = VisibleColumns;
            if (columns.Count == 0) return;
            int index = columns.IndexOf(FocusedColumn) + (forward ? 1 : -1);
            if (index >= 0 && index < columns.Count)
            {
                FocusedColumn = columns[index];
                return;
            }
            TreeListNode before = focusedNode;
            MoveBy(forward ? 1 : -1);
            if (focusedNode != before) FocusedColumn = columns[forward ? 0 : columns.Count - 1];
        }
        #endregion

        #region values
        internal object GetNodeValue(TreeListNode node, TreeListColumn column)
        {
            if (node == null || column == null || node.record == null) return null;
            return records.GetValue(node.record, column.FieldName);
        }

        internal void SetNodeValue(TreeListNode node, TreeListColumn column, object value)
        {
            if (node == null || column == null || node.record == null) return;
            records.SetValue(node.record, column.FieldName, value);
            if (node == focusedNode) nodeModified = true;
            RaiseEvent(cellValueChanged, new CellValueChangedEventArgs(node, column, value));
            RefreshNode(node);
        }

        /// <summary>The item that shows a cell: the column's editor, or the field type's default, as CustomNodeCellEdit leaves it.</summary>
        internal RepositoryItem GetCellItem(TreeListNode node, TreeListColumn column, bool forEditing)
        {
            RepositoryItem item = column.ColumnEdit ?? CellPainter.DefaultItem(GetFieldType(column.FieldName), ref defaultCheckItem, ref defaultTextItem);
            var e = new GetCustomNodeCellEditEventArgs(node, column, item);
            RaiseEvent(customNodeCellEdit, e);
            if (forEditing) RaiseEvent(customNodeCellEditForEditing, e);
            return e.RepositoryItem ?? item;
        }

        internal int GetSelectImageIndex(TreeListNode node)
        {
            int index = -1;
            if (imageIndexFieldName.Length > 0)
            {
                object v = records.GetValue(node.record, imageIndexFieldName);
                if (!IsNull(v))
                {
                    try { index = Convert.ToInt32(v); }
                    catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { index = -1; }
                }
            }
            var e = new GetSelectImageEventArgs(node, index);
            RaiseEvent(getSelectImage, e);
            return e.NodeImageIndex;
        }

        internal AppearanceObject GetRowAppearance(TreeListNode node)
        {
            var defaults = new AppearanceObject { BackColor = SystemColors.Window, ForeColor = SystemColors.WindowText };
            defaults.Font = Font;
            return CellPainter.Combine(Appearance.Row, defaults);
        }

        /// <summary>The cell's colours: format conditions, the column's and the row's appearance and
        /// NodeCellStyle's changes, under the focus and selection colours.</summary>
        internal AppearanceObject GetCellAppearance(CellInfo cell)
        {
            var layers = new List<AppearanceObject>();
            foreach (StyleFormatCondition c in FormatConditions)
            {
                if (c.Column == null || !c.ApplyToRow && c.Column != cell.Column) continue;
                if (c.Matches(GetNodeValue(cell.Node, c.Column))) layers.Add(c.Appearance);
            }
            layers.Add(cell.Column.AppearanceCell);
            layers.Add(cell.RowInfo.RowAppearance);
            AppearanceObject baseAppearance = CellPainter.Combine(layers.ToArray());
            var e = new GetCustomNodeCellStyleEventArgs(cell.Node, cell.Column, baseAppearance);
            RaiseEvent(nodeCellStyle, e);
            bool treeFocused = (cell.State & TreeNodeCellState.TreeFocused) != 0;
            AppearanceObject focus = null;
            if ((cell.State & TreeNodeCellState.FocusedCell) != 0 && OptionsSelection.EnableAppearanceFocusedCell && treeFocused)
                focus = CellPainter.Combine(Appearance.FocusedCell, new AppearanceObject { BackColor = SystemColors.Highlight, ForeColor = SystemColors.HighlightText });
            else if ((cell.State & TreeNodeCellState.Focused) != 0 && OptionsSelection.EnableAppearanceFocusedRow)
                focus = treeFocused
                    ? CellPainter.Combine(Appearance.FocusedRow, new AppearanceObject { BackColor = SystemColors.Highlight, ForeColor = SystemColors.HighlightText })
                    : CellPainter.Combine(Appearance.HideSelectionRow, new AppearanceObject { BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText });
            else if ((cell.State & TreeNodeCellState.Selected) != 0 && Selection.Count > 1)
                focus = CellPainter.Combine(Appearance.SelectedRow, new AppearanceObject { BackColor = ControlPaint.LightLight(SystemColors.Highlight) });
            return focus == null ? e.Appearance : CellPainter.Combine(focus, e.Appearance);
        }
        #endregion

        #region editing
        /// <summary>Opens the editor of the focused cell.</summary>
        public void ShowEditor()
        {
            if (ActiveEditor != null) return;
            TreeListNode node = FocusedNode;
            TreeListColumn column = FocusedColumn;
            if (node == null || column == null || !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit || !column.OptionsColumn.AllowFocus) return;
            var cancel = new CancelEventArgs();
            RaiseEvent(showingEditor, cancel);
            if (cancel.Cancel) return;
            RepositoryItem item = GetCellItem(node, column, true);
            MakeNodeVisible(node);
            Rectangle bounds = GetViewInfo().GetCellBounds(node, column);
            if (bounds.IsEmpty) return;
            editingNode = node;
            editingColumn = column;
            BaseEdit editor = ActivateEditor(item, bounds, GetNodeValue(node, column));
            if (column.OptionsColumn.ReadOnly) editor.Properties.ReadOnly = true;
            RaiseEvent(shownEditor, EventArgs.Empty);
        }

        protected override void OnActiveEditorValueChanged(object sender, EventArgs e)
        {
            var editor = sender as BaseEdit;
            if (editor == null || editor != ActiveEditor || editingNode == null) return;
            RaiseEvent(cellValueChanging, new CellValueChangedEventArgs(editingNode, editingColumn, editor.EditValue));
        }

        protected override void OnActiveEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || sender != ActiveEditor) return;
            bool plainText = !(sender is PopupBaseEdit) && !(sender is MemoEdit);
            if (plainText && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && e.Modifiers == Keys.None)
            {
                int offset = e.KeyCode == Keys.Up ? -1 : 1;
                e.Handled = true;
                BeginInvoke((MethodInvoker)delegate
                {
                    CloseEditor();
                    if (ActiveEditor != null) return;
                    Focus();
                    MoveBy(offset);
                });
            }
        }

        protected override void OnActiveEditorLeave(object sender, EventArgs e)
        {
            CloseEditor();
        }

        /// <summary>Writes the editor's value into the record; false when the value is refused.</summary>
        public bool PostEditor()
        {
            if (ActiveEditor == null || editingNode == null) return true;
            object value;
            if (!PostEditor(out value)) return true;
            var e = new BaseContainerValidateEditorEventArgs(value);
            RaiseEvent(validatingEditor, e);
            if (!e.Valid)
            {
                ShowValueError(e.ErrorText);
                return false;
            }
            try
            {
                SetNodeValue(editingNode, editingColumn, e.Value);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ConstraintException || ex is NoNullAllowedException)
            {
                ShowValueError(ex.Message);
                return false;
            }
            return true;
        }

        void ShowValueError(string text)
        {
            MessageBox.Show(FindForm(), string.IsNullOrEmpty(text) ? Localizer.Active.GetLocalizedString(StringId.InvalidValueText) : text,
                Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (ActiveEditor != null) ActiveEditor.Focus();
        }

        /// <summary>Posts the editor's value and closes the editor; a refused value keeps it open.</summary>
        public void CloseEditor()
        {
            if (ActiveEditor == null) return;
            if (PostEditor()) HideEditor();
        }

        /// <summary>Closes the editor without posting its value.</summary>
        internal void HideEditor()
        {
            if (ActiveEditor == null) return;
            editingNode = null;
            editingColumn = null;
            HideActiveEditor();
            LayoutChangedCore();
        }

        /// <summary>Flips a check cell's value without opening its editor.</summary>
        void ToggleCheck(TreeListNode node, TreeListColumn column, RepositoryItemCheckEdit item)
        {
            if (!OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || item.ReadOnly) return;
            var cancel = new CancelEventArgs();
            RaiseEvent(showingEditor, cancel);
            if (cancel.Cancel) return;
            CheckState state = item.GetCheckState(GetNodeValue(node, column));
            object value = item.GetValueByState(state == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
            RaiseEvent(cellValueChanging, new CellValueChangedEventArgs(node, column, value));
            var e = new BaseContainerValidateEditorEventArgs(value);
            RaiseEvent(validatingEditor, e);
            if (!e.Valid) return;
            SetNodeValue(node, column, e.Value);
        }

        /// <summary>Repaints a node.</summary>
        public void RefreshNode(TreeListNode node)
        {
            if (painting) return;
            ResetViewInfo();
            Invalidate();
        }

        /// <summary>Repaints a cell.</summary>
        public void RefreshCell(TreeListNode node, TreeListColumn column) { RefreshNode(node); }
        #endregion

        #region events
        public event FocusedNodeChangedEventHandler FocusedNodeChanged { add { Events.AddHandler(focusedNodeChanged, value); } remove { Events.RemoveHandler(focusedNodeChanged, value); } }
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit { add { Events.AddHandler(customNodeCellEdit, value); } remove { Events.RemoveHandler(customNodeCellEdit, value); } }
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEditForEditing { add { Events.AddHandler(customNodeCellEditForEditing, value); } remove { Events.RemoveHandler(customNodeCellEditForEditing, value); } }
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle { add { Events.AddHandler(nodeCellStyle, value); } remove { Events.RemoveHandler(nodeCellStyle, value); } }
        public event CellValueChangedEventHandler CellValueChanging { add { Events.AddHandler(cellValueChanging, value); } remove { Events.RemoveHandler(cellValueChanging, value); } }
        public event CellValueChangedEventHandler CellValueChanged { add { Events.AddHandler(cellValueChanged, value); } remove { Events.RemoveHandler(cellValueChanged, value); } }
        public event CancelEventHandler ShowingEditor { add { Events.AddHandler(showingEditor, value); } remove { Events.RemoveHandler(showingEditor, value); } }
        public event EventHandler ShownEditor { add { Events.AddHandler(shownEditor, value); } remove { Events.RemoveHandler(shownEditor, value); } }
        public event BaseContainerValidateEditorEventHandler ValidatingEditor { add { Events.AddHandler(validatingEditor, value); } remove { Events.RemoveHandler(validatingEditor, value); } }
        public event ValidateNodeEventHandler ValidateNode { add { Events.AddHandler(validateNode, value); } remove { Events.RemoveHandler(validateNode, value); } }
        public event NodeEventHandler AfterDragNode { add { Events.AddHandler(afterDragNode, value); } remove { Events.RemoveHandler(afterDragNode, value); } }
        public event CompareNodeValuesEventHandler CompareNodeValues { add { Events.AddHandler(compareNodeValues, value); } remove { Events.RemoveHandler(compareNodeValues, value); } }
        public event FilterNodeEventHandler FilterNode { add { Events.AddHandler(filterNode, value); } remove { Events.RemoveHandler(filterNode, value); } }
        public event GetSelectImageEventHandler GetSelectImage { add { Events.AddHandler(getSelectImage, value); } remove { Events.RemoveHandler(getSelectImage, value); } }
        public event EventHandler NodesReloaded { add { Events.AddHandler(nodesReloaded, value); } remove { Events.RemoveHandler(nodesReloaded, value); } }
        #endregion

        #region columns
        internal void OnColumnChanged(TreeListColumn column) { LayoutChangedCore(); }

        internal void OnColumnsChanged()
        {
            if (!initializing) NormalizeVisibleIndexes(null, 0);
            if (focusedColumn != null && focusedColumn.TreeList != this) focusedColumn = null;
            LayoutChangedCore();
        }

        /// <summary>Moves a column to a place among the shown columns, or hides it (-1).</summary>
        internal void SetColumnVisibleIndex(TreeListColumn column, int index)
        {
            if (initializing)
            {
                column.SetVisibleIndexCore(index < 0 ? -1 : index);
                return;
            }
            NormalizeVisibleIndexes(column, index);
            if (index < 0 && focusedColumn == column) FocusedColumn = null;
            LayoutChangedCore();
        }

        /// <summary>Numbers the shown columns 0, 1, 2 ... in their order, placing the moved column at its index.</summary>
        void NormalizeVisibleIndexes(TreeListColumn moved, int index)
        {
            var shown = new List<TreeListColumn>();
            foreach (TreeListColumn c in Columns) if (c != moved && c.VisibleIndex >= 0) shown.Add(c);
            shown.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : Columns.IndexOf(a).CompareTo(Columns.IndexOf(b)));
            if (moved != null)
            {
                moved.SetVisibleIndexCore(-1);
                if (index >= 0) shown.Insert(Math.Min(index, shown.Count), moved);
            }
            for (int i = 0; i < shown.Count; i++) shown[i].SetVisibleIndexCore(i);
        }
        #endregion

        #region layout and painting
        /// <summary>The view info this tree list lays itself out with.</summary>
        protected virtual TreeListViewInfo CreateViewInfo() { return new TreeListViewInfo(this); }

        /// <summary>The view info, calculated for the current state.</summary>
        internal TreeListViewInfo GetViewInfo()
        {
            if (viewInfo == null) viewInfo = CreateViewInfo();
            if (!viewInfo.IsReady)
            {
                if (IsHandleCreated)
                    using (Graphics g = CreateGraphics()) CalcViewInfo(g);
                else
                    using (var bmp = new Bitmap(1, 1))
                    using (Graphics g = Graphics.FromImage(bmp)) CalcViewInfo(g);
            }
            return viewInfo;
        }

        void CalcViewInfo(Graphics g)
        {
            painting = true;
            try { viewInfo.Calc(g, DataBounds); }
            finally { painting = false; }
        }

        /// <summary>The area inside the border and beside the scroll bar.</summary>
        Rectangle DataBounds
        {
            get
            {
                Rectangle r = ClientRectangle;
                if (borderStyle != BorderStyles.NoBorder) r.Inflate(-1, -1);
                if (scrollShown) r.Width -= vScroll.Width;
                return r;
            }
        }

        int VisibleRowCount
        {
            get
            {
                int header = OptionsView.ShowColumns ? RowHeight + 2 : 0;
                return Math.Max(1, (DataBounds.Height - header) / RowHeight);
            }
        }

        /// <summary>The first shown row.</summary>
        internal int TopIndex { get { return topIndex; } }

        void LayoutChangedCore()
        {
            ResetViewInfo();
            if (!painting) UpdateScrollBar();
            if (ActiveEditor != null && editingNode != null && !painting)
            {
                Rectangle r = GetViewInfo().GetCellBounds(editingNode, editingColumn);
                if (r.IsEmpty) HideEditor();
                else ActiveEditor.Bounds = r;
            }
            if (updateCount == 0) Invalidate();
        }

        void UpdateScrollBar()
        {
            int count = ShownNodes.Count, rows = VisibleRowCount;
            bool show = VertScrollVisibility == ScrollVisibility.Always || VertScrollVisibility == ScrollVisibility.Auto && count > rows;
            if (scrollShown != show) { scrollShown = show; vScroll.Visible = show; }
            topIndex = Math.Max(0, Math.Min(topIndex, count - rows));
            vScroll.Minimum = 0;
            vScroll.Maximum = Math.Max(0, count - 1);
            vScroll.LargeChange = Math.Max(1, rows);
            vScroll.SmallChange = 1;
            vScroll.Enabled = count > rows;
            if (vScroll.Value != topIndex) vScroll.Value = topIndex;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutChangedCore();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutChangedCore();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (nodesDirty) PostReload();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureNodes();
            if (viewInfo == null) viewInfo = CreateViewInfo();
            CalcViewInfo(e.Graphics);
            painting = true;
            try
            {
                Graphics g = e.Graphics;
                Rectangle client = ClientRectangle;
                using (var b = new SolidBrush(SystemColors.Window)) g.FillRectangle(b, client);
                Appearance.Empty.FillBackground(g, viewInfo.RowsBounds);
                DrawHeader(g);
                foreach (RowInfo ri in viewInfo.RowsInfo) DrawRow(g, ri);
                if (dropTarget != null)
                    foreach (RowInfo ri in viewInfo.RowsInfo)
                        if (ri.Node == dropTarget)
                            using (var pen = new Pen(SystemColors.Highlight, 2)) g.DrawRectangle(pen, Rectangle.Inflate(ri.Bounds, -1, -1));
                if (borderStyle != BorderStyles.NoBorder) ControlPaint.DrawBorder(g, client, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
            finally
            {
                painting = false;
            }
        }

        void DrawHeader(Graphics g)
        {
            if (viewInfo.HeaderBounds.Height <= 0) return;
            using (var b = new SolidBrush(SystemColors.Control)) g.FillRectangle(b, viewInfo.HeaderBounds);
            AppearanceObject header = CellPainter.Combine(Appearance.HeaderPanel, new AppearanceObject { ForeColor = SystemColors.ControlText });
            foreach (ColumnInfo ci in viewInfo.ColumnsInfo)
            {
                Rectangle r = ci.Bounds;
                ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
                Rectangle text = new Rectangle(r.X + 2, r.Y, r.Width - (ci.Column == sortColumn ? 14 : 4), r.Height);
                CellPainter.DrawText(g, text, ci.Column.Caption, header, header.ForeColor);
                if (ci.Column == sortColumn && r.Width > 16)
                {
                    int cx = r.Right - 9, cy = r.Y + r.Height / 2;
                    Point[] arrow = sortDescending
                        ? new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) }
                        : new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) };
                    g.FillPolygon(SystemBrushes.ControlDark, arrow);
                }
            }
        }

        void DrawRow(Graphics g, RowInfo ri)
        {
            ri.RowAppearance.FillBackground(g, new Rectangle(ri.Bounds.X, ri.Bounds.Y, Math.Max(0, ri.DataLeft - ri.Bounds.X), ri.Bounds.Height));
            DrawTreeLines(g, ri);
            if (!ri.ButtonBounds.IsEmpty && ri.Node.nodes.list.Count > 0 && OptionsView.ShowButtons)
            {
                Rectangle b = ri.ButtonBounds;
                CellPainter.DrawExpandButton(g, new Rectangle(b.X + (b.Width - 9) / 2, b.Y + (b.Height - 9) / 2, 9, 9), ri.Node.Expanded);
            }
            DrawIndentImage(g, StateImageList, ri.Node.StateImageIndex, ri.StateImageBounds);
            DrawIndentImage(g, SelectImageList, ri.SelectImageIndex, ri.SelectImageBounds);
            bool enabled = Enabled;
            foreach (object o in ri.Cells)
            {
                var cell = o as CellInfo;
                if (cell == null) continue;
                AppearanceObject a = cell.PaintAppearance ?? ri.RowAppearance;
                if (a.BackColor.IsEmpty) using (var b = new SolidBrush(SystemColors.Window)) g.FillRectangle(b, cell.Bounds);
                a.FillBackground(g, cell.Bounds);
                if (cell.Node == editingNode && cell.Column == editingColumn && ActiveEditor != null) continue;
                string text = cell.Item.GetDisplayText(cell.Column.Format.IsEmpty ? cell.Item.DisplayFormat : cell.Column.Format, cell.Value);
                CellPainter.Draw(g, cell.EditorViewInfo.Bounds, cell.Item, cell.Value, text, a, enabled);
                if ((cell.State & TreeNodeCellState.FocusedCell) != 0 && Focused) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(cell.Bounds, -1, -1));
            }
            foreach (object o in ri.Lines)
            {
                var line = o as LineInfo;
                if (line == null || line.appearance == null) continue;
                Color c = line.appearance.BackColor.IsEmpty ? SystemColors.ControlLight : line.appearance.BackColor;
                using (var b = new SolidBrush(c)) g.FillRectangle(b, line.Rect);
            }
        }

        static void DrawIndentImage(Graphics g, object images, int index, Rectangle bounds)
        {
            if (bounds.IsEmpty || index < 0) return;
            Image image = ImageCollection.GetImage(images, index);
            if (image == null) return;
            int w = Math.Min(16, Math.Min(image.Width, bounds.Height)), h = Math.Min(16, Math.Min(image.Height, bounds.Height));
            g.DrawImage(image, new Rectangle(bounds.X + (bounds.Width - w) / 2, bounds.Y + (bounds.Height - h) / 2, w, h));
        }

        /// <summary>Dotted lines from each node to its parent and down to its next siblings.</summary>
        void DrawTreeLines(Graphics g, RowInfo ri)
        {
            if (TreeLineStyle == LineStyle.None || !OptionsView.ShowButtons) return;
            using (var pen = new Pen(SystemColors.ControlDark) { DashStyle = DashStyle.Dot })
            {
                int w = treeLevelWidth, top = ri.Bounds.Y, bottom = ri.Bounds.Bottom, mid = top + ri.Bounds.Height / 2;
                TreeListNode node = ri.Node;
                int level = ri.Level;
                int x = ri.Bounds.X + level * w + w / 2;
                g.DrawLine(pen, x, mid, x + w / 2, mid);
                g.DrawLine(pen, x, node.parent != null || PreviousSibling(node) != null ? top : mid, x, NextSibling(node) != null ? bottom : mid);
                for (TreeListNode p = node.parent; p != null; p = p.parent)
                {
                    level--;
                    if (NextSibling(p) == null) continue;
                    int px = ri.Bounds.X + level * w + w / 2;
                    g.DrawLine(pen, px, top, px, bottom);
                }
            }
        }

        TreeListNode NextSibling(TreeListNode node)
        {
            List<TreeListNode> list = node.parent == null ? rootNodes.list : node.parent.nodes.list;
            for (int i = list.IndexOf(node) + 1; i < list.Count; i++) if (list[i].Visible) return list[i];
            return null;
        }

        TreeListNode PreviousSibling(TreeListNode node)
        {
            List<TreeListNode> list = node.parent == null ? rootNodes.list : node.parent.nodes.list;
            for (int i = list.IndexOf(node) - 1; i >= 0; i--) if (list[i].Visible) return list[i];
            return null;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            RefreshNode(focusedNode);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            RefreshNode(focusedNode);
        }

        protected override void OnLeave(EventArgs e)
        {
            CloseEditor();
            base.OnLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            RefreshNode(null);
        }
        #endregion

        #region mouse and keys
        /// <summary>What lies under a point of the control.</summary>
        public TreeListHitInfo CalcHitInfo(Point point) { return GetViewInfo().CalcHitInfo(point); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (CanFocus && !ContainsFocus) Focus();
            base.OnMouseDown(e);
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            mouseDownNode = null;
            if (e.Button != MouseButtons.Left)
            {
                if (hit.Node != null && e.Button == MouseButtons.Right && !hit.Node.Selected) FocusedNode = hit.Node;
                return;
            }
            switch (hit.HitInfoType)
            {
                case HitInfoType.Column:
                    if (hit.Column.OptionsColumn.AllowSort) SortBy(hit.Column);
                    return;
                case HitInfoType.Button:
                    hit.Node.Expanded = !hit.Node.Expanded;
                    return;
            }
            if (hit.Node == null) return;
            bool wasFocusedCell = hit.Node == focusedNode && hit.Column != null && hit.Column == FocusedColumn;
            if (OptionsSelection.MultiSelect && (ModifierKeys & (Keys.Control | Keys.Shift)) != 0)
            {
                SelectWithModifiers(hit.Node);
                return;
            }
            if (!SetFocusedNodeCore(hit.Node, true)) return;
            if (hit.Column != null && hit.Column.OptionsColumn.AllowFocus) FocusedColumn = hit.Column;
            mouseDownNode = hit.Node;
            mouseDownPoint = e.Location;
            if (hit.Column == null) return;
            var check = GetCellItem(hit.Node, hit.Column, true) as RepositoryItemCheckEdit;
            if (check != null) ToggleCheck(hit.Node, hit.Column, check);
            else if (wasFocusedCell) ShowEditor();
        }

        void SelectWithModifiers(TreeListNode node)
        {
            multiSelectGesture = true;
            try
            {
                if ((ModifierKeys & Keys.Shift) != 0 && focusedNode != null)
                {
                    IList<TreeListNode> shown = ShownNodes;
                    int a = shown.IndexOf(focusedNode), b = shown.IndexOf(node);
                    if (a >= 0 && b >= 0)
                        for (int i = Math.Min(a, b); i <= Math.Max(a, b); i++) Selection.Add(shown[i]);
                }
                else if (node.Selected) Selection.Remove(node);
                else Selection.Add(node);
                SetFocusedNodeCore(node, true);
            }
            finally
            {
                multiSelectGesture = false;
            }
        }

        void SortBy(TreeListColumn column)
        {
            CloseEditor();
            if (sortColumn == column) sortDescending = !sortDescending;
            else
            {
                sortColumn = column;
                sortDescending = false;
            }
            EnsureNodes();
            SortNodes(rootNodes.list);
            shownDirty = true;
            if (focusedNode != null) MakeNodeVisible(focusedNode);
            LayoutChangedCore();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (mouseDownNode == null || e.Button != MouseButtons.Left || !OptionsBehavior.DragNodes || ActiveEditor != null) return;
            if (dragNode == null)
            {
                Size drag = SystemInformation.DragSize;
                if (Math.Abs(e.X - mouseDownPoint.X) < drag.Width && Math.Abs(e.Y - mouseDownPoint.Y) < drag.Height) return;
                dragNode = mouseDownNode;
                Capture = true;
            }
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            TreeListNode target = hit.Node;
            if (target != null && !CanDropOn(target)) target = null;
            dropToRoot = target == null && hit.HitInfoType == HitInfoType.Empty && dragNode.parent != null;
            Cursor = target != null || dropToRoot ? Cursors.Hand : Cursors.No;
            if (target != dropTarget)
            {
                dropTarget = target;
                Invalidate();
            }
        }

        bool CanDropOn(TreeListNode target)
        {
            return dragNode != null && target != dragNode && !target.IsDescendantOf(dragNode) && target != dragNode.parent && !IsNull(target.keyValue);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mouseDownNode = null;
            if (dragNode == null) return;
            TreeListNode node = dragNode, target = dropTarget;
            bool toRoot = dropToRoot;
            dragNode = null;
            dropTarget = null;
            dropToRoot = false;
            Capture = false;
            Cursor = Cursors.Default;
            Invalidate();
            if (target == null && !toRoot || node.record == null) return;
            records.SetValue(node.record, parentFieldName, toRoot ? (object)0 : target.keyValue);
            nodeModified = node == focusedNode || nodeModified;
            EnsureNodes();
            if (target != null) target.Expanded = true;
            RaiseEvent(afterDragNode, new NodeEventArgs(node));
            MakeNodeVisible(node);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            if (hit.Node != null && ActiveEditor == null && (hit.HitInfoType == HitInfoType.RowIndent || hit.HitInfoType == HitInfoType.SelectImage || !OptionsBehavior.Editable))
                hit.Node.Expanded = !hit.Node.Expanded;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (ActiveEditor != null) CloseEditor();
            topIndex -= Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines;
            LayoutChangedCore();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
                    return true;
                case Keys.Tab:
                    return OptionsBehavior.UseTabKey && (keyData & (Keys.Control | Keys.Alt)) == Keys.None;
            }
            return base.IsInputKey(keyData);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ActiveEditor != null)
            {
                switch (keyData)
                {
                    case Keys.Enter:
                        CloseEditor();
                        if (ActiveEditor == null) Focus();
                        return true;
                    case Keys.Escape:
                        HideEditor();
                        Focus();
                        return true;
                    case Keys.Tab:
                    case Keys.Shift | Keys.Tab:
                        if (!OptionsBehavior.UseTabKey) break;
                        CloseEditor();
                        if (ActiveEditor != null) return true;
                        Focus();
                        MoveTab(keyData == Keys.Tab);
                        return true;
                }
            }
            else if (Focused && (keyData == Keys.Enter || keyData == Keys.F2))
            {
                ShowEditor();
                if (ActiveEditor != null) return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || ActiveEditor != null) return;
            int page = VisibleRowCount;
            switch (e.KeyCode)
            {
                case Keys.Up: MoveBy(-1); break;
                case Keys.Down: MoveBy(1); break;
                case Keys.PageUp: MoveBy(-page); break;
                case Keys.PageDown: MoveBy(page); break;
                case Keys.Home: if (e.Control) MoveFirst(); else MoveColumn(-VisibleColumns.Count); break;
                case Keys.End: if (e.Control) MoveLast(); else MoveColumn(VisibleColumns.Count); break;
                case Keys.Left: MoveColumn(-1); break;
                case Keys.Right: MoveColumn(1); break;
                case Keys.Add: if (focusedNode != null) focusedNode.Expanded = true; break;
                case Keys.Subtract: if (focusedNode != null) focusedNode.Expanded = false; break;
                case Keys.Tab: MoveTab(!e.Shift); break;
                case Keys.F2: ShowEditor(); break;
                case Keys.Space:
                    if (focusedNode == null || FocusedColumn == null) return;
                    var check = GetCellItem(focusedNode, FocusedColumn, true) as RepositoryItemCheckEdit;
                    if (check != null) ToggleCheck(focusedNode, FocusedColumn, check);
                    break;
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ActiveEditor != null || char.IsControl(e.KeyChar) || e.KeyChar == ' ') return;
            ShowEditor();
            e.Handled = TypeInto(ActiveEditor, e.KeyChar);
        }
        #endregion

        #region printing
        string[] IPrintable.GetPrintHeaders()
        {
            var headers = new List<string>();
            foreach (TreeListColumn c in VisibleColumns) headers.Add(c.Caption);
            return headers.ToArray();
        }

        IEnumerable<string[]> IPrintable.GetPrintRows()
        {
            IList<TreeListColumn> columns = VisibleColumns;
            var rows = new List<string[]>();
            foreach (TreeListNode node in PrintedNodes())
            {
                var texts = new string[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                {
                    RepositoryItem item = GetCellItem(node, columns[i], false);
                    TreeListColumn c = columns[i];
                    texts[i] = item.GetDisplayText(c.Format.IsEmpty ? item.DisplayFormat : c.Format, GetNodeValue(node, c));
                }
                if (texts.Length > 0) texts[0] = new string(' ', node.Level * 4) + texts[0];
                rows.Add(texts);
            }
            return rows;
        }

        IEnumerable<TreeListNode> PrintedNodes()
        {
            if (!OptionsPrint.PrintAllNodes) return new List<TreeListNode>(ShownNodes);
            var all = new List<TreeListNode>();
            NodesIterator.DoOperation(new TreeListOperationDelegate(n => { if (n.Visible) all.Add(n); }));
            return all;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing) records.Unhook();
            base.Dispose(disposing);
        }
    }
}
