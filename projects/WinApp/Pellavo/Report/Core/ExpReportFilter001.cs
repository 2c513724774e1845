/*
 * Exports saved report filters ordered by description. It adds an f_Color column holding the
 * sharing mode name and renames the filter tags in each stored report so they read as gridFilter.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpReportFilter001 : DbReportBase
    {
        public ExpReportFilter001(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            SqlQuery    = "SELECT f_Descr, f_SharedWith, f_Report, f_ReportName FROM T_REPORTFILTER ORDER BY f_Descr COLLATE Latin1_General_CI_AS ASC";
            FieldHeader = true;

            MergeStart += ef_mergeStart;
        }

        /// <summary>
        /// The loop reads each row's f_SharedWith code, so it must run before that column is
        /// removed at the end.
        /// </summary>
        private void ef_mergeStart(object sender, EventArgs e)
        {
            if (DataSet == null) return;

            DataTable table        = DataSet.Tables[0];
            // f_Color is added when missing and receives the ReportFilterSharing name of the row's
            // f_SharedWith code.
            DataColumn colorColumn = table.Columns["f_Color"] ?? table.Columns.Add("f_Color", typeof(string));

            DataColumn sharedWithColumn = table.Columns["f_SharedWith"];
            DataColumn reportColumn     = table.Columns["f_Report"];

            string value;

            foreach (DataRow row in table.Rows)
            {
                row.BeginEdit();
                ReportUtility.UseDefaultLanguageValues(row);

                value = string.Empty;
                value = Field.ToString(row[sharedWithColumn]);
                if (value.Length > 0)
                    row[colorColumn] = Enum.GetName(typeof (ReportFilterSharing), row[sharedWithColumn]);

                value = Field.ToString(row[reportColumn]);
                // "<filter" matches both a bare opening tag and one with attributes, while closing
                // tags are matched whole.
                if (value.Length > 0)
                    row[reportColumn] = value.Replace("<filter", "<gridFilter").Replace("</filter>", "</gridFilter>");

                row.EndEdit();
            }

            table.Columns.Remove(sharedWithColumn);
        }
    }
}
