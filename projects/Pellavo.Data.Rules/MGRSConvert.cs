using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Pellavo.Data.Rules
{
  /// <summary>
  /// Converts between military grid references and decimal degrees, going through UTM.
  /// </summary>
  public sealed class MGRSConvert
  {
    private MGRSConvert()
    {
    }

    //Returns lat-long as double[2], lat=0: long=1
    static public double[] MGRS2DecDeg(string MGRSUTM, GeoDatumType datum)
    {
      double   northing=0;
      double   easting=0;

      double[] coordLatLong={0,0};    //[0]=lat [1]=long
      string alphabet=gl.btf(611175169); //letters for zone, col and row positions

      string tmp;
      string tmp2;
      string zoneLetter;
      string colLetter;
      string rowLetter;
      string mgrsNo;
      double     coordResult;
      int      colMax;
      int      iZone;
      int      iCol;
      int      iRow;
      int      northingTmp;

      try
      {
        mgrsNo=MGRSUTM.Replace(gl.btf(611157328), string.Empty).Trim().ToUpper();

        // Zone digits, zone letter and two cell letters take five characters, so at least one
        // digit pair must follow.
        if (mgrsNo.Length <= 5)
          return coordLatLong; //Not long enough string

        //Parse gridZone left to right, zone  (2 positions)
        iZone=int.Parse(mgrsNo.Substring(0, 2));
        if (iZone < 0 || iZone > 60)
          return coordLatLong; //"Value for gridzone must be in range [0..60]."

        //Parse zone letter (1 position)
        zoneLetter=mgrsNo.Substring(2, 1);
        if (alphabet.IndexOf(zoneLetter) < 0)
          return coordLatLong; //"Value for zone is invalid."

        //Parse 100km cell ID1 (1 position) == UTM EW
        colLetter=mgrsNo.Substring(3, 1);
        // Column letters are limited to the first 24 alphabet positions, row letters to the first
        // 20.
        if (alphabet.IndexOf(colLetter) < 0 || alphabet.IndexOf(colLetter) > 23)
          return coordLatLong; //"Value for cell 100km cell ID1 is invalid."

        //Parse 100km cell ID2 (1 position) == UTM NS
        rowLetter=mgrsNo.Substring(4, 1);
        if (alphabet.IndexOf(rowLetter) < 0 || alphabet.IndexOf(rowLetter) > 19)
          return coordLatLong; //"Value for cell 100km cell ID2 is invalid."

        //Parse EW NS coords, fixed pos-nos
        colMax=(mgrsNo.Length - 5)/2;
        if (colMax <= 0)
          return coordLatLong;

        tmp=mgrsNo.Substring(5, colMax);
        tmp2=mgrsNo.Substring(5 + colMax, colMax);
        try 
        {
          easting=double.Parse(tmp.Replace(',', '.'), NumberFormatInfo.InvariantInfo);
          northing=double.Parse(tmp2.Replace(',', '.'), NumberFormatInfo.InvariantInfo);
        }
        catch 
        {
          return coordLatLong; //Bad format for easting or northing, not double
        }

        //Calculations: Eastings
        iCol=alphabet.IndexOf(colLetter);
        // Scales to metres, e.g. two digits "45" give 45 * 10^3 = 45000.
        coordResult=easting * Math.Pow(10, 5 - colMax);   //Fewer digits mean a larger unit
        // Column letters repeat every 8 positions, each a 100 km step starting at 100000.
        easting=(iCol % 8 + 1) * 100000 + coordResult;

        //Northings
        iRow=alphabet.IndexOf(rowLetter);

        coordResult=northing * Math.Pow(10, 5 - colMax);
        // Even zones shift the row lettering by 5 rows, i.e. 500 km.
        northingTmp=(iZone % 2 != 0) ? 0 : 1;

        northing=(iRow - 5 * northingTmp) * 100000 + coordResult;

        //Approximate northing from zone letter
        coordResult=885000 * (alphabet.IndexOf(zoneLetter) - 11.5);

        // Row letters repeat every 2000 km, so the northing is moved by whole 2000 km steps
        // nearest to the rough value from the zone letter.
        northing += 2000000 * Math.Round((coordResult - northing) / 2000000);

        // Negative results are taken as southern hemisphere and get the 10000000 m false northing.
        if (northing < 0) northing += 10000000;

        coordLatLong=UTMConvert.UTM2DecDeg(iZone.ToString(gl.btf(611160072)) + zoneLetter + gl.btf(611157328) + ((int)easting).ToString() + gl.btf(611157328) + ((int)northing).ToString(), datum);
      }
      catch
      {
        throw;
      }

      return coordLatLong;
    }

    /// <summary>Returns grid refrence from decimal degrees, string[0:3]. [0]=gridrefMerged, [1]=gridrefMerged2 [2]=easting [3]=northing, if invalid: [0:3] string.empty</summary>
    static public string[] DecDeg2MGRS(double[] latlon, GeoDatumType datum)
    {
      string northingCross;
      string coordIntToString;
      int blockListCross;
      int blockListMerged;
      int coordNorthingInt;
      int coordEastingInt;

      string[] utmCoords={string.Empty, string.Empty, string.Empty, string.Empty}; 

      char[] seps=new char[] {',', '.'};

      try
      {
        string[] utmTmp=UTMConvert.DecDeg2UTM(latlon, datum)[0].Split(' ');
        if (utmTmp.Length != 3)
        {
          return utmCoords;
        }

        //Calculate easting and northing values
        int eastingZone=int.Parse(utmTmp[0].Substring(0, 2));
        string northingZoneTxt=utmTmp[0].Substring(2, 1);

        // The first digit of the easting and the whole 100 km count of the northing select the 100
        // km square letters.
        coordEastingInt=int.Parse(utmTmp[1].Split(seps)[0].Substring(0, 1));
        coordNorthingInt=int.Parse(utmTmp[2].Split(seps)[0]) / 100000;

        //Coordintostring has to use same unit in both northing and easting (first char removed in both) if lenths are unequal, calculate new string values
        coordIntToString=((int)Math.Round(double.Parse(utmTmp[1]))).ToString();
        // Drops the 100 km digit from the easting and the digits above the last five from the
        // northing so both keep the in-square part.
        if (coordIntToString.Length > 2)
          coordIntToString=coordIntToString.Remove(0, 1);

        northingCross=((int)Math.Round(double.Parse(utmTmp[2]))).ToString();
        if (northingCross.Length > 5)
          northingCross=northingCross.Remove(0, northingCross.Length - 5);

        // Left-pads the shorter part with zeros so easting and northing have the same number of
        // digits.
        if (coordIntToString.Length < northingCross.Length)
          coordIntToString=coordIntToString.PadLeft(northingCross.Length, '0');
        else if (northingCross.Length < coordIntToString.Length)
          northingCross=northingCross.PadLeft(coordIntToString.Length, '0');

        //Get MGRS block number
        blockListMerged=0;
        // The column letter set repeats every three zones, offset by 0, 8 or 16 letters.
        int iZoneCross=eastingZone % 3;

        if (iZoneCross == 1)
          blockListMerged=coordEastingInt - 1;
        
        if (iZoneCross == 2)
          blockListMerged=coordEastingInt + 7;
        
        if (iZoneCross == 0)
          blockListMerged=coordEastingInt + 15;

        //Zone-dependent add. correction
        blockListCross=0;
        iZoneCross=eastingZone % 2;

        // Even zones start row lettering five letters later, wrapping at 20.
        if (iZoneCross != 1)
          blockListCross=5;

        iZoneCross=coordNorthingInt;
        while (iZoneCross - 20 >= 0) 
          iZoneCross -= 20;

        blockListCross=blockListCross + iZoneCross;

        if (blockListCross > 19)
          blockListCross=blockListCross - 20;

        string valCharSquare=gl.btf(611175169).Substring(blockListMerged, 1) + gl.btf(611175200).Substring(blockListCross, 1); //GridSqUTM chars

        utmCoords[0]=eastingZone.ToString(gl.btf(611160072))+ northingZoneTxt + gl.btf(611157328) + valCharSquare + gl.btf(611157328) + coordIntToString + gl.btf(611157328) + northingCross;
        
        utmCoords[1]=eastingZone.ToString(gl.btf(611160072))+northingZoneTxt + gl.btf(611157328)+ valCharSquare;
        
        utmCoords[2]=coordIntToString;
        
        utmCoords[3]=northingCross;
      }
      catch
      {
        throw;
      }

      return utmCoords;
    }
  }
}
