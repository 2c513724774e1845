/*
 * Makes group rows of a DevExpress tree list draw as one wide cell. QbTreeList returns a
 * QbTreeListViewInfo from CreateViewInfo. For each row, after the base layout, that view info
 * removes vertical separator lines and merges all cells into the first. A row counts as a group
 * when its record is a QbCondition with IsGroup set, or when it has no QbCondition record and is a
 * root node.
 */
using System;
using System.Drawing;
using System.Collections;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraEditors;
using System.Reflection;
using System.ComponentModel;
using QueryBuilder.Common;

namespace QueryBuilder.Windows
{
    [DesignTimeVisible(false)]
    public class QbTreeList : TreeList
    {
        public QbTreeList()
        {
        }

        protected override TreeListViewInfo CreateViewInfo()
        {
            return new QbTreeListViewInfo(this);
        }
    }

    public class QbTreeListViewInfo : TreeListViewInfo
    {
        public QbTreeListViewInfo(TreeList fTreeList) : base(fTreeList)
        {
        }

        protected override void CalcRowCellsInfo(RowInfo ri, ArrayList viewInfoList)
        {
            base.CalcRowCellsInfo(ri, viewInfoList);

            // Group condition nodes and root nodes without a condition only
            QbCondition cond = base.TreeList.GetDataRecordByNode(ri.Node) as QbCondition;
            bool isGroupRow = cond != null ? cond.IsGroup : ri.Node.ParentNode == null;
            if (!isGroupRow) return;

            // Remove all vert lines
            for (int i = ri.Lines.Count - 1; i >= 0; --i)
            {
                // Walks backwards so RemoveAt does not shift entries still to be checked.
                if (isLineSep(ri.Lines[i]))
                    ri.Lines.RemoveAt(i);
            }

            // Nothing to merge
            if (ri.Cells.Count <= 1) return;

            // Merge
            CellInfo ciFirst  = (CellInfo) ri.Cells[0];
            CellInfo ciLast   = (CellInfo) ri.Cells[ri.Cells.Count - 1];
            // Spans from the first cell's left edge to the last cell's right edge; e.g. first Left
            // 10 and last Right 210 give width 200.
            Rectangle rect = new Rectangle(ciFirst.Bounds.Location, new Size(ciLast.Bounds.Right - ciFirst.Bounds.Left, ciFirst.Bounds.Height));
            ciFirst.CalcViewInfo(base.GInfo.Graphics, Point.Empty, rect);
            // The editor bounds end up one pixel inside the merged rectangle on each side.
            rect.Inflate(-1, -1);
            ((BaseControlViewInfo)ciFirst.EditorViewInfo).Bounds = rect;
            ri.Cells.Clear();
            ri.Cells.Add(ciFirst);
        }

        protected override TreeNodeCellState CalcRowCellState(CellInfo cell)
        {
            return base.CalcRowCellState(cell);
        }

        private bool isLineSep(object l)
        {
            // Reads the line's public "appearance" field by reflection and compares it by
            // reference with the vertical-line appearance.
            return (object)((AppearanceObject)l.GetType().GetField("appearance", BindingFlags.Instance | BindingFlags.Public).GetValue(l)) == (object)base.PaintAppearance.VertLine;
        }
    }
}
