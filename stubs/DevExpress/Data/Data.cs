// Stand-in for DevExpress data-layer types (DevExpress.Data): sort orders, summaries, value
// comparison and selection notices shared by the grid and tree controls.
using System;
using System.Collections;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum SummaryItemType { Count, Custom, None }

    public enum UnboundColumnType { Bound, Integer }

    public enum CustomSummaryProcess { Start, Calculate, Finalize }

    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(object item, CustomSummaryProcess process)
        {
            Item = item;
            SummaryProcess = process;
        }

        public object Item { get; set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
        public object TotalValue { get; set; }
        public bool TotalValueReady { get; set; }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    public class SelectionChangedEventArgs : EventArgs { }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>Orders two cell values: null and DBNull first, then by IComparable, else by text.</summary>
    public class ValueComparer : IComparer
    {
        public virtual int Compare(object x, object y)
        {
            bool nx = x == null || x is DBNull, ny = y == null || y is DBNull;
            if (nx || ny) return nx == ny ? 0 : (nx ? -1 : 1);
            var cx = x as IComparable;
            if (cx != null && x.GetType() == y.GetType()) return cx.CompareTo(y);
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }
    }
}
