using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace QueryBuilder.Common
{
    /// <summary>
    /// Builds the SQL of a condition set: the WHERE conditions of the conditions that filter and
    /// the ORDER BY of those that sort, joined to a base query. Values go into the command as
    /// parameters; the items of an In list as the literal list CommandInValue gives.
    /// </summary>
    public static class QbBuilder
    {
        /// <summary>
        /// Sets the command text to the base query with the conditions. A base query that has a
        /// WHERE gets the conditions added with AND; the conditions go before its GROUP BY, HAVING,
        /// ORDER BY or LIMIT; sort conditions come first in its ORDER BY. An empty base query gives
        /// just "WHERE ... ORDER BY ...".
        /// </summary>
        public static void BuildSQL(DataProviderType db, IDbCommand cmd, QbConditions conditions, string sqlQuery)
        {
            var where = new List<string>();
            var sorts = new List<QbCondition>();
            if (conditions != null)
            {
                foreach (QbCondition condition in conditions)
                {
                    if (condition.IsGroup || !condition.IsSelected)
                        continue;
                    // The handlers may set or clear the condition's Expression from its value.
                    condition.OnBeforeSQLValue();
                    if (condition.UseConditionData())
                    {
                        string sql = ConditionSQL(db, cmd, condition);
                        if (!string.IsNullOrEmpty(sql))
                            where.Add("(" + sql + ")");
                    }
                    if (condition.UseConditionSort())
                        sorts.Add(condition);
                }
            }
            string order = string.Join(", ", sorts.OrderBy(c => c.SortIndex ?? int.MaxValue)
                .Select(c => c.TableFieldName + (c.SortOrder == SortOrderType.Desc ? " DESC" : " ASC")));
            cmd.CommandText = Join(sqlQuery ?? string.Empty, string.Join(" AND ", where), order);
        }

        /// <summary>
        /// Readable text of the conditions that filter, e.g. "Country in Norway, Sweden; Year
        /// between 1990 - 2000", for report headers.
        /// </summary>
        public static string ValuesToText(QbConditions conditions)
        {
            var parts = new List<string>();
            if (conditions == null)
                return string.Empty;
            foreach (QbCondition condition in conditions)
            {
                if (!condition.UseConditionData())
                    continue;
                string caption = string.IsNullOrEmpty(condition.Caption) ? condition.FieldName : condition.Caption;
                if (!string.IsNullOrEmpty(condition.Description))
                {
                    parts.Add(caption + " " + condition.Description);
                    continue;
                }
                OperatorType op = condition.Operator;
                string text = caption + " " + ResourceEnumConverter.ConvertToString(op);
                if (op == OperatorType.Between || op == OperatorType.NotBetween)
                    text += " " + DisplayText(condition, condition.Value) + " - " + DisplayText(condition, condition.Value2);
                else if (op != OperatorType.IsNull && op != OperatorType.IsNotNull)
                    text += " " + string.Join(", ", Field.ToString(condition.Value)
                        .Split(new[] { QbCondition.ValueSeparator }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(v => DisplayText(condition, v)));
                parts.Add(text);
            }
            return string.Join("; ", parts);
        }

        #region SQL of one condition

        private static string ConditionSQL(DataProviderType db, IDbCommand cmd, QbCondition condition)
        {
            string expression = condition.Expression;
            if (string.IsNullOrEmpty(expression))
                return OperatorSQL(db, cmd, condition);
            if (string.IsNullOrEmpty(condition.ExpressionTemplate))
                return expression;
            // A template opens a subquery ("EXISTS(SELECT ... AND ("): the field test completes it
            // and its parentheses are closed.
            string test = OperatorSQL(db, cmd, condition);
            if (test == null)
                return null;
            return expression + test + new string(')', OpenParentheses(expression));
        }

        private static string OperatorSQL(DataProviderType db, IDbCommand cmd, QbCondition condition)
        {
            string field = condition.TableFieldName;
            object value = condition.Value;
            string wildcard = SqlBuilder.DbWildcardString(db);
            switch (condition.Operator)
            {
                case OperatorType.Equal:
                    return field + " = " + Parameter(db, cmd, condition, value);
                case OperatorType.NotEqual:
                    return field + " <> " + Parameter(db, cmd, condition, value);
                case OperatorType.Like:
                    return field + " LIKE " + Parameter(db, cmd, null, Field.LikeValue(value));
                case OperatorType.NotLike:
                    return field + " NOT LIKE " + Parameter(db, cmd, null, Field.LikeValue(value));
                case OperatorType.FullLike:
                    return field + " LIKE " + Parameter(db, cmd, null, wildcard + Field.ToString(value) + wildcard);
                case OperatorType.PatternLike:
                    return field + " LIKE " + Parameter(db, cmd, null,
                        Field.ToString(value).Replace("*", wildcard).Replace("?", SqlBuilder.DbWildcardChar(db)));
                case OperatorType.In:
                case OperatorType.In_Code:
                case OperatorType.In_Text:
                    return InList(db, condition, field, " IN ");
                case OperatorType.NotIn:
                case OperatorType.NotIn_Code:
                case OperatorType.NotIn_Text:
                    return InList(db, condition, field, " NOT IN ");
                case OperatorType.Between:
                    return Range(db, cmd, condition, field);
                case OperatorType.NotBetween:
                    string range = Range(db, cmd, condition, field);
                    return range == null ? null : "NOT (" + range + ")";
                case OperatorType.Greater:
                    return field + " > " + Parameter(db, cmd, condition, value);
                case OperatorType.GreaterEqual:
                    return field + " >= " + Parameter(db, cmd, condition, value);
                case OperatorType.Smaller:
                    return field + " < " + Parameter(db, cmd, condition, value);
                case OperatorType.SmallerEqual:
                    return field + " <= " + Parameter(db, cmd, condition, value);
                case OperatorType.IsNull:
                    return field + " IS NULL";
                case OperatorType.IsNotNull:
                    return field + " IS NOT NULL";
                case OperatorType.IsNull_Or_Equal:
                    return field + " IS NULL OR " + field + " = " + Parameter(db, cmd, condition, value);
                case OperatorType.IsNull_Or_NotEqual:
                    return field + " IS NULL OR " + field + " <> " + Parameter(db, cmd, condition, value);
                case OperatorType.IsNull_Or_Like:
                    return field + " IS NULL OR " + field + " LIKE " + Parameter(db, cmd, null, Field.LikeValue(value));
                case OperatorType.IsNull_Or_NotLike:
                    return field + " IS NULL OR " + field + " NOT LIKE " + Parameter(db, cmd, null, Field.LikeValue(value));
                case OperatorType.IsNull_Or_In:
                    string inList = InList(db, condition, field, " IN ");
                    return inList == null ? null : field + " IS NULL OR " + inList;
                case OperatorType.IsNull_Or_NotIn:
                    string notInList = InList(db, condition, field, " NOT IN ");
                    return notInList == null ? null : field + " IS NULL OR " + notInList;
                default:
                    return null;
            }
        }

        /// <summary>
        /// "field BETWEEN a AND b"; with one bound only, "field &gt;= a" or "field &lt;= b".
        /// </summary>
        private static string Range(DataProviderType db, IDbCommand cmd, QbCondition condition, string field)
        {
            bool from = Field.HasValue(condition.Value);
            bool to = Field.HasValue(condition.Value2);
            if (from && to)
                return field + " BETWEEN " + Parameter(db, cmd, condition, condition.Value) + " AND " + Parameter(db, cmd, condition, condition.Value2);
            if (from)
                return field + " >= " + Parameter(db, cmd, condition, condition.Value);
            if (to)
                return field + " <= " + Parameter(db, cmd, condition, condition.Value2);
            return null;
        }

        /// <summary>
        /// "field IN (3,8)"; null when no item of the value is valid for the field's type.
        /// </summary>
        private static string InList(DataProviderType db, QbCondition condition, string field, string op)
        {
            string list = condition.CommandInValue(db);
            return list.Length == 0 ? null : field + op + "(" + list + ")";
        }

        /// <summary>
        /// Adds the value to the command as a parameter, typed by the condition's field type (no
        /// condition: as text), and returns its marker.
        /// </summary>
        private static string Parameter(DataProviderType db, IDbCommand cmd, QbCondition condition, object value)
        {
            string name = "qb" + (cmd.Parameters.Count + 1).ToString(CultureInfo.InvariantCulture);
            IDataParameter parameter = SqlBuilder.DbParameter(db);
            parameter.ParameterName = "@" + name;
            parameter.Value = condition == null ? (object)Field.ToString(value) : TypedValue(condition.FieldType, value);
            cmd.Parameters.Add(parameter);
            return SqlBuilder.DbParameterMarker(db, name);
        }

        /// <summary>
        /// The value as the field's type; text that does not convert is passed on as it is.
        /// </summary>
        private static object TypedValue(DataType type, object value)
        {
            if (!Field.HasValue(value))
                return DBNull.Value;
            try
            {
                switch (type)
                {
                    case DataType.Int:
                        return Convert.ToInt64(value, CultureInfo.CurrentCulture);
                    case DataType.Double:
                        return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                    case DataType.Boolean:
                        return Convert.ToBoolean(value, CultureInfo.CurrentCulture);
                    case DataType.Date:
                        return Convert.ToDateTime(value, CultureInfo.CurrentCulture).Date;
                    case DataType.DateTime:
                        return Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                    default:
                        return Field.ToString(value);
                }
            }
            catch (FormatException)
            {
                return value;
            }
            catch (InvalidCastException)
            {
                return value;
            }
        }

        #endregion

        #region Joining to the base query

        private static readonly Regex WhereKeyword = new Regex(@"\bWHERE\b", RegexOptions.IgnoreCase);
        private static readonly Regex TailKeyword = new Regex(@"\b(GROUP\s+BY|HAVING|ORDER\s+BY|LIMIT)\b", RegexOptions.IgnoreCase);
        private static readonly Regex OrderKeyword = new Regex(@"\bORDER\s+BY\b", RegexOptions.IgnoreCase);
        private static readonly Regex LimitKeyword = new Regex(@"\bLIMIT\b", RegexOptions.IgnoreCase);

        private static string Join(string sql, string where, string order)
        {
            // Keywords count only outside parentheses (subqueries) and quotes.
            string outer = Outer(sql);
            if (where.Length > 0)
            {
                Match tail = TailKeyword.Match(outer);
                int at = tail.Success ? tail.Index : sql.Length;
                string text = (WhereKeyword.IsMatch(outer) ? " AND " : " WHERE ") + where + " ";
                sql = sql.Substring(0, at).TrimEnd() + text + sql.Substring(at);
                outer = Outer(sql);
            }
            if (order.Length > 0)
            {
                Match orderBy = OrderKeyword.Match(outer);
                if (orderBy.Success)
                {
                    int at = orderBy.Index + orderBy.Length;
                    sql = sql.Substring(0, at) + " " + order + "," + sql.Substring(at);
                }
                else
                {
                    Match limit = LimitKeyword.Match(outer);
                    int at = limit.Success ? limit.Index : sql.Length;
                    sql = sql.Substring(0, at).TrimEnd() + " ORDER BY " + order + " " + sql.Substring(at);
                }
            }
            return sql.Trim();
        }

        /// <summary>
        /// The text with everything inside parentheses and quotes blanked, the same length.
        /// </summary>
        private static string Outer(string sql)
        {
            var outer = new StringBuilder(sql);
            int depth = 0;
            char quote = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (quote != '\0')
                {
                    if (c == quote)
                        quote = '\0';
                    outer[i] = ' ';
                    continue;
                }
                if (c == '\'' || c == '"')
                    quote = c;
                else if (c == '[')
                    quote = ']';
                else if (c == '(')
                    depth++;
                else if (c == ')')
                    depth--;
                if (depth > 0 || quote != '\0' || c == ')')
                    outer[i] = ' ';
            }
            return outer.ToString();
        }

        /// <summary>
        /// How many parentheses the text leaves open (quoted text not counted).
        /// </summary>
        private static int OpenParentheses(string sql)
        {
            int depth = 0;
            char quote = '\0';
            foreach (char c in sql)
            {
                if (quote != '\0')
                {
                    if (c == quote)
                        quote = '\0';
                }
                else if (c == '\'' || c == '"')
                    quote = c;
                else if (c == '(')
                    depth++;
                else if (c == ')')
                    depth--;
            }
            return Math.Max(depth, 0);
        }

        #endregion

        /// <summary>
        /// A value as the condition's list shows it: the display text of its lookup row, else the
        /// value.
        /// </summary>
        private static string DisplayText(QbCondition condition, object value)
        {
            string text = Field.ToString(value);
            DataView view = condition.LookupDataView();
            if (view == null || string.IsNullOrEmpty(condition.LookupDataKeyField) || string.IsNullOrEmpty(condition.LookupDataDisplayField))
                return text;
            foreach (DataRowView row in view)
            {
                if (Field.ToString(row[condition.LookupDataKeyField]) == text)
                    return Field.ToString(LangHandler.GetDefaultText(row[condition.LookupDataDisplayField]));
            }
            return text;
        }
    }
}
