/*
 * Validates and normalizes locality rows. Validate(table) raises SyncTable once and then validates
 * each row in turn. Validate(row) commits the edit, raises SyncRow, and skips rows that are
 * deleted, detached or unchanged. For the remaining rows it assigns a LocID, requires a country or
 * an ocean, and resolves the division IDs and names through database seeks. It then normalizes
 * locality text and the altitude unit, recomputes decimal coordinates, and finally rebuilds
 * ValLocalityFull from the values those earlier steps have just set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
  public class LocalityTableRules : DataTableRules
  {
		public override event	TableRulesSyncTableEventHandler SyncTable;
		public override event TableRulesSyncRowEventHandler SyncRow;

		/// <summary>
		/// One IdGen per rules instance; every added row validated through this object draws its
		/// LocID from it.
		/// </summary>
		private IdGen					unqLocId=new IdGen();

		public LocalityTableRules () : base()
    {
		}

		public override void FormatSeek(DataRow	rwBase)
    {
		}
    
    public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
    {
      LocalityTable tbl=(LocalityTable)dtBase;

			// Raised once, before any row is validated.
			if (SyncTable!=null) SyncTable(dtBase, new EventArgs());

      for (int i=0; i<tbl.Count; i++) 
      {
				Validate(dbSettings, tbl[i], lookupDataSet);
  		}
    }

    public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
    {
      LocalityTableRow rw=(LocalityTableRow)rwBase; 

			// Old errors are cleared first, so only errors from this run remain on the row.
			if (rw.HasErrors) rw.ClearErrors();
      // EndEdit commits pending proposed values, so the RowState checks below see the final state.
      rw.EndEdit();

      if (rw.RowState==DataRowState.Deleted) return;
			if (SyncRow!=null) SyncRow(rw, new EventArgs());
			// Checked again because a SyncRow handler may delete or detach the row.
			if (rw.RowState==DataRowState.Deleted || rw.RowState==DataRowState.Detached) return;
			// An unchanged row gets no checks at all, not even the required-field check.
			if (rw.RowState==DataRowState.Unchanged) return;

			// The code data set supplies the default altitude unit and is passed on to
			// CreateFullName.
			CodeDataSet dsCode=(CodeDataSet)lookupDataSet.GetDataSet(gl.btf(611160171));

			//Unique ID
			if (!rw.HasVersion(DataRowVersion.Original) || !Field.HasValue(rw[rw.Table.ColLocID, DataRowVersion.Original]) || Convert.ToInt32(rw.ValLocID)<0)
			{
        // A new ID is taken when the row has no original version, when its original LocID is
        // empty, or when its current LocID is negative, for example -1.
        rw.ValLocID=unqLocId.NextId(dbSettings, rw.Table);
      }
      else if (Field.HasChanged(rw, rw.Table.ColLocID) && rw.HasVersion(DataRowVersion.Original))
      {
				//Column is read-only but prepare anyway
				rw.ValLocID=rw[rw.Table.ColLocID, DataRowVersion.Original];
      }

			// Either a country or an ocean satisfies this check. When both are empty, the error is
			// put on the CountryCode column and validation still goes on.
			if (!Field.HasValue(rw.ValCountryCode) && !Field.HasValue(rw.ValOceanID)) //Required
      {
				rw.SetColumnError(rw.Table.ColCountryCode, DataTableRules.ValueMissingText());
      }

      //Country-div1-div2 check procedure
			LookupDataDIV(dbSettings, rw);
			//    Locality name check procedure
			rw.ValLocality=Caltevan.Data.Rules.Field.ToString(rw.ValLocality).Replace(gl.btf(611170846), gl.btf(611157328)).Replace('\v', ' ');

			//Check altitude & unit relation
			if (Field.ToValue(rw.ValAltitudeFrom)!=null || Field.ToValue(rw.ValAltitudeTo)!=null) 
			{
				if (!Field.HasValue(rw.ValAltitudeUnit)) rw.ValAltitudeUnit=CodeDataSetRules.GetDefaultValue(dsCode, CodeListType.AltitudeUnit); 
			}
			else 
			{
				rw.ValAltitudeUnit=System.Convert.DBNull;
			}

			//Check coordinate system/coordOrig/Datum setting & calc lat(y), long(x)
			LocalityCoordDataCalc(rw);

			//Create full name
			rw.ValLocalityFull=CreateFullName(dbSettings, rw, dsCode);

      base.PostValidate(rw);
    }

		/// <summary>
		/// Builds country, then ocean, then the rest. The rest is made of division names, locality,
		/// altitude and coordinates, each prefixed with the gl.btf(611159627) text.
		/// </summary>
		public static string CreateFullName(DbSettings dbSettings, LocalityTableRow rw, CodeDataSet dsCode)
		{
			string res=string.Empty;

			//Country + OceanName + Div1 + Div2 + Locality name + Altitude from-to, altunit + Coord
			if (!Field.HasValue(rw.ValCountryCode) && !Field.HasValue(rw.ValOceanID)) return res;
			
			string sCountry=Field.ToString(rw.ValCountryCode);
			if (sCountry.Length > 0)
			{
				sCountry+=gl.btf(611175289);
			}

			OceanTable tblOcean=dsCode.OceanTable;
			// A detached scratch row that LookupData fills with the matching ocean.
			OceanTableRow rwOcean=tblOcean.NewRow();

			string sOcean=string.Empty;
			if (Field.HasValue(rw.ValOceanID) && DataTableRules.LookupData(dbSettings, tblOcean, rw.ValOceanID, rwOcean))
			{
				sOcean=Field.ToString(rwOcean.ValOceanName);
				if (sCountry.Length > 0)
				{
					// The gl.btf(611157328) text goes before the ocean name only when a country
					// precedes it.
					sOcean=gl.btf(611157328) + sOcean;
				}
				sOcean+=gl.btf(611175289);
			}

			if (Field.HasValue(rw.ValDiv1Name)) res=res + gl.btf(611159627) + Caltevan.Data.Rules.Field.ToString(rw.ValDiv1Name);
			if (Field.HasValue(rw.ValDiv2Name)) res=res + gl.btf(611159627) + Caltevan.Data.Rules.Field.ToString(rw.ValDiv2Name);

			if (Field.HasValue(rw.ValLocality)) res=res + gl.btf(611159627) + Caltevan.Data.Rules.Field.ToString(rw.ValLocality);
			// This replacement touches only the division, locality and earlier parts, not the
			// country or the ocean.
			res=res.Replace(gl.btf(611170846), gl.btf(611157328));

			string fromTo=string.Empty;
			if (Field.HasValue(rw.ValAltitudeFrom)) fromTo+=Caltevan.Data.Rules.Field.ToString(rw.ValAltitudeFrom);
			if (Field.HasValue(rw.ValAltitudeTo))
			{
				if (fromTo.Length > 0)
				{
					// The separator is added only when both bounds exist. From 100 and To 200 give
					// 100, then the gl.btf(611160101) text, then 200; To alone gives just 200.
					fromTo+=gl.btf(611160101);
				}
				fromTo+=Caltevan.Data.Rules.Field.ToString(rw.ValAltitudeTo);
			}
			if (fromTo.Length > 0)
			{
				// The altitude unit follows the range. Validate has already defaulted the unit
				// whenever a bound is present.
				res=res + gl.btf(611159627) + fromTo + gl.btf(611157328) + Caltevan.Data.Rules.Field.ToString(rw.ValAltitudeUnit);
			}

			string coordNorthEast=string.Empty;
			if (Field.HasValue(rw.ValCoordOrigX)) coordNorthEast+=Caltevan.Data.Rules.Field.ToString(rw.ValCoordOrigX);
			if (Field.HasValue(rw.ValCoordOrigY))
			{
				if (coordNorthEast.Length > 0)
				{
					coordNorthEast+=gl.btf(611160107);
				}
				coordNorthEast+=Caltevan.Data.Rules.Field.ToString(rw.ValCoordOrigY);
			}
			if (coordNorthEast.Length > 0)
			{
				res=res + gl.btf(611159627) + coordNorthEast;
			}

			// Removes only the first character of the assembled parts, and only when at least one
			// part was added.
			if (res.Length > 0) res=res.Remove(0, 1);

			return sCountry + sOcean + res;
		}


		/// <summary>
		/// Recomputes ValCoordLatDD, ValCoordLongDD and ValCoordOk from the raw X and Y values, the
		/// coordinate format and the datum. Any exception inside leaves the format, latitude and
		/// longitude empty and ValCoordOk false.
		/// </summary>
		private static void LocalityCoordDataCalc(LocalityTableRow rw)
		{
			double[] lalo=new double[2];

			try
			{
				// If none of the four inputs changed, the previous results are kept as they are.
				if (!Field.HasChanged(rw, rw.Table.ColCoordOrigX) &&
						!Field.HasChanged(rw, rw.Table.ColCoordOrigY) &&
						!Field.HasChanged(rw, rw.Table.ColCoordFormat) &&
						!Field.HasChanged(rw, rw.Table.ColGeoDatum))
				{
					return; //No change, avoid extra processing especially calc triggering from CopyDataToRow...Val.xxx=...Val.xxx; when nothing has changed
				}

				// Earlier results are cleared first, so no stale values survive an early return.
				rw.ValCoordLatDD=System.Convert.DBNull;
				rw.ValCoordLongDD=System.Convert.DBNull;
				rw.ValCoordOk=System.Convert.DBNull;
				
				// Without X and Y, datum and format are cleared too, and ValCoordOk stays empty
				// rather than false.
				if (!Field.HasValue(rw.ValCoordOrigX) && !Field.HasValue(rw.ValCoordOrigY))
				{
					rw.ValGeoDatum=System.Convert.DBNull; //Mean=NA
					rw.ValCoordFormat=System.Convert.DBNull; //Mean=NA
					return;
				}
				
				if (Field.HasValue(rw.ValCoordOrigX))
				{
					rw.ValCoordOrigX=Misc.ReplaceIncompQuotes(Caltevan.Data.Rules.Field.ToString(rw.ValCoordOrigX).ToUpper());
				}
				if (Field.HasValue(rw.ValCoordOrigY))
				{
					rw.ValCoordOrigY=Misc.ReplaceIncompQuotes(Caltevan.Data.Rules.Field.ToString(rw.ValCoordOrigY).ToUpper()); 
				}

				CoordFormatType coordForm=CoordFormatType.Unknown; //Mean=NA
				// A stored format is passed in; Unknown lets Convert2DecDeg detect the format.
				if (!Convert.IsDBNull(rw.ValCoordFormat)) coordForm=(CoordFormatType)Convert.ToInt32(rw.ValCoordFormat);
				
				if (Convert.IsDBNull(rw.ValGeoDatum))
				{
					rw.ValGeoDatum=GeoDatumType.WGS84; //Default
				}

				// coordForm is passed by ref and comes back as the format that was used, or
				// Unknown.
				lalo=GeoCoord.Convert2DecDeg(Caltevan.Data.Rules.Field.ToString(rw.ValCoordOrigX), Caltevan.Data.Rules.Field.ToString(rw.ValCoordOrigY), (GeoDatumType)Convert.ToInt32(rw.ValGeoDatum), ref coordForm); //Also changes coordForm
				rw.ValCoordFormat=coordForm;

				if (coordForm!=CoordFormatType.Unknown)
				{
					rw.ValCoordLatDD=lalo[0];
					rw.ValCoordLongDD=lalo[1];

					// Inclusive ranges. A latitude of 95 keeps the computed values but sets
					// ValCoordOk to false.
					if (lalo[0]>=-90 && lalo[0]<=90 && lalo[1]>=-180 && lalo[1]<=180)
					{
						rw.ValCoordOk=true;
					}
					else
					{
						rw.ValCoordOk=false;
					}
				}
				else
				{
					rw.ValCoordOk=false;
				}
			}
			catch
			{
				rw.ValCoordFormat=System.Convert.DBNull;
				rw.ValCoordLatDD=System.Convert.DBNull;
				rw.ValCoordLongDD=System.Convert.DBNull;
				rw.ValCoordOk=false; 
			}
		}


		/// <summary>
		/// Fills in a missing division ID from its name, or a missing name from its ID, by seeking
		/// the country division views. Division 1 is resolved first, because the division 2 seek
		/// uses its ID.
		/// </summary>
		private static void LookupDataDIV(DbSettings dbSettings, LocalityTableRow rw)
    {
			// Without a country, both division IDs are cleared, but the names are left as they
			// are.
			if (!Field.HasValue(rw.ValCountryCode))
      {
				rw.ValDiv1ID=System.Convert.DBNull;
				rw.ValDiv2ID=System.Convert.DBNull;
        return;
      }

			LocalityDataSet dsLoc=new LocalityDataSet();

			//Check & set div1: 1) divID=given->set div1 name 2) No id->check given name thru seek and set div1 id
			if (Field.HasValue(rw.ValDiv1ID) || Field.HasValue(rw.ValDiv1Name))
			{
				dsLoc.Country1Div01View.Clear(); 
				
				// The seek template holds the country plus either the ID or, failing that, the
				// name with ValOfficial=1.
				Country1Div01ViewRow rwDiv=dsLoc.Country1Div01View.NewRow();

				rwDiv.ValCountryCode=rw.ValCountryCode;
				if (Field.HasValue(rw.ValDiv1ID))
				{
					rwDiv.ValDiv1ID=rw.ValDiv1ID;
				}
				else //NO div id
				{
					rwDiv.ValDiv1Name=rw.ValDiv1Name;
					rwDiv.ValOfficial=1;
				}

				DataSetRules.SeekDataDirect(dbSettings, dsLoc.Country1Div01View, rwDiv, null);

				// Only the first match is used.
				if (dsLoc.Country1Div01View.Count > 0)
				{
					rwDiv=(Country1Div01ViewRow)dsLoc.Country1Div01View[0];
					if (Field.HasValue(rw.ValDiv1ID)) rw.ValDiv1Name=rwDiv.ValDiv1Name;
					else rw.ValDiv1ID=rwDiv.ValDiv1ID;
				}
				else
				{
					// Only a given ID that is not found is an error. A name that is not found is
					// accepted, and the ID stays empty.
					if (Field.HasValue(rw.ValDiv1ID)) rw.SetColumnError(rw.Table.ColDiv1ID, DataTableRules.ValueInvalidText()); //DivID not found!
					//Otherwise (div name = out of list) do nothing...invalid typed div name could be accepted if div id=null
				}
			}

			//Check & set div2: 1) divID=given->set div2 name 2) No id->check given name thru seek and set div2 id...plus set parent div1 on occasion
			if (Field.HasValue(rw.ValDiv2ID) || Field.HasValue(rw.ValDiv2Name))
			{
				dsLoc.Country2Div01View.Clear();
				
				Country2Div01ViewRow rwDiv=dsLoc.Country2Div01View.NewRow();

				rwDiv.ValCountryCode=rw.ValCountryCode;
				// This may be the ID that the division 1 step has just resolved, or empty.
				rwDiv.ValDiv1ID=rw.ValDiv1ID; //null if none
				if (Field.HasValue(rw.ValDiv2ID))
				{
					rwDiv.ValDiv2ID=rw.ValDiv2ID;
				}
				else
				{
					rwDiv.ValDiv2Name=rw.ValDiv2Name;
					rwDiv.ValOfficial=1;
				}

				DataSetRules.SeekDataDirect(dbSettings, dsLoc.Country2Div01View, rwDiv, null);

				if (dsLoc.Country2Div01View.Count > 0)
				{
					rwDiv=(Country2Div01ViewRow)dsLoc.Country2Div01View[0];
					if (Field.HasValue(rw.ValDiv2ID)) rw.ValDiv2Name=rwDiv.ValDiv2Name;
					else rw.ValDiv2ID=rwDiv.ValDiv2ID;

					// A division 2 match overwrites division 1, so the parent always follows the
					// division 2 record.
					rw.ValDiv1ID=rwDiv.ValDiv1ID;
					rw.ValDiv1Name=rwDiv.ValDiv1Name;
				}
				else //Seek found nothing
				{
					// The error goes on the Div2Name column, not the Div2ID column.
					if (Field.HasValue(rw.ValDiv2ID)) rw.SetColumnError(rw.Table.ColDiv2Name, DataTableRules.ValueInvalidText()); //DivID not found!
					//Otherwise (div name = out of list) do nothing...invalid typed div name could be accepted if div id=null
				}
			}
    }
  }
}
