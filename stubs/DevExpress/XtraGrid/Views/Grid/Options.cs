// Stand-in for the DevExpress grid view option and appearance sets (DevExpress.XtraGrid.Views.Grid):
// what the grid shows (indicator, headers, footer, new-item row), how it edits, selects and
// navigates, and the colours of its parts. Settings that change what is shown re-lay the grid.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A set of view options that tells its view when a shown setting changes.</summary>
    public class ViewOptionsBase
    {
        internal event EventHandler Changed;

        protected void Set<T>(ref T field, T value)
        {
            if (Equals(field, value)) return;
            field = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class GridOptionsView : ViewOptionsBase
    {
        bool showIndicator = true, showColumnHeaders = true, showFooter, columnAutoWidth = true, rowAutoHeight, showDetailButtons = true;
        NewItemRowPosition newItemRowPosition = NewItemRowPosition.None;
        DefaultBoolean showHorizontalLines = DefaultBoolean.Default;

        public bool ShowGroupPanel { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; } = ShowFilterPanelMode.Default;
        public bool ShowGroupedColumns { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowIndicator { get { return showIndicator; } set { Set(ref showIndicator, value); } }
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { Set(ref showColumnHeaders, value); } }
        /// <summary>Shows the column totals under the rows.</summary>
        public bool ShowFooter { get { return showFooter; } set { Set(ref showFooter, value); } }
        /// <summary>Stretches the columns over the grid's width (their widths give the proportions).</summary>
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { Set(ref columnAutoWidth, value); } }
        public bool RowAutoHeight { get { return rowAutoHeight; } set { Set(ref rowAutoHeight, value); } }
        public bool ShowDetailButtons { get { return showDetailButtons; } set { Set(ref showDetailButtons, value); } }
        /// <summary>Where the row for typing a new row is shown; None shows none.</summary>
        public NewItemRowPosition NewItemRowPosition { get { return newItemRowPosition; } set { Set(ref newItemRowPosition, value); } }
        public DefaultBoolean ShowHorizontalLines { get { return showHorizontalLines; } set { Set(ref showHorizontalLines, value); } }
    }

    public class GridOptionsCustomization : ViewOptionsBase
    {
        bool allowSort = true, allowColumnResizing = true, allowColumnMoving = true, allowRowSizing;

        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        /// <summary>Clicking a column header sorts by it.</summary>
        public bool AllowSort { get { return allowSort; } set { Set(ref allowSort, value); } }
        public bool AllowColumnMoving { get { return allowColumnMoving; } set { Set(ref allowColumnMoving, value); } }
        public bool AllowColumnResizing { get { return allowColumnResizing; } set { Set(ref allowColumnResizing, value); } }
        public bool AllowRowSizing { get { return allowRowSizing; } set { Set(ref allowRowSizing, value); } }
    }

    public class GridOptionsMenu : ViewOptionsBase
    {
        /// <summary>A right click on a column header opens the sort menu.</summary>
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class GridOptionsSelection : ViewOptionsBase
    {
        bool multiSelect, enableAppearanceFocusedCell = true, enableAppearanceFocusedRow = true, enableAppearanceHideSelection = true;

        public bool MultiSelect { get { return multiSelect; } set { Set(ref multiSelect, value); } }
        public bool EnableAppearanceFocusedCell { get { return enableAppearanceFocusedCell; } set { Set(ref enableAppearanceFocusedCell, value); } }
        /// <summary>The focused row is shown in the selection colours.</summary>
        public bool EnableAppearanceFocusedRow { get { return enableAppearanceFocusedRow; } set { Set(ref enableAppearanceFocusedRow, value); } }
        public bool EnableAppearanceHideSelection { get { return enableAppearanceHideSelection; } set { Set(ref enableAppearanceHideSelection, value); } }
    }

    public class GridOptionsBehavior : ViewOptionsBase
    {
        bool editable = true, readOnly;

        /// <summary>Cells can be edited in place.</summary>
        public bool Editable { get { return editable; } set { Set(ref editable, value); } }
        public bool ReadOnly { get { return readOnly; } set { Set(ref readOnly, value); } }
        public bool AllowIncrementalSearch { get; set; }
        /// <summary>Groups start expanded.</summary>
        public bool AutoExpandAllGroups { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public class GridOptionsNavigation : ViewOptionsBase
    {
        bool useTabKey = true;

        public bool AutoFocusNewRow { get; set; }
        /// <summary>Tab moves between the cells; otherwise it leaves the grid.</summary>
        public bool UseTabKey { get { return useTabKey; } set { Set(ref useTabKey, value); } }
    }

    public class GridOptionsDetail : ViewOptionsBase
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool AllowZoomDetail { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public bool AllowOnlyOneMasterRowExpanded { get; set; }
        public bool SmartDetailExpand { get; set; } = true;
    }

    public class GridOptionsFilter : ViewOptionsBase
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsPrint : ViewOptionsBase
    {
        public bool ExpandAllDetails { get; set; }
        public bool PrintDetails { get; set; }
    }

    public class GridViewAppearances
    {
        internal event EventHandler Changed;

        public GridViewAppearances()
        {
            Empty = New();
            Row = New();
            GroupRow = New();
            FocusedCell = New();
            RowSeparator = New();
            TopNewRow = New();
        }

        AppearanceObject New()
        {
            var a = new AppearanceObject();
            a.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
            return a;
        }

        /// <summary>The area below the last row.</summary>
        public AppearanceObject Empty { get; private set; }
        public AppearanceObject Row { get; private set; }
        public AppearanceObject GroupRow { get; private set; }
        public AppearanceObject FocusedCell { get; private set; }
        public AppearanceObject RowSeparator { get; private set; }
        /// <summary>The new-item row at the top.</summary>
        public AppearanceObject TopNewRow { get; private set; }
    }

    public class GridViewPrintAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
    }
}
