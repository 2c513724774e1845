/*
 * Exports data orders of the current collection with an explicit column list, joined to projects
 * and ordered by order id. The MergeStart handler is registered as a lambda and adds an integer
 * COLLECTIONNID column. It fills type and status names into their $MERGED columns and copies the
 * state-of-order value into the new column. Finally it removes the raw state, status and type
 * columns.
 */
namespace Pellavo.Report.Core {
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using System;
    using System.Data;

    public class ExpOrderStat001 : DbReportBase {
        #region Constructors - Public

        public ExpOrderStat001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet) {
            string sourceTableDataOrder = SqlBuilder.GetSourceTable("DATAORDER", dbSettings.TableMapping);
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDataSet");
            // DATAORDER is resolved through the table mapping, while PROJECT is joined by its
            // literal name. The left outer join keeps orders that have no project.
            this.SqlQuery =
                "SELECT DATAORDER.DATAORDERNID" +
                ",RESPONSIBLEUSER$" +
                ",DATE$C" +
                ",TYPE1$" +
                ",STATUS1$" +
                ",TODO$" +
                ",ISSUEDATE$" +
                ",STARTDATE$" +
                ",COMPLETIONDATE$" +
                ",EXPCOMPLETIONDATE$" +
                ",REMINDERDATE$" +
                ",ESTDURATION$" +
                ",RESTRICTION$" +
                ",PARTY$DTCO1" +
                ",PARTY$DTCO2" +
                ",DLANG$" +
                ",FILING$" +
                ",STATUSDATE$" +
                ",ISSUEDBY1$" +
                ",PROJECT_ITEMNAME$DNID" +
                ",PROJECTNID" +
                ",PIECES1$" +
                ",DLANG$TN" +
                ",DLANG$T1" +
                ",DLANG$T2" +
                ",DLANG$T3" +
                ",CHECKED$GP" +
                ",CHECKED$REMINDER" +
                ",SHAREABLE$" +
                ",PARTY$DTC1" +
                ",PARTY$DTC2" +
                ",CALLFOR$" +
                ",STATEOFORDER$OD" +
                ",XSLStylesheet" +
                ",COLLECTIONNID" +
                ",USER$GRPC" +
                ",USER$DTCU" +
                ",USER$DTMU" +
                ",USER$OWNR" +
                ",USER$GRPF" +
                ",USER$PERF" +
                ",INHERITEDACCESS$" +
                ",CHANGED$CO" +
                ",CHANGED$BY" +
                ",CHANGED$DATIM" +
                ",CTypesGuid" +
                ",CTypes$PODR" +
                ",DATAORDER_ItemNameGuid" +
                ",LockStatus" +
                ",LockBy" +
                ",LockDate" +
                ",LockExpDate" +
                ",ORIGCHANGEDDATIM$" +
                ",CHECKLIST$ID" +
                ",SHAREABLE2$" +
                ",MERGEPROBLEM$" +
                ",GROUPORDERNID" +
                " FROM " + sourceTableDataOrder +
                " DATAORDER LEFT OUTER JOIN PROJECT ON PROJECT.PROJECTNID = DATAORDER.PROJECTNID" +
                " WHERE DATAORDER.COLLECTIONNID = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() +
                " ORDER BY DATAORDER.DATAORDERNID";
            this.FieldHeader = true;
            this.ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

            // The lambda captures this, so it reads the DataSet of this report; being anonymous,
            // it cannot be detached later with -=.
            MergeStart += new EventHandler<EventArgs>((sender, e) => {
                if (this.DataSet == null) {
                    return;
                }
                DataTable dataTable = this.DataSet.Tables[0];
                // Columns.Add gives every existing row a null value in the new column and throws
                // DuplicateNameException if the table already has a column with that name.
                DataColumn dataColumnCollection =    dataTable.Columns.Add("COLLECTIONNID", typeof(int));
                DataColumn dataColumnType = dataTable.Columns["DATAORDER_TYPE1$"];
                DataColumn dataColumnTypeMerge = dataTable.Columns["DATAORDER_TYPE1$MERGED"];
                DataColumn dataColumnStatus = dataTable.Columns["DATAORDER_STATUS1$"];
                DataColumn dataColumnStatusMerge = dataTable.Columns["DATAORDER_STATUS1$MERGED"];
                DataColumn dataColumnStateOfOrder = dataTable.Columns["DATAORDER_STATEOFORDER$OD"];
                foreach (DataRow dataRow in dataTable.Rows) {
                    dataRow.BeginEdit();
                    ReportUtility.UseDefaultLanguageValues(dataRow);

                    //-- Type
                    if (Field.ToString(dataRow[dataColumnType]).Length > 0) {
                        // Type and status codes are named only when their text is non-empty. The
                        // name goes into the $MERGED column, and the raw column is dropped after
                        // the loop.
                        dataRow[dataColumnTypeMerge] = Enum.GetName(typeof(OrderType), dataRow[dataColumnType]);
                    }

                    //-- Status
                    if (Field.ToString(dataRow[dataColumnStatus]).Length > 0) {
                        dataRow[dataColumnStatusMerge] = Enum.GetName(typeof(OrderStatusType), dataRow[dataColumnStatus]);
                    }

                    // Convert.ToInt32 gives 0 for null but throws on DBNull, so a row without a
                    // state value keeps an empty value here.
                    if (!(dataRow[dataColumnStateOfOrder] is DBNull)) {
                        // The value written into the added COLLECTIONNID column is the
                        // STATEOFORDER$OD number of the same row.
                        dataRow[dataColumnCollection] = Convert.ToInt32(dataRow[dataColumnStateOfOrder]);
                    }
                    dataRow.EndEdit();
                }

                // These removals run after the loop because the loop reads all three columns, and
                // each must exist or Remove throws.
                dataTable.Columns.Remove(dataColumnStateOfOrder);
                dataTable.Columns.Remove(dataColumnStatus);
                dataTable.Columns.Remove(dataColumnType);

                return;
            });
        }
        #endregion Constructors - Public
    }
}
