// Stand-in for DevExpress filter criteria (DevExpress.Data.Filtering): a Like comparison of a field
// with a text pattern, whose text is a filter expression that DataView.RowFilter also reads.
namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Like }

    public class BinaryOperator
    {
        readonly string propertyName;
        readonly object value;

        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
        {
            this.propertyName = propertyName;
            this.value = value;
        }

        /// <summary>"[field] Like 'pattern'", with the quotes in the pattern doubled.</summary>
        public override string ToString()
        {
            return "[" + propertyName.Replace("]", "\\]") + "] Like '" + value.ToString().Replace("'", "''") + "'";
        }
    }
}
