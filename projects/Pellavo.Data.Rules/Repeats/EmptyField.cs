/*
 * Treats a string field whose trimmed text equals a fixed marker as a request to empty that field.
 * HasMark tests for the marker, and ToString trims the text and turns the marker into an empty
 * string. The object overloads convert through Field.ToString first, and the Format overloads set
 * marked row columns to DBNull.
 */
using System.Data;
using Caltevan.Data.Rules;


namespace Pellavo.Data.Rules
{
    /// <summary>
    /// ÂÆöÁæ© EmptyField„ÄÇ
    /// </summary>
    public static class EmptyField
    {
        public const string EMPTY_MARK = "^";

        /// <summary>
        /// s must not be null because Trim is called on it; spaces around the marker still count.
        /// </summary>
        public static bool HasMark(string s)
        {
            return (s.Trim() == fn.bhn(1642946006));
        }

        public static bool HasMark(object o)
        {
            string s = Field.ToString(o);

            return HasMark(s);
        }

        /// <summary>
        /// Every other value is returned trimmed, so " ab " becomes "ab".
        /// </summary>
        public static string ToString(string s)
        {
            s = s.Trim();

            if (s == fn.bhn(1642946006))
            {
                return string.Empty;
            }

            return s;
        }

        public static string ToString(object o)
        {
            string s = Field.ToString(o);

            return ToString(s);
        }

        /// <summary>
        /// Every writable string column holding the marker becomes DBNull. Deleted rows are skipped
        /// because their current values cannot be read.
        /// </summary>
        internal static void Format(DataRow r)
        {
            if (r.RowState == DataRowState.Deleted)
            {
                return;
            }

            foreach (DataColumn dc in r.Table.Columns)
            {
                if (dc.ReadOnly) continue;
                if (!dc.DataType.Equals(typeof(System.String))) continue;
                if (System.Convert.IsDBNull(r[dc])) continue;
                if (!HasMark(r[dc].ToString())) continue;

                r[dc] = System.Convert.DBNull;
            }
        }

        /// <summary>
        /// When dc1 holds the marker, it and every column in dcs2 are set to DBNull, whatever those
        /// columns hold. A null dcs2 clears dc1 only.
        /// </summary>
        internal static void Format(DataRow r, DataColumn dc1, DataColumn[] dcs2)
        {
            if (r.RowState == DataRowState.Deleted) return;
            if (!EmptyField.HasMark(Field.ToString(r[dc1]))) return;

            r[dc1] = System.Convert.DBNull;

            if (dcs2 == null) return;

            foreach (DataColumn dc2 in dcs2)
            {
                r[dc2] = System.Convert.DBNull;
            }
        }

        internal static void Format(DataRow r, DataColumn dc1, DataColumn dc2)
        {
            Format(r, dc1, new DataColumn[] { dc2 });
        }

        internal static void Format(DataRow r, DataColumn dc1)
        {
            Format(r, dc1, (DataColumn[])null);
        }
    }
}
