#region Using Directives

#region PellavoData

using Pellavo.Common;
using Pellavo.Data.Access;
using Pellavo.Data.Common;

#endregion

#region AsterService

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

#endregion

using System;
using System.Data;

#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Summary description for ExLocalityTableRules.
    /// </summary>
    public class ExLocalityTableRules : DataTableRules
    {
        private IdGen idGen = new IdGen();

        #region Abstract methods

        public override event TableRulesSyncTableEventHandler SyncTable;

        public override event TableRulesSyncRowEventHandler SyncRow;

        #endregion

        #region Virtual methods

        public override void FormatSeek(DataRow rwBase)
        {
        }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExLocalityTable dt = (ExLocalityTable)dtBase;

            #region Pre validation

            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            #endregion

            // Validate collection engineering
            for (int i = 0; i < dt.Count; i++)
            {
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExLocalityTableRow rw = (ExLocalityTableRow)rwBase;

             if (rw.HasErrors) rw.ClearErrors();
            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted) return;

#region Pre validation

            if (SyncRow != null)
            {
                SyncRow(rw, new EventArgs());
            }
#endregion

            // Validate existing record
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached) return;

            if (rw.RowState == DataRowState.Unchanged) return;

            UserCredDataSet dsCred = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDataSet");
            CodeDataSet ds = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");

            object userID = UserCredDataSetRules.CollID(dsCred);

            if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
            {
                rw.ValExItemID = idGen.NextId(dbSettings, rw.Table);
            }

            if (Convert.IsDBNull(rw.ValExItemStatus))
            {
                rw.ValExItemStatus = ExItemStatusType.None;
            }

            if (Convert.IsDBNull(rw.ValExUpdKind))
            {
                rw.ValExUpdKind = ExUpdKindType.None;
            }

            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValLocID))
            {
                rw.SetColumnError(rw.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
            }

            if (rw.ValExUpdKind.Equals(0)) return;

            EmptyField.SetToNull(rw, rw.Table.ColCountryCode, rw.Table.ColCountry);
            EmptyField.SetToNull(rw, rw.Table.ColOceanCode, rw.Table.ColOceanID);

            EmptyField.SetToNull(rw, rw.Table.ColDiv1Name, rw.Table.ColDiv1ID);
            EmptyField.SetToNull(rw, rw.Table.ColDiv2Name, rw.Table.ColDiv2ID);

            EmptyField.SetToNull(rw, rw.Table.ColAltitudeFromText, rw.Table.ColAltitudeFrom);
            EmptyField.SetToNull(rw, rw.Table.ColAltitudeToText, rw.Table.ColAltitudeTo);

            EmptyField.SetToNull(rw, rw.Table.ColGeoDatumText, rw.Table.ColGeoDatum);

            EmptyField.SetToNull(rw, rw.Table.ColOrigInterpretCode, rw.Table.ColOrigInterpretID);

            EmptyField.SetToNull(rw);

            #region Locality

            // Country
            if (Field.HasValue(rw.ValCountry) || Field.HasValue(rw.ValCountryCode))
            {
                CountryTable ctTable = ds.CountryTable;
                CountryTableRow crSel = null;

                if (Field.HasValue(rw.ValCountryCode))
                {
                    crSel = DataTableRules.FindRowByField(ctTable, ctTable.ColCountryCode, Field.ToString(rw.ValCountryCode)) as CountryTableRow;
                }
                else
                {
                    crSel = DataTableRules.FindRowByField(ctTable, ctTable.ColCountryName, Field.ToString(rw.ValCountry)) as CountryTableRow;
                }

                if (crSel != null)
                {
                    rw.ValCountryCode = crSel.ValCountryCode;
                    rw.ValCountry = LangHandler.GetDefaultText(crSel.ValCountryName);
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColCountry, DataTableRules.ValueInvalidText());
                }
            }

            // Ocean
            if (Field.HasValue(rw.ValOceanCode) || Field.HasValue(rw.ValOceanID))
            {
                OceanTable otTable = ds.OceanTable;
                OceanTableRow orSel = null;

                if (Field.HasValue(rw.ValOceanCode))
                {
                    orSel = DataTableRules.FindRowByField(otTable, otTable.ColOceanCode, Field.ToString(rw.ValOceanCode)) as OceanTableRow;
                }
                else
                {
                    orSel = DataTableRules.FindRowByField(otTable, otTable.ColOceanID, Field.ToString(rw.ValOceanID)) as OceanTableRow;
                }

                if (orSel != null)
                {
                    rw.ValOceanID = orSel.ValOceanID;
                    rw.ValOceanCode = orSel.ValOceanCode;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColOceanCode, DataTableRules.ValueInvalidText());
                }
            }
            // Country or ocean required
            if (!Field.HasValue(rw.ValCountryCode) && !Field.HasValue(rw.ValOceanID))
            {
                rw.SetColumnError(rw.Table.ColCountry, Field.HasValue(rw.ValCountry) ? DataTableRules.ValueInvalidText() : DataTableRules.ValueMissingText());
            }

            // Administrative division
            Validate_Div(dbSettings, rw);

            #region Altitude

            // From
            if (Field.HasValue(rw.ValAltitudeFromText) || Field.HasValue(rw.ValAltitudeFrom))
            {
                if (Field.HasValue(rw.ValAltitudeFromText))
                {
                    try { rw.ValAltitudeFrom = Convert.ToInt32(rw.ValAltitudeFromText); }
                    catch { rw.SetColumnError(rw.Table.ColAltitudeFromText, DataTableRules.ValueInvalidText()); }
                }
                else
                {
                    rw.ValAltitudeFromText = Field.ToString(rw.ValAltitudeFrom);
                }
            }
            // To
            if (Field.HasValue(rw.ValAltitudeToText) || Field.HasValue(rw.ValAltitudeTo))
            {
                if (Field.HasValue(rw.ValAltitudeToText))
                {
                    try { rw.ValAltitudeTo = Convert.ToInt32(rw.ValAltitudeToText); }
                    catch { rw.SetColumnError(rw.Table.ColAltitudeToText, DataTableRules.ValueInvalidText()); }
                }
                else
                {
                    rw.ValAltitudeToText = Field.ToString(rw.ValAltitudeTo);
                }
            }

            if (Field.ToValue(rw.ValAltitudeFrom) != null || Field.ToValue(rw.ValAltitudeTo) != null)
            {
                // Default unit
                if (!Field.HasValue(rw.ValAltitudeUnit))
                {
                    rw.ValAltitudeUnit = CodeDataSetRules.GetDefaultValue(ds, CodeListType.AltitudeUnit);
                }
                else
                {
                    CodeListTableRow crUnit = CodeDataSetRules.GetCodeByCode(ds, userID, rw.ValAltitudeUnit, CodeListType.AltitudeUnit);
                    if (crUnit == null)
                    {
                        rw.SetColumnError(rw.Table.ColAltitudeUnit, DataTableRules.ValueInvalidText());
                    }
                }
            }
            else
            {
                rw.ValAltitudeUnit = DBNull.Value;
            }

            #endregion

            #region Geodetic system

            // Text -> value/code
            if (Field.HasValue(rw.ValGeoDatumText) || Field.HasValue(rw.ValGeoDatum))
            {
                if (Field.HasValue(rw.ValGeoDatumText))
                {
                    try
                    {
                        rw.ValGeoDatum = Enum.Parse(typeof (GeoDatumType), Field.ToString(rw.ValGeoDatumText), true);
                    }
                    catch
                    {
                        rw.ValGeoDatum = DBNull.Value;
                    }

                    if (!Field.HasValue(rw.ValGeoDatum))
                    {
                        rw.SetColumnError(rw.Table.ColGeoDatumText, DataTableRules.ValueInvalidText());
                    }
                }
                else
                {
                    try
                    {
                        rw.ValGeoDatumText = ((GeoDatumType) Convert.ToInt32(rw.ValGeoDatum)).ToString();
                    }
                    catch
                    {
                        rw.SetColumnError(rw.Table.ColGeoDatumText, DataTableRules.ValueInvalidText());
                    }
                }
            }

            #endregion

            // Coordinates, after the datum text is parsed
            Validate_Coord(rw);

            #region Orig interpret

            if (Field.HasValue(rw.ValOrigInterpretCode) || Field.HasValue(rw.ValOrigInterpretID))
            {
                // Update from code
                CodeListTableRow crInt = null;

                if (Field.HasValue(rw.ValOrigInterpretCode))
                {
                    crInt = CodeDataSetRules.GetCodeByCode(ds, userID, rw.ValOrigInterpretCode, CodeListType.LocInterpretType);
                }
                else
                {
                    crInt = CodeDataSetRules.GetCodeByID(ds, userID, rw.ValOrigInterpretID, CodeListType.LocInterpretType);
                }

                if (crInt != null)
                {
                    rw.ValOrigInterpretID = crInt.ValCodeID;
                    rw.ValOrigInterpretCode = crInt.ValCodeValue;
                }
                else
                {
                    rw.SetColumnError(rw.Table.ColOrigInterpretCode, DataTableRules.ValueInvalidText());
                }
            }

            #endregion

            #endregion

            PostValidate(rw);
        }

        private static void Validate_Coord(ExLocalityTableRow rw)
        {
            double[] decDeg = new double[2];

            try
            {
                if (!Field.HasValue(rw.ValCoordOrigX) || !Field.HasValue(rw.ValCoordOrigY))
                {
                    rw.ValCoordFormat = DBNull.Value;
                    return;
                }

                if (Field.HasValue(rw.ValCoordOrigX))
                {
                    rw.ValCoordOrigX = Field.ToString(rw.ValCoordOrigX).ToUpper();
                }

                if (Field.HasValue(rw.ValCoordOrigY))
                {
                    rw.ValCoordOrigY = Field.ToString(rw.ValCoordOrigY).ToUpper();
                }

                // Default datum
                if (Convert.IsDBNull(rw.ValGeoDatum) && !Field.HasValue(rw.ValGeoDatumText))
                {
                    rw.ValGeoDatum = GeoDatumType.WGS84;
                    rw.ValGeoDatumText = GeoDatumType.WGS84.ToString();
                }

                GeoDatumType datum = !Convert.IsDBNull(rw.ValGeoDatum) ? (GeoDatumType)Convert.ToInt32(rw.ValGeoDatum) : GeoDatumType.WGS84;
                CoordFormatType format = CoordFormatType.Unknown;

                decDeg = GeoCoord.Convert2DecDeg(Field.ToString(rw.ValCoordOrigX), Field.ToString(rw.ValCoordOrigY), datum, ref format);

                rw.ValCoordFormat = format;

                if (format != CoordFormatType.Unknown)
                {
                    if (decDeg[0] >= -90 && decDeg[0] <= 90 &&
                        decDeg[1] >= -180 && decDeg[1] <= 180)
                    {
                        rw.ValCoordOk = true;
                    }
                    else
                    {
                        rw.ValCoordOk = false;
                    }
                }
                else
                {
                    rw.ValCoordOk = false;

                    rw.SetColumnError(rw.Table.ColCoordOrigX, DataTableRules.ValueInvalidText());
                    rw.SetColumnError(rw.Table.ColCoordOrigY, DataTableRules.ValueInvalidText());
                }
            }
            catch
            {
                rw.ValCoordFormat = DBNull.Value;
                rw.ValCoordOk = false;

                rw.SetColumnError(rw.Table.ColCoordOrigX, DataTableRules.ValueInvalidText());
                rw.SetColumnError(rw.Table.ColCoordOrigY, DataTableRules.ValueInvalidText());
            }
        }

        private static void Validate_Div(DbSettings dbSettings, ExLocalityTableRow rw)
        {
            if (!Field.HasValue(rw.ValCountryCode))
            {
                rw.ValDiv1ID = DBNull.Value;
                rw.ValDiv2ID = DBNull.Value;

                if (Field.HasValue(rw.ValDiv1Name))
                {
                    rw.SetColumnError(rw.Table.ColDiv1Name, DataTableRules.ValueInvalidText());
                }

                if (Field.HasValue(rw.ValDiv2Name))
                {
                    rw.SetColumnError(rw.Table.ColDiv2Name, DataTableRules.ValueInvalidText());
                }

                return;
            }

            LocalityDataSet ds = new LocalityDataSet();

            #region Division 1

            if (Field.HasValue(rw.ValDiv1ID) || Field.HasValue(rw.ValDiv1Name))
            {
                Country1Div01ViewRow rwSelect = ds.Country1Div01View.NewRow();

                rwSelect.ValCountryCode = rw.ValCountryCode;

                if (Field.HasValue(rw.ValDiv1Name))
                {
                    rwSelect.ValDiv1Name = rw.ValDiv1Name;
                    rwSelect.ValOfficial = 1;

                    // Seek
                    DataSetRules.SeekDataDirect(dbSettings, ds.Country1Div01View, rwSelect, null);

                    if (ds.Country1Div01View.Count > 0)
                    {
                        rwSelect = ds.Country1Div01View[0];
                        rw.ValDiv1ID = rwSelect.ValDiv1ID;
                    }
                    else
                    {
                        rw.ValDiv1ID = DBNull.Value;
                    }
                }
                else if (Field.HasValue(rw.ValDiv1ID))
                {
                    rwSelect.ValDiv1ID = rw.ValDiv1ID;

                    // Seek
                    DataSetRules.SeekDataDirect(dbSettings, ds.Country1Div01View, rwSelect, null);

                    if (ds.Country1Div01View.Count > 0)
                    {
                        rwSelect = ds.Country1Div01View[0];
                        rw.ValDiv1Name = rwSelect.ValDiv1Name;
                    }
                    else
                    {
                        rw.SetColumnError(rw.Table.ColDiv1Name, DataTableRules.ValueInvalidText());
                    }
                }
            }

            #endregion

            #region Division 2

            if (Field.HasValue(rw.ValDiv2ID) || Field.HasValue(rw.ValDiv2Name))
            {
                Country2Div01ViewRow rwSelect = ds.Country2Div01View.NewRow();

                rwSelect.ValCountryCode = rw.ValCountryCode;
                rwSelect.ValDiv1ID = rw.ValDiv1ID;

                if (Field.HasValue(rw.ValDiv2Name))
                {
                    rwSelect.ValDiv2Name = rw.ValDiv2Name;
                    rwSelect.ValOfficial = 1;

                    // Seek
                    DataSetRules.SeekDataDirect(dbSettings, ds.Country2Div01View, rwSelect, null);

                    if (ds.Country2Div01View.Count > 0)
                    {
                        rwSelect = ds.Country2Div01View[0];

                        rw.ValDiv2ID = rwSelect.ValDiv2ID;

                        rw.ValDiv1ID = rwSelect.ValDiv1ID;
                        rw.ValDiv1Name = rwSelect.ValDiv1Name;
                        return;
                    }

                    rw.ValDiv2ID = DBNull.Value;
                    return;
                }

                if (Field.HasValue(rw.ValDiv2ID))
                {
                    rwSelect.ValDiv2ID = rw.ValDiv2ID;

                    // Seek
                    DataSetRules.SeekDataDirect(dbSettings, ds.Country2Div01View, rwSelect, null);

                    if (ds.Country2Div01View.Count > 0)
                    {
                        rwSelect = ds.Country2Div01View[0];

                        rw.ValDiv2Name = rwSelect.ValDiv2Name;

                        rw.ValDiv1ID = rwSelect.ValDiv1ID;
                        rw.ValDiv1Name = rwSelect.ValDiv1Name;
                        return;
                    }

                    rw.SetColumnError(rw.Table.ColDiv2Name, DataTableRules.ValueInvalidText());
                }
            }

            #endregion
        }

        #endregion
    }
}
