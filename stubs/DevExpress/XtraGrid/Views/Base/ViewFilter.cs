// Stand-in for the DevExpress view filter (DevExpress.XtraGrid.Views.Base.ViewFilter): a filter
// expression over the view's rows besides the column filters, in DataColumn expression syntax.
namespace DevExpress.XtraGrid.Views.Base
{
    public class ViewFilter
    {
        readonly ColumnView view;
        string nonColumnFilter = string.Empty;

        public ViewFilter(ColumnView view) { this.view = view; }

        /// <summary>A filter expression on the rows' fields, such as "ID=5"; empty shows every row.</summary>
        public string NonColumnFilter
        {
            get { return nonColumnFilter; }
            set
            {
                value = value ?? string.Empty;
                if (value == nonColumnFilter) return;
                nonColumnFilter = value;
                view.OnFilterChanged();
            }
        }

        public bool IsEmpty { get { return nonColumnFilter.Length == 0; } }

        public void Clear() { NonColumnFilter = string.Empty; }

        public override string ToString() { return nonColumnFilter; }
    }
}
