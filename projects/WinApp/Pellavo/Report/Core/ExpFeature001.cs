using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpFeature001 : DbReportBase
    {
        /// <summary>
        /// Initializes a new instance of the ExpFeature001 class.
        /// </summary>
        /// <param name="dbSettings">Settings reference for source database</param>
        /// <param name="lookupDataSet">Dataset to use for lookup of foreign key data</param>
        public ExpFeature001(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            /* Table name mapping to real ones (determines final table settings for all operations) */
            string strRDBMSLocality = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSLocality, dbSettings.TableMapping);

            /* Get collection data from lookup dataset */
            UserCredDataSet userCredDataSet =
                (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            /* Set SQL for basic database query */
            SqlQuery = "select * from " + strRDBMSLocality +
                       " where (((" + strRDBMSLocality + ".collectionno = 1" +
                       " or collectionno = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() + ")" +
                       " and publiccode = 0)" +
                       " or publiccode = 1)";

            /* Enable listing field headers on report sheet */
            FieldHeader = true;

            /* Set collection name */
            ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

            /* Attach window form event method to report merge startup event */
            MergeStart += ((sender, e) =>
                {
                    /* No data set available */
                    if (DataSet == null) return;

                    /* Retrieve datatable reference */
                    DataTable dataTable = DataSet.Tables[0];

                    /* Get column references for easy use */
                    DataColumn featureKindNameColumn = dataTable.Columns["meaningkindname"];
                    // The kind name column is written from this code column and the code column is
                    // removed at the end, so the name must be set inside the row loop.
                    DataColumn featureKindColumn = dataTable.Columns["meaningkindcode"];
                    DataColumn imageTargColumn = dataTable.Columns["effectivemultimediatarget"];
                    DataColumn imageColumn = dataTable.Columns["effectivemultimedialinks"];
                    // The position name is taken from the publiccode column, which the query also
                    // uses to choose which localities are returned.
                    DataColumn publicPositionColumn = dataTable.Columns["publicposition"];
                    DataColumn publicColumn = dataTable.Columns["publiccode"];
                    DataColumn downloadColumn = dataTable.Columns["downloadable"];
                    DataColumn downloadCodeColumn = dataTable.Columns["downloadcode"];
                    DataColumn nameLngColumn = dataTable.Columns["namelng"];
                    DataColumn nameShtColumn = dataTable.Columns["nameshort"];
                    DataColumn locConceptMulColumn = dataTable.Columns["locatedconceptinfo"];

                    // Reused for two values in each row, first the kind code text and then the
                    // public code text.
                    string publicDesc;
                    int publicCode;
 
                    /* Prepare multiligual display column values */
                    ReportUtility.AddLanguageColumns(nameLngColumn);
                    // Language columns are added once before the loop because each row parse below
                    // writes into them.
                    ReportUtility.AddLanguageColumns(nameShtColumn);
                    ReportUtility.AddLanguageColumns(locConceptMulColumn);

                    /* Work through all retrieved values */
                    foreach (DataRow row in dataTable.Rows)
                    {
                        /* Modify stored values to ensure data validation */
                        row.BeginEdit();

                        /* Prepare multilingual display column values */
                        ReportUtility.ParseLanguageValue(row, nameLngColumn);
                        // Parsing has to happen before the default language values are chosen, as
                        // that step reads the per-language columns filled here.
                        ReportUtility.ParseLanguageValue(row, nameShtColumn);
                        ReportUtility.ParseLanguageValue(row, locConceptMulColumn);

                        /* Use default language display column values */
                        ReportUtility.UseDefaultLanguageValues(row);

                        /* Use name for feature kind code */
                        publicDesc = string.Empty;
                        // Only rows with a kind code get a name; an empty code leaves the name
                        // column as the query returned it.
                        publicDesc = Field.ToString(row[featureKindColumn]);
                        if (publicDesc.Length > 0)
                            row[featureKindNameColumn] = Enum.GetName(typeof(LocationKindType), row[featureKindColumn]);

                        /* Flag available image links */
                        if (Field.HasValue(row[imageTargColumn])) row[imageColumn] = "Ja";

                        /* Use name for public position code */
                        publicDesc = Field.ToString(row[publicColumn]);
                        // A public code of Full gets no position name, so the position column
                        // keeps its queried value for those rows.
                        if ((publicDesc.Length > 0))
                        {
                            // Convert.ToInt32 throws on text that is not a number, so publiccode
                            // is expected to hold only digits or nothing.
                            publicCode = Convert.ToInt32(publicDesc);
                            if (publicCode != (int)LocationPublishType.Full)
                                row[publicPositionColumn] = Enum.GetName(typeof(LocationPublishType), publicCode);
                        }

                        /* Flag downloadable map features */
                        if (Field.HasValue(row[downloadCodeColumn]) && Convert.ToInt32(row[downloadCodeColumn]) != 0)
                            row[downloadColumn] = "Ja";

                        // Image and download flags are set only when a value is present, so rows
                        // without images or with download code 0 keep the queried values.
                        row.EndEdit();
                    }

                    /* Cleanup of columns we never will use from database query result */
                    dataTable.Columns.Remove(downloadCodeColumn);
                    // publiccode is removed only after the loop because the position name for each
                    // row is derived from it.
                    dataTable.Columns.Remove(publicColumn);
                    dataTable.Columns.Remove(imageTargColumn);
                    dataTable.Columns.Remove(featureKindColumn);
                });
        }
    }
}
