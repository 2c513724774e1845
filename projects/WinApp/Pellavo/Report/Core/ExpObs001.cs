/*
 * Exports all DIARY rows of the current collection, ordered by DIARYNID. The MergeStart handler
 * rewrites the date as ISO and writes a display form into DIARY_DATE$S. It turns the value in
 * DIARY_DATE$E into an EventStatus name stored in DIARY_AREAD$, then removes DIARY_DATE$E.
 */
namespace Pellavo.Report.Core {
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using System;
    using System.Data;

    public class ExpObs001 : DbReportBase {
        #region Constructors - Public

        public ExpObs001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet) {
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDataSet");
            this.SqlQuery =
                "SELECT * FROM DIARY WHERE DIARY.COLLECTIONNID = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() + " ORDER BY DIARYNID";
            this.FieldHeader = true;
            this.ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);
            MergeStart += new EventHandler<EventArgs>(this.ExpObs001_MergeStart);
        }

        #endregion Constructors - Public

        #region Methods - Private

        private void ExpObs001_MergeStart(object sender, EventArgs e) {
            if (this.DataSet == null) {
                return;
            }
            DataTable dataTable = this.DataSet.Tables[0];
            DataColumn dataColumnDate = dataTable.Columns["DIARY_DATE$"];
            DataColumn dataColumnDisplayDate = dataTable.Columns["DIARY_DATE$S"];
            DataColumn dataColumnStatus = dataTable.Columns["DIARY_DATE$E"];
            DataColumn dataColumnStatusName = dataTable.Columns["DIARY_AREAD$"];

            foreach (DataRow dataRow in dataTable.Rows) {
                dataRow.BeginEdit();
                ReportUtility.UseDefaultLanguageValues(dataRow);

                string value = string.Empty;

                // An empty date leaves both date columns as loaded. Otherwise both the ISO form,
                // which replaces the original, and the display form come from the same original
                // text.
                value = Field.ToString(dataRow[dataColumnDate]);
                if (value.Length > 0) {
                    dataRow[dataColumnDate] = Misc.ToISODate(value);
                    dataRow[dataColumnDisplayDate] = Misc.ToDisplayDate(value);
                }


                value = Field.ToString(dataRow[dataColumnStatus]);
                if (value.Length > 0) {
                    // The status name overwrites DIARY_AREAD$ whenever DIARY_DATE$E has text;
                    // Enum.GetName needs that value to be of EventStatus's underlying type.
                    dataRow[dataColumnStatusName] = Enum.GetName(typeof(EventStatus), dataRow[dataColumnStatus]);
                }
                dataRow.EndEdit();
            }
            // Removed after the loop because every row reads it first.
            dataTable.Columns.Remove(dataColumnStatus);
        }

        #endregion Methods - Private
    }
}
