/*
 * Exports every column of the mapped project table for the current collection, ordered by the
 * first column. Its MergeStart handler splits the language values of the item name and text
 * columns. It maps the type code from the merged column into PROJECT_TYPE$ and the publish flag
 * into PROJECT_PUBLISH$, then drops both merged columns.
 */
namespace Pellavo.Report.Core {
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using System;
    using System.Data;

    public class ExpLocation001 : DbReportBase {
        #region Constructors - Public

        public ExpLocation001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet) {
            string sourceTableroject = SqlBuilder.GetSourceTable("PROJECT", dbSettings.TableMapping);
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDataSet");
            // ORDER BY 1 sorts by whichever column comes first in the mapped table.
            this.SqlQuery =
                "SELECT * FROM " + sourceTableroject + " WHERE " + sourceTableroject + ".COLLECTIONNID = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() + " ORDER BY 1";
            this.FieldHeader = true;
            this.ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);
            MergeStart += new EventHandler<EventArgs>(this.ExpLocation001_MergeStart);
        }

        #endregion Constructors - Public

        #region Methods - Private

        private void ExpLocation001_MergeStart(object sender, EventArgs e) {
            if (this.DataSet == null) {
                return;
            }

            DataTable dataTable = this.DataSet.Tables[0];
            DataColumn dataColumnType = dataTable.Columns["PROJECT_TYPE$"];
            DataColumn dataColumnTypeMerge = dataTable.Columns["PROJECT_TYPE$MERGED"];

            DataColumn dataColumnPublish = dataTable.Columns["PROJECT_PUBLISH$"];
            DataColumn dataColumnPublishMerge = dataTable.Columns["PROJECT_PUBLISH$MERGED"];

            DataColumn dataColumnItemName = dataTable.Columns["PROJECT_ITEMNAME"];
            DataColumn dataColumnText = dataTable.Columns["PROJECT_TEXT$"];

            // Language columns are added once before the loop, so ParseLanguageValue can fill them
            // on every row.
            ReportUtility.AddLanguageColumns(dataColumnItemName);
            ReportUtility.AddLanguageColumns(dataColumnText);
            foreach (DataRow dataRow in dataTable.Rows) {
                dataRow.BeginEdit();

                ReportUtility.ParseLanguageValue(dataRow, dataColumnItemName);
                ReportUtility.ParseLanguageValue(dataRow, dataColumnText);
                ReportUtility.UseDefaultLanguageValues(dataRow);

                //-- Type
                string type = string.Empty;                
                // Type is read from the $MERGED column and written back as a name into
                // PROJECT_TYPE$; Convert.ToInt32 throws if the text is not an integer. Example:
                // "1" stores the LocationPublishType name for 1, "2" leaves PROJECT_TYPE$
                // unchanged, and "" skips both steps.
                type = Field.ToString(dataRow[dataColumnTypeMerge]);

                if (type.Length > 0) {
                    int typeCode = Convert.ToInt32(type);
                    if (typeCode != 2) {
                        dataRow[dataColumnType] = Enum.GetName(typeof(LocationPublishType), typeCode);
                    }
                }

                //-- Publish
                if (Field.HasValue(dataRow[dataColumnPublishMerge]) && Convert.ToInt32(dataRow[dataColumnPublishMerge]) != 0) {
                    // A nonzero publish value sets "Y"; zero or an empty value leaves
                    // PROJECT_PUBLISH$ as loaded.
                    dataRow[dataColumnPublish] = "Y";
                }

                
                dataRow.EndEdit();
            }
            // The merged source columns are removed only after the loop has read them.
            dataTable.Columns.Remove(dataColumnPublishMerge);
            dataTable.Columns.Remove(dataColumnTypeMerge);
        }

        #endregion Methods - Private
    }
}
