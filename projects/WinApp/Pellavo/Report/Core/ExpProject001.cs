/*
 * Exports projects ordered case-insensitively by f_IMDescrip, with their dates converted to ISO
 * text and the numeric status replaced by a word.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpProject001 : DbReportBase
    {
        public ExpProject001(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            SqlQuery    = "SELECT f_IMDescrip, f_status, f_policyno, f_startdate, f_enddate FROM T_PROJECT ORDER BY f_IMDescrip COLLATE Latin1_General_CI_AS ASC";
            FieldHeader = true;

            MergeStart += (sender, e) =>
            {
                if (DataSet == null) return;

                DataTable table        = DataSet.Tables[0];
                DataColumn statusColumn  = table.Columns["f_status"];
                // The text column is added when the filled table lacks it and is filled per row
                // below.
                DataColumn statusTextColumn = table.Columns["f_statustext"] ?? table.Columns.Add("f_statustext", typeof(string));

                DataColumn startDateColumn    = table.Columns["f_startdate"];
                DataColumn endDateColumn      = table.Columns["f_enddate"];

                string value;

                foreach (DataRow row in table.Rows)
                {
                    row.BeginEdit();
                    ReportUtility.UseDefaultLanguageValues(row);

                    // Empty dates are left untouched; only non-empty text goes through
                    // Misc.ToISODate.
                    value = Field.ToString(row[startDateColumn]);
                    if (value.Length > 0)
                        row[startDateColumn] = Misc.ToISODate(value);

                    value = Field.ToString(row[endDateColumn]);
                    if (value.Length > 0)
                        row[endDateColumn] = Misc.ToISODate(value);

                    // Status 1 becomes "Open" and any other non-null value, such as 0 or 2,
                    // becomes "Closed". A null status leaves f_statustext unset.
                    if (Field.HasValue(row[statusColumn]))
                        row[statusTextColumn] = Convert.ToInt32(row[statusColumn]) == 1 ? "Open" : "Closed";

                    row.EndEdit();
                }

                // Removing f_status after the loop leaves only the word form in the export.
                table.Columns.Remove(statusColumn);
            };
        }
    }
}
