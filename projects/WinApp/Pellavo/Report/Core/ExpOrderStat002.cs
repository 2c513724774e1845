/*
 * Exports a fixed set of data-order columns for the current collection, ordered by the first
 * column, DATAORDERNID. The MergeStart lambda names the status code into DATAORDER_STATUS1$MERGED
 * and removes the raw status column. It also removes the state-of-order column, but only if the
 * table has one.
 */
namespace Pellavo.Report.Core {
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using System;
    using System.Data;

    public class ExpOrderStat002 : DbReportBase {
        #region Constructors - Public

        public ExpOrderStat002(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet) {
            string sourceTableDataOrder = SqlBuilder.GetSourceTable("DATAORDER", dbSettings.TableMapping);
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDataSet");
            this.SqlQuery =
                @"SELECT" +
                @" DATAORDERNID" +
                @",TYPE1$" +
                @",STATUS1$" +
                @",TODO$" +
                @",ISSUEDATE$" +
                @",STARTDATE$" +
                @",COMPLETIONDATE$" +
                @",EXPCOMPLETIONDATE$" +
                @",REMINDERDATE$" +
                @",ESTDURATION$" +
                @",RESTRICTION$" +
                @",PARTY$DTCO1" +
                @",PARTY$DTCO2" +
                @",DLANG$" +
                @",FILING$" +
                @",STATUSDATE$" +
                @",ISSUEDBY1$" +
                @",PIECES1$" +
                @",DLANG$TN" +
                @",DLANG$T1" +
                @",DLANG$T2" +
                @",DLANG$T3" +
                @" FROM " + sourceTableDataOrder +
                @" WHERE COLLECTIONNID = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() +
                @" ORDER BY 1";
            this.FieldHeader = true;
            this.ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

            MergeStart += new EventHandler<EventArgs>((sender, e) => {
                if (this.DataSet == null) {
                    return;
                }


                DataTable dataTable = this.DataSet.Tables[0];
                // STATEOFORDER$OD is not in this select list, so this lookup can return null; the
                // later check keeps Remove from throwing on a null column.
                DataColumn dataColumnStateOfOrder = dataTable.Columns["DATAORDER_STATEOFORDER$OD"];
                DataColumn dataColumnStatus = dataTable.Columns["DATAORDER_STATUS1$"];
                DataColumn dataColumnStatusMerge = dataTable.Columns["DATAORDER_STATUS1$MERGED"];

                foreach (DataRow dataRow in dataTable.Rows) {
                    dataRow.BeginEdit();
                    ReportUtility.UseDefaultLanguageValues(dataRow);

                    //-- Status
                    if (Field.ToString(dataRow[dataColumnStatus]).Length > 0) {
                        // Enum.GetName returns null when no OrderStatusType member has the stored
                        // value, and it throws if the value is not of the enum's underlying type.
                        dataRow[dataColumnStatusMerge] = Enum.GetName(typeof(OrderStatusType), dataRow[dataColumnStatus]);
                    }

                    dataRow.EndEdit();
                }

                // The status column is removed without a null check, so it must be present.
                dataTable.Columns.Remove(dataColumnStatus);
                if (dataColumnStateOfOrder != null) {
                    dataTable.Columns.Remove(dataColumnStateOfOrder);
                }

                return;
            });
        }
        #endregion Constructors - Public
    }
}
