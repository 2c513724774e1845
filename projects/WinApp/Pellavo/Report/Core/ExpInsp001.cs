/*
 * Exports inspection records, joined to project plans, the ANC relation, catalogue, activity and
 * catalogue location tables, ordered by plan number and tagged with the collection name. The
 * MergeStart handler converts date columns to ISO form and turns numeric status codes into enum
 * names. It also turns pipe-separated cause IDs into code values and then drops the numeric
 * columns. GetCauseValues resolves the causes against one code table shared by all rows.
 */
namespace Pellavo.Report.Core
{
   #region namespaces
   using System;
   using System.Data;
   using System.Collections.Generic;

   using Caltevan.Common;
   using Caltevan.Data;
   using Caltevan.Data.Access;
   using Caltevan.Data.Rules;

   using Pellavo.Data.Rules;
   using Pellavo.Data.Common;
   #endregion

   public class ExpInsp001: DbReportBase
   {
       public ExpInsp001(DbSettings dbSettings, ILookupDataSet lookupDataSet): base(dbSettings, lookupDataSet)
       {
         string dtProjektPlan=SqlBuilder.GetSourceTable("DtProjektPlan", dbSettings.TableMapping);
         string dtInspection=SqlBuilder.GetSourceTable("DtInspection", dbSettings.TableMapping);
         string dtANC=SqlBuilder.GetSourceTable("DtANC", dbSettings.TableMapping);
         string dtCatalogue=SqlBuilder.GetSourceTable("DtCatalogue", dbSettings.TableMapping);
         string dtActivity=SqlBuilder.GetSourceTable("DtActivity", dbSettings.TableMapping);
         string dtCatLcn=SqlBuilder.GetSourceTable("DtCatLcn", dbSettings.TableMapping);

         UserCredDataSet userCredDataSet=(UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

         // DISTINCT collapses the repeats that arise when a plan has several ANC rows. The k, act
         // and c joins add no selected columns.
         this.SqlQuery= @"
            SELECT DISTINCT ins.[intInspectionID], " +
               "ins.[txtAP], " +
               "ins.[intPPlanNr], " +
               "ins.[txtActivity], " +
               "ins.[txtUser], " +
               "ins.[dtTimeStamp], " +
               "ins.[txtRemarks], " +
               "ins.[intInspectionStatus], " +
               "ins.[intEntryStatus], " +
               "ins.[intCauseID], " +
               "ins.[dtStartDate], " +
               "ins.[dtEndDate], " +
               "ins.[intUserName], " +
               "ins.[intFieldName], " +
               "ins.[intLabName], " +
               "ins.[intAdminName], " +
               "ins.[intOtherName], " +
               "pp.[txtsplSite] " +
            "FROM " + dtProjektPlan + " pp" +
               " INNER JOIN " + dtInspection + " ins ON pp.[intPPlanNr] = ins.[intPPlanNr]" +
               " INNER JOIN " + dtANC + " a ON ins.[intPPlanNr] = a.[intPPlanNr]" +
               " LEFT OUTER JOIN " + dtCatalogue + " k ON a.[intCatalogueID] = k.[intCatalogueID]" +
               " LEFT OUTER JOIN " + dtActivity + " act ON ins.[intActivityID] = act.[intActivityID]" +
               " LEFT OUTER JOIN " + dtCatLcn + " c ON a.[intCatLcnID] = c.[intCatLcnID]" +
            " ORDER BY ins.[intPPlanNr] ";

         this.FieldHeader=true;
         this.ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

         this.MergeStart += new EventHandler<EventArgs>(
            delegate(object sender, EventArgs e)

         {
         DataTable dt;
         DataColumn dcStartDate, dcCompDate, dcDateEntered, dcDateInvest, dcDateReport;
         String dateStr;

         if (DataSet == null) return;

         dt = DataSet.Tables[0];

         dcStartDate = dt.Columns["dtStartDate"];
         dcCompDate = dt.Columns["dtEndDate"];

         dcDateEntered = dt.Columns["date_Entered"];
         dcDateInvest = dt.Columns["dTDateStart"];
         dcDateReport = dt.Columns["dTDateFirst"];

         DataColumn dcStatus = dt.Columns["txtStatus"];
         DataColumn dcEntryStatusName = dt.Columns["txtEntryStatus"];
         DataColumn dcCauseValues = dt.Columns["txtCauseValues"];
         DataColumn dcInspectionStatus = dt.Columns["intInspectionStatus"];
         DataColumn dcEntryStatus = dt.Columns["intEntryStatus"];
         DataColumn dcCauseID = dt.Columns["intCauseID"];

         CodeListTable cachedCauseTable = new CodeListTable();

         foreach (DataRow row in dt.Rows)
         {
            row.BeginEdit();

            ReportUtility.UseDefaultLanguageValues(row);

            // Dates are converted even when empty, unlike the status and cause fields below, so
            // Misc.ToISODate can receive empty strings here.
            row[dcStartDate] = Misc.ToISODate(Field.ToString(row[dcStartDate]));
            row[dcCompDate] = Misc.ToISODate(Field.ToString(row[dcCompDate]));

            row[dcDateEntered] = Misc.ToISODate(Field.ToString(row[dcDateEntered]));
            row[dcDateInvest] = Misc.ToISODate(Field.ToString(row[dcDateInvest]));
            row[dcDateReport] = Misc.ToISODate(Field.ToString(row[dcDateReport]));

            // dateStr only holds text for the emptiness test. A non-empty status such as 2 is
            // replaced by the name of the EventStatus member whose value is 2.
            dateStr = Field.ToString(row[dcInspectionStatus]);
            if (dateStr.Length>0)
            {
               row[dcStatus] = Enum.GetName(typeof(EventStatus), row[dcInspectionStatus]);
            }

            dateStr = Field.ToString(row[dcEntryStatus]);
            if (dateStr.Length>0)
            {
               row[dcEntryStatusName]=Enum.GetName(typeof(EventEntryStatus), row[dcEntryStatus]);
            }

            // Cause IDs arrive as one pipe-separated string and are turned into a comma-separated
            // list of code values.
            dateStr = Field.ToString(row[dcCauseID]);
            if (dateStr.Length>0)
            {
                row[dcCauseValues] = GetCauseValues(dateStr, cachedCauseTable);
            }

            row.EndEdit();
         }

         // The numeric code columns are dropped after the loop, so only the name columns are
         // exported.
         dt.Columns.Remove(dcInspectionStatus);
         dt.Columns.Remove(dcEntryStatus);
         dt.Columns.Remove(dcCauseID);
       }

       );
       }

       /// <summary>
       /// Splits causes on '|', skips empty parts and non-numbers, looks up each ID and joins the
       /// code values found with ", ". For "3||x|7" the parts are "3", "x" and "7"; "x" is skipped,
       /// and if 3 and 7 resolve to A and B the result is "A, B". It returns an empty string when
       /// nothing resolves.
       /// </summary>
       private string GetCauseValues(string causes, CodeListTable cachedTable)
       {
           string[] causeIDs=causes.Split(new Char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);

           string causeResult=string.Empty;
           // One row object is reused for every lookup and read after each successful one.
           CodeListTableRow row=cachedTable.NewRow();

           foreach (string ID in causeIDs)
           {
              int id=0;
              if (int.TryParse(ID, out id))
              {
                 if (DataTableRules.LookupData(DbSettings, cachedTable, id, row))
                 {
                    causeResult+= Field.ToString(row.ValCodeValue) + ", ";
                 }
              }
           }

           if (causeResult.Length>0)
           {
              // Removes the final ", " that the loop leaves behind.
              causeResult=causeResult.Substring(0, causeResult.Length-2);
           }

           return causeResult;
       }
   }
}
