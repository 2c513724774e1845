/*
 * Exports permits with the description of their country code, joining the permit and code tables
 * through the source names mapped in dbSettings.TableMapping. A MergeStart handler then cleans
 * each row's f_imdesc text and reformats its start and end dates.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpPermit001 : DbReportBase
    {
        public ExpPermit001(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            string permitSourceTable = SqlBuilder.GetSourceTable("T_PERMIT", dbSettings.TableMapping);
            string codeSourceTable   = SqlBuilder.GetSourceTable("T_CODE", dbSettings.TableMapping);

            // The left join keeps permits whose f_country matches no code row; their f_Country is
            // then null.
            SqlQuery = "SELECT pr.f_nbrid, pr.f_descr, pr.f_startdate, pr.f_enddate, pr.f_imdesc, c.f_descr AS f_Country from " + permitSourceTable + " pr left join " + codeSourceTable + " c on pr.f_country = c.f_id";
            FieldHeader = true;

            MergeStart += (sender, e) =>
            {
                if (DataSet == null) return;

                DataTable table = DataSet.Tables[0];

                DataColumn startDateBackupColumn = table.Columns["f_startDate"];
                DataColumn endDateBackupColumn   = table.Columns["f_enddate"];
                DataColumn descriptorColumn      = table.Columns["f_imdesc"];

                foreach (DataRow row in table.Rows)
                {
                    row.BeginEdit();
                    ReportUtility.UseDefaultLanguageValues(row);

                    // Each Environment.NewLine becomes PublicStrings.ReportLineBreak and each
                    // character 11 becomes a space; descriptors with no value are left as they
                    // are.
                    if (Field.HasValue(row[descriptorColumn]))
                        row[descriptorColumn] = Field.ToString(row[descriptorColumn])
                                                     .Replace(Environment.NewLine, PublicStrings.ReportLineBreak)
                                                     .Replace(Convert.ToChar(11), ' ');

                    // "f_startDate" finds the f_startdate column because DataColumnCollection name
                    // lookups ignore case when there is no exact match.
                    string startDate = Field.ToString(row[startDateBackupColumn]);
                    // The end date is reformatted only when the start date is non-empty. It goes
                    // through Misc.ToDisplayDate, while the start date goes through
                    // Misc.ToISODate.
                    if (startDate.Length > 0)
                    {
                        row[startDateBackupColumn] = Misc.ToISODate(startDate);
                        row[endDateBackupColumn]   = Misc.ToDisplayDate(Field.ToString(row[endDateBackupColumn]));
                    }

                    row.EndEdit();
                }
            };
        }
    }
}
