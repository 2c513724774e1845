// Stand-in for the DevExpress look-up list source (DevExpress.XtraEditors.ListControls): the rows a
// look-up's drop-down shows, filtered by the text the user typed and sorted by the columns' sort
// orders.
using System.Collections;
using System.Text;
using DevExpress.Data;
using DevExpress.Data.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ListControls
{
    public class LookUpListDataAdapter
    {
        IList rows;
        string filterPrefix = string.Empty;

        public LookUpListDataAdapter(RepositoryItemLookUpEdit item) { Item = item; }

        public RepositoryItemLookUpEdit Item { get; private set; }

        /// <summary>The text the rows are filtered by.</summary>
        public string FilterPrefix
        {
            get { return filterPrefix; }
            set { value = value ?? string.Empty; if (value == filterPrefix) return; filterPrefix = value; rows = null; }
        }

        /// <summary>The field the text is matched against: the display member.</summary>
        public string FilterField { get { return string.IsNullOrEmpty(Item.DisplayMember) ? Item.ValueMember : Item.DisplayMember; } }

        /// <summary>The filter expression for the current prefix, in DataView.RowFilter syntax.</summary>
        protected virtual string CreateFilterExpression() { return FilterText.StartsWith(FilterField, FilterPrefix); }

        internal IList Rows { get { return rows ?? (rows = Build()); } }

        IList Build()
        {
            return ListSource.Filter(Item.GetList(), CreateFilterExpression(), FilterField, FilterPrefix, SortExpression());
        }

        string SortExpression()
        {
            var sb = new StringBuilder();
            foreach (LookUpColumnInfo c in Item.Columns)
            {
                if (c.SortOrder == ColumnSortOrder.None || string.IsNullOrEmpty(c.FieldName)) continue;
                if (sb.Length > 0) sb.Append(", ");
                sb.Append('[').Append(c.FieldName).Append(c.SortOrder == ColumnSortOrder.Descending ? "] DESC" : "] ASC");
            }
            return sb.ToString();
        }

        public object GetRow(int recordIndex) { return recordIndex >= 0 && recordIndex < Rows.Count ? Rows[recordIndex] : null; }

        public object GetValueAtIndex(string fieldName, int recordIndex) { return ListSource.GetValue(GetRow(recordIndex), fieldName); }

        /// <summary>The text of a column in a row of the list.</summary>
        public virtual string GetCellString(LookUpColumnInfo column, int recordIndex)
        {
            return column.Format(GetValueAtIndex(column.FieldName, recordIndex));
        }

        /// <summary>Forgets the rows so they are read again from the data source.</summary>
        internal void Reset() { rows = null; }
    }
}
