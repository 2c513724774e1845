// Stand-in for DevExpress filter criteria (DevExpress.Data.Filtering): a binary comparison of a
// field with a value whose text is a filter expression that DataView.RowFilter also reads.
using System;
using System.Globalization;

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like }

    public class BinaryOperator
    {
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
        {
            PropertyName = propertyName;
            Value = value;
            OperatorType = type;
        }

        public string PropertyName { get; private set; }
        public object Value { get; private set; }
        public BinaryOperatorType OperatorType { get; private set; }

        public override string ToString()
        {
            return "[" + PropertyName.Replace("]", "\\]") + "] " + OperatorText(OperatorType) + " " + Literal(Value);
        }

        static string OperatorText(BinaryOperatorType t)
        {
            switch (t)
            {
                case BinaryOperatorType.NotEqual: return "<>";
                case BinaryOperatorType.Greater: return ">";
                case BinaryOperatorType.Less: return "<";
                case BinaryOperatorType.LessOrEqual: return "<=";
                case BinaryOperatorType.GreaterOrEqual: return ">=";
                case BinaryOperatorType.Like: return "Like";
                default: return "=";
            }
        }

        /// <summary>The value as a literal: quoted text, invariant numbers, #dates#.</summary>
        internal static string Literal(object value)
        {
            if (value == null || value is DBNull) return "NULL";
            if (value is string) return "'" + ((string)value).Replace("'", "''") + "'";
            if (value is DateTime) return "#" + ((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            if (value is bool) return (bool)value ? "True" : "False";
            var f = value as IFormattable;
            return f != null ? f.ToString(null, CultureInfo.InvariantCulture) : "'" + value.ToString().Replace("'", "''") + "'";
        }
    }
}
