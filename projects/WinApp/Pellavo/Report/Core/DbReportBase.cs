using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using ClosedXML.Excel;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    /// <summary>
    /// Asks the caller whether a report with many rows is to be written.
    /// </summary>
    public class ConfirmProceedEventArgs : EventArgs
    {
        public ConfirmProceedEventArgs(int count)
        {
            Count = count;
        }

        /// <summary>
        /// Number of rows the report is about to write.
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// Set by the handler to stop the report.
        /// </summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Base of every report and export class. A report is created by name with the database
    /// settings and the lookup data; the caller then sets the report definition (files, field
    /// list, select list), calls LoadReport, builds SqlQueryMod from SqlQuery and the conditions,
    /// calls SetProperties and finally CreateDataFile. CreateDataFile runs the query into DataSet,
    /// lets the subclass rework the rows (MergeStart) and writes the first table to the data file
    /// in the format its extension names (CreateFile).
    /// </summary>
    public partial class DbReportBase : IDisposable
    {
        /// <summary>
        /// Prefix of the taxon group columns that CollectionTableRules.GetTaxGroup adds to a query.
        /// </summary>
        public const string DefaultTaxonGroupParameterName = "TaxGroup";

        private readonly DbSettings dbSettings;
        private readonly ILookupDataSet lookupDataSet;

        private string sqlQuery = string.Empty;
        private string sqlQueryText = string.Empty;
        private string reportFile = string.Empty;
        private string dataFile = string.Empty;
        private string reportCode = string.Empty;
        private string reportName = string.Empty;
        private string reportText = string.Empty;
        private string reportCollection = string.Empty;
        private string fieldList = string.Empty;
        private string selectList = string.Empty;
        private string exportDirectory;

        public DbReportBase(DbSettings dbSettings, ILookupDataSet lookupDataSet)
        {
            this.dbSettings = dbSettings;
            this.lookupDataSet = lookupDataSet;
            FieldEncloser = "\"";
        }

        #region Events

        /// <summary>
        /// Raised before the query runs; handlers may still change SqlQuery, SqlQueryMod and
        /// FieldList.
        /// </summary>
        public event EventHandler<EventArgs> QueryStart;

        /// <summary>
        /// Raised after the query has filled DataSet and before the file is written; handlers
        /// rework the rows and columns of DataSet.
        /// </summary>
        public event EventHandler<EventArgs> MergeStart;

        /// <summary>
        /// Raised when the result has more rows than CountWarning.
        /// </summary>
        public event EventHandler<ConfirmProceedEventArgs> ConfirmProceed;

        protected void RaiseQueryStartEvent()
        {
            EventHandler<EventArgs> handler = QueryStart;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected void RaiseMergeStartEvent()
        {
            EventHandler<EventArgs> handler = MergeStart;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        #endregion

        #region Properties

        public DbSettings DbSettings
        {
            get { return dbSettings; }
        }

        public ILookupDataSet LookupDataSet
        {
            get { return lookupDataSet; }
        }

        /// <summary>
        /// The report's own SELECT, before the conditions are added.
        /// </summary>
        public string SqlQuery
        {
            get { return sqlQuery; }
            set { sqlQuery = value ?? string.Empty; }
        }

        /// <summary>
        /// The command built from SqlQuery and the conditions; this is what runs.
        /// </summary>
        public IDbCommand SqlQueryMod { get; set; }

        /// <summary>
        /// Readable text of the condition values.
        /// </summary>
        public string SqlQueryText
        {
            get { return sqlQueryText; }
            set { sqlQueryText = value ?? string.Empty; }
        }

        /// <summary>
        /// The query result; the first table is the one written.
        /// </summary>
        public DataSet DataSet { get; set; }

        public string ReportFile
        {
            get { return reportFile; }
            set { reportFile = value ?? string.Empty; }
        }

        public string DataFile
        {
            get { return dataFile; }
            set { dataFile = value ?? string.Empty; }
        }

        public string ReportCode
        {
            get { return reportCode; }
            set { reportCode = value ?? string.Empty; }
        }

        public string ReportName
        {
            get { return reportName; }
            set { reportName = value ?? string.Empty; }
        }

        /// <summary>
        /// Extra title text of the report.
        /// </summary>
        public string ReportText
        {
            get { return reportText; }
            set { reportText = value ?? string.Empty; }
        }

        /// <summary>
        /// Name of the collection the report is made for.
        /// </summary>
        public string ReportCollection
        {
            get { return reportCollection; }
            set { reportCollection = value ?? string.Empty; }
        }

        /// <summary>
        /// The fields the user chose for the report, "name[:length],..."; empty means all.
        /// </summary>
        public string FieldList
        {
            get { return fieldList; }
            set { fieldList = value ?? string.Empty; }
        }

        /// <summary>
        /// The fields and field groups the report offers.
        /// </summary>
        public string SelectList
        {
            get { return selectList; }
            set { selectList = value ?? string.Empty; }
        }

        /// <summary>
        /// Name of the form the report runs from, for the role checks of the reports.
        /// </summary>
        public string CallingForm { get; set; }

        /// <summary>
        /// True writes a header row of column names.
        /// </summary>
        public bool FieldHeader { get; set; }

        /// <summary>
        /// True writes the title lines (report, collection, conditions) above the data.
        /// </summary>
        public bool IncludeTitle { get; set; }

        /// <summary>
        /// Separator between fields of a text file; empty or null takes the one of the file
        /// extension (comma for .csv, tab otherwise).
        /// </summary>
        public string FieldSeparator { get; set; }

        /// <summary>
        /// Text put around every field of a text file.
        /// </summary>
        public string FieldEncloser { get; set; }

        /// <summary>
        /// True writes a text file without the UTF-8 byte order mark.
        /// </summary>
        public bool RemoveBOM { get; set; }

        /// <summary>
        /// True adds the rows to an existing text file.
        /// </summary>
        public bool AppendDataFile { get; set; }

        /// <summary>
        /// True when the report always replaces an existing file (never appends).
        /// </summary>
        public bool AlwaysOverwiteFile { get; set; }

        /// <summary>
        /// Above this number of rows ConfirmProceed is raised; 0 never asks.
        /// </summary>
        public int CountWarning { get; set; }

        /// <summary>
        /// Folder for preview and print data files.
        /// </summary>
        public string TempDirectory
        {
            get
            {
                string tempFolder = Path.Combine(Path.GetTempPath(), SysConfig.Value.SystemCode);
                Directory.CreateDirectory(tempFolder);
                return tempFolder;
            }
        }

        /// <summary>
        /// Folder the export file was last saved to.
        /// </summary>
        public string ExportDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(exportDirectory))
                    exportDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                return exportDirectory;
            }
            set { exportDirectory = value; }
        }

        #endregion

        #region Report set-up

        /// <summary>
        /// Starts a new run of the report: drops the data of an earlier run and returns the
        /// settings the query is built for.
        /// </summary>
        public virtual DbSettings LoadReport()
        {
            if (DataSet != null)
            {
                DataSet.Dispose();
                DataSet = null;
            }
            return DbSettings;
        }

        /// <summary>
        /// Called after SqlQueryMod and SqlQueryText are set.
        /// </summary>
        public virtual void SetProperties()
        {
        }

        /// <summary>
        /// Takes a named value from the caller (e.g. "sqlCount"), which no report reads, then calls
        /// SetProperties().
        /// </summary>
        public void SetProperties(string name, object value)
        {
            SetProperties();
        }

        /// <summary>
        /// Called with the file the user picked for the export, before it is written.
        /// </summary>
        public virtual void ExportFileToUse(string filename)
        {
        }

        /// <summary>
        /// A file name in tempDirectory that no earlier run used, with the name and extension of
        /// dataFile.
        /// </summary>
        public virtual string GetTempFileName(string tempDirectory, string dataFile)
        {
            Directory.CreateDirectory(tempDirectory);
            string name = Path.GetFileNameWithoutExtension(dataFile);
            if (name.Length == 0)
                name = ReportCode.Length > 0 ? ReportCode : GetType().Name;
            string extension = Path.GetExtension(dataFile);
            return Path.Combine(tempDirectory,
                name + "_" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "_" +
                Guid.NewGuid().ToString("N").Substring(0, 8) + extension);
        }

        #endregion

        #region Query

        /// <summary>
        /// Runs the command on the database of dbSettings and loads its rows into table.
        /// </summary>
        public static void FillTable(DbSettings dbSettings, IDbCommand command, DataTable table)
        {
            IDbConnection conn = SqlBuilder.DbConnection(dbSettings.ConnType);
            conn.ConnectionString = dbSettings.ConnString;
            try
            {
                DataSetAccess.OpenConnection(conn);
                command.Connection = conn;
                command.CommandType = CommandType.Text;
                command.CommandTimeout = dbSettings.CommandTimeout;
                using (IDataReader reader = command.ExecuteReader())
                {
                    table.BeginLoadData();
                    table.Load(reader);
                    table.EndLoadData();
                }
            }
            finally
            {
                command.Connection = null;
                DataSetAccess.CloseConnection(conn);
                conn.Dispose();
            }
            // Loaded columns are not read-only, so the merge step can rewrite values in place.
            foreach (DataColumn column in table.Columns)
                column.ReadOnly = false;
        }

        /// <summary>
        /// Runs the command into a new data set holding one table of the given name.
        /// </summary>
        public static DataSet CreateDataSet(DbSettings dbSettings, IDbCommand command, string tableName)
        {
            DataSet dataSet = new DataSet();
            dataSet.EnforceConstraints = false;
            dataSet.Locale = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            DataTable table = dataSet.Tables.Add(tableName);
            try
            {
                FillTable(dbSettings, command, table);
            }
            catch
            {
                dataSet.Dispose();
                throw;
            }
            return dataSet;
        }

        protected DataSet RunQuery(DbSettings dbSettings, IDbCommand command, string tableName)
        {
            return CreateDataSet(dbSettings, command, tableName);
        }

        /// <summary>
        /// Fills DataSet unless it is filled already: QueryStart, the query, MergeStart.
        /// </summary>
        protected void LoadDataSet()
        {
            if (DataSet != null)
                return;
            RaiseQueryStartEvent();
            if (DataSet == null)
                DataSet = RunQuery(DbSettings, SqlQueryMod, "Table0");
            RaiseMergeStartEvent();
        }

        #endregion

        #region Data file

        /// <summary>
        /// Runs the report and writes fileName. overwrite replaces the file even when
        /// AppendDataFile is set (preview and print files); cleanQuotes drops double quotes from
        /// the values (merge data for Word). Returns false when the user stopped the report.
        /// Throws RptNoDataException when the query returns no rows and RptFileInUseException
        /// when the file cannot be replaced.
        /// </summary>
        public bool CreateDataFile(string fileName, bool overwrite, bool cleanQuotes)
        {
            LoadDataSet();

            int rowCount = 0;
            foreach (DataTable table in DataSet.Tables)
                rowCount += table.Rows.Count;
            if (rowCount == 0)
                throw new RptNoDataException();

            if (CountWarning > 0 && rowCount > CountWarning)
            {
                EventHandler<ConfirmProceedEventArgs> handler = ConfirmProceed;
                if (handler != null)
                {
                    ConfirmProceedEventArgs args = new ConfirmProceedEventArgs(rowCount);
                    handler(this, args);
                    if (args.Cancel)
                        return false;
                }
            }

            bool append = AppendDataFile && !overwrite && !AlwaysOverwiteFile;
            if (!append)
                FileDelete(fileName);

            CreateFile(fileName, cleanQuotes);
            return true;
        }

        /// <summary>
        /// Deletes the file if it exists; a file another program holds open gives
        /// RptFileInUseException with the file's path as message.
        /// </summary>
        public void FileDelete(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return;
            try
            {
                File.Delete(fileName);
            }
            catch (IOException ex)
            {
                throw new RptFileInUseException(fileName, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new RptFileInUseException(fileName, ex);
            }
        }

        /// <summary>
        /// Writes the first table of DataSet to fileName: .xlsx as a workbook, .xml through
        /// CreateXmlFile, any other extension as delimited text. A null fileName only loads
        /// DataSet.
        /// </summary>
        public virtual void CreateFile(string fileName, bool cleanQuotes)
        {
            LoadDataSet();
            if (fileName == null || DataSet.Tables.Count == 0)
                return;

            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            if (extension == ".xml")
                CreateXmlFile(fileName);
            else if (extension == ".xlsx")
                CreateXlsxFile(fileName, DataSet.Tables[0]);
            else
                CreateTextFile(fileName, DataSet.Tables[0], extension, cleanQuotes);
        }

        /// <summary>
        /// Writes DataSet as XML, without schema.
        /// </summary>
        public virtual void CreateXmlFile(string fileName)
        {
            FileDelete(fileName);
            DataSet.WriteXml(fileName, XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// The title lines written above the data when IncludeTitle is set.
        /// </summary>
        protected virtual List<string> GetTitleLines()
        {
            List<string> lines = new List<string>();
            string title = (ReportCode + " " + ReportName).Trim();
            if (title.Length > 0)
                lines.Add(title);
            if (ReportCollection.Length > 0)
                lines.Add(ReportCollection);
            if (ReportText.Length > 0)
                lines.Add(ReportText);
            if (SqlQueryText.Length > 0)
                lines.Add(SqlQueryText);
            return lines;
        }

        /// <summary>
        /// Field lengths of FieldList ("name:length"), by field name.
        /// </summary>
        private Dictionary<string, int> GetFieldLengths()
        {
            Dictionary<string, int> lengths = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (string field in FieldList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] items = field.Split(':');
                int length;
                if (items.Length > 1 && int.TryParse(items[1], out length) && length > 0)
                    lengths[items[0].Trim()] = length;
            }
            return lengths;
        }

        private static string FormatValue(object value, int length)
        {
            string text;
            if (value is DateTime)
                text = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            else if (value is IFormattable)
                text = ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            else
                text = Field.ToString(value);
            if (length > 0 && text.Length > length)
                text = text.Substring(0, length);
            return text;
        }

        private void CreateTextFile(string fileName, DataTable table, string extension, bool cleanQuotes)
        {
            string separator = string.IsNullOrEmpty(FieldSeparator) ? (extension == ".csv" ? "," : "\t") : FieldSeparator;
            string encloser = FieldEncloser ?? string.Empty;
            bool append = File.Exists(fileName);
            Dictionary<string, int> lengths = GetFieldLengths();

            using (StreamWriter writer = new StreamWriter(fileName, append, new UTF8Encoding(!RemoveBOM)))
            {
                if (!append)
                {
                    if (IncludeTitle)
                    {
                        foreach (string line in GetTitleLines())
                            writer.WriteLine(Enclose(line, encloser, cleanQuotes));
                    }
                    if (FieldHeader)
                    {
                        StringBuilder header = new StringBuilder();
                        foreach (DataColumn column in table.Columns)
                        {
                            if (header.Length > 0)
                                header.Append(separator);
                            header.Append(Enclose(column.ColumnName, encloser, cleanQuotes));
                        }
                        writer.WriteLine(header.ToString());
                    }
                }

                foreach (DataRowView view in table.DefaultView)
                {
                    StringBuilder line = new StringBuilder();
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        DataColumn column = table.Columns[i];
                        int length;
                        lengths.TryGetValue(column.ColumnName, out length);
                        if (i > 0)
                            line.Append(separator);
                        line.Append(Enclose(FormatValue(view.Row[column], length), encloser, cleanQuotes));
                    }
                    writer.WriteLine(line.ToString());
                }
            }
        }

        private static string Enclose(string text, string encloser, bool cleanQuotes)
        {
            if (cleanQuotes)
                text = text.Replace("\"", string.Empty);
            if (encloser.Length == 0)
                return text;
            // An encloser inside the value is doubled, so a"b is written as "a""b".
            return encloser + text.Replace(encloser, encloser + encloser) + encloser;
        }

        private void CreateXlsxFile(string fileName, DataTable table)
        {
            Dictionary<string, int> lengths = GetFieldLengths();
            using (XLWorkbook workbook = new XLWorkbook(XLEventTracking.Disabled))
            {
                IXLWorksheet sheet = workbook.Worksheets.Add(table.TableName);
                int rowNo = 1;
                if (IncludeTitle)
                {
                    foreach (string line in GetTitleLines())
                        sheet.Cell(rowNo++, 1).SetValue(line);
                }
                if (FieldHeader)
                {
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        sheet.Cell(rowNo, i + 1).SetValue(table.Columns[i].ColumnName);
                        sheet.Cell(rowNo, i + 1).Style.Font.Bold = true;
                    }
                    rowNo++;
                }
                foreach (DataRowView view in table.DefaultView)
                {
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        object value = view.Row[i];
                        int length;
                        lengths.TryGetValue(table.Columns[i].ColumnName, out length);
                        IXLCell cell = sheet.Cell(rowNo, i + 1);
                        // Numbers stay numbers in the sheet; everything else is written as text.
                        if (length == 0 && (value is int || value is long || value is short || value is double || value is float || value is decimal))
                            cell.SetValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                        else
                            cell.SetValue(FormatValue(value, length));
                    }
                    rowNo++;
                }
                workbook.SaveAs(fileName);
            }
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            if (DataSet != null)
            {
                DataSet.Dispose();
                DataSet = null;
            }
            if (SqlQueryMod != null)
            {
                SqlQueryMod.Dispose();
                SqlQueryMod = null;
            }
        }

        #endregion
    }
}
