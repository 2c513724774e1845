/*
 * Builds a map layer of taxon events for the user's collection, one row per event joined to its
 * item, taxon, coordinates, locality, specimen and taxon event data. The MergeStart handler does
 * nothing without a DataSet; otherwise it checks each row for the item's own coordinate. Without
 * one, the row takes the locality's coordinate and name; with one, its label gains taxon, year and
 * authority lines. Child specimens are then indented, dates converted and Coor filled. The four
 * helper columns are removed once all rows are done.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{

    public class GMapHistItem001 : GMapReportLocal
    {

        public GMapHistItem001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            string event_               = SqlBuilder.GetSourceTable("Event", dbSettings.TableMapping);
            string locality             = SqlBuilder.GetSourceTable("Locality", dbSettings.TableMapping);
            string specimen             = SqlBuilder.GetSourceTable("Specimen", dbSettings.TableMapping);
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

            // Taxon and Item are inner joins, so events lacking either are dropped. Every other
            // join is outer and can leave nulls, including the item coordinate that the handler
            // tests. The filter is on the event's CollectionID.
            this.SqlQuery = "SELECT " + itemTypeTaxon + " AS LUType,i.ItemID,i.ItemName,c.CoorX,c.CoorY,lc.CoorX AS LocCoorX,lc.CoorY AS LocCoorY,z.ItemName AS LocName,t.ScientificName,tx.EventYear,au.Authority,tx.TaxEventDate,e.ItemLocRemarks,s.InSpecimen,s.IsChild FROM " + event_ + " e Left Outer Join " + reference + " r ON e.RefID=r.RefID Left Outer Join " + authority + " au ON e.AuthID=au.AuthID Inner Join " + taxon + " t ON e.TaxonLUID=t.LUID Left Outer Join " + locality + " z ON e.LocLUID=z.LUID Inner Join " + item + " i ON i.LUID=e.LUID Left Outer Join " + coordinate + " c ON i.LUID=c.LUID Left Outer Join " + localityCoordinate + " lc ON z.LUID=lc.LUID Left Outer Join " + specimen + " s ON i.LUID=s.LUID Left Outer Join " + eventTaxon + " et ON e.LUID=et.LUID Left Outer Join " + taxonEvent + " tx ON et.TaxonLUID=tx.LUID WHERE e.CollectionID=" + UserCredDataSetRules.CollID(userCred).ToString() + " Order By ItemName";

            this.FieldHeader = true;

            this.MergeStart += new EventHandler<EventArgs>(GMapHistItem001_MergeStart);
        }

        void GMapHistItem001_MergeStart(object sender, EventArgs e)
        {
			if (this.DataSet == null)
			{
				return;
			}

			DataTable tblExport = this.DataSet.Tables[0];

			System.Data.DataColumn colLUType			= tblExport.Columns["LUType"];
			System.Data.DataColumn colEName				= tblExport.Columns["EName"];
			System.Data.DataColumn colCoorX				= tblExport.Columns["CoorX"];
			System.Data.DataColumn colCoorY				= tblExport.Columns["CoorY"];
			System.Data.DataColumn colLocCoorX			= tblExport.Columns["LocCoorX"];
			System.Data.DataColumn colLocCoorY			= tblExport.Columns["LocCoorY"];
			System.Data.DataColumn colIsLocal			= tblExport.Columns["IsLocal"];
			System.Data.DataColumn colCoor				= tblExport.Columns["Coor"];
			System.Data.DataColumn colDisplayName		= tblExport.Columns["DisplayName"];
			System.Data.DataColumn colUniqueName		= tblExport.Columns["UniqueName"];
			System.Data.DataColumn colUniqueNameNewLine = tblExport.Columns["UniqueNameNewLine"];
			System.Data.DataColumn colScientificName	= tblExport.Columns["ScientificName"];
			System.Data.DataColumn colEventYear			= tblExport.Columns["EventYear"];
			System.Data.DataColumn colAuthority			= tblExport.Columns["Authority"];
			System.Data.DataColumn colIsChild			= tblExport.Columns["IsChild"];
			System.Data.DataColumn colTaxEventDate		= tblExport.Columns["TaxEventDate"];
			System.Data.DataColumn colLocName			= tblExport.Columns["LocName"];
			System.Data.DataColumn colItemName			= tblExport.Columns["ItemName"];
			System.Data.DataColumn colItemID			= tblExport.Columns["ItemID"];
			System.Data.DataColumn colDescription		= tblExport.Columns["Description"];
			System.Data.DataColumn colItemLocRemarks	= tblExport.Columns["ItemLocRemarks"];
			System.Data.DataColumn colInSpecimen		= tblExport.Columns["InSpecimen"];

			foreach (DataRow row in tblExport.Rows)
			{
				row.BeginEdit();

				ReportUtility.UseDefaultLanguageValues(row);

				string displayName, uniqueName, uniqueNameNewLine;

				// InSpecimen is defaulted to 0 before the coordinate branch, because that branch
				// compares it with 1.
				if (!Field.HasValue(row[colInSpecimen]))
				{
					row[colInSpecimen] = 0;
				}

				displayName			= Field.ToString(row[colItemName]) + " (" + Field.ToString(row[colItemID]) + ")";
				uniqueName			= Field.ToString(row[colItemName]);
				uniqueNameNewLine	= Field.ToString(row[colItemName]);

				// With no own X coordinate the row falls back to the locality. Its coordinates and
				// name replace CoorX, CoorY and EName, LUType becomes 3 and IsLocal 0, and the
				// labels stay at item name and ID.
				if (!Field.HasValue(row[colCoorX]))
				{
					row[colCoorX]			= row[colLocCoorX];
					row[colCoorY]			= row[colLocCoorY];
					row[colEName]			= row[colLocName];
					row[colLUType]			= 3;
					row[colIsLocal]			= 0;

					// Coor is forced to -1 here only when InSpecimen equals the integer 1.
					// Otherwise any existing Coor survives the final empty check below.
					if (row[colInSpecimen].Equals(1))
					{
						row[colCoor]		= -1;
					}
				}
				else
				{
					// The year suffix is added only when EventYear has a value, so 1875 gives "
					// (1875)" and an empty year gives nothing.
					string eventYear		= Field.HasValue(row[colEventYear]) ? " (" + Field.ToString(row[colEventYear]) +")" : String.Empty;

					if (Field.HasValue(row[colItemLocRemarks]))
					{
						displayName			= displayName + "<br />" + Field.ToString(row[colItemLocRemarks]);
					}

					// Item Oak with ID 12, remark "Hilltop", Quercus, 1875 and author "L." yields
					// "Oak (12)<br />Hilltop" + newline + "Quercus (1875)<br />L.".
					displayName				= displayName + Environment.NewLine + Field.ToString(row[colScientificName]) + eventYear + "<br />" + Field.ToString(row[colAuthority]);
					// In this branch the unique names drop the item part and keep only the taxon
					// text, and Coor is always set to -1.
					uniqueName				= Field.ToString(row[colScientificName]) + eventYear + "<br />" + Field.ToString(row[colAuthority]);
					uniqueNameNewLine		= Field.ToString(row[colScientificName]) + eventYear;
					row[colCoor]			= -1;
				}

				// An empty IsChild counts as not a child. Child rows get
				// three non-breaking spaces so they show indented under their parent.
				string prefix = Field.HasValue(row[colIsChild]) && Convert.ToInt32(row[colIsChild]) == 1 ? "&nbsp;&nbsp;&nbsp; " : String.Empty;

				// The prefix is applied after the branch, so the indentation reaches labels built
				// either way.
				row[colDisplayName]			= prefix + displayName;
				row[colUniqueName]			= prefix + uniqueName;
				row[colUniqueNameNewLine]	= prefix + uniqueNameNewLine;

				string taxEventDate			= Field.ToString(row[colTaxEventDate]);

				// TaxEventDate is converted only when its text is non-empty.
				if (taxEventDate.Length > 0)
				{
					row[colTaxEventDate]	= Misc.ToISODate(taxEventDate);
				}

				// Any Coor still empty at this point gets -1, for example a locality-fallback row
				// whose InSpecimen is not 1. Every row leaves the loop with a Coor value.
				if (!Field.HasValue(row[colCoor]))
				{
					row[colCoor]			= -1;
				}

				row.EndEdit();
			}

			// The helper columns are removed only after the loop, since every row reads them. The
			// export then lacks InSpecimen and the locality fields.
			tblExport.Columns.Remove(colInSpecimen);
			tblExport.Columns.Remove(colLocName);
			tblExport.Columns.Remove(colLocCoorY);
			tblExport.Columns.Remove(colLocCoorX);
		}

    }

}
