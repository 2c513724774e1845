// Stand-in for the DevExpress grid view events and enumerations (DevExpress.XtraGrid.Views.Base):
// focus, cell value, sorting, display text and cell painting notices of a column view.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, Never }

    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public enum ScrollVisibility { Never, Auto }

    /// <summary>The state of a row being styled.</summary>
    [Flags]
    public enum GridRowCellState { Default = 0, Focused = 1, Selected = 2 }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }

        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(GridColumn column, object value)
        {
            Column = column;
            Value = value;
        }

        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Two cell values of a column with SortMode Custom; a handler sets Result and Handled.</summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, object value1, object value2)
        {
            Column = column;
            Value1 = value1;
            Value2 = value2;
        }

        public GridColumn Column { get; private set; }
        public object Value1 { get; private set; }
        public object Value2 { get; private set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    /// <summary>The text a cell shows for a value; a handler may replace DisplayText.</summary>
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>A cell about to be painted. A handler may change Appearance and DisplayText; Handled leaves the cell unpainted.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(AppearanceObject appearance, int rowHandle, GridColumn column, string displayText)
        {
            Appearance = appearance;
            RowHandle = rowHandle;
            Column = column;
            DisplayText = displayText;
        }

        public AppearanceObject Appearance { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; private set; }
        public object Row { get; private set; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
}
