namespace Caltevan.Data.Rules
{
    /// <summary>
    /// Validation messages of the table rules.
    /// </summary>
    internal static class RulesText
    {
        public static string ValueMissing()
        {
            return "A required value is missing.";
        }

        public static string ValueInvalid()
        {
            return "A value is not found in its lookup table.";
        }

        public static string DataError()
        {
            return "The row contains errors.";
        }
    }
}
