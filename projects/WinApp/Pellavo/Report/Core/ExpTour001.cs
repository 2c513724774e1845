/*
 * Exports the tours of the user's collection together with their teams. The constructor composes
 * the query and names the collection for the report. The MergeStart handler returns early without
 * a DataSet; otherwise it rewrites the first table. It normalises multi-line text, splits language
 * values, converts dates and turns three status codes into enum names. The code columns are
 * dropped only after every row is done, because the loop still reads them.
 */
using System;
using System.Data;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{

    public class ExpTour001 : DbReportBase
    {

        public ExpTour001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            string team = SqlBuilder.GetSourceTable("Team", dbSettings.TableMapping);
            string tour = SqlBuilder.GetSourceTable("Tour", dbSettings.TableMapping);
            string teamTour = SqlBuilder.GetSourceTable("TeamTour", dbSettings.TableMapping);

            var userCred = (UserCredDataSet)this.LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            // Each tour of the collection pairs with the teams that TeamTour links to it.
            this.SqlQuery = "Select * From " + team + " t Inner Join " + tour + " r On t.CollectionID=r.CollectionID And r.TourID In (Select TourID From " + teamTour + " Where TeamID=t.TeamID) Where t.CollectionID=" + UserCredDataSetRules.CollID(userCred).ToString() + " Order By StartDate, TeamName, TourName";

            this.FieldHeader = true;
            // ReportCollection takes the collection name from the same credentials whose ID
            // filters the query.
            this.ReportCollection = UserCredDataSetRules.CollName(userCred);

            this.MergeStart += new EventHandler<EventArgs>(ExpTeam001_MergeStart);
        }

        void ExpTeam001_MergeStart(object sender, EventArgs e)
        {
            if (this.DataSet == null)
            {
                return;
            }

            DataTable tblExport = this.DataSet.Tables[0];

            DataColumn colEventStatus           = tblExport.Columns["EventStatus"];
            DataColumn colEventStatusName       = tblExport.Columns["EventStatusName"];
            DataColumn colEventEntryKind        = tblExport.Columns["EventEntryKind"];
            DataColumn colEventEntryKindName    = tblExport.Columns["EventEntryKindName"];
            DataColumn colEventEntryStatus      = tblExport.Columns["EventEntryStatus"];
            DataColumn colEventEntryStatusName  = tblExport.Columns["EventEntryStatusName"];
            DataColumn colMemo                  = tblExport.Columns["Memo"];
            DataColumn colWeather               = tblExport.Columns["Weather"];
            DataColumn colYYRemark              = tblExport.Columns["YYRemark"];
            DataColumn colStartDate             = tblExport.Columns["StartDate"];
            DataColumn colEndDate               = tblExport.Columns["EndDate"];
            DataColumn colDateFrom              = tblExport.Columns["DateFrom"];
            DataColumn colDateTo                = tblExport.Columns["DateTo"];

            // AddLanguageColumns runs once for each of the three text columns before the loop. The
            // loop then calls ParseLanguageValue on those same columns for every row.
            ReportUtility.AddLanguageColumns(colMemo);
            ReportUtility.AddLanguageColumns(colWeather);
            ReportUtility.AddLanguageColumns(colYYRemark);

            foreach (DataRow row in tblExport.Rows)
            {
                row.BeginEdit();

                if (Field.HasValue(row[colWeather]))
                {
                    // Vertical tab characters in the text become "<br/>", so a two-line entry
                    // keeps its break. This happens before ParseLanguageValue reads the column;
                    // the remark column below is treated the same way.
                    row[colWeather] = Field.ToString(row[colWeather]).Replace("\x0B", "<br/>").Replace('\x0B', ' ');
                }

                if (Field.HasValue(row[colYYRemark]))
                {
                    row[colYYRemark] = Field.ToString(row[colYYRemark]).Replace("\x0B", "<br/>").Replace('\x0B', ' ');
                }

                ReportUtility.ParseLanguageValue(row, colMemo);
                ReportUtility.ParseLanguageValue(row, colWeather);
                ReportUtility.ParseLanguageValue(row, colYYRemark);

                // UseDefaultLanguageValues runs after the per-column parsing, and this order holds
                // for every row.
                ReportUtility.UseDefaultLanguageValues(row);

                // All four date columns pass through Misc.ToISODate, empty values included, since
                // no HasValue test guards them here.
                row[colStartDate]   = Misc.ToISODate(Field.ToString(row[colStartDate]));
                row[colEndDate]     = Misc.ToISODate(Field.ToString(row[colEndDate]));
                row[colDateFrom]    = Misc.ToISODate(Field.ToString(row[colDateFrom]));
                row[colDateTo]      = Misc.ToISODate(Field.ToString(row[colDateTo]));

                // A name is filled only when the code text is non-empty. Enum.GetName then maps
                // the stored value to the EventStatus member name, and the same pattern follows
                // for entry kind and entry status.
                if (Field.ToString(row[colEventStatus]).Length > 0)
                {
                    row[colEventStatusName]         = Enum.GetName(typeof(EventStatus), row[colEventStatus]);
                }

                if (Field.ToString(row[colEventEntryKind]).Length > 0)
                {
                    row[colEventEntryKindName]      = Enum.GetName(typeof(EventEntryKind), row[colEventEntryKind]);
                }

                if (Field.ToString(row[colEventEntryStatus]).Length > 0)
                {
                    row[colEventEntryStatusName]    = Enum.GetName(typeof(EventEntryStatus), row[colEventEntryStatus]);
                }

                row.EndEdit();
            }

            // Removing the three code columns leaves only their name columns in the export.
            tblExport.Columns.Remove(colEventStatus);
            tblExport.Columns.Remove(colEventEntryKind);
            tblExport.Columns.Remove(colEventEntryStatus);
        }
    }

}
