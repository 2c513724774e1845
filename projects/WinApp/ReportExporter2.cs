/*
 * Produces a report data file for a stored report filter, and can zip the file and send a
 * notification. ExportReport resolves the filter and its report definition into a ReportInfo
 * through GetReportSetup, then runs rptWorker_DoWork on a BackgroundWorker and blocks on rptDone
 * until the completion handler signals. The worker creates the report class by name through
 * reflection, merges the filter's saved conditions with a collection condition, builds the SQL and
 * writes the data file. Back on the calling thread the file may be zipped, with the zip path kept
 * in tgtFile, and a mail is sent when mail parameters are given. Results go to
 * Environment.ExitCode: -1 for failures, and 1 when only the mail fails.
 */
using System;

using System.Data;

using System.Reflection;

using System.Collections.Generic;

using System.Collections.ObjectModel;



using QueryBuilder.Common;



using Caltevan.Data.Rules;

using Caltevan.Data.Access;



using Pellavo.Data.Common;



using Pellavo.Report.Core;



/// <summary>

/// Specialized class to handle execution of Crystal Reports

/// </summary>

///

internal sealed class ReportExporter2

{

    private int rptExitCode;

    /// <summary>
    /// Set only when the result is zipped; callers fall back to the data file path while it is
    /// null.
    /// </summary>
    private string tgtFile;



    /// <summary>
    /// The completion handler signals this; ExportReport resets it before starting the worker and
    /// waits on it afterwards.
    /// </summary>
    private System.Threading.AutoResetEvent rptDone =

       new System.Threading.AutoResetEvent(false);



    private System.ComponentModel.BackgroundWorker rptWorker =

       new System.ComponentModel.BackgroundWorker();



    public ReportExporter2() { }



    /// <summary>

    /// Process the execution of the Crystal Reports

    /// </summary>

    /// <param name="lookups">Lookup data set to be used</param>

    /// <param name="taskName">Name of CalviTix</param>

    /// <param name="rptFilter">Report filter code</param>

    /// <param name="filePath">Result data file</param>

    /// <param name="isZipped">Determine if result is Zipped (Yes) or Not (No)</param>

    /// <param name="collId">Collection identifier applied to the report filter</param>

    /// <param name="rptResults">Report results setting</param>

    /// <param name="taskMailParam">Task notification config and recipients</param>

    internal void ExportReport(ILookupDataSet lookups,

                               string taskName,

                               string rptFilter,

                               string filePath,

                               bool isZipped,

                               int? collId,

                               string rptResults,

                               string taskMailParam)

    {

        // Exception may be generated in the background process
        // therefore wrap it around a try/catch block
        try
        {
            // Quotes are stripped so that a quoted path resolves to the bare file name.
            filePath = filePath.Replace("\"", string.Empty);

            rptWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(rptWorker_DoWork);
            rptWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(rptWorker_DoWorkCompleted);

            // collId.Value throws InvalidOperationException when no collection id is given, and
            // the catch below turns that into exit code -1.
            ReportInfo rptInfo = GetReportSetup(collId.Value, 
                                                rptFilter, 
                                                lookups);

            // A missing filter or report definition is raised as an exception, so it ends on the
            // same -1 path.
            if (rptInfo == null)
            {
                throw new RptInvalidReportException("Invalid report filter or report code");
            }

            // The data file path from the database row is replaced by the caller's path, so the
            // worker writes where the caller expects.
            rptInfo.DataFile = filePath;

            Caltevan.Common.Logger.LogInfo(string.Format("Running report [code:{0}]",
                                                      rptFilter));

            rptDone.Reset();
            rptWorker.RunWorkerAsync(rptInfo);

            // Blocks until the completion handler runs; worker exceptions arrive there as e.Error,
            // not here.
            rptDone.WaitOne();

            // Zipping needs the worker to have produced the file; if it did not, nothing is zipped
            // and the data file path is reported.
            if (isZipped && System.IO.File.Exists(filePath))
            {
                string pathDir = System.IO.Path.GetDirectoryName(filePath);

                string fileZip = System.IO.Path.Combine(pathDir,
                                 System.IO.Path.GetFileNameWithoutExtension(filePath) +
                                 @".zip");



                // If filePath is same as result file, no need to copy

                if (String.Compare(filePath, fileZip, true) != 0)

                {

                    // Replace existing ZIP file

                    if (System.IO.File.Exists(fileZip))

                    {

                        System.IO.File.Delete(fileZip);

                    }



                    using (Ionic.Zip.ZipFile zipFile = new Ionic.Zip.ZipFile())

                    {

                        // An empty directory path stores the file at the archive root instead of
                        // under its folder path.
                        zipFile.AddFile(filePath, string.Empty);



                        // A value of -1 turns off DotNetZip's parallel deflate, so compression
                        // runs on a single thread.
                        zipFile.ParallelDeflateThreshold = -1;

                        zipFile.Save(fileZip);

                    }



                    // Clean the leftover

                    System.IO.File.Delete(filePath);

                }



                // The zip path becomes the output file, and the later log line and mail use it
                // instead of the data file path.
                SetOutputFile(fileZip);

            }
            Caltevan.Common.Logger.LogInfo(
                string.Format("[report result file] {0}", GetOutputFile() ?? filePath)
            );

            // Mail is sent only when parameters are given and no earlier step has set a warning or
            // error code.
            if (taskMailParam != null &&
                (Environment.ExitCode == 0))
            {

                CalviTix.MailTextParam mailTextParam = new CalviTix.MailTextParam();
                {
                    mailTextParam.SysName = Pellavo.Data.Rules.SysConfig.Value.SystemName;

                    mailTextParam.TaskName = taskName;

                    mailTextParam.ReportCode = rptInfo.ReportCode;

                    mailTextParam.ReportName = rptInfo.ReportName;

                    mailTextParam.ReportFilter = rptFilter;

                    mailTextParam.ReportFile = System.IO.Path.GetFileName(GetOutputFile() ?? filePath);

                    // Local time in 24-hour year-month-day hours:minutes:seconds form.
                    mailTextParam.ReportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                }

                string[] mailRecipients = new string[] { GetOutputFile() ?? filePath };



                // A false result only lowers the run to warning code 1; the report file itself
                // stays in place.
                if (CalviTix.TaskMail.SendMail(Pellavo.Data.Rules.DbConfig.DbSettings,
                                                 taskMailParam,

                                                 mailRecipients,

                                                 mailTextParam))

                {

                    Caltevan.Common.Logger.LogInfo("Notification to recipient(s) - successful");

                }

                else

                {

                    if (Environment.ExitCode == 0)

                    {

                        Environment.ExitCode = 1;

                    }



                    Caltevan.Common.Logger.LogWarning("Notification to recipient(s) - not possible");

                }

            }

        }

        catch (Exception ex)

        {

            // Failures on this thread, including a missing report setup and zip errors, set -1 and
            // are logged with their stack trace.
            Environment.ExitCode = -1;



            Caltevan.Common.Logger.LogCritical(

               ex.Message + Environment.NewLine + ex.StackTrace);

        }

    }



    internal string GetOutputFile()

    {

        return this.tgtFile;

    }



    internal void SetOutputFile(string path)

    {

        this.tgtFile = path;

    }



    /// <summary>
    /// Runs on a pool thread and builds the report data file from rptInfo; any exception here
    /// reaches rptWorker_DoWorkCompleted as e.Error.
    /// </summary>
    private void rptWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)

    {

        // ReportClass must name a type in the Pellavo.Report.Core namespace of the DbReportBase
        // assembly. If it does not, GetType returns null and CreateInstance throws.
        ReportInfo rptInfo = e.Argument as ReportInfo;



        // Report class is instantiated dynamically by name

        DbReportBase reportSetup = (DbReportBase)Activator.CreateInstance(
            Assembly.GetAssembly(typeof(DbReportBase)).GetType("Pellavo.Report.Core." + rptInfo.ReportClass),
            new Object[] { Pellavo.Data.Rules.DbConfig.DbSettings, rptInfo.LookupDataSet });



        // The report definition is copied onto the instance before LoadReport, which returns the
        // settings whose connection type drives the command built below.
        reportSetup.ReportFile = rptInfo.ReportFile;

        reportSetup.DataFile = rptInfo.DataFile;

        reportSetup.ReportCode = rptInfo.ReportCode;

        reportSetup.ReportName = rptInfo.ReportName;

        reportSetup.FieldList = rptInfo.ReportFields;

        reportSetup.SelectList = rptInfo.SelectList;

        reportSetup.IncludeTitle = rptInfo.InclTitle;



        DbSettings dbSett = reportSetup.LoadReport();



        #region merge sql query
        // Conditions start from the filter's saved XML, and the collection condition is then added
        // or updated so that it reflects the given collection id.
        QueryBuilder.Common.QbConditions dbFilters = new QueryBuilder.Common.QbConditions();

        dbFilters.AssignSavedConditions(
            QbSavedCondition.DeserializeFromXML(Caltevan.Data.Rules.Field.ToString(rptInfo.CondFilter)), true);

        SetCollectionCondition(rptInfo.CollID, rptInfo.CondCode, dbFilters);



        // Handlers are attached only after every condition, including the collection one, is in
        // place.
        Pellavo.Data.Rules.QbConditionHelperBase.AttachEventHandlers(dbFilters);

        #endregion



        // Creates an empty command for the connection type; BuildSQL then fills it from the
        // report's base query and the conditions.
        System.Data.IDbCommand cmdSql = SqlBuilder.DbCommand(dbSett.ConnType);



        // Both sql and condition are modified

        QueryBuilder.Common.QbBuilder.BuildSQL(dbSett.ConnType,

                                               cmdSql,

                                               dbFilters,

                                               reportSetup.SqlQuery);



        reportSetup.SqlQueryMod = cmdSql;

        // A text form of the condition values is kept alongside the built command.
        reportSetup.SqlQueryText = QueryBuilder.Common.QbBuilder.ValuesToText(dbFilters);



        reportSetup.SetProperties();



        DbReportBase printSetup = reportSetup as DbReportBase;



        if (printSetup != null)

        {

            // Any existing data file is deleted before it is created again.
            printSetup.FileDelete(reportSetup.DataFile);

            printSetup.CreateDataFile(reportSetup.DataFile, false, false);

        }

        else

        {

            throw new RptInvalidReportException("Invalid report code or report file");

        }

    }



    /// <summary>
    /// Detaches both handlers, turns a worker exception into exit code -1 with its stack trace
    /// logged, and always signals rptDone so that ExportReport can continue.
    /// </summary>
    private void rptWorker_DoWorkCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)

    {

        rptWorker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(rptWorker_DoWorkCompleted);

        rptWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(rptWorker_DoWork);

        if (e.Error != null)
        {
            Environment.ExitCode = -1;

            Caltevan.Common.Logger.LogCritical(
                e.Error.Message + Environment.NewLine + e.Error.StackTrace
            );
        }
        else if (Environment.ExitCode == 0)
        {
            // succeed
            Environment.ExitCode = rptExitCode;
        }

        rptDone.Set();
    }



    /// <summary>
    /// Looks up the filter by code, then the report definition by the filter's report type, and
    /// returns null when either is missing. The result merges both rows: the kind and saved
    /// conditions come from the filter, the rest from the report definition, plus the given
    /// collection id and lookup set.
    /// </summary>
    private ReportInfo GetReportSetup(int collId,
                                      string rptFilter,
                                      ILookupDataSet lookupDataSet)

    {

        // The code dataset is taken from the lookup set by name, and its tables are reused as
        // lookup buffers.
        CodeDataSet dsCc = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");

        ReportFilterTableRow rowRptF;

        ReportList01ViewRow rowRpt;



        #region Retrieve Report Filter

        ReportFilterTable dtRptF = dsCc.ReportFilterTable;

        {

            // Clearing first means the Count check below reflects only this lookup.
            dtRptF.Clear();

            // The new row is never added to the table; it only carries the filter code passed to
            // SeekDataDirect.
            rowRptF = dtRptF.NewRow();

            rowRptF.ValFilterCode = rptFilter;

            Caltevan.Data.Rules.DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings,

                                                         dtRptF,

                                                         rowRptF,

                                                         null);

            if (dtRptF.Count == 0)
            {
                // Invalid Report Filter

                return null;
            }

            // When more than one row matches, the first one is used.
            rowRptF = dtRptF[0];
        }
        #endregion

        #region Retrieve Report List 01 based on Report Filter ID
        ReportList01View dtRptList = dsCc.ReportList01View;
        {
            dtRptList.Clear();
            rowRpt = dtRptList.NewRow();
            // The report type from the filter row selects the report definition.
            rowRpt.ValReportTypeID = rowRptF.ValReportTypeID;
            Caltevan.Data.Rules.DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings,
                                                         dtRptList,
                                                         rowRpt,
                                                         null);
            if (dtRptList.Count == 0)
            {
                // Invalid Report Type - very unlikely

                return null;
            }

            rowRpt = dtRptList[0];
        }
        #endregion

        // Each text column is passed through Field.ToString before it is stored.
        return new ReportInfo()
        {
            ReportTypeID = rowRpt.ValReportTypeID,
            ReportKind = (Pellavo.Data.Rules.ReportKindType)rowRptF.ValReportKind,
            ReportCode = Caltevan.Data.Rules.Field.ToString(rowRpt.ValReportCode),
            ReportName = Caltevan.Data.Rules.Field.ToString(rowRpt.ValReportName),
            ReportDescr = Caltevan.Data.Rules.Field.ToString(rowRpt.ValReportDescr),
            InclTitle = Convert.ToBoolean(rowRpt.ValInclTitle),
            ReportFields = Caltevan.Data.Rules.Field.ToString(rowRpt.ValReportFields),
            SelectList = Caltevan.Data.Rules.Field.ToString(rowRpt.ValSelectList),
            ReportFile = Caltevan.Data.Rules.Field.ToString(rowRpt.ValReportFile),
            ReportClass = Caltevan.Data.Rules.Field.ToString(rowRpt.ValReportClass),
            CondCode = Caltevan.Data.Rules.Field.ToString(rowRpt.ValCondCode),
            CondFilter = Caltevan.Data.Rules.Field.ToString(rowRptF.ValConditions),
            DataFile = Caltevan.Data.Rules.Field.ToString(rowRpt.ValDataFile),
            CollID = collId,
            LookupDataSet = lookupDataSet
        };
    }



    /// <summary>
    /// Ties the report to one collection by making sure there is a FormID condition equal to
    /// collectionId, but only for condition codes found in the resource string. An existing FormID
    /// condition keeps its settings and only has its values replaced; otherwise a new, protected
    /// equality condition is added.
    /// </summary>
    private void SetCollectionCondition(int collectionId,

                                  string condCode,

                                  QbConditions qbConditions)

    {

        // Add the FormID to the Report FILTER

        if (StringResources.GetString(-253988549).Contains(condCode))

        {

            // Find returns the first condition on the FormID field, or null if there is none.
            QbCondition findForm = qbConditions.Find(

                                      delegate(QbCondition cond)

                                      {

                                          return cond.FieldName == "FormID";

                                      }

            );



            if (findForm == null)

            {

                findForm = new QbCondition();

                {

                    // EVENT reports filter on EventView01; any other code accepted above uses
                    // ExposedView01.
                    findForm.TableName = (condCode == "EVENT") ? "EventView01" : "ExposedView01";

                    findForm.FieldName = "FormID";

                    findForm.TableNamePrefix = true;

                    findForm.Id = findForm.TableFieldName;

                    findForm.FieldType = DataType.Int;

                    findForm.InputType = InputType.Dropdown;

                    findForm.IsSelected = true;

                    findForm.Operator = OperatorType.Equal;

                    findForm.ValueDefault = collectionId;

                    findForm.Value = collectionId;

                    // Marked read-only (VisibleProtected) so that the collection value is used as
                    // given when the SQL is built.
                    findForm.Status = (ConditionStatus.VisibleProtected |

                                       ConditionStatus.None);

                }

                qbConditions.Add(findForm);

            }

            else

            {

                // Only the values change, so an existing condition keeps its table, operator and
                // status.
                findForm.ValueDefault = collectionId;

                findForm.Value = collectionId;

            }

        }

    }
}
