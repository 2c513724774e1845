namespace Pellavo.Data.Rules
{
    /// <summary>The selection (SQL) file of the export data tasks.</summary>
    public static class ExportExecuteRules
    {
        public const string FileExt = "sql";
    }
}
