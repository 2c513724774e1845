/*
 * Prepares one source row's pending import rows (taxon documents and web links, locality, plot,
 * collection location, collection object and items). Each pending row is looked up among existing
 * data. A match is updated when rowAction contains "U" and replaces the pending row; with no match
 * the pending row gets a negative key and the Add kind. Problems go to parseError with rowError
 * set, or to parseInfo when rowAction contains "X". Keys flow downstream: locality to plot and
 * object, plot to object, and object to its image, document, link, relation, item and attribute
 * rows, so each producer has to run while those rows are still pending.
 */
using System;
using LumenWorks.Framework.IO.Csv;
using System.Data;
using System.IO;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using System.Collections.Generic;
using Caltevan.Data.Rules;
using System.Drawing;
using System.Drawing.Imaging;
using Caltevan.Data.Access;

namespace Pellavo.Data.Import.Core
{
    public partial class FileParser : IDisposable
    {
        /// <summary>
        /// Loads the document file named in ValDocFilename into the row, then looks for an existing
        /// document by ValTaxonDocID. A match is updated when rowAction contains "U" and the
        /// pending row is dropped; otherwise the pending row is kept as a new one.
        /// </summary>
        private void PrepTaxonDoc(int rowno)
        {
            // Nothing to do when the source row carries no document part.
            if (this.rwExTaxonDoc == null) { return; }

            ExTaxonDocTable tblExTaxonDoc = this.rwExTaxonDoc.Table;
            ExTaxonDocTableRow rwRef = null;

            try
            {
                FileInfo fileInfo = new FileInfo(Field.ToString(this.rwExTaxonDoc.ValDocFilename));
                byte[] binData = null;

                using (FileStream stream = fileInfo.OpenRead())
                {
                    // A byte array is sized by an int, so a stream longer than int.MaxValue bytes
                    // is refused with FileLoadException, which the catch below reports like any
                    // other file error.
                    if (stream.Length > int.MaxValue)
                    {
                        throw new FileLoadException(String.Format("File {0} is too large", fileInfo.Name));
                    }

                    int filesize = (int)stream.Length;
                    binData = new byte[filesize];
                    stream.Read(binData, 0, filesize);
                }

                // The path is replaced by the bare file name, and ValDocType takes
                // FileInfo.Extension with its leading dot, e.g. docs\key.pdf gives key.pdf and
                // .pdf.
                this.rwExTaxonDoc.ValDocFilename = fileInfo.Name;
                this.rwExTaxonDoc.ValDocContent = binData;
                this.rwExTaxonDoc.ValDocType = fileInfo.Extension;
            }
            catch (Exception ex)
            {
                // On any failure the content and type are cleared so no partial data stays on the
                // row, while ValDocFilename still holds the name as it was given.
                this.rwExTaxonDoc.ValDocContent = DBNull.Value;
                this.rwExTaxonDoc.ValDocType = DBNull.Value;
                string error = "Row " + rowno + " : " + "File - " + ex.GetType().Name + ": " + ex.Message + Environment.NewLine;
                // With "X" in rowAction a file problem is only informational: the document row is
                // dropped and the rest of the source row goes on. Without "X" the row is flagged
                // and this method stops before any lookup.
                if (this.rowAction.Contains("X"))
                {
                    // Ignore File error
                    this.rwExTaxonDoc = null;
                    this.parseInfo.Append(error);
                    return;
                }

                this.rowError = true;
                this.parseError.Append(error);
                return;
            }

            // Only an explicit ValTaxonDocID triggers a lookup; without it the row goes straight
            // to the taxon check and is keyed as new unless that check drops it.
            if (Field.HasValue(this.rwExTaxonDoc.ValTaxonDocID))
            {
                // Search on key if value was set
                string expr = SearchExpr(tblExTaxonDoc.ColTaxonDocID, this.rwExTaxonDoc.ValTaxonDocID);
                // FindRow receives the same expression twice when only a key is searched; the
                // locality, plot, place and object searches pass a second, dpType-aware variant
                // instead.
                rwRef = FindRow(tblExTaxonDoc, this.tblTaxonDoc, expr, expr) as ExTaxonDocTableRow;
            }

            if (rwRef != null)
            {
                // Row exists - make update if requested
                string error = null;

                // UpdateValue runs only when "U" is present, and any error text it returns is
                // reported even when it returns false. Without "U" the found row is left as it is
                // and the pending row is simply discarded.
                if (this.rowAction.Contains("U") && UpdateValue(this.rwExTaxonDoc, rwRef, out error))
                {
                    rwRef.ValExUpdKind = ExUpdKindType.Update;
                }

                if (error != null)
                {
                    this.rowError = true;
                    this.parseError.Append("Row " + rowno + " : " + error + Environment.NewLine);
                }

                // ValExSourceRow keeps the first source row that referenced this existing row;
                // later rows do not overwrite it.
                if (!Field.HasValue(rwRef.ValExSourceRow))
                {
                    rwRef.ValExSourceRow = rowno;
                }

                // Clearing the field drops the pending duplicate, so only the found row remains
                // for this source row.
                this.rwExTaxonDoc = null;
                return;
            }


            // A document needs a taxon. With "X" the row is dropped silently, with nothing written
            // to parseInfo. Without "X" the error is recorded, but execution still falls through
            // and the row is keyed as new.
            if (!Field.HasValue(this.rwExTaxonDoc.ValTaxonID))
            {
                string error = "Row " + rowno + " : " + "Unknown taxonname - row ignored " + Environment.NewLine;

                if (this.rowAction.Contains("X"))
                {
                    this.rwExTaxonDoc = null;
                    return;
                }

                this.rowError = true;
                this.parseError.Append(error);
            }

            // Ok to insert new row
            int pk = rowno * -1;  // negative key value
            // The temporary key is the negated source row number, e.g. row 15 gives -15, so each
            // source row gets its own key in this table.
            this.rwExTaxonDoc.ValTaxonDocID = pk;
            this.rwExTaxonDoc.ValExUpdKind = ExUpdKindType.Add;
            this.rwExTaxonDoc.ValExSourceRow = rowno;
            rwRef = this.rwExTaxonDoc;
        }

        /// <summary>
        /// Follows the same flow as PrepTaxonDoc without loading a file: it looks up by
        /// ValTaxonLinkID when that is set, then updates or drops on a match, and otherwise
        /// requires a taxon and keys the row as new.
        /// </summary>
        private void PrepTaxonWebLink(int rowno)
        {
            if (this.rwExTaxonWebLink == null) { return; }

            ExTaxonWebLinkTable tblExTaxonWebLink = this.rwExTaxonWebLink.Table;
            ExTaxonWebLinkTableRow rwRef = null;

            if (Field.HasValue(this.rwExTaxonWebLink.ValTaxonLinkID))
            {
                // Search on key if value was set
                string expr = SearchExpr(tblExTaxonWebLink.ColTaxonLinkID, this.rwExTaxonWebLink.ValTaxonLinkID);
                rwRef = FindRow(tblExTaxonWebLink, this.tblTaxonWebLink, expr, expr) as ExTaxonWebLinkTableRow;
            }

            if (rwRef != null)
            {
                // Row exists - make update if requested
                string error = null;
                if (this.rowAction.Contains("U") && UpdateValue(this.rwExTaxonWebLink, rwRef, out error))
                {
                    rwRef.ValExUpdKind = ExUpdKindType.Update;
                }

                if (error != null)
                {
                    this.rowError = true;
                    this.parseError.Append("Row " + rowno + " : " + error + Environment.NewLine);
                }

                if (!Field.HasValue(rwRef.ValExSourceRow))
                {
                    rwRef.ValExSourceRow = rowno;
                }

                this.rwExTaxonWebLink = null;
                return;
            }


            // As for documents, a missing ValTaxonID drops the row silently under "X"; otherwise
            // the row is flagged but still keyed and added below.
            if (!Field.HasValue(this.rwExTaxonWebLink.ValTaxonID))
            {
                string error = "Row " + rowno + " : " + "Unknown taxonname - row ignored " + Environment.NewLine;
                if (this.rowAction.Contains("X"))
                {
                    this.rwExTaxonWebLink = null;
                    return;
                }
                this.rowError = true;
                this.parseError.Append(error);
            }

            // Ok to insert new row
            int pk = rowno * -1;  // negative key value
            this.rwExTaxonWebLink.ValTaxonLinkID = pk;
            this.rwExTaxonWebLink.ValExUpdKind = ExUpdKindType.Add;
            this.rwExTaxonWebLink.ValExSourceRow = rowno;
            rwRef = this.rwExTaxonWebLink;
        }

        /// <summary>
        /// Finds an existing locality either by ValLocID or, when no ID is given, by matching
        /// country, divisions, locality name, altitudes and original coordinates. It then passes
        /// the settled ValLocID to the pending object and plot rows.
        /// </summary>
        private void PrepLocality(int rowno)
        {
            if (this.rwExLoc == null) { return; }

            ExLocalityTable tblExLoc = this.rwExLoc.Table;
            ExLocalityTableRow rwRef = null;

            if (Field.HasValue(this.rwExLoc.ValLocID))
            {
                // Search on key if value was set
                string expr = SearchExpr(tblExLoc.ColLocID, this.rwExLoc.ValLocID);
                // An explicit ValLocID is searched on its own; the field-by-field comparison in
                // the else branch is used only when there is no ID.
                rwRef = FindRow(tblExLoc, this.tblLocality, expr, expr) as ExLocalityTableRow;
            }
            else
            {
                // Search for similar row in database
                string country = EmptyField.ToString(this.rwExLoc.ValCountryCode);
                string cname = EmptyField.ToString(this.rwExLoc.ValCountry);

                CountryTable tblCode = this.dsCode.CountryTable;
                // The country is resolved by code first and by name only when the code gives no
                // match. A hit normalizes both the code and the name on the pending row.
                CountryTableRow rwCode = DataTableRules.FindRowByField(tblCode, tblCode.ColCountryCode, country) as CountryTableRow;
                if (rwCode == null)
                {
                    rwCode = DataTableRules.FindRowByField(tblCode, tblCode.ColCountryName, cname) as CountryTableRow;
                }

                string exprCty = string.Empty;
                if (rwCode != null)
                {
                    // use defaulttext if countryname was changed on translation
                    this.rwExLoc.ValCountryCode = rwCode.ValCountryCode;
                    this.rwExLoc.ValCountry = LangHandler.GetDefaultText(rwCode.ValCountryName);

                    // With a known country the match is on the normalized code; otherwise it is on
                    // the raw country name as typed.
                    exprCty = SearchExpr(tblExLoc.ColCountryCode, this.rwExLoc.ValCountryCode);
                }
                else
                {
                    exprCty = SearchExpr(tblExLoc.ColCountry, cname);
                }

                // Each fragment is placed directly before "AND ", which has no leading space, so
                // SearchExpr and ValueOrNull fragments must end with their own separator. This
                // expression uses the import-side text altitudes.
                string expr =
                    exprCty +
                    "AND " + ValueOrNull(tblExLoc.ColDiv1Name, this.rwExLoc.ValDiv1Name) +
                    "AND " + ValueOrNull(tblExLoc.ColDiv2Name, this.rwExLoc.ValDiv2Name) +
                    "AND " + ValueOrNull(tblExLoc.ColLocality, this.rwExLoc.ValLocality) +
                    "AND " + ValueOrNull(tblExLoc.ColAltitudeFromText, this.rwExLoc.ValAltitudeFromText) +
                    "AND " + ValueOrNull(tblExLoc.ColAltitudeToText, this.rwExLoc.ValAltitudeToText) +
                    "AND " + ValueOrNull(tblExLoc.ColCoordOrigX, this.rwExLoc.ValCoordOrigX) +
                    "AND " + ValueOrNull(tblExLoc.ColCoordOrigY, this.rwExLoc.ValCoordOrigY);

                // For exprX the country is the resolved code, or the raw name when no code row was
                // found, and it is searched in ColCountryCode in either case.
                country = rwCode != null ? Field.ToString(rwCode.ValCountryCode) : cname;

                // Altitude text is kept only when it parses as a whole number, and it is then
                // written in canonical form: " 0850" gives "850", while "850 m" or "850.5" gives
                // an empty string.
                Int32 altValue = 0;
                string altFrom = Int32.TryParse(Field.ToString(this.rwExLoc.ValAltitudeFromText), out altValue) ? altValue.ToString() : string.Empty;
                string altTo = Int32.TryParse(Field.ToString(this.rwExLoc.ValAltitudeToText), out altValue) ? altValue.ToString() : string.Empty;

                // exprX targets the numeric ColAltitudeFrom/To columns and passes dpType for the
                // division and locality names. FindRow gets both this expression and expr.
                string exprX =
                    SearchExpr(tblExLoc.ColCountryCode, country) +
                    "AND " + ValueOrNull(tblExLoc.ColDiv1Name, this.rwExLoc.ValDiv1Name, this.dpType) +
                    "AND " + ValueOrNull(tblExLoc.ColDiv2Name, this.rwExLoc.ValDiv2Name, this.dpType) +
                    "AND " + ValueOrNull(tblExLoc.ColLocality, this.rwExLoc.ValLocality, this.dpType) +
                    "AND " + ValueOrNull(tblExLoc.ColAltitudeFrom, altFrom) +
                    "AND " + ValueOrNull(tblExLoc.ColAltitudeTo, altTo) +
                    "AND " + ValueOrNull(tblExLoc.ColCoordOrigX, this.rwExLoc.ValCoordOrigX) +
                    "AND " + ValueOrNull(tblExLoc.ColCoordOrigY, this.rwExLoc.ValCoordOrigY);

                rwRef = FindRow(tblExLoc, this.tblLocality, expr, exprX) as ExLocalityTableRow;
            }

            if (rwRef != null)
            {
                // Row exists - make update if requested

                // Ensure acc. name is present
                if (!Field.HasValue(rwRef.ValCountry))
                {
                    // A found row that lacks its country name gets the default text of the code
                    // table's name for its ValCountryCode. An unknown code leaves the name empty.
                    CountryTable tblCode = this.dsCode.CountryTable;
                    CountryTableRow rwCode = DataTableRules.FindRowByField(tblCode, tblCode.ColCountryCode, Field.ToString(rwRef.ValCountryCode)) as CountryTableRow;
                    if (rwCode != null)
                    {
                        rwRef.ValCountry = LangHandler.GetDefaultText(rwCode.ValCountryName);
                    }
                }

                // Ensure alt. text is similar to int value
                if (!Field.HasValue(rwRef.ValAltitudeFromText) && Field.HasValue(rwRef.ValAltitudeFrom))
                {
                    // Example: ValAltitudeFrom 1200 with no text gives ValAltitudeFromText "1200",
                    // so the found row holds both forms before UpdateValue is given it.
                    rwRef.ValAltitudeFromText = Field.ToString(rwRef.ValAltitudeFrom);
                }

                if (!Field.HasValue(rwRef.ValAltitudeToText) && Field.HasValue(rwRef.ValAltitudeTo))
                {
                    rwRef.ValAltitudeToText = Field.ToString(rwRef.ValAltitudeTo);
                }

                string error = null;
                if (this.rowAction.Contains("U") && UpdateValue(this.rwExLoc, rwRef, out error))
                {
                    rwRef.ValExUpdKind = ExUpdKindType.Update;
                }

                if (error != null)
                {
                    this.rowError = true;
                    this.parseError.Append("Row " + rowno + " : " + error + Environment.NewLine);
                }

                if (!Field.HasValue(rwRef.ValExSourceRow))
                {
                    rwRef.ValExSourceRow = rowno;
                }

                // The pending locality is dropped, and rwRef, the found row, supplies ValLocID
                // below.
                this.rwExLoc = null;
            }
            else
            {
                // Ok to insert new row
                int pk = rowno * -1;  // negative key value
                // Row 9 gives ValLocID -9.
                this.rwExLoc.ValLocID = pk;
                this.rwExLoc.ValExUpdKind = ExUpdKindType.Add;
                this.rwExLoc.ValExSourceRow = rowno;
                rwRef = this.rwExLoc;
            }

            // Adjust ref
            if (this.rwExObj != null)
            {
                // Both the object and the plot from this source row point at the settled locality,
                // whether it was found or newly keyed. This reaches them only while they are still
                // pending.
                this.rwExObj.ValLocID = rwRef.ValLocID;
            }

            if (this.rwExPlot != null)
            {
                this.rwExPlot.ValLocID = rwRef.ValLocID;
            }
        }

        /// <summary>
        /// Identifies a plot by project code plus plot number and resolves the code to a project ID
        /// for the second expression. It then passes the settled ValPlotID on to the pending
        /// object.
        /// </summary>
        private void PrepPlot(int rowno)
        {
            if (this.rwExPlot == null) { return; }

            string expr = SearchExpr(
                this.rwExPlot.Table.ColProjectCode, this.rwExPlot.ValProjectCode);
            expr += "AND " + SearchExpr(
                this.rwExPlot.Table.ColPlotNo, this.rwExPlot.ValPlotNo);

            ProjectTable tblProject = this.dsCode.ProjectTable;
            ProjectTableRow rwProject = DataTableRules.FindRowByField(tblProject, tblProject.ColProjectCode,
                Field.ToString(this.rwExPlot.ValProjectCode)) as ProjectTableRow;

            // When the project code is not in the code table, exprX uses ValueOrNull on
            // ColProjectID with an empty string in place of an ID condition.
            string exprX = rwProject != null
                ? SearchExpr(this.rwExPlot.Table.ColProjectID, rwProject.ValProjectID)
                : ValueOrNull(this.rwExPlot.Table.ColProjectID, string.Empty);
            exprX += "AND " + ValueOrNull(
                this.rwExPlot.Table.ColPlotNo, Field.ToString(this.rwExPlot.ValPlotNo), this.dpType);

            ExPlotTableRow rwRef = FindRow(this.rwExPlot.Table, this.tblPlot, expr, exprX) as ExPlotTableRow;

            if (rwRef != null)
            {
                // Row exists - make update if requested

                // Ensure proj. code is present
                if (!Field.HasValue(rwRef.ValProjectCode))
                {
                    // A found plot without a project code gets it back from the code table through
                    // its ValProjectID.
                    ProjectTable tblDsEx = this.dsCode.ProjectTable;
                    rwProject = DataTableRules.FindRowByField(tblDsEx, tblDsEx.ColProjectID, Field.ToString(rwRef.ValProjectID)) as ProjectTableRow;
                    if (rwProject != null)
                    {
                        rwRef.ValProjectCode = rwProject.ValProjectCode;
                    }
                }

                string error = null;
                if (this.rowAction.Contains("U") && UpdateValue(this.rwExPlot, rwRef, out error))
                {
                    rwRef.ValExUpdKind = ExUpdKindType.Update;
                }

                if (error != null)
                {
                    this.rowError = true;
                    this.parseError.Append("Row " + rowno + " : " + error + Environment.NewLine);
                }

                if (!Field.HasValue(rwRef.ValExSourceRow))
                {
                    rwRef.ValExSourceRow = rowno;
                }

                this.rwExPlot = null;
            }
            else
            {
                // Ok to insert new row
                int pk = rowno * -1;  // negative key value
                // Row 9 gives ValPlotID -9, the same number as its locality, which lives in a
                // separate table.
                this.rwExPlot.ValPlotID = pk;
                this.rwExPlot.ValExUpdKind = ExUpdKindType.Add;
                this.rwExPlot.ValExSourceRow = rowno;
                rwRef = this.rwExPlot;
            }

            // Adjust ref
            if (this.rwExObj != null)
            {
                // The object takes the plot's key whether the plot was found or newly keyed.
                this.rwExObj.ValPlotID = rwRef.ValPlotID;
            }
        }

        /// <summary>
        /// Loads an optional image for the collection location, then looks up an existing place
        /// within the current user's collection by ValPlaceID or, failing that, by
        /// ValPlaceCodeTree. A match is updated or dropped; otherwise the row is added under that
        /// collection.
        /// </summary>
        private void PrepCollLocation(int rowno)
        {
            if (this.rwExCollLoc == null) { return; }

            var tblExCollLoc = this.rwExCollLoc.Table;
            ExCollLocationTableRow rwRef = null;
            // The collection ID comes from the user credentials and scopes every lookup here and
            // each new row.
            var collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            if (Field.HasValue(EmptyField.ToString(rwExCollLoc.ValImageFile)))
            {
                try
                {
                    string fileName = Field.ToString(rwExCollLoc.ValImageFile);
                    using (Image img = Image.FromFile(fileName))
                    {
                        // Images over 3 megapixels are downsized before they are stored. For
                        // example, 4000 x 3000 is 12.0 and is resized, while 1600 x 1200 is 1.92
                        // and is stored as loaded.
                        float maxMPixels = 3.0f;
                        float iMPixels = ((float)img.Width * (float)img.Height) / 1000000.0f;
                        // The original format name is kept so the full image is encoded again in
                        // the same format; thumbnails are always encoded as "jpg".
                        string imgFormat = ImageHandler.GetImageType(img.RawFormat);

                        if (iMPixels > maxMPixels)
                        {
                            using (Image copyOfImg = ImageHandler.ResizeImage(img, maxMPixels, imgFormat))
                            {
                                // ExifRotate is applied to the image that is actually stored, here
                                // the resized copy, before both the full bytes and the thumbnail
                                // are taken from it.
                                ImageHandler.ExifRotate(copyOfImg);
                                rwExCollLoc.ValImageFull = ImageHandler.ImageToByteArray(copyOfImg, imgFormat);
                                using (Image thumb = ImageHandler.CreateThumbnail(copyOfImg))
                                {
                                    rwExCollLoc.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "jpg");
                                }
                            }
                        }
                        else
                        {
                            ImageHandler.ExifRotate(img);
                            rwExCollLoc.ValImageFull = ImageHandler.ImageToByteArray(img, imgFormat);
                            using (Image thumb = ImageHandler.CreateThumbnail(img))
                            {
                                rwExCollLoc.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "jpg");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Unlike PrepTaxonDoc, an image error without "X" flags the row but does not
                    // return, so the place lookup and keying still run without image data.
                    var error = "Row " + rowno + " : " + "Image - " + ex.GetType().Name + ": " + ex.Message + Environment.NewLine;
                    if (this.rowAction.Contains("X"))
                    {
                        this.rwExCollLoc = null;
                        this.parseInfo.Append(error);
                        return;
                    }

                    this.rowError = true;
                    this.parseError.Append(error);
                }
            }
            else if (EmptyField.HasMark(this.rwExCollLoc.ValImageFile))
            {
                // An empty file field that carries the EmptyField mark clears both stored images;
                // an empty field without the mark leaves them untouched.
                rwExCollLoc.ValImageFull = Convert.DBNull;
                rwExCollLoc.ValImageThumb = Convert.DBNull;
            }

            // ValPlaceID takes precedence over ValPlaceCodeTree. With neither set no lookup
            // happens and the row is keyed as new.
            if (Field.HasValue(this.rwExCollLoc.ValPlaceID))
            {
                // Search on key if value was set
                string expr = SearchExpr(rwExCollLoc.Table.ColPlaceID, this.rwExCollLoc.ValPlaceID) +
                    "AND " + SearchExpr(tblExCollLoc.ColCollID, collID);
                rwRef = FindRow(tblExCollLoc, this.tblCollLocation, expr, expr) as ExCollLocationTableRow;
            }
            else if (Field.HasValue(EmptyField.ToString(rwExCollLoc.ValPlaceCodeTree)))
            {
                // Search on key if value was set
                string expr = SearchExpr(rwExCollLoc.Table.ColPlaceCodeTree, this.rwExCollLoc.ValPlaceCodeTree) +
                    "AND " + SearchExpr(tblExCollLoc.ColCollID, collID);
                // exprX differs from expr only by passing dpType for the code tree comparison.
                string exprX = SearchExpr(rwExCollLoc.Table.ColPlaceCodeTree, this.rwExCollLoc.ValPlaceCodeTree, this.dpType) +
                    "AND " + SearchExpr(tblExCollLoc.ColCollID, collID);
                rwRef = FindRow(tblExCollLoc, this.tblCollLocation, expr, exprX) as ExCollLocationTableRow;
            }

            if (rwRef != null)
            {
                // Row exists - make update if requested
                string error = null;
                if (this.rowAction.Contains("U") && UpdateValue(this.rwExCollLoc, rwRef, out error))
                {
                    rwRef.ValExUpdKind = ExUpdKindType.Update;
                }

                if (error != null)
                {
                    this.rowError = true;
                    this.parseError.Append("Row " + rowno + " : " + error + Environment.NewLine);
                }

                if (!Field.HasValue(rwRef.ValExSourceRow))
                {
                    rwRef.ValExSourceRow = rowno;
                }

                this.rwExCollLoc = null;
                return;
            }

            // Ok to insert new row
            int pk = rowno * -1;  // negative key value
            // Row 6 gives ValPlaceID -6. The collection ID is set only on new rows, so found rows
            // keep their own.
            this.rwExCollLoc.ValPlaceID = pk;
            this.rwExCollLoc.ValCollID = collID;
            this.rwExCollLoc.ValExUpdKind = ExUpdKindType.Add;
            this.rwExCollLoc.ValExSourceRow = rowno;
            rwRef = this.rwExCollLoc;
        }

        /// <summary>
        /// Finds an existing collection object by ValObjectID or by accession number (and year),
        /// and merges project codes when asked. It tags the related taxon name and group rows with
        /// the source row, then writes the settled ValObjectID into every pending child row.
        /// </summary>
        private void PrepCollObject(int rowno)
        {
            if (this.rwExObj == null) { return; }

            var tblExObj = this.rwExObj.Table;
            ExCollObjectTableRow rwRef = null; // Save returned reference, can be different or adjusted by update
            var collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            if (Field.HasValue(this.rwExObj.ValObjectID))
            {
                // Search on key if value was set
                var expr = SearchExpr(tblExObj.ColObjectID, this.rwExObj.ValObjectID);
                rwRef = FindRow(tblExObj, this.tblCollObject, expr, expr) as ExCollObjectTableRow;
            }
            else if (Field.HasValue(this.rwExObj.ValAccNo))
            {
                // Search on AccNo if ObjectID isn't set
                var year = EmptyField.ToString(this.rwExObj.ValAccYear);
                // The accession search is scoped to the current collection, and the year is added
                // only when one is given.
                var expr = SearchExpr(tblExObj.ColAccNo, this.rwExObj.ValAccNo);

                if (Field.HasValue(year))
                {
                    expr = expr + "AND " + ValueOrNull(tblExObj.ColAccYear, year);
                }

                expr = expr + "AND " + SearchExpr(tblExObj.ColCollID, collID);

                var exprX = SearchExpr(tblExObj.ColAccNo, this.rwExObj.ValAccNo);

                if (Field.HasValue(year))
                {
                    exprX = exprX + "AND " + ValueOrNull(tblExObj.ColAccYear, year, this.dpType);
                }
                    
                exprX = exprX + "AND " + SearchExpr(tblExObj.ColCollID, collID);

                // When useAccYear is set an accession number alone is not enough: the row is
                // flagged and no lookup is made, so rwRef stays null and the object is keyed as
                // new below.
                if (!Field.HasValue(year) && useAccYear)
                {
                    this.rowError = true;
                    this.parseError.Append("Row " + rowno + " : Missing Acc.year" + Environment.NewLine);
                }
                else
                {
                    rwRef = FindRow(tblExObj, this.tblCollObject, expr, exprX) as ExCollObjectTableRow;
                }
            }

            if (rwRef != null)
            {
                // Row exits - make update if requested
                if (Field.HasValue(this.rwExObj.ValProjectCode))
                {
                    var projs = Field.ToString(this.rwExObj.ValProjectCode);
                    // A project value starting with "*|" or "* |" asks to add projects to those
                    // already on the found row; any other value goes to UpdateValue unchanged.
                    if (projs.StartsWith("*|") || projs.StartsWith("* |"))
                    {
                        // Every "*|" and "* |" is stripped, and the remaining codes are placed
                        // after the existing ones. Those come from ValProjectCode or, failing
                        // that, from the comma-separated ValProjectID list mapped through the
                        // project code table.
                        projs = projs.Replace("*|", string.Empty).Replace("* |", string.Empty);
                        if (Field.HasValue(rwRef.ValProjectCode))
                        {
                            projs = Field.ToString(rwRef.ValProjectCode) + " | " + projs;
                        }
                        else if (Field.HasValue(rwRef.ValProjectID))
                        {
                            var tblProject = this.dsCode.ProjectTable;
                            var str = Field.ToString(rwRef.ValProjectID);
                            char[] chArray = new char[] { ',' };
                            // Example: ValProjectID "3,5" gives the codes of projects 3 and 5
                            // joined by " | "; IDs that are missing from the table are skipped.
                            var strArray = str.Split(chArray, StringSplitOptions.RemoveEmptyEntries);

                            var strProjs = string.Empty;
                            var rwProject = (ProjectTableRow)null;
                            foreach (string item in strArray)
                            {
                                string key = item.ToString();
                                rwProject = tblProject.FindByProjectID(Convert.ToInt32(key));
                                if (rwProject != null)
                                {
                                    if (strProjs.Length > 0) { strProjs += " | "; }
                                    strProjs += Field.ToString(rwProject.ValProjectCode);
                                }
                            }

                            projs = strProjs + " | " + projs;
                        }

                        // Remove duplicates
                        var obtainedProjs = new List<string>();
                        // Splitting on '|' and trimming makes spacing irrelevant. Existing "A | B"
                        // and import "*|B|C" give "A | B | B|C", which becomes A, B, C and is
                        // joined again as "A | B | C", keeping the order of first occurrence.
                        var srs = projs.Split(new Char [] {'|'}, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var item in srs)
                        {
                            var trimStr = item.Trim();
                            if (!obtainedProjs.Contains(trimStr))
                            {
                                obtainedProjs.Add(trimStr);
                            }
                        }

                        projs = string.Empty;
                        foreach (var item in obtainedProjs)
                        {
                            if (projs.Length > 0) { projs += " | "; }
                            projs += item;
                        }

                        // The merged list replaces the import value before UpdateValue is called.
                        this.rwExObj.ValProjectCode = projs;
                    }
                }

                ExTaxonNameTableRow rwRefTax = null;
                // For a found object, its taxon's name row with ValNameStatus 0 is looked up, then
                // that name's taxon group. Each of the two gets this source row number if it has
                // none.
                if (Field.HasValue(rwRef.ValTaxonID))
                {
                    var tblExTax = ((ExJobDataSet)this.rwExObj.Table.DataSet).ExTaxonNameTable;

                    string expr = SearchExpr(tblExTax.ColTaxonID, rwRef.ValTaxonID) +
                        "AND " + SearchExpr(tblExTax.ColNameStatus, 0);

                    rwRefTax = FindRow(tblExTax, this.tblTaxonName, expr, expr) as ExTaxonNameTableRow;
                    if (rwRefTax != null)
                    {
                        if (!Field.HasValue(rwRefTax.ValExSourceRow))
                        {
                            rwRefTax.ValExSourceRow = rowno;
                        }
                    }
                }

                if (rwRefTax != null)
                {
                    var tblExGroup = ((ExJobDataSet)this.rwExObj.Table.DataSet).ExTaxGroupTable;

                    var expr = SearchExpr(tblExGroup.ColGroupID, rwRefTax.ValGroupID);
                    var rwRefGroup = FindRow(tblExGroup, this.tblTaxGroup, expr, expr) as ExTaxGroupTableRow;
                    if (rwRefGroup != null)
                    {
                        if (!Field.HasValue(rwRefGroup.ValExSourceRow))
                        {
                            rwRefGroup.ValExSourceRow = rowno;
                        }
                    }
                }

                string error = null;
                // The found object is updated only with "U", while the taxon and group rows above
                // are tagged either way.
                if (this.rowAction.Contains("U") && UpdateValue(this.rwExObj, rwRef, out error))
                {
                    rwRef.ValExUpdKind = ExUpdKindType.Update;
                }

                if (error != null)
                {
                    this.rowError = true;
                    this.parseError.Append("Row " + rowno + " : " + error + Environment.NewLine);
                }

                if (!Field.HasValue(rwRef.ValExSourceRow))
                {
                    rwRef.ValExSourceRow = rowno;
                }

                this.rwExObj = null; // Row already exists
            }
            else
            {
                // Ok to insert new row
                var pk = rowno * -100;  // negative key value
                // Objects use rowno * -100, e.g. row 12 gives -1200.
                this.rwExObj.ValObjectID = pk;
                this.rwExObj.ValCollID = collID;
                this.rwExObj.ValExUpdKind = ExUpdKindType.Add;
                this.rwExObj.ValExSourceRow = rowno;
                rwRef = this.rwExObj;
            }

            // Adjust ref
            if (this.rwExImage != null)
            {
                // The image also takes ValTaxonID from rwRef, which for a found object is the
                // value held by the existing row after the update step.
                this.rwExImage.ValObjectID = rwRef.ValObjectID;
                this.rwExImage.ValTaxonID = rwRef.ValTaxonID;
            }

            if (this.rwExObjParentage != null)
            {
                this.rwExObjParentage.ValObjectID = rwRef.ValObjectID;
            }

            if (this.rwExObjDoc != null)
            {
                this.rwExObjDoc.ValObjectID = rwRef.ValObjectID;
            }

            if (this.rwExCollObjectWebLink != null)
            {
                this.rwExCollObjectWebLink.ValObjectID = rwRef.ValObjectID;
            }

            if (this.rwExObjExtRelation != null)
            {
                this.rwExObjExtRelation.ValObjectID = rwRef.ValObjectID;
            }

            // Every pending item and object attribute row of this source row is pointed at the
            // object. PrepCollItem relies on this ValObjectID to find existing items.
            foreach (var key in rwExItems.Keys)
            {
                var itemRef = rwExItems[key] as ExCollItemTableRow;
                itemRef.ValObjectID = rwRef.ValObjectID;
            }

            foreach (var key in rwExObjAttr.Keys)
            {
                var attrRef = rwExObjAttr[key] as ExCollObjectAttrTableRow;
                attrRef.ValObjectID = rwRef.ValObjectID;
            }
        }

        /// <summary>
        /// Handles each pending item of the source row. An item is looked up only when it has both
        /// an object ID and an item number, and only among rows whose ValIsCurrent is not 0.
        /// </summary>
        private void PrepCollItem(int rowno)
        {
            if (this.rwExItems.Count <= 0) { return; }

            foreach (var key in this.rwExItems.Keys)
            {
                var rwExItem = rwExItems[key] as ExCollItemTableRow;

                // A new item is keyed as rowno * -10000 - key, e.g. row 12 with dictionary key 3
                // gives -120003, so the items of one row get distinct keys.
                ExCollItemTableRow rwRef = null;
                var tblExItem = rwExItem.Table;
                if (Field.HasValue(rwExItem.ValObjectID) && Field.HasValue(rwExItem.ValItemNo))
                {
                    var expr = SearchExpr(tblExItem.ColObjectID, rwExItem.ValObjectID) +
                           "AND " + SearchExpr(tblExItem.ColItemNo, rwExItem.ValItemNo) +
                           "AND " + SearchExpr(tblExItem.ColIsCurrent, "<>", "0");

                    rwRef = FindRow(tblExItem, this.tblCollItem, expr, expr) as ExCollItemTableRow;
                }

                if (rwRef != null)
                {
                    // Row exits - copy all current data to be used with child row
                    if (!Field.HasValue(rwRef.ValExSourceRow))
                    {
                        // The existing item keeps the first source row that referenced it.
                        rwRef.ValExSourceRow = rowno;
                    }

                    string error = null;
                    // Without "U" an existing item is left as stored and is still reused below.
                    if (this.rowAction.Contains("U") && UpdateValue(rwExItem, rwRef, out error))
                    {
                        rwRef.ValExUpdKind = ExUpdKindType.Update;
                    }

                    if (error != null)
                    {
                        this.rowError = true;
                        this.parseError.Append("Row " + rowno + " : " + error + Environment.NewLine);
                    }

                    // Copy raw row to make possible attaching child row to existing row
                    rwExItem.ItemArray = rwRef.ItemArray;

                    // The pending item now carries every column of the found row, its ValItemID
                    // included. Image, document, web link and relation rows take that ItemID only
                    // if they have none yet, so with several items the first matched one wins.
                    if (this.rwExImage != null && !Field.HasValue(this.rwExImage.ValItemID))
                    {
                        this.rwExImage.ValItemID = rwRef.ValItemID;
                    }

                    if (this.rwExObjDoc != null && !Field.HasValue(this.rwExObjDoc.ValItemID))
                    {
                        this.rwExObjDoc.ValItemID = rwRef.ValItemID;
                    }

                    if (this.rwExCollObjectWebLink != null && !Field.HasValue(this.rwExCollObjectWebLink.ValItemID))
                    {
                        this.rwExCollObjectWebLink.ValItemID = rwRef.ValItemID;
                    }

                    if (this.rwExObjExtRelation != null && !Field.HasValue(this.rwExObjExtRelation.ValItemID))
                    {
                        this.rwExObjExtRelation.ValItemID = rwRef.ValItemID;
                    }
                }
                else
                {
                    // Ok to insert new row
                    rwExItem.ValItemID = rowno * -10000 - key; // negative key value
                    rwExItem.ValExUpdKind = ExUpdKindType.Add;
                    rwExItem.ValExSourceRow = rowno;
                    rwRef = rwExItem;  // Save return value
                }

                // Item attributes are pointed at the item of each pass, so with several items they
                // end up holding the ItemID of the last one enumerated.
                foreach (var idKey in this.rwExItemAttr.Keys)
                {
                    var attrRef = rwExItemAttr[idKey] as ExCollItemAttrTableRow;
                    attrRef.ValItemID = rwRef.ValItemID;
                }
            }
        }
    }
}
