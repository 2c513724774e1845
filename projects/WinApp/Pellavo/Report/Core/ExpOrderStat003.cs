/*
 * Exports every column of the mapped data-order table for the current collection, ordered by
 * DATAORDERNID. Its MergeStart handler only returns, so rows reach the export exactly as loaded,
 * with no language defaults, enum names or removed columns.
 */
namespace Pellavo.Report.Core {
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using System;
    using System.Data;

    public class ExpOrderStat003 : DbReportBase {
        #region Constructors - Public

        public ExpOrderStat003(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet) {
            string sourceTableDataOrder = SqlBuilder.GetSourceTable("DATAORDER", dbSettings.TableMapping);
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDataSet");
            // The collection id is fixed into the query text when the report is constructed.
            this.SqlQuery = "SELECT * FROM " + sourceTableDataOrder + " WHERE COLLECTIONNID = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() + " ORDER BY DATAORDERNID";
            this.FieldHeader = true;
            this.ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

            MergeStart += new EventHandler<EventArgs>(this.ExpOrderLog003_MergeStart);
        }

        #endregion Constructors - Public


        #region Methods - Private


        private void ExpOrderLog003_MergeStart(object sender, EventArgs e) {
            if (this.DataSet == null) {
                return;
            }
        }
        #endregion Methods - Private
    }
}
