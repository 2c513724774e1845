using System;
using System.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Report.Core
{
    /// <summary>
    /// Class representing GIS report functionality for the accessible items report 02.
    /// </summary>
    public class ExpGisAccItem02 : DbReportBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ExpGisAccItem02 class.
        /// </summary>
        /// <param name="dbSettings">Settings reference for source database</param>
        /// <param name="lookupDataSet">Dataset to use for lookup of foreign key data</param>
        public ExpGisAccItem02(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
                                                                                       {
            /* Get collection data from lookup dataset */
            UserCredDataSet userCredDataSet =
                (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            /* Set SQL for basic database query */
            SqlQuery = "exec " + DatabaseSchema.spsRDBMSReportGisAccessItem02 + " " +
                       UserCredDataSetRules.CollID(userCredDataSet).ToString() + DatabaseSchema.ConTextUni;

            /* Enable listing field headers on report sheet */
            FieldHeader = true;

            /* Attach window form event method to sheet merge startup event */
            MergeStart += OnMergeStart;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Callback for the merge start event.
        /// </summary>
        /// <param name="sender">Object calling the method</param>
        /// <param name="e">EventArgs associated with the event</param>
        private void OnMergeStart(object sender, EventArgs e)
        {
            /* No data set available */
            if (DataSet == null) return;

            /* Retrieve datatable reference */
            DataTable dataTable = DataSet.Tables[0];

            /* Get collection data from lookup dataset */
            UserCredDataSet userCredDataSet =
                (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
            // The collection table from this dataset gives the alpha coding setting for each
            // collection number met in the rows.
            CodeDataSet codeDataSet = (CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName);

            /* Get column references for easy use */
            DataColumn collectionNoColumn = dataTable.Columns["collectionno"];
            // Indexing Columns by name returns null for a missing column, and the row loop then
            // throws, so the stored procedure must return every name listed here.
            DataColumn dateColumn = dataTable.Columns["date"];
            DataColumn itemConditionColumn = dataTable.Columns["itemcondition"];
            DataColumn itemConditionNameColumn = dataTable.Columns["itemconditionname"];
            DataColumn caseNoColumn = dataTable.Columns["catalogcasenumber"];
            DataColumn specimenNoColumn = dataTable.Columns["specimenno"];
            DataColumn itemNoColumn = dataTable.Columns["catalogitemnumber"];
            DataColumn nonItemNoColumn = dataTable.Columns["listserialsuffixnumber"];
            DataColumn openItemNoColumn = dataTable.Columns["openitemnumber"];
            DataColumn openItemLabelColumn = dataTable.Columns["openitemlabel"];
            DataColumn itemNoDisplayColumn = dataTable.Columns["itemno"];
            DataColumn itemLabelColumn = dataTable.Columns["itemlabel"];

            // Alpha coding is looked up only when the collection number changes from the previous
            // row, so rows sorted by collection need only one lookup per collection.
            CollectionTableRow collTableRow;
            // Starts at 0 so the first row with a case number always triggers a lookup, as long as
            // no collection uses number 0.
            int dataCollection = 0;
            bool alphaCoding = false;

            /* Process return values */
            foreach (DataRow row in dataTable.Rows)
            {
                /* Start edit */
                row.BeginEdit();

                /* Presume default language column values */
                ReportUtility.UseDefaultLanguageValues(row);

                /* Modify stored values to ensure data validation */
                string strDate = Field.ToString(row[dateColumn]);
                // Only eight-character yyyymmdd values are converted; any other length is left as
                // returned.
                if (strDate.Length == 8)
                {
                    string dYear = strDate.Substring(0, 4);
                    string dMonth = strDate.Substring(4, 2);
                    string dDay = strDate.Substring(6, 2);
                    // A zero month or day becomes 01 so partial dates still convert, for example
                    // 19870000 becomes 19870101.
                    if (dMonth == "00") dMonth = "01";
                    if (dDay == "00") dDay = "01";
                    strDate = dYear + dMonth + dDay;
                    row[dateColumn] = Misc.ToISODate(strDate);
                }

                /* Use name for item condition code if possible */
                if (Field.ToString(row[itemConditionColumn]).Length > 0)
                    row[itemConditionNameColumn] = Enum.GetName(typeof(ItemConditionType), row[itemConditionColumn]);

                /* Use hex coding for case number when specified */
                if (Field.ToString(row[caseNoColumn]).Length > 0)
                {
                    // A row with a case number needs a collection number as well, or this
                    // conversion throws.
                    int iColl = Convert.ToInt32(row[collectionNoColumn]);
                    if (iColl != dataCollection)
                    {
                        /* Save new coding checked collection number and check if we use alpha for it */
                        dataCollection = iColl;
                        collTableRow = CollectionTableRules.GetCollData((codeDataSet.CollectionTable), iColl);
                        alphaCoding = CollectionTableRules.UseAlphaItemNo(collTableRow);
                    }

                    // With alpha coding the case number is shown in base-26 form, otherwise it is
                    // copied unchanged.
                    if (alphaCoding)
                        row[specimenNoColumn] =
                            Misc.ToHexavigesimal(Convert.ToInt32(row[caseNoColumn]));
                    else
                        row[specimenNoColumn] = row[caseNoColumn];
                }

                /* Use catalog item number, otherwise open item number */
                if (Field.HasValue(row[itemNoColumn]))
                    row[itemNoDisplayColumn] = row[itemNoColumn];
                else if (Field.HasValue(row[openItemNoColumn]))
                    row[itemNoDisplayColumn] = row[openItemNoColumn];

                /* Use list serial suffix, otherwise open item label */
                if (Field.HasValue(row[nonItemNoColumn]))
                    row[itemLabelColumn] = row[nonItemNoColumn];
                else if (Field.HasValue(row[openItemLabelColumn]))
                    row[itemLabelColumn] = row[openItemLabelColumn];

                /* Commit edit */
                row.EndEdit();
            }

            /* Cleanup of columns we never will use from database query result */
            dataTable.Columns.Remove(itemConditionColumn);
            // These removals come after the loop because the item, label and specimen values are
            // filled from them for each row.
            dataTable.Columns.Remove(caseNoColumn);
            dataTable.Columns.Remove(itemNoColumn);
            dataTable.Columns.Remove(nonItemNoColumn);
            dataTable.Columns.Remove(openItemNoColumn);
            dataTable.Columns.Remove(openItemLabelColumn);
        }

        #endregion

    }
}
