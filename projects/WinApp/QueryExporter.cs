/*
 * Runs SQL text against an external database described by a connection definition and writes the
 * result tables to files, optionally zipped. Export decrypts and adjusts the connection, packs the
 * inputs into QueryExportArgs, starts a BackgroundWorker and blocks on an AutoResetEvent. The
 * completion handler releases that wait, so the call is synchronous for the caller. The worker
 * writes one file per table, builds the zip and records its path through SetOutputFilePath. The
 * completion handler unhooks the handlers, turns a worker exception into exit code -1 and signals.
 * Exceptions inside Export are caught, logged and turned into exit code -1.
 */
using System;
using System.Data;
using System.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;

using Ionic.Zip;

using Caltevan.Common;
using Caltevan.Data.Access;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Pellavo.Report.Core;

using CalviTix;

internal sealed class QueryExporter
{

    private int m_ExitCode;
    private string m_OutFile;
    /// <summary>
    /// Starts unsignalled; only the completion handler sets it, which releases the wait in Export.
    /// </summary>
    private AutoResetEvent m_WorkDone = new AutoResetEvent(false);
    private BackgroundWorker m_Worker = new BackgroundWorker();

    /// <summary>
    /// Carries the inputs to the worker and brings the per-table summary back. The same instance is
    /// read after the wait.
    /// </summary>
    private sealed class QueryExportArgs {
        string fConnection;
        string fQuery;
        string fOutFile;
        bool fCreateZip;
        string fLogInfo;

        public string GetConnectionDef() { return fConnection; }
        public void SetConnectionDef(string value) { fConnection = value; }
        public string GetSqlText() { return fQuery; }
        public void SetSqlText(string value) { fQuery = value; }
        public string GetOutputPath() { return fOutFile; }
        public void SetOutputPath(string value) { fOutFile = value; }
        public bool GetZipEnabled() { return fCreateZip; }
        public void SetZipEnabled(bool value) { fCreateZip = value; }
        public string GetSummaryText() { return fLogInfo; }
        public void SetSummaryText(string value) { fLogInfo = value; }
    }

    public QueryExporter()
    {
    }

    internal void Export(string connection, string commands, string outputFile, bool zipResults)
    {
        try
        {
            // Removes every occurrence of a resource string from the output path before use.
            outputFile = outputFile.Replace(StringResources.GetString(-253987539), String.Empty);

            // decrypt
            connection = TaskCrypt.Decrypt(connection.Trim());
            // Single quotes become double quotes before DbConfig parses the definition. For
            // example, Desc='Main' becomes Desc="Main".
            connection = connection.Replace('\'', '"');

            // Handlers are attached on each call and removed in the completion handler, so reusing
            // the instance doesn't stack duplicates.
            m_Worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            m_Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);

            Logger.LogInfo(String.Format(Messages.MsgQueryExternalDatabase, getConnectionInfo(connection)));
            Logger.LogInfo(String.Format(Messages.MsgQueryResultFile, commands));


            QueryExportArgs qa = new QueryExportArgs();
            qa.SetConnectionDef(connection);
            qa.SetSqlText(commands);
            qa.SetOutputPath(outputFile);
            qa.SetZipEnabled(zipResults);

            // Clearing the event first keeps a leftover signal from releasing the wait before this
            // run finishes.
            m_WorkDone.Reset();
            m_Worker.RunWorkerAsync(qa);

            m_WorkDone.WaitOne();

            Logger.LogInfo(String.Format(Messages.MsgQueryExternalDB_Completed, qa.GetSummaryText()));

            // Runs only if the output file still exists after the worker, which deletes the files
            // it has zipped itself.
            if (zipResults && File.Exists(outputFile))
            {
                // rename if same as task filename to prevent file-locking error
                string zippedFile = Path.Combine(Path.GetDirectoryName(outputFile), Path.GetFileNameWithoutExtension(outputFile) + "_Task.zip");
                // Case-insensitive path comparison. For example, C:\out\data.csv gives
                // C:\out\data_Task.zip; if the names were equal, no zip would be built but the
                // path would still be recorded.
                if (String.Compare(outputFile, zippedFile, true) != 0)
                {
                    // just in case
                    if (File.Exists(zippedFile)) File.Delete(zippedFile);

                    // create zip
                    using (ZipFile zip = new ZipFile())
                    {
                        // add and compress
                        zip.AddFile(outputFile, String.Empty);
                        // In DotNetZip, -1 turns off parallel deflate, so compression runs on a
                        // single thread.
                        zip.ParallelDeflateThreshold = -1;
                        zip.Save(zippedFile);
                    }

                    // remove file
                    File.Delete(outputFile);
                }

                SetOutputFilePath(zippedFile);
            }
            // Logs the zip path when one was recorded, otherwise the plain output path.
            Logger.LogInfo(String.Format(Messages.MsgQueryOutput, GetOutputFilePath() != null ? GetOutputFilePath() : outputFile));
        }
        catch (Exception exc)
        {
            // Any failure in the setup, the wait or the zipping ends here, so it never propagates
            // to Task.Run.
            Environment.ExitCode = -1;
            Logger.LogCritical(exc.Message + Environment.NewLine + exc.StackTrace);
        }

    }


    internal string GetOutputFilePath()
    {
        return m_OutFile;
    }

    internal void SetOutputFilePath(string value)
    {
        m_OutFile = value;
    }

    /// <summary>
    /// Runs on the worker thread. Exceptions thrown here reach Worker_RunWorkerCompleted through
    /// e.Error instead of the caller.
    /// </summary>
    private void Worker_DoWork(object sender, DoWorkEventArgs e)
    {

        QueryExportArgs args = (e.Argument) as QueryExportArgs;

        args.SetSummaryText(String.Empty);

        DataSet rs = Pellavo.Report.Core.DbExport.RunSelectCommand(getDbSettings(connection: args.GetConnectionDef()), args.GetSqlText());

        // A null result or one with no tables counts as an error and is reported through e.Error.
        if (rs == null || rs.Tables.Count == 0)
            throw new DataException(Messages.MsgQueryResultError);

        bool multTable = rs.Tables.Count > 1;

        string fPath = Path.GetDirectoryName(args.GetOutputPath());
        string fName = Path.GetFileNameWithoutExtension(args.GetOutputPath());
        string fExt = Path.GetExtension(args.GetOutputPath());
        List<string> tableFileList = new List<string>();
        foreach (DataTable t in rs.Tables)
        {
            if (args.GetSummaryText().Length > 0)
                args.SetSummaryText(args.GetSummaryText() + "; ");
            // Builds a summary such as "T1: 10; T2: 3" from table names and row counts.
            args.SetSummaryText(args.GetSummaryText() + t.TableName + ": " + t.Rows.Count.ToString());

            // One table writes to the path as given. Several write to data_T1.csv, data_T2.csv and
            // so on for tables T1 and T2 of data.csv.
            string f = multTable ? Path.Combine(fPath, String.Format("{0}_{1}{2}", fName, t.TableName, fExt)) : args.GetOutputPath();
            Pellavo.Report.Core.DbExport.CreateFile(t, f);
            tableFileList.Add(f);
        }

        // All table files go into one zip named with the _Task suffix; the originals are deleted
        // afterwards.
        if (args.GetZipEnabled() && tableFileList.Count > 0)
        {
            string zipFile = Path.Combine(fPath, fName + "_Task.zip");
            if (File.Exists(zipFile))
                File.Delete(zipFile);

            // create zip
            using (ZipFile zip = new ZipFile())
            {
                foreach (string f in tableFileList)
                {
                    // add and compress
                    zip.AddFile(f, String.Empty);
                }
                zip.ParallelDeflateThreshold = -1;
                zip.Save(zipFile);
            }

            foreach (string f in tableFileList)
            {
                // remove file
                File.Delete(f);
            }

            // Written on the worker thread and read by Export only after the wait returns.
            SetOutputFilePath(zipFile);
        }
    }

    void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Unhooks both handlers so the next Export call can attach them again cleanly.
        m_Worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
        m_Worker.DoWork -= new DoWorkEventHandler(Worker_DoWork);

        // check result
        if (e.Error != null)
        {
            Environment.ExitCode = -1;
            Logger.LogCritical(e.Error.Message + Environment.NewLine + e.Error.StackTrace);
        }
        else if (Environment.ExitCode == 0)
        {
            Environment.ExitCode = m_ExitCode;
        }

        m_WorkDone.Set();
    }

    /// <summary>
    /// Builds DbSettings from the parsed definition: the provider type from an integer config value
    /// and the data source string.
    /// </summary>
    private DbSettings getDbSettings(string connection)
    {
        System.Collections.Generic.IDictionary<String, String> connDict = DbConfig.ParseConnDef(connection);
        string strDataSource = DbConfig.GetConfigValue(connDict, Const.DBSETTING_DS);
        return new DbSettings(
            (DataProviderType)Convert.ToInt32(DbConfig.GetConfigValue(connDict, Const.DBSETTING_TYPE)),
            strDataSource);
    }
    /// <summary>
    /// Missing name or description become empty, giving text such as DB: Sales, Desc: "" for the
    /// log.
    /// </summary>
    private string getConnectionInfo(string connection)
    {
        System.Collections.Generic.IDictionary<String, String> connDict = DbConfig.ParseConnDef(connection);
        string strDBName = DbConfig.GetConfigValue(connDict, Const.DBSETTING_DBNAME);
        if (strDBName == null) strDBName = String.Empty;
        string strDesc = DbConfig.GetConfigValue(connDict, Const.DBSETTING_DESC);
        if (strDesc == null) strDesc = String.Empty;

        return String.Format("DB: {0}, Desc: \"{1}\"", strDBName, strDesc).Trim();
    }
}
