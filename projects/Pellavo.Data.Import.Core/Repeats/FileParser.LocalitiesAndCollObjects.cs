using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using LumenWorks.Framework.IO.Csv;

namespace Pellavo.Data.Import.Core
{
    /// <summary>
    /// Class for file parser.
    /// </summary>
    public partial class FileParser : IDisposable
    {
        /// <summary>
        /// Matches the staged taxonThemeRow by ThemeID, or else by TaxonID plus theme type code,
        /// which is first looked up in the code list for the user's collection. A matched row is
        /// merged and the staged field is cleared; otherwise the staged row becomes an insert with
        /// ThemeID set to the negated file row number.
        /// </summary>
        private void ResolveTaxonTheme(int fileRow)
        {
            // Nothing was staged for this file row, so there is nothing to resolve.
            if (taxonThemeRow == null)
                return;

            ExTaxonThemeTable t = taxonThemeRow.Table;
            ExTaxonThemeTableRow row = null;
            if (Field.HasValue(taxonThemeRow.ValThemeID))
            {
                // ThemeID identifies the row directly, so the same key is passed as both the
                // primary and the alternative key.
                string pKey = BuildEqualityFilter(t.ColThemeID, taxonThemeRow.ValThemeID);
                row = FindOrLoadRow(t, taxonThemeTable, pKey, pKey) as ExTaxonThemeTableRow;
            }
            else if (Field.HasValue(taxonThemeRow.ValTaxonID)
                && Field.HasValue(taxonThemeRow.ValThemeTypeCode))
            {
                //I detta läge letar vi upp typecode:n genom att läsa i ordinarie uppslagstabellen.
                int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                // collId is passed as the collection scope of the code lookup; a null result means
                // the code is not known in that scope.
                CodeListTableRow clRow = ExTaxonThemeTableRules.LookupCode(taxonThemeRow.ValThemeTypeCode, codeDataSet, (Object)collId);

                if (clRow != null)
                {
                    //Leta upp med TaxonId och ThemeTypeId \ (Non-Visiting: Themetypecode)
                    string pKey = BuildEqualityFilter(t.ColTaxonID, taxonThemeRow.ValTaxonID)
                        + "|" + BuildEqualityFilter(t.ColThemeTypeCode, taxonThemeRow.ValThemeTypeCode);

                    // The alternative key keeps the same TaxonID condition but expresses the theme
                    // type as the CodeID found in the code list rather than as the code text.
                    string visKey = BuildEqualityFilter(t.ColTaxonID, taxonThemeRow.ValTaxonID)
                        + "|" + BuildEqualityFilter(t.ColThemeTypeID, clRow.ValCodeID);

                    row = FindOrLoadRow(t, taxonThemeTable, pKey, visKey) as ExTaxonThemeTableRow;
                }
                else
                {
                    // An unknown code is logged, but the method carries on: row stays null, so the
                    // staged row falls through to the insert path below.
                    hasErrors = true;
                    errorLog.Append("Row " + fileRow.ToString() + ": Can't determine the theme code: '" + Field.ToString(taxonThemeRow.ValThemeTypeCode) + Environment.NewLine);
                }
            }

            // Both lookup paths end here; a null row means no existing theme was found, or no
            // lookup was possible.
            if (row != null)
            {
                //Uppdatering.

                string updatedCols = null;
                // MergeChangedColumns only runs when importOptions contains "U"; otherwise the &&
                // short-circuit leaves updatedCols null and nothing is logged. A true result flags
                // the existing row as ExUpdate.
                if (importOptions.Contains("U") && MergeChangedColumns(taxonThemeRow, row, out updatedCols))
                    row.ValExUpdKind = ExUpdKindType.ExUpdate;

                // Any reported column list is written to errorLog and sets hasErrors, whether or
                // not the merge flagged an update.
                if (updatedCols != null)
                {
                    hasErrors = true;
                    errorLog.Append("Row " + fileRow.ToString() + ": Updated columns: " + updatedCols + Environment.NewLine);
                }

                // Keeps the first file row that touched this existing row; later file rows that
                // match the same row do not overwrite it.
                if (!Field.HasValue(row.ValExSourceRow))
                    row.ValExSourceRow = fileRow;

                // Clearing the field marks the staged row as consumed; from here on the existing
                // row carries the data.
                taxonThemeRow = null;
                return;
            }

            //Ingen update, om man uppdaterar ska man inte lagga ny.
            if (!Field.HasValue(taxonThemeRow.ValTaxonID))
            {
                string str = "Row " + fileRow.ToString() + ": Can't import theme without TaxonId " + Environment.NewLine;

                // With this option, a staged row that lacks TaxonID is dropped with no error
                // entry. Without it, the error is logged and the row is still set up for insertion
                // below.
                if (importOptions.Contains(StringLookup.ak(1771038761)))
                {
                    taxonThemeRow = null;
                    return;
                }

                hasErrors = true;
                errorLog.Append(str);
            }

            //Och inget ValThemeId anvant sa satter vi ett negativt defaultish varde:
            int defVal = fileRow * -1;
            // Placeholder key for a new row: file row 5 gives ThemeID -5, which stays distinct
            // from the placeholders of other file rows in this table.
            taxonThemeRow.ValThemeID = defVal;

            taxonThemeRow.ValExUpdKind = ExUpdKindType.ExInsert;
            taxonThemeRow.ValExSourceRow = fileRow;
        }

        /// <summary>
        /// Loads the file named in ValDocFilename into the staged docRow, then matches the row by
        /// TaxonDocID; without TaxonDocID or without a match, the row is staged as an insert with
        /// TaxonDocID set to the negated file row. The file is read before any lookup, so a failing
        /// read ends the method before any matching.
        /// </summary>
        private void ResolveTaxonDocument(int fileRow)
        {
            if (docRow == null)
                return;

            ExTaxonDocTable t = docRow.Table;
            ExTaxonDocTableRow row = null;
            
            //Från fil eller med TaxonDocId:
            try
            {
                // Any failure from here on, such as a missing or unreadable file, lands in the
                // catch block below.
                FileInfo fi = new FileInfo(Field.ToString(docRow.ValDocFilename));

                byte[] buffer = null;
                using (FileStream fs = fi.OpenRead())
                {
                    // A single byte array cannot hold more than Int32.MaxValue bytes, so a larger
                    // file raises a FileLoadException, which the catch block logs like any other
                    // read failure.
                    if (fs.Length > Int32.MaxValue)
                        throw new FileLoadException(String.Format(StringLookup.ak(1771028246), fi.Name));

                    // The cast stays within range because of the length check above.
                    int size = (int)fs.Length;
                    buffer = new byte[size];
                    fs.Read(buffer, 0, size);
                }
                // The stored filename is reduced to the bare name, and the type is
                // FileInfo.Extension with its leading dot: a path ending in report.pdf gives
                // "report.pdf" and ".pdf".
                docRow.ValDocFilename = fi.Name;
                docRow.ValDocContent = buffer;
                docRow.ValDocType = fi.Extension;
            }
            catch (System.Exception e)
            {
                // Content and type are cleared so that no values from a partial read remain on the
                // staged row.
                docRow.ValDocContent = DBNull.Value;
                docRow.ValDocType = DBNull.Value;

                string str = "Row " + fileRow.ToString() + ": ";
                str += e.GetType().Name + ": " + e.Message + Environment.NewLine;

                // With the option, the document row is dropped and the message goes to warningLog;
                // without it, the row is kept, hasErrors is set and the message goes to errorLog.
                // Either way the method returns without matching or staging an insert.
                if (importOptions.Contains(StringLookup.ak(1771038761)))
                {
                    docRow = null;
                    this.warningLog.Append(str);
                }
                else
                {
                    hasErrors = true;
                    errorLog.Append(str);
                }
                return;
            }

            // TaxonDocID is the only key for an existing document; without it, row stays null and
            // the staged row goes to the insert path.
            if (Field.HasValue(docRow.ValTaxonDocID))
            {
                string pKey = BuildEqualityFilter(t.ColTaxonDocID, docRow.ValTaxonDocID);
                row = FindOrLoadRow(t, taxonDocTable, pKey, pKey) as ExTaxonDocTableRow;
            }

            if (row != null)
            {
                //Uppdatering.
                string updatedCols = null;
                if (importOptions.Contains("U") && MergeChangedColumns(docRow, row, out updatedCols))
                    row.ValExUpdKind = ExUpdKindType.ExUpdate;

                if (updatedCols != null)
                {
                    hasErrors = true;
                    errorLog.Append("Row " + fileRow.ToString() + ": Updated columns: " + updatedCols + Environment.NewLine);
                }

                if (!Field.HasValue(row.ValExSourceRow))
                    row.ValExSourceRow = fileRow;

                docRow = null;
                return;
            }

            //Ingen update, om man uppdaterar ska man inte lagga ny.
            if (!Field.HasValue(docRow.ValTaxonID))
            {
                string str = "Row " + fileRow.ToString() + ": Can't import theme without TaxonId " + Environment.NewLine;

                // Handled as for themes: under the option the row is dropped, otherwise the error
                // is logged and the row is still staged for insert.
                if (importOptions.Contains(StringLookup.ak(1771038761)))
                {
                    docRow = null;
                    return;
                }

                hasErrors = true;
                errorLog.Append(str);
            }

            int defVal = fileRow * -1;//Och inget ValTaxonDocId anvant sa satter vi ett negativt defaultish varde:
            // Example: file row 8 gives TaxonDocID -8.
            docRow.ValTaxonDocID = defVal;

            docRow.ValExUpdKind = ExUpdKindType.ExInsert;
            docRow.ValExSourceRow = fileRow;
        }

        /// <summary>
        /// Matches the staged web link only by TaxonLinkID. The merge, logging and insert steps
        /// follow ResolveTaxonTheme, and a new row gets TaxonLinkID set to the negated file row
        /// number.
        /// </summary>
        private void ResolveTaxonWebLink(int fileRow)
        {
            if (taxonWebLinkRow == null)
                return;

            ExTaxonWebLinkTable t = taxonWebLinkRow.Table;
            ExTaxonWebLinkTableRow row = null;
            //Finns WebLinkID anvants den for attt leta.

            if (Field.HasValue(taxonWebLinkRow.ValTaxonLinkID))
            {
                string pKey = BuildEqualityFilter(t.ColTaxonLinkID, taxonWebLinkRow.ValTaxonLinkID);
                row = FindOrLoadRow(t, taxonWebLinkTable, pKey, pKey) as ExTaxonWebLinkTableRow;
            }

            if (row != null)
            {
                //Uppdatering.
                string updatedCols = null;
                if (importOptions.Contains("U") && MergeChangedColumns(taxonWebLinkRow, row, out updatedCols))
                    row.ValExUpdKind = ExUpdKindType.ExUpdate;

                if (updatedCols != null)
                {
                    hasErrors = true;
                    errorLog.Append("Row " + fileRow.ToString() + ": Updated columns: " + updatedCols + Environment.NewLine);
                }

                if (!Field.HasValue(row.ValExSourceRow))
                    row.ValExSourceRow = fileRow;

                taxonWebLinkRow = null;
                return;
            }

            //Ingen update, om man uppdaterar ska man inte lagga ny.
            if (!Field.HasValue(taxonWebLinkRow.ValTaxonID))
            {
                string str = "Row " + fileRow.ToString() + ": Can't import theme without TaxonId " + Environment.NewLine;

                // Under the option the row is dropped with no log entry; otherwise the error is
                // logged and the row is still staged for insert.
                if (importOptions.Contains(StringLookup.ak(1771038761)))
                {
                    taxonWebLinkRow = null;
                    return;
                }

                hasErrors = true;
                errorLog.Append(str);
            }

            //Och inget ValTaxonLinkId anvant sa satter vi ett negativt defaultish varde:
            int defVal = fileRow * -1;
            taxonWebLinkRow.ValTaxonLinkID = defVal;

            taxonWebLinkRow.ValExUpdKind = ExUpdKindType.ExInsert;
            taxonWebLinkRow.ValExSourceRow = fileRow;
        }

        /// <summary>
        /// Matches the staged locality by LocID, or else by a composite of country, both division
        /// names, locality text, altitude range and original coordinates. The chosen row, either
        /// the existing match or the staged insert, supplies the LocID written into collObjectRow
        /// and plotRow, so those links are set even for a new locality.
        /// </summary>
        private void ResolveLocality(int fileRow)
        {
            if (localityRow == null)
                return;

            ExLocalityTable t = localityRow.Table;
            ExLocalityTableRow row = null;

            if (Field.HasValue(localityRow.ValLocID))
            {
                string pKey = BuildEqualityFilter(t.ColLocID,
                    localityRow.ValLocID);

                row = FindOrLoadRow(t, localities, pKey, pKey) as ExLocalityTableRow;
            }
            else
            {//Ej LocId, forsok istallet med contryid + diverse annat
                // The country is resolved from the code list, first by code and then by name. A
                // hit rewrites both columns on the staged row with the code-list values.
                string sCountryCode = EmptyField.ToString(localityRow.ValCountryCode);
                string sCountry = EmptyField.ToString(localityRow.ValCountry);

                CountryTable ct = codeDataSet.CountryTable;
                CountryTableRow cr =
                    DataTableRules.FindRowByField(ct, ct.ColCountryCode, sCountryCode) as CountryTableRow;
                if (cr == null)
                    cr = DataTableRules.FindRowByField(ct, ct.ColCountryName, sCountry) as CountryTableRow;

                string sId = string.Empty;

                if (cr != null)
                {
                    localityRow.ValCountryCode = cr.ValCountryCode;
                    localityRow.ValCountry = LangHandler.GetDefaultText(cr.ValCountryName);
                    sId = BuildEqualityFilter(t.ColCountryCode, localityRow.ValCountryCode);
                }
                else
                {
                    //Ignorera countrycode, anvand ev countryname som sokvillkor direkt.
                    sId = BuildEqualityFilter(t.ColCountry, sCountry);
                }

                // The primary key is the country condition followed by column filters on each
                // descriptive column. The alternative key below differs by using the numeric
                // altitude columns and by passing dbConnType for the text columns.
                string lKey = sId
                    + "|" + BuildColumnFilter(t.ColDiv1Name, localityRow.ValDiv1Name)
                    + "|" + BuildColumnFilter(t.ColDiv2Name, localityRow.ValDiv2Name)
                    + "|" + BuildColumnFilter(t.ColLocality, localityRow.ValLocality)
                    + "|" + BuildColumnFilter(t.ColAltitudeFromText, localityRow.ValAltitudeFromText)
                    + "|" + BuildColumnFilter(t.ColAltitudeToText, localityRow.ValAltitudeToText)
                    + "|" + BuildColumnFilter(t.ColCoordOrigX, localityRow.ValCoordOrigX)
                    + "|" + BuildColumnFilter(t.ColCoordOrigY, localityRow.ValCoordOrigY);

                // With a country match, the alternative key compares the country code column with
                // the resolved code; without one, it uses the raw country text.
                string sCountryCodeOrCountry = (cr != null) ? Field.ToString(cr.ValCountryCode) : sCountry;

                int iTemp=0;
                // Altitudes are normalised through Int32.TryParse: "1200" and " 1200 " give
                // "1200", while "1200 m" or "12.5" give an empty string, which then goes into the
                // AltitudeFrom or AltitudeTo filter.
                string sAltFrom = (Int32.TryParse(Field.ToString(localityRow.ValAltitudeFromText), out iTemp)) ?
                iTemp.ToString() : string.Empty;
                string sAltTo = (Int32.TryParse(Field.ToString(localityRow.ValAltitudeToText), out iTemp)) ?
                iTemp.ToString() : string.Empty;

                string alKey = BuildEqualityFilter(t.ColCountryCode, sCountryCodeOrCountry)
                    + "|" + BuildColumnFilter(t.ColDiv1Name, localityRow.ValDiv1Name, dbConnType)
                    + "|" + BuildColumnFilter(t.ColDiv2Name, localityRow.ValDiv2Name, dbConnType)
                    + "|" + BuildColumnFilter(t.ColLocality, localityRow.ValLocality, dbConnType)
                    + "|" + BuildColumnFilter(t.ColAltitudeFrom, sAltFrom)
                    + "|" + BuildColumnFilter(t.ColAltitudeTo, sAltTo)
                    + "|" + BuildColumnFilter(t.ColCoordOrigX, localityRow.ValCoordOrigX)
                    + "|" + BuildColumnFilter(t.ColCoordOrigY, localityRow.ValCoordOrigY);

                // A null result sends the staged row to the insert path below.
                row = FindOrLoadRow(t, localities, lKey, alKey) as ExLocalityTableRow;
            }

            if (row != null)
            {
                // Gaps on the existing row are filled before MergeChangedColumns runs. A missing
                // country name comes from the code list and missing altitude texts come from the
                // numeric altitudes, so the merge compares against these values instead of empty
                // columns.
                if (!Field.HasValue(row.ValCountry))
                {
                    CountryTable cT = codeDataSet.CountryTable;
                    CountryTableRow cR =
                        DataTableRules.FindRowByField(cT, cT.ColCountryCode, Field.ToString(row.ValCountryCode)) as CountryTableRow;

                    if (cR != null)
                        row.ValCountry = LangHandler.GetDefaultText(cR.ValCountryName);
                }

                if (!Field.HasValue(row.ValAltitudeFromText) && Field.HasValue(row.ValAltitudeFrom))
                    row.ValAltitudeFromText = Field.ToString(row.ValAltitudeFrom);

                if (!Field.HasValue(row.ValAltitudeToText) && Field.HasValue(row.ValAltitudeTo))
                    row.ValAltitudeToText = Field.ToString(row.ValAltitudeTo);

                //Uppdatering.
                string updatedCols = null;
                if (importOptions.Contains("U") && MergeChangedColumns(localityRow, row, out updatedCols))
                    row.ValExUpdKind = ExUpdKindType.ExUpdate;

                if (updatedCols != null)
                {
                    hasErrors = true;
                    errorLog.Append("Row " + fileRow.ToString() + ": Updated columns: " + updatedCols + Environment.NewLine);
                }

                if (!Field.HasValue(row.ValExSourceRow))
                    row.ValExSourceRow = fileRow;

                // The staged row is consumed; row still holds the existing locality for the ID
                // propagation below.
                localityRow = null;
            }
            else
            {
                //Och inget siteid anvant sa satter vi ett negativt defaultish varde:
                int defVal = fileRow * -1;
                // New locality: file row 7 gives LocID -7, and row points at the staged row so
                // that the dependent rows below receive this placeholder.
                localityRow.ValLocID = defVal;
                localityRow.ValExUpdKind = ExUpdKindType.ExInsert;
                localityRow.ValExSourceRow = fileRow;
                row = localityRow;
            }

            // Runs for both outcomes, so whenever a locality was staged, collObjectRow and plotRow
            // reference the chosen LocID.
            if (collObjectRow != null)
                collObjectRow.ValLocID = row.ValLocID;
            if (plotRow != null)
                plotRow.ValLocID = row.ValLocID;
        }

        /// <summary>
        /// Matches the staged plot by project code plus plot number. The alternative key uses the
        /// ProjectID looked up from the code list, or repeats the primary key when the project code
        /// is unknown. The resulting PlotID, existing or placeholder, is written into
        /// collObjectRow.
        /// </summary>
        private void ResolvePlot(int fileRow)
        {
            if (plotRow == null)
                return;

            ExPlotTableRow row = null;
            ExPlotTable t = plotRow.Table;

            string pKey = BuildEqualityFilter(t.ColProjectCode, plotRow.ValProjectCode)
                + "|" + BuildEqualityFilter(t.ColPlotNo, plotRow.ValPlotNo);

            ProjectTable pj=codeDataSet.ProjectTable;
            ProjectTableRow pr =
            DataTableRules.FindRowByField(pj, pj.ColProjectCode, Field.ToString(plotRow.ValProjectCode)) as ProjectTableRow;
            
            // An unknown project code leaves no ProjectID to search by, so the primary key is
            // reused.
            string altPKey = (pr != null)
                ? BuildEqualityFilter(t.ColProjectID, pr.ValProjectID)
                    + "|" + BuildColumnFilter(t.ColPlotNo, Field.ToString(plotRow.ValPlotNo), dbConnType)
                : pKey;

            row = FindOrLoadRow(t, plotTable, pKey, altPKey) as ExPlotTableRow;

            if (row != null)
            {
                // An existing row may carry only ProjectID; its project code is filled in from the
                // code list so the merge sees both columns.
                if (!Field.HasValue(row.ValProjectCode))
                {
                    pr = DataTableRules.FindRowByField(pj, pj.ColProjectID, Field.ToString(row.ValProjectID)) as ProjectTableRow;
                    if (pr != null)
                    {
                        row.ValProjectCode = pr.ValProjectCode;
                    }
                }

                //Uppdatering.
                string updatedCols = null;
                if (importOptions.Contains("U") && MergeChangedColumns(plotRow, row, out updatedCols))
                    row.ValExUpdKind = ExUpdKindType.ExUpdate;

                if (updatedCols != null)
                {
                    hasErrors = true;
                    errorLog.Append("Row " + fileRow.ToString() + ": Updated columns: " + updatedCols + Environment.NewLine);
                }

                if (!Field.HasValue(row.ValExSourceRow))
                    row.ValExSourceRow = fileRow;

                plotRow = null;
            }
            else
            {
                //Och inget plotid anvant sa satter vi ett negativt defaultish varde:
                int defVal = fileRow * -1;
                // New plot: file row 3 gives PlotID -3.
                plotRow.ValPlotID = defVal;
                plotRow.ValExUpdKind = ExUpdKindType.ExInsert;
                plotRow.ValExSourceRow = fileRow;
                row = plotRow;
            }

            // Set for both outcomes, so collObjectRow refers either to the existing plot or to the
            // placeholder PlotID.
            if (collObjectRow != null)
                collObjectRow.ValPlotID = row.ValPlotID;
        }

        /// <summary>
        /// Converts an optional image file into full-size and thumbnail byte arrays on the staged
        /// collection location, then matches the location by PlaceID or PlaceCodeTree within the
        /// current user's collection. An unmatched row becomes an insert with PlaceID set to the
        /// negated file row and CollID set to that collection.
        /// </summary>
        private void ResolveCollLocation(int fileRow)
        {
            if (collLocationRow == null)
                return;

            ExCollLocationTable t = collLocationRow.Table;
            ExCollLocationTableRow row = null;

            // Read once and used both in the lookup keys and for a new row.
            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

            #region Image Handler
            if (Field.HasValue(EmptyField.ToString(collLocationRow.ValImageFile)))
            {
                try
                {
                    // The source image is disposed at the end of this block, so both byte arrays
                    // are produced inside it.
                    using (Image origImage = Image.FromFile(Field.ToString(collLocationRow.ValImageFile)))
                    {
                        float totalSize = 3.0f;
                        // Size is measured in megapixels: 4000 x 3000 gives 12.0, which is above
                        // the 3.0 limit, so a resized copy is stored. 1600 x 1200 gives 1.92, so
                        // that image is stored as it is.
                        float currSize = (origImage.Width * origImage.Height) / (float)1000000;
                        // The full image keeps the original format; the thumbnails in both
                        // branches are encoded as "JPG".
                        string type = ImageHandler.GetImageType(origImage.RawFormat);
                        if (currSize > totalSize)
                        {
                            using (Image newImage = ImageHandler.ResizeImage(origImage, totalSize, type))
                            {
                                // The rotation step runs before encoding and before the thumbnail
                                // is made from the same image object.
                                ImageHandler.ExifRotate(newImage);
                                collLocationRow.ValImageFull = ImageHandler.ImageToByteArray(newImage, type);
                                using (Image thumb = ImageHandler.CreateThumbnail(newImage))
                                    collLocationRow.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "JPG");
                            }
                        }
                        else
                        {
                            ImageHandler.ExifRotate(origImage);
                            collLocationRow.ValImageFull = ImageHandler.ImageToByteArray(origImage, type);
                            using (Image thumb = ImageHandler.CreateThumbnail(origImage))
                                collLocationRow.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "JPG");
                        }
                    }
                }
                catch (System.Exception e)
                {
                    string str = "Row " + fileRow.ToString() + ": " + e.GetType().Name + ": " + e.Message + Environment.NewLine;
                    // Under the option, the whole collection location is dropped with a warning
                    // and the method returns. Otherwise the error is logged and matching continues
                    // with the image columns as they were left at the point of failure.
                    if (importOptions.Contains(StringLookup.ak(1771038761)))
                    {
                        collLocationRow = null;
                        this.warningLog.Append(str);
                        return;
                    }
                    else
                    {
                        hasErrors = true;
                        errorLog.Append(str);
                    }
                }
            }
            else if (EmptyField.HasMark(collLocationRow.ValImageFile))
            {
                // When EmptyField.HasMark reports a mark on the image field instead of a file
                // name, both image columns are set to DBNull.
                collLocationRow.ValImageFull = DBNull.Value;
                collLocationRow.ValImageThumb = DBNull.Value;
            }
            #endregion

            // With neither PlaceID nor PlaceCodeTree, no lookup is made and the row goes straight
            // to the insert path.
            if (Field.HasValue(collLocationRow.ValPlaceID))
            {
                // PlaceID is combined with the user's CollID, so a PlaceID that belongs to another
                // collection does not match.
                string pKey = BuildEqualityFilter(collLocationRow.Table.ColPlaceID,
                    collLocationRow.ValPlaceID)
                    + "|" + BuildEqualityFilter(t.ColCollID, collId);

                row = FindOrLoadRow(t, collLocationTable, pKey, pKey) as ExCollLocationTableRow;
            }
            else if (Field.HasValue(EmptyField.ToString(collLocationRow.ValPlaceCodeTree)))
            {
                //Med placecodetree.
                string pKey = BuildEqualityFilter(collLocationRow.Table.ColPlaceCodeTree, collLocationRow.ValPlaceCodeTree)
                    + "|" + BuildEqualityFilter(t.ColCollID, collId);

                // Same conditions as pKey, except that the PlaceCodeTree filter is built with
                // dbConnType.
                string altPKey = BuildEqualityFilter(collLocationRow.Table.ColPlaceCodeTree, collLocationRow.ValPlaceCodeTree, dbConnType)
                    + "|" + BuildEqualityFilter(t.ColCollID, collId);

                row = FindOrLoadRow(t, collLocationTable, pKey, altPKey) as ExCollLocationTableRow;
            }

            if (row != null)
            {
                //Uppdatering.
                string updatedCols = null;
                if (importOptions.Contains("U") && MergeChangedColumns(collLocationRow, row, out updatedCols))
                    row.ValExUpdKind = ExUpdKindType.ExUpdate;

                if (updatedCols != null)
                {
                    hasErrors = true;
                    errorLog.Append("Row " + fileRow.ToString() + ": Updated columns: " + updatedCols + Environment.NewLine);
                }

                if (!Field.HasValue(row.ValExSourceRow))
                    row.ValExSourceRow = fileRow;

                collLocationRow = null;
                return;
            }

            //Och inget siteid anvant sa satter vi ett negativt defaultish varde:
            int defVal = fileRow * -1;
            // New location: file row 4 gives PlaceID -4. CollID comes from the user credentials,
            // the same scope used in the lookup keys.
            collLocationRow.ValPlaceID = defVal;

            collLocationRow.ValCollID = collId;
            collLocationRow.ValExUpdKind = ExUpdKindType.ExInsert;
            collLocationRow.ValExSourceRow = fileRow;
        }

        /// <summary>
        /// Matches the staged collection object by ObjectID, or else by accession number (plus
        /// accession year when present) within the user's collection. For a matched object it
        /// merges project codes and loads the taxon name and group rows. The chosen ObjectID is
        /// then copied into the image, parentage, document, web-link and external-relation rows,
        /// and into every pending item and object attribute row, which ResolveCollItems relies on.
        /// </summary>
        private void ResolveCollObject(int fileRow)
        {
            if (collObjectRow == null)
                return;

            ExCollObjectTable t = collObjectRow.Table;
            ExCollObjectTableRow row = null;

            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

            if (Field.HasValue(collObjectRow.ValObjectID))
            {
                string pKey = BuildEqualityFilter(t.ColObjectID, collObjectRow.ValObjectID);
                row = FindOrLoadRow(t, collObjectTable, pKey, pKey) as ExCollObjectTableRow;
            }
            else if (Field.HasValue(collObjectRow.ValAccNo))
            {
                //If no AccYear, then it is possible to have more than one row matching these conditions.
                string AccYear = EmptyField.ToString(collObjectRow.ValAccYear);
                string pKey = BuildEqualityFilter(t.ColAccNo, collObjectRow.ValAccNo);
                if (Field.HasValue(AccYear))
                {
                    pKey += "|" + BuildColumnFilter(t.ColAccYear, AccYear);
                }
                // The collection condition is appended last, which limits the accession search to
                // the user's collection.
                pKey += "|" + BuildEqualityFilter(t.ColCollID, collId);

                string altpKey = BuildEqualityFilter(t.ColAccNo, collObjectRow.ValAccNo);
                if (Field.HasValue(AccYear))
                {
                    altpKey += "|" + BuildColumnFilter(t.ColAccYear, AccYear, dbConnType);
                }
                altpKey += "|" + BuildEqualityFilter(t.ColCollID, collId);

                // Without an accession year and while isDisposing is set, the lookup is skipped
                // and an error is logged. row stays null, so the staged row still goes to the
                // insert path.
                if (!Field.HasValue(AccYear) && this.isDisposing)
                {
                    hasErrors = true;
                    errorLog.Append("Row " + fileRow.ToString() + ": Cannot add more objects with identical 'Accession number' and 'Accession number part'" + Environment.NewLine);
                }
                else
                    row = FindOrLoadRow(t, collObjectTable, pKey, altpKey) as ExCollObjectTableRow;
            }

            if (row != null)
            {
                //it's ok with more than one project (import)

                if (Field.HasValue(collObjectRow.ValProjectCode))
                {
                    string projStr = Field.ToString(collObjectRow.ValProjectCode);
                    // Only project codes that start with "$+" or "$-" are combined with the
                    // existing row's projects. Both markers are removed wherever they occur and
                    // are handled the same way here; any other value is passed to
                    // MergeChangedColumns as given.
                    if (projStr.StartsWith("$+")
                        || projStr.StartsWith("$-"))
                    {
                        projStr = projStr.Replace("$+", string.Empty);
                        projStr = projStr.Replace("$-", string.Empty);

                        // The existing projects come from ProjectCode when it is set; otherwise
                        // the comma-separated ProjectID list is mapped to codes through
                        // ProjectTable. IDs not found there are skipped, and each ID has to parse
                        // with Convert.ToInt32.
                        if (Field.HasValue(row.ValProjectCode))
                            projStr = Field.ToString(row.ValProjectCode) + "," + projStr;
                        else if (Field.HasValue(row.ValProjectID))
                        {
                            ProjectTable PT = this.codeDataSet.ProjectTable;
                            ProjectTableRow PTR = null;
                            string sOut = string.Empty;
                            string[] relProj = Field.ToString(row.ValProjectID).Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);

                            foreach (string id in relProj)
                            {
                                PTR = PT.FindByProjectID(Convert.ToInt32(id));

                                if (PTR != null)
                                {
                                    if (sOut.Length > 0)
                                        sOut += ",";
                                    sOut += Field.ToString(PTR.ValProjectCode);
                                }
                            }
                            // Example: existing IDs that resolve to "A,B" and a file value of
                            // "$+B|C" give "A,B,B|C", which the steps below turn into "A,B,C"; if
                            // no ID resolves, the leading comma produces an empty entry that the
                            // split removes.
                            projStr = sOut + "," + projStr;
                        }

                        // Entries are split on ',' or '|' and trimmed, and duplicates are removed in
                        // first-seen order. The result is joined with ','.
                        string[] sArr = projStr.Split(new char[] { ',', '|' }, System.StringSplitOptions.RemoveEmptyEntries);
                        List<string> rProj = new List<string>();
                        foreach (string sDelProj in sArr)
                        {
                            string sTmp = sDelProj.Trim();
                            // List.Contains uses ordinal string equality, so "a" and "A" are both
                            // kept.
                            if (!rProj.Contains(sTmp))
                                rProj.Add(sTmp);
                        }
                        projStr = string.Empty;
                        foreach (string sDelProj in rProj)
                        {
                            if (projStr.Length > 0)
                                projStr += ",";
                            projStr += sDelProj;
                        }

                        // The merged list is written to the staged row so that the merge below
                        // compares it with the existing row.
                        collObjectRow.ValProjectCode = projStr;
                    }
                }

                ExTaxonNameTableRow tnRow = null;
                // For a matched object that has a taxon, the name row with NameStatus 0 and its
                // group row are loaded into the job data set, and each one gets this file row as
                // its source if it has none yet.
                if (Field.HasValue(row.ValTaxonID))
                {
                    ExTaxonNameTable tnTable = ((ExJobDataSet)collObjectRow.Table.DataSet).ExTaxonNameTable;
                    string key = BuildEqualityFilter(tnTable.ColTaxonID, row.ValTaxonID) +
                        "|" + BuildEqualityFilter(tnTable.ColNameStatus, 0);
                    // The same key is passed twice; a null result leaves the taxon rows untouched.
                    tnRow = FindOrLoadRow(tnTable, taxonNameTable, key, key) as ExTaxonNameTableRow;

                    if (tnRow != null)
                    {
                        //taxonname rader:s source row, ska inte uppdaters, 
                        //det finns endast for att kunna lokalisera radens ursprung när en operation har problem.
                        if (!Field.HasValue(tnRow.ValExSourceRow))
                            tnRow.ValExSourceRow = fileRow;

                        ExTaxGroupTable taxGroupTable = ((ExJobDataSet)collObjectRow.Table.DataSet).ExTaxGroupTable;
                        string key2 = BuildEqualityFilter(taxGroupTable.ColGroupID, tnRow.ValGroupID);

                        ExTaxGroupTableRow tgRow = FindOrLoadRow(taxGroupTable, this.taxGroupTable, key2, key2) as ExTaxGroupTableRow;
                        if (tgRow != null)
                        {
                            if (!Field.HasValue(tgRow.ValExSourceRow))
                                tgRow.ValExSourceRow = fileRow;
                        }
                    }
                }

                //Uppdatering.
                string updatedCols = null;
                if (importOptions.Contains("U") && MergeChangedColumns(collObjectRow, row, out updatedCols))
                    row.ValExUpdKind = ExUpdKindType.ExUpdate;

                if (updatedCols != null)
                {
                    hasErrors = true;
                    errorLog.Append("Row " + fileRow.ToString() + ": Updated columns: " + updatedCols + Environment.NewLine);
                }

                if (!Field.HasValue(row.ValExSourceRow))
                    row.ValExSourceRow = fileRow;

                collObjectRow = null;
            }
            else
            {
                //Och inget ObjectId anvant sa satter vi ett negativt defaultish varde:
                //Ge dock med mellanrum sa jobbtabellerna inte bangar ihop sig. Likaså med collection och items.
                int defVal = fileRow * -100;
                // Example: file row 7 gives ObjectID -700.
                collObjectRow.ValObjectID = defVal;
                collObjectRow.ValCollID = collId;
                collObjectRow.ValExUpdKind = ExUpdKindType.ExInsert;
                collObjectRow.ValExSourceRow = fileRow;
                row = collObjectRow;
            }

            // The image row takes both ObjectID and TaxonID from the chosen row; for a matched
            // object these are the existing row's values after the merge above.
            if (this.imageRow != null)
            {
                this.imageRow.ValObjectID = row.ValObjectID;
                this.imageRow.ValTaxonID = row.ValTaxonID;
            }
            if (collObjectParentageRow != null)
                collObjectParentageRow.ValObjectID = row.ValObjectID;
            if (collObjectDocRow != null)
                collObjectDocRow.ValObjectID = row.ValObjectID;
            if (collObjectWebLinkRow != null)
                collObjectWebLinkRow.ValObjectID = row.ValObjectID;
            if (collObjectExtRelationRow != null)
                collObjectExtRelationRow.ValObjectID = row.ValObjectID;

            // Every pending item and every object attribute row receives the ObjectID;
            // ResolveCollItems then uses it in its lookup key.
            foreach (int iRow in pendingRows.Keys)
                (pendingRows[iRow] as ExCollItemTableRow).ValObjectID = row.ValObjectID;

            foreach (int iRow in sourceRows.Keys)
                (sourceRows[iRow] as ExCollObjectAttrTableRow).ValObjectID = row.ValObjectID;

        }

        /// <summary>
        /// Resolves each staged item in pendingRows against existing items by ObjectID, ItemNo and
        /// IsCurrent, using the ObjectID set by ResolveCollObject. Items that lack ObjectID or
        /// ItemNo go straight to the insert path.
        /// </summary>
        private void ResolveCollItems(int fileRow)
        {
            // No items were staged for this file row.
            if (pendingRows.Count <= 0)
                return;

            ExCollItemTableRow row,
                cRow;
            ExCollItemTable t;

            foreach (int colRow in pendingRows.Keys)
            {
                cRow = pendingRows[colRow] as ExCollItemTableRow;
                row = null;
                t = cRow.Table;

                if (Field.HasValue(cRow.ValObjectID)
                    && Field.HasValue(cRow.ValItemNo))
                {
                    // The IsCurrent condition is built from the two values "0" and "1" by this
                    // overload of BuildEqualityFilter.
                    string pKey = BuildEqualityFilter(t.ColObjectID, cRow.ValObjectID)
                        + "|" + BuildEqualityFilter(t.ColItemNo, cRow.ValItemNo)
                        + "|" + BuildEqualityFilter(t.ColIsCurrent, "0", "1");

                    row = FindOrLoadRow(t, collItemTable, pKey, pKey) as ExCollItemTableRow;
                }

                if (row != null)
                {
                    if (!Field.HasValue(row.ValExSourceRow))
                        row.ValExSourceRow = fileRow;

                    //Uppdatering.
                    string updatedCols = null;
                    // Unlike the other Resolve methods, this call passes true as an extra argument
                    // to MergeChangedColumns.
                    if (importOptions.Contains("U") && MergeChangedColumns(cRow, row, out updatedCols, true))
                        row.ValExUpdKind = ExUpdKindType.ExUpdate;

                    if (updatedCols != null)
                    {
                        hasErrors = true;
                        errorLog.Append("Row " + fileRow.ToString() + ": Updated columns: " + updatedCols + Environment.NewLine);
                    }

                    // Copies every column value of the existing row, after any merge, into the
                    // staged row, so cRow then carries the stored ItemID and the other stored
                    // values.
                    cRow.ItemArray = row.ItemArray;
                    // ItemID is written into the image, document, web-link and external-relation
                    // rows only where it is still empty, so when several items match, the first
                    // one handled sets it.
                    if (this.imageRow != null && !Field.HasValue(this.imageRow.ValItemID))
                        this.imageRow.ValItemID = row.ValItemID;
                    if (this.collObjectDocRow != null && !Field.HasValue(this.collObjectDocRow.ValItemID))
                        this.collObjectDocRow.ValItemID = row.ValItemID;
                    if (this.collObjectWebLinkRow != null && !Field.HasValue(this.collObjectWebLinkRow.ValItemID))
                        this.collObjectWebLinkRow.ValItemID = row.ValItemID;
                    if (this.collObjectExtRelationRow != null && !Field.HasValue(this.collObjectExtRelationRow.ValItemID))
                        this.collObjectExtRelationRow.ValItemID = row.ValItemID;

                }
                else
                {
                    // The placeholder ItemID combines the file row and the pending key: file row 7
                    // and key 3 give -70000 - 3 = -70003, so keys below 10000 keep the items of
                    // one file row apart.
                    cRow.ValItemID = (fileRow * -10000) - colRow;
                    cRow.ValExUpdKind = ExUpdKindType.ExInsert;
                    cRow.ValExSourceRow = fileRow;
                    row = cRow;
                }

                // Runs once per item, and each pass writes the current item's ItemID into every
                // row of mappedRows.
                foreach (int attrRow in mappedRows.Keys)
                    (mappedRows[attrRow] as ExCollItemAttrTableRow).ValItemID = row.ValItemID;
            }
        }
    }
}
