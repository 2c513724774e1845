/*
 * Builds a map layer of events reached through the teams' tours in the user's collection, placed
 * at locality coordinates. The MergeStart handler is skipped when no DataSet exists. Otherwise it
 * labels every row with the item name and ID, an optional location remark, and the taxon with its
 * year and authority. Unlike the taxon-item layers, it has no coordinate fallback branch and does
 * not touch Coor.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{

    public class GMapInsp001 : GMapReportLocal
    {

        public GMapInsp001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            string team         = SqlBuilder.GetSourceTable("Team", dbSettings.TableMapping);
            string teamTour     = SqlBuilder.GetSourceTable("TeamTour", dbSettings.TableMapping);
            string event_       = SqlBuilder.GetSourceTable("Event", dbSettings.TableMapping);
            string locality     = SqlBuilder.GetSourceTable("Locality", dbSettings.TableMapping);
            string item         = SqlBuilder.GetSourceTable("Item", dbSettings.TableMapping);
            string itemLocality = SqlBuilder.GetSourceTable("ItemLocality", dbSettings.TableMapping);

            UserCredDataSet userCred = (UserCredDataSet)this.LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            string itemTypeTaxon = ((int)ItemType.Taxon).ToString();

            // Every join up to Item is inner, so an event shows only if its tour belongs to a team
            // and it has a locality and an item; ItemLocality is outer. EName and the coordinates
            // come from the locality, and rows sort by team, then by item.
            this.SqlQuery = "SELECT " + itemTypeTaxon + " AS LUType,i.ItemID,i.ItemName,z.ItemName AS EName,z.CoorX,z.CoorY,ScientificName,EventYear,Authority,ItemLocRemarks FROM " + team + " t Inner Join " + teamTour + " r ON t.TeamID=r.TeamID INNER JOIN " + event_ + " e ON r.TourID=e.TourID INNER JOIN " + locality + " z ON e.LocLUID=z.LUID INNER JOIN " + item + " i ON i.LUID=e.LUID Left Outer Join " + itemLocality + " xy ON e.LUID=xy.LUID WHERE e.CollectionID=" + UserCredDataSetRules.CollID(userCred).ToString() + " Order By TeamName, ItemName";

            this.FieldHeader = true;

            this.MergeStart += new EventHandler<EventArgs>(GMapInsp001_MergeStart);
        }

        void GMapInsp001_MergeStart(object sender, EventArgs e)
        {
            if (this.DataSet == null)
            {
                return;
            }

            DataTable tblExport = this.DataSet.Tables[0];

            System.Data.DataColumn colLUType = tblExport.Columns["LUType"];
            System.Data.DataColumn colEName = tblExport.Columns["EName"];
            System.Data.DataColumn colCoorX = tblExport.Columns["CoorX"];
            System.Data.DataColumn colCoorY = tblExport.Columns["CoorY"];
            System.Data.DataColumn colDisplayName = tblExport.Columns["DisplayName"];
            System.Data.DataColumn colUniqueName = tblExport.Columns["UniqueName"];
            System.Data.DataColumn colUniqueNameNewLine = tblExport.Columns["UniqueNameNewLine"];
            System.Data.DataColumn colScientificName = tblExport.Columns["ScientificName"];
            System.Data.DataColumn colEventYear = tblExport.Columns["EventYear"];
            System.Data.DataColumn colAuthority = tblExport.Columns["Authority"];
            System.Data.DataColumn colItemName = tblExport.Columns["ItemName"];
            System.Data.DataColumn colItemID = tblExport.Columns["ItemID"];
            System.Data.DataColumn colItemLocRemarks = tblExport.Columns["ItemLocRemarks"];

            foreach (DataRow row in tblExport.Rows)
            {
                row.BeginEdit();

                ReportUtility.UseDefaultLanguageValues(row);

                string displayName, uniqueName, uniqueNameNewLine;

                // The label starts as "name (ID)", as in the other map layers.
                displayName = Field.ToString(row[colItemName]) + " (" + Field.ToString(row[colItemID]) + ")";
                uniqueName = Field.ToString(row[colItemName]);
                uniqueNameNewLine = Field.ToString(row[colItemName]);

                // EventYear adds " (year)" only when present, so 1875 yields " (1875)" and a null
                // year yields nothing.
                string eventYear = Field.HasValue(row[colEventYear]) ? " (" + Field.ToString(row[colEventYear]) + ")" : String.Empty;

                // A location remark goes on its own "<br />" line right after "name (ID)", before
                // the taxon lines.
                if (Field.HasValue(row[colItemLocRemarks]))
                {
                    displayName = displayName + "<br />" + Field.ToString(row[colItemLocRemarks]);
                }

                // Item Oak with ID 12, no remark, Quercus, 1875 and author "L." gives "Oak (12)" +
                // newline + "Quercus (1875)<br />L.". UniqueName is "Quercus (1875)<br />L." and
                // UniqueNameNewLine is "Quercus (1875)", so the item name and ID appear only in
                // DisplayName.
                displayName = displayName + Environment.NewLine + Field.ToString(row[colScientificName]) + eventYear + "<br />" + Field.ToString(row[colAuthority]);
                uniqueName = Field.ToString(row[colScientificName]) + eventYear + "<br />" + Field.ToString(row[colAuthority]);
                uniqueNameNewLine = Field.ToString(row[colScientificName]) + eventYear;

                // The three label columns are written together at the end of each row, replacing
                // any value they had.
                row[colDisplayName] = displayName;
                row[colUniqueName] = uniqueName;
                row[colUniqueNameNewLine] = uniqueNameNewLine;
                row.EndEdit();
            }
        }

    }

}
