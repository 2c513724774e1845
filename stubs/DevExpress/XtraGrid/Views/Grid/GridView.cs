// Stand-in for the DevExpress grid view (DevExpress.XtraGrid.Views.Grid.GridView): the rows of a
// column view shown as a table, with group rows that expand and collapse, column headers that
// sort, an optional new-item row and footer of totals, and the option sets of a table view.
// Detail (master-detail) views are not shown by this grid: a master row has no detail view.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        int rowHeight = -1;
        GridViewInfo viewInfo;

        public GridView()
        {
            Appearance = new GridViewAppearances();
            AppearancePrint = new GridViewPrintAppearances();
            OptionsView = new GridOptionsView();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsMenu = new GridOptionsMenu();
            OptionsSelection = new GridOptionsSelection();
            OptionsBehavior = new GridOptionsBehavior();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsDetail = new GridOptionsDetail();
            OptionsFilter = new GridOptionsFilter();
            OptionsPrint = new GridOptionsPrint();
            EventHandler changed = (s, e) => LayoutChanged();
            Appearance.Changed += changed;
            OptionsView.Changed += changed;
            OptionsCustomization.Changed += changed;
            OptionsSelection.Changed += (s, e) => { if (!OptionsSelection.MultiSelect) ClearSelection(); LayoutChanged(); };
            OptionsBehavior.Changed += changed;
            OptionsNavigation.Changed += changed;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewAppearances Appearance { get; private set; }
        public GridViewPrintAppearances AppearancePrint { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }
        public GridOptionsDetail OptionsDetail { get; private set; }
        public GridOptionsFilter OptionsFilter { get; private set; }
        public GridOptionsPrint OptionsPrint { get; private set; }

        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        /// <summary>How many rows BestFitColumns measures; 0 or less measures all.</summary>
        public int BestFitMaxRowCount { get; set; } = -1;

        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;

        /// <summary>The height of the data rows; -1 takes the height of the font.</summary>
        public int RowHeight
        {
            get { return rowHeight > 0 ? rowHeight : (IsShown ? GridControl.GetDefaultRowHeight() : Control.DefaultFont.Height + 6); }
            set { rowHeight = value; LayoutChanged(); }
        }

        internal bool HasRowHeight { get { return rowHeight > 0; } }

        public int RowSeparatorHeight { get; set; }

        /// <summary>The visible index of the top row shown.</summary>
        [Browsable(false)]
        public int TopRowIndex
        {
            get { return IsShown ? GridControl.GetTopRowIndex(this) : 0; }
            set { if (IsShown) GridControl.SetTopRowIndex(this, value); }
        }

        /// <summary>The layout of the view on the screen.</summary>
        internal GridViewInfo ViewInfo { get { return viewInfo ?? (viewInfo = new GridViewInfo(this)); } }

        internal override bool IsEditable { get { return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly; } }
        internal override bool IsMultiSelect { get { return OptionsSelection.MultiSelect; } }
        internal override bool AutoExpandAllGroups { get { return OptionsBehavior.AutoExpandAllGroups; } }
        internal override bool AutoPopulateColumns { get { return OptionsBehavior.AutoPopulateColumns; } }
        internal override bool IsNewItemRowShown { get { return OptionsView.NewItemRowPosition != NewItemRowPosition.None && IsEditable; } }
        internal override AppearanceObject RowAppearance { get { return Appearance.Row; } }

        #region groups
        /// <summary>The group row a row lies in, or InvalidRowHandle.</summary>
        public int GetParentRowHandle(int rowHandle) { return GetParentGroupHandle(rowHandle); }

        /// <summary>The first data row of a group row (a data row gives itself).</summary>
        public int GetDataRowHandleByGroupRowHandle(int groupRowHandle)
        {
            GroupRow g = GetGroup(groupRowHandle);
            if (g != null) return g.First;
            return IsDataRow(groupRowHandle) ? groupRowHandle : GridControl.InvalidRowHandle;
        }

        public bool GetRowExpanded(int rowHandle) { return GetGroupExpanded(rowHandle); }

        public void SetRowExpanded(int rowHandle, bool expanded) { SetGroupExpanded(rowHandle, expanded, false); }

        public void ExpandGroupRow(int rowHandle) { SetGroupExpanded(rowHandle, true, false); }

        public void CollapseGroupRow(int rowHandle) { SetGroupExpanded(rowHandle, false, false); }

        public void ExpandAllGroups() { SetAllGroupsExpanded(true); }

        public void CollapseAllGroups() { SetAllGroupsExpanded(false); }
        #endregion

        #region master-detail (no detail views are shown)
        public bool GetMasterRowExpanded(int rowHandle) { return false; }

        public void ExpandMasterRow(int rowHandle) { }

        public void ExpandMasterRow(int rowHandle, int relationIndex) { }

        public void CollapseMasterRow(int rowHandle) { }

        public void CollapseAllDetails() { }

        /// <summary>The detail view of a master row; none is shown, so null.</summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex) { return null; }

        /// <summary>The relation whose detail is shown for a master row; -1, as none is shown.</summary>
        public int GetVisibleDetailRelationIndex(int rowHandle) { return -1; }
        #endregion

        #region rows on the screen
        /// <summary>Scrolls the grid so that the row is shown (its groups are expanded).</summary>
        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            if (IsDataRow(rowHandle)) MakeRowShown(rowHandle);
            if (IsShown) GridControl.MakeViewRowVisible(this, rowHandle);
        }

        /// <summary>Whether a row is in the part of the grid shown on the screen.</summary>
        public RowVisibleState IsRowVisible(int rowHandle)
        {
            return IsShown ? GridControl.GetViewRowVisibleState(this, rowHandle) : RowVisibleState.Hidden;
        }

        /// <summary>Repaints a row.</summary>
        public void RefreshRow(int rowHandle) { InvalidateRow(rowHandle); }

        /// <summary>What is at a point of the grid control.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            return IsShown ? GridControl.CalcViewHitInfo(this, point) : new GridHitInfo(point);
        }

        /// <summary>Sets the widths of the columns to fit their header and cell texts.</summary>
        public void BestFitColumns()
        {
            int rows = BestFitMaxRowCount > 0 ? Math.Min(BestFitMaxRowCount, RowCount) : RowCount;
            Font font = IsShown ? GridControl.Font : Control.DefaultFont;
            foreach (GridColumn column in GetVisibleColumnList())
            {
                if (column.OptionsColumn.FixedWidth) continue;
                int width = TextRenderer.MeasureText(column.GetCaption(), font).Width + 20;
                for (int i = 0; i < rows; i++)
                {
                    int handle = GetVisibleRowHandle(i);
                    if (!IsDataRow(handle)) continue;
                    width = Math.Max(width, TextRenderer.MeasureText(GetRowCellDisplayText(handle, column), font).Width + 10);
                }
                column.Width = width;
            }
        }
        #endregion
    }
}
