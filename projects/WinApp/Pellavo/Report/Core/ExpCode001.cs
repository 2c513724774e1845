/*
 * Exports the code-generation rows in RPT_CODEGEN. After loading, the MergeStart handler expands
 * two name columns into their language values, sets CODEGEN_STATUS_F to "YES" for rows whose
 * STATUS is a non-zero value, and then drops STATUS.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpCode001 : DbReportBase
    {
        public ExpCode001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            // build the SQL
            base.SqlQuery = @"SELECT EXPORTABLE_BARCODE, STATUS, CODEGEN_STATUS_F, CODE1_NAME_F, CODE2_NAME_F FROM RPT_CODEGEN";

            this.FieldHeader = true;

            // The handler is attached here and runs only after the query result is available in
            // DataSet.
            this.MergeStart += new EventHandler<EventArgs>(RptCatCode_MergeStart);
        }

        void RptCatCode_MergeStart(object sender, EventArgs e)
        {
            if (DataSet == null) return;
            var mDataTable = DataSet.Tables[0];
            var statusColumn = mDataTable.Columns["STATUS"];
            var codeGenStatusColumn = mDataTable.Columns["CODEGEN_STATUS_F"];
            DataColumn code1NameColumn, code2NameColumn;

            // Both name columns get identical handling, so which variable holds which column does
            // not change the result.
            code1NameColumn = mDataTable.Columns["CODE2_NAME_F"];
            code2NameColumn = mDataTable.Columns["CODE1_NAME_F"];
            // Runs once on each column, before the loop that parses every row's values for these
            // same columns.
            ReportUtility.AddLanguageColumns(code1NameColumn);
            ReportUtility.AddLanguageColumns(code2NameColumn);

            foreach (DataRow r in mDataTable.Rows)
            {
                r.BeginEdit();
                ReportUtility.ParseLanguageValue(r, code1NameColumn);
                ReportUtility.ParseLanguageValue(r, code2NameColumn);
                ReportUtility.UseDefaultLanguageValues(r);

                // A null STATUS or a zero STATUS leaves CODEGEN_STATUS_F as the query returned it.
                // Any non-zero value, such as 2, sets it to "YES".
                if (Field.HasValue(r[statusColumn]) && Convert.ToInt32(r[statusColumn]) != 0)
                {
                    r[codeGenStatusColumn] = "YES";
                }
                r.EndEdit();
            }

            // STATUS is removed only after the loop, because every row reads it.
            mDataTable.Columns.Remove(statusColumn);
        }
    }
}
