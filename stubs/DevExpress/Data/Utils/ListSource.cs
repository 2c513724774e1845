// Part of the DevExpress stand-in (DevExpress.Data.Utils): reads the rows of a data source the way
// DevExpress controls take them (DataTable, DataView, DataSet with DataMember, BindingSource,
// lists), through the form's CurrencyManager for bound controls, reads a row's field by name, and
// filters and sorts rows for drop-down lists.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DevExpress.Data.Utils
{
    internal static class ListSource
    {
        internal static readonly IList Empty = new object[0];

        /// <summary>The rows of a data source, or an empty list.</summary>
        public static IList GetList(object dataSource, string dataMember = "")
        {
            if (dataSource == null) return Empty;
            return ListBindingHelper.GetList(dataSource, dataMember ?? string.Empty) as IList ?? Empty;
        }

        /// <summary>
        /// The rows a control bound to a source shows: the list of the form's CurrencyManager of the
        /// source (handed out, so that the control follows and moves its position), else the
        /// source's own list; an empty list for a member the source does not have.
        /// </summary>
        public static IList Bind(Control owner, object source, string member, out CurrencyManager manager)
        {
            manager = null;
            if (source != null && owner.BindingContext != null)
            {
                try { manager = owner.BindingContext[source, member ?? string.Empty] as CurrencyManager; }
                catch (ArgumentException) { manager = null; }
            }
            try { return manager != null ? manager.List : GetList(source, member); }
            catch (ArgumentException) { return Empty; }
        }

        /// <summary>A field of a row by name; the row itself for an empty name; null when missing.</summary>
        public static object GetValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var rowView = row as DataRowView;
            if (rowView != null) return rowView.Row.Table.Columns.Contains(member) ? rowView[member] : null;
            var dataRow = row as DataRow;
            if (dataRow != null) return dataRow.Table.Columns.Contains(member) ? dataRow[member] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd == null ? null : pd.GetValue(row);
        }

        /// <summary>The DataView behind a list, if there is one.</summary>
        public static DataView GetView(IList list)
        {
            var view = list as DataView;
            if (view != null) return view;
            var bs = list as BindingSource;
            return bs == null ? null : bs.List as DataView;
        }

        /// <summary>
        /// The rows of the list that pass a filter expression and the given sort. For a DataView the
        /// expression is added to the view's own filter; for other lists the rows whose field starts
        /// with the prefix are kept.
        /// </summary>
        public static IList Filter(IList list, string expression, string field, string prefix, string sort)
        {
            DataView view = GetView(list);
            if (view != null)
            {
                if (string.IsNullOrEmpty(expression) && string.IsNullOrEmpty(sort)) return list;
                string filter = view.RowFilter;
                if (!string.IsNullOrEmpty(expression))
                    filter = string.IsNullOrEmpty(filter) ? expression : "(" + filter + ") AND (" + expression + ")";
                return new DataView(view.Table, filter, string.IsNullOrEmpty(sort) ? view.Sort : sort, view.RowStateFilter);
            }
            if (string.IsNullOrEmpty(prefix)) return list;
            var result = new ArrayList();
            foreach (object row in list)
            {
                object v = GetValue(row, field);
                if (v != null && v.ToString().StartsWith(prefix, StringComparison.CurrentCultureIgnoreCase)) result.Add(row);
            }
            return result;
        }
    }
}
