/*
 * Validates rows of the stock locality table and derives the values stored with them. The
 * table-level Validate raises SyncTable once and then validates each row. The row-level Validate
 * commits pending edits, raises SyncRow, and skips rows that are deleted, detached or unchanged.
 * For the remaining rows it assigns a missing ID, checks that a country or an ocean is present,
 * and resolves division IDs from their names. It then sets or clears the altitude unit, converts
 * coordinates to decimal degrees, and rebuilds the full locality text with CreateFullName. The
 * order matters: CreateFullName reads the coordinate format that ValidateGeoCoord has just stored.
 */
using System;
using System.Data;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Access;

namespace Pellavo.Data.Rules
{
	public class StockLocalityTableRules : DataTableRules
	{
		#region Constructor

		public StockLocalityTableRules()
		{
		}

		#endregion

		#region Syncronize

		// SyncTable
		
		public override event TableRulesSyncTableEventHandler SyncTable;

		/// <summary>
		/// One generator per rules instance; it supplies IDs for new rows in the row-level
		/// Validate.
		/// </summary>
		private IdGen _IdGen = new IdGen();

		// SyncRow
		
		public override event TableRulesSyncRowEventHandler SyncRow;

		#endregion

 

		#region FormatSeek and Validate

		public override void FormatSeek(DataRow rwBase)
		{

		}

		/// <summary>
		/// Validate a table
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			// The cast throws if the table is not a StockLocalityTable, so this rules class only
			// fits that table type.
			StockLocalityTable tb = (StockLocalityTable) dtBase;

			// synchronize
			if (SyncTable != null) SyncTable(dtBase, new EventArgs());

			// validate each row
			for (int i=0; i<tb.Count; i++) 
				this.Validate(dbSettings, tb[i], lookupDataSet);
		}

		/// <summary>
		/// Validate a row
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			StockLocalityTableRow rw = (StockLocalityTableRow) rwBase;

			// start validation
			if (rw.HasErrors)
				rw.ClearErrors();
			// EndEdit commits any pending edit so that the RowState checks below see the current
			// state of the row.
			rw.EndEdit();

			// ignore deleted
			if (rw.RowState == DataRowState.Deleted) return;

			// synchronize
			if (SyncRow != null) SyncRow(rw, new EventArgs());

			// ignore deleted
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) return;

			// following edits are only performed on modified data
			if (rw.RowState == DataRowState.Unchanged) return;

			// The code lookup data set supplies the default altitude unit and the ocean names used
			// for the full name.
			CodeDataSet dsCode = (CodeDataSet) lookupDataSet.GetDataSet(CodeDataSetRules.CDataSetName);

			#region generate ID
			
			// A DBNull or negative ID counts as not yet assigned, so the row gets the next
			// generated ID; zero and positive IDs are kept.
			if (Convert.IsDBNull(rw.ValLocID) || Convert.ToInt32(rw.ValLocID) < 0)
				rw.ValLocID = this._IdGen.NextId(dbSettings, rw.Table);

			#endregion

			// country
			if (! Field.HasValue(rw.ValCountryCode) && ! Field.HasValue(rw.ValOceanID))
				rw.SetColumnError(rw.Table.ColCountryCode, ValueMissingText());

			// divisions
			ValidateDivisions(dbSettings, rw);
		
			#region locality

			// Double quotes become two single quotes, so the text «a "b"» is stored as «a ''b''»;
			// vertical tab characters become spaces.
			rw.ValLocality = Field.ToString(rw.ValLocality).Replace("\"", "''")
                .Replace('\u000B', ' ');  // ('VT' character can cause problems downstream)

			#endregion

			#region altitude

			// If either altitude bound has a value, an empty unit is filled with the code list
			// default; if neither bound has a value, the unit is cleared.
			if (Field.ToValue(rw.ValAltitudeFrom) != null || Field.ToValue(rw.ValAltitudeTo) != null )
			{
				if (! Field.HasValue(rw.ValAltitudeUnit))  rw.ValAltitudeUnit = CodeDataSetRules.GetDefaultValue(dsCode, CodeListType.AltitudeUnit);
			}
			else
			{
				rw.ValAltitudeUnit = DBNull.Value;
			}

			#endregion

			#region geographic co-ordinates

			// Runs before CreateFullName so the full name uses the coordinate format detected
			// here.
			ValidateGeoCoord(rw);
			
			#endregion

			// make full name from parts
			rw.ValLocalityFull = CreateFullName(dbSettings, rw, dsCode);

			// base post validation
			this.PostValidate(rw);
		}

		#endregion

		#region utilities

		/// <summary>
		/// Builds "country; ocean; parts" from the row. Each division name, the locality, the
		/// altitude and the coordinates are joined with ", ". Example: country "CH", no ocean,
		/// Div1Name "Bern", locality "Aare", altitude 500 to 800 in unit "m" gives "CH; Bern, Aare,
		/// 500-800, m". Only the country code is used, not a country name. If the row has neither a
		/// country nor an ocean, the result is an empty string.
		/// </summary>
		public static string CreateFullName(DbSettings dbSettings, StockLocalityTableRow rw, CodeDataSet dsCode)
		{
			string locFull = string.Empty;
			string altstr;
			string country = string.Empty;
			string ocean = string.Empty;
			string coord = string.Empty;

			if (! Field.HasValue(rw.ValCountryCode) && ! Field.HasValue(rw.ValOceanID)) return locFull;

			// country
			country = Field.ToString(rw.ValCountryCode);
			// The separator is added only when a country is present, so a row with only an ocean
			// starts directly with the ocean name.
			if (country.Length > 0) country += "; ";

			// ocean
			OceanTable tblO = dsCode.OceanTable;
			// A detached scratch row that LookupData fills when the ocean ID is found; the row is
			// never added to the table.
			OceanTableRow rwO = tblO.NewRow();
			if (Field.HasValue(rw.ValOceanID) && DataTableRules.LookupData(dbSettings, tblO, rw.ValOceanID, rwO))
			{
				ocean = Field.ToString(rwO.ValOceanName);
				// The ocean name follows the country separator directly.
				ocean += "; ";
			}

			// division names

			if (Field.HasValue(rw.ValDiv1Name)) locFull += ", " + Field.ToString(rw.ValDiv1Name);
			if (Field.HasValue(rw.ValDiv2Name)) locFull += ", " + Field.ToString(rw.ValDiv2Name);
			if (Field.HasValue(rw.ValLocality)) locFull += ", " + Field.ToString(rw.ValLocality);

			locFull = locFull.Replace("\"", "''");
			
			// altitude
			altstr = string.Empty;
			if (Field.HasValue(rw.ValAltitudeFrom)) altstr += Field.ToString(rw.ValAltitudeFrom);
			if (Field.HasValue(rw.ValAltitudeTo))
			{
				if (altstr.Length > 0) altstr += "-";
				altstr += Field.ToString(rw.ValAltitudeTo);
			}
			// A single bound appears without the dash. With only AltitudeTo = 800 and unit "m",
			// the text ", 800, m" is added.
			if (altstr.Length > 0) locFull += ", " + altstr + ", " + Field.ToString(rw.ValAltitudeUnit);

			// co-ordinates
			coord = string.Empty;
			if (Field.HasValue(rw.ValCoordFormat))
			{
				coord = Misc.ToDisplayCoord (
					Field.ToString(rw.ValCoordOrigX),
					Field.ToString(rw.ValCoordOrigY), 
					(CoordFormatType) Convert.ToInt32(rw.ValCoordFormat)
					);
				// The datum is written as the enum member's name followed by " datum".
				coord += ", " + ((GeoDatumType) Convert.ToInt32(rw.ValGeoDatum)).ToString() + " datum";
			}

			if (coord.Length > 0) locFull += ", " + coord;

			// Each part is added with a ", " prefix; removing two characters drops the first comma
			// and its space.
			if (locFull.Length > 0) locFull = locFull.Remove(0,2);

			return country + ocean + locFull;
		}

		#endregion
		#region common functions

		/// <summary>
		/// Recomputes the decimal-degree coordinates and the CoordOk flag, but only when the
		/// original X or Y value, the format or the datum has changed. Any exception inside the try
		/// block leaves the format and the decimals empty and sets CoordOk to false.
		/// </summary>
		private static void ValidateGeoCoord(StockLocalityTableRow rw)
		{
			double[] dec = new double[2];

			try
			{
				// check if validation is needed
				if (!Field.HasChanged(rw, rw.Table.ColCoordOrigX) &&
					!Field.HasChanged(rw, rw.Table.ColCoordOrigY) &&
					!Field.HasChanged(rw, rw.Table.ColCoordFormat) &&
					!Field.HasChanged(rw, rw.Table.ColGeoDatum)
					) return;

				// clear coord OK when changed
				rw.ValCoordLatDD = DBNull.Value;
				// The derived values are cleared first, so a conversion that stops early never
				// leaves stale decimals next to new input.
				rw.ValCoordLongDD = DBNull.Value;
				rw.ValCoordOk = DBNull.Value;

				// no need for validation if there's no value
				if (! Field.HasValue(rw.ValCoordOrigX) && ! Field.HasValue(rw.ValCoordOrigY))
				{
					// With no X and no Y value, the format and the datum are cleared too, and
					// CoordOk stays DBNull rather than false.
					rw.ValGeoDatum = DBNull.Value;
					rw.ValCoordFormat = DBNull.Value;
					return;
				}

				// replace incomplete quote characters in the coordinate string
				if (Field.HasValue(rw.ValCoordOrigX)) 
					rw.ValCoordOrigX = Misc.ReplaceIncompQuotes(Field.ToString(rw.ValCoordOrigX).ToUpper());
				if (Field.HasValue(rw.ValCoordOrigY))
					rw.ValCoordOrigY = Misc.ReplaceIncompQuotes(Field.ToString(rw.ValCoordOrigY).ToUpper());

				// Convert2DecDeg takes the format by ref. It may change Unknown, or the stored
				// format, into the format it recognised, and that result is saved to the row.
				CoordFormatType coordFormat = CoordFormatType.Unknown;
				if (!Convert.IsDBNull(rw.ValCoordFormat))
					coordFormat = (CoordFormatType) Convert.ToInt32(rw.ValCoordFormat);
				if (Convert.IsDBNull(rw.ValGeoDatum))
					rw.ValGeoDatum = GeoDatumType.WGS84; //default

				dec = GeoCoord.Convert2DecDeg (
					Field.ToString(rw.ValCoordOrigX),
					Field.ToString(rw.ValCoordOrigY),
					(GeoDatumType) Convert.ToInt32(rw.ValGeoDatum),
					ref coordFormat);

				rw.ValCoordFormat = coordFormat;

				// check if valid coord
				if (coordFormat != CoordFormatType.Unknown)  // validate coords
				{
					rw.ValCoordLatDD = dec[0];
					rw.ValCoordLongDD = dec[1];
					// Example: latitude 47.5 and longitude 8.2 give CoordOk true; latitude 95
					// gives false, although the decimals are still stored.
					if (dec[0] >= -90 && dec[0] <= 90 && dec[1] >= -180 && dec[1] <= 180)
						rw.ValCoordOk = true;
					else
						rw.ValCoordOk = false;
				}
				else
				{
	                rw.ValCoordOk = false;
				}
			}
			catch
			{
				rw.ValCoordFormat = DBNull.Value;
				rw.ValCoordLatDD = DBNull.Value;
				rw.ValCoordLongDD = DBNull.Value;
				rw.ValCoordOk = false;
			}
		}

		/// <summary>
		/// Resolves division IDs from division names, using official names in the country given by
		/// the row. Without a country, both IDs are cleared. Existing IDs are never overwritten.
		/// </summary>
		private static void ValidateDivisions(DbSettings dbSettings, StockLocalityTableRow rw)
		{
			// clear division fields if no country entered
			if (! Field.HasValue(rw.ValCountryCode)) 
			{
				rw.ValDiv1ID = DBNull.Value;
				rw.ValDiv2ID = DBNull.Value;
				return;
			}

			// look div tables for division id 
			StoreLocalityDataSet dsLocal = new StoreLocalityDataSet();

			// look-up Div 2
			if (!Field.HasValue(rw.ValDiv2ID) && Field.HasValue(rw.ValDiv2Name))
			{
				StockCountry2Div01ViewRow rwDiv = dsLocal.StockCountry2Div01View.NewRow();
				rwDiv.ValCountryCode = rw.ValCountryCode;
				rwDiv.ValDiv2Name = rw.ValDiv2Name;
				rwDiv.ValOfficial = 1; // lookup only official names
				// Only the first matching row is used when several official names match.
				DataSetRules.SeekDataDirect(dbSettings, dsLocal.StockCountry2Div01View, rwDiv, null);
				if (dsLocal.StockCountry2Div01View.Count > 0)
				{
					rwDiv = dsLocal.StockCountry2Div01View[0];
					rw.ValDiv2ID = rwDiv.ValDiv2ID;
					// The Div2 match also sets Div1ID and Div1Name, so the Div1 lookup below is
					// skipped once the Div2 lookup has filled Div1ID.
					rw.ValDiv1ID = rwDiv.ValDiv1ID;
					rw.ValDiv1Name = rwDiv.ValDiv1Name;
				}
			}

			// look-up Div 1
			if (!Field.HasValue(rw.ValDiv1ID) && Field.HasValue(rw.ValDiv1Name))
			{
				// Runs only when Div1ID is still empty. This happens when there is no Div2 name,
				// or when the Div2 lookup found nothing.
				StockCountry1Div01ViewRow rwDiv = dsLocal.StockCountry1Div01View.NewRow();
				rwDiv.ValCountryCode = rw.ValCountryCode;
				rwDiv.ValDiv1Name = rw.ValDiv1Name;
				rwDiv.ValOfficial = 1; // lookup only official names
				DataSetRules.SeekDataDirect(dbSettings, dsLocal.StockCountry1Div01View, rwDiv, null);
				if (dsLocal.StockCountry1Div01View.Count > 0)
				{
					rwDiv = dsLocal.StockCountry1Div01View[0];
					rw.ValDiv1ID = rwDiv.ValDiv1ID;
				}
			}
		}

		#endregion

	}
}
