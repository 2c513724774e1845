/*
 * Matches rows staged from an import file against rows already held in memory or in the database,
 * and turns raw file text into typed column values for those rows. Each Resolve method takes one
 * pending row field and looks for a match, first by its ID and otherwise by a natural key, through
 * FindOrLoadRow. FindOrLoadRow filters the in-memory table and falls back to a database query,
 * caching any hit in that table. A match can take changed values through MergeChangedColumns, and
 * the pending field is then cleared; with no match, the pending row gets a negative ID built from
 * the source row index and is marked as inserted. FillRow, FillKeyedRow and AddIndexedRow write
 * values converted by ConvertColumnValue, and the filter builders produce both in-memory filter
 * text and provider-specific database filter text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Text.RegularExpressions;
using System.Globalization;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.StoreData.Rules;

namespace Pellavo.Data.Import.Core
{
    public partial class FileParser : IDisposable
    {
        /// <summary>
        /// Resolves the staged contact row for source row rowIndex against contacts already loaded
        /// or stored. A match absorbs the staged values and takes its place; with no match, the
        /// staged row becomes a pending insert with a temporary negative ID.
        /// </summary>
        private void ResolveContact(int rowIndex)
        {
            ExExtContactTableRow exContactTableRow = null;

            // No contact columns were filled for this source row, so there is nothing to resolve.
            if (extContactRow == null)
            {
                return;
            }

            // An ID in the file takes precedence over the contact code, and the same filter text
            // goes to both the in-memory and the database lookup.
            if (Field.HasValue(extContactRow.ValContactID))
            {
                string str1 = BuildEqualityFilter(
                    extContactRow.Table.ColContactID, extContactRow.ValContactID);

                exContactTableRow = FindOrLoadRow(extContactRow.Table, extContactTable, str1, str1) as ExExtContactTableRow;
            }
            else if (Field.HasValue(extContactRow.ValContactCode))
            {
                // str1 filters the in-memory table view, while str2 is built with dbConnType and
                // sent to the database; the two differ only for an OleDb Access provider on a
                // string column.
                string str1 = BuildEqualityFilter(
                    extContactRow.Table.ColContactCode, extContactRow.ValContactCode);

                string str2 = BuildEqualityFilter(
                    extContactRow.Table.ColContactCode, extContactRow.ValContactCode, dbConnType);

                exContactTableRow = FindOrLoadRow(extContactRow.Table, extContactTable, str1, str2) as ExExtContactTableRow;
            }

            if (exContactTableRow != null)
            {
                string importedFields = null;

                // Values are copied only when the import options ask for row updates.
                // MergeChangedColumns returns true only if at least one column was written, so a
                // row whose values already match is not marked Updated.
                if (importOptions.Contains(OtherConfig.OptionUpdateRowValues) &&
                    MergeChangedColumns(extContactRow, exContactTableRow, out importedFields))
                {
                    exContactTableRow.ValExUpdKind = ExUpdKindType.Updated;
                }

                if (importedFields != null)
                {
                    hasErrors = true;
                    errorLog.Append("Склейка записи " + rowIndex.ToString() + " на запись " + importedFields + Environment.NewLine);
                }

                // The first source row that reached this record keeps its index; later source rows
                // that resolve to the same record do not overwrite it.
                if (!Field.HasValue(exContactTableRow.ValExSourceRow))
                {
                    exContactTableRow.ValExSourceRow = rowIndex;
                }
                // The staged row is dropped once a matched row has taken its place.
                extContactRow = null;
            }
            else
            {
                // No match: the staged row becomes a pending insert keyed by minus the source row
                // index. Source row 7 gets ID -7, so distinct source rows get distinct keys,
                // though row index 0 would yield 0.
                int exContactID = rowIndex * -1;

                extContactRow.ValContactID = exContactID;
                extContactRow.ValExUpdKind = ExUpdKindType.Inserted;
                extContactRow.ValExSourceRow = rowIndex;
            }
        }


        /// <summary>
        /// Same resolution as ResolveContact for the staged individual, matched by IndID when
        /// present and otherwise by AbbrevName.
        /// </summary>
        private void ResolveIndividual(int rowIndex)
        {
            ExIndividualTableRow exIndividualTableRow = null;

            if (individualRow == null)
            {
                return;
            }

            if (Field.HasValue(individualRow.ValIndID))
            {
                string str1 = BuildEqualityFilter(individualRow.Table.ColIndID, individualRow.ValIndID);
                // FindOrLoadRow searches the staged row's own table first, then queries the
                // database through individualTable and caches any hit in the staged table.
                exIndividualTableRow = FindOrLoadRow(individualRow.Table, individualTable, str1, str1) as ExIndividualTableRow;
            }
            else if (Field.HasValue(individualRow.ValAbbrevName))
            {
                string str1 = BuildEqualityFilter(individualRow.Table.ColAbbrevName, individualRow.ValAbbrevName);
                // The database filter is built with dbConnType, so an Access provider gets its own
                // form of string comparison.
                string str2 = BuildEqualityFilter(individualRow.Table.ColAbbrevName, individualRow.ValAbbrevName, dbConnType);
                exIndividualTableRow = FindOrLoadRow(individualRow.Table, individualTable, str1, str2) as ExIndividualTableRow;
            }

            if (exIndividualTableRow != null)
            {
                string importedFields = null;

                // The update merge follows the contact rule: it runs only when the option is set,
                // and the row is marked Updated only when a column actually changed.
                if (importOptions.Contains(OtherConfig.OptionUpdateRowValues) &&
                    MergeChangedColumns(individualRow, exIndividualTableRow, out importedFields))
                {
                    exIndividualTableRow.ValExUpdKind = ExUpdKindType.Updated;
                }

                if (importedFields != null)
                {
                    hasErrors = true;
                    errorLog.Append("Склейка записи " + rowIndex.ToString() + " на запись " + importedFields + Environment.NewLine);
                }

                if (!Field.HasValue(exIndividualTableRow.ValExSourceRow))
                {
                    exIndividualTableRow.ValExSourceRow = rowIndex;
                }
                individualRow = null;
            }
            else
            {
                // Temporary negative key taken from the source row index, so row 12 gives -12,
                // marked as inserted.
                int exIndividualID = rowIndex * -1;

                individualRow.ValIndID = exIndividualID;
                individualRow.ValExUpdKind = ExUpdKindType.Inserted;
                individualRow.ValExSourceRow = rowIndex;
            }
        }


        /// <summary>
        /// Same resolution for the staged team row, matched by TeamID when present and otherwise by
        /// Abbrev.
        /// </summary>
        private void ResolveTeam(int rowIndex)
        {
            ExTeamTableRow exTeamTableRow = null;

            if (teamRow == null)
            {
                return;
            }

            if (Field.HasValue(teamRow.ValTeamID))
            {
                string str1 = BuildEqualityFilter(teamRow.Table.ColTeamID, teamRow.ValTeamID);
                // An ID lookup uses identical filter text for memory and database.
                exTeamTableRow = FindOrLoadRow(teamRow.Table, teamTable, str1, str1) as ExTeamTableRow;
            }
            else if (Field.HasValue(teamRow.ValAbbrev))
            {
                string str1 = BuildEqualityFilter(teamRow.Table.ColAbbrev, teamRow.ValAbbrev);
                string str2 = BuildEqualityFilter(teamRow.Table.ColAbbrev, teamRow.ValAbbrev, dbConnType);

                // Abbrev matching uses separate filters for the in-memory view and for the
                // provider-specific database query.
                exTeamTableRow = FindOrLoadRow(teamRow.Table, teamTable, str1, str2) as ExTeamTableRow;
            }

            if (exTeamTableRow != null)
            {
                string importedFields = null;

                if (importOptions.Contains(OtherConfig.OptionUpdateRowValues) &&
                    MergeChangedColumns(teamRow, exTeamTableRow, out importedFields))
                {
                    exTeamTableRow.ValExUpdKind = ExUpdKindType.Updated;
                }

                if (importedFields != null)
                {
                    hasErrors = true;
                    errorLog.Append("Склейка записи " + rowIndex.ToString() + " на запись " + importedFields + Environment.NewLine);
                }

                if (!Field.HasValue(exTeamTableRow.ValExSourceRow))
                {
                    exTeamTableRow.ValExSourceRow = rowIndex;
                }
                // Dropping the staged team row leaves the matched row as the record for this
                // source row.
                teamRow = null;
            }
            else
            {
                // No team matched, so the staged row is kept as a new row with a key such as -5
                // for source row 5.
                int exTeamID = rowIndex * -1;

                teamRow.ValTeamID = exTeamID;
                teamRow.ValExUpdKind = ExUpdKindType.Inserted;
                teamRow.ValExSourceRow = rowIndex;
            }
        }

        /// <summary>
        /// Resolves the staged stock locality by LocID, or else by a composite key of country,
        /// divisions, locality, altitudes and coordinates, then links the pending stock item to the
        /// resulting locality ID. It must run before ResolveStockItem, which clears stockItemRow
        /// when the item matches; the link at the end would then be skipped.
        /// </summary>
        private void ResolveStockLocality(int rowIndex)
        {
            if (stockLocalityRow == null)
            {
                return;
            }

            ExStockLocalityTable exStockLocalityTable = stockLocalityRow.Table;
            ExStockLocalityTableRow exStockLocalityTableRow = null;
            CountryTableRow countryRow;
            CountryTable countryTable;

            // An explicit LocID skips the composite key entirely.
            if (Field.HasValue(stockLocalityRow.ValLocID))
            {
                string srtWhere = BuildEqualityFilter(exStockLocalityTable.ColLocID, stockLocalityRow.ValLocID);

                exStockLocalityTableRow = FindOrLoadRow(
                    exStockLocalityTable, stockLocalities, srtWhere, srtWhere) as ExStockLocalityTableRow;
            }
            else
            {
                // EmptyField.ToString turns missing values into text, so the country lookups and
                // filters below always receive a string.
                string sCountryCode = EmptyField.ToString(stockLocalityRow.ValCountryCode);
                string sCountry = EmptyField.ToString(stockLocalityRow.ValCountry);
                countryTable = codeDataSet.CountryTable;
                // The country is looked up by code first, and by name only if the code finds
                // nothing.
                countryRow = DataTableRules.FindRowByField(countryTable, countryTable.ColCountryCode, sCountryCode) as CountryTableRow;
                if (countryRow == null)
                {
                    countryRow = DataTableRules.FindRowByField(countryTable, countryTable.ColCountryName, sCountry) as CountryTableRow;
                }

                string newKey = String.Empty;
                if (countryRow != null)
                {
                    // A recognised country overwrites the staged code and name with the canonical
                    // values from the code table, so a file that gives only one of them ends up
                    // with both.
                    stockLocalityRow.ValCountryCode = countryRow.ValCountryCode;
                    stockLocalityRow.ValCountry = LangHandler.GetDefaultText(countryRow.ValCountryName);

                    // In-memory matching then uses the country code; without a known country it
                    // falls back to the free-text country column.
                    newKey = BuildEqualityFilter(exStockLocalityTable.ColCountryCode, stockLocalityRow.ValCountryCode);
                }
                else
                {
                    newKey = BuildEqualityFilter(exStockLocalityTable.ColCountry, sCountry);
                }

                // Every remaining part of the in-memory key uses BuildColumnFilter, which emits
                // the MsgFldWhereNull form for an empty value, so a blank division must also be
                // blank in the matching row.
                newKey += " AND " + BuildColumnFilter(exStockLocalityTable.ColDiv1Name, stockLocalityRow.ValDiv1Name)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColDiv2Name, stockLocalityRow.ValDiv2Name)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColLocality, stockLocalityRow.ValLocality)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColAltitudeFromText, stockLocalityRow.ValAltitudeFromText)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColAltitudeToText, stockLocalityRow.ValAltitudeToText)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColCoordOrigX, stockLocalityRow.ValCoordOrigX)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColCoordOrigY, stockLocalityRow.ValCoordOrigY);

                // The database key always filters the CountryCode column: with the canonical code
                // when the country was found, and with the raw country text otherwise.
                sCountryCode = countryRow != null ? Field.ToString(countryRow.ValCountryCode) : sCountry;
                int altitude = 0;
                // Altitude text is reduced to an integer when it parses: "1200" gives "1200",
                // while "1200 m" fails and becomes empty, which BuildColumnFilter turns into a
                // null test. The altitude variable is reused for both parses.
                string altitudeFrom = int.TryParse(Field.ToString(stockLocalityRow.ValAltitudeFromText), out altitude) ? altitude.ToString() : string.Empty;
                string altitudeTo = int.TryParse(Field.ToString(stockLocalityRow.ValAltitudeToText), out altitude) ? altitude.ToString() : string.Empty;

                // In the database key, text parts use the provider-aware overload, and the numeric
                // altitude columns replace the altitude text columns used in memory.
                string oldKey = BuildEqualityFilter(exStockLocalityTable.ColCountryCode, sCountryCode)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColDiv1Name, stockLocalityRow.ValDiv1Name, dbConnType)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColDiv2Name, stockLocalityRow.ValDiv2Name, dbConnType)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColLocality, stockLocalityRow.ValLocality, dbConnType)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColAltitudeFrom, altitudeFrom)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColAltitudeTo, altitudeTo)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColCoordOrigX, stockLocalityRow.ValCoordOrigX)
                    + " AND " + BuildColumnFilter(exStockLocalityTable.ColCoordOrigY, stockLocalityRow.ValCoordOrigY);


                // newKey filters the in-memory table and oldKey the database query; a database hit
                // is copied into exStockLocalityTable.
                exStockLocalityTableRow = FindOrLoadRow(
                    exStockLocalityTable, stockLocalities, newKey, oldKey) as ExStockLocalityTableRow;
            }

            if (exStockLocalityTableRow != null)
            {
                // A row loaded from the database may lack the country display name, so it is
                // filled from the country table using the row's own code.
                if (!Field.HasValue(exStockLocalityTableRow.ValCountry))
                {
                    countryTable = codeDataSet.CountryTable;
                    countryRow = DataTableRules.FindRowByField(countryTable, countryTable.ColCountryCode, Field.ToString(exStockLocalityTableRow.ValCountryCode)) as CountryTableRow;
                    if (countryRow != null)
                    {
                        exStockLocalityTableRow.ValCountry = LangHandler.GetDefaultText(countryRow.ValCountryName);
                    }
                }
                // Missing altitude text is back-filled from the numeric columns, so in-memory
                // composite keys built on the text columns can match this row later.
                if (!Field.HasValue(exStockLocalityTableRow.ValAltitudeFromText) && Field.HasValue(exStockLocalityTableRow.ValAltitudeFrom))
                {
                    exStockLocalityTableRow.ValAltitudeFromText = Field.ToString(exStockLocalityTableRow.ValAltitudeFrom);
                }
                if (!Field.HasValue(exStockLocalityTableRow.ValAltitudeToText) && Field.HasValue(exStockLocalityTableRow.ValAltitudeTo))
                {
                    exStockLocalityTableRow.ValAltitudeToText = Field.ToString(exStockLocalityTableRow.ValAltitudeTo);
                }

                string importedFields = null;

                // The merge runs after the back-filling, so the staged values are compared against
                // the completed row.
                if (importOptions.Contains(OtherConfig.OptionUpdateRowValues) &&
                    MergeChangedColumns(stockLocalityRow, exStockLocalityTableRow, out importedFields))
                {
                    exStockLocalityTableRow.ValExUpdKind = ExUpdKindType.Updated;
                }

                if (importedFields != null)
                {
                    hasErrors = true;
                    errorLog.Append("Склейка записи " + rowIndex.ToString() + " на запись " + importedFields + Environment.NewLine);
                }

                if (!Field.HasValue(exStockLocalityTableRow.ValExSourceRow))
                {
                    exStockLocalityTableRow.ValExSourceRow = rowIndex;
                }
                stockLocalityRow = null;
            }
            else
            {
                // No match: the staged row becomes the new locality, keyed by minus the source row
                // index (row 3 gives -3).
                int exLocID = rowIndex * -1;

                stockLocalityRow.ValLocID = exLocID;
                stockLocalityRow.ValExUpdKind = ExUpdKindType.Inserted;
                stockLocalityRow.ValExSourceRow = rowIndex;
                // Pointing the local variable at the staged row lets the link below use its new
                // temporary ID.
                exStockLocalityTableRow = stockLocalityRow;
            }

            // The stock item carries either the matched locality's ID or the negative temporary
            // ID.
            if (stockItemRow != null)
            {
                stockItemRow.ValLocID = exStockLocalityTableRow.ValLocID;
            }
        }

        /// <summary>
        /// Resolves the staged stock item by StockID, or else by store plus StockNo, with the same
        /// match, merge or insert steps as the other Resolve methods.
        /// </summary>
        private void ResolveStockItem(int rowIndex)
        {
            if (stockItemRow == null)
            {
                return;
            }

            ExStockItemTable exStockItemTable = stockItemRow.Table;
            ExStockItemTableRow exStockItemTableRow = null;

            if (Field.HasValue(stockItemRow.ValStockID))
            {
                string applyFilter = BuildEqualityFilter(exStockItemTable.ColStockID, stockItemRow.ValStockID);

                exStockItemTableRow = FindOrLoadRow(exStockItemTable, stockItemTable, applyFilter, applyFilter) as ExStockItemTableRow;
            }
            else if (Field.HasValue(stockItemRow.ValStockNo))
            {
                // storeID stays -99 when the store code is empty or missing from StoreConfigTable,
                // and that value then goes into the filter unchanged.
                object storeID = -99;
                StoreConfigTable storeConfigTable = storeCodeDataSet.StoreConfigTable;
                StoreConfigTableRow storeConfigTableRow = null;

                if (Field.HasValue(stockItemRow.ValStoreCode))
                {
                    // Store codes are looked up in the code data set held in memory, not in the
                    // database.
                    storeConfigTableRow = DataTableRules.FindRowByField(storeConfigTable, storeConfigTable.ColStoreCode, Field.ToString(stockItemRow.ValStoreCode)) as StoreConfigTableRow;
                }

                if (storeConfigTableRow != null)
                {
                    storeID = storeConfigTableRow.ValStoreID;
                }

                // The same key serves both the in-memory and the database lookup, since neither
                // part goes through the provider-aware builder.
                string key = BuildEqualityFilter(exStockItemTable.ColStoreID, storeID) + " AND " +
                    BuildEqualityFilter(exStockItemTable.ColStockNo, stockItemRow.ValStockNo);

                exStockItemTableRow = FindOrLoadRow(exStockItemTable, stockItemTable, key, key) as ExStockItemTableRow;
            }

            if (exStockItemTableRow != null)
            {
                string importedFields = null;

                if (importOptions.Contains(OtherConfig.OptionUpdateRowValues) &&
                    MergeChangedColumns(stockItemRow, exStockItemTableRow, out importedFields))
                {
                    exStockItemTableRow.ValExUpdKind = ExUpdKindType.Updated;
                }

                if (importedFields != null)
                {
                    hasErrors = true;
                    errorLog.Append("Склейка записи " + rowIndex.ToString() + " на запись " + importedFields + Environment.NewLine);
                }

                if (!Field.HasValue(exStockItemTableRow.ValExSourceRow))
                {
                    exStockItemTableRow.ValExSourceRow = rowIndex;
                }
                stockItemRow = null;
            }
            else
            {
                // An unmatched item gets a temporary negative StockID from the source row index,
                // so row 20 gives -20.
                int exStockID = rowIndex * -1;

                stockItemRow.ValStockID = exStockID;
                stockItemRow.ValExUpdKind = ExUpdKindType.Inserted;
                stockItemRow.ValExSourceRow = rowIndex;
            }
        }



        /// <summary>
        /// Writes one converted file value into clmRow, creating a detached row from the mapping's
        /// table on first use; the caller keeps the returned row for the next column.
        /// </summary>
        private static DataRow FillRow(DataSet dataSet, DataRow clmRow, ColumnMapping tagConfig, string val, out string errorMessage)
        {
            errorMessage = null;
            // Empty text leaves the row untouched, and a row that is still null stays null, so a
            // table gets no row until one of its columns has a value.
            if (string.IsNullOrEmpty(val))
            {
                return clmRow;
            }
            if (clmRow == null)
            {
                clmRow = dataSet.Tables[tagConfig.TableName].NewRow();
            }
            // On conversion failure the column keeps its old value and the message gets the column
            // name as a prefix. Exceptions thrown by the item-number and enum conversions are not
            // caught here.
            object obj2 = ConvertColumnValue(clmRow, val, tagConfig, null, out errorMessage);

            if (errorMessage == null)
            {
                clmRow[tagConfig.ColumnName] = obj2;
            }
            else
            {
                errorMessage = tagConfig.ColumnName + " на запись " + errorMessage;
            }
            return clmRow;
        }



        /// <summary>
        /// Like FillRow, but rows are kept in a dictionary keyed by the mapping's
        /// FileParserRowIndex, so every mapping with the same index writes into one shared row.
        /// </summary>
        private static void FillKeyedRow(DataSet dataSet, Dictionary<int, DataRow> rows, ColumnMapping tagConfig, string val, out string errorMessage)
        {
            errorMessage = null;
            if (string.IsNullOrEmpty(val))
            {
                return;
            }

            DataRow row = null;
            // The first mapping with a given index creates the row and registers it, and later
            // mappings with that index reuse it.
            if (rows.ContainsKey(tagConfig.FileParserRowIndex))
            {
                row = rows[tagConfig.FileParserRowIndex];
            }
            else
            {
                row = dataSet.Tables[tagConfig.TableName].NewRow();
                rows.Add(tagConfig.FileParserRowIndex, row);
            }

            object obj2 = ConvertColumnValue(row, val, tagConfig, null, out errorMessage);

            if (errorMessage == null)
            {
                row[tagConfig.ColumnName] = obj2;
            }
            else
            {
                errorMessage = tagConfig.ColumnName + " на запись " + errorMessage;
            }
        }

        /// <summary>
        /// Adds a new row for each value rather than one row per table: the mapping's column name
        /// goes into XNumDescr and the converted value into XStrVal.
        /// </summary>
        private static void AddIndexedRow(DataSet dataSet, Dictionary<int, DataRow> rows, ColumnMapping tagConfig, string val, out string errorMessage)
        {
            errorMessage = null;
            // Whitespace-only text is skipped as well, which FillRow and FillKeyedRow do not do.
            if (string.IsNullOrEmpty(val) || val.Trim().Length == 0)
            {
                return;
            }

            DataRow row = null;

            row = dataSet.Tables[tagConfig.TableName].NewRow();
            // Keys run 1, 2, 3 and so on from the current count. Add throws if key Count+1 is
            // already present, so the dictionary must be filled only through this method.
            rows.Add(rows.Count + 1, row);


            row["XNumDescr"] = tagConfig.ColumnName;

            // The value uses the mapping's conversion type but is checked against the XStrVal
            // column; the mapping's column name serves only as the label.
            object obj2 = ConvertColumnValue(row, val, tagConfig, "XStrVal", out errorMessage);

            if (errorMessage == null)
            {
                row["XStrVal"] = obj2;
            }
            else
            {
                errorMessage = tagConfig.ColumnName + " на запись " + errorMessage;
            }
        }


        /// <summary>
        /// Merge without appending remarks.
        /// </summary>
        private static bool MergeChangedColumns(DataRow fromDataRow, DataRow toDataRow, out string importedFields)
        {
            return MergeChangedColumns(fromDataRow, toDataRow, out importedFields, false);
        }



        /// <summary>
        /// Copies the column values of the source row that differ from the target row into the target row
        /// </summary>
        private static bool MergeChangedColumns(DataRow fromDataRow, DataRow toDataRow, out string importedFields, bool appendRemarks)
        {
            object fromDataRowObj, toDataRowObj;
            bool result = false;

            importedFields = null;
            
            // BeginEdit holds the changes as a proposed version until EndEdit, so the target's
            // column changes are committed together.
            toDataRow.BeginEdit();


            // Columns come from the source table and are looked up by name in the target, so every
            // source column name must exist in the target row.
            foreach (DataColumn col in fromDataRow.Table.Columns)
            {
                fromDataRowObj = fromDataRow[col];
                toDataRowObj = toDataRow[col.ColumnName];

                // A source column is copied only if it has a value and differs by object.Equals.
                // Empty source values never clear the target, and different boxed types such as
                // int 5 and long 5 count as different.
                if (Field.HasValue(fromDataRowObj) && !(fromDataRowObj.Equals(toDataRowObj)))
                {
                    // With appendRemarks set, a remarks column whose new text starts with OppText
                    // is appended to the existing text instead of replacing it.
                    if (appendRemarks &&
                        col.ColumnName.EndsWith(OtherConfig.RemarksColumnSuffix, StringComparison.InvariantCultureIgnoreCase) &&
                        Field.ToString(fromDataRowObj).StartsWith(OtherConfig.OppText))
                    {
                        string toText = Field.ToString(toDataRowObj);
                        string remark = Field.ToString(fromDataRowObj);

                        // Appending happens only when the target already has text that does not
                        // contain the remark, ignoring case; otherwise the source value is copied
                        // as is.
                        if (toText.Length > 0 && toText.IndexOf(remark, StringComparison.CurrentCultureIgnoreCase) < 0)
                        {
                            // The joining text depends on whether the existing text ends with
                            // MsgEnd.
                            if (!toText.EndsWith(OtherConfig.MsgEnd))
                            {
                                toText += OtherConfig.MsgEndSeparator;
                            }
                            else
                            {
                                toText += OtherConfig.MsgFldOpen;
                            }
                            // The first two characters of the remark are dropped and the rest is
                            // trimmed before it is appended.
                            fromDataRowObj = toText + remark.Substring(2).Trim();
                        }
                    }


                    if (LangConfig.UseMultiLanguage)
                    {

                        // When either side holds several languages, the values are merged language
                        // by language instead of the source replacing the whole value.
                        if (LangHandler.LangContainsMultiple(toDataRowObj) ||
                            LangHandler.LangContainsMultiple(fromDataRowObj))
                        {
                            List<LangItem> toDataRowObjItems = LangHandler.EditValueToList(toDataRowObj);
                            List<LangItem> fromDataRowObjItems = LangHandler.EditValueToList(fromDataRowObj);

                            // Source and target items are paired by index, so both lists are
                            // expected to hold the languages in the same order.
                            for (int i = 0; i < fromDataRowObjItems.Count; i++)
                            {
                                LangItem toDataRowObjItem = toDataRowObjItems[i];
                                LangItem fromDataRowObjItem = fromDataRowObjItems[i];
                                if (i == 0)
                                {
                                    // A leading TsiText in the source counts as blank, so it
                                    // cannot overwrite a real first-language value.
                                    if (fromDataRowObjItem.Value == OtherConfig.TsiText)
                                    {
                                        fromDataRowObjItem.Value = String.Empty;
                                    }
                                }

                                // A blank source item keeps the target's text for that language,
                                // while an empty mark clears that language explicitly.
                                if (fromDataRowObjItem.Value.Length == 0)
                                {
                                    fromDataRowObjItem.Value = toDataRowObjItem.Value;
                                }
                                else if (EmptyField.HasMark(fromDataRowObjItem.Value))
                                {
                                    fromDataRowObjItem.Value = string.Empty;
                                }

                                // The first language is never left empty: it is reset to TsiText,
                                // as SetMultiLingualText also does.
                                if (i == 0 && fromDataRowObjItem.Value.Length == 0)
                                {
                                    fromDataRowObjItem.Value = OtherConfig.TsiText;
                                }
                            }
                            fromDataRowObj = LangHandler.ListToEditValue(fromDataRowObjItems);
                        }
                    }

                    // result reports whether any column was written.
                    toDataRow[col.ColumnName] = fromDataRowObj;
                    result = true;
                }
            }

            toDataRow.EndEdit();

            return result;
        }



        /// <summary>
        /// Turns one raw file value into the object stored in column ColumnName, or in the
        /// mapping's column when ColumnName is null. Plain typed parse failures come back through
        /// errorMessage, while item-number and enum failures throw FormatException.
        /// </summary>
        private static object ConvertColumnValue(DataRow row, string s, ColumnMapping tagConfig, string ColumnName, out string errorMessage)
        {
            errorMessage = null;

            if (ColumnName == null)
            {
                ColumnName = tagConfig.ColumnName;
            }
            // The column must exist in the row's table; its AllowDBNull and DataType drive the
            // conversion.
            DataColumn col = row.Table.Columns[ColumnName];

            // NullText, in any letter case, counts as an explicit null.
            if (s.Equals(OtherConfig.NullText, StringComparison.InvariantCultureIgnoreCase))
            {
                s = null;
            }

            // A null becomes DBNull for a nullable column and an empty string otherwise.
            if (s == null)
            {
                if (col.AllowDBNull)
                {
                    return DBNull.Value;
                }
                else
                {
                    return string.Empty;
                }
            }
            // Vertical tab characters become spaces before trimming, so a value made only of them
            // counts as blank below.
            s = s.Replace((char)11, ' ').Trim();

            if (s.Length == 0)
            {
                if (col.AllowDBNull)
                {
                    return DBNull.Value;
                }
                else
                {
                    return string.Empty;
                }
            }
            
            // An empty-mark value skips type conversion and is kept as text. If the mapping does
            // not allow marks, the warning message makes the fill methods leave the column
            // unwritten.
            if (EmptyField.HasMark(s))
            {
                if (!tagConfig.AllowEmptyMark)
                {
                    errorMessage = OtherConfig.WrnMultiLanguageEmptyMark;
                }
                // For multilingual columns, the mark is placed in the mapping's language slot of
                // the existing value.
                if (tagConfig.ConvertType == ExConvType.MultiLingual)
                {
                    return SetMultiLingualText(s, tagConfig.SettingsKey, row[ColumnName]);
                }
                return s;
            }

            switch (tagConfig.ConvertType)
            {
                case ExConvType.None:
                    // With no conversion type, the text is parsed according to the column's data
                    // type.
                    return ParseTypedValue(s, col.DataType, out errorMessage);

                case ExConvType.Date:
                    // Dates are normalised to DateFormatFull and then passed to
                    // DatePartial.StorageFormat.
                    return DatePartial.StorageFormat(NormalizeDate(s));

                case ExConvType.Bool:
                    {
                        int value;

                        // The first literal is compared exactly as written, while the three
                        // configured texts are compared against the invariant-lowercased input;
                        // anything else gives false rather than an error.
                        if ((s == "да") ||
                            (s.ToLowerInvariant() == OtherConfig.TrueText) ||
                            (s.ToLowerInvariant() == OtherConfig.YeaText) ||
                            (s.ToLowerInvariant() == OtherConfig.YesText)
                            )
                        {
                            value = 1;
                        }
                        else
                        {
                            value = 0;
                        }
                        return value != 0;
                    }

                case ExConvType.Genus:
                    // Genus names get HybridPrefix appended after the translated name.
                    return Hybrid.TranslateName(s) + OtherConfig.HybridPrefix;

                case ExConvType.TaxonName:
                    return Hybrid.TranslateName(s);

                case ExConvType.TradeName:
                    return NormalizeTradeName(s);

                case ExConvType.InfraType:
                    return NormalizeInfraType(s);

                case ExConvType.ItemNo:
                    // Item numbers throw FormatException on failure instead of setting
                    // errorMessage.
                    return ParseItemNo(s);

                case ExConvType.EventKind:
                    return ParseEnumValue(s, typeof(EventKind));

                case ExConvType.EventEntryKind:
                    return ParseEnumValue(s, typeof(EventEntryKind));

                case ExConvType.EventStatus:
                    return ParseEnumValue(s, typeof(EventStatus));

                case ExConvType.EventPriority:
                    return ParseEnumValue(s, typeof(EventPriority));

                case ExConvType.EventType:
                    return ParseEnumValue(s, typeof(EventType));

                case ExConvType.EventEntryStatus:
                    return ParseEnumValue(s, typeof(EventEntryStatus));

                case ExConvType.InspCondition:
                    return ParseEnumValue(s, typeof(InspConditionType));

                case ExConvType.InspDamage:
                    return ParseEnumValue(s, typeof(InspDamageType));

                case ExConvType.InspRisk:
                    return ParseEnumValue(s, typeof(InspRiskType));

                case ExConvType.InspRiskOccupancy:
                    return ParseEnumValue(s, typeof(InspRiskOccupancyType));

                case ExConvType.LocationCategory:
                    return ParseEnumValue(s, typeof(LocationCategory));

                case ExConvType.LocationPublish:
                    return ParseEnumValue(s, typeof(LocationPublishType));

                case ExConvType.LocationLongCode:
                    return NormalizeLocationLongCode(s);

                case ExConvType.ExtRelationType:
                    return ParseEnumValue(s, typeof(ExtRelationType));

                case ExConvType.MultiLingual:
                    // Writes the text into the target column's existing multilanguage value.
                    return SetMultiLingualText(s, tagConfig.SettingsKey, row[ColumnName]);

                case ExConvType.ByteArray:
                    // Byte-array columns receive the text encoded as UTF-8.
                    return EncodeUtf8(s);

                default:
                    // Unlisted conversion types store the trimmed text.
                    return s;
            }
        }

        /// <summary>
        /// Obtain text value according to data type
        /// </summary>
        /// <param name="s">Source Text value</param>
        /// <param name="dataType">Column data type</param>
        /// <returns>Value according to data type</returns>
        private static object ParseTypedValue(string s, Type dataType, out string errorMessage)
        {
            errorMessage = null;
            // The raw text is the fallback result, so a failed parse returns it unchanged together
            // with the message.
            object result = s;
            // Types are matched with Type.Equals against the static type fields, and any other
            // type falls through to Convert.ChangeType at the end.
            if (dataType.Equals(stringType))
            {
                result = s;
            }
            else if (dataType.Equals(intType))
            {
                int iNumResult = 0;
                // Integer types parse with the current culture's default integer style.
                if (!int.TryParse(s, out iNumResult))
                {
                    errorMessage = OtherConfig.WrnValueIntegerParse;
                }
                else
                {
                    result = iNumResult;
                }
            }
            else if (dataType.Equals(shortType))
            {
                short sNumResult = 0;
                if (!short.TryParse(s, out sNumResult))
                {
                    errorMessage = OtherConfig.WrnValueShortParse;
                }
                else
                {
                    result = sNumResult;
                }
            }
            else if (dataType.Equals(longType))
            {
                long lNumResult = 0;
                if (!long.TryParse(s, out lNumResult))
                {
                    errorMessage = OtherConfig.wrnValueLongParse;
                }
                else
                {
                    result = lNumResult;
                }
            }
            else if (dataType.Equals(doubleType))
            {
                double dNumResult = 0;
                // Commas become dots and parsing is invariant, so "3,5" and "3.5" both give 3.5,
                // while "1,234.5" becomes "1.234.5" and fails. Float and decimal below follow the
                // same rule.
                if (!double.TryParse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out dNumResult))
                {
                    errorMessage = OtherConfig.WrnValueDoubleParse;
                }
                else
                {
                    result = dNumResult;
                }
            }
            else if (dataType.Equals(floatType))
            {
                float flNumResult = 0;
                if (!float.TryParse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out flNumResult))
                {
                    errorMessage = OtherConfig.wrnValueFloatParse;
                }
                else
                {
                    result = flNumResult;
                }
            }
            else if (dataType.Equals(decimalType))
            {
                decimal decNumResult = 0;
                if (!decimal.TryParse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out decNumResult))
                {
                    errorMessage = OtherConfig.WrnValueDecimalParse;
                }
                else
                {
                    result = decNumResult;
                }
            }
            else if (dataType.Equals(dateTimeType))
            {
                DateTime dtResult;
                // DateTime columns parse with the current culture; values of type ExConvType.Date
                // go through NormalizeDate instead.
                if (!DateTime.TryParse(s, out dtResult))
                {
                    errorMessage = OtherConfig.WrnValueDateTimeParse;
                }
                else
                {
                    result = dtResult;
                }
            }
            else
            {
                try
                {
                    // Any remaining type goes through Convert.ChangeType, and the exception's
                    // message becomes the error text.
                    result = Convert.ChangeType(s, dataType);
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                }
            }
            return result;
        }



        /// <summary>
        /// Obtain date text value according to .NET format
        /// </summary>
        /// <param name="s">Source date</param>
        /// <returns>Date according to .NET format</returns>
        private static string NormalizeDate(string s)
        {
            DateTime dtVal;
            // A parseable date is cut to its date part and reformatted with DateFormatFull.
            if (DateTime.TryParse(s, out dtVal))
            {
                s = dtVal.Date.ToString(OtherConfig.DateFormatFull);
            }
            // The separator swap runs on parsed and unparsed text alike, replacing each
            // DateSeparator with the current culture's date separator.
            return s.Replace(OtherConfig.DateSeparator, CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);
        }



        /// <summary>
        /// Sets the text for the language named in the settings key within the multilanguage value
        /// </summary>
        /// <param name="s">Source Text value</param>
        /// <param name="tagConfSettingsKey">Settings key holding the language code</param>
        /// <param name="val">Current multilanguage value</param>
        /// <returns>Multilanguage value with the text set</returns>
        private static string SetMultiLingualText(string s, string tagConfSettingsKey, object val)
        {
            // Without multi-language support, the text is returned as is.
            if (LangConfig.UseMultiLanguage)
            {
                LangItem langItemFirst;
                // The language code is the part after the first underscore of the settings key:
                // "Name_en" gives "en", "A_b_c" gives "b", and a key without an underscore uses
                // the default language.
                string[] codes = tagConfSettingsKey.Split('_');
                string code = codes.Length > 1 ? codes[1] : LangConfig.DefaultLanguage;
                List<LangItem> items = LangHandler.EditValueToList(val);

                // Only the first item with that code is set; if no item matches, the value stays
                // as it was.
                foreach (LangItem langItem in items)
                {
                    if (langItem.Code == code)
                    {
                        langItem.Value = s;
                        break;
                    }
                }
                // The first item must not be empty, so it falls back to TsiText; the list is
                // expected to hold at least one item.
                langItemFirst = items[0];
                if (langItemFirst.Value.Length == 0)
                {
                    langItemFirst.Value = OtherConfig.TsiText;
                }

                s = LangHandler.ListToEditValue(items);
            }
            return s;
        }



        /// <summary>
        /// Normalize trade name
        /// </summary>
        /// <param name="s">Source trade name</param>
        /// <returns>Normalized trade name</returns>
        private static string NormalizeTradeName(string s)
        {
            // Text matched by the RemoveQuotes pattern is replaced with MsgFldOpen, and the result
            // is trimmed.
            s = Regex.Replace(s, OtherConfig.RemoveQuotes, OtherConfig.MsgFldOpen).Trim();
            // Each pair of Replace calls runs in sequence, so text produced by the first call is
            // also subject to the second.
            s = s.Replace(OtherConfig.QuoteBeg, OtherConfig.QuoteEndText).Replace(OtherConfig.QuoteEndText, OtherConfig.QuoteBegText);
            s = s.Replace(OtherConfig.QuoteUniDbl, OtherConfig.QuoteUniDblBeg).Replace(OtherConfig.QuoteUniDblBeg, OtherConfig.QuoteUniDblEnd);

            return s;
        }

        private static string NormalizeLocationLongCode(string s)
        {
            // Asterisks become bullet characters before the value is trimmed.
            return s.Replace('*', '•').Trim();
        }

        /// <summary>
        /// Normalize infraType
        /// </summary>
        /// <param name="s">Source infraType</param>
        /// <returns>Normalized infraType</returns>
        private static string NormalizeInfraType(string s)
        {
            // The prefix test on VarText comes first, so any value starting with it maps to
            // VarTextInfraPrefix before the exact matches are tried; unmatched values pass through
            // unchanged.
            if (s.StartsWith(OtherConfig.VarText, StringComparison.OrdinalIgnoreCase))
            {
                s = OtherConfig.VarTextInfraPrefix;
            }
            else if (string.Compare(s, OtherConfig.VarTextInfraIn, StringComparison.OrdinalIgnoreCase) == 0)
            {
                s = OtherConfig.VarTextInfraPrefix;
            }
            else if (string.Compare(s, OtherConfig.VarTextInfraVar, StringComparison.OrdinalIgnoreCase) == 0)
            {
                s = OtherConfig.VarTextInfraVarId;
            }
            else if (string.Compare(s, OtherConfig.VarTextInfraConv, StringComparison.OrdinalIgnoreCase) == 0)
            {
                s = OtherConfig.VarTextInfraConvId;
            }
            return s;
        }



        /// <summary>
        /// Obtain accession number, as a decimal or a hexavigesimal number
        /// </summary>
        /// <param name="s">Source accession number</param>
        /// <returns>Accession number</returns>
        private static int ParseItemNo(string s)
        {
            int result = 0;
            // isLoaded selects the parsing rule: plain integers when false, and
            // Misc.FromHexavigesimal when true.
            if (!isLoaded)
            {
                if (!int.TryParse(s, out result))
                {
                    throw new FormatException(OtherConfig.WrnValueIntegerParse);
                }
                return result;
            }
            result = Misc.FromHexavigesimal(s);


            // A negative result from FromHexavigesimal is treated as invalid input and reported
            // with WrnStockNoLetter.
            if (result < 0)            
            {
                throw new FormatException(OtherConfig.WrnStockNoLetter);
            }

            return result;
        }



        /// <summary>
        /// Encodes the text as UTF-8 bytes
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static byte[] EncodeUtf8(string s)
        {
            return Encoding.UTF8.GetBytes(s);
        }



        private static int ParseEnumValue(string s, Type enumType)
        {
            try
            {
                // Spaces become underscores, so "In Progress" is looked up as In_Progress. This
                // Enum.Parse overload is case-sensitive and also accepts numeric text, and any
                // failure becomes a FormatException naming the enum type.
                return (int)Enum.Parse(enumType, s.Replace(' ', '_'));
            }
            catch
            {
                throw new FormatException(OtherConfig.WrnValueEnumParse + enumType.Name + OtherConfig.MsgEnd);
            }
        }



        /// <summary>
        /// Returns the first row of rowClm that matches newVal. Otherwise it loads the first
        /// database row matching oldVal through dataRow, copies it into a new row of rowClm and
        /// returns that; it returns null when neither lookup finds anything.
        /// </summary>
        private static DataRow FindOrLoadRow(DataTable rowClm, DataTable dataRow, string newVal, string oldVal)
        {
            DataRow result = null;
            if (rowClm != null)
            {
                // rowClm.DefaultView is shared, so setting RowFilter narrows it for every user of
                // that view.
                DataView dataView = rowClm.DefaultView;
                dataView.RowFilter = newVal + OtherConfig.RowFilterSuffix;

                // Only the first matching row is used when several match.
                if (dataView.Count > 0)
                {
                    result = dataView[0].Row;
                    // The filter is cleared before returning, so the shared view does not stay
                    // narrowed to this match.
                    dataView.RowFilter = string.Empty;
                    return result;
                }
            }
            // dataRow is a scratch buffer for the query, and clearing it first makes the count
            // below reflect this query alone.
            dataRow.Clear();
            DataSetRules.SeekDataDirect(DbConfig.DbSettings, dataRow, OtherConfig.MaskLogWhere + oldVal);

            if (dataRow.Rows.Count > 0)
            {
                // Only columns present in both tables are copied; the rest keep their defaults.
                result = rowClm.NewRow();
                DataRow rowData = dataRow.Rows[0];
                foreach (DataColumn item in rowClm.Columns)
                {
                    if (dataRow.Columns.Contains(item.ColumnName))
                    {
                        result[item] = rowData[item.ColumnName];
                    }
                }
                // Adding the copy to rowClm caches it, so a later lookup with the same key finds
                // it in memory without another query; Rows.Add gives it RowState Added.
                rowClm.Rows.Add(result);
                return result;
            }
            return result;
        }



        /// =======================================================================
        ///                                 S Q L    
        /// =======================================================================

        private static string BuildColumnFilter(DataColumn col, object val)
        {
            // The value is turned into text first, so numbers, strings and missing values share
            // one code path.
            string valStr = EmptyField.ToString(val);

            // A missing value produces the MsgFldWhereNull form, so blanks in a composite key
            // match only blanks.
            if (!Field.HasValue(valStr))
            {
                return col.ColumnName + OtherConfig.MsgFldWhereNull;
            }
            if (col.DataType == typeof(string))
            {
                // In string values, each QuoteUni is replaced with QuoteUniPair, so a quote inside
                // the value does not end the literal.
                return col.ColumnName + OtherConfig.MsgFldWhereText + valStr.Replace(
                    Pellavo.StoreData.Rules.OtherConfig.QuoteUni,
                    Pellavo.StoreData.Rules.OtherConfig.QuoteUniPair) + OtherConfig.MsgFldQuoteUni2;
            }
            // Non-string values are inserted as their raw text, without quoting.
            return col.ColumnName + OtherConfig.MsgFldWhereEq2 + valStr + OtherConfig.MsgFldOpen;
        }

        /// <summary>
        /// Differs from the base overload only for an OleDb Access provider on a string column,
        /// where a non-empty value uses MsgFldWhereText2.
        /// </summary>
        private static string BuildColumnFilter(DataColumn col, object val, DataProviderType settingsType)
        {
            if (
                settingsType == DataProviderType.OleDbAccess &&
                col.DataType == typeof(string))
            {
                var valStr = EmptyField.ToString(val);
                if (Field.HasValue(valStr))
                {
                    return col.ColumnName + OtherConfig.MsgFldWhereText2 + valStr.Replace(
                    Pellavo.StoreData.Rules.OtherConfig.QuoteUni,
                    Pellavo.StoreData.Rules.OtherConfig.QuoteUniPair) + OtherConfig.MsgFldQuoteUni2;
                }
                return col.ColumnName + OtherConfig.MsgFldWhereNull;
            }
            return BuildColumnFilter(col, val);
        }

        /// <summary>
        /// Equality filter with the default MsgFldWhereEq operator.
        /// </summary>
        private static string BuildEqualityFilter(DataColumn col, object val)
        {
            return BuildEqualityFilter(col, OtherConfig.MsgFldWhereEq, val);
        }

        private static string BuildEqualityFilter(DataColumn col, object val, DataProviderType settingsType)
        {
            return BuildEqualityFilter(col, OtherConfig.MsgFldWhereEq, val, settingsType);
        }
        /// <summary>
        /// An Access provider on a string column gets MsgFldQuote1 as the opening quote text; every
        /// other case uses the base builder.
        /// </summary>
        private static string BuildEqualityFilter(DataColumn col, string op, object val, DataProviderType settingsType)
        {
            if (
                settingsType == DataProviderType.OleDbAccess && col.DataType == typeof(string))
            {
                var valStr = EmptyField.ToString(val);

                return col.ColumnName + OtherConfig.MsgFldOpen +
                    op + OtherConfig.MsgFldQuote1 + valStr.Replace(
                    Pellavo.StoreData.Rules.OtherConfig.QuoteUni,
                    Pellavo.StoreData.Rules.OtherConfig.QuoteUniPair) + OtherConfig.MsgFldQuoteUni2;
            }
            return BuildEqualityFilter(col, op, val);
        }

        /// <summary>
        /// Unlike BuildColumnFilter, this has no null branch, so an empty value still yields an
        /// equality test.
        /// </summary>
        private static string BuildEqualityFilter(DataColumn col, string op, object val)
        {
            var valStr = EmptyField.ToString(val);

            // String columns get a quoted value with each QuoteUni replaced by QuoteUniPair; other
            // types get their raw text between MsgFldOpen pieces.
            if (col.DataType == typeof(string))
            {
                return col.ColumnName + OtherConfig.MsgFldOpen +
                    op + OtherConfig.MsgFldQuoteText + valStr.Replace(
                    Pellavo.StoreData.Rules.OtherConfig.QuoteUni,
                    Pellavo.StoreData.Rules.OtherConfig.QuoteUniPair) + OtherConfig.MsgFldQuoteUni2;
            }

            return col.ColumnName + OtherConfig.MsgFldOpen +
                op + OtherConfig.MsgFldOpen + valStr +
                OtherConfig.MsgFldOpen;
        }

        /// <summary>
        /// Notifies subscribers with the given id and count, and does nothing when there are no
        /// subscribers.
        /// </summary>
        private void RaiseParsed(int id, int count)
        {
            if (parseHandlers != null)
            {
                parseHandlers(this, new ParseEventArgs(id, count));
            }
        }

        public void Dispose()
        {
            // Releases through Dispose(true), then tells the garbage collector not to run the
            // finalizer for this instance.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
