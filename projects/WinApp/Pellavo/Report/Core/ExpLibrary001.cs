/*
 * Exports publications linked through the ANC relation, with the catalogue joined, and adds one
 * pivot column per keyword when keywords are requested. The MergeStart handler fills those columns
 * for each row and flags publications that have a catalogue. It then expands line breaks in the
 * catalogue list text and drops the raw catalogue column.
 */
namespace Pellavo.Report.Core
{
   #region namespaces
   using System;
   using System.Collections.Generic;
   using System.Data;

   using Caltevan.Data;
   using Caltevan.Data.Access;
   using Caltevan.Data.Rules;

   using Pellavo.Data.Rules;
   using Pellavo.Data.Common;
   #endregion

   public class ExpLibrary001 : DbReportBase
   {
       public ExpLibrary001(DbSettings dbSettings, ILookupDataSet lookupDataSet): base(dbSettings, lookupDataSet)
       {
         string dtPublication = SqlBuilder.GetSourceTable("DtPublication", dbSettings.TableMapping);
         string dtRelation = SqlBuilder.GetSourceTable("DtANC", dbSettings.TableMapping);
         string dtCatalogue = SqlBuilder.GetSourceTable("DtCatalogue", dbSettings.TableMapping);

         // DISTINCT p.* keeps one row per publication even when several ANC rows point at it.
         this.SqlQuery=@"
          SELECT DISTINCT p.* "+
            "FROM " + dtPublication + " p" +
               " INNER JOIN " + dtRelation + " r ON p.[intPubID] = r.[intPubID]" +
               " LEFT OUTER JOIN " + dtCatalogue + " k ON k.[intCatalogueID] = p.[dtCatalogue]";

         this.FieldHeader =true;
         this.MergeStart += new EventHandler<EventArgs>(LibraryMergeStart);
       }

       private void LibraryMergeStart(object sender, EventArgs e)
       {
         DataTable dt;
         DataColumn dcThisCatalogue, dcKeyID;
         string keysToString;
         DataTable otherKeywords;

         if (DataSet==null) return;

         dt=DataSet.Tables[0];

         string fieldList=FieldList;
         dcKeyID=dt.Columns["intPubID"];
         dcThisCatalogue=dt.Columns["dtCatalogue"];

         DataColumn dcTogether=dt.Columns["booTogether"];
         DataColumn dcOtherCatalogues=dt.Columns["txtKCatalogues"];

         // Keywords are fetched only when no field list is set or the list names splKeyword.
         // Otherwise otherKeywords stays null and no keyword query runs.
         bool useKeywords=fieldList.Length==0 || fieldList.Contains("splKeyword");
         keysToString=useKeywords ? ReportUtility.KeysToString(dt, dcKeyID, "excel") : null;
         otherKeywords=useKeywords && keysToString!=null ? PublicationDataSetRules.PublicationKeywords(DbSettings, keysToString) : null;
         List<string> columnNames=ReportUtility.AddPivotColumns(otherKeywords, dt);

         foreach (DataRow row in dt.Rows)
         {
           row.BeginEdit();

           ReportUtility.CopyPivotValues(otherKeywords, row, row[dcKeyID], columnNames);

           ReportUtility.UseDefaultLanguageValues(row);

           // booTogether becomes "y" for any non-zero catalogue ID. Rows with no catalogue or a
           // zero catalogue keep their existing value.
           if (Field.HasValue(row[dcThisCatalogue]) && Convert.ToInt32(row[dcThisCatalogue])!=0)
           {
             row[dcTogether] = "y";
           }

           if (Field.HasValue(row[dcOtherCatalogues]))
           {
              row[dcOtherCatalogues] = Field.ToString(row[dcOtherCatalogues]).Replace("<br>", Environment.NewLine).Replace('\v', ' ');
           }

           row.EndEdit(); 
         }

         // The catalogue ID is removed after the loop, because the loop reads it to set
         // booTogether.
         dt.Columns.Remove(dcThisCatalogue);
       }

   }
}
