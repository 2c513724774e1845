/*
 * Validates and normalises the rows of an ExLocality table. Table-level Validate raises SyncTable
 * once and then validates each row. Row-level Validate clears old errors, skips deleted, detached
 * and unchanged rows, assigns an id and fills defaults, and stops early when the update kind is
 * None. Otherwise it resolves paired code/text columns against lookup data (country, ocean,
 * divisions, altitude, datum, interpretation code), converts coordinates, and records problems as
 * column errors rather than throwing. The order matters: country runs before divisions, and the
 * datum runs before coordinates.
 */
using System;
using System.Data;

using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
  #region Table Rules

  /// <summary>
  /// Summary description for the ExLocality table rules.
  /// </summary>
  public class ExLocalityTableRules : DataTableRules
  {
    #region Declarations

    /// <summary>
    /// One id generator serves every row validated by this instance. It is used only when a row's
    /// ExItemID is DBNull or negative.
    /// </summary>
    private IdGen _unitGen = new IdGen();

    #endregion

    #region Tables and Fields

    #endregion

    #region Constructors

    /// <summary>
    /// Constructor.
    /// </summary>
    public ExLocalityTableRules() : base()
    {
    }

    #endregion

    #region Events

    /// <summary>
    /// Backing delegate for SyncTable. The accessors below update it without a lock, so
    /// subscriptions made at the same time on several threads are not lost.
    /// </summary>
    private event TableRulesSyncTableEventHandler _syncTable;
    /// <summary>
    /// Fires before attempting to validate a Table.
    /// </summary>
    public override event TableRulesSyncTableEventHandler SyncTable
    {
      add
      {
        TableRulesSyncTableEventHandler savedHandler;
        TableRulesSyncTableEventHandler currentHandler;
        currentHandler = _syncTable;
        do
        {
          savedHandler = currentHandler;
          TableRulesSyncTableEventHandler newHandler = (TableRulesSyncTableEventHandler)Delegate.Combine(savedHandler, value);
          // CompareExchange stores the combined delegate only if the field still holds
          // savedHandler. Otherwise it returns the newer value, and the loop retries with it until
          // no other thread has intervened.
          currentHandler = System.Threading.Interlocked.CompareExchange(ref _syncTable, newHandler, savedHandler);
        }
        while (currentHandler != savedHandler);
      }
      // Mirrors add but uses Delegate.Remove. Removing a handler that is not subscribed leaves the
      // list unchanged.
      remove
      {
        TableRulesSyncTableEventHandler savedHandler;
        TableRulesSyncTableEventHandler currentHandler;
        currentHandler = _syncTable;
        do
        {
          savedHandler = currentHandler;
          TableRulesSyncTableEventHandler newHandler = (TableRulesSyncTableEventHandler)Delegate.Remove(savedHandler, value);
          currentHandler = System.Threading.Interlocked.CompareExchange(ref _syncTable, newHandler, savedHandler);
        }
        while (currentHandler != savedHandler);
      }
    }

    /// <summary>
    /// Backing delegate for SyncRow, updated with the same compare-exchange loops as SyncTable.
    /// </summary>
    private event TableRulesSyncRowEventHandler _syncRow;
    /// <summary>
    /// Fires before attempting to validate a Row.
    /// </summary>
    public override event TableRulesSyncRowEventHandler SyncRow
    {
      add
      {
        TableRulesSyncRowEventHandler savedHandler;
        TableRulesSyncRowEventHandler currentHandler;
        currentHandler = _syncRow;
        do
        {
          savedHandler = currentHandler;
          TableRulesSyncRowEventHandler newHandler = (TableRulesSyncRowEventHandler)Delegate.Combine(savedHandler, value);
          currentHandler = System.Threading.Interlocked.CompareExchange(ref _syncRow, newHandler, savedHandler);
        }
        while (currentHandler != savedHandler);
      }
      remove
      {
        TableRulesSyncRowEventHandler savedHandler;
        TableRulesSyncRowEventHandler currentHandler;
        currentHandler = _syncRow;
        do
        {
          savedHandler = currentHandler;
          TableRulesSyncRowEventHandler newHandler = (TableRulesSyncRowEventHandler)Delegate.Remove(savedHandler, value);
          currentHandler = System.Threading.Interlocked.CompareExchange(ref _syncRow, newHandler, savedHandler);
        }
        while (currentHandler != savedHandler);
      }
    }

    #endregion

    #region Rules Methods

    /// <summary>
    /// Format Row for seek.
    /// </summary>
    /// <param name="rwBase">Base Row.</param>
    public override void FormatSeek(DataRow rwBase)
    {
    }

    /// <summary>
    /// Validate Table.
    /// </summary>
    /// <param name="dbSettings">DbSettings.</param>
    /// <param name="dtBase">Base Table.</param>
    /// <param name="lookupDataSet">Reference DataSet</param>
    public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
    {
      // The cast throws if the table passed in is not an ExLocalityTable.
      ExLocalityTable dt = (ExLocalityTable)dtBase;
      if (_syncTable != null)
      {
        // Raised once with the table as sender, before any row is validated.
        _syncTable(dtBase, new EventArgs());
      }
      // Visits rows by index, deleted ones included. The row overload returns early for those.
      for (int i = 0; i < dt.Count; i++)
      {
        this.Validate(dbSettings, dt[i], lookupDataSet);
      }
    }

    /// <summary>
    /// Validate Row.
    /// </summary>
    /// <param name="dbSettings">DbSettings.</param>
    /// <param name="rwBase">Base Row.</param>
    /// <param name="lookupDataSet">Reference DataSet.</param>
    public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
    {
      #region Init

      ExLocalityTableRow r = (ExLocalityTableRow)rwBase;

      if (r.HasErrors)
      {
        // Errors from an earlier pass are removed, so each validation reports only what this pass
        // finds.
        r.ClearErrors();
      }
      // Commits any pending edit so that RowState reflects it before the checks below.
      r.EndEdit();
      if (r.RowState == DataRowState.Deleted)
      {
        return;
      }
      
      // Sync Row
      if (_syncRow != null)
      {
        // A handler may change or delete the row, which is why the state is checked again right
        // after.
        _syncRow(r, new EventArgs());
      }
      
      // Return if row is deleted
      if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached)
      {
        return;
      }

      // Return if row is unchanged
      if (r.RowState == DataRowState.Unchanged)
      {
        // Unchanged rows get no id, no defaults and no lookups.
        return;
      }

      // Get LookupDataSets
      UserCredDataSet udsUser = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");
      // The lookup datasets are fetched by these names, and the casts fail if another type is
      // registered under either name.
      CodeDataSet cdsCode = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");

      // Get User ID
      object unitID = UserCredDataSetRules.CollID(udsUser);

      #endregion

      // Assign ExItemID
      if (Convert.IsDBNull(r.ValExItemID) || Convert.ToInt32(r.ValExItemID) < 0)
      {
        // New rows that carry a negative placeholder such as -1, or no id at all, get a generated
        // id. Existing non-negative ids are kept.
        r.ValExItemID = _unitGen.NextId(dbSettings, r.Table);
      }

      // Set ExItemStatus
      if (Convert.IsDBNull(r.ValExItemStatus))
      {
        r.ValExItemStatus = ExItemStatusType.None;
      }

      // Set ExUpdKind
      if (Convert.IsDBNull(r.ValExUpdKind))
      {
        r.ValExUpdKind = ExUpdKindType.None;
      }
      // An invalid combination of update kind and LocID only flags the column, and validation
      // continues.
      if (!ExJobTableRules.IsUpdateKindValid(r.ValExUpdKind, r.ValLocID))
      {
        r.SetColumnError(r.Table.ColExUpdKind, ValueInvalidText());
      }

      // With update kind None, every lookup, the coordinate conversion and PostValidate are
      // skipped. Any error already set stays on the row.
      if (r.ValExUpdKind.Equals((int)ExUpdKindType.None))
      {
        return;
      }

      #region Clear Lookup Columns

      // Empty marks are cleared on each text/id pair and then on the whole row, before the lookups
      // below read these columns.
      EmptyField.ClearEmptyMarkWithColumn(r, r.Table.ColCountryCode, r.Table.ColCountry);
      EmptyField.ClearEmptyMarkWithColumn(r, r.Table.ColOceanCode, r.Table.ColOceanID);
      EmptyField.ClearEmptyMarkWithColumn(r, r.Table.ColDiv1Name, r.Table.ColDiv1ID);
      EmptyField.ClearEmptyMarkWithColumn(r, r.Table.ColDiv2Name, r.Table.ColDiv2ID);
      EmptyField.ClearEmptyMarkWithColumn(r, r.Table.ColAltitudeFromText, r.Table.ColAltitudeFrom);
      EmptyField.ClearEmptyMarkWithColumn(r, r.Table.ColAltitudeToText, r.Table.ColAltitudeTo);
      EmptyField.ClearEmptyMarkWithColumn(r, r.Table.ColGeoDatumText, r.Table.ColGeoDatum);
      EmptyField.ClearEmptyMarkWithColumn(r, r.Table.ColOrigInterpretCode, r.Table.ColOrigInterpretID);
      EmptyField.ClearAllEmptyMarks(r);

      #endregion
      
      #region Country

      // The code takes precedence over the name, and the name is searched only when the code is
      // empty. On a match both columns are rewritten from the country table, so a code with any
      // typed name ends up with the table's default-language name.
      if (Field.HasValue(r.ValCountry) || Field.HasValue(r.ValCountryCode))
      {
        CountryTable ct = cdsCode.CountryTable;
        CountryTableRow gross = null;
        if (Field.HasValue(r.ValCountryCode))
        {
          gross = DataTableRules.FindRowByField(ct, ct.ColCountryCode, Field.ToString(r.ValCountryCode)) as CountryTableRow;
        }
        else
        {
          gross = DataTableRules.FindRowByField(ct, ct.ColCountryName, Field.ToString(r.ValCountry)) as CountryTableRow;
        }
        if (gross != null)
        {
          r.ValCountryCode = gross.ValCountryCode;
          r.ValCountry = LangHandler.GetDefaultText(gross.ValCountryName);
        }
        else
        {
          // The error goes on the country name column even when the lookup was made by code.
          r.SetColumnError(r.Table.ColCountry, ValueInvalidText());
        }
      }

      #endregion
    
      #region Ocean

      // As with country, the ocean code takes precedence over the ID, and a match rewrites both.
      if (Field.HasValue(r.ValOceanCode) || Field.HasValue(r.ValOceanID))
      {
        OceanTable ot = cdsCode.OceanTable;
        OceanTableRow north = null;
        if (Field.HasValue(r.ValOceanCode))
        {
          north = DataTableRules.FindRowByField(ot, ot.ColOceanCode, Field.ToString(r.ValOceanCode)) as OceanTableRow;
        }
        else
        {
          north = DataTableRules.FindRowByField(ot, ot.ColOceanID, Field.ToString(r.ValOceanID)) as OceanTableRow;
        }
        if (north != null)
        {
          r.ValOceanID = north.ValOceanID;
          r.ValOceanCode = north.ValOceanCode;
        }
        else
        {
          r.SetColumnError(r.Table.ColOceanCode, ValueInvalidText());
        }
      }
      // A locality needs a country code or an ocean ID. If a country name was typed, the error
      // reads as invalid; otherwise it reads as missing.
      if (!Field.HasValue(r.ValCountryCode) && !Field.HasValue(r.ValOceanID))
      {
        r.SetColumnError(r.Table.ColCountry, Field.HasValue(r.ValCountry) ? ValueInvalidText() : ValueMissingText());
      }
      // Must follow the country section, because divisions are searched under the resolved
      // ValCountryCode.
      Country1Div01ValidateAndLookup(dbSettings, r);

      #endregion

      #region Altitude

      // The text takes precedence. "1200" becomes 1200, while "12.5" or "abc" makes
      // Convert.ToInt32 throw and flags only the text column, leaving the numeric value as it was.
      // With no text, the number is copied back into the text.
      if (Field.HasValue(r.ValAltitudeFromText) || Field.HasValue(r.ValAltitudeFrom))
      {
        if (Field.HasValue(r.ValAltitudeFromText))
        {
          try
          {
            r.ValAltitudeFrom = Convert.ToInt32(r.ValAltitudeFromText);
          }
          catch
          {
            r.SetColumnError(r.Table.ColAltitudeFromText, ValueInvalidText());
          }
        }
        else
        {
          r.ValAltitudeFromText = Field.ToString(r.ValAltitudeFrom);
        }
      }
      // Same text-first handling for the upper altitude.
      if (Field.HasValue(r.ValAltitudeToText) || Field.HasValue(r.ValAltitudeTo))
      {
        if (Field.HasValue(r.ValAltitudeToText))
        {
          try
          {
            r.ValAltitudeTo = Convert.ToInt32(r.ValAltitudeToText);
          }
          catch
          {
            r.SetColumnError(r.Table.ColAltitudeToText, ValueInvalidText());
          }
        }
        else
        {
          r.ValAltitudeToText = Field.ToString(r.ValAltitudeTo);
        }
      }
      // A unit is kept only when some altitude exists. It falls back to the code list's default
      // when empty and is checked against the AltitudeUnit list when given. With no altitude, the
      // unit is cleared.
      if (Field.ToValue(r.ValAltitudeFrom) != null || Field.ToValue(r.ValAltitudeTo) != null)
      {
        if (!Field.HasValue(r.ValAltitudeUnit))
        {
          r.ValAltitudeUnit = CodeDataSetRules.GetDefaultValue(cdsCode, CodeListType.AltitudeUnit);
        }
        else if (CodeListLookup.FindByCodeValue(cdsCode, unitID, r.ValAltitudeUnit, CodeListType.AltitudeUnit) == null)
        {
          r.SetColumnError(r.Table.ColAltitudeUnit, ValueInvalidText());
        }
      }
      else
      {
        r.ValAltitudeUnit = Convert.DBNull;
      }

      #endregion

      #region Geodeticsystem

      // The text is parsed case-insensitively as a GeoDatumType name, so "wgs84" yields WGS84. On
      // a parse failure the datum is set to DBNull, and the HasValue check then flags the text.
      if (Field.HasValue(r.ValGeoDatumText) || Field.HasValue(r.ValGeoDatum))
      {
        if (Field.HasValue(r.ValGeoDatumText))
        {
          try
          {
            r.ValGeoDatum = Enum.Parse(typeof(GeoDatumType), Field.ToString(r.ValGeoDatumText), true);
          }
          catch
          {
            r.ValGeoDatum = Convert.DBNull;
          }
          if (!Field.HasValue(r.ValGeoDatum))
          {
            r.SetColumnError(r.Table.ColGeoDatumText, ValueInvalidText());
          }
        }
        else
        {
          try
          {
            // An integer that matches no enum member is still cast, and its ToString gives the
            // digits rather than an error.
            r.ValGeoDatumText = ((GeoDatumType)Convert.ToInt32(r.ValGeoDatum)).ToString();
          }
          catch
          {
            r.SetColumnError(r.Table.ColGeoDatumText, ValueInvalidText());
          }
        }
      }

      #endregion

      #region Coordinates

      // Coord runs after the geodetic datum section, so it converts with the datum parsed from
      // the text.
      Coord(r);

      #endregion

      #region Original Interpretation code

      // The interpretation code takes precedence over the ID and is searched in the
      // LocInterpretType code list for unitID. A match rewrites both columns.
      if (Field.HasValue(r.ValOrigInterpretCode) || Field.HasValue(r.ValOrigInterpretID))
      {
        CodeListTableRow code = null;
        if (Field.HasValue(r.ValOrigInterpretCode))
        {
          code = CodeListLookup.FindByCodeValue(cdsCode, unitID, r.ValOrigInterpretCode, CodeListType.LocInterpretType);
        }
        else
        {
          code = CodeListLookup.FindByCodeId(cdsCode, unitID, r.ValOrigInterpretID, CodeListType.LocInterpretType);
        }
        if (code != null)
        {
          r.ValOrigInterpretID = code.ValCodeID;
          r.ValOrigInterpretCode = code.ValCodeValue;
        }
        else
        {
          r.SetColumnError(r.Table.ColOrigInterpretCode, ValueInvalidText());
        }
      }

      #endregion

      #region Exit Actions

      // Reached only by changed rows whose update kind is not None.
      PostValidate(r);

      #endregion

    }

    /// <summary>
    /// Converts the original X/Y text to decimal degrees with GeoCoord.Convert2DecDeg and stores
    /// the detected format and ValCoordOk. The converted degrees are only range-checked and are not
    /// written to the row.
    /// </summary>
    private static void Coord(ExLocalityTableRow r)
    {
      double[] ddCoord = new double[2];

      try
      {
        // Return if no coordinates; a single one is converted (a UTM or MGRS text may stand alone)
        if (!Field.HasValue(r.ValCoordOrigX) && !Field.HasValue(r.ValCoordOrigY))
        {
          // With no coordinates the format is cleared, and ValCoordOk is left as it was.
          r.ValCoordFormat = Convert.DBNull;
          return;
        }

        if (Field.HasValue(r.ValCoordOrigX))
        {
          // The stored text itself is replaced by its uppercase form.
          r.ValCoordOrigX = Field.ToString(r.ValCoordOrigX).ToUpper();
        }
        if (Field.HasValue(r.ValCoordOrigY))
        {
          r.ValCoordOrigY = Field.ToString(r.ValCoordOrigY).ToUpper();
        }
        // When both the datum and its text are empty, WGS84 is written to both columns.
        if (Convert.IsDBNull(r.ValGeoDatum) && !Field.HasValue(r.ValGeoDatumText))
        {
          r.ValGeoDatum = GeoDatumType.WGS84;
          r.ValGeoDatumText = GeoDatumType.WGS84.ToString();
        }

        // The datum is still missing only when its text failed to parse; WGS84 is used then. With
        // an unrecognised datum the cast still yields whatever number is stored.
        GeoDatumType geoDatum = Convert.IsDBNull(r.ValGeoDatum) ? GeoDatumType.WGS84 : (GeoDatumType)Convert.ToInt32(r.ValGeoDatum);

        CoordFormatType format = CoordFormatType.Unknown;
        ddCoord = GeoCoord.Convert2DecDeg(
          Field.ToString(r.ValCoordOrigX),
          Field.ToString(r.ValCoordOrigY),
          geoDatum,
          ref format);
        r.ValCoordFormat = format;

        // A recognised format with out-of-range degrees only sets ValCoordOk to false and adds no
        // column error.
        if (format != CoordFormatType.Unknown)
        {
          // Element 0 is checked as latitude (±90) and element 1 as longitude (±180). For example,
          // 59.3, 18.1 passes, while 95, 10 fails.
          if (ddCoord[0] >= -90 && ddCoord[0] <= 90 &&
            ddCoord[1] >= -180 && ddCoord[1] <= 180)
          {
            r.ValCoordOk = true;
          }
          else
          {
            r.ValCoordOk = false;
          }
        }
        else
        {
          // An unrecognised format flags both coordinate columns.
          r.ValCoordOk = false;
          r.SetColumnError(r.Table.ColCoordOrigX, ValueInvalidText());
          r.SetColumnError(r.Table.ColCoordOrigY, ValueInvalidText());
        }
      }
      catch
      {
        // Any exception, whether from uppercasing, the datum cast or the conversion, ends the same
        // way as an unknown format, and the format is cleared as well.
        r.ValCoordFormat = Convert.DBNull;
        r.ValCoordOk = false;
        r.SetColumnError(r.Table.ColCoordOrigX, ValueInvalidText());
        r.SetColumnError(r.Table.ColCoordOrigY, ValueInvalidText());
      }
    }

    /// <summary>
    /// Resolves first- and second-level division names and IDs through database views filtered by
    /// the row's country code.
    /// </summary>
    private static void Country1Div01ValidateAndLookup(
      DbSettings dbSettings,
      ExLocalityTableRow r)
    {
      // Return if country is missing
      if (!Field.HasValue(r.ValCountryCode))
      {
        // Without a country code, both division IDs are cleared, and only division names that were
        // actually entered are flagged.
        r.ValDiv1ID = Convert.DBNull;
        r.ValDiv2ID = Convert.DBNull;
        if (Field.HasValue(r.ValDiv1Name))
        {
          r.SetColumnError(r.Table.ColDiv1Name, ValueInvalidText());
        }
        if (Field.HasValue(r.ValDiv2Name))
        {
          r.SetColumnError(r.Table.ColDiv2Name, ValueInvalidText());
        }
        return;
      }

      // A new dataset is used on each call, and each seek queries the database directly rather
      // than the lookup datasets.
      LocalityDataSet lds = new LocalityDataSet();

      // The name takes precedence over the ID and is matched only among rows with ValOfficial set
      // to 1, using the first result. An unmatched name silently clears the ID, whereas an
      // unmatched ID flags the name column.
      if (Field.HasValue(r.ValDiv1ID) || Field.HasValue(r.ValDiv1Name))
      {
        Country1Div01ViewRow c1d01Row = lds.Country1Div01View.NewRow();
        c1d01Row.ValCountryCode = r.ValCountryCode;
        if (Field.HasValue(r.ValDiv1Name))
        {
          c1d01Row.ValDiv1Name = r.ValDiv1Name;
          c1d01Row.ValOfficial = 1;
          DataSetRules.SeekDataDirect(dbSettings, lds.Country1Div01View, c1d01Row, null);
          if (lds.Country1Div01View.Count > 0)
          {
            c1d01Row = lds.Country1Div01View[0];
            r.ValDiv1ID = c1d01Row.ValDiv1ID;
          }
          else
          {
            r.ValDiv1ID = Convert.DBNull;
          }
        }
        else if (Field.HasValue(r.ValDiv1ID))
        {
          c1d01Row.ValDiv1ID = r.ValDiv1ID;
          DataSetRules.SeekDataDirect(dbSettings, lds.Country1Div01View, c1d01Row, null);
          if (lds.Country1Div01View.Count > 0)
          {
            c1d01Row = lds.Country1Div01View[0];
            r.ValDiv1Name = c1d01Row.ValDiv1Name;
          }
          else
          {
            r.SetColumnError(r.Table.ColDiv1Name, ValueInvalidText());
          }
        }
      }

      // The second-level seek also filters on the current Div1ID, which may have just been
      // resolved above. A match overwrites the Div1 ID and name from the Div2 row, so the pair
      // agrees.
      if (Field.HasValue(r.ValDiv2ID) || Field.HasValue(r.ValDiv2Name))
      {
        Country2Div01ViewRow c2d01viewRow = lds.Country2Div01View.NewRow();
        c2d01viewRow.ValCountryCode = r.ValCountryCode;
        c2d01viewRow.ValDiv1ID = r.ValDiv1ID;
        if (Field.HasValue(r.ValDiv2Name))
        {
          c2d01viewRow.ValDiv2Name = r.ValDiv2Name;
          c2d01viewRow.ValOfficial = 1;
          DataSetRules.SeekDataDirect(dbSettings, lds.Country2Div01View, c2d01viewRow, null);
          if (lds.Country2Div01View.Count > 0)
          {
            c2d01viewRow = lds.Country2Div01View[0];
            r.ValDiv2ID = c2d01viewRow.ValDiv2ID;
            r.ValDiv1ID = c2d01viewRow.ValDiv1ID;
            r.ValDiv1Name = c2d01viewRow.ValDiv1Name;
          }
          else
          {
            // An unmatched second-level name clears Div2ID without adding an error.
            r.ValDiv2ID = Convert.DBNull;
          }
        }
        else if (Field.HasValue(r.ValDiv2ID))
        {
          c2d01viewRow.ValDiv2ID = r.ValDiv2ID;
          DataSetRules.SeekDataDirect(dbSettings, lds.Country2Div01View, c2d01viewRow, null);
          if (lds.Country2Div01View.Count > 0)
          {
            c2d01viewRow = lds.Country2Div01View[0];
            r.ValDiv2Name = c2d01viewRow.ValDiv2Name;
            r.ValDiv1ID = c2d01viewRow.ValDiv1ID;
            r.ValDiv1Name = c2d01viewRow.ValDiv1Name;
          }
          else
          {
            // An unmatched Div2ID flags the name column, and the stored ID is kept.
            r.SetColumnError(r.Table.ColDiv2Name, ValueInvalidText());
          }
        }
      }
    }

    #endregion

  }

  #endregion

}
