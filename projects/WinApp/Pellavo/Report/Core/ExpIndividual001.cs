/*
 * Exports the DataIndiv_Search rows matching the @idVal parameter. The handler then writes ISO and
 * display forms of each row's start and end dates and drops the two raw date columns.
 */
namespace Pellavo.Report.Core
{
   #region namespaces
   using System;
   using System.Data;

   using Caltevan.Data;
   using Caltevan.Data.Access;
   using Caltevan.Data.Rules;
   using Pellavo.Data.Rules;
   #endregion

   public class ExpIndividual001: DbReportBase
   {
       public ExpIndividual001(DbSettings dbSettings, ILookupDataSet lookupDataSet): base(dbSettings, lookupDataSet)
       {
         this.SqlQuery= "SELECT * FROM DataIndiv_Search WHERE IV_ID=@idVal";

         this.FieldHeader=true;

         this.MergeStart += new EventHandler<EventArgs>(LibraryMergeStart);
       }

       /// <summary>
       /// The start date fills IV_ASTRDateISO and IV_ASTRDateDisplay, and the end date fills
       /// iv_xSDateISO and IV_ASTRDateEndDisplay. When a date is empty, both of its targets stay
       /// unchanged.
       /// </summary>
       private void LibraryMergeStart(object sender, EventArgs e)
       {
         DataTable dt;
         DataColumn dcYearRange, dcYearRangeEnd;
         String dateStr;

         if (DataSet==null) return;

         dt=DataSet.Tables[0];

         dcYearRange=dt.Columns["IV_ASTRDate"];
         dcYearRangeEnd=dt.Columns["IV_ASTRDateEnd"];
         DataColumn dcIV_ASTRDateISO =dt.Columns["IV_ASTRDateISO"];
         DataColumn dcIV_ASTRDateDisplay=dt.Columns["IV_ASTRDateDisplay"];
         DataColumn dcIV_SSAddDate = dt.Columns["iv_xSDateISO"];
         DataColumn dcIV_ASTRDateEndDisplay = dt.Columns["IV_ASTRDateEndDisplay"];

         foreach (DataRow row in dt.Rows)
         {
           row.BeginEdit();

           ReportUtility.UseDefaultLanguageValues(row);

           dateStr=Field.ToString(row[dcYearRange]);
           if (dateStr.Length>0)
           {
             row[dcIV_ASTRDateISO]=Misc.ToISODate(dateStr);
             row[dcIV_ASTRDateDisplay] = Misc.ToDisplayDate(dateStr);
           }

           dateStr=Field.ToString(row[dcYearRangeEnd]);
           if (dateStr.Length>0)
           {
             row[dcIV_SSAddDate]=Misc.ToISODate(dateStr);
             row[dcIV_ASTRDateEndDisplay] = Misc.ToDisplayDate(dateStr);
           }

           row.EndEdit();
         }

         // The raw date columns are removed only after the loop, because every row reads them
         // first.
         dt.Columns.Remove(dcYearRange);
         dt.Columns.Remove(dcYearRangeEnd);
       }
   }
}
