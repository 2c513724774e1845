// Stand-in for DevExpress vertical grid event arguments and handlers (DevExpress.XtraVerticalGrid.Events).
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    /// <summary>A cell of a record: the row, the record and the cell of a multi-editor row.</summary>
    public class RowCellEventArgs : EventArgs
    {
        public RowCellEventArgs(BaseRow row, int recordIndex, int cellIndex)
        {
            Row = row;
            RecordIndex = recordIndex;
            CellIndex = cellIndex;
        }

        public BaseRow Row { get; private set; }
        public int RecordIndex { get; private set; }
        public int CellIndex { get; private set; }
    }

    public class GetCustomRowCellEditEventArgs : RowCellEventArgs
    {
        public GetCustomRowCellEditEventArgs(BaseRow row, int recordIndex, int cellIndex, RepositoryItem item)
            : base(row, recordIndex, cellIndex) { RepositoryItem = item; }

        /// <summary>The editor of the cell; a handler may replace it.</summary>
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomRowCellEditEventHandler(object sender, GetCustomRowCellEditEventArgs e);

    public class GetCustomRowCellStyleEventArgs : RowCellEventArgs
    {
        public GetCustomRowCellStyleEventArgs(BaseRow row, int recordIndex, int cellIndex, AppearanceObject appearance)
            : base(row, recordIndex, cellIndex) { Appearance = appearance; }

        public AppearanceObject Appearance { get; private set; }
    }

    public class CustomDrawRowValueCellEventArgs : RowCellEventArgs
    {
        public CustomDrawRowValueCellEventArgs(AppearanceObject appearance, BaseRow row, int recordIndex, int cellIndex, string cellText)
            : base(row, recordIndex, cellIndex)
        {
            Appearance = appearance;
            CellText = cellText;
        }

        /// <summary>The cell's colours; changes made by a handler are painted.</summary>
        public AppearanceObject Appearance { get; private set; }

        /// <summary>The text painted in the cell; a handler may replace it.</summary>
        public string CellText { get; set; }
    }

    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);

    public class CellValueChangedEventArgs : RowCellEventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, int recordIndex, int cellIndex, object value)
            : base(row, recordIndex, cellIndex) { Value = value; }

        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
