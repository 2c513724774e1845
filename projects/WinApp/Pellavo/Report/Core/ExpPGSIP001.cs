/*
 * Exports the current collection's pgsip report settings from T_METABREP: rows whose code starts
 * with cpctdownload, cpocdownload or gform, ordered by code. The constructor builds the query from
 * the user's collection id. The handler attached to MergeStart then rewrites each row's
 * f_reportbool1 flag as text.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpPGSIP001 : DbReportBase
    {
        public ExpPGSIP001(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            // The collection id from the user credentials filters f_metaid, so the export holds
            // only this collection's settings.
            SqlQuery = "SELECT f_reportcode, f_reportval1, f_reportval2, f_reportval3, f_reportbool1 FROM T_METABREP WHERE f_metaid = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() + " AND f_theme = 'pgsip' AND ( f_reportcode LIKE 'cpctdownload%' OR f_reportcode LIKE 'cpocdownload%' OR f_reportcode LIKE 'gform%' ) ORDER BY f_reportcode";
            FieldHeader = true;
            ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

            MergeStart += (sender, e) =>
            {
                if (DataSet == null)
                    return;

                DataTable table = DataSet.Tables[0];
                DataColumn backupColumn = table.Columns["f_reportbool1"];
                string valueToWrite;

                foreach (DataRow row in table.Rows)
                {
                    row.BeginEdit();
                    ReportUtility.UseDefaultLanguageValues(row);

                    // A null flag becomes PublicStrings.Null. Any other value goes through Int32
                    // and then Boolean, so 0 gives "false" and 1 or 2 give "true", lower-cased.
                    if (Convert.IsDBNull(row[backupColumn]))
                        valueToWrite = PublicStrings.Null;
                    else
                        valueToWrite = Convert.ToBoolean(Convert.ToInt32(row[backupColumn])).ToString().ToLower();

                    row[backupColumn] = valueToWrite;

                    row.EndEdit();
                }
            };
        }
    }
}
