/*
 * Prepares each staged import row for one entity (observation, external contact, individual, team,
 * stock locality, stock item) and converts raw cell text into typed column values. Each Prep
 * method reads its pending row field, looks for an existing row by ID or by a natural key through
 * FindRow, and then does one of two things. It either merges the staged values into the row it
 * found and clears the pending field, or it marks the staged row as an addition with a temporary
 * negative ID taken from the line number. Problems are written to parseError with rowError set,
 * except image failures on lines whose action contains "X". AddValue and AddAttrValue place cell
 * text into new DataRows through Transform, which handles null and empty marks and then picks a
 * type-specific conversion. PrepStockLocality copies its LocID into the pending stock item, so it
 * must run before PrepStockItem for the item to get the link.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using LumenWorks.Framework.IO.Csv;
using System.Drawing;

namespace Pellavo.Data.Import.Core
{
    public partial class FileParser : IDisposable
    {
        /// <summary>
        /// Loads the image named in the staged observation, if any, and stores full and thumbnail
        /// bytes. It then either merges the observation into an existing row found by ObsID or
        /// turns it into a new row.
        /// </summary>
        private void PrepCollObs(int rowno)
        {
            // Nothing was staged for this entity on the current line, so there is no image or
            // lookup work.
            if (rwExCollObs == null)
            {
                return;
            }

            ExCollObsTable tb = rwExCollObs.Table;
            ExCollObsTableRow rw = null;

            // Image work runs only when the image column holds a real value, not the empty mark;
            // the file name is read from that column.
            if (EmptyField.ToString(rwExCollObs.ValImageFile).HasValue())
            {
                try
                {
                    string imgName = Field.ToString(rwExCollObs.ValImageFile);
                    using (Image img = Image.FromFile(imgName))
                    {
                        // Images above 3 megapixels are scaled down first. For example, 4000 x
                        // 3000 pixels gives 12.0, which is over the limit, while 1600 x 1200 gives
                        // 1.92 and is kept as is.
                        float limit = 3.0f; // Megapixels
                        float mber = img.Width * img.Height / 1000000f; // Megapixels
                        // The full-size bytes keep the source format detected from RawFormat,
                        // while the thumbnail is always written as jpg.
                        string imgType = ImageHandler.GetImageType(img.RawFormat);

                        if (mber > limit)
                        {
                            // EXIF rotation is applied to the resized copy, so the stored full
                            // image and the thumbnail made from it share the same orientation.
                            using (Image imgResized = ImageHandler.ResizeImage(img, limit, imgType))
                            {
                                ImageHandler.ExifRotate(imgResized);
                                rwExCollObs.ValImageFull = ImageHandler.ImageToByteArray(imgResized, imgType);
                                using (Image thumb = ImageHandler.CreateThumbnail(imgResized))
                                    rwExCollObs.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "jpg");
                            }
                        }
                        else
                        {
                            ImageHandler.ExifRotate(img);
                            rwExCollObs.ValImageFull = ImageHandler.ImageToByteArray(img, imgType);
                            using (Image thumb = ImageHandler.CreateThumbnail(img))
                                rwExCollObs.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "jpg");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message carries the line number and the exception type and text, for
                    // example "Row 7 : Image - FileNotFoundException: ...".
                    string exMsg = "Row " + rowno + " : Image - " + ex.GetType().Name + ": " + ex.Message + Environment.NewLine;
                    // When the row action contains "X", the whole staged observation is dropped
                    // for this line. The message goes to parseInfo instead of parseError, and the
                    // early return skips matching.
                    if (rowAction.Contains("X"))
                    {
                        rwExCollObs = null;
                        parseInfo.Append(exMsg);
                        return;
                    }

                    // Without "X" the line is flagged as failed, but matching continues with the
                    // image columns left unfilled.
                    rowError = true;
                    parseError.Append(exMsg);
                }
            }
            else if (EmptyField.HasMark(rwExCollObs.ValImageFile))
            {
                // An explicit empty mark in the image column clears both stored images rather than
                // leaving the old ones.
                rwExCollObs.ValImageFull = Convert.DBNull;
                rwExCollObs.ValImageThumb = Convert.DBNull;
            }

            // Bestäm observation vart raden ska placeras
            if (rwExCollObs.ValObsID.HasValue())
            {
                // The first expression limits the search to the current job, and the second
                // matches on ObsID alone. Both are given to FindRow, which picks the row.
                var noneMatchingRow = SearchExpr(tb.ColObsID, rwExCollObs.ValObsID) + "AND " + SearchExpr(tb.ColJobID, jobID);
                var matchingRow = SearchExpr(tb.ColObsID, rwExCollObs.ValObsID);
                rw = FindRow(tb, tblCollObs, noneMatchingRow, matchingRow) as ExCollObsTableRow;
            }

            // An existing observation was found. The staged row is used only as a source of values
            // and is not added itself.
            if (rw != null)
            {
                string errmsg = null;
                // Values are copied only when the row action contains "U". The row is marked as
                // updated only when UpdateValue reports that at least one non-empty staged value
                // differed.
                if (rowAction.Contains("U"))
                {
                    if (UpdateValue(rwExCollObs, rw, out errmsg))
                    {
                        rw.ValExUpdKind = ExUpdKindType.Update;
                    }
                }
                // A merge failure flags the line and is logged with its line number; the row that
                // was found is still kept.
                if (errmsg != null)
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + errmsg + Environment.NewLine);
                }
                // The first source line that touched a row is kept when several lines resolve to
                // the same existing row.
                if (!rw.ValExSourceRow.HasValue())
                {
                    rw.ValExSourceRow = rowno;
                }
                // Clearing the pending field means the found row stands in for this line.
                rwExCollObs = null;
            }
            else
            {
                int collObsID = rowno * -1;
                rwExCollObs.ValObsID = collObsID;
                rwExCollObs.ValExUpdKind = ExUpdKindType.Add;
                rwExCollObs.ValExSourceRow = rowno;
                rw = rwExCollObs;
            }
        }

        /// <summary>
        /// Resolves the staged external contact, first by ContactID and otherwise by ContactCode,
        /// then updates the match or marks the staged row as new in the same way as observations.
        /// </summary>
        private void PrepExtContact(int rowno)
        {
            if (rwExExtContact == null)
            {
                return;
            }

            ExExtContactTableRow rw = null;
            if (rwExExtContact.ValContactID.HasValue())
            {
                string matchingRow = SearchExpr(rwExExtContact.Table.ColContactID, rwExExtContact.ValContactID);
                // A lookup by ID uses one exact expression for both FindRow arguments.
                rw = FindRow(rwExExtContact.Table, tblExtContact, matchingRow, matchingRow) as ExExtContactTableRow;
            }
            else if (rwExExtContact.ValContactCode.HasValue())
            {
                string matchingRow = SearchExpr(rwExExtContact.Table.ColContactCode, rwExExtContact.ValContactCode);
                // A lookup by code gives FindRow a plain expression and a second one built with
                // dpType.
                string noneMatchingRow = SearchExpr(rwExExtContact.Table.ColContactCode, rwExExtContact.ValContactCode, dpType);
                rw = FindRow(rwExExtContact.Table, tblExtContact, matchingRow, noneMatchingRow) as ExExtContactTableRow;
            }

            if (rw != null)
            {
                string errmsg = null;
                if (rowAction.Contains("U"))
                {
                    if (UpdateValue(rwExExtContact, rw, out errmsg))
                    {
                        rw.ValExUpdKind = ExUpdKindType.Update;
                    }
                }
                if (errmsg != null)
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + errmsg + Environment.NewLine);
                }
                if (!rw.ValExSourceRow.HasValue())
                {
                    rw.ValExSourceRow = rowno;
                }
                rwExExtContact = null;
            }
            else
            {
                int contactID = rowno * -1;
                rwExExtContact.ValContactID = contactID;
                rwExExtContact.ValExUpdKind = ExUpdKindType.Add;
                rwExExtContact.ValExSourceRow = rowno;
                rw = rwExExtContact;
            }
        }

        /// <summary>
        /// Resolves the staged individual by IndID, or failing that by AbbrevName, and then merges
        /// or adds it with the same update, error and source-line handling as the other Prep
        /// methods.
        /// </summary>
        private void PrepIndividual(int rowno)
        {
            if (rwExIndividual == null)
            {
                return;
            }

            ExIndividualTableRow rw = null;
            if (rwExIndividual.ValIndID.HasValue())
            {
                string matchingRow = SearchExpr(rwExIndividual.Table.ColIndID, rwExIndividual.ValIndID);
                rw = FindRow(rwExIndividual.Table, tblIndividual, matchingRow, matchingRow) as ExIndividualTableRow;
            }
            else if (rwExIndividual.ValAbbrevName.HasValue())
            {
                string matchingRow = SearchExpr(rwExIndividual.Table.ColAbbrevName, rwExIndividual.ValAbbrevName);
                // The dpType variant of the abbreviated-name expression is passed as FindRow's
                // second search expression.
                string noneMatchingRow = SearchExpr(rwExIndividual.Table.ColAbbrevName, rwExIndividual.ValAbbrevName, dpType);
                rw = FindRow(rwExIndividual.Table, tblIndividual, matchingRow, noneMatchingRow) as ExIndividualTableRow;
            }

            if (rw != null)
            {
                string errmsg = null;
                if (rowAction.Contains("U"))
                {
                    if (UpdateValue(rwExIndividual, rw, out errmsg))
                    {
                        rw.ValExUpdKind = ExUpdKindType.Update;
                    }
                }
                if (errmsg != null)
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + errmsg + Environment.NewLine);
                }
                if (!rw.ValExSourceRow.HasValue())
                {
                    rw.ValExSourceRow = rowno;
                }
                rwExIndividual = null;
            }
            else
            {
                int indID = rowno * -1;
                rwExIndividual.ValIndID = indID;
                rwExIndividual.ValExUpdKind = ExUpdKindType.Add;
                rwExIndividual.ValExSourceRow = rowno;
                rw = rwExIndividual;
            }
        }

        /// <summary>
        /// Resolves the staged team by TeamID, or failing that by Abbrev, and then merges or adds
        /// it like the other entities.
        /// </summary>
        private void PrepTeam(int rowno)
        {
            if (rwExTeam == null)
            {
                return;
            }

            ExTeamTableRow rw = null;
            if (rwExTeam.ValTeamID.HasValue())
            {
                string matchingRow = SearchExpr(rwExTeam.Table.ColTeamID, rwExTeam.ValTeamID);
                rw = FindRow(rwExTeam.Table, tblTeam, matchingRow, matchingRow) as ExTeamTableRow;
            }
            else if (rwExTeam.ValAbbrev.HasValue())
            {
                string matchingRow = SearchExpr(rwExTeam.Table.ColAbbrev, rwExTeam.ValAbbrev);
                // As for contacts and individuals, the abbreviation is searched both plainly and
                // through the dpType variant.
                string noneMatchingRow = SearchExpr(rwExTeam.Table.ColAbbrev, rwExTeam.ValAbbrev, dpType);
                rw = FindRow(rwExTeam.Table, tblTeam, matchingRow, noneMatchingRow) as ExTeamTableRow;
            }

            if (rw != null)
            {
                string errmsg = null;
                if (rowAction.Contains("U"))
                {
                    if (UpdateValue(rwExTeam, rw, out errmsg))
                    {
                        rw.ValExUpdKind = ExUpdKindType.Update;
                    }
                }
                if (errmsg != null)
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + errmsg + Environment.NewLine);
                }
                if (!rw.ValExSourceRow.HasValue())
                {
                    rw.ValExSourceRow = rowno;
                }
                rwExTeam = null;
            }
            else
            {
                int teamID = rowno * -1;
                rwExTeam.ValTeamID = teamID;
                rwExTeam.ValExUpdKind = ExUpdKindType.Add;
                rwExTeam.ValExSourceRow = rowno;
                rw = rwExTeam;
            }
        }

        /// <summary>
        /// Placeholder for an empty default-language slot in a multi-language edit value.
        /// UpdateValue and MultiLingual put it into slot 0 when that slot would otherwise be empty,
        /// and UpdateValue treats it as empty again when merging.
        /// </summary>
        private const string blank = "?";

        /// <summary>
        /// Resolves the staged stock locality by LocID or by a composite key of country, divisions,
        /// locality name, altitudes and original coordinates. It then hands the resulting LocID to
        /// the pending stock item.
        /// </summary>
        private void PrepStockLocality(int rowno)
        {
            if (rwExStockLocality == null)
            {
                return;
            }

            ExStockLocalityTable tb = rwExStockLocality.Table;
            ExStockLocalityTableRow rw = null;

            if (rwExStockLocality.ValLocID.HasValue())
            {
                // Om ValLocID finns, använd denna först
                string matchingRow = SearchExpr(tb.ColLocID, rwExStockLocality.ValLocID);
                // A supplied LocID is used on its own and no other columns are compared.
                rw = FindRow(tb, tblStockLocality, matchingRow, matchingRow) as ExStockLocalityTableRow;
            }
            else
            {
                // Hämta landkod om det gäller importerade rader.
                var cntryCode = EmptyField.ToString(rwExStockLocality.ValCountryCode);
                var cntryName = EmptyField.ToString(rwExStockLocality.ValCountry);
                // Sök först efter countrycode, om det inte finns söks country.
                var cntryTbl = dsCode.CountryTable;
                // The country is looked up by code first and by name only if the code finds
                // nothing.
                var cntryRow = DataTableRules.FindRowByField(cntryTbl, cntryTbl.ColCountryCode, cntryCode) as CountryTableRow;

                if (cntryRow == null)
                {
                    cntryRow = DataTableRules.FindRowByField(cntryTbl, cntryTbl.ColCountryName, cntryName) as CountryTableRow;
                }

                var cntrySel = string.Empty;
                if (cntryRow != null)
                {
                    // A resolved country rewrites the staged code and default-language name, so
                    // stored values are always the code table's spelling.
                    rwExStockLocality.ValCountryCode = cntryRow.ValCountryCode;
                    rwExStockLocality.ValCountry = LangHandler.GetDefaultText(cntryRow.ValCountryName);
                    cntrySel = SearchExpr(tb.ColCountryCode, rwExStockLocality.ValCountryCode);
                }
                else
                {
                    // An unresolved country is matched by the raw name text in the Country column.
                    cntrySel = SearchExpr(tb.ColCountry, cntryName);
                }

                // This expression compares the altitude text columns exactly as typed, while the
                // second expression compares the numeric altitude columns.
                var matchingRow = cntrySel + "AND " +
                                    ValueOrNull(tb.ColDiv1Name, rwExStockLocality.ValDiv1Name) + "AND " +
                                    ValueOrNull(tb.ColDiv2Name, rwExStockLocality.ValDiv2Name) + "AND " +
                                    ValueOrNull(tb.ColLocality, rwExStockLocality.ValLocality) + "AND " +
                                    ValueOrNull(tb.ColAltitudeFromText, rwExStockLocality.ValAltitudeFromText) + "AND " +
                                    ValueOrNull(tb.ColAltitudeToText, rwExStockLocality.ValAltitudeToText) + "AND " +
                                    ValueOrNull(tb.ColCoordOrigX, rwExStockLocality.ValCoordOrigX) + "AND " +
                                    ValueOrNull(tb.ColCoordOrigY, rwExStockLocality.ValCoordOrigY);

                // The second expression compares the CountryCode column with the resolved code, or
                // with the raw country name when no country row matched.
                cntryCode = cntryRow != null ? Field.ToString(cntryRow.ValCountryCode) : cntryName;
                int num = 0;
                // Altitudes are reduced to plain integers where possible. "1200" stays "1200",
                // while text that int.TryParse rejects, such as "ca 1200", becomes an empty
                // string.
                var altFrom = int.TryParse(Field.ToString(rwExStockLocality.ValAltitudeFromText), out num) ? num.ToString() : string.Empty;
                var altTo = int.TryParse(Field.ToString(rwExStockLocality.ValAltitudeToText), out num) ? num.ToString() : string.Empty;

                var noneMatchingRow = SearchExpr(tb.ColCountryCode, cntryCode) + "AND " +
                                        ValueOrNull(tb.ColDiv1Name, rwExStockLocality.ValDiv1Name, dpType) + "AND " +
                                        ValueOrNull(tb.ColDiv2Name, rwExStockLocality.ValDiv2Name, dpType) + "AND " +
                                        ValueOrNull(tb.ColLocality, rwExStockLocality.ValLocality, dpType) + "AND " +
                                        ValueOrNull(tb.ColAltitudeFrom, altFrom) + "AND " +
                                        ValueOrNull(tb.ColAltitudeTo, altTo) + "AND " +
                                        ValueOrNull(tb.ColCoordOrigX, rwExStockLocality.ValCoordOrigX) + "AND " +
                                        ValueOrNull(tb.ColCoordOrigY, rwExStockLocality.ValCoordOrigY);

                // FindRow gets the text-based expression first and the numeric, dpType-based one
                // second.
                rw = FindRow(tb, tblStockLocality, matchingRow, noneMatchingRow) as ExStockLocalityTableRow;
            }

            if (rw != null)
            {
                // Fyll i Value för importerade rader, nödvändigt för att kunna göra matchningar
                if (!rw.ValCountry.HasValue())
                {
                    // Hämta landnamn
                    var cntryTbl = dsCode.CountryTable;
                    // Rows that came from storage can lack the country name and altitude text
                    // columns; filling them lets later lines match against these columns with the
                    // text expression.
                    var cntryRow = DataTableRules.FindRowByField(cntryTbl, cntryTbl.ColCountryCode, Field.ToString(rw.ValCountryCode)) as CountryTableRow;
                    if (cntryRow != null)
                        rw.ValCountry = LangHandler.GetDefaultText(cntryRow.ValCountryName);
                }

                if (!rw.ValAltitudeFromText.HasValue() && rw.ValAltitudeFrom.HasValue())
                {
                    // The numeric altitude is copied into the text column only when the text is
                    // empty, so text already on the row is kept.
                    rw.ValAltitudeFromText = Field.ToString(rw.ValAltitudeFrom);
                }

                if (!rw.ValAltitudeToText.HasValue() && rw.ValAltitudeTo.HasValue())
                {
                    rw.ValAltitudeToText = Field.ToString(rw.ValAltitudeTo);
                }

                string errmsg = null;
                if (rowAction.Contains("U"))
                {
                    if (UpdateValue(rwExStockLocality, rw, out errmsg))
                    {
                        rw.ValExUpdKind = ExUpdKindType.Update;
                    }
                }
                if (errmsg != null)
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + errmsg + Environment.NewLine);
                }
                if (!rw.ValExSourceRow.HasValue())
                {
                    rw.ValExSourceRow = rowno;
                }
                rwExStockLocality = null;
            }
            else
            {
                int locID = rowno * -1;
                rwExStockLocality.ValLocID = locID;
                rwExStockLocality.ValExUpdKind = ExUpdKindType.Add;
                rwExStockLocality.ValExSourceRow = rowno;
                rw = rwExStockLocality;
            }

            // The stock item on the same line receives either the found LocID or the temporary
            // negative one, so new items can point to a locality that is new too.
            if (rwExStockItem != null)
            {
                // Föra över referens om localitet
                rwExStockItem.ValLocID = rw.ValLocID;
            }
        }

        /// <summary>
        /// Resolves the staged stock item, first by StockID and otherwise by StockNo within the
        /// store named by StoreCode, then merges or adds it like the other entities.
        /// </summary>
        private void PrepStockItem(int rowno)
        {
            if (rwExStockItem == null)
            {
                return;
            }

            ExStockItemTable tb = rwExStockItem.Table;
            ExStockItemTableRow rw = null;
            if (rwExStockItem.ValStockID.HasValue())
            {
                string matchingRow = SearchExpr(tb.ColStockID, rwExStockItem.ValStockID);
                rw = FindRow(tb, tblStockItem, matchingRow, matchingRow) as ExStockItemTableRow;
            }
            else if (rwExStockItem.ValStockNo.HasValue())
            {
                // Stays -99 when StoreCode is empty or names no configured store, so the search
                // then uses -99 as the StoreID.
                var storeID = (object)-99;
                var stoTbl = dsStoreCode.StoreConfigTable;
                StoreConfigTableRow stoRow = null;
                if (rwExStockItem.ValStoreCode.HasValue())
                {
                    stoRow = DataTableRules.FindRowByField(stoTbl, stoTbl.ColStoreCode, Field.ToString(rwExStockItem.ValStoreCode)) as StoreConfigTableRow;
                }
                if (stoRow != null)
                {
                    storeID = stoRow.ValStoreID;
                }
                // A stock number is matched only together with its store ID, so the same StockNo
                // in two stores resolves to different rows.
                string matchingRow = SearchExpr(tb.ColStoreID, storeID) + "AND " +
                                        SearchExpr(tb.ColStockNo, rwExStockItem.ValStockNo);
                rw = FindRow(tb, tblStockItem, matchingRow, matchingRow) as ExStockItemTableRow;
            }

            if (rw != null)
            {
                string errmsg = null;
                if (rowAction.Contains("U"))
                {
                    if (UpdateValue(rwExStockItem, rw, out errmsg))
                    {
                        rw.ValExUpdKind = ExUpdKindType.Update;
                    }
                }
                if (errmsg != null)
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + errmsg + Environment.NewLine);
                }
                if (!rw.ValExSourceRow.HasValue())
                {
                    rw.ValExSourceRow = rowno;
                }
                rwExStockItem = null;
            }
            else
            {
                int stockID = rowno * -1;
                rwExStockItem.ValStockID = stockID;
                rwExStockItem.ValExUpdKind = ExUpdKindType.Add;
                rwExStockItem.ValExSourceRow = rowno;
                rw = rwExStockItem;
            }
        }

        /// <summary>
        /// Puts one converted cell value into a single row, creating the row from the table named
        /// by fi.TableName on first use. The returned row must be passed back in for the next
        /// field.
        /// </summary>
        private static DataRow AddValue(DataSet ds, DataRow rw, FieldInfo fi, string value, out string errmsg)
        {
            errmsg = null;
            // Empty cells are skipped, so the row stays null when every cell is empty.
            if (string.IsNullOrEmpty(value))
            {
                return rw;
            }

            if (rw == null)
            {
                rw = ds.Tables[fi.TableName].NewRow();
            }

            object newvalue = Transform(rw, value, fi, null, out errmsg);
            if (errmsg == null)
            {
                // On a conversion error the column is left unchanged and the message is prefixed
                // with the field name. A row created for this call is still returned.
                rw[fi.FieldName] = newvalue;
            }
            else { errmsg = fi.FieldName + " : " + errmsg; }

            return rw;
        }

        /// <summary>
        /// Like the single-row overload, but fields are grouped by fi.ItemNo, so all fields with
        /// the same item number fill one shared row.
        /// </summary>
        private static void AddValue(DataSet ds, Dictionary<int, DataRow> rwList, FieldInfo fi, string value, out string errmsg)
        {
            errmsg = null;
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            DataRow rw = null;
            if (rwList.ContainsKey(fi.ItemNo))
            {
                rw = rwList[fi.ItemNo];
            }
            else
            {
                rw = ds.Tables[fi.TableName].NewRow();
                // The row is registered under its item number before conversion, so it stays in
                // the list even if this first value fails.
                rwList.Add(fi.ItemNo, rw);
            }

            object newvalue = Transform(rw, value, fi, null, out errmsg);
            if (errmsg == null)
            {
                rw[fi.FieldName] = newvalue;
            }
            else { errmsg = fi.FieldName + " : " + errmsg; }
        }

        /// <summary>
        /// Each non-blank value becomes its own attribute row, which records the field name and the
        /// converted value in the FieldName and ColumnValue columns.
        /// </summary>
        private static void AddAttrValue(DataSet ds, Dictionary<int, DataRow> rwList, FieldInfo fi, string value, out string errmsg)
        {
            errmsg = null;
            // Unlike AddValue, values made only of whitespace are also skipped here.
            if (string.IsNullOrEmpty(value) || value.Trim().Length == 0)
            {
                return;
            }

            DataRow rw = null;
            rw = ds.Tables[fi.TableName].NewRow();
            // Keys run 1, 2, 3 and so on in insertion order; Dictionary.Add throws if the key is
            // already present.
            rwList.Add(rwList.Count + 1, rw);

            rw["FieldName"] = fi.FieldName;

            // Conversion is checked against the ColumnValue column, not against a column named
            // after the field.
            object newvalue = Transform(rw, value, fi, "ColumnValue", out errmsg);
            if (errmsg == null)
            {
                rw["ColumnValue"] = newvalue;
            }
            else { errmsg = fi.FieldName + " : " + errmsg; }
        }

        /// <summary>
        /// Copies every non-empty value from the staged row into the existing row inside one
        /// BeginEdit and EndEdit block. It returns true only when at least one copied value
        /// differed from the existing one.
        /// </summary>
        private static bool UpdateValue(DataRow rwSource, DataRow rwDest, out string errmsg)
        {
            var changed = false;
            errmsg = null;
            rwDest.BeginEdit();

            // Columns are taken from the source table and looked up by name in the destination, so
            // every source column name must exist in the destination row.
            foreach (DataColumn col in rwSource.Table.Columns)
            {
                var sValue = rwSource[col];
                var dValue = rwDest[col.ColumnName];

                // Empty source values are skipped, so a blank cell never overwrites stored data;
                // clearing goes through the empty mark instead.
                if (sValue.HasValue())
                {
                    // Om värdet inte är olika lagras värdet
                    if (sValue.Equals(dValue))
                    {
                        // Equal values are written back without counting as a change.
                        rwDest[col.ColumnName] = sValue;
                        continue;
                    }

                    // Om flerspråkigt och värdet är olika
                    if (LangConfig.UseMultiLanguage)
                    {
                        // Om flerspråkigt
                        if (LangHandler.LangContainsMultiple(dValue) || LangHandler.LangContainsMultiple(sValue))
                        {
                            // Both values are split into per-language entries that are paired by
                            // position, with index 0 as the default language.
                            var dList = LangHandler.EditValueToList(dValue);
                            var sList = LangHandler.EditValueToList(sValue);
                            for (int i = 0; i < sList.Count; i++)
                            {
                                var d = dList[i];
                                var s = sList[i];
                                // Defaultspråket ska vara tomt om värde saknas
                                if (i == 0 && s.Value == blank)
                                {
                                    // The "?" placeholder in the default slot means no value was
                                    // given, so it is treated as empty before merging.
                                    s.Value = string.Empty;
                                }

                                // An empty staged entry keeps the stored text for that language,
                                // and the empty mark clears it. For example, a stored "Oak" with a
                                // staged empty entry stays "Oak".
                                if (s.Value.Length == 0)
                                {
                                    s.Value = d.Value;
                                }
                                else if (EmptyField.HasMark(s.Value))
                                {
                                    s.Value = string.Empty;
                                }

                                // After merging, an empty default slot gets the "?" placeholder
                                // again.
                                if (i == 0 && s.Value.Length == 0)
                                {
                                    s.Value = blank;
                                }
                            }

                            sValue = LangHandler.ListToEditValue(sList);
                        }
                    }

                    // Any differing value is written and counted as a change, including values
                    // merged per language.
                    rwDest[col.ColumnName] = sValue;
                    changed = true;
                }
            }

            rwDest.EndEdit();

            return changed;
        }

        /// <summary>
        /// Turns one cell string into the value for a column. It handles "&lt;null&gt;", blank text
        /// and the empty mark first, then applies the conversion chosen by fi.FieldConv. Errors
        /// come back in errmsg, while ItemNo and EnumValue throw FormatException, which is not
        /// caught here.
        /// </summary>
        private static object Transform(DataRow rw, string value, FieldInfo fi, string fieldName, out string errmsg)
        {
            errmsg = null;
            if (fieldName == null)
            {
                fieldName = fi.FieldName;
            }

            // The column is needed to decide between DBNull and an empty string, and for the
            // target type used with ExConvType.None.
            DataColumn col = rw.Table.Columns[fieldName];

            // The literal "<null>", in any letter case, is handled like a missing value.
            if (value.Equals("<null>", StringComparison.InvariantCultureIgnoreCase))
            {
                value = null;
            }

            if (value == null)
            {
                // Columns that disallow DBNull get an empty string instead.
                return col.AllowDBNull ? (object)Convert.DBNull : (object)string.Empty;
            }

            // Vertical-tab characters become spaces before trimming, and text that is blank after
            // trimming is treated as missing.
            value = value.Replace((char)0xb, ' ').Trim();
            if (value.Length == 0)
            {
                return col.AllowDBNull ? (object)Convert.DBNull : (object)string.Empty;
            }

            if (EmptyField.HasMark(value))
            {
                // The empty mark is kept as the value, but fields that cannot be deleted also get
                // an error message, which stops the AddValue callers from storing it.
                if (!fi.CanDelete)
                {
                    errmsg = "Delete of content is not supported.";
                }

                if (fi.FieldConv == ExConvType.MultiLingual)
                {
                    // For multilingual fields the mark goes into just the one language slot,
                    // merged into the cell's current value.
                    return MultiLingual(value, fi.OrigFieldName, rw[fieldName]);
                }

                return value;
            }

            if (fi.FieldConv == ExConvType.None)
            {
                // Columns without a special conversion are parsed by their DataColumn type.
                return ChangeDataType(value, col.DataType, out errmsg);
            }

            if (fi.FieldConv == ExConvType.Date)
            {
                // The text is normalised by FormatDate and then passed to
                // DatePartial.StorageFormat.
                return DatePartial.StorageFormat(FormatDate(value));
            }

            if (fi.FieldConv == ExConvType.Bool)
            {
                // Only "1" and, in any letter case, "true", "yes" and "x" give true. Every other
                // text, such as "no" or "0", gives false and never an error.
                var numBool = value == "1"
                            || value.ToLowerInvariant() == "true"
                            || value.ToLowerInvariant() == "yes"
                            || value.ToLowerInvariant() == "x" ? 1 : 0;
                return numBool == 1;
            }

            if (fi.FieldConv == ExConvType.Genus)
            {
                // A genus name gets a tab and "G" appended to the translated name.
                return Hybrid.TranslateName(value) + "\tG";
            }

            if (fi.FieldConv == ExConvType.TaxonName)
            {
                return Hybrid.TranslateName(value);
            }

            if (fi.FieldConv == ExConvType.TradeName)
            {
                return TradeName(value);
            }

            if (fi.FieldConv == ExConvType.InfraType)
            {
                return InfraType(value);
            }

            // The item-number conversion throws FormatException on bad input instead of setting
            // errmsg.
            if (fi.FieldConv == ExConvType.ItemNo)
            {
                return ItemNo(value);
            }

            // Each enum-based conversion turns spaces into underscores and parses the member name,
            // throwing FormatException when it fails.
            if (fi.FieldConv == ExConvType.EventKind)
            {
                return EnumValue(value, typeof(EventKind));
            }

            if (fi.FieldConv == ExConvType.EventEntryKind)
            {
                return EnumValue(value, typeof(EventEntryKind));
            }

            if (fi.FieldConv == ExConvType.EventStatus)
            {
                return EnumValue(value, typeof(EventStatus));
            }

            if (fi.FieldConv == ExConvType.EventPriority)
            {
                return EnumValue(value, typeof(EventPriority));
            }

            if (fi.FieldConv == ExConvType.EventType)
            {
                return EnumValue(value, typeof(EventType));
            }

            if (fi.FieldConv == ExConvType.EventEntryStatus)
            {
                return EnumValue(value, typeof(EventEntryStatus));
            }

            if (fi.FieldConv == ExConvType.InspCondition)
            {
                return EnumValue(value, typeof(InspConditionType));
            }

            if (fi.FieldConv == ExConvType.InspDamage)
            {
                return EnumValue(value, typeof(InspDamageType));
            }

            if (fi.FieldConv == ExConvType.InspRisk)
            {
                return EnumValue(value, typeof(InspRiskType));
            }

            if (fi.FieldConv == ExConvType.InspRiskOccupancy)
            {
                return EnumValue(value, typeof(InspRiskOccupancyType));
            }

            if (fi.FieldConv == ExConvType.LocationPublish)
            {
                return EnumValue(value, typeof(LocationPublishType));
            }

            if (fi.FieldConv == ExConvType.LocationCategory)
            {
                return EnumValue(value, typeof(LocationCategory));
            }

            if (fi.FieldConv == ExConvType.LocationLongCode)
            {
                return LocationLongCode(value);
            }

            if (fi.FieldConv == ExConvType.ExtRelationType)
            {
                return EnumValue(value, typeof(ExtRelationType));
            }

            if (fi.FieldConv == ExConvType.MultiLingual)
            {
                // Text in the language named by the field suffix is merged into the column's
                // existing multi-language value.
                return MultiLingual(value, fi.OrigFieldName, rw[fieldName]);
            }

            if (fi.FieldConv == ExConvType.ByteArray)
            {
                return ByteArray(value);
            }

            // Other conversion kinds store the trimmed text unchanged.
            return value;
        }

        #region Type specific conversions

        #region ChangeDataType
        /// <summary>
        /// Parses the text into the column's CLR type. On failure it sets errmsg and returns the
        /// original string.
        /// </summary>
        private static object ChangeDataType(string value, Type toType, out string errmsg)
        {
            errmsg = null;
            object retVal = value;
            // String columns take the text as it is.
            if (!toType.Equals(stringType))
            {
                if (toType.Equals(intType))
                {
                    int num;
                    // Whole numbers are parsed with the current culture and must fit the type's
                    // range, so "70000" fails for short but works for int.
                    if (!int.TryParse(value, out num))
                    {
                        errmsg = "Value should be integer number.";
                    }
                    else
                    {
                        retVal = num;
                    }
                }
                else if (toType.Equals(shortType))
                {
                    short num;
                    if (!short.TryParse(value, out num))
                    {
                        errmsg = "Value should be integer number (small).";
                    }
                    else
                    {
                        retVal = num;
                    }
                }
                else if (toType.Equals(longType))
                {
                    long num;
                    if (!long.TryParse(value, out num))
                    {
                        errmsg = "Value should be integer number (long).";
                    }
                    else
                    {
                        retVal = num;
                    }
                }
                else if (toType.Equals(doubleType))
                {
                    double num;
                    // Commas are turned into dots and the text is parsed with the invariant
                    // culture, so "3,5" and "3.5" both give 3.5.
                    if (!double.TryParse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out num))
                    {
                        errmsg = "Value should be decimal number (double).";
                    }
                    else
                    {
                        retVal = num;
                    }
                }
                else if (toType.Equals(floatType))
                {
                    float num;
                    if (!float.TryParse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out num))
                    {
                        errmsg = "Value should be decimal number (float).";
                    }
                    else
                    {
                        retVal = num;
                    }
                }
                else if (toType.Equals(decimalType))
                {
                    decimal num;
                    if (!decimal.TryParse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out num))
                    {
                        errmsg = "Value should be decimal number.";
                    }
                    else
                    {
                        retVal = num;
                    }
                }
                else if (toType.Equals(datetimeType))
                {
                    DateTime dtm;
                    // Dates are parsed with the current culture's formats.
                    if (!DateTime.TryParse(value, out dtm))
                    {
                        errmsg = "Value should be date.";
                    }
                    else
                    {
                        retVal = dtm;
                    }
                }
                else
                {
                    try
                    {
                        // Other types go through Convert.ChangeType, and any exception message
                        // becomes the error text.
                        return Convert.ChangeType(value, toType);
                    }
                    catch (Exception ex) { errmsg = ex.Message; }
                }
            }
            return retVal;
        }
        #endregion

        #region FormatDate
        /// <summary>
        /// Text that DateTime.TryParse accepts is reduced to its date part in "yyyyMMdd" form.
        /// Other text is kept, with each "/" replaced by the current culture's date separator.
        /// </summary>
        private static string FormatDate(string value)
        {
            DateTime dt;
            if (DateTime.TryParse(value, out dt))
            {
                value = dt.Date.ToString("yyyyMMdd");
            }

            return value.Replace("/", CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);
        }
        #endregion

        #region MultiLingual
        /// <summary>
        /// Writes one language's text into a multi-language edit value, but only when
        /// multi-language support is on; otherwise the plain text is returned.
        /// </summary>
        private static string MultiLingual(string value, string orgFieldName, object orgValue)
        {
            if (LangConfig.UseMultiLanguage)
            {
                // The language code is the second part of the original field name split on "_",
                // for example "en" from "Name_en", or the default language when there is no
                // underscore.
                var parts = orgFieldName.Split('_');
                var lang = parts.Length > 1 ? parts[1] : LangConfig.DefaultLanguage;

                // The existing cell value is split into language entries, and only the entry whose
                // code matches is replaced; an unknown code changes nothing.
                var list = LangHandler.EditValueToList(orgValue);
                foreach (var item in list)
                {
                    if (item.Code == lang)
                    {
                        item.Value = value;
                        break;
                    }
                }

                // The default slot must never be empty, so it gets the "?" placeholder.
                var item0 = list[0];
                if (item0.Value.Length == 0)
                {
                    item0.Value = blank;
                }

                value = LangHandler.ListToEditValue(list);
            }

            return value;
        }
        #endregion

        #region InfraType
        /// <summary>
        /// Normalises rank abbreviations. Any text starting with "ssp", in any letter case, becomes
        /// "subsp.", and exact "subsp", "var" and "f" get a trailing dot. Other text, including
        /// forms that already end in a dot, is left unchanged.
        /// </summary>
        private static string InfraType(string value)
        {
            if (value.StartsWith("ssp", StringComparison.OrdinalIgnoreCase))
            {
                value = "subsp.";
            }
            else if (string.Compare(value, "subsp", StringComparison.OrdinalIgnoreCase) == 0)
            {
                value = "subsp.";
            }
            else if (string.Compare(value, "var", StringComparison.OrdinalIgnoreCase) == 0)
            {
                value = "var.";
            }
            else if (string.Compare(value, "f", StringComparison.OrdinalIgnoreCase) == 0)
            {
                value = "f.";
            }

            return value;
        }
        #endregion

        #region TradeName
        private static string TradeName(string value)
        {
            // Runs of whitespace are collapsed to single spaces first.
            value = Regex.Replace(value, @"\s+", " ").Trim();
            // "(TM)" and "(tm)" become ™ and "(R)" and "(r)" become ®; other letter mixes such as
            // "(Tm)" stay as written.
            value = value.Replace("(TM)", "(tm)").Replace("(tm)", "™");
            value = value.Replace("(R)", "(r)").Replace("(r)", "®");

            return value;
        }
        #endregion

        #region Location long code
        private static string LocationLongCode(string value)
        {
            // Asterisks become bullet characters and surrounding spaces are trimmed.
            return value.Replace("*", "•").Trim();
        }
        #endregion

        #region ItemNo
        /// <summary>
        /// Reads an item number either as a decimal integer or, when useAlphaItemNo is set, through
        /// Misc.FromHexavigesimal. Bad input throws FormatException, which escapes Transform.
        /// </summary>
        private static int ItemNo(string value)
        {
            int item = 0;
            if (!useAlphaItemNo)
            {
                if (!int.TryParse(value, out item))
                {
                    throw (new FormatException("Value should be integer number."));
                }

                return item;
            }

            item = Misc.FromHexavigesimal(value);
            // A negative result from Misc.FromHexavigesimal is treated as invalid letter input.
            if (item < 0)
            {
                throw (new FormatException("Value should be letter(s)."));
            }

            return item;
        }
        #endregion

        #region ByteArray
        private static byte[] ByteArray(string value)
        {
            // The cell text is stored as its UTF-8 bytes.
            return Encoding.UTF8.GetBytes(value);
        }
        #endregion

        #region EnumValue
        private static int EnumValue(string value, Type enumType)
        {
            try
            {
                // Spaces become underscores before Enum.Parse, so "In Progress" is parsed as
                // "In_Progress". The parse is case-sensitive, and any failure is turned into a
                // FormatException naming the enum type.
                return (int)Enum.Parse(enumType, value.Replace(' ', '_'));
            }
            catch { throw (new FormatException("Invalid " + enumType.Name + ".")); }
        }
        #endregion

        #endregion
    }
}
