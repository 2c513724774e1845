// Part of the DevExpress stand-in (DevExpress.XtraEditors.Filtering): the filter expression that
// keeps the rows whose field starts with what the user typed, in the syntax of DataView.RowFilter.
using System.Text;
using DevExpress.Data.Filtering;

namespace DevExpress.XtraEditors.Filtering
{
    internal static class FilterText
    {
        /// <summary>"[field] Like 'prefix%'" with the wildcards in the prefix taken literally; empty for no prefix.</summary>
        public static string StartsWith(string field, string prefix)
        {
            if (string.IsNullOrEmpty(prefix) || string.IsNullOrEmpty(field)) return string.Empty;
            var sb = new StringBuilder();
            foreach (char c in prefix)
            {
                if (c == '%' || c == '*' || c == '[' || c == ']') sb.Append('[').Append(c).Append(']');
                else sb.Append(c);
            }
            return new BinaryOperator(field, sb + "%", BinaryOperatorType.Like).ToString();
        }
    }
}
