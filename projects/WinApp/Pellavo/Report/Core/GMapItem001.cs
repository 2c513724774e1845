/*
 * Builds a map layer of the collection's items with their taxon events. Each row uses the item's
 * own coordinates or, when it has none, its locality's. The handler runs as a lambda on MergeStart
 * and does nothing without a DataSet. For each row it defaults InSpecimen and picks one of two
 * paths: a locality fallback that keeps the plain item label, or a taxon label with year and
 * authority. It then converts the event date and fills Coor; after all rows it drops the four
 * columns it used only as input.
 */
using System;
using System.Data;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{

    public class GMapItem001 : GMapReportLocal
    {

        public GMapItem001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            string event_               = SqlBuilder.GetSourceTable("Event", dbSettings.TableMapping);
            string locality             = SqlBuilder.GetSourceTable("Locality", dbSettings.TableMapping);
            string eventTaxon           = SqlBuilder.GetSourceTable("EventTaxon", dbSettings.TableMapping);
            string reference            = SqlBuilder.GetSourceTable("Reference", dbSettings.TableMapping);
            string authority            = SqlBuilder.GetSourceTable("Authority", dbSettings.TableMapping);
            string taxonEvent           = SqlBuilder.GetSourceTable("TaxonEvent", dbSettings.TableMapping);
            string taxon                = SqlBuilder.GetSourceTable("Taxon", dbSettings.TableMapping);
            string item                 = SqlBuilder.GetSourceTable("Item", dbSettings.TableMapping);
            string coordinate           = SqlBuilder.GetSourceTable("Coordinate", dbSettings.TableMapping);
            string localityCoordinate   = SqlBuilder.GetSourceTable("LocalityCoordinate", dbSettings.TableMapping);

            UserCredDataSet userCred = (UserCredDataSet)this.LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            string itemTypeTaxon = ((int)ItemType.Taxon).ToString();

            // InSpecimen comes from the event here, and the collection filter is on the item's
            // CollectionID. Taxon and Item are inner joins, so an event without either is left
            // out. The outer coordinate joins may leave CoorX null, which selects the fallback
            // branch below.
            this.SqlQuery = "SELECT " + itemTypeTaxon + " AS LUType,i.ItemID,i.ItemName,c.CoorX,c.CoorY,lc.CoorX AS LocCoorX,lc.CoorY AS LocCoorY,z.ItemName AS LocName,t.ScientificName,tx.EventYear,au.Authority,tx.TaxEventDate,e.ItemLocRemarks,e.InSpecimen FROM " + event_ + " e Left Outer Join " + reference + " r ON e.RefID=r.RefID Left Outer Join " + authority + " au ON e.AuthID=au.AuthID Inner Join " + taxon + " t ON e.TaxonLUID=t.LUID Left Outer Join " + locality + " z ON e.LocLUID=z.LUID Inner Join " + item + " i ON i.LUID=e.LUID Left Outer Join " + coordinate + " c ON i.LUID=c.LUID Left Outer Join " + localityCoordinate + " lc ON z.LUID=lc.LUID Left Outer Join " + eventTaxon + " et ON e.LUID=et.LUID Left Outer Join " + taxonEvent + " tx ON et.TaxonLUID=tx.LUID WHERE i.CollectionID=" + UserCredDataSetRules.CollID(userCred).ToString() + " Order By ItemName";

            this.FieldHeader = true;
            // The lambda captures this, so it reads whatever DataSet is present when MergeStart is
            // raised.
            this.MergeStart += new EventHandler<EventArgs>((object sender, EventArgs e_) =>
            {
                if (this.DataSet == null)
                {
                    return;
                }

                DataTable tblExport = this.DataSet.Tables[0];

                System.Data.DataColumn colLUType            = tblExport.Columns["LUType"];
                System.Data.DataColumn colEName             = tblExport.Columns["EName"];
                System.Data.DataColumn colCoorX             = tblExport.Columns["CoorX"];
                System.Data.DataColumn colCoorY             = tblExport.Columns["CoorY"];
                System.Data.DataColumn colLocCoorX          = tblExport.Columns["LocCoorX"];
                System.Data.DataColumn colLocCoorY          = tblExport.Columns["LocCoorY"];
                System.Data.DataColumn colIsLocal           = tblExport.Columns["IsLocal"];
                System.Data.DataColumn colCoor              = tblExport.Columns["Coor"];
                System.Data.DataColumn colDisplayName       = tblExport.Columns["DisplayName"];
                System.Data.DataColumn colUniqueName        = tblExport.Columns["UniqueName"];
                System.Data.DataColumn colUniqueNameNewLine = tblExport.Columns["UniqueNameNewLine"];
                System.Data.DataColumn colScientificName    = tblExport.Columns["ScientificName"];
                System.Data.DataColumn colEventYear         = tblExport.Columns["EventYear"];
                System.Data.DataColumn colAuthority         = tblExport.Columns["Authority"];
                System.Data.DataColumn colTaxEventDate      = tblExport.Columns["TaxEventDate"];
                System.Data.DataColumn colLocName           = tblExport.Columns["LocName"];
                System.Data.DataColumn colItemName          = tblExport.Columns["ItemName"];
                System.Data.DataColumn colItemID            = tblExport.Columns["ItemID"];
                System.Data.DataColumn colDescription       = tblExport.Columns["Description"];
                System.Data.DataColumn colItemLocRemarks    = tblExport.Columns["ItemLocRemarks"];
                System.Data.DataColumn colInSpecimen        = tblExport.Columns["InSpecimen"];

                foreach (DataRow row in tblExport.Rows)
                {
                    row.BeginEdit();

                    ReportUtility.UseDefaultLanguageValues(row);

                    // A missing InSpecimen becomes 0 before the branch, which needs a value to
                    // compare with 1.
                    if (!Field.HasValue(row[colInSpecimen]))
                    {
                        row[colInSpecimen] = 0;
                    }

                    string displayName, uniqueName, uniqueNameNewLine;

                    // Labels start in the plain item form, "Oak (12)" for DisplayName and "Oak"
                    // for both unique names. The locality branch keeps them as they are.
                    displayName = Field.ToString(row[colItemName]) + " (" + Field.ToString(row[colItemID]) + ")";
                    uniqueName = Field.ToString(row[colItemName]);
                    uniqueNameNewLine = Field.ToString(row[colItemName]);

                    // An empty item X coordinate selects the locality: X, Y and EName are taken
                    // from the locality columns, and LUType is set to 3 and IsLocal to 0.
                    if (!Field.HasValue(row[colCoorX]))
                    {
                        row[colCoorX] = row[colLocCoorX];
                        row[colCoorY] = row[colLocCoorY];
                        row[colEName] = row[colLocName];
                        row[colLUType] = 3;
                        row[colIsLocal] = 0;

                        // Only a row whose InSpecimen equals the integer 1 gets Coor -1 here.
                        // Other fallback rows keep their Coor until the check after the branch.
                        if (row[colInSpecimen].Equals(1))
                        {
                            row[colCoor] = -1;
                        }
                    }
                    else
                    {
                        // The year suffix is " (1875)" for year 1875 and empty when EventYear is
                        // null.
                        string eventYear = Field.HasValue(row[colEventYear]) ? " (" + Field.ToString(row[colEventYear]) + ")" : String.Empty;

                        if (Field.HasValue(row[colItemLocRemarks]))
                        {
                            displayName = displayName + "<br />" + Field.ToString(row[colItemLocRemarks]);
                        }

                        // The result has the form "Oak (12)<br />remark", a newline, then "Quercus
                        // (1875)<br />L.".
                        displayName = displayName + Environment.NewLine + Field.ToString(row[colScientificName]) + eventYear + "<br />" + Field.ToString(row[colAuthority]);
                        // UniqueName keeps taxon, year and authority, while UniqueNameNewLine
                        // keeps only taxon and year, as in "Quercus (1875)".
                        uniqueName = Field.ToString(row[colScientificName]) + eventYear + "<br />" + Field.ToString(row[colAuthority]);
                        uniqueNameNewLine = Field.ToString(row[colScientificName]) + eventYear;

                        // Every row with its own X coordinate gets Coor -1.
                        row[colCoor] = -1;
                    }
                    
                    row[colDisplayName] = displayName;
                    row[colUniqueName] = uniqueName;
                    row[colUniqueNameNewLine] = uniqueNameNewLine;

                    string taxEventDate = Field.ToString(row[colTaxEventDate]);

                    // Empty date text is left unchanged; otherwise Misc.ToISODate rewrites it.
                    if (taxEventDate.Length > 0)
                    {
                        row[colTaxEventDate] = Misc.ToISODate(taxEventDate);
                    }

                    // After this check no row has an empty Coor. A fallback row keeps a non-empty
                    // Coor unless its InSpecimen is 1.
                    if (!Field.HasValue(row[colCoor]))
                    {
                        row[colCoor] = -1;
                    }
                    
                    row.EndEdit();
                }

                // These columns are removed after the loop, because each row still reads them
                // while it is processed.
                tblExport.Columns.Remove(colInSpecimen);
                tblExport.Columns.Remove(colLocName);
                tblExport.Columns.Remove(colLocCoorY);
                tblExport.Columns.Remove(colLocCoorX);
            });
        }

    }

}
