/*
 * Exports all EVENTSITE columns for the current collection, ordered by EVENTSITENID. The table
 * name is written literally rather than taken from the table mapping. The MergeStart handler only
 * applies default language values row by row.
 */
namespace Pellavo.Report.Core {
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using System;
    using System.Data;


    public class ExpLocation002 : DbReportBase {
        #region Constructors - Public

        public ExpLocation002(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet) {
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDataSet");
            this.SqlQuery =
                "SELECT * from EVENTSITE WHERE EVENTSITE.COLLECTIONNID = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() + " ORDER BY EVENTSITE.EVENTSITENID;";
            this.FieldHeader = true;
            this.ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);
            MergeStart += new EventHandler<EventArgs>(this.ExpLocation002_MergeStart);
        }

        #endregion Constructors - Public

        #region Methods - Private

        private void ExpLocation002_MergeStart(object sender, EventArgs e) {
            if (this.DataSet == null) {
                return;
            }

            // Rows are edited in place; no columns are added or removed, so the export keeps the
            // full column set of the table.
            foreach (DataRow dataRow in this.DataSet.Tables[0].Rows) {
                dataRow.BeginEdit();
                ReportUtility.UseDefaultLanguageValues(dataRow);
                dataRow.EndEdit();
            }
        }

        #endregion Methods - Private
    }
}
