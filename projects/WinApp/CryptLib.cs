/// <summary>
/// Fixed texts of the runner's export and upload jobs: log formats, file-name parts and the
/// prefixes of the system tasks' progress messages.
/// </summary>
internal static class CryptLib
{
    internal static class SystemTasks
    {
        /// <summary>
        /// Taken out of the file paths of a task line: the quotes around a path.
        /// </summary>
        internal const string Encrypt = "\"";
        internal const string FileZip = ".zip";
        /// <summary>
        /// File of one table of several: {0} the file name, {1} the table name, {2} the extension.
        /// </summary>
        internal const string TabellenName = "{0}_{1}{2}";
        internal const string Separator = ": ";
        internal const string ContinuationSeparator = "; ";
        internal const string ImportSelectionFile = "Selection file: {0}";
        internal const string MessageStatus = "Rows per table: {0}";
        internal const string ExportFileDone = "Export file: {0}";
        internal const string ErrorSelectToExport = "The selection file gave no data to export.";
        internal const string SystemUpdateCheck = "Upload to the Web Explorer";
    }

    /// <summary>
    /// Prefixes (three characters) of a system task's warning and error messages.
    /// </summary>
    internal static class Pellavo
    {
        internal const string MessageOutput = "W: ";
        internal const string MessageError = "E: ";
    }
}
