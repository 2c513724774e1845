/*
 * Builds a map layer of the user's collection items joined to their LinkPerson rows, each tagged
 * with the LinkPerson item type. After the query has run, the MergeStart handler walks the first
 * table and applies default language values. It then writes the label columns from the name and
 * memo and gives each row a Coor value. It does nothing when no DataSet exists.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{

    public class GMapFunding002 : GMapReportLocal
    {

        public GMapFunding002(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            UserCredDataSet userCred = (UserCredDataSet)this.LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            string itemTypeLinkPerson = ((int)ItemType.LinkPerson).ToString();

            // ItemName is selected as Name, which the handler reads. The outer join keeps items
            // without a LinkPerson row, leaving Memo null for them.
            this.SqlQuery = "SELECT " + itemTypeLinkPerson + " AS LUType,i.ItemID,i.ItemName AS Name,Memo FROM Item i Left Outer Join LinkPerson l ON i.LUID=l.LUID WHERE i.CollectionID=" + UserCredDataSetRules.CollID(userCred).ToString() + " Order By ItemName";
            this.FieldHeader = true;

            this.MergeStart += new EventHandler<EventArgs>(GMapFunding002_MergeStart);
        }

        void GMapFunding002_MergeStart(object sender, EventArgs e)
        {
            if (this.DataSet == null)
            {
                return;
            }

            DataTable tblExport = this.DataSet.Tables[0];

            System.Data.DataColumn colLUType            = tblExport.Columns["LUType"];
            System.Data.DataColumn colIsLocal           = tblExport.Columns["IsLocal"];
            System.Data.DataColumn colCoor              = tblExport.Columns["Coor"];
            System.Data.DataColumn colDisplayName       = tblExport.Columns["DisplayName"];
            System.Data.DataColumn colUniqueName        = tblExport.Columns["UniqueName"];
            System.Data.DataColumn colUniqueNameNewLine = tblExport.Columns["UniqueNameNewLine"];
            System.Data.DataColumn colMemo              = tblExport.Columns["Memo"];
            System.Data.DataColumn colName              = tblExport.Columns["Name"];
            System.Data.DataColumn colRemarks           = tblExport.Columns["Remarks"];

            foreach (DataRow row in tblExport.Rows)
            {
                row.BeginEdit();

                ReportUtility.UseDefaultLanguageValues(row);

                // Name "Grant" with memo "Annual" gives the label "Grant (Annual)".
                row[colDisplayName] = Field.ToString(row[colName]) + " (" + Field.ToString(row[colMemo]) + ")";
                // UniqueName and UniqueNameNewLine both get the plain name, so the label "Grant
                // (Annual)" pairs with the unique name "Grant".
                row[colUniqueName] = Field.ToString(row[colName]);
                row[colUniqueNameNewLine] = Field.ToString(row[colName]);

                // Rows whose Coor is empty get -1; rows that already hold a value keep it.
                if (!Field.HasValue(row[colCoor]))
                {
                    row[colCoor] = -1;
                }

                row.EndEdit();
            }
        }

    }

}
