/*
 * Runs an attach-file import for one input file on a BackgroundWorker, while the calling thread
 * blocks on an AutoResetEvent until the completion callback signals it. ImportFile checks the path
 * and hands an ImportState to AttachFileWorker_DoWork, which parses the file into the shared
 * oDataSet, records the parser's counts and stores the data. The completion handler detaches both
 * handlers, turns worker errors into a job status and exit code, then releases the wait.
 * ImportFile then reads the first job row to write a status log beside the input, log the counts
 * and optionally transfer the staged data. Results go out through Environment.ExitCode: 1 is a
 * warning, -2 an import error and -1 an unexpected failure.
 */
using System;

using System.Diagnostics;

using System.ComponentModel;



/// <summary>

/// Coordinates the execution of an Attach File Import Job

/// </summary>

///

internal sealed class ExJobImporter

{

    /// <summary>
    /// Only the completion handler sets this, and ImportFile waits on it, so the code after the
    /// wait sees the dataset the worker produced.
    /// </summary>
    private readonly System.Threading.AutoResetEvent AttachFileDone =

       new System.Threading.AutoResetEvent(false);



    /// <summary>
    /// ImportFile attaches the DoWork and completion handlers on each call, and the completion
    /// handler removes them again.
    /// </summary>
    private readonly BackgroundWorker AttachFileWorker =

       new System.ComponentModel.BackgroundWorker();



    /// <summary>
    /// Shared between threads: the worker replaces it with the parser's result, and ImportFile and
    /// TransferConfirmedData read it after the wait returns.
    /// </summary>
    private Pellavo.Data.Common.ExJobDataSet oDataSet =

       new Pellavo.Data.Common.ExJobDataSet();



    /// <summary>
    /// Stores parsed data in the worker and accepts it in TransferConfirmedData, using the global
    /// database settings and lookup data.
    /// </summary>
    private Pellavo.Data.Rules.ExJobDataSetRules dataRule =

       new Pellavo.Data.Rules.ExJobDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings,

                                               Pellavo.Data.Rules.StaticDataSet.LookupData);



    public ExJobImporter() { }



    /// <summary>

    /// Core process to import data file

    /// </summary>

    /// <param name="filePath">File that specifies the data to be imported</param>

    /// <param name="doTransfer">Transfer the data from stored to respectives tables</param>

    internal void ImportFile(string filePath, bool doTransfer)

    {

        // Exception may be generated in the background process

        // therefore wrap it around a try/catch block

        try



        {

            // Quotes are stripped so that a path passed with surrounding quotes, such as
            // "in\job.txt", resolves to in\job.txt.
            filePath = filePath.Replace("\"", string.Empty);



            AttachFileWorker.DoWork += new DoWorkEventHandler(AttachFileWorker_DoWork);

            AttachFileWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(AttachFileWorker_DoWorkCompleted);



            Caltevan.Common.Logger.LogInfo(string.Format("Starting AttachFile Task [File:{0}]", filePath));



            // A missing file ends the run with exit code -2 before the worker is started.
            if (!System.IO.File.Exists(filePath))

            {

                Caltevan.Common.Logger.LogError(string.Format("[File Not Found] {0}", filePath));



                Environment.ExitCode = -2;

                return;

            }



            // Carries the path to the worker and brings the parser's total and error counts back.
            ImportState doArgs = new ImportState();

            doArgs.SetFilePath(filePath);



            // Reset runs before RunWorkerAsync so it cannot clear the signal; Set is raised on the
            // completion callback, which in a console host without a synchronization context
            // comes from the pool and may run before this thread resumes.
            AttachFileDone.Reset();

            AttachFileWorker.RunWorkerAsync(doArgs);

            // Blocks until AttachFileWorker_DoWorkCompleted calls Set; exceptions thrown in DoWork
            // do not reach this thread but arrive in that handler as e.Error.
            AttachFileDone.WaitOne();



            // Only the first job row is examined; if the table is empty, logging, counts and
            // transfer are all skipped.
            Pellavo.Data.Common.ExJobTableRow dtRow =

               oDataSet.ExJobTable.Count > 0 ? oDataSet.ExJobTable[0] : null;



            if (dtRow != null)

            {

#region log the file container messages (if any)



                Pellavo.Data.Rules.ExJobStatusType jobStatus =

                   (Pellavo.Data.Rules.ExJobStatusType)dtRow.ValExJobStatus;



                string info = Caltevan.Data.Rules.Field.ToString(dtRow.ValStatusInfo);



                // Status text is written next to the input: for job.txt an Error status gives
                // job.xerr, and any other status gives job.xlog.
                if (info.Length > 0)

                {

                    if (jobStatus == Pellavo.Data.Rules.ExJobStatusType.Error)

                    {

                        // Must be Error..

                        string fileLog =

                           System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filePath),

                                                  System.IO.Path.GetFileNameWithoutExtension(filePath) + ".xerr");



                        // WriteAllText replaces any log of the same name from an earlier run.
                        System.IO.File.WriteAllText(fileLog, info, System.Text.Encoding.UTF8);



                        Caltevan.Common.Logger.LogError(string.Format("[Error Log] {0}", fileLog));



                        Environment.ExitCode = -2;

                    }

                    else

                    {

                        string fileLog =

                           System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filePath),

                                                  System.IO.Path.GetFileNameWithoutExtension(filePath) + ".xlog");



                        System.IO.File.WriteAllText(fileLog, info, System.Text.Encoding.UTF8);



                        Caltevan.Common.Logger.LogWarning("ATTACH FILE completed - some file(s) not found");

                        Caltevan.Common.Logger.LogWarning(string.Format("[Skipped File(s)] {0}", fileLog));



                        Environment.ExitCode = 1; // change exit code to Warning

                    }

                }



#endregion

                // Both counts were copied from the parser by the worker and are safe to read here
                // only because the wait has returned.
                Caltevan.Common.Logger.LogInfo(string.Format("{0} file(s) successfully updated",

                                                          doArgs.GetTotalRows()));



                Caltevan.Common.Logger.LogInfo(string.Format("{0} file(s) not found..",

                                                          doArgs.GetErrorRows()));



                // Staged data moves on only when the caller asked for it and the job did not end
                // in Error; the completion handler sets that status when the worker threw.
                if (doTransfer && (jobStatus != Pellavo.Data.Rules.ExJobStatusType.Error))

                {

                    // Transfer data

                    TransferConfirmedData();

                }

            }

        }

        catch (Exception ex)

        {

            // Any exception on this thread, including the log-file writes, sets -1 and is logged
            // with its stack trace.
            Environment.ExitCode = -1;



            Caltevan.Common.Logger.LogCritical(

               ex.Message + Environment.NewLine + ex.StackTrace);

        }

    }



    /// <summary>
    /// Runs on a pool thread. It parses the file into oDataSet, copies the parser's counts into the
    /// ImportState and, when the result holds data, stores it through dataRule. An exception here
    /// ends the work and reaches the completion handler as e.Error.
    /// </summary>
    private void AttachFileWorker_DoWork(object sender, DoWorkEventArgs e)

    {

        ImportState doArgs = e.Argument as ImportState;



        Pellavo.Data.Import.Core.FileParser attachFileParser = new Pellavo.Data.Import.Core.FileParser();



        try

        {

            // The rank from global options is set before Parse so that it applies to this parse.
            attachFileParser.ImageRank = Pellavo.Data.Rules.AppConfig.GlobalOptions.ImageRank;



            // Parse returns the dataset to keep, and this assignment is what the main thread reads
            // after the wait.
            oDataSet =

               attachFileParser.Parse(doArgs.GetFilePath(),

                                      oDataSet,

                                      true);



            doArgs.SetTotalRows(attachFileParser.TotalRows());

            doArgs.SetErrorRows(attachFileParser.ErrorRows());

        }

        finally

        {

            // Disposal runs even when parsing fails, before the exception moves on to the
            // completion handler.
            attachFileParser.Dispose();

        }



        #region storing on the server

        // Storing is skipped when the parsed dataset holds nothing to store.
        if (dataRule.HasData(oDataSet))

        {

            dataRule.StoreData(oDataSet);

        }

        #endregion

    }



    /// <summary>
    /// Detaches both handlers so the worker holds no subscriptions after a run, turns the outcome
    /// into an exit code, then releases the waiting thread.
    /// </summary>
    private void AttachFileWorker_DoWorkCompleted(object sender, RunWorkerCompletedEventArgs e)

    {

        AttachFileWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(AttachFileWorker_DoWorkCompleted);

        AttachFileWorker.DoWork -= new DoWorkEventHandler(AttachFileWorker_DoWork);



        Pellavo.Data.Common.ExJobTableRow dtRow =

           oDataSet.ExJobTable.Count > 0 ? oDataSet.ExJobTable[0] : null;



        if (e.Error != null)

        {

            if (dtRow != null)

            {

                // Marking the job as Error makes ImportFile write an .xerr log when status text
                // exists, and skip the transfer.
                dtRow.ValExJobStatus = (int)Pellavo.Data.Rules.ExJobStatusType.Error;

            }



            Environment.ExitCode = -1;



            Caltevan.Common.Logger.LogCritical(

               e.Error.Message + Environment.NewLine + e.Error.StackTrace);

        }

        else if (oDataSet.HasErrors || ((dtRow != null) && dtRow.ValExJobStatus.Equals((int)Pellavo.Data.Rules.ExJobStatusType.Error)))

        {

            // With no exception, row errors in the dataset or an Error job status from the parse
            // give exit code -2.
            Environment.ExitCode = -2;



            Caltevan.Common.Logger.LogError("ATTACH FILE completed with error(s)");

        }



        // This has to run on every path through the handler, or ImportFile waits forever.
        AttachFileDone.Set();

    }



    /// <summary>

    /// Transfer the confirmed imported data

    /// from staging to respective tables

    /// </summary>

    private void TransferConfirmedData()

    {

        try

        {

            // A false result from AcceptData counts as a failure (-1); an exception does the same
            // and is logged with its stack trace.
            if (!dataRule.AcceptData(oDataSet))

            {

                Environment.ExitCode = -1;



                Caltevan.Common.Logger.LogError("Data transfer fail..");

            }



            // No explicit error display when everything went well
        }

        catch (Exception ex)

        {

            Environment.ExitCode = -1;



            Caltevan.Common.Logger.LogCritical(

               ex.Message + Environment.NewLine + ex.StackTrace);

        }

    }



    /// <summary>
    /// Passed as the worker argument. The worker sets the counts on its own thread and ImportFile
    /// reads them only after the wait handle is signalled.
    /// </summary>
    private sealed class ImportState

    {

        private string filePath;

        private int totalRows;

        private int errorRows;



        public ImportState() { }



        public string GetFilePath()

        {

            return filePath;

        }



        public void SetFilePath(string path)

        {

            filePath = path;

        }



        public int GetTotalRows()

        {

            return totalRows;

        }



        public void SetTotalRows(int count)

        {

            totalRows = count;

        }



        public int GetErrorRows()

        {

            return errorRows;

        }



        public void SetErrorRows(int count)

        {

            errorRows = count;

        }

    }
}
