/*
 * Exports the tasks of the user's current collection with a header row. The constructor joins the
 * mapped task view to the user, object, survey, item and task report views, for the collection ID
 * fixed into the SQL text at construction. A MergeStart handler then rewrites each row. It applies
 * default-language values, turns an eight-character collection date into an ISO date, and writes
 * EventStatus and EventEntryStatus names into companion columns. It also turns vertical tabs in
 * comments into spaces. Afterwards the numeric status columns and the login and user ID columns
 * are dropped.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
   public class ExpGisTask01 : DbReportBase
   {
      #region Constructors

      /// <summary>
      /// Every source is addressed as "v" plus its mapped table name, and all joins are outer, so a
      /// task without a user, object, survey, item or report still appears.
      /// </summary>
      public ExpGisTask01(DbSettings dbSettings, ILookupDataSet lookupDataSet)
         : base(dbSettings, lookupDataSet)
      {
         // Get table mappings
         string collectionTask = SqlBuilder.GetSourceTable("CollectionTask", dbSettings.TableMapping);
         string users = SqlBuilder.GetSourceTable("Users", dbSettings.TableMapping);
         string collectionItem = SqlBuilder.GetSourceTable("CollectionItem", dbSettings.TableMapping);
         string collectionObject = SqlBuilder.GetSourceTable("CollectionObject", dbSettings.TableMapping);
         string taskReport = SqlBuilder.GetSourceTable("TaskReport", dbSettings.TableMapping);
         string survey = SqlBuilder.GetSourceTable("CollectionSurvey", dbSettings.TableMapping);

         // Load current collection ID
         UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

         // Create SQL query
         base.SqlQuery =
            "SELECT " +
            "[V].[ValTaskID], " +
            "[V].[ValSubTaskID], " +
            "[V].[ValEventID], " +
            "[V].[ValCollMapNo], " +
            "[V].[ValCollPop], " +
            "[V].[ValCollLine], " +
            "[V].[ValCollYear], " +
            "[V].[ValCollNo], " +
            "[V].[ValSurveyor], " +
            "[V].[ValSurveyYear], " +
            "[V].[ValSurveyMonth], " +
            "[V].[ValSurveyDay], " +
            "[V].[ValSurveyComment], " +
            "[V].[ValStatusID], " +
            "[V].[ValIsPart], " +
            "[V].[ValCollDate], " +
            "[V].[ValActivity], " +
            "[V].[ValEntryID], " +
            "[V].[ValEntryStatusID], " +
            "[V].[ValEntryStatusDesc], " +
            "[V].[ValEntryStatusComment], " +
            "[V].[ValEntryStatusDesc2], " +
            "[V].[ValEntryStatusComment2], " +
            "[V].[ValTotalDesc], " +
            "[V].[ValTotalComment], " +
            "[V].[ValIsChanged], " +
            "[V].[ValChangedDate], " +
            "[V].[ValLoginID], " +
            "[V].[ValUserID], " +
            "[V].[ValLoginID_Creator], " +
            "[V].[ValUserID_Creator], " +
            "[V].[ValDateCreated], " +
            "[V].[ValDateChanged], " +
            "[V].[ValTimeSpend] " +
            "FROM [v" + collectionTask + "] AS [V] " +
            "LEFT OUTER JOIN [v" + users + "] AS [U] ON [U].[UserID] = [V].[ValUserID] " +
            "LEFT OUTER JOIN [v" + collectionObject + "] AS [C] ON [C].[CollObjectID] = [V].[ValCollObjectID_FK] " +
            "LEFT OUTER JOIN [v" + survey + "] AS [S] ON [S].[SurveyID] = [V].[ValSurveyID_FK] " +
            "LEFT OUTER JOIN [v" + collectionItem + "] AS [I] ON [I].[ItemID] = [V].[ValItemID_FK] " +
            "LEFT OUTER JOIN [v" + taskReport + "] AS [TR] ON [TR].[TaskReportID] = [V].[ValTaskReportID] " +
            "WHERE [V].[ValCollID] = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() + " ";

         // Header row on; ReportCollection takes the current collection name.
         FieldHeader = true;
         ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

         // Formatting of date values after export and before merge
         MergeStart += delegate(object sender, EventArgs args)
         {
            // Does nothing when no data was loaded; the rows come from the first table.
            if (DataSet == null)
               return;

            DataTable dataTable = DataSet.Tables[0];

            #region Get column information
            string value;

            // Each status is held as a pair: the numeric column ending in 0 and the column ending
            // in 1 that receives its name. Only the numeric one is removed afterwards.
            DataColumn columnIsComplete0 = dataTable.Columns["ValStatusID"];
            DataColumn columnIsComplete1 = dataTable.Columns["ValStatusID1"];

            DataColumn columnEntryStatusComment0 = dataTable.Columns["ValEntryStatusComment"];
            DataColumn columnEntryStatusComment2 = dataTable.Columns["ValEntryStatusComment2"];

            DataColumn columnEntryStatusID0 = dataTable.Columns["ValEntryStatusID"];
            DataColumn columnEntryStatusID1 = dataTable.Columns["ValEntryStatusID1"];

            DataColumn columnCollDate0 = dataTable.Columns["ValCollDate"];
            DataColumn columnTotalComment = dataTable.Columns["ValTotalComment"];

            DataColumn columnLoginID = dataTable.Columns["ValLoginID"];
            DataColumn columnUserID = dataTable.Columns["ValUserID"];
            DataColumn columnLoginIDCreator = dataTable.Columns["ValLoginID_Creator"];
            DataColumn columnUserIDCreator = dataTable.Columns["ValUserID_Creator"];
            #endregion

            foreach (DataRow row in dataTable.Rows)
            {
               row.BeginEdit();

               // Use default language
               ReportUtility.UseDefaultLanguageValues(row);

               // Collection dates are handled as yyyymmdd text. A value of YYYY0000 becomes
               // YYYY0101 before Misc.ToISODate, and values of any other length are left
               // untouched.
               value = Field.ToString(row[columnCollDate0]);
               if (value.Length == 8)
               {
                  string yearPart = value.Substring(0, 4);
                  string monthPart = value.Substring(4, 2);
                  string dayPart = value.Substring(6, 2);

                  // A zero month or day is raised to 01, so a partial date still names a real
                  // calendar day.
                  if (monthPart == "00")
                     monthPart = "01";
                  if (dayPart == "00")
                     dayPart = "01";

                  value = yearPart + monthPart + dayPart;
                  row[columnCollDate0] = Misc.ToISODate(value);
               }

               #region Substitute Task IsComplete
               // Only non-empty status values are translated. An empty one leaves ValStatusID1 as
               // it was.
               if (Field.ToString(row[columnIsComplete0]).Length > 0)
               {
                  row[columnIsComplete1] = Enum.GetName(typeof(EventStatus), row[columnIsComplete0]);                    
               }
               #endregion

               #region Substitute Entry Status
               if (Field.ToString(row[columnEntryStatusID0]).Length > 0)
               {
                  row[columnEntryStatusID1] = Enum.GetName(typeof(EventEntryStatus), row[columnEntryStatusID0]);
               }
               #endregion

               #region Substitute special characters
               // Character 11 (vertical tab) becomes character 32 (space) in each comment field
               // that has a value.
               if (Field.HasValue(row[columnEntryStatusComment0]))
                  row[columnEntryStatusComment0] = Field.ToString(row[columnEntryStatusComment0]).Replace("\r\n", "\r\n").Replace((char)11, (char)32);
               if (Field.HasValue(row[columnEntryStatusComment2]))
                  row[columnEntryStatusComment2] = Field.ToString(row[columnEntryStatusComment2]).Replace("\r\n", "\r\n").Replace((char)11, (char)32);
               if (Field.HasValue(row[columnTotalComment]))
                  row[columnTotalComment] = Field.ToString(row[columnTotalComment]).Replace("\r\n", "\r\n").Replace((char)11, (char)32);
               #endregion

               row.EndEdit();
            }

            #region Remove redundant columns
            // Removed only after the loop, because the loop reads the status ID columns. The login
            // and user ID columns are dropped from the export.
            dataTable.Columns.Remove(columnIsComplete0);
            dataTable.Columns.Remove(columnEntryStatusID0);
            dataTable.Columns.Remove(columnLoginID);
            dataTable.Columns.Remove(columnUserID);
            dataTable.Columns.Remove(columnLoginIDCreator);
            dataTable.Columns.Remove(columnUserIDCreator);
            #endregion
         };
      }
      #endregion
   }
}
