/*
 * Builds a map-point report of collection objects that have decimal coordinates, limited to the
 * user's current collection. The constructor assembles the SQL and hooks two events. Once the data
 * set is filled, the MergeStart handler fills the three text columns and CoordOrig in each row of
 * the first table from the fetched fields, then drops the helper coordinate columns. The query
 * must therefore return ObjectText, ObjectMediumText, ObjectShortText, CoordOrig, CoordOrigX,
 * CoordOrigY and CoordFormat for that handler to find.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using PellavoData = Pellavo.Data.Common;
using PellavoRules = Pellavo.Data.Rules;
using Caltevan.Data.Rules;

namespace Pellavo.Report.Core
{
	public class ChartObs001 : ChartReportBase
    {
		public ChartObs001 (DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            // Each table name is resolved through dbSettings.TableMapping, while Collection,
            // Country, CodeList and CollEvent03 are written directly into the SQL without this
            // lookup.
            string srcCollObj = SqlBuilder.GetSourceTable("CollObject", dbSettings.TableMapping);
            string srcCollItem = SqlBuilder.GetSourceTable("CollItem", dbSettings.TableMapping);
            string srcLocality = SqlBuilder.GetSourceTable("Locality", dbSettings.TableMapping);
            string srcTaxon = SqlBuilder.GetSourceTable("Taxon", dbSettings.TableMapping);
            string srcTaxonName = SqlBuilder.GetSourceTable("TaxonName", dbSettings.TableMapping);
            string srcTaxGroup = SqlBuilder.GetSourceTable("TaxGroup", dbSettings.TableMapping);
            string srcTaxGroup01 = SqlBuilder.GetSourceTable("TaxGroup01", dbSettings.TableMapping);
            string srcCollLocation = SqlBuilder.GetSourceTable("CollLocation", dbSettings.TableMapping);
            string srcItemStatus = SqlBuilder.GetSourceTable("ItemStatus", dbSettings.TableMapping);
            string srcItemType = SqlBuilder.GetSourceTable("ItemType", dbSettings.TableMapping);
            string srcPlot = SqlBuilder.GetSourceTable("Plot", dbSettings.TableMapping);

            // The credential set is needed only for the CollID filter at the end of the WHERE
            // clause.
            PellavoData.UserCredDataSet userCredDataSet = (PellavoData.UserCredDataSet)this.LookupDataSet.GetDataSet("UserCredDataSet");

            string objType, altType;
            objType = ((int)ObjectType.Objects).ToString();
            altType = ((int)AltType.Localities).ToString();

            // The four empty-string columns reserve slots that GMapObj001_MergeStart overwrites.
            // DISTINCT matters because the CollItem join yields one row per item; no CollItem
            // column is selected, so an object with three current items gives one row, not three.
            // Locality is a LEFT JOIN, but the WHERE tests on CoordLatDD and CoordLongDD drop any
            // object without coordinates. The IsCurrent test keeps objects with no items at all,
            // where CollItem.IsCurrent comes back NULL. The trailing marker sits inside a SQL
            // comment, so the statement stays valid if nothing replaces it.
            base.SqlQuery =
                "SELECT DISTINCT " +
                    objType + " AS ObjType, " +
                    "CollObject.ObjectID AS ObjKey, " +
                    altType + " AS AltType, " +
                    "CollObject.LocID AS AltKey, " +
                    "Locality.CoordLatDD AS CoordLat, " +
                    "Locality.CoordLongDD AS CoordLong, " +
                    "'' AS ObjectText, " +
                    "'' AS ObjectMediumText, " +
                    "'' AS ObjectShortText, " +
                    "'' AS CoordOrig, " +
                    "Locality.CoordOrigX, " +
                    "Locality.CoordOrigY, " +
                    "Locality.CoordFormat, " +
                    "CollObject.AccNoFull, " +
                    "TaxonName.TaxonName, " +
                    "Locality.CountryCode, " +
                    "Locality.LocalityFull, " +
                    "Plot.PlotFull " +
                "FROM " + srcCollObj + " AS CollObject " +
                "INNER JOIN Collection " +
                "ON CollObject.CollID = Collection.CollID " +
                "INNER JOIN " + srcTaxon + " AS Taxon " +
                "ON CollObject.TaxonID = Taxon.TaxonID " +
                "INNER JOIN " + srcTaxonName + " AS TaxonName " +
                "ON CollObject.TaxonID = TaxonName.TaxonID " +
                "INNER JOIN " + srcTaxGroup01 + " AS TaxGroup01 " +
                "ON TaxonName.GroupID = TaxGroup01.GroupID " +
                "LEFT JOIN " + srcTaxGroup + " AS InfraGroup " +
                "ON TaxonName.InfraGroupID = InfraGroup.GroupID " +
                "LEFT JOIN " + srcCollItem + " AS CollItem " +
                "ON CollObject.ObjectID = CollItem.ObjectID " +
                "LEFT JOIN " + srcCollLocation + " AS CollLocation " +
                "ON CollItem.PlaceID = CollLocation.PlaceID " +
                "LEFT JOIN " + srcItemStatus + " AS ItemStatus " +
                "ON CollItem.StatusID = ItemStatus.StatusID " +
                "LEFT JOIN " + srcItemType + " AS ItemType " +
                "ON CollItem.ItemTypeID = ItemType.ItemTypeID " +
                "LEFT JOIN " + srcLocality + " AS Locality " +
                "ON CollObject.LocID = Locality.LocID " +
                "LEFT JOIN " + srcPlot + " AS Plot " +
                "ON CollObject.PlotID = Plot.PlotID " +
                "LEFT JOIN Country " +
                "ON Locality.CountryCode = Country.CountryCode " +
                "LEFT JOIN CodeList AS Continent " +
                "ON Country.ContinentID = Continent.CodeID AND Continent.CodelistTypeID = 12 " +
                "LEFT JOIN CollEvent03 " +
                "ON CollObject.CollID = CollEvent03.CollID AND CollItem.ObjectID = CollEvent03.ObjectID " +
                "WHERE TaxonName.NameStatus = 0 " +
                "AND (CollItem.IsCurrent <> 0 OR CollItem.IsCurrent IS NULL) " +
                "AND Locality.CoordLatDD IS NOT NULL " +
                "AND Locality.CoordLongDD IS NOT NULL " +
                "AND CollObject.CollID = " + PellavoRules.UserCredDataSetRules.CollID(userCredDataSet) + "\r\n " +
                "/*<QB_AND_CONDITION>*/" + " ";

            this.FieldHeader = true;

            this.QueryStart +=
                new EventHandler<EventArgs>(this.GMapObj001_QueryStart);
            this.MergeStart +=
                new EventHandler<EventArgs>(this.GMapObj001_MergeStart);
        }

        /// <summary>
        /// Assigns no DataSet, so CreateGMapDataSet falls back to running SqlQueryMod itself.
        /// </summary>
        private void GMapObj001_QueryStart(object sender, EventArgs e)
        {
        }

        private void GMapObj001_MergeStart(object sender, EventArgs e)    
        {
            // Nothing to rewrite when no data set exists.
            if (DataSet == null)
                return;

            // Only the first table is rewritten, and the column lookups are done once, outside the
            // loop.
            DataTable mobj = DataSet.Tables[0];
            DataColumn colObjectText = mobj.Columns["ObjectText"];
            DataColumn colObjectMediumText = mobj.Columns["ObjectMediumText"];
            DataColumn colObjectShortText = mobj.Columns["ObjectShortText"];
            DataColumn colAccNoFull = mobj.Columns["AccNoFull"];
            DataColumn colTaxonName = mobj.Columns["TaxonName"];
            DataColumn colLocalityFull = mobj.Columns["LocalityFull"];
            DataColumn colCoordOrig = mobj.Columns["CoordOrig"];
            DataColumn colCoordOrigX = mobj.Columns["CoordOrigX"];
            DataColumn colCoordOrigY = mobj.Columns["CoordOrigY"];
            DataColumn colCoordFormat = mobj.Columns["CoordFormat"];

            // Example: LocalityFull "Riverbank", AccNoFull "A-17" and TaxonName "Quercus robur"
            // give ObjectText "Riverbank" plus a newline plus "A-17 • Quercus robur",
            // ObjectMediumText "A-17 • Quercus robur" and ObjectShortText "A-17".
            foreach (DataRow row in mobj.Rows)
            {
                row.BeginEdit();
                
                row[colObjectText] = Field.ToString(row[colLocalityFull])
                    + Environment.NewLine
                    + Field.ToString(row[colAccNoFull]) + " • "
                    + Field.ToString(row[colTaxonName]);

                row[colObjectMediumText] = Field.ToString(row[colAccNoFull]) + " • "
                   + Field.ToString(row[colTaxonName]);

                row[colObjectShortText] = Field.ToString(row[colAccNoFull]);

                // Rows without a coordinate format keep the empty CoordOrig from the query.
                // Otherwise the stored integer is cast to CoordFormatType and the original X and Y
                // strings are turned into display text.
                if (Field.HasValue(row[colCoordFormat]))
                {
                    row[colCoordOrig] = PellavoRules.Misc.ToDisplayCoord(
                        Field.ToString(row[colCoordOrigX]),
                        Field.ToString(row[colCoordOrigY]),
                        (PellavoRules.CoordFormatType)
                        Convert.ToInt32(row[colCoordFormat]));
                }

                row.EndEdit();
            }

            // The helper columns are removed only after every row is processed, since each row
            // reads them. Afterwards the table no longer holds CoordOrigX, CoordOrigY or
            // CoordFormat.
            mobj.Columns.Remove(colCoordOrigX);
            mobj.Columns.Remove(colCoordOrigY);
            mobj.Columns.Remove(colCoordFormat);
        }
	}
}
