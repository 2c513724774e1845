/*
 * Validates and normalises rows of an ExStockLocalityTable, recording problems as column errors
 * instead of throwing. The table overload raises SyncTable once and then passes each row to the
 * row overload. That overload fills the item ID and defaults and checks the update kind. Unless
 * the row's update kind is Delete, it then resolves country and ocean against the code lookup
 * tables, administrative divisions through database seeks, paired altitude text and number fields,
 * the geodatum and the coordinates, and ends with PostValidate. The order matters: the country is
 * settled before VerifyDiv01ID reads its code, and the datum is parsed before VerifyCoord uses it.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {
	// --- DO SINGLE TABLE VALIDATION, IE. ONLY LOOKS AT INFORMATION IN CURRENT ROW/DB
	// --------------------------------------------------------------
    public class ExStockLocalityTableRules : DataTableRules {
		
		/// <summary>
		/// Raised once per table validation, before any row is checked, so subscribers can adjust
		/// the whole table first.
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable;
		/// <summary>
		/// Raised for each row after the first deleted check; RowState is tested again afterwards
		/// because the handler may have changed it.
		/// </summary>
		public override event TableRulesSyncRowEventHandler SyncRow;
		/// <summary>
		/// Supplies new ExItemID values for rows whose ID is missing or negative.
		/// </summary>
		private IdGen idGen = new IdGen();
		// --------------------------------------------------------------
		#region -- FormatSeek() --
		// --------------------------------------------------------------
		public override void FormatSeek(DataRow rwBase) { }
		// --------------------------------------------------------------
		#endregion -- FormatSeek() --
		
		#region -- Validate() --
		// --------------------------------------------------------------
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet) {
			// A table of any other type makes this cast throw InvalidCastException.
			ExStockLocalityTable tableBase = (ExStockLocalityTable)dtBase;

			// SEND TABLE SYNCHRONISATION EVENT
			// ------------------------------
			if (SyncTable != null) SyncTable(dtBase, new EventArgs());
			// ------------------------------
			
			// --- CHECK EVERY ROW ---------
			for (int r = 0; r < tableBase.Count; r++) {
				// Each row goes through the row overload, so SyncRow fires once per row that is
				// not already deleted.
				Validate(dbSettings, tableBase[r], lookupDataSet);
			}
			// -----------------------------
		}
		/// <summary>
		/// Works on one row. Rows that end up deleted, detached or unchanged are left without
		/// further checks, and only added or modified rows are normalised.
		/// </summary>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet) {
			ExStockLocalityTableRow rowBase = (ExStockLocalityTableRow)rwBase;

			// Old errors are cleared first, so the row only carries errors found in this pass.
			if (rowBase.HasErrors) rowBase.ClearErrors();
			// Ending any pending edit before RowState is read makes the state checks below see the
			// edited values.
			rowBase.EndEdit();

			// ----------------
			if (rowBase.RowState == DataRowState.Deleted) return;
			
			// SEND ROW SYNCHRONISATION EVENT
			// ------------------------------
			if (SyncRow != null) SyncRow(rowBase, new EventArgs());
			// ------------------------------

			if (rowBase.RowState == DataRowState.Deleted || rowBase.RowState == DataRowState.Detached) return;
			if (rowBase.RowState == DataRowState.Unchanged) return;

			// --- GET THE LOOKUP DATA SETS ----------------
			UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
			// Source of the country, ocean, altitude unit and collection tables used in the checks
			// below.
			CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);

			// COLL ID
			object collID = UserCredDataSetRules.CollID(dsUserCred);

			// --- VERIFY KEY FIELDS -----------------------
			// EX ITEM ID
			if (Convert.IsDBNull(rowBase.ValExItemID) || Convert.ToInt32(rowBase.ValExItemID) < 0) rowBase.ValExItemID = idGen.NextId(dbSettings, rowBase.Table);

			// --- VERIFY DEFAULTS -------------------------
			// EX ITEM STATUS
			if (Convert.IsDBNull(rowBase.ValExItemStatus)) rowBase.ValExItemStatus = ExItemStatusType.None;
			
			// EX UPD KIND
			if (Convert.IsDBNull(rowBase.ValExUpdKind)) rowBase.ValExUpdKind = ExUpdKindType.None;
			// An invalid update kind for this LocID only flags the column; validation continues.
			if (!ExJobTableRules.IsUpdateKindValid(rowBase.ValExUpdKind, rowBase.ValLocID)) {
				rowBase.SetColumnError(rowBase.Table.ColExUpdKind, ValueInvalidText());
			}

			// ------------------------------
			if (rowBase.ValExUpdKind.Equals((int)ExUpdKindType.Delete)) return;
			// ------------------------------

			// --- EMPTY VALUES IN LINKED FIELDS -----------
			EmptyField.ClearEmptyMarkWithColumn(rowBase, rowBase.Table.ColCountryCode, rowBase.Table.ColCountry);
			// Each call names a text column and its linked value column (code and ID, name and ID,
			// text and number); these run before ClearAllEmptyMarks.
			EmptyField.ClearEmptyMarkWithColumn(rowBase, rowBase.Table.ColOceanCode, rowBase.Table.ColOceanID);
			EmptyField.ClearEmptyMarkWithColumn(rowBase, rowBase.Table.ColDiv1Name, rowBase.Table.ColDiv1ID);
			EmptyField.ClearEmptyMarkWithColumn(rowBase, rowBase.Table.ColDiv2Name, rowBase.Table.ColDiv2ID);
			EmptyField.ClearEmptyMarkWithColumn(rowBase, rowBase.Table.ColAltitudeFromText, rowBase.Table.ColAltitudeFrom);
			EmptyField.ClearEmptyMarkWithColumn(rowBase, rowBase.Table.ColAltitudeToText, rowBase.Table.ColAltitudeTo);
			EmptyField.ClearEmptyMarkWithColumn(rowBase, rowBase.Table.ColGeoDatumText, rowBase.Table.ColGeoDatum);

			// --- EMPTY STRINGS ---------------------------
			EmptyField.ClearAllEmptyMarks(rowBase);
			// ---------------------------------------------

			// --- VERIFY COUNTRY ID -----------------------
			if (Field.HasValue(rowBase.ValCountry) || Field.HasValue(rowBase.ValCountryCode)) {
				// When both are present, the code is used for the search and the name is ignored.
				// A match overwrites both fields with the lookup's values, the name taken as the
				// default-language text.
				CountryTable countryTable = dsCode.CountryTable;
				CountryTableRow countryRow = null;
				if (Field.HasValue(rowBase.ValCountryCode)) {
					countryRow = FindRowByField(countryTable, countryTable.ColCountryCode, Field.ToString(rowBase.ValCountryCode)) as CountryTableRow;
				}
				else {
					countryRow = FindRowByField(countryTable, countryTable.ColCountryName, Field.ToString(rowBase.ValCountry)) as CountryTableRow;
				}
				if (countryRow != null) {
					rowBase.ValCountryCode = countryRow.ValCountryCode;
					rowBase.ValCountry = LangHandler.GetDefaultText(countryRow.ValCountryName);

				}
				else {
					// The error goes on the Country column even when the unmatched value was the
					// code.
					rowBase.SetColumnError(rowBase.Table.ColCountry, ValueInvalidText());
				}
			}
			// ---------------------------------------------

			// --- VERIFY OCEAN ID -------------------------
			if (Field.HasValue(rowBase.ValOceanCode) || Field.HasValue(rowBase.ValOceanID)) {
				// Same pattern as the country: the ocean code wins over the ID, and a match
				// rewrites both.
				OceanTable oceanTable = dsCode.OceanTable;
				OceanTableRow oceanRow = null;
				if (Field.HasValue(rowBase.ValOceanCode)) {
					oceanRow = FindRowByField(oceanTable, oceanTable.ColOceanCode, Field.ToString(rowBase.ValOceanCode)) as OceanTableRow;
				}
				else {
					oceanRow = FindRowByField(oceanTable, oceanTable.ColOceanID, Field.ToString(rowBase.ValOceanID)) as OceanTableRow;
				}
				if (oceanRow != null) {
					rowBase.ValOceanID = oceanRow.ValOceanID;
					rowBase.ValOceanCode = oceanRow.ValOceanCode;

				}
				else {
					// No match leaves the entered ocean values in place and flags the code column.
					rowBase.SetColumnError(rowBase.Table.ColOceanCode, ValueInvalidText());
				}
			}
			// ---------------------------------------------

			// --- CHECK THE MANDATORY COUNTRY/OCEAN -------
			if (!Field.HasValue(rowBase.ValCountryCode) && !Field.HasValue(rowBase.ValOceanID)) {
				// Country code or ocean ID is required. A country name that could not be resolved
				// gives "invalid", no name at all gives "missing". An unmatched code still counts
				// as present here, but it already carries the error set above.
				rowBase.SetColumnError(rowBase.Table.ColCountry, (Field.HasValue(rowBase.ValCountry) ? ValueInvalidText() : ValueMissingText()));
			}
			// ---------------------------------------------

			// --- VERIFY DIV01 ID -------------------------
			VerifyDiv01ID(dbSettings, rowBase);
			// ---------------------------------------------
			// --- VERIFY ALTITUDE -------------------------
			if (Field.HasValue(rowBase.ValAltitudeFromText) || Field.HasValue(rowBase.ValAltitudeFrom)) {
				// The text wins over the number. For example "1200" stores 1200, while "12.5" or
				// "abc" makes Convert.ToInt32 throw, which keeps the old number and flags the text
				// column. With only a number, the text is rebuilt from it.
				if (Field.HasValue(rowBase.ValAltitudeFromText)) {
					try {
						rowBase.ValAltitudeFrom = Convert.ToInt32(rowBase.ValAltitudeFromText);
					}
					catch {
						rowBase.SetColumnError(rowBase.Table.ColAltitudeFromText, ValueInvalidText());
					}
				}
				else {
					rowBase.ValAltitudeFromText = Field.ToString(rowBase.ValAltitudeFrom);
				}
			}
			// Same text-over-number rule for the upper altitude bound.
			if (Field.HasValue(rowBase.ValAltitudeToText) || Field.HasValue(rowBase.ValAltitudeTo)) {
				if (Field.HasValue(rowBase.ValAltitudeToText)) {
					try {
						rowBase.ValAltitudeTo = Convert.ToInt32(rowBase.ValAltitudeToText);
					}
					catch {
						rowBase.SetColumnError(rowBase.Table.ColAltitudeToText, ValueInvalidText());
					}
				}
				else {
					rowBase.ValAltitudeToText = Field.ToString(rowBase.ValAltitudeTo);
				}
			}
			// A unit is needed only while either altitude holds a value. A missing unit gets the
			// AltitudeUnit list default, a given unit must exist in that list for this collection,
			// and with no altitude the unit is cleared.
			if (Field.ToValue(rowBase.ValAltitudeFrom) != null || Field.ToValue(rowBase.ValAltitudeTo) != null) {
				if (!Field.HasValue(rowBase.ValAltitudeUnit)) {
					rowBase.ValAltitudeUnit = CodeDataSetRules.GetDefaultValue(dsCode, CodeListType.AltitudeUnit);
				}
				else {
					CodeListTableRow codeRow = CodeDataSetRules.FindCodeByValue(dsCode, collID, rowBase.ValAltitudeUnit, CodeListType.AltitudeUnit);
					if (codeRow == null) rowBase.SetColumnError(rowBase.Table.ColAltitudeUnit, ValueInvalidText());
				}
			}
			else {
				rowBase.ValAltitudeUnit = DBNull.Value;
			}
			// ---------------------------------------------
			// --- VERIFY GEODATUM -------------------------
			if (Field.HasValue(rowBase.ValGeoDatumText) || Field.HasValue(rowBase.ValGeoDatum)) {
				// The text wins and is parsed as a GeoDatumType name, ignoring case, so "wgs84"
				// gives WGS84. Enum.Parse also accepts a numeric string.
				if (Field.HasValue(rowBase.ValGeoDatumText)) {
					try {
						rowBase.ValGeoDatum = Enum.Parse(typeof(GeoDatumType), Field.ToString(rowBase.ValGeoDatumText), true);
					}
					catch {
						rowBase.ValGeoDatum = DBNull.Value;
					}
					// A failed parse leaves the value DBNull, so it is reported here and not in
					// the catch.
					if (!Field.HasValue(rowBase.ValGeoDatum)) {
						rowBase.SetColumnError(rowBase.Table.ColGeoDatumText, ValueInvalidText());
					}
				}
				else {
					try {
						// With only a value, the text is rebuilt from the enum name. A number with
						// no named member turns into its digits without throwing; only a value
						// Convert.ToInt32 cannot convert is flagged.
						rowBase.ValGeoDatumText = ((GeoDatumType)Convert.ToInt32(rowBase.ValGeoDatum)).ToString();
					}
					catch {
						rowBase.SetColumnError(rowBase.Table.ColGeoDatumText, ValueInvalidText());
					}
				}
			}
			// ---------------------------------------------

			// --- VERIFY COORD ----------------------------
			VerifyCoord(rowBase);
			// ---------------------------------------------

			PostValidate(rowBase);
		}
		// --------------------------------------------------------------
		#region -- VerifyCoord() --
		// --------------------------------------------------------------
		private static void VerifyCoord(ExStockLocalityTableRow row) {
			// Any exception during conversion is caught below and flags both coordinate columns.
			try {
			    // With either original coordinate missing, the format is cleared and CoordOk is
			    // left as it was.
			    if (!Field.HasValue(row.ValCoordOrigX) || !Field.HasValue(row.ValCoordOrigY)) {
					row.ValCoordFormat = DBNull.Value;
					return;
				}
				if (Field.HasValue(row.ValCoordOrigX)) {
					row.ValCoordOrigX = Field.ToString(row.ValCoordOrigX).ToUpper();
				}
				if (Field.HasValue(row.ValCoordOrigY)) {
					row.ValCoordOrigY = Field.ToString(row.ValCoordOrigY).ToUpper();
				}

				// --- GET GEODATUM --------------------------
				if (Convert.IsDBNull(row.ValGeoDatum) && !Field.HasValue(row.ValGeoDatumText)) {
					// The WGS84 default is written only when both datum value and text are empty.
					// A text that failed to parse keeps its DBNull value and is only treated as
					// WGS84 in the local below.
					row.ValGeoDatum = GeoDatumType.WGS84;
					row.ValGeoDatumText = GeoDatumType.WGS84.ToString();
				}
				// A missing datum is stored as WGS84 before conversion. VerifyCoord runs after
				// the datum block in Validate, so the datum parsed from the text is used here.
				GeoDatumType geoDatum = ((!Convert.IsDBNull(row.ValGeoDatum)) ? (GeoDatumType)Convert.ToInt32(row.ValGeoDatum) : GeoDatumType.WGS84);
				// ---------------------------
				
				CoordFormatType type = CoordFormatType.Unknown;
				// The detected format comes back through type. Element 0 is tested against ±90 and
				// element 1 against ±180 below, so the array holds latitude first, then longitude.
				double[] dArray = GeoCoord.Convert2DecDeg(Field.ToString(row.ValCoordOrigX), Field.ToString(row.ValCoordOrigY), geoDatum, ref type);
				row.ValCoordFormat = type;
				if (type != CoordFormatType.Unknown) {
					// A recognised format that lands out of range, for example latitude 95, only
					// sets CoordOk false and records no column error.
					if (dArray[0] >= -90d && dArray[0] <= 90d && dArray[1] >= -180d && dArray[1] <= 180d) {
						row.ValCoordOk = true;
					}
					else {
						row.ValCoordOk = false;
					}
				}
				else {
					// An unrecognised format both clears CoordOk and flags both original columns.
					row.ValCoordOk = false;
					row.SetColumnError(row.Table.ColCoordOrigX, ValueInvalidText());
					row.SetColumnError(row.Table.ColCoordOrigY, ValueInvalidText());
				}
			}
			catch {
				// Same outcome as an unknown format, but the format is also cleared.
				row.ValCoordFormat = DBNull.Value;
				row.ValCoordOk = false;
				row.SetColumnError(row.Table.ColCoordOrigX, ValueInvalidText());
				row.SetColumnError(row.Table.ColCoordOrigY, ValueInvalidText());
			}
		}
		// --------------------------------------------------------------
		#endregion -- VerifyCoord() --
		// --------------------------------------------------------------
		#region -- VerifyDiv01ID() --
		// --------------------------------------------------------------
		/// <summary>
		/// verifies the administrative div1 and div2
		/// </summary>
		/// <param name="dbSettings"></param>
		/// <param name="row"></param>
		private static void VerifyDiv01ID(DbSettings dbSettings, ExStockLocalityTableRow row) {
		    // Without a country code no division can be resolved. Both IDs are cleared and any
		    // entered names are flagged.
		    if (!Field.HasValue(row.ValCountryCode)) {
				row.ValDiv1ID = DBNull.Value;
				row.ValDiv2ID = DBNull.Value;

				// ADMINISTRATIVE DIV NOT OK
				if (Field.HasValue(row.ValDiv1Name)) row.SetColumnError(row.Table.ColDiv1Name, ValueInvalidText());
				if (Field.HasValue(row.ValDiv2Name)) row.SetColumnError(row.Table.ColDiv2Name, ValueInvalidText());
				// ------
				return;
			}
			// A fresh dataset per call; each seek below fills its view straight from the database.
			LocalityDataSet ds = new LocalityDataSet();

			// -------------------------------
			if (Field.HasValue(row.ValDiv1ID) || Field.HasValue(row.ValDiv1Name)) {
				Country1Div01ViewRow searchRowDiv1 = ds.Country1Div01View.NewRow();
				searchRowDiv1.ValCountryCode = row.ValCountryCode;
				if (Field.HasValue(row.ValDiv1Name)) {
					searchRowDiv1.ValDiv1Name = row.ValDiv1Name;
					searchRowDiv1.ValOfficial = 1;
					DataSetRules.SeekDataDirect(dbSettings, ds.Country1Div01View, searchRowDiv1, null);
					if (ds.Country1Div01View.Count > 0) {
						searchRowDiv1 = ds.Country1Div01View[0];
						row.ValDiv1ID = searchRowDiv1.ValDiv1ID;
					}
					else {
						row.ValDiv1ID = DBNull.Value;
					}
				}
				else if (Field.HasValue(row.ValDiv1ID)) {
					searchRowDiv1.ValDiv1ID = row.ValDiv1ID;
					DataSetRules.SeekDataDirect(dbSettings, ds.Country1Div01View, searchRowDiv1, null);
					if (ds.Country1Div01View.Count > 0) {
						searchRowDiv1 = ds.Country1Div01View[0];
						row.ValDiv1Name = searchRowDiv1.ValDiv1Name;
					}
					else {
                        row.SetColumnError(row.Table.ColDiv1Name, ValueInvalidText());
					}
				}
			}
			// -------------------------------
			if (Field.HasValue(row.ValDiv2ID) || Field.HasValue(row.ValDiv2Name)) {
				// The search includes the Div1ID left by the step above, including DBNull when
				// that step cleared it.
				Country2Div01ViewRow searchRowDiv2 = ds.Country2Div01View.NewRow();
				searchRowDiv2.ValCountryCode = row.ValCountryCode;
				searchRowDiv2.ValDiv1ID = row.ValDiv1ID;
				// A match by name or ID also overwrites Div1ID and Div1Name with the found row's
				// values, so div2 decides div1. An unmatched div2 name clears Div2ID silently.
				if (Field.HasValue(row.ValDiv2Name)) {
					searchRowDiv2.ValDiv2Name = row.ValDiv2Name;
					searchRowDiv2.ValOfficial = 1;
					DataSetRules.SeekDataDirect(dbSettings, ds.Country2Div01View, searchRowDiv2, null);
					if (ds.Country2Div01View.Count > 0) {
						searchRowDiv2 = ds.Country2Div01View[0];
						row.ValDiv2ID = searchRowDiv2.ValDiv2ID;
						row.ValDiv1ID = searchRowDiv2.ValDiv1ID;
						row.ValDiv1Name = searchRowDiv2.ValDiv1Name;
					}
					else {
						row.ValDiv2ID = DBNull.Value;
					}
				}
				else if (Field.HasValue(row.ValDiv2ID)) {
					searchRowDiv2.ValDiv2ID = row.ValDiv2ID;
					DataSetRules.SeekDataDirect(dbSettings, ds.Country2Div01View, searchRowDiv2, null);
					if (ds.Country2Div01View.Count > 0) {
						searchRowDiv2 = ds.Country2Div01View[0];
						row.ValDiv2Name = searchRowDiv2.ValDiv2Name;
						row.ValDiv1ID = searchRowDiv2.ValDiv1ID;
						row.ValDiv1Name = searchRowDiv2.ValDiv1Name;
					}
					else {
						row.SetColumnError(row.Table.ColDiv2Name, ValueInvalidText());
					}
				}
			}
		}
		// --------------------------------------------------------------
		#endregion -- VerifyDiv01ID() --
		// --------------------------------------------------------------
		#endregion -- Validate() --
	}
	// --------------------------------------------------------------
	// --------------------------------------------------------------
}
