// Stand-in for DevExpress tree list view infos (DevExpress.XtraTreeList.ViewInfo): the layout the
// tree list paints and hit-tests from. For each shown node a RowInfo holds its cells (CellInfo:
// column, bounds, repository item, value, appearance and the editor view info whose bounds the
// value is drawn in) and its lines (the vertical separators after the cells, drawn with
// PaintAppearance.VertLine, and the horizontal line under the row, drawn with HorzLine).
// Subclasses may change a row's cells and lines in CalcRowCellsInfo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>How a cell is shown: in the focused row, as the focused cell, selected, in a focused tree.</summary>
    [Flags]
    public enum TreeNodeCellState { Dirty = 0, Focused = 1, FocusedCell = 2, Selected = 4, TreeFocused = 8 }

    /// <summary>The graphics the view info is calculated with.</summary>
    public class GraphicsInfo
    {
        public Graphics Graphics { get; internal set; }
    }

    /// <summary>A line of a row. Its fields are public, as the view info of DevExpress has them.</summary>
    public class LineInfo
    {
        public Rectangle Rect;
        public AppearanceObject appearance;

        public LineInfo(Rectangle rect, AppearanceObject appearance)
        {
            Rect = rect;
            this.appearance = appearance;
        }
    }

    /// <summary>A column header's place.</summary>
    internal sealed class ColumnInfo
    {
        public ColumnInfo(TreeListColumn column, Rectangle bounds)
        {
            Column = column;
            Bounds = bounds;
        }

        public TreeListColumn Column { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public class CellInfo
    {
        BaseEditViewInfo editorViewInfo;

        internal CellInfo(RowInfo row, TreeListColumn column, RepositoryItem item, object value)
        {
            RowInfo = row;
            Column = column;
            Item = item;
            Value = value;
        }

        internal RowInfo RowInfo { get; private set; }
        internal TreeListNode Node { get { return RowInfo.Node; } }
        internal TreeListColumn Column { get; private set; }
        internal RepositoryItem Item { get; private set; }
        internal object Value { get; private set; }
        public Rectangle Bounds { get; set; }
        internal TreeNodeCellState State { get; set; }

        /// <summary>The colours and font the cell is painted with.</summary>
        internal AppearanceObject PaintAppearance { get; set; }

        /// <summary>The layout of the cell's editor; the value is drawn inside its Bounds.</summary>
        public BaseEditViewInfo EditorViewInfo
        {
            get
            {
                if (editorViewInfo == null)
                {
                    EditorClassInfo info = EditorRegistrationInfo.Default.Editors[Item.EditorTypeName];
                    editorViewInfo = info != null ? info.CreateViewInfo(Item) : new BaseEditViewInfo(Item);
                    editorViewInfo.EditValue = Value;
                }
                return editorViewInfo;
            }
        }

        /// <summary>Places the cell in the bounds and lays its editor out inside them.</summary>
        public void CalcViewInfo(Graphics g, Point mousePos, Rectangle bounds)
        {
            Bounds = bounds;
            EditorViewInfo.EditValue = Value;
            EditorViewInfo.CalcViewInfo(Rectangle.Inflate(bounds, -1, -1));
        }
    }

    public class RowInfo
    {
        internal RowInfo(TreeListNode node, Rectangle bounds, int level)
        {
            Node = node;
            Bounds = bounds;
            Level = level;
            Cells = new ArrayList();
            Lines = new ArrayList();
        }

        public TreeListNode Node { get; private set; }
        internal Rectangle Bounds { get; private set; }
        internal int Level { get; private set; }

        /// <summary>The CellInfo of each shown cell, left to right.</summary>
        public ArrayList Cells { get; private set; }

        /// <summary>The LineInfo of each line drawn over the row.</summary>
        public ArrayList Lines { get; private set; }

        internal Rectangle ButtonBounds { get; set; }
        internal Rectangle StateImageBounds { get; set; }
        internal Rectangle SelectImageBounds { get; set; }
        internal int SelectImageIndex { get; set; } = -1;

        /// <summary>Where the first column's cell begins, after the indent and the images.</summary>
        internal int DataLeft { get; set; }

        internal AppearanceObject RowAppearance { get; set; }
    }

    public class TreeListViewInfo
    {
        readonly TreeList treeList;
        readonly GraphicsInfo gInfo = new GraphicsInfo();
        internal readonly List<RowInfo> RowsInfo = new List<RowInfo>();
        internal readonly List<ColumnInfo> ColumnsInfo = new List<ColumnInfo>();

        public TreeListViewInfo(TreeList treeList) { this.treeList = treeList; }

        public TreeList TreeList { get { return treeList; } }

        public GraphicsInfo GInfo { get { return gInfo; } }

        /// <summary>The appearances the rows are painted with.</summary>
        public TreeListAppearanceCollection PaintAppearance { get { return treeList.Appearance; } }

        internal Rectangle Bounds { get; private set; }
        internal Rectangle HeaderBounds { get; private set; }
        internal Rectangle RowsBounds { get; private set; }
        internal int RowHeight { get; private set; }
        internal bool IsReady { get; private set; }

        /// <summary>Lays out the header and the rows shown from the tree list's top row.</summary>
        internal void Calc(Graphics g, Rectangle bounds)
        {
            gInfo.Graphics = g;
            Bounds = bounds;
            RowsInfo.Clear();
            ColumnsInfo.Clear();
            RowHeight = treeList.RowHeight;
            int headerHeight = treeList.OptionsView.ShowColumns ? RowHeight + 2 : 0;
            HeaderBounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, headerHeight);
            RowsBounds = new Rectangle(bounds.X, bounds.Y + headerHeight, bounds.Width, Math.Max(0, bounds.Height - headerHeight));
            CalcColumns();
            IList<TreeListNode> shown = treeList.ShownNodes;
            int y = RowsBounds.Y;
            for (int i = treeList.TopIndex; i < shown.Count && y < RowsBounds.Bottom; i++)
            {
                TreeListNode node = shown[i];
                var ri = new RowInfo(node, new Rectangle(RowsBounds.X, y, RowsBounds.Width, RowHeight), node.Level);
                CalcRowIndent(ri);
                CalcRowCellsInfo(ri, new ArrayList(ColumnsInfo));
                RowsInfo.Add(ri);
                y += RowHeight;
            }
            IsReady = true;
        }

        internal void Reset() { IsReady = false; }

        /// <summary>Column widths scaled to fill the width; fixed-width columns keep theirs.</summary>
        void CalcColumns()
        {
            IList<TreeListColumn> columns = treeList.VisibleColumns;
            if (columns.Count == 0) return;
            int total = 0, fixedTotal = 0;
            foreach (TreeListColumn c in columns)
            {
                total += c.Width;
                if (c.OptionsColumn.FixedWidth) fixedTotal += c.Width;
            }
            int width = HeaderBounds.Width;
            double scale = total - fixedTotal > 0 ? Math.Max(0.0, (double)(width - fixedTotal) / (total - fixedTotal)) : 1.0;
            int x = HeaderBounds.X;
            for (int i = 0; i < columns.Count; i++)
            {
                TreeListColumn c = columns[i];
                int w = c.OptionsColumn.FixedWidth ? c.Width : Math.Max(c.MinWidth, (int)Math.Round(c.Width * scale));
                if (i == columns.Count - 1) w = Math.Max(w, HeaderBounds.Right - x);
                ColumnsInfo.Add(new ColumnInfo(c, new Rectangle(x, HeaderBounds.Y, w, HeaderBounds.Height)));
                x += w;
            }
        }

        /// <summary>Places the expand button and the state and select images in the row's indent.</summary>
        void CalcRowIndent(RowInfo ri)
        {
            int levelWidth = treeList.TreeLevelWidth;
            int x = ri.Bounds.X + ri.Level * levelWidth;
            if (treeList.OptionsView.ShowButtons)
            {
                ri.ButtonBounds = new Rectangle(x, ri.Bounds.Y, levelWidth, ri.Bounds.Height);
                x += levelWidth;
            }
            if (treeList.StateImageList != null)
            {
                ri.StateImageBounds = new Rectangle(x, ri.Bounds.Y, 18, ri.Bounds.Height);
                x += 18;
            }
            if (treeList.SelectImageList != null)
            {
                ri.SelectImageBounds = new Rectangle(x, ri.Bounds.Y, 18, ri.Bounds.Height);
                ri.SelectImageIndex = treeList.GetSelectImageIndex(ri.Node);
                x += 18;
            }
            ri.DataLeft = x;
            ri.RowAppearance = treeList.GetRowAppearance(ri.Node);
        }

        /// <summary>Makes a cell for each column and the lines of the row.</summary>
        protected virtual void CalcRowCellsInfo(RowInfo ri, ArrayList viewInfoList)
        {
            bool first = true;
            foreach (object o in viewInfoList)
            {
                var ci = o as ColumnInfo;
                if (ci == null) continue;
                int left = first ? Math.Max(ci.Bounds.X, ri.DataLeft) : ci.Bounds.X;
                var bounds = new Rectangle(left, ri.Bounds.Y, Math.Max(0, ci.Bounds.Right - left), ri.Bounds.Height - 1);
                first = false;
                var cell = new CellInfo(ri, ci.Column, treeList.GetCellItem(ri.Node, ci.Column, false), treeList.GetNodeValue(ri.Node, ci.Column));
                cell.CalcViewInfo(gInfo.Graphics, Point.Empty, bounds);
                cell.State = CalcRowCellState(cell);
                cell.PaintAppearance = treeList.GetCellAppearance(cell);
                ri.Cells.Add(cell);
                ri.Lines.Add(new LineInfo(new Rectangle(bounds.Right - 1, ri.Bounds.Y, 1, ri.Bounds.Height), PaintAppearance.VertLine));
            }
            ri.Lines.Add(new LineInfo(new Rectangle(ri.Bounds.X, ri.Bounds.Bottom - 1, ri.Bounds.Width, 1), PaintAppearance.HorzLine));
        }

        /// <summary>The state of a cell from the tree list's focus and selection.</summary>
        protected virtual TreeNodeCellState CalcRowCellState(CellInfo cell)
        {
            TreeNodeCellState state = TreeNodeCellState.Dirty;
            if (cell.Node == treeList.FocusedNode)
            {
                state |= TreeNodeCellState.Focused;
                if (cell.Column == treeList.FocusedColumn) state |= TreeNodeCellState.FocusedCell;
            }
            if (cell.Node.Selected) state |= TreeNodeCellState.Selected;
            if (treeList.ContainsFocus) state |= TreeNodeCellState.TreeFocused;
            return state;
        }

        /// <summary>What lies under a point.</summary>
        internal TreeListHitInfo CalcHitInfo(Point p)
        {
            if (!Bounds.Contains(p)) return new TreeListHitInfo(HitInfoType.None, null, null);
            if (HeaderBounds.Contains(p))
            {
                foreach (ColumnInfo ci in ColumnsInfo)
                    if (ci.Bounds.Contains(p)) return new TreeListHitInfo(HitInfoType.Column, null, ci.Column);
                return new TreeListHitInfo(HitInfoType.Empty, null, null);
            }
            foreach (RowInfo ri in RowsInfo)
            {
                if (!ri.Bounds.Contains(p)) continue;
                if (ri.ButtonBounds.Contains(p) && ri.Node.HasChildren) return new TreeListHitInfo(HitInfoType.Button, ri.Node, null);
                if (ri.StateImageBounds.Contains(p)) return new TreeListHitInfo(HitInfoType.StateImage, ri.Node, null);
                if (ri.SelectImageBounds.Contains(p)) return new TreeListHitInfo(HitInfoType.SelectImage, ri.Node, null);
                foreach (CellInfo cell in ri.Cells)
                    if (cell.Bounds.Contains(p) || p.X >= cell.Bounds.X && p.X < cell.Bounds.Right) return new TreeListHitInfo(HitInfoType.Cell, ri.Node, cell.Column);
                return new TreeListHitInfo(p.X < ri.DataLeft ? HitInfoType.RowIndent : HitInfoType.Row, ri.Node, null);
            }
            return new TreeListHitInfo(HitInfoType.Empty, null, null);
        }

        /// <summary>The bounds of a shown cell, or empty.</summary>
        internal Rectangle GetCellBounds(TreeListNode node, TreeListColumn column)
        {
            foreach (RowInfo ri in RowsInfo)
            {
                if (ri.Node != node) continue;
                foreach (CellInfo cell in ri.Cells)
                    if (cell.Column == column) return cell.Bounds;
                if (ri.Cells.Count > 0) return ((CellInfo)ri.Cells[0]).Bounds;
            }
            return Rectangle.Empty;
        }
    }
}
