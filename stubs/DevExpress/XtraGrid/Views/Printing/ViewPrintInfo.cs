// Stand-in for the DevExpress view printing (DevExpress.XtraGrid.Views.Printing): the printed
// content of a view, as the printing system takes it from a grid (IPrintable): the captions of the
// visible columns and, per row shown, the cell display texts (a group row gives its text in the
// first cell).
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Printing
{
    public class ViewPrintInfo
    {
        readonly ColumnView view;

        public ViewPrintInfo(ColumnView view) { this.view = view; }

        public string[] GetHeaders()
        {
            if (view == null) return new string[0];
            List<GridColumn> columns = view.GetVisibleColumnList();
            var headers = new string[columns.Count];
            for (int i = 0; i < columns.Count; i++) headers[i] = columns[i].GetCaption();
            return headers;
        }

        public IEnumerable<string[]> GetRows()
        {
            if (view == null) yield break;
            List<GridColumn> columns = view.GetVisibleColumnList();
            for (int i = 0; i < view.RowCount; i++)
            {
                int handle = view.GetVisibleRowHandle(i);
                var texts = new string[columns.Count];
                if (view.IsGroupRow(handle))
                {
                    if (texts.Length > 0) texts[0] = new string(' ', 2 * view.GetGroupLevel(handle)) + view.GetGroupRowText(handle);
                    for (int c = 1; c < texts.Length; c++) texts[c] = string.Empty;
                }
                else
                    for (int c = 0; c < columns.Count; c++) texts[c] = view.GetRowCellDisplayText(handle, columns[c]);
                yield return texts;
            }
        }
    }
}
