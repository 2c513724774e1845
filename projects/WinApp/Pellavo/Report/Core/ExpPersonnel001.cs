/*
 * Exports staff appointments from the mapped T_EMPLY table, ordered by name with a
 * case-insensitive collation. The MergeStart handler writes each appointment start and end as text
 * into extra ISO columns and cleans the f_IMDescrip text. It then drops the original date columns,
 * so the export carries only the ISO forms.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpPersonnel001 : DbReportBase
    {
        public ExpPersonnel001(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            string employeeSourceTable = SqlBuilder.GetSourceTable("T_EMPLY", dbSettings.TableMapping);

            SqlQuery    = "SELECT f_ApptStart, f_ApptEnd, f_Name, f_OSPosition, f_IMDescrip FROM " + employeeSourceTable + " ORDER BY f_Name COLLATE Latin1_General_CI_AS ASC";
            FieldHeader = true;

            // The ISO columns are read by name in the handler, which adds them to the filled
            // table when they are missing.
            MergeStart += ef_mergeStart;
        }

        /// <summary>
        /// The row loop reads f_ApptStart and f_ApptEnd, so it must finish before those columns are
        /// removed at the end.
        /// </summary>
        private void ef_mergeStart(object sender, EventArgs e)
        {
            if (DataSet == null)
                return;

            DataTable   table             = DataSet.Tables[0];
            DataColumn apptStartColumn    = table.Columns["f_ApptStart"];
            DataColumn apptStartISOColumn = table.Columns["f_ApptStartISO"] ?? table.Columns.Add("f_ApptStartISO");
            DataColumn apptEndColumn      = table.Columns["f_ApptEnd"];
            DataColumn apptEndISOColumn   = table.Columns["f_ApptEndISO"] ?? table.Columns.Add("f_ApptEndISO");
            DataColumn descriptorColumn   = table.Columns["f_IMDescrip"];
            string     value;

            foreach (DataRow row in table.Rows)
            {
                row.BeginEdit();
                ReportUtility.UseDefaultLanguageValues(row);

                if (Field.HasValue(row[apptStartColumn]))
                {
                    // The date is first written as dd/MM/yyyy so the 1900 check can be a plain
                    // prefix test. For example, 1 January 1900 gives 01/01/1900, and the ISO
                    // column then receives Misc.ToISODate of an empty string.
                    value = Convert.ToDateTime(row[apptStartColumn]).ToString("dd/MM/yyyy");

                    if (value.StartsWith("01/01/1900", StringComparison.OrdinalIgnoreCase))
                        value = string.Empty;

                    row[apptStartISOColumn] = Misc.ToISODate(value);
                }

                if (Field.HasValue(row[apptEndColumn]))
                {
                    value = Convert.ToDateTime(row[apptEndColumn]).ToString("dd/MM/yyyy");

                    if (value.StartsWith("01/01/1900", StringComparison.OrdinalIgnoreCase))
                        value = string.Empty;

                    row[apptEndISOColumn] = Misc.ToISODate(value);
                }

                // Line breaks become the literal <<br>> here, and character 11 becomes a space.
                if (Field.HasValue(row[descriptorColumn]))
                    row[descriptorColumn] = Field.ToString(row[descriptorColumn])
                                                 .Replace(Environment.NewLine, "<<br>>")
                                                 .Replace(Convert.ToChar(11), ' ');

                row.EndEdit();
            }

            // After this removal each appointment date exists only in its ISO column; a null date
            // leaves that ISO cell unset.
            table.Columns.Remove(apptStartColumn);
            table.Columns.Remove(apptEndColumn);
        }
    }
}
