/*
 * Runs a selection file against the configured database on a BackgroundWorker, writes each
 * resulting table to an export file, and can pack the output into a zip archive. ExportAndZip
 * builds an ExportRequest, attaches GetData and CompleteData to the worker, starts it, and blocks
 * on an AutoResetEvent until CompleteData signals. GetData fills in the request's status text and
 * may record the archive path through SetOutputPath, which ExportAndZip reads back for its final
 * log line. Failures are logged as critical and set System.Environment.ExitCode to -1 instead of
 * reaching the caller.
 */
using System.Data;
using System.Collections.Generic;
using Caltevan.Common;
using Pellavo.Data.Rules;
using Pellavo.Report.Core;

/// <summary>
/// Selektionsdatei ausführen, Ergebnis exportieren und optional komprimieren
/// </summary>
internal sealed class ReportExporter
{
    public ReportExporter()
    {
    }

    #region Declared methods for external call

    /// <summary>
    /// Selektionsdatei holen, Export nach Pdf, Excel usw. aufrufen
    /// </summary>
    /// <param name="selFile">Selektionsdatei</param>
    /// <param name="exportFile">Exportdatei</param>
    /// <param name="isCompress">Datei komprimieren wenn true</param>
    /// <param name="rowLimit">Zeilenbegrenzung der Abfrage</param>
    internal void ExportAndZip(string selFile, string exportFile, bool isCompress, int? rowLimit)
    {
        try
        {
            selFile = selFile.Replace(CryptLib.SystemTasks.Encrypt, string.Empty);
            exportFile = exportFile.Replace(CryptLib.SystemTasks.Encrypt, string.Empty);

            // Handlers are attached on every call, and CompleteData detaches both again, so a
            // second call on the same instance does not run GetData twice.
            mWorkDelBwComp.DoWork += new System.ComponentModel.DoWorkEventHandler(GetData);
            mWorkDelBwComp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(CompleteData);

            Logger.LogInfo(string.Format(CryptLib.SystemTasks.ImportSelectionFile, selFile));

            ExportRequest arg = new ExportRequest();
            arg.SetSelectFilePath(selFile);
            arg.SetOutputFile(exportFile);
            arg.SetZipResults(isCompress);
            arg.SetRowLimit(rowLimit);

            // Clears any archive path left from an earlier call, so the final log only shows a
            // path recorded during this run.
            SetOutputPath(null);
            this.mThreadDone.Reset();
            this.mWorkDelBwComp.RunWorkerAsync(arg);

            // The event is reset before the worker starts, so a Set from an early completion is
            // kept and WaitOne returns.
            this.mThreadDone.WaitOne();

            // GetData fills the status with one entry per table, giving its table name and row
            // count.
            Logger.LogInfo(string.Format(CryptLib.SystemTasks.MessageStatus, arg.GetStatus()));

            // Runs only when compression was requested and the exported file still exists at this
            // point, because GetData deletes the files it has zipped itself.
            if (isCompress == true && System.IO.File.Exists(exportFile) == true)
            {
                string path = System.IO.Path.GetDirectoryName(exportFile);
                string fileNameZip = System.IO.Path.Combine(path, System.IO.Path.GetFileNameWithoutExtension(exportFile) + CryptLib.SystemTasks.FileZip);

                // The comparison ignores case; if the export file already has the zip name, it is
                // left alone rather than packed into an archive of the same name and then deleted.
                if (string.Compare(exportFile, fileNameZip, true) != 0)
                {
                    // An existing archive is removed first so Save writes a fresh file.
                    if (System.IO.File.Exists(fileNameZip) == true)
                    {
                        System.IO.File.Delete(fileNameZip);
                    }

                    // The file goes to the archive root, with parallel deflate turned off (-1),
                    // and the original is deleted afterwards.
                    using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                    {
                        zip.AddFile(exportFile, string.Empty);
                        zip.ParallelDeflateThreshold = -1;
                        zip.Save(fileNameZip);
                    }

                    System.IO.File.Delete(exportFile);
                }

                SetOutputPath(fileNameZip);
            }

            // Reports the archive path if one was recorded, and the export path otherwise.
            Logger.LogInfo(string.Format(CryptLib.SystemTasks.ExportFileDone, this.GetOutputPath() != null ? this.GetOutputPath() : exportFile));
        }
        catch (System.Exception ex)
        {
            // Any exception on the calling thread is logged and marks the process with exit code
            // -1 instead of propagating.
            System.Environment.ExitCode = -1;
            Logger.LogCritical(ex.Message + System.Environment.NewLine + ex.StackTrace);
        }
    }

    /// <summary>
    /// Path of the archive written by the last run, or null when none was made.
    /// </summary>
    internal string GetOutputPath()
    {
        return mZipFile;
    }

    internal void SetOutputPath(string value)
    {
        mZipFile = value;
    }

    #endregion // Declared methods for external call

    #region declared methods for internal call

    /// <summary>
    /// Runs on the worker thread, so an exception thrown here reaches CompleteData through e.Error
    /// and not ExportAndZip.
    /// </summary>
    private void GetData(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        ExportRequest args = e.Argument as ExportRequest;
        // Status starts empty, so the continuation separator goes only between entries and never
        // before the first one.
        args.SetStatus(string.Empty);

        DataSet source = DbExport.RunSelectFile(DbConfig.DbSettings, args.GetSelectFilePath(), args.GetRowLimit());

        // No dataset, or a dataset without tables, counts as a failed selection.
        if (source == null || source.Tables.Count == 0)
        {
            throw new DataException(CryptLib.SystemTasks.ErrorSelectToExport);
        }

        // With one table the export goes straight to the requested file; with more than one, each
        // table gets its own file, named through the TabellenName format from the base name, the
        // table name and the original extension.
        bool isNamesTables = source.Tables.Count > 1;

        // Example: an output file C:\out\report.pdf gives path C:\out, base name report and
        // extension .pdf.
        string path = System.IO.Path.GetDirectoryName(args.GetOutputFile());
        string text = System.IO.Path.GetFileNameWithoutExtension(args.GetOutputFile());
        string ext = System.IO.Path.GetExtension(args.GetOutputFile());

        List<string> recvListFileName = new List<string>();

        foreach (DataTable source1 in source.Tables)
        {
            if (args.GetStatus().Length > 0) { args.SetStatus(args.GetStatus() + CryptLib.SystemTasks.ContinuationSeparator); }
            args.SetStatus(args.GetStatus() + source1.TableName + CryptLib.SystemTasks.Separator + source1.Rows.Count.ToString());

            string name = isNamesTables == false ? args.GetOutputFile() : System.IO.Path.Combine(path, string.Format(CryptLib.SystemTasks.TabellenName, text, source1.TableName, ext));

            DbExport.CreateFile(source1, name);

            recvListFileName.Add(name);
        }

        // All files just written are packed into one archive in the same folder, named from the
        // base name (C:\out\report plus the FileZip suffix in the example), and then deleted, so
        // only the archive remains.
        if (args.GetZipResults() == true && recvListFileName.Count > 0)
        {
            string nameZip = System.IO.Path.Combine(path, text + CryptLib.SystemTasks.FileZip);

            if (System.IO.File.Exists(nameZip) == true)
            {
                System.IO.File.Delete(nameZip);
            }

            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                foreach (string file in recvListFileName)
                {
                    zip.AddFile(file, string.Empty);
                }
                zip.ParallelDeflateThreshold = -1;
                zip.Save(nameZip);
            }

            foreach (string file in recvListFileName)
            {
                System.IO.File.Delete(file);
            }

            // Recorded so that ExportAndZip logs the archive instead of the deleted export file.
            SetOutputPath(nameZip);
        }
    }

    /// <summary>
    /// Runs when the worker ends and removes both handlers. An error becomes exit code -1 plus a
    /// critical log; otherwise mExitCode is copied into ExitCode only if no earlier code was set.
    /// </summary>
    private void CompleteData(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        mWorkDelBwComp.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(CompleteData);
        mWorkDelBwComp.DoWork -= new System.ComponentModel.DoWorkEventHandler(GetData);

        if (e.Error != null)
        {
            System.Environment.ExitCode = -1;
            Logger.LogCritical(e.Error.Message + System.Environment.NewLine + e.Error.StackTrace);
        }
        else if (System.Environment.ExitCode == 0)
        {
            System.Environment.ExitCode = mExitCode;
        }

        // Releases the WaitOne in ExportAndZip; this must be reached on every path, or the caller
        // stays blocked.
        mThreadDone.Set();
    }

    #endregion // declared methods for interal call

    #region private declarations

    /// <summary>
    /// Starts unsignaled and is set once per run by CompleteData.
    /// </summary>
    private System.Threading.AutoResetEvent mThreadDone = new System.Threading.AutoResetEvent(false);
    private System.ComponentModel.BackgroundWorker mWorkDelBwComp = new System.ComponentModel.BackgroundWorker();
    private int mExitCode;
    /// <summary>
    /// Backing field for GetOutputPath and SetOutputPath.
    /// </summary>
    private string mZipFile;

    /// <summary>
    /// Carries the inputs of one run to the worker and its status text back to ExportAndZip, which
    /// reads the same instance after WaitOne returns.
    /// </summary>
    private sealed class ExportRequest
    {
        private string mSelFile;

        public string GetSelectFilePath()
        {
            return this.mSelFile;
        }

        public void SetSelectFilePath(string value)
        {
            this.mSelFile = value;
        }

        private string mExportFile;

        public string GetOutputFile()
        {
            return this.mExportFile;
        }

        public void SetOutputFile(string value)
        {
            this.mExportFile = value;
        }

        private bool mIsCompress;

        public bool GetZipResults()
        {
            return this.mIsCompress;
        }

        public void SetZipResults(bool value)
        {
            this.mIsCompress = value;
        }

        private int? mRowLimit;

        public int? GetRowLimit()
        {
            return this.mRowLimit;
        }

        public void SetRowLimit(int? value)
        {
            this.mRowLimit = value;
        }

        private string mStatusMsg;

        public string GetStatus()
        {
            return this.mStatusMsg;
        }

        public void SetStatus(string value)
        {
            this.mStatusMsg = value;
        }

        public ExportRequest()
        {
        }
    }
    #endregion // private declarations
}
