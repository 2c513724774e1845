/*
 * Matches each staged taxonomy import row against existing data: either it is merged into a
 * matching row, or it is kept and marked as an addition with a temporary negative key derived from
 * the source row number. The methods share per-row state through fields: the staged rows (rwEx…),
 * the rowAction flags, the rowError flag and the parseError and parseInfo text buffers.
 * PrepTaxonName resolves the taxon and copies its taxon ID onto every other staged row for the
 * same source row. PrepTaxon, PrepTaxonCommonName, PrepTaxonParentage and PrepTaxonTheme search by
 * ValTaxonID, so they see that ID only if PrepTaxonName has already run for the row. Setting a
 * staged row field to null means the row needs no further handling.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;


namespace Pellavo.Data.Import.Core
{
    public partial class FileParser : IDisposable
    {
        /// <summary>
        /// Resolves the staged taxon name row to an existing name, or stages it as a new accepted
        /// taxon. It then writes the resulting taxon ID into each dependent staged row. The search
        /// key is chosen in priority order: explicit TaxonID, then NameID, then the name text with
        /// four fallback searches, then a field-by-field match on the name parts.
        /// </summary>
        void PrepTaxonName(int rowno)
        {
            // Nothing to resolve or propagate when the row carries no taxon name data; dependent
            // rows keep whatever ValTaxonID they already hold.
            if (rwExTaxonName == null) return;

            ExTaxonNameTable tbl = rwExTaxonName.Table;

            ExTaxonNameTableRow foundrow = null;

            string filter, bakfilter;

            TaxonNameTableRow namerow;

            // find hybrid parent 1
            if (Field.HasValue(EmptyField.ToString(rwExTaxonName.ValTaxonNameHyb1)))
            {
                // Hybrid parent names are turned into name IDs first, because ValNameID1 and
                // ValNameID2 are part of the field-by-field search further down.
                namerow = TaxonNameTableRules.GetTaxonNameRowFromName(
                        DbConfig.DbSettings,
                        rwExTaxonName.ValTaxonNameHyb1);

                if (namerow != null)
                    rwExTaxonName.ValNameID1 = namerow.ValNameID;
                else
                {
                    // A failed lookup is recorded, but matching continues with ValNameID1 left
                    // unset.
                    rowError = true;
                    parseError.Append("Row " + rowno + " : Unknown hybrid parent: " +
                        Field.ToString(rwExTaxonName.ValTaxonNameHyb1) + Environment.NewLine);
                }
            }

            // find hybrid parent 2
            if (Field.HasValue(EmptyField.ToString(rwExTaxonName.ValTaxonNameHyb2)))
            {
                namerow = TaxonNameTableRules.GetTaxonNameRowFromName(
                        DbConfig.DbSettings,
                        rwExTaxonName.ValTaxonNameHyb2);

                if (namerow != null)
                    rwExTaxonName.ValNameID2 = namerow.ValNameID;
                else
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : Unknown hybrid parent: " +
                        Field.ToString(rwExTaxonName.ValTaxonNameHyb2) + Environment.NewLine);
                }
            }

            // A taxon ID search is limited to the accepted name, so a taxon with synonyms yields a
            // single row. The same expression serves as both filters.
            if (Field.HasValue(rwExTaxonName.ValTaxonID))
            {
                string searchapproxexactexpr = SearchExpr(tbl.ColTaxonID, rwExTaxonName.ValTaxonID) +
                    "AND " + SearchExpr(tbl.ColNameStatus, (int)NameStatusType.Accepted);

                foundrow = FindRow(tbl, tblTaxonName, searchapproxexactexpr, searchapproxexactexpr) as ExTaxonNameTableRow;

            }
            else if (Field.HasValue(rwExTaxonName.ValNameID))
            {
                // A name ID search has no status condition, so it can match a synonym as well as
                // an accepted name.
                string searchapproxexactexpr = SearchExpr(tbl.ColNameID, rwExTaxonName.ValNameID);

                foundrow = FindRow(tbl, tblTaxonName, searchapproxexactexpr, searchapproxexactexpr) as ExTaxonNameTableRow;
            }
            else if (Field.HasValue(EmptyField.ToString(rwExTaxonName.ValTaxonName)))
            {
                // search criteria ...
                // 1st priority: search for exact match in name index for taxon name as name does not exist as extended name
                // 2nd priority: search in 'wild' extended names based on crude clues
                // 3rd priority: names does not exist at all
                filter = SearchExpr(tbl.ColTaxonName, rwExTaxonName.ValTaxonName) +
                        "AND " + SearchExpr(tbl.ColNameStatus, (int)NameStatusType.Accepted);

                // The fallback filter differs from the primary one only in passing dpType to
                // SearchExpr.
                bakfilter = SearchExpr(tbl.ColTaxonName, rwExTaxonName.ValTaxonName, dpType) +
                        "AND " + SearchExpr(tbl.ColNameStatus, (int)NameStatusType.Accepted);

                foundrow = FindRow(tbl, tblTaxonName, filter, bakfilter) as ExTaxonNameTableRow;

                // second try .. full/short name
                if (foundrow == null)
                {
                    filter = SearchExpr(tbl.ColTaxonName, rwExTaxonName.ValTaxonName) +
                            "AND " + SearchExpr(tbl.ColNameStatus, (int)NameStatusType.Accepted);

                    // Second try: the fallback compares the supplied text against the full-name
                    // column of the taxon name table instead of the short name.
                    bakfilter = SearchExpr(tblTaxonName.ColTaxonNameFull, rwExTaxonName.ValTaxonName, dpType) +
                            "AND " + SearchExpr(tbl.ColNameStatus, (int)NameStatusType.Accepted);

                    foundrow = FindRow(tbl, tblTaxonName, filter, bakfilter) as ExTaxonNameTableRow;
                }

                // third try .. any status
                if (foundrow == null)
                {
                    // Third try: the same text is searched among names that are not accepted,
                    // using the full-name column for the fallback.
                    filter = SearchExpr(tbl.ColTaxonName, rwExTaxonName.ValTaxonName) +
                            "AND " + SearchExpr(tbl.ColNameStatus, "<>", (object)(int)NameStatusType.Accepted);

                    bakfilter = SearchExpr(tblTaxonName.ColTaxonNameFull, rwExTaxonName.ValTaxonName, dpType) +
                            "AND " + SearchExpr(tbl.ColNameStatus, "<>", (object)(int)NameStatusType.Accepted);

                    foundrow = FindRow(tbl, tblTaxonName, filter, bakfilter) as ExTaxonNameTableRow;

                    // A hit with non-accepted status is reported as information, not as an error;
                    // the synonym row itself becomes foundrow.
                    if (foundrow != null)
                        parseInfo.Append("Row " + rowno + " : " + Field.ToString(rwExTaxonName.ValTaxonName) + " found as synonym " + Environment.NewLine);

                }
                // fourth try .. name as synonym short name
                if (foundrow == null)
                {
                    filter = SearchExpr(tbl.ColTaxonName, rwExTaxonName.ValTaxonName) +
                            "AND " + SearchExpr(tbl.ColNameStatus, "<>", (object)(int)NameStatusType.Accepted);

                    // Fourth try: non-accepted names again, this time with the short-name column
                    // in the fallback.
                    bakfilter = SearchExpr(tbl.ColTaxonName, rwExTaxonName.ValTaxonName, dpType) +
                            "AND " + SearchExpr(tbl.ColNameStatus, "<>", (object)(int)NameStatusType.Accepted);

                    foundrow = FindRow(tbl, tblTaxonName, filter, bakfilter) as ExTaxonNameTableRow;

                    if (foundrow != null)
                        parseInfo.Append("Row " + rowno + " : " + Field.ToString(rwExTaxonName.ValTaxonName) + " found as synonym " + Environment.NewLine);

                }

                if (foundrow == null)
                {
                    string msg =
                        "Row " + rowno + " : Taxonname not found - row ignored: " +
                                Field.ToString(rwExTaxonName.ValTaxonName) + Environment.NewLine;

                    // With the X action, an unknown name only adds an information line; otherwise
                    // the row is flagged as an error. Either way the row is dropped.
                    if (rowAction.Contains("X"))
                        parseInfo.Append(msg);
                    else
                    {
                        rowError = true;
                        parseError.Append(msg);
                    }

                    // Both the name and taxon rows are discarded, and the early return skips the
                    // taxon ID propagation below.
                    rwExTaxonName = null;
                    rwExTaxon = null;
                    return;
                }
            }
            else
            {
                // Without an ID or a name text, the name is matched on its parts: group, species,
                // up to three infraspecific rank/name pairs, cultivar, trade name and both hybrid
                // parent IDs. Each part goes through ValueOrNull.
                string searchexactexpr = SearchExpr(tbl.ColNameStatus, (int)NameStatusType.Accepted) +
                        "AND " + SearchExpr(tbl.ColGroupID, rwExTaxonName.ValGroupID) +
                        "AND " + ValueOrNull(tbl.ColSpecies, rwExTaxonName.ValSpecies) +
                        "AND " + ValueOrNull(tbl.ColInfraType1, rwExTaxonName.ValInfraType1) +
                        "AND " + ValueOrNull(tbl.ColInfraName1, rwExTaxonName.ValInfraName1) +
                        "AND " + ValueOrNull(tbl.ColInfraType2, rwExTaxonName.ValInfraType2) +
                        "AND " + ValueOrNull(tbl.ColInfraName2, rwExTaxonName.ValInfraName2) +
                        "AND " + ValueOrNull(tbl.ColInfraType3, rwExTaxonName.ValInfraType3) +
                        "AND " + ValueOrNull(tbl.ColInfraName3, rwExTaxonName.ValInfraName3) +
                        "AND " + ValueOrNull(tbl.ColCultivar, rwExTaxonName.ValCultivar) +
                        "AND " + ValueOrNull(tbl.ColTradeName, rwExTaxonName.ValTradeName) +
                        "AND " + ValueOrNull(tbl.ColNameID1, rwExTaxonName.ValNameID1) +
                        "AND " + ValueOrNull(tbl.ColNameID2, rwExTaxonName.ValNameID2);

                // The cultivar group is only part of the match when no cultivar is given.
                if (!Field.HasValue(EmptyField.ToString(rwExTaxonName.ValCultivar)))
                {
                    searchexactexpr = searchexactexpr +
                        "AND " + ValueOrNull(tbl.ColCultivarGroup, rwExTaxonName.ValCultivarGroup);
                }


                // This fallback mirrors the primary expression, except that dpType is passed for
                // cultivar, trade name and cultivar group.
                string searcbakfilterhexpr = SearchExpr(tbl.ColNameStatus, (int)NameStatusType.Accepted) +
                        "AND " + SearchExpr(tbl.ColGroupID, rwExTaxonName.ValGroupID) +
                        "AND " + ValueOrNull(tbl.ColSpecies, rwExTaxonName.ValSpecies) +
                        "AND " + ValueOrNull(tbl.ColInfraType1, rwExTaxonName.ValInfraType1) +
                        "AND " + ValueOrNull(tbl.ColInfraName1, rwExTaxonName.ValInfraName1) +
                        "AND " + ValueOrNull(tbl.ColInfraType2, rwExTaxonName.ValInfraType2) +
                        "AND " + ValueOrNull(tbl.ColInfraName2, rwExTaxonName.ValInfraName2) +
                        "AND " + ValueOrNull(tbl.ColInfraType3, rwExTaxonName.ValInfraType3) +
                        "AND " + ValueOrNull(tbl.ColInfraName3, rwExTaxonName.ValInfraName3) +
                        "AND " + ValueOrNull(tbl.ColCultivar, rwExTaxonName.ValCultivar, dpType) +
                        "AND " + ValueOrNull(tbl.ColTradeName, rwExTaxonName.ValTradeName, dpType) +
                        "AND " + ValueOrNull(tbl.ColNameID1, rwExTaxonName.ValNameID1) +
                        "AND " + ValueOrNull(tbl.ColNameID2, rwExTaxonName.ValNameID2);

                if (!Field.HasValue(EmptyField.ToString(rwExTaxonName.ValCultivar)))
                {
                    searcbakfilterhexpr = searcbakfilterhexpr +
                        "AND " + ValueOrNull(tbl.ColCultivarGroup, rwExTaxonName.ValCultivarGroup, dpType);
                }

                foundrow = FindRow(tbl, tblTaxonName, searchexactexpr, searcbakfilterhexpr) as ExTaxonNameTableRow;

            } ;

            // An infrageneric group can only be resolved once a taxon has been found, because its
            // name is built from the found taxon's group.
            if (Field.HasValue(EmptyField.ToString(rwExTaxonName.ValInfraGroupName)) && foundrow != null)
            {
                // A fresh row is filled by LookupData with the group that has the found row's
                // ValGroupID.
                TaxGroupTableRow traekgrprow = tblTaxGroup.NewRow();
                DataTableRules.LookupData(DbConfig.DbSettings,
                            tblTaxGroup, foundrow.ValGroupID, traekgrprow);

                if (traekgrprow != null && Field.HasValue(traekgrprow.ValGroupName))
                {
                    int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                    CollectionTableRow collrow = CollectionTableRules.GetCollData(dsCode.CollectionTable, collid);

                    // The lookup name is the group name, a space, then the infrageneric name; for
                    // example, group "A" and infrageneric name "B" give "A B".
                    string grpname = Field.ToString(traekgrprow.ValGroupName) + " " +
                        Field.ToString(rwExTaxonName.ValInfraGroupName);

                    // The lookup is scoped to the collection row of the current user's collection.
                    traekgrprow = TaxGroupTableRules.GetInfraGenericGroup(DbConfig.DbSettings, grpname, collrow);

                    if (traekgrprow != null)
                        rwExTaxonName.ValInfraGroupID = traekgrprow.ValGroupID;
                    else
                    {
                        // The error is logged and processing continues, leaving ValInfraGroupID
                        // unset.
                        rowError = true;
                        parseError.Append("Row " + rowno + " : Unknown infrageneric group: " +
                            Field.ToString(rwExTaxonName.ValInfraGroupName) + Environment.NewLine);
                    }
                }
            }

            if (foundrow != null)
            {
                ExTaxGroupTableRow foundgrouprow = null;
                if (Field.HasValue(foundrow.ValGroupID))
                {
                    // The matching staged group row is found through the import data set that owns
                    // this table.
                    ExTaxGroupTable grouptbl = ((ExJobDataSet)tbl.DataSet).ExTaxGroupTable;
                    string searchapproxexactexpr = SearchExpr(grouptbl.ColGroupID, foundrow.ValGroupID);

                    foundgrouprow = FindRow(grouptbl, tblTaxGroup, searchapproxexactexpr, searchapproxexactexpr) as ExTaxGroupTableRow;

                    // The group row records the first source row that referred to it; later rows
                    // leave that stamp alone.
                    if (foundgrouprow != null && !Field.HasValue(foundgrouprow.ValExSourceRow))
                        foundgrouprow.ValExSourceRow = rowno;

                }
                // These display-name values are copied onto the matched row whether or not an
                // update happens.
                foundrow.ValTaxonNameHyb1 = rwExTaxonName.ValTaxonNameHyb1;
                foundrow.ValTaxonNameHyb2 = rwExTaxonName.ValTaxonNameHyb2;
                foundrow.ValInfraGroupName = rwExTaxonName.ValInfraGroupName;

                string error = null;
                // UpdateValue runs only when the U action is present; because of short-circuiting,
                // error stays null otherwise. The row is marked Update only when UpdateValue
                // returns true.
                if (rowAction.Contains("U") &&
                    UpdateValue(rwExTaxonName, foundrow, out error))
                    foundrow.ValExUpdKind = ExUpdKindType.Update;

                if (error != null)
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + error + Environment.NewLine);
                }

                // The first source row that matched keeps its stamp. PrepTaxonCommonName relies on
                // this stamp to detect rows it has already seen.
                if (!Field.HasValue(foundrow.ValExSourceRow))
                    foundrow.ValExSourceRow = rowno;

                // The staged name row has been merged into foundrow, so it is not kept as an
                // addition.
                rwExTaxonName = null;
            }
            else
            {
                // Only a row with no TaxonID can be skipped under X; a row given a TaxonID that
                // matched nothing is still added.
                if (!Field.HasValue(rwExTaxonName.ValTaxonID))
                {
                    if (rowAction.Contains("X"))
                    {
                        string msg =
                        "Row " + rowno + " : Unknown taxon name - row ignored " + Environment.NewLine;

                        parseInfo.Append(msg);
                        rwExTaxonName = null;
                        return;

                    }
                }

                // The temporary key is the negated source row number, for example row 12 gives
                // -12. Taxon ID, name ID and name reference all share it, so rows added from
                // different source rows do not collide.
                int irowneg = rowno * -1;
                rwExTaxonName.ValTaxonID = irowneg;
                rwExTaxonName.ValNameID = irowneg;
                rwExTaxonName.ValNameIDRef = irowneg;
                rwExTaxonName.ValNameStatus = (int)NameStatusType.Accepted;
                rwExTaxonName.ValExUpdKind = ExUpdKindType.Add;
                rwExTaxonName.ValExSourceRow = rowno;
                // From here on foundrow is either the matched row or the new staged row, so the
                // propagation below works the same way in both cases.
                foundrow = rwExTaxonName;
            }


            // Each dependent staged row present for this source row takes the resolved taxon ID.
            // For a new taxon that is the negative key, which links them to the row being added.
            if (rwExTaxon != null)
                rwExTaxon.ValTaxonID = foundrow.ValTaxonID;

            if (rwExTaxonCommonName != null)
            {
                rwExTaxonCommonName.ValTaxonID = foundrow.ValTaxonID;
            }

            if (rwExTaxonParentage != null)
            {
                rwExTaxonParentage.ValTaxonID = foundrow.ValTaxonID;
            }

            if (rwExTaxonTheme != null)
            {
                rwExTaxonTheme.ValTaxonID = foundrow.ValTaxonID;
            }

            if (rwExTaxonDoc != null)
            {
                rwExTaxonDoc.ValTaxonID = foundrow.ValTaxonID;
            }

            if (rwExTaxonWebLink != null)
            {
                rwExTaxonWebLink.ValTaxonID = foundrow.ValTaxonID;
            }

            // Objects also take the name ID as their determination name; this can be a synonym's
            // name ID when the name was found as a synonym.
            if (rwExObj != null)
            {
                rwExObj.ValTaxonID = foundrow.ValTaxonID;
                rwExObj.ValDetNameID = foundrow.ValNameID;
            }


            if ( rwExImage != null )
            {
                rwExImage.ValTaxonID = foundrow.ValTaxonID;
            }


            // Every staged attribute row in the collection is cast and given the same taxon ID.
            foreach (int key in rwExTaxonAttr.Keys)
            {
                ExTaxonAttrTableRow rwattr = rwExTaxonAttr[key] as ExTaxonAttrTableRow;
                rwattr.ValTaxonID = foundrow.ValTaxonID;
            }

            if (rwExStockItem != null)
            {
                rwExStockItem.ValTaxonID = foundrow.ValTaxonID;
            }
        }


        /// <summary>
        /// Matches the staged taxon row by taxon ID alone, merging it into an existing row or
        /// staging it as an addition.
        /// </summary>
        void PrepTaxon(int rowno)
        {
            if (rwExTaxon == null) return;

            ExTaxonTable tbl = rwExTaxon.Table;

            ExTaxonTableRow foundrow = null;

            // Without a taxon ID nothing is searched, and the row falls straight through to the
            // add branch.
            if (Field.HasValue(rwExTaxon.ValTaxonID))
            {
                string searchapproxexactexpr = SearchExpr(tbl.ColTaxonID, rwExTaxon.ValTaxonID);

                foundrow = FindRow(tbl, tblTaxon, searchapproxexactexpr, searchapproxexactexpr) as ExTaxonTableRow;

            };

            if (foundrow != null)
            {
                string error = null;
                if (rowAction.Contains("U") &&
                    UpdateValue(rwExTaxon, foundrow, out error))
                    foundrow.ValExUpdKind = ExUpdKindType.Update;

                if (error != null)
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + error + Environment.NewLine);
                }

                if (!Field.HasValue(foundrow.ValExSourceRow))
                    foundrow.ValExSourceRow = rowno;

                rwExTaxon = null;
            }
            else
            {
                if (!Field.HasValue(rwExTaxon.ValTaxonID))
                {
                    // With X, a taxon row with no ID is silently dropped, and no message is
                    // logged.
                    if (rowAction.Contains("X"))
                    {
                        rwExTaxon = null;
                        return;

                    }
                }

                // Called with the same rowno, this produces the same negative key that
                // PrepTaxonName gave a new name, so the taxon and its name stay linked.
                int irowneg = rowno * -1;
                rwExTaxon.ValTaxonID = irowneg;
                rwExTaxon.ValExUpdKind = ExUpdKindType.Add;
                rwExTaxon.ValExSourceRow = rowno;
                foundrow = rwExTaxon;
            }
        }


        /// <summary>
        /// Matches the staged common name by taxon, name type and name text, or stages it as an
        /// addition. A cell of the form "new|old" renames an existing common name found under the
        /// old text.
        /// </summary>
        void PrepTaxonCommonName(int rowno)
        {
            if (rwExTaxonCommonName == null) return;

            ExTaxonCommonNameTable tbl = rwExTaxonCommonName.Table;

            ExTaxonCommonNameTableRow foundrow = null;

            string filter, bakfilter;

            string commonname = null;
            // The untouched cell text is kept so it can be restored if the old name is not found.
            string commonnameOrg = Field.ToString(rwExTaxonCommonName.ValCommonName);

            if (Field.HasValue(rwExTaxonCommonName.ValCommonName))
            {
                // Splitting "Red rose|Rose" makes "Red rose" the value and "Rose" the name to
                // search for. Empty parts are removed, so "|Rose" leaves only "Rose", which
                // becomes the value, and no old name is set. Parts after the second are ignored.
                string[] names = Field.ToString(rwExTaxonCommonName.ValCommonName).Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

                if (names.Length > 1)
                    commonname = names[1].Trim();

                rwExTaxonCommonName.ValCommonName = names.Length > 0 ? names[0].Trim() : string.Empty;
            }


            // All three of taxon ID, name type code and name text are needed before searching;
            // otherwise the row goes to the add branch.
            if (Field.HasValue(rwExTaxonCommonName.ValTaxonID) &&
                Field.HasValue(rwExTaxonCommonName.ValNameTypeCode) &&
                Field.HasValue(rwExTaxonCommonName.ValCommonName))
            {
                int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

                // The name type code is resolved in the code list for the current user's
                // collection.
                CodeListTableRow nametype = ExTaxonCommonNameTableRules.LookupNameTypeCode(rwExTaxonCommonName.ValNameTypeCode, dsCode, collid);

                // On an unknown code the method returns with the staged row still set and no add
                // kind or source row assigned.
                if (nametype == null)
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : Unknown name type code: " +
                        Field.ToString(rwExTaxonCommonName.ValNameTypeCode) + Environment.NewLine);
                    return;
                }

                // In rename mode the search uses the old name, so the matched row can receive the
                // new value through UpdateValue.
                if (commonname != null)
                {
                    filter = SearchExpr(tbl.ColTaxonID, rwExTaxonCommonName.ValTaxonID) +
                          "AND " + SearchExpr(tbl.ColNameTypeCode, rwExTaxonCommonName.ValNameTypeCode) +
                          "AND " + SearchExpr(tbl.ColCommonName, commonname);


                    // The fallback matches on the resolved code ID rather than the code text.
                    bakfilter = SearchExpr(tbl.ColTaxonID, rwExTaxonCommonName.ValTaxonID) +
                          "AND " + SearchExpr(tbl.ColNameTypeID, nametype.ValCodeID) +
                          "AND " + SearchExpr(tbl.ColCommonName, commonname);

                    foundrow = FindRow(tbl, tblTaxonCommonName, filter, bakfilter) as ExTaxonCommonNameTableRow;
                }
                else
                {
                    filter = SearchExpr(tbl.ColTaxonID, rwExTaxonCommonName.ValTaxonID) +
                          "AND " + SearchExpr(tbl.ColNameTypeCode, rwExTaxonCommonName.ValNameTypeCode) +
                          "AND " + SearchExpr(tbl.ColCommonName, rwExTaxonCommonName.ValCommonName);


                    // Here the fallback passes dpType for the name text, unlike the rename search
                    // above.
                    bakfilter = SearchExpr(tbl.ColTaxonID, rwExTaxonCommonName.ValTaxonID) +
                          "AND " + SearchExpr(tbl.ColNameTypeID, nametype.ValCodeID) +
                          "AND " + SearchExpr(tbl.ColCommonName, rwExTaxonCommonName.ValCommonName, dpType);

                    foundrow = FindRow(tbl, tblTaxonCommonName, filter, bakfilter) as ExTaxonCommonNameTableRow;

                    // A found row that already carries a source row stamp was matched earlier in
                    // this import, so the staged row is dropped.
                    if (foundrow != null && Field.HasValue(foundrow.ValExSourceRow))
                    {
                        // prevent duplicate rows from been added to tables when imported from the same set of data
                        rwExTaxonCommonName = null;
                        return;
                    }
                }
            };

            if (foundrow != null)
            {
                string error = null;
                if (rowAction.Contains("U") &&
                    UpdateValue(rwExTaxonCommonName, foundrow, out error))
                    foundrow.ValExUpdKind = ExUpdKindType.Update;

                if (error != null)
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + error + Environment.NewLine);
                }

                if (!Field.HasValue(foundrow.ValExSourceRow))
                    foundrow.ValExSourceRow = rowno;

                rwExTaxonCommonName = null;
            }
            else
            {
                string msg;
                if (commonname != null)
                {
                    // The full "new|old" text is restored, so the staged row shows what was
                    // supplied.
                    rwExTaxonCommonName.ValCommonName = commonnameOrg;

                    msg = "Row " + rowno + " : Old name not found: " + commonnameOrg;

                    // With X, a missing old name drops the row. Without X it is logged as an error
                    // and the row continues as an addition.
                    if (rowAction.Contains("X"))
                    {
                        parseInfo.Append(msg + " - row ignored " + Environment.NewLine);
                        rwExTaxonCommonName = null;
                        return;
                    }
                    else
                    {
                        rowError = true;
                        parseError.Append(msg + Environment.NewLine);
                    }
                }


                // A missing taxon ID is handled the same way: dropped under X, otherwise logged
                // and still added.
                if (!Field.HasValue(rwExTaxonCommonName.ValTaxonID))
                {
                    msg = "Row " + rowno + " : Unknown taxon name";

                    if (rowAction.Contains("X"))
                    {
                        parseInfo.Append(msg + " - row ignored " + Environment.NewLine);
                        rwExTaxonCommonName = null;
                        return;
                    }
                    else
                    {
                        rowError = true;
                        parseError.Append(msg + Environment.NewLine);
                    }
                }

                // The common name's own key becomes the negated row number, for example -12 for
                // row 12.
                int irowneg = rowno * -1;
                rwExTaxonCommonName.ValCommonNameID = irowneg;
                rwExTaxonCommonName.ValExUpdKind = ExUpdKindType.Add;
                rwExTaxonCommonName.ValExSourceRow = rowno;
                foundrow = rwExTaxonCommonName;
            }
        }


        /// <summary>
        /// Matches the staged parentage row by taxon ID and resolves the two related taxon names to
        /// IDs before merging or adding it.
        /// </summary>
        void PrepTaxonParentage(int rowno)
        {
            if (rwExTaxonParentage == null) return;

            ExTaxonParentageTable tbl = rwExTaxonParentage.Table;

            ExTaxonParentageTableRow foundrow = null;

            // Only the taxon ID is used to search, so a taxon maps to at most the single row
            // FindRow returns.
            if (Field.HasValue(rwExTaxonParentage.ValTaxonID))
            {
                string searchapproxexactexpr = SearchExpr(tbl.ColTaxonID, rwExTaxonParentage.ValTaxonID);

                foundrow = FindRow(tbl, tblTaxonParentage, searchapproxexactexpr, searchapproxexactexpr) as ExTaxonParentageTableRow;

            };

            // find parentage taxon
            if (Field.HasValue(EmptyField.ToString(rwExTaxonParentage.ValTaxonName1)) &&
                !Field.HasValue(rwExTaxonParentage.ValTaxonID1))
            {
                // A parent name is looked up only when its ID was not supplied directly.
                TaxonNameTableRow namerow = TaxonNameTableRules.GetTaxonNameRowFromName(
                        DbConfig.DbSettings,
                        rwExTaxonParentage.ValTaxonName1);

                if (namerow != null)
                    rwExTaxonParentage.ValTaxonID1 = namerow.ValTaxonID;
                else
                {
                    // An unknown parent is logged as an error, but the row is still merged or
                    // added with ValTaxonID1 unset.
                    rowError = true;
                    parseError.Append("Row " + rowno + " : Unknown parent: " +
                        Field.ToString(rwExTaxonParentage.ValTaxonName1) + Environment.NewLine);
                }
            }

            // find associated taxon
            if (Field.HasValue(EmptyField.ToString(rwExTaxonParentage.ValTaxonName2)) &&
                !Field.HasValue(rwExTaxonParentage.ValTaxonID2))
            {
                TaxonNameTableRow namerow = TaxonNameTableRules.GetTaxonNameRowFromName(
                        DbConfig.DbSettings,
                        rwExTaxonParentage.ValTaxonName2);

                if (namerow != null)
                    rwExTaxonParentage.ValTaxonID2 = namerow.ValTaxonID;
                else
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : Unknown parent: " +
                        Field.ToString(rwExTaxonParentage.ValTaxonName2) + Environment.NewLine);
                }
            }

            if (foundrow != null)
            {
                // The name columns are copied onto the matched row before any update, so they are
                // carried over whether or not U is present.
                foundrow.ValTaxonName1 = rwExTaxonParentage.ValTaxonName1;
                foundrow.ValTaxonName2 = rwExTaxonParentage.ValTaxonName2;

                string error = null;
                if (rowAction.Contains("U") &&
                    UpdateValue(rwExTaxonParentage, foundrow, out error))
                    foundrow.ValExUpdKind = ExUpdKindType.Update;

                if (error != null)
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + error + Environment.NewLine);
                }

                if (!Field.HasValue(foundrow.ValExSourceRow))
                    foundrow.ValExSourceRow = rowno;

                rwExTaxonParentage = null;
            }
            else
            {
                // Unlike the other methods, no negative key is assigned here; the row keeps the
                // ValTaxonID it was given.
                rwExTaxonParentage.ValExUpdKind = ExUpdKindType.Add;
                rwExTaxonParentage.ValExSourceRow = rowno;
                foundrow = rwExTaxonParentage;
            }
        }

        /// <summary>
        /// Matches the staged theme row by theme ID, or by taxon ID plus theme type code, merging
        /// it or staging it as an addition.
        /// </summary>
        void PrepTaxonTheme(int rowno)
        {
            if (rwExTaxonTheme == null) return;

            ExTaxonThemeTable tbl = rwExTaxonTheme.Table;

            ExTaxonThemeTableRow foundrow = null;

            string filter, bakfilter;


            // A given theme ID takes precedence, and the taxon and type code are then not used for
            // searching.
            if (Field.HasValue(rwExTaxonTheme.ValThemeID))
            {
                string searchapproxexactexpr = SearchExpr(tbl.ColThemeID, rwExTaxonTheme.ValThemeID);

                foundrow = FindRow(tbl, tblTaxonTheme, searchapproxexactexpr, searchapproxexactexpr) as ExTaxonThemeTableRow;

            }
            else if (Field.HasValue(rwExTaxonTheme.ValTaxonID) &&
                Field.HasValue(rwExTaxonTheme.ValThemeTypeCode))
            {
                int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                // The theme type code is resolved in the code list for the current user's
                // collection. Its code ID is used in the fallback filter.
                CodeListTableRow nametype = ExTaxonThemeTableRules.LookupCode(
                    rwExTaxonTheme.ValThemeTypeCode, dsCode, collid);


                if (nametype != null)
                {
                    filter = SearchExpr(tbl.ColTaxonID, rwExTaxonTheme.ValTaxonID) +
                          "AND " + SearchExpr(tbl.ColThemeTypeCode, rwExTaxonTheme.ValThemeTypeCode);


                    bakfilter = SearchExpr(tbl.ColTaxonID, rwExTaxonTheme.ValTaxonID) +
                          "AND " + SearchExpr(tbl.ColThemeTypeID, nametype.ValCodeID);

                    foundrow = FindRow(tbl, tblTaxonTheme, filter, bakfilter) as ExTaxonThemeTableRow;
                }
                else
                {
                    // An unknown theme code is logged but does not return; with foundrow still
                    // null, the row goes on to the add branch.
                    rowError = true;
                    parseError.Append("Row " + rowno + " : Unknown theme code: " +
                        Field.ToString(rwExTaxonTheme.ValThemeTypeCode) + Environment.NewLine);
                }
            };

            if (foundrow != null)
            {
                string error = null;
                if (rowAction.Contains("U") &&
                    UpdateValue(rwExTaxonTheme, foundrow, out error))
                    foundrow.ValExUpdKind = ExUpdKindType.Update;

                if (error != null)
                {
                    rowError = true;
                    parseError.Append("Row " + rowno + " : " + error + Environment.NewLine);
                }

                if (!Field.HasValue(foundrow.ValExSourceRow))
                    foundrow.ValExSourceRow = rowno;

                rwExTaxonTheme = null;
            }
            else
            {
                if (!Field.HasValue(rwExTaxonTheme.ValTaxonID))
                {
                    string msg = "Row " + rowno + " : Unknown taxonname - row ignored " +
                        Environment.NewLine;

                    // With X, a theme without a taxon is dropped without any message.
                    if (rowAction.Contains("X"))
                    {
                        rwExTaxonTheme = null;
                        return;
                    }
                    else
                    {
                        rowError = true;
                        parseError.Append(msg);
                    }
                }

                // The theme ID becomes the negated row number, replacing any supplied theme ID
                // that found no match.
                int irowneg = rowno * -1;
                rwExTaxonTheme.ValThemeID = irowneg;
                rwExTaxonTheme.ValExUpdKind = ExUpdKindType.Add;
                rwExTaxonTheme.ValExSourceRow = rowno;

                foundrow = rwExTaxonTheme;
            }
        }
    }
}
