/*
 * Builds a map layer of the user's collection items, each tagged with the Lookup item type. Each
 * item is joined to a lookup description through its geographic feature code. The MergeStart
 * handler, skipped when no DataSet exists, fills the label columns of every row from the item name
 * and ID. It also gives every row a non-empty Coor value.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{

    public class GMapFeature002 : GMapReportLocal
    {

        public GMapFeature002(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            string item = SqlBuilder.GetSourceTable("Item", dbSettings.TableMapping);
            
            UserCredDataSet userCred = (UserCredDataSet)this.LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            string itemTypeLookup = ((int)ItemType.Lookup).ToString();

            // The outer join on Lookup keeps items that have no matching feature code, with a null
            // Description. The LUType column holds the same constant for every row.
            this.SqlQuery = "SELECT " + itemTypeLookup + " AS LUType,i.ItemID,i.ItemName,l.Description FROM " + item + " i Left Outer Join Lookup l ON i.AttrGeoFeature=l.Code WHERE i.CollectionID=" + UserCredDataSetRules.CollID(userCred).ToString() + " Order By ItemName";
            this.FieldHeader = true;

            this.MergeStart += new EventHandler<EventArgs>(GMapFeature002_MergeStart);
        }

        void GMapFeature002_MergeStart(object sender, EventArgs e)
        {
            if (this.DataSet == null)
            {
                return;
            }

            DataTable tblExport = this.DataSet.Tables[0];

            DataColumn colLUType		= tblExport.Columns["LUType"];
            DataColumn colIsLocal		= tblExport.Columns["IsLocal"];
            DataColumn colCoor			= tblExport.Columns["Coor"];
            DataColumn colDisplayName	= tblExport.Columns["DisplayName"];
            DataColumn colUniqueName	= tblExport.Columns["UniqueName"];
            DataColumn colUniqueNameNewLine	= tblExport.Columns["UniqueNameNewLine"];
            DataColumn colItemName		= tblExport.Columns["ItemName"];
            DataColumn colItemID		= tblExport.Columns["ItemID"];
            DataColumn colDescription	= tblExport.Columns["Description"];

            foreach (DataRow row in tblExport.Rows)
            {
                row.BeginEdit();

                ReportUtility.UseDefaultLanguageValues(row);

                // The label shows the ID in brackets after the name, so "Oak (12)" is the
                // result for item Oak with ID 12.
                row[colDisplayName] = Field.ToString(row[colItemName]) + " (" + Field.ToString(row[colItemID]) + ")";
                // Both unique-name columns get the bare item name, without the ID suffix that
                // DisplayName carries.
                row[colUniqueName] = Field.ToString(row[colItemName]);
                row[colUniqueNameNewLine] = Field.ToString(row[colItemName]);

                // An empty Coor is set to -1, so after the loop no row leaves it empty; an
                // existing value stays.
                if (!Field.HasValue(row[colCoor]))
                {
                    row[colCoor] = -1;
                }

                row.EndEdit();
            }
        }
    }

}
