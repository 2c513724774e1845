namespace Pellavo.Data.Rules {
    
    
    /// <summary>
    ///Represents the rules for the ExStockLocalityTable class.
    ///</summary>
    public class ExStockLocalityTableRules : Caltevan.Data.Rules.DataTableRules {

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler syncTableHandler;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler syncRowHandler;
		
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private IdGen idGen = new IdGen();

        /// <summary>
        ///Constructor, basic initializations
        ///</summary>
        public ExStockLocalityTableRules() {
        }

        /// <summary>
        /// PrepareRules event (pair part to )
        /// <see cref="Aster.Data.Rules.TableRules.SyncTable">SyncTable Event</see>
        /// </summary>
        public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler SyncTable {
            add {
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler w;
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler d = this.syncTableHandler;
                do {
                    w = d;
                    Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler t = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)(global::System.Delegate.Combine(w, value)));
                    d = global::System.Threading.Interlocked.CompareExchange(ref this.syncTableHandler, t, w);
                }
                while ((d != w));
            }
            remove {
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler c;
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler d = this.syncTableHandler;
                do {
                    c = d;
                    Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler t = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncTableEventHandler)(global::System.Delegate.Remove(c, value)));
                    d = global::System.Threading.Interlocked.CompareExchange(ref this.syncTableHandler, t, c);
                }
                while ((d != c));
            }
        }

        /// <summary>
        /// PrepareRules event (pair part to )
        /// <see cref="Aster.Data.Rules.TableRules.SyncRow">SyncRow Event</see>
        /// </summary>
        public override event Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler SyncRow {
            add {
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler w;
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler d = this.syncRowHandler;
                do {
                    w = d;
                    Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler t = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler)(global::System.Delegate.Combine(w, value)));
                    d = global::System.Threading.Interlocked.CompareExchange(ref this.syncRowHandler, t, w);
                }
                while ((d != w));
            }
            remove {
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler c;
                Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler d = this.syncRowHandler;
                do {
                    c = d;
                    Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler t = ((Caltevan.Data.Rules.DataTableRules.TableRulesSyncRowEventHandler)(global::System.Delegate.Remove(c, value)));
                    d = global::System.Threading.Interlocked.CompareExchange(ref this.syncRowHandler, t, c);
                }
                while ((d != c));
            }
        }

        /// <summary>
        /// Formats seek row
        /// </summary>
        /// <param name="rwBase"></param>
        public override void FormatSeek(System.Data.DataRow rwBase) {
        }
        
        /// <summary>
        ///Validates the DataTable content.
        ///</summary>
        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataTable dtBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {
            Pellavo.Data.Common.ExStockLocalityTable dtLocal = ((Pellavo.Data.Common.ExStockLocalityTable)(dtBase));
            if (syncTableHandler != null) {
                syncTableHandler(dtBase, new System.EventArgs());
            }
            for (int i = 0; (i < dtLocal.Count); i = (i + 1)) {
                this.Validate(dbSettings, dtLocal[i], lookupDataSet);
            }
        }
        
        /// <summary>
        ///Validates the DataRow content.
        ///</summary>
        /// <remarks>
        /// If the rwBase.RowState == DataRowState.Deleted then the data part of the DataRow is changed to rwBase.Current.
        /// in this case just simply return. </remarks>
		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, System.Data.DataRow rwBase, Caltevan.Data.Rules.ILookupDataSet lookupDataSet) {
            Pellavo.Data.Common.ExStockLocalityTableRow row = ((Pellavo.Data.Common.ExStockLocalityTableRow)(rwBase));
			
            //Rensa ev felmeddelanden
            if (row.HasErrors) {
                row.ClearErrors();
            }
            row.EndEdit();
            if ((row.RowState == System.Data.DataRowState.Deleted)) {
                return;
            }
            if (syncRowHandler!= null) {
                syncRowHandler(row, new System.EventArgs());
            }
            if ((row.RowState == System.Data.DataRowState.Deleted)
                        || (row.RowState == System.Data.DataRowState.Detached)) {
                return;
            }
            if ((row.RowState == System.Data.DataRowState.Unchanged)) {
                return;
            }
			
            Pellavo.Data.Common.UserCredDataSet dsUserCred = ((Pellavo.Data.Common.UserCredDataSet)(lookupDataSet.GetDataSet("UserCredDataSet")));
            Pellavo.Data.Common.CodeDataSet dsCode = ((Pellavo.Data.Common.CodeDataSet)(lookupDataSet.GetDataSet("CodeDataSet")));
            Pellavo.Data.Common.CountryTable dtCountry;
            Pellavo.Data.Common.CountryTableRow rCountry;
            Pellavo.Data.Common.OceanTable dtOcean;
            Pellavo.Data.Common.OceanTableRow rOcean;
            object collids = Pellavo.Data.Rules.UserCredDataSetRules.CollID(dsUserCred);
			
            //Default, set new ExItemID
            if (System.Convert.IsDBNull(row.ValExItemID)
                || (System.Convert.ToInt32(row.ValExItemID) < 0)) {
                row.ValExItemID = idGen.NextId(dbSettings, row.Table);
            };
            if (System.Convert.IsDBNull(row.ValExItemStatus)) {
                row.ValExItemStatus = Pellavo.Data.ExItemStatusType.None;
            };
            if (System.Convert.IsDBNull(row.ValExUpdKind)) {
                row.ValExUpdKind = Pellavo.Data.ExUpdKindType.None;
            };
            if (!Pellavo.Data.Rules.ExJobTableRules.IsUpdateKindValid(row.ValExUpdKind, row.ValLocID)) {
                row.SetColumnError(row.Table.ColExUpdKind, ValueInvalidText());
            };
            if (row.ValExUpdKind.Equals(0)) {
                return;
            };
			
            //Nolla evt felaktiga värden
            Pellavo.Data.Rules.EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColCountryCode, row.Table.ColCountry);
            Pellavo.Data.Rules.EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColOceanCode, row.Table.ColOceanID);
            Pellavo.Data.Rules.EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColDiv1Name, row.Table.ColDiv1ID);
            Pellavo.Data.Rules.EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColDiv2Name, row.Table.ColDiv2ID);
            Pellavo.Data.Rules.EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColAltitudeFromText, row.Table.ColAltitudeFrom);
            Pellavo.Data.Rules.EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColAltitudeToText, row.Table.ColAltitudeTo);
            Pellavo.Data.Rules.EmptyField.ClearEmptyMarkWithColumn(row, row.Table.ColGeoDatumText, row.Table.ColGeoDatum);
            Pellavo.Data.Rules.EmptyField.ClearAllEmptyMarks(row);
			
            //Ny Country, OceanID
            if (Caltevan.Data.Rules.Field.HasValue(row.ValCountry)
                        || Caltevan.Data.Rules.Field.HasValue(row.ValCountryCode)) {
                dtCountry = dsCode.CountryTable;
                rCountry = null;
                if (Caltevan.Data.Rules.Field.HasValue(row.ValCountryCode)){
                    rCountry = Caltevan.Data.Rules.DataTableRules.FindRowByField(dtCountry, dtCountry.ColCountryCode, Caltevan.Data.Rules.Field.ToString(row.ValCountryCode)) as Pellavo.Data.Common.CountryTableRow;
                }else {
                    rCountry = Caltevan.Data.Rules.DataTableRules.FindRowByField(dtCountry, dtCountry.ColCountryName, Caltevan.Data.Rules.Field.ToString(row.ValCountry)) as Pellavo.Data.Common.CountryTableRow;
                }
                if ((rCountry != null)) {
                    row.ValCountryCode = rCountry.ValCountryCode;
                    row.ValCountry = Caltevan.Data.Rules.LangHandler.GetDefaultText(rCountry.ValCountryName);
                }else {
                    row.SetColumnError(row.Table.ColCountry, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
                }
            }
            
            if (Caltevan.Data.Rules.Field.HasValue(row.ValOceanCode) || Caltevan.Data.Rules.Field.HasValue(row.ValOceanID)) {
                dtOcean = dsCode.OceanTable;
                rOcean = null;
                if (Caltevan.Data.Rules.Field.HasValue(row.ValOceanCode)){
                    rOcean = Caltevan.Data.Rules.DataTableRules.FindRowByField(dtOcean, dtOcean.ColOceanCode, Caltevan.Data.Rules.Field.ToString(row.ValOceanCode)) as Pellavo.Data.Common.OceanTableRow;
                }else {
                    rOcean = Caltevan.Data.Rules.DataTableRules.FindRowByField(dtOcean, dtOcean.ColOceanID, Caltevan.Data.Rules.Field.ToString(row.ValOceanID)) as Pellavo.Data.Common.OceanTableRow;
                }
                if ((rOcean != null)) {
                    row.ValOceanID = rOcean.ValOceanID;
                    row.ValOceanCode = rOcean.ValOceanCode;
                }else {
                    row.SetColumnError(row.Table.ColOceanCode, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
                }
            }
            
            if (!Caltevan.Data.Rules.Field.HasValue(row.ValCountryCode)
                        && !Caltevan.Data.Rules.Field.HasValue(row.ValOceanID)) {
                row.SetColumnError(row.Table.ColCountry, (Caltevan.Data.Rules.Field.HasValue(row.ValCountry) ? Caltevan.Data.Rules.DataTableRules.ValueInvalidText() : Caltevan.Data.Rules.DataTableRules.ValueMissingText()));
            }
			
			//Kolla Div
            RefreshRulesContinentDiv(dbSettings, row);
			
            //Kolla Altitude
            if ((Caltevan.Data.Rules.Field.HasValue(row.ValAltitudeFromText) || Caltevan.Data.Rules.Field.HasValue(row.ValAltitudeFrom))) {
                if ((Caltevan.Data.Rules.Field.HasValue(row.ValAltitudeFromText))) {
                    try {
                        row.ValAltitudeFrom = System.Convert.ToInt32(row.ValAltitudeFromText);
                    }catch {
                        row.SetColumnError(row.Table.ColAltitudeFromText, ValueInvalidText());
                    }
                }else {
                    row.ValAltitudeFromText = Caltevan.Data.Rules.Field.ToString(row.ValAltitudeFrom);
                }
            }
            if ((Caltevan.Data.Rules.Field.HasValue(row.ValAltitudeToText) || Caltevan.Data.Rules.Field.HasValue(row.ValAltitudeTo))) {
                if ((Caltevan.Data.Rules.Field.HasValue(row.ValAltitudeToText))) {
                    try {
                        row.ValAltitudeTo = System.Convert.ToInt32(row.ValAltitudeToText);
                    }
                    catch {
                        row.SetColumnError(row.Table.ColAltitudeToText, ValueInvalidText());
                    }
                } else {
                    row.ValAltitudeToText = Caltevan.Data.Rules.Field.ToString(row.ValAltitudeTo);
                }
            }
                
            if ((Caltevan.Data.Rules.Field.ToValue(row.ValAltitudeFrom) != null) ||
                (Caltevan.Data.Rules.Field.ToValue(row.ValAltitudeTo) != null)) {
                if (!Caltevan.Data.Rules.Field.HasValue(row.ValAltitudeUnit)) {
                    row.ValAltitudeUnit = Pellavo.Data.Rules.CodeDataSetRules.GetDefaultValue(dsCode, Pellavo.Data.CodeListType.AltitudeUnit);
                }else {
                    if ((global::CodeListLookup.FindByCodeValue(dsCode, collids, row.ValAltitudeUnit, Pellavo.Data.CodeListType.AltitudeUnit) == null)) {
                            row.SetColumnError(row.Table.ColAltitudeUnit, ValueInvalidText());
                    }
                }
            }else {
                row.ValAltitudeUnit = System.Convert.DBNull;
            }
			
			//Kolla GeoDatumText, GeoDatum
			if ((Caltevan.Data.Rules.Field.HasValue(row.ValGeoDatumText) || Caltevan.Data.Rules.Field.HasValue(row.ValGeoDatum))) {
                if ((Caltevan.Data.Rules.Field.HasValue(row.ValGeoDatumText))) {
                    try {
                        row.ValGeoDatum = System.Enum.Parse(typeof(Pellavo.Data.GeoDatumType), Caltevan.Data.Rules.Field.ToString(row.ValGeoDatumText), true);
                    }catch {
                        row.ValGeoDatum = System.Convert.DBNull;
                    };
                    if (!Caltevan.Data.Rules.Field.HasValue(row.ValGeoDatum)) {
                        row.SetColumnError(row.Table.ColGeoDatumText, ValueInvalidText());
                    }
                }else {
                    try {
                        row.ValGeoDatumText = ((Pellavo.Data.GeoDatumType)(System.Convert.ToInt32(row.ValGeoDatum))).ToString();
                    }catch {
                        row.SetColumnError(row.Table.ColGeoDatumText, ValueInvalidText());
                    }
                }
            }
			//Kolla CoordOrigX, CoordOrigY, GeoData
            RefreshRulesCoordData(row);
            base.PostValidate(row);
		}
		
		/// <summary>
        /// Om landskod finns kollas även Div1 nivån.
        /// Sätter föräldrafält på raden.
		/// </summary>
        private static void RefreshRulesContinentDiv(Caltevan.Data.Access.DbSettings dbSettings, Pellavo.Data.Common.ExStockLocalityTableRow row) {
            if (!Caltevan.Data.Rules.Field.HasValue(row.ValCountryCode)) {
                    row.ValDiv1ID = System.Convert.DBNull;
                    row.ValDiv2ID = System.Convert.DBNull;
                    if (Caltevan.Data.Rules.Field.HasValue(row.ValDiv1Name)){
                        row.SetColumnError(row.Table.ColDiv1Name, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
                    }
                    if (Caltevan.Data.Rules.Field.HasValue(row.ValDiv2Name)) {
                        row.SetColumnError(row.Table.ColDiv2Name, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
                    }
            }else {
                Pellavo.Data.Common.LocalityDataSet dsDivData = new Pellavo.Data.Common.LocalityDataSet();
                if (Caltevan.Data.Rules.Field.HasValue(row.ValDiv1ID)
                || Caltevan.Data.Rules.Field.HasValue(row.ValDiv1Name)){
                    Pellavo.Data.Common.Country1Div01ViewRow dRow = dsDivData.Country1Div01View.NewRow();
                    dRow.ValCountryCode = row.ValCountryCode;
                    if (Caltevan.Data.Rules.Field.HasValue(row.ValDiv1Name)) {
                        dRow.ValDiv1Name = row.ValDiv1Name;
                        dRow.ValOfficial = 1;
                        Caltevan.Data.Rules.DataSetRules.SeekDataDirect(dbSettings, dsDivData.Country1Div01View, dRow, null);
                        if ((dsDivData.Country1Div01View.Count > 0)) {
                            dRow = dsDivData.Country1Div01View[0];
                            row.ValDiv1ID = dRow.ValDiv1ID;
                        }else {
                            row.ValDiv1ID = System.Convert.DBNull;
                        }
                    }else if (Caltevan.Data.Rules.Field.HasValue(row.ValDiv1ID)) {
                        dRow.ValDiv1ID = row.ValDiv1ID;
                        Caltevan.Data.Rules.DataSetRules.SeekDataDirect(dbSettings, dsDivData.Country1Div01View, dRow, null);
                        if ((dsDivData.Country1Div01View.Count > 0)) {
                            dRow = dsDivData.Country1Div01View[0];
                            row.ValDiv1Name = dRow.ValDiv1Name;
                        }else {
                            row.SetColumnError(row.Table.ColDiv1Name, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
                        }
                    }
                }
                if (Caltevan.Data.Rules.Field.HasValue(row.ValDiv2ID)
                            || Caltevan.Data.Rules.Field.HasValue(row.ValDiv2Name)) {
                    Pellavo.Data.Common.Country2Div01ViewRow d2Row = dsDivData.Country2Div01View.NewRow();
                    d2Row.ValCountryCode = row.ValCountryCode;
                    d2Row.ValDiv1ID = row.ValDiv1ID;
                    if (Caltevan.Data.Rules.Field.HasValue(row.ValDiv2Name)) {
                        d2Row.ValDiv2Name = row.ValDiv2Name;
                        d2Row.ValOfficial = 1;
                        Caltevan.Data.Rules.DataSetRules.SeekDataDirect(dbSettings, dsDivData.Country2Div01View, d2Row, null);
                        if ((dsDivData.Country2Div01View.Count > 0)) {
                            d2Row = dsDivData.Country2Div01View[0];
                            row.ValDiv2ID = d2Row.ValDiv2ID;
                            row.ValDiv1ID = d2Row.ValDiv1ID;
                            row.ValDiv1Name = d2Row.ValDiv1Name;
                        }else {
                            row.ValDiv2ID = System.Convert.DBNull;
                        }
                    }else {
                        if (Caltevan.Data.Rules.Field.HasValue(row.ValDiv2ID)) {
                            d2Row.ValDiv2ID = row.ValDiv2ID;
                            Caltevan.Data.Rules.DataSetRules.SeekDataDirect(dbSettings, dsDivData.Country2Div01View, d2Row, null);
                            if ((dsDivData.Country2Div01View.Count > 0)) {
                                d2Row = dsDivData.Country2Div01View[0];
                                row.ValDiv2Name = d2Row.ValDiv2Name;
                                row.ValDiv1ID = d2Row.ValDiv1ID;
                                row.ValDiv1Name = d2Row.ValDiv1Name;
                            }else {
                                row.SetColumnError(row.Table.ColDiv2Name, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Koordinaterna och GeoDatum ska vara korrekt angivna
		/// </summary>
        private static void RefreshRulesCoordData(Pellavo.Data.Common.ExStockLocalityTableRow row) {
            double[] coordDecDeg = new double[2];
            try {
                if (!Caltevan.Data.Rules.Field.HasValue(row.ValCoordOrigX) || !Caltevan.Data.Rules.Field.HasValue(row.ValCoordOrigY)) {
                    row.ValCoordFormat = System.Convert.DBNull;
                    return;
                }
                if (Caltevan.Data.Rules.Field.HasValue(row.ValCoordOrigX)) {
                    row.ValCoordOrigX = Caltevan.Data.Rules.Field.ToString(row.ValCoordOrigX).ToUpper();
                }
                if (Caltevan.Data.Rules.Field.HasValue(row.ValCoordOrigY)) {
                    row.ValCoordOrigY = Caltevan.Data.Rules.Field.ToString(row.ValCoordOrigY).ToUpper();
                }
				if (System.Convert.IsDBNull(row.ValGeoDatum) && !Caltevan.Data.Rules.Field.HasValue(row.ValGeoDatumText)) {
                    row.ValGeoDatum = Pellavo.Data.GeoDatumType.WGS84;
                    row.ValGeoDatumText = Pellavo.Data.GeoDatumType.WGS84.ToString();
                }
				Pellavo.Data.GeoDatumType geoDat = !System.Convert.IsDBNull(row.ValGeoDatum) ? (Pellavo.Data.GeoDatumType)System.Convert.ToInt32(row.ValGeoDatum) : Pellavo.Data.GeoDatumType.WGS84;
                Pellavo.Data.CoordFormatType coordFormatDecType = Pellavo.Data.CoordFormatType.Unknown;
				coordDecDeg = Pellavo.Data.Rules.GeoCoord.Convert2DecDeg(Caltevan.Data.Rules.Field.ToString(row.ValCoordOrigX), Caltevan.Data.Rules.Field.ToString(row.ValCoordOrigY), geoDat, ref coordFormatDecType);
                row.ValCoordFormat = coordFormatDecType;
				
				//Check Coord is Ok
                if ((coordFormatDecType == Pellavo.Data.CoordFormatType.Unknown)) {
                    row.ValCoordOk = false;
                    row.SetColumnError(row.Table.ColCoordOrigX, ValueInvalidText());
                    row.SetColumnError(row.Table.ColCoordOrigY, ValueInvalidText());
                }else {
                    if ((((coordDecDeg[0] >= -90) && (coordDecDeg[0] <= 90)) && ((coordDecDeg[1] >= -180) && (coordDecDeg[1] <= 180)))) {
                        row.ValCoordOk = true;
                    }else {
                        row.ValCoordOk = false;
                    }
                }
            }catch {
                row.ValCoordFormat = System.Convert.DBNull;
                row.ValCoordOk = false;
                row.SetColumnError(row.Table.ColCoordOrigX, ValueInvalidText());
                row.SetColumnError(row.Table.ColCoordOrigY, ValueInvalidText());
            }
        }
        
    }
}
#pragma warning restore 1591
