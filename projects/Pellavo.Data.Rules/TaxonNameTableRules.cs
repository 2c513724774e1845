/*
 * Validates taxon name rows, fills in their derived values, and builds their display names. Table
 * validation raises SyncTable and settles ID references and accepted-name counts for each group of
 * related rows. It then validates every row: row validation fills missing IDs, checks the name
 * status against the ID reference, checks that name parts appear with their required companions,
 * normalizes parts through Hybrid and Author, rebuilds the plain and full taxon names and checks
 * that the name is not already in use. The static builders assemble names from group, species,
 * infraspecific, cultivar and trade name parts and append up to two linked names, which they load
 * through GetTaxonNameRow. UpdateHybridNames follows links upward to rebuild and store names that
 * embed a changed name, and PivotSynonymNames folds reader records into one row per key.
 */
namespace Pellavo.Data.Rules
{
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using Pellavo.Data.Access;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Threading;

    /// <summary>
    /// Only the two Validate overrides and CheckNameGroups use the instance state; the static
    /// builders and lookups need no instance and touch neither the events nor the ID generator.
    /// </summary>
    public class TaxonNameTableRules : DataTableRules
    {
        /// <summary>
        /// Backing delegate for SyncTable; the accessors below update it and the table overload of
        /// Validate invokes it before any check.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataTableRules.TableRulesSyncTableEventHandler SyncTableEvent;
        /// <summary>
        /// Backing delegate for SyncRow, invoked by the row overload of Validate for each live row
        /// before its checks run.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataTableRules.TableRulesSyncRowEventHandler SyncRowEvent;
        /// <summary>
        /// One ID generator per rules instance; Validate and CheckAcceptedNames take fresh name IDs
        /// from it for rows whose IDs are missing or negative.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen idGen;

        public TaxonNameTableRules()
        {
            this.idGen = new IdGen();
        }

        public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable
        {
            add
            {
                // Compare-and-swap loop: take a snapshot of the current delegate, build the
                // combined one, and store it only if the field still holds the snapshot. If
                // another thread changed the field in between, CompareExchange returns the newer
                // value and the loop retries with it, so a concurrent subscription is not lost.
                DataTableRules.TableRulesSyncTableEventHandler SyncTableEvent = this.SyncTableEvent;
                DataTableRules.TableRulesSyncTableEventHandler handler2;
                do
                {
                    handler2 = SyncTableEvent;
                    DataTableRules.TableRulesSyncTableEventHandler handler3 = (DataTableRules.TableRulesSyncTableEventHandler) Delegate.Combine(handler2, value);
                    SyncTableEvent = Interlocked.CompareExchange<DataTableRules.TableRulesSyncTableEventHandler>(ref this.SyncTableEvent, handler3, handler2);
                }
                while (SyncTableEvent != handler2);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove; removing a handler that was never
                // subscribed leaves the invocation list unchanged.
                DataTableRules.TableRulesSyncTableEventHandler SyncTableEvent = this.SyncTableEvent;
                DataTableRules.TableRulesSyncTableEventHandler handler2;
                do
                {
                    handler2 = SyncTableEvent;
                    DataTableRules.TableRulesSyncTableEventHandler handler3 = (DataTableRules.TableRulesSyncTableEventHandler) Delegate.Remove(handler2, value);
                    SyncTableEvent = Interlocked.CompareExchange<DataTableRules.TableRulesSyncTableEventHandler>(ref this.SyncTableEvent, handler3, handler2);
                }
                while (SyncTableEvent != handler2);
            }
        }

        /// <summary>
        /// Same lock-free accessors as SyncTable, applied to the per-row delegate.
        /// </summary>
        public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow
        {
            add
            {
                DataTableRules.TableRulesSyncRowEventHandler SyncRowEvent = this.SyncRowEvent;
                DataTableRules.TableRulesSyncRowEventHandler handler2;
                do
                {
                    handler2 = SyncRowEvent;
                    DataTableRules.TableRulesSyncRowEventHandler handler3 = (DataTableRules.TableRulesSyncRowEventHandler) Delegate.Combine(handler2, value);
                    SyncRowEvent = Interlocked.CompareExchange<DataTableRules.TableRulesSyncRowEventHandler>(ref this.SyncRowEvent, handler3, handler2);
                }
                while (SyncRowEvent != handler2);
            }
            remove
            {
                DataTableRules.TableRulesSyncRowEventHandler SyncRowEvent = this.SyncRowEvent;
                DataTableRules.TableRulesSyncRowEventHandler handler2;
                do
                {
                    handler2 = SyncRowEvent;
                    DataTableRules.TableRulesSyncRowEventHandler handler3 = (DataTableRules.TableRulesSyncRowEventHandler) Delegate.Remove(handler2, value);
                    SyncRowEvent = Interlocked.CompareExchange<DataTableRules.TableRulesSyncRowEventHandler>(ref this.SyncRowEvent, handler3, handler2);
                }
                while (SyncRowEvent != handler2);
            }
        }

        /// <summary>
        /// Nothing needs formatting before a seek on this table, so the override is empty.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>
        /// The order of steps matters. Subscribers sync the table first. CheckNameGroups then
        /// replaces negative self-referencing IDs and resets statuses in each group. Rows are
        /// validated only after that, so the row-level status check sees final IDs and statuses.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            // The cast throws InvalidCastException if any other table type is passed in.
            TaxonNameTable theTable = (TaxonNameTable) dtBase;
            if (this.SyncTableEvent != null)
            {
                this.SyncTableEvent(dtBase, new EventArgs());
            }
            this.CheckNameGroups(dbSettings, theTable);
            // Every row is visited by index, deleted ones included; the row overload returns early
            // for those.
            for (int i = 0; i < theTable.Count; i++)
            {
                this.Validate(dbSettings, theTable[i], lookupDataSet);
            }
        }

        /// <summary>
        /// Errors from an earlier pass are cleared first, so each column error set below comes from
        /// this pass only. Unchanged rows return early. For all other rows, missing values are
        /// filled, the rules are checked and both names are rebuilt.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            TaxonNameTableRow rwName = (TaxonNameTableRow) rwBase;
            if (rwName.HasErrors)
            {
                rwName.ClearErrors();
            }
            // Committing any pending edit makes RowState reflect the proposed values before the
            // state checks below.
            rwName.EndEdit();
            if (rwName.RowState == DataRowState.Deleted)
            {
                return;
            }
            if (this.SyncRowEvent != null)
            {
                this.SyncRowEvent(rwBase, new EventArgs());
            }
            // Checked a second time because a SyncRow subscriber may have deleted the row or
            // removed it from its table.
            if ((rwName.RowState == DataRowState.Deleted) || (rwName.RowState == DataRowState.Detached))
            {
                return;
            }
            // A stored name beginning with "&" forces the row to Modified. The steps below then
            // run and CreateName rebuilds ValTaxonName, even though no column was edited.
            if (Field.ToString(rwName.ValTaxonName).StartsWith("&") && (rwName.RowState == DataRowState.Unchanged))
            {
                rwName.SetModified();
            }
            // Unchanged rows skip every check and derivation below.
            if (rwName.RowState == DataRowState.Unchanged)
            {
                return;
            }

/// Get current user collection table row

            UserCredDataSet userCredDataSet = (UserCredDataSet) lookupDataSet.GetDataSet("UserCred");
			// The current user's collection row is passed to every group lookup, so the way groups
			// resolve depends on that collection.
			CollectionTableRow rwColl = CollectionTableRules.GetCollData(((CodeDataSet) lookupDataSet.GetDataSet("CodeData")).CollectionTable, UserCredDataSetRules.CollID(userCredDataSet));
			

            // A null or negative ID means the row has no stored ID yet, so it takes the next
            // generated one. Rows in a group whose negative ID matched their own reference were
            // already given new IDs by CheckNameGroups.
            if (Convert.IsDBNull(rwName.ValNameID) || (Convert.ToInt32(rwName.ValNameID) < 0))
            {
                rwName.ValNameID = this.idGen.NextId(dbSettings, rwName.Table);
            }

            NomenclType nomenclType = SysConfig.Value.NomenclType;

            // Without a valid reference the name points at itself: a new row that has just
            // received ID 812 gets ValNameIDRef 812. For an Accepted name this is the only form
            // that passes the status check.
            if (Convert.IsDBNull(rwName.ValNameIDRef) || (Convert.ToInt32(rwName.ValNameIDRef) < 0))
            {
                rwName.ValNameIDRef = rwName.ValNameID;
            }

            // A missing status becomes Erroneous_or_missing, which the status check below always
            // flags.
            if (Convert.IsDBNull(rwName.ValNameStatus))
            {
                rwName.ValNameStatus = NameStatusType.Erroneous_or_missing;
            }

/// **** NAME STATUS TYPE AND NAME REFERENCE ****

            NameStatusType nameStatusType = (NameStatusType) rwName.ValNameStatus;

            // Starts as an error and is cleared only by a status whose ID and reference pairing
            // fits, so Erroneous_or_missing and any status not listed below keep the error.
            bool isNameStatusError = true;

            if (nameStatusType != NameStatusType.Erroneous_or_missing)
            {
                int nameID = Convert.ToInt32(rwName.ValNameID);
                int nameIDRef = Convert.ToInt32(rwName.ValNameIDRef);

                // Accepted, Synonym_Heterotypic and Synonym require the ID to equal the reference;
                // Synonym_Homotypic requires them to differ. For example, a Synonym_Homotypic row
                // with ID 40 and reference 12 passes, while the same status with ID 40 and
                // reference 40 gets the column error.
                if ((nameStatusType == NameStatusType.Accepted) && (nameID == nameIDRef))
                {
                    isNameStatusError = false;
                }
                else if ((nameStatusType == NameStatusType.Synonym_Heterotypic) && (nameID == nameIDRef))
                {
                    isNameStatusError = false;
                }
                else if ((nameStatusType == NameStatusType.Synonym_Homotypic) && (nameID != nameIDRef))
                {
                    isNameStatusError = false;
                }
                else if ((nameStatusType == NameStatusType.Synonym) && (nameID == nameIDRef))
                {
                    isNameStatusError = false;
                }
            }

            if (isNameStatusError)
            {
                // Only the status column is flagged; the remaining checks still run.
                rwName.SetColumnError(rwName.Table.ColNameStatus, DataTableRules.ValueInvalidText());
            }

/// **** GROUP ID ****
            CheckGroupStatus(dbSettings, rwName.Table.ColGroupID, rwName, rwColl);
            

/// **** SPECIES ****
            
            rwName.ValSpecies = Hybrid.TranslateName(rwName.ValSpecies);

            // The author is replaced by its normalized form before the presence check, so both the
            // check and the names built later use the normalized value.
            rwName.ValSpeciesAuthor = Author.Validate(dbSettings, rwName.ValSpeciesAuthor);
            // An author with no species to belong to is flagged on the author column.
            if (!Field.HasValue(rwName.ValSpecies) && Field.HasValue(rwName.ValSpeciesAuthor))
            {
                rwName.SetColumnError(rwName.Table.ColSpeciesAuthor, DataTableRules.ValueInvalidText());
            }
            
/// **** INFRA 1 ****

            rwName.ValInfraName1 = Hybrid.TranslateName(rwName.ValInfraName1);

            // For Botanical names, an infraspecific type and name must be present together; either
            // one alone marks both columns. Zoological names skip this check, just as CreateName
            // ignores infraspecific types for them.
            if ((rwName.ValInfraType1.HasValue() != rwName.ValInfraName1.HasValue()) && (nomenclType == NomenclType.Botanical))
            {
                rwName.SetColumnError(rwName.Table.ColInfraType1, DataTableRules.ValueInvalidText());
                rwName.SetColumnError(rwName.Table.ColInfraName1, DataTableRules.ValueInvalidText());
            }

            // The same author-without-name rule as for the species, one level down.
            rwName.ValInfraAuthor1 = Author.Validate(dbSettings, rwName.ValInfraAuthor1);
            if (!Field.HasValue(rwName.ValInfraName1) && Field.HasValue(rwName.ValInfraAuthor1))
            {
                rwName.SetColumnError(rwName.Table.ColInfraAuthor1, DataTableRules.ValueInvalidText());
            }

/// --------------------------------------------------------
/// **** INFRA 2 ****

            rwName.ValInfraName2 = Hybrid.TranslateName(rwName.ValInfraName2);

            // Level 2 repeats the type and name pairing rule used for level 1.
            if ((rwName.ValInfraType2.HasValue() != rwName.ValInfraName2.HasValue()) && (nomenclType == NomenclType.Botanical))
            {
                rwName.SetColumnError(rwName.Table.ColInfraType2, DataTableRules.ValueInvalidText());
                rwName.SetColumnError(rwName.Table.ColInfraName2, DataTableRules.ValueInvalidText());
            }
            // Levels must be filled in order. A level 2 type or name without its level 1
            // counterpart marks the level 1 column as missing; for example, ValInfraName2 set with
            // ValInfraName1 empty flags ColInfraName1.
            if (rwName.ValInfraType2.HasValue() && !rwName.ValInfraType1.HasValue())
            {
                rwName.SetColumnError(rwName.Table.ColInfraType1, DataTableRules.ValueMissingText());
            }
            if (rwName.ValInfraName2.HasValue() && !rwName.ValInfraName1.HasValue())
            {
                rwName.SetColumnError(rwName.Table.ColInfraName1, DataTableRules.ValueMissingText());
            }

            rwName.ValInfraAuthor2 = Author.Validate(dbSettings, rwName.ValInfraAuthor2);
            if (!Field.HasValue(rwName.ValInfraName2) && Field.HasValue(rwName.ValInfraAuthor2))
            {
                rwName.SetColumnError(rwName.Table.ColInfraAuthor2, DataTableRules.ValueInvalidText());
            }

/// --------------------------------------------------------
/// **** INFRA 3 ****

            rwName.ValInfraName3 = Hybrid.TranslateName(rwName.ValInfraName3);

            // Level 3 repeats the pairing rule and requires level 2, in the same way that level 2
            // requires level 1.
            if ((rwName.ValInfraType3.HasValue() != rwName.ValInfraName3.HasValue()) && (nomenclType == NomenclType.Botanical))
            {
                rwName.SetColumnError(rwName.Table.ColInfraType3, DataTableRules.ValueInvalidText());
                rwName.SetColumnError(rwName.Table.ColInfraName3, DataTableRules.ValueInvalidText());
            }
            if (rwName.ValInfraType3.HasValue() && !rwName.ValInfraType2.HasValue())
            {
                rwName.SetColumnError(rwName.Table.ColInfraType2, DataTableRules.ValueMissingText());
            }
            if (rwName.ValInfraName3.HasValue() && !rwName.ValInfraName2.HasValue())
            {
                rwName.SetColumnError(rwName.Table.ColInfraName2, DataTableRules.ValueMissingText());
            }

            rwName.ValInfraAuthor3 = Author.Validate(dbSettings, rwName.ValInfraAuthor3);
            if (!Field.HasValue(rwName.ValInfraName3) && Field.HasValue(rwName.ValInfraAuthor3))
            {
                rwName.SetColumnError(rwName.Table.ColInfraAuthor3, DataTableRules.ValueInvalidText());
            }

/// --------------------------------------------------------
/// **** CULTIVAR ****

            rwName.ValCultivar = Hybrid.TranslateName(rwName.ValCultivar);

/// --------------------------------------------------------
/// **** NAME ID 1 ****

            if (rwName.ValNameID.Equals(rwName.ValNameID1))
            {
                // A name may not list itself as its first linked name; otherwise CreateName would
                // look up the row and embed the row's own stored name.
                rwName.SetColumnError(rwName.Table.ColNameID1, DataTableRules.ValueInvalidText());
            }

/// --------------------------------------------------------
/// **** NAME ID 2 ****

            if (rwName.ValNameID.Equals(rwName.ValNameID2))
            {
                // The same self-link rule applies to the second linked name.
                rwName.SetColumnError(rwName.Table.ColNameID2, DataTableRules.ValueInvalidText());
            }

/// --------------------------------------------------------
/// **** TRADE NAME ****
            if (rwName.ValTradeName.HasValue())
            {
                // Each pair of replacements collapses two characters into one, so afterwards every
                // "&" is "¬" and every "®" is "©". For example, "A&B®" becomes "A¬B©".
                string tradeName = Field.ToString(rwName.ValTradeName);

                // Avoid tagging errors
                tradeName = tradeName.Replace("¬", "&").Replace("&", "¬");
                tradeName = tradeName.Replace("©", "®").Replace("®", "©");

                rwName.ValTradeName = tradeName;
            }

            // A missing flag defaults to false, so CreateName and IsNameUnique treat the trade
            // name as unused unless the flag is explicitly true.
            if (Convert.IsDBNull(rwName.ValUseTradeName))
            {
                rwName.ValUseTradeName = false;
            }

/// --------------------------------------------------------
/// **** INFRA GROUP ****
            CheckGroupStatus(dbSettings, rwName.Table.ColInfraGroupID, rwName, rwColl);

/// --------------------------------------------------------
/// **** AUTHOR VALID ****
            rwName.ValAuthorValid = IsValidAuthor(rwName);

/// --------------------------------------------------------
/// **** TAXON NAME ****

            rwName.ValTaxonName = CreateName(dbSettings, rwName, rwColl);
            // Both names are built only after every part above has been normalized. ValHybrid is
            // then derived from the short name, and IsNameUnique needs both names, so these steps
            // must stay in this order.
            rwName.ValTaxonNameFull = CreateName(dbSettings, rwName, true, rwColl);
            

/// **** HYBRID ****
            rwName.ValHybrid = Hybrid.IsHybrid(rwName.ValTaxonName);
                  
/// --------------------------------------------------------
/// **** INUSE ****
            IsNameUnique(dbSettings, rwName);
            

            // PostValidate runs last, after every column error and derived value for this row has
            // been set.
            PostValidate(rwName);
        }

        /// <summary>
        /// Splits the table into groups of related names and runs CheckAcceptedNames on each. When
        /// the first parent relation's parent table has more than one row, each parent row's
        /// children form a group. Otherwise, including when the table has no parent relation, all
        /// rows form one group. An empty table is skipped.
        /// </summary>
        private void CheckNameGroups(DbSettings dbSettings, TaxonNameTable theTable)
        {
            if (theTable.Count == 0)
            {
                return;
            }

			new TaxonDataSet().TaxonNameTable.Clear();

            DataRelationCollection relations = theTable.ParentRelations;
            if (relations.Count > 0 && relations[0].ParentTable.Rows.Count > 1)
            {
                foreach (DataRow rwBase in relations[0].ParentTable.Rows)
                {
                    TaxonNameTableRow[] theRows = rwBase.GetChildRows(relations[0].RelationName) as TaxonNameTableRow[];
                    this.CheckAcceptedNames(dbSettings, theRows);
                }
            }
            else
            {
                // Copies all rows, deleted ones included; CheckAcceptedNames skips those.
                TaxonNameTableRow[] theRows = new TaxonNameTableRow[theTable.Rows.Count];
                theTable.Rows.CopyTo(theRows, 0);
                this.CheckAcceptedNames(dbSettings, theRows);
            }
        }

        /// <summary>
        /// For one group, replaces placeholder IDs and enforces that exactly one live row is
        /// Accepted. A row whose ID and reference are equal and negative gets a new ID, and every
        /// live row that referenced the old value is repointed. For example, A(ID -1, ref -1) and
        /// B(ref -1) become A(ID 700, ref 700) and B(ref 700).
        /// </summary>
        private void CheckAcceptedNames(DbSettings dbSettings, TaxonNameTableRow[] theRows)
        {
            int num = 0;
            foreach (TaxonNameTableRow rwName in theRows)
            {
                if ((rwName.RowState != DataRowState.Deleted) && (rwName.RowState != DataRowState.Detached))
                {
                    if (!Convert.IsDBNull(rwName.ValNameStatus) && (Convert.ToInt32(rwName.ValNameStatus) == (int)NameStatusType.Accepted))
                    {
                        num++;
                    }
                    if (!Convert.IsDBNull(rwName.ValNameID) && !Convert.IsDBNull(rwName.ValNameIDRef))
                    {
                        int iD = Convert.ToInt32(rwName.ValNameID);
                        int iDRef = Convert.ToInt32(rwName.ValNameIDRef);
                        // Only a negative ID that equals its own reference counts as a
                        // placeholder; a row with equal non-negative values keeps them.
                        if ((iDRef < 0) && (iD == iDRef))
                        {
                            int num4 = (int)this.idGen.NextId(dbSettings, rwName.Table);
                            rwName.ValNameIDRef = num4;
                            rwName.ValNameID = num4;
                            // The inner pass covers rows both before and after the current one,
                            // because referencing rows can appear anywhere in the group.
                            foreach (TaxonNameTableRow row in theRows)
                            {
                                if (((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached)) && (!Convert.IsDBNull(row.ValNameIDRef) && (Convert.ToInt32(row.ValNameIDRef) == iDRef)))
                                {
                                    row.ValNameIDRef = num4;
                                }
                            }
                        }
                    }
                }
            }
            // With more than one Accepted row, every Accepted live row is reset, so none stays
            // Accepted and row validation flags each of them.
            if (num > 1)
            {
                foreach (TaxonNameTableRow row2 in theRows)
                {
                    // A live row with a null status is skipped, as it cannot be accepted.
                    if (((row2.RowState != DataRowState.Deleted) && (row2.RowState != DataRowState.Detached)) && !Convert.IsDBNull(row2.ValNameStatus) && (Convert.ToInt32(row2.ValNameStatus) == (int)NameStatusType.Accepted))
                    {
                        row2.ValNameStatus = NameStatusType.Erroneous_or_missing;
                    }
                }
            }
            else if (num == 0)
            {
                // With no Accepted row, every live row is reset whatever its previous status, so
                // each one is flagged during row validation.
                foreach (TaxonNameTableRow row3 in theRows)
                {
                    if ((row3.RowState != DataRowState.Deleted) && (row3.RowState != DataRowState.Detached))
                    {
                        row3.ValNameStatus = NameStatusType.Erroneous_or_missing;
                    }
                }
            }
        }
        
        /// <summary>
        /// Short form without authors.
        /// </summary>
        public static string CreateName(DbSettings dbSettings, TaxonNameTableRow rw, CollectionTableRow rwColl)
        {
            return CreateName(dbSettings, rw, false, rwColl);
        }

        /// <summary>
        /// Returns the empty string when the row has no group or the group lookup returns null.
        /// Each part is appended with a leading space, so missing parts leave no double spaces.
        /// Authors appear only when fullname is true. Names of linked rows are appended after " ¬
        /// ".
        /// </summary>
        public static string CreateName(DbSettings dbSettings, TaxonNameTableRow rw, bool fullname, CollectionTableRow rwColl)
        {
            string name = string.Empty;

            if (Field.ToValue(rw.ValGroupID) == null)
            {
                return name;
            }

            TaxGroupTableRow rwTaxGroup = TaxGroupTableRules.GetTaxGroup(dbSettings, rw.ValGroupID, null, rwColl);
            if (rwTaxGroup == null)
            {
                return name;
            }
            string groupName = Field.ToString(rwTaxGroup.ValGroupName);
            name += groupName;
            
            // Linked rows are loaded through LookupData into a new data set, not taken from the
            // table being validated, so unstored edits to a linked row are not seen here.
            TaxonNameTableRow rwTaxonName1 = GetTaxonNameRow(dbSettings, rw.ValNameID1);
            TaxonNameTableRow rwTaxonName2 = GetTaxonNameRow(dbSettings, rw.ValNameID2);

            NomenclType nomenclType = SysConfig.Value.NomenclType;

            // Botanical names take species, three infraspecific levels, cultivar group, cultivar
            // and trade name. Zoological names take only species and infraspecific names, without
            // types, cultivar or trade name. Any other nomenclature type yields the group name
            // plus linked names only.
            if (nomenclType == NomenclType.Botanical)
            {
                // Use GREX unless the GREX marker is active, or if a cultivar group is present
                bool useGrex = !DbSysConfig.UseSpecialConfig(dbSettings, "HasGREXMarker") || rw.ValCultivarGroup.HasValue();

                // Chooses whether the cultivar group is placed after the cultivar rather than
                // before it.
                bool bracketsInCultivar = DbSysConfig.UseSpecialConfig(dbSettings, "CVGRBracketLeft");

                if (rw.ValSpecies.HasValue())
                {
                    name += " " + Field.ToString(rw.ValSpecies);
                }

                if (fullname && rw.ValSpeciesAuthor.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValSpeciesAuthor));
                }

                // CreateInfraName returns either "" or text that begins with a space, so its
                // result is appended without a separator.
                name += CreateInfraName(rw.ValInfraType1, rw.ValInfraName1, useGrex, false);

                if (fullname && rw.ValInfraAuthor1.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValInfraAuthor1));
                }

                name += CreateInfraName(rw.ValInfraType2, rw.ValInfraName2, useGrex, false);

                if (fullname && rw.ValInfraAuthor2.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValInfraAuthor2));
                }

                name += CreateInfraName(rw.ValInfraType3, rw.ValInfraName3, useGrex, false);

                if (fullname && rw.ValInfraAuthor3.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValInfraAuthor3));
                }
                
                // With ValCultivarGroup "Alba" and a cultivar present, the group text is "‘Alba
                // Group’"; without a cultivar it is "Alba Group" with no quotes. With cultivar
                // "'Snow'" the result ends in "‘Alba Group’ 'Snow'", or in "'Snow' ‘Alba Group’"
                // when CVGRBracketLeft is on.
                string cultivarGroup = null;
                if (rw.ValCultivarGroup.HasValue())
                {
                    cultivarGroup = Field.ToString(rw.ValCultivarGroup) + " Group";
                    if (rw.ValCultivar.HasValue())
                    {
                        cultivarGroup = "‘" + cultivarGroup + "’";
                    }
                }

                if (!bracketsInCultivar && cultivarGroup.HasValue())
                {
                    name += " " + cultivarGroup;
                }
                
                if (rw.ValCultivar.HasValue())
                {
                    name += " " + Field.ToString(rw.ValCultivar);
                }

                if (bracketsInCultivar && cultivarGroup.HasValue())
                {
                    name += " " + cultivarGroup;
                }

                // Equals(true) holds only for a boxed true, so a DBNull or false flag leaves the
                // trade name out.
                if (rw.ValTradeName.HasValue() && rw.ValUseTradeName.Equals(true))
                {
                    name += " " + Field.ToString(rw.ValTradeName);
                }
            }
            else if (nomenclType == NomenclType.Zoological)
            {
                if (rw.ValSpecies.HasValue())
                {
                    name += " " + Field.ToString(rw.ValSpecies);
                }

                if (fullname && rw.ValSpeciesAuthor.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValSpeciesAuthor));
                }

                if (rw.ValInfraName1.HasValue())
                {
                    name += " " + Field.ToString(rw.ValInfraName1);
                }

                if (fullname && rw.ValInfraAuthor1.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValInfraAuthor1));
                }

                if (rw.ValInfraName2.HasValue())
                {
                    name += " " + Field.ToString(rw.ValInfraName2);
                }

                if (fullname && rw.ValInfraAuthor2.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValInfraAuthor2));
                }

                if (rw.ValInfraName3.HasValue())
                {
                    name += " " + Field.ToString(rw.ValInfraName3);
                }

                if (fullname && rw.ValInfraAuthor3.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValInfraAuthor3));
                }
            }

            if (rwTaxonName1 != null)
            {
                // Takes the linked row's stored name instead of rebuilding it, so a dependent name
                // changes only when it is itself rebuilt, as UpdateHybridNames does.
                string infraName = fullname ? Field.ToString(rwTaxonName1.ValTaxonNameFull) : Field.ToString(rwTaxonName1.ValTaxonName);

                // Shorten the name of the first taxonName if the group is the same.
                if (rw.ValGroupID.Equals(rwTaxonName1.ValGroupID))
                {
                    string tmpGroup;
                    int sub;

                    tmpGroup = Field.ToString(groupName);
                    // sub is the number of leading characters of the group name kept before the
                    // "." (1 normally, 2 after a leading "×", 3 after a leading "&"). For group
                    // "Rosa" and linked name "Rosa canina", Remove(1, 3) gives "R canina" and
                    // Insert gives "R. canina".
                    sub = tmpGroup.StartsWith("&") ? 3 : (tmpGroup.StartsWith("×") ? 2 : 1);
                    if (infraName.StartsWith(tmpGroup))
                    {
                        infraName = infraName.Remove(sub, tmpGroup.Length - sub).Insert(sub, ".");
                    }

                    // Builds this row's species text with the listed marker substitutions and
                    // removes it from the start of the linked name when it matches there; in the
                    // full form the species author is part of the matched text.
                    tmpGroup = Field.ToString(rw.ValSpecies).Replace("{_", "<_");
                    if (tmpGroup == "_")
                    {
                        tmpGroup = "×";
                    }
                    else if ((tmpGroup.Length >= 2) && (tmpGroup.Substring(0, 2) == "¬_"))
                    {
                        tmpGroup = "×" + tmpGroup.Substring(1);
                    }

                    if (fullname)
                    {
                        tmpGroup += " " + Field.ToString(rw.ValSpeciesAuthor);
                    }

                    if (infraName.StartsWith(tmpGroup))
                    {
                        infraName = infraName.Remove(0, tmpGroup.Length).TrimStart();
                    }
                }

                // A linked name that starts with "×", or that has links of its own, is put in
                // parentheses so its parts stay grouped inside this name.
                if (infraName.StartsWith("×") || rwTaxonName1.ValNameID1.HasValue() || rwTaxonName1.ValNameID2.HasValue())
                {
                    infraName = "(" + infraName + ")";
                }

                if (infraName.Length > 0)
                {
                    name += " ¬ " + infraName;
                }
            }

            // The second linked name goes through the same steps as the first.
            if (rwTaxonName2 != null)
            {
                string infraName = fullname ? Field.ToString(rwTaxonName2.ValTaxonNameFull) : Field.ToString(rwTaxonName2.ValTaxonName);

                // Shorten the name of the second taxonName if the group is the same.
                if (rw.ValGroupID.Equals(rwTaxonName2.ValGroupID))
                {
                    string tmpGroup;
                    int sub;

                    tmpGroup = Field.ToString(groupName);
                    sub = tmpGroup.StartsWith("&") ? 3 : (tmpGroup.StartsWith("×") ? 2 : 1);
                    if (infraName.StartsWith(tmpGroup))
                    {
                        infraName = infraName.Remove(sub, tmpGroup.Length - sub).Insert(sub, ".");
                    }

                    tmpGroup = Field.ToString(rw.ValSpecies).Replace("{_", "<_");
                    if (tmpGroup == "_")
                    {
                        tmpGroup = "×";
                    }
                    else if ((tmpGroup.Length >= 2) && (tmpGroup.Substring(0, 2) == "¬_"))
                    {
                        tmpGroup = "×" + tmpGroup.Substring(1);
                    }

                    if (fullname)
                    {
                        tmpGroup += " " + Field.ToString(rw.ValSpeciesAuthor);
                    }

                    if (infraName.StartsWith(tmpGroup))
                    {
                        infraName = infraName.Remove(0, tmpGroup.Length).TrimStart();
                    }
                }

                if (infraName.StartsWith("×") || rwTaxonName2.ValNameID1.HasValue() || rwTaxonName2.ValNameID2.HasValue())
                {
                    infraName = "(" + infraName + ")";
                }

                if (infraName.Length > 0)
                {
                    // When a first link is already present, the name built so far is wrapped
                    // before the second link is added, so "A ¬ B" plus "C" gives "(A ¬ B) ¬ C".
                    if ((rwTaxonName1 != null) && name.Contains("¬"))
                    {
                        name = "(" + name + ")";
                    }
                    name += " ¬ " + infraName;
                }
            }

            return Hybrid.TranslateName(name).ToString();
        }

        /// <summary>
        /// Tagged variant of CreateName. The group is wrapped as "&amp;group&amp;", species and
        /// zoological infraspecific names as "%name%", and CreateInfraName is asked for tagged
        /// output. Links are joined with " %≠%" rather than " ¬ ". Linked names are rebuilt
        /// recursively in tagged form instead of being read from stored names, and the name built
        /// so far is not wrapped in parentheses before a second link.
        /// </summary>
        public static string CreateNameTagged(DbSettings dbSettings, TaxonNameTableRow rw, bool fullname, CollectionTableRow rwColl)
        {
            string name = string.Empty;

            if (Field.ToValue(rw.ValGroupID) == null)
            {
                return name;
            }

            TaxGroupTableRow rwTaxGroup = TaxGroupTableRules.GetTaxGroup(dbSettings, rw.ValGroupID, null, rwColl);
            if (rwTaxGroup == null)
            {
                return name;
            }
            string groupName = Field.ToString(rwTaxGroup.ValGroupName);
            name += "&" + groupName + "&";

            TaxonNameTableRow rwTaxonName1 = GetTaxonNameRow(dbSettings, rw.ValNameID1);
            TaxonNameTableRow rwTaxonName2 = GetTaxonNameRow(dbSettings, rw.ValNameID2);

            NomenclType nomenclType = SysConfig.Value.NomenclType;


            if (nomenclType == NomenclType.Botanical)
            {
                // Use GREX unless the GREX marker is active, or if a cultivar group is present
                bool useGrex = !DbSysConfig.UseSpecialConfig(dbSettings, "HasGREXMarker") || rw.ValCultivarGroup.HasValue();

                bool bracketsInCultivar = DbSysConfig.UseSpecialConfig(dbSettings, "CVGRBracketLeft");

                if (rw.ValSpecies.HasValue())
                {
                    name += " %" + Field.ToString(rw.ValSpecies) + "%";
                }

                if (fullname && rw.ValSpeciesAuthor.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValSpeciesAuthor));
                }

                name += CreateInfraName(rw.ValInfraType1, rw.ValInfraName1, useGrex, true);

                if (fullname && rw.ValInfraAuthor1.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValInfraAuthor1));
                }

                name += CreateInfraName(rw.ValInfraType2, rw.ValInfraName2, useGrex, true);

                if (fullname && rw.ValInfraAuthor2.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValInfraAuthor2));
                }

                name += CreateInfraName(rw.ValInfraType3, rw.ValInfraName3, useGrex, true);

                if (fullname && rw.ValInfraAuthor3.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValInfraAuthor3));
                }

                string cultivarGroup = null;
                if (rw.ValCultivarGroup.HasValue())
                {
                    cultivarGroup = Field.ToString(rw.ValCultivarGroup) + " Group";
                    if (rw.ValCultivar.HasValue())
                    {
                        cultivarGroup = "‘" + cultivarGroup + "’";
                    }
                }

                if (!bracketsInCultivar && cultivarGroup.HasValue())
                {
                    name += " " + cultivarGroup;
                }

                if (rw.ValCultivar.HasValue())
                {
                    name += " " + Field.ToString(rw.ValCultivar);
                }

                if (bracketsInCultivar && cultivarGroup.HasValue())
                {
                    name += " " + cultivarGroup;
                }

                if (rw.ValTradeName.HasValue() && rw.ValUseTradeName.Equals(true))
                {
                    name += " " + Field.ToString(rw.ValTradeName);
                }
            }
            else if (nomenclType == NomenclType.Zoological)
            {
                if (rw.ValSpecies.HasValue())
                {
                    name += " %" + Field.ToString(rw.ValSpecies) + "%";
                }

                if (fullname && rw.ValSpeciesAuthor.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValSpeciesAuthor));
                }

                if (rw.ValInfraName1.HasValue())
                {
                    name += " %" + Field.ToString(rw.ValInfraName1) + "%";
                }

                if (fullname && rw.ValInfraAuthor1.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValInfraAuthor1));
                }

                if (rw.ValInfraName2.HasValue())
                {
                    name += " %" + Field.ToString(rw.ValInfraName2) + "%";
                }

                if (fullname && rw.ValInfraAuthor2.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValInfraAuthor2));
                }

                if (rw.ValInfraName3.HasValue())
                {
                    name += " %" + Field.ToString(rw.ValInfraName3) + "%";
                }

                if (fullname && rw.ValInfraAuthor3.HasValue())
                {
                    name += " " + Author.RemoveMarks(Field.ToString(rw.ValInfraAuthor3));
                }
            }

            if (rwTaxonName1 != null)
            {
                string infraName = CreateNameTagged(dbSettings, rwTaxonName1, fullname, rwColl);

                // Shorten the name of the first taxonName if the group is the same.
                if (rw.ValGroupID.Equals(rwTaxonName1.ValGroupID))
                {
                    string tmpGroup;
                    int sub;

                    // Shortens the group on the tagged text. Because tmpGroup starts with "&", sub
                    // is 3, and Remove/Insert keep the first sub + 1 characters and the closing
                    // "&", replacing the characters in between with ".".
                    tmpGroup = "&" + Field.ToString(groupName) + "&";
                    sub = tmpGroup.StartsWith("&") ? 3 : (tmpGroup.StartsWith("×") ? 2 : 1);
                    if (infraName.StartsWith(tmpGroup))
                    {
                        infraName = infraName.Remove(sub + 1, tmpGroup.Length - sub - 2).Insert(sub + 1, ".");
                    }

                    tmpGroup = Field.ToString(rw.ValSpecies).Replace("{_", "<_");
                    if (tmpGroup == "_")
                    {
                        tmpGroup = "×";
                    }
                    else if ((tmpGroup.Length >= 2) && (tmpGroup.Substring(0, 2) == "¬_"))
                    {
                        tmpGroup = "×" + tmpGroup.Substring(1);
                    }

                    tmpGroup = "&" + tmpGroup + "&";

                    if (fullname)
                    {
                        tmpGroup += " " + Field.ToString(rw.ValSpeciesAuthor);
                    }

                    if (infraName.StartsWith(tmpGroup))
                    {
                        infraName = infraName.Remove(0, tmpGroup.Length).TrimStart();
                    }
                }

                if (infraName.StartsWith("×") || rwTaxonName1.ValNameID1.HasValue() || rwTaxonName1.ValNameID2.HasValue())
                {
                    infraName = "(" + infraName + ")";
                }

                if (infraName.Length > 0)
                {
                    name += " %≠%" + infraName;
                }
            }

            if (rwTaxonName2 != null)
            {
                string infraName = CreateNameTagged(dbSettings, rwTaxonName2, fullname, rwColl);

                // Shorten the name of the second taxonName if the group is the same.
                if (rw.ValGroupID.Equals(rwTaxonName2.ValGroupID))
                {
                    string tmpGroup;
                    int sub;

                    // The same group shortening on the tagged text, for the second linked name.
                    tmpGroup = "&" + Field.ToString(groupName) + "&";
                    sub = tmpGroup.StartsWith("&") ? 3 : (tmpGroup.StartsWith("×") ? 2 : 1);
                    if (infraName.StartsWith(tmpGroup))
                    {
                        infraName = infraName.Remove(sub + 1, tmpGroup.Length - sub - 2).Insert(sub + 1, ".");
                    }

                    tmpGroup = Field.ToString(rw.ValSpecies).Replace("{_", "<_");
                    if (tmpGroup == "_")
                    {
                        tmpGroup = "×";
                    }
                    else if ((tmpGroup.Length >= 2) && (tmpGroup.Substring(0, 2) == "¬_"))
                    {
                        tmpGroup = "×" + tmpGroup.Substring(1);
                    }

                    tmpGroup = "&" + tmpGroup + "&";

                    if (fullname)
                    {
                        tmpGroup += " " + Field.ToString(rw.ValSpeciesAuthor);
                    }

                    if (infraName.StartsWith(tmpGroup))
                    {
                        infraName = infraName.Remove(0, tmpGroup.Length).TrimStart();
                    }
                }

                if (infraName.StartsWith("×") || rwTaxonName2.ValNameID1.HasValue() || rwTaxonName2.ValNameID2.HasValue())
                {
                    infraName = "(" + infraName + ")";
                }

                if (infraName.Length > 0)
                {
                    name += " %≠%" + infraName;
                }
            }
            return Hybrid.TranslateName(name).ToString();
        }

        /// <summary>
        /// Group and species only, without abbreviation or authors.
        /// </summary>
        public static string CreateGenusSpeciesName(DbSettings dbSettings, TaxonNameTableRow rw, CollectionTableRow rwColl)
        {
            return CreateGenusSpeciesName(dbSettings, rw, false, false, rwColl);
        }

        /// <summary>
        /// Builds the group and species of this row, then appends the genus-species names of linked
        /// rows after " ¬ ", with the same parentheses rule as CreateName. Returns the empty string
        /// as is when the row has no resolvable group.
        /// </summary>
        public static string CreateGenusSpeciesName(DbSettings dbSettings, TaxonNameTableRow rw, bool abbrev, bool fullname, CollectionTableRow rwColl)
        {
            string name = CreateGenusSpeciesPart(dbSettings, rw, abbrev, fullname, rwColl);

            if (string.IsNullOrEmpty(name))
            {
                return name;
            }

            TaxonNameTableRow rwTaxonName1 = GetTaxonNameRow(dbSettings, rw.ValNameID1);
            TaxonNameTableRow rwTaxonName2 = GetTaxonNameRow(dbSettings, rw.ValNameID2);

            if (rwTaxonName1 != null)
            {
                // The abbrev flag for the recursive call comes from comparing groups, not from
                // this call's abbrev, which applies only to this row's own part; a linked row in
                // the same group is shown as, for example, "R. canina".
                string infraName = CreateGenusSpeciesName(dbSettings, rwTaxonName1, rw.ValGroupID.Equals(rwTaxonName1.ValGroupID), fullname, rwColl);
                if (infraName.StartsWith("×") || rwTaxonName1.ValNameID1.HasValue() || rwTaxonName1.ValNameID2.HasValue())
                {
                    infraName = "(" + infraName + ")";
                }

                if (infraName.Length > 0)
                {
                    name += " ¬ " + infraName;
                }
            }

            if (rwTaxonName2 != null)
            {
                string infraName = CreateGenusSpeciesName(dbSettings, rwTaxonName2, rw.ValGroupID.Equals(rwTaxonName2.ValGroupID), fullname, rwColl);
                if (infraName.StartsWith("×") || rwTaxonName2.ValNameID1.HasValue() || rwTaxonName2.ValNameID2.HasValue())
                {
                    infraName = "(" + infraName + ")";
                }

                if (infraName.Length > 0)
                {
                    name += " ¬ " + infraName;
                }
            }

            return Hybrid.TranslateName(name).ToString();
        }

        /// <summary>
        /// Produces the group name (abbreviated when abbrev is true), then the species, then the
        /// species author when fullname is true. Abbreviation keeps 1, 2 or 3 leading characters as
        /// in CreateName, so "Rosa" becomes "R.".
        /// </summary>
        private static string CreateGenusSpeciesPart(DbSettings dbSettings, TaxonNameTableRow rw, bool abbrev, bool fullname, CollectionTableRow rwColl)
        {
            string name = string.Empty;
            if (Field.ToValue(rw.ValGroupID) == null)
            {
                return name;
            }

            string groupName;
            TaxGroupTableRow rwTaxGroup = TaxGroupTableRules.GetTaxGroup(dbSettings, rw.ValGroupID, null, rwColl);
            if (rwTaxGroup != null)
            {
                groupName = Field.ToString(rwTaxGroup.ValGroupName);
            }
            else 
            {
                return name;
            }

            if (abbrev)
            {
                string oldgroupName = Field.ToString(groupName);
                int sub = groupName.StartsWith("&") ? 3 : (groupName.StartsWith("×") ? 2 : 1);
                groupName = groupName.Remove(sub, oldgroupName.Length - sub).Insert(sub, ".");
            }

            name += groupName;

            if (rw.ValSpecies.HasValue())
            {
                name += " " + Field.ToString(rw.ValSpecies);
            }

            if (fullname && rw.ValSpeciesAuthor.HasValue())
            {
                name += " " + Author.RemoveMarks(Field.ToString(rw.ValSpeciesAuthor));
            }

            return Hybrid.TranslateName(name).ToString();
        }

        /// <summary>
        /// Returns what follows the group and species in the stored ValTaxonName. For example,
        /// stored "Rosa canina 'Snow'" with part "Rosa canina" gives "'Snow'". Replace removes
        /// every occurrence of the part, not only the leading one.
        /// </summary>
        public static string CreateInfraCultivarName(DbSettings dbSettings, TaxonNameTableRow rw, CollectionTableRow rwColl)
        {
            string name = string.Empty;

            string infraCultivarNamename = CreateGenusSpeciesPart(dbSettings, rw, false, false, rwColl);

            if (string.IsNullOrEmpty(infraCultivarNamename))
            {
                return name;
            }

            TaxonNameTableRow rwTaxonName1 = GetTaxonNameRow(dbSettings, rw.ValNameID1);
            TaxonNameTableRow rwTaxonName2 = GetTaxonNameRow(dbSettings, rw.ValNameID2);

            // A row with any resolvable linked name returns the empty string.
            if (rwTaxonName1 != null || rwTaxonName2 != null)
            {
                return name;
            }
            name = Field.ToString(rw.ValTaxonName).Replace(infraCultivarNamename, string.Empty).Trim();

            return name;
        }

        /// <summary>
        /// Formats one infraspecific level as text with a leading space, or returns "" when both
        /// type and name are empty. A type T not found in CFG_INFRASPECIFIC_TERMS (searched as 'T'
        /// in quotes) comes before name N as " T N", or " T %N%" when tagged. A listed type follows
        /// the name as " N T", is dropped when useGrex is false, and in that branch the name is
        /// never tagged.
        /// </summary>
        public static string CreateInfraName(object infraType, object infraName, bool useGrex, bool tagged)
        {
            string infraTypeValue = Field.ToString(infraType);
            string infraNameValue = Field.ToString(infraName);

            if (infraTypeValue.Length == 0 && infraNameValue.Length == 0)
            {
                return string.Empty;
            }

            string infraFull = string.Empty;

            if (!DataRulesResources.CFG_INFRASPECIFIC_TERMS.Contains("'" + infraTypeValue + "'"))
            {
                if (tagged)
                {
                    if (infraNameValue.Length > 0)
                    {
                        infraNameValue = "%" + infraNameValue + "%";
                    }
                }

                if (infraTypeValue.Length > 0)
                {
                    infraFull += " " + infraTypeValue;
                }

                if (infraNameValue.Length > 0)
                {
                    infraFull += " " + infraNameValue;
                }
            }
            else
            {
                if (infraNameValue.Length > 0)
                {
                    infraFull += " " + infraNameValue;
                }

                if (infraTypeValue.Length > 0)
                {
                    if (useGrex)
                    {
                        infraFull += " " + infraTypeValue;
                    }
                }
            }

            return infraFull;
        }

        /// <summary>
        /// Returns null for an empty ID or when LookupData reports no match. Each call builds its
        /// own TaxonDataSet, so rows returned by separate calls are independent of each other.
        /// </summary>
        public static TaxonNameTableRow GetTaxonNameRow(DbSettings dbSettings, object nameID)
        {
            if (!nameID.HasValue())
            {
                return null;
            }

            TaxonNameTable table = new TaxonDataSet().TaxonNameTable;
            TaxonNameTableRow rw = table.NewRow();
            if (LookupData(dbSettings, table, nameID, rw))
            {
                return rw;
            }
            return null;
        }

        /// <summary>
        /// Seeks by exact ValTaxonName, using the new row as a template, and returns a row only
        /// when exactly one match is found; no match or several matches give null.
        /// </summary>
        public static TaxonNameTableRow GetTaxonNameRowFromName(DbSettings dbSettings, object taxonName)
        {
            if (!taxonName.HasValue())
            {
                return null;
            }

            TaxonNameTable table = new TaxonDataSet().TaxonNameTable;
            TaxonNameTableRow rw = table.NewRow();
            rw.ValTaxonName = taxonName;
            DataSetRules.SeekDataDirect(dbSettings, table, rw, null);
            if (table.Count == 1)
            {
                return table[0];
            }
            return null;
        }

        /// <summary>
        /// Loads every name carrying the given taxon ID, collects their name IDs and passes them to
        /// the recursive overload. An empty taxon ID does nothing.
        /// </summary>
        public static void UpdateHybridNames(DbSettings dbSettings, object taxonID, CollectionTableRow rwColl)
        {
            if (!taxonID.HasValue())
            {
                return;
            }
            
            TaxonNameTable table = new TaxonDataSet().TaxonNameTable;
            table.Clear();
            // taxonID is converted to an integer before it is put into the filter text; a value
            // Convert.ToInt32 cannot convert throws here.
            DataSetRules.SeekDataDirect(dbSettings, table, "vw_taxonName.valTaxonID=" + Convert.ToInt32(taxonID).ToString() + " ");
            if (table.Count > 0)
            {
                List<int> nameIDs = new List<int>(table.Count);
                foreach (TaxonNameTableRow row in table)
                {
                    nameIDs.Add(Convert.ToInt32(row.ValNameID));
                }

                UpdateHybridNames(dbSettings, table, nameIDs, rwColl);
            }
        
        }

        /// <summary>
        /// For each ID, finds the rows that link to it through NameID1 or NameID2, rebuilds both of
        /// their names, stores them, and then repeats for those rows' IDs. Storing must come first,
        /// because the deeper CreateName calls read linked names back through GetTaxonNameRow. For
        /// example, if C links to B and B links to A, refreshing A rewrites B, and the next level
        /// rewrites C from B's newly stored name.
        /// </summary>
        private static void UpdateHybridNames(DbSettings dbSettings, TaxonNameTable table, List<int> nameIDs, CollectionTableRow rwColl)
        {

            foreach (int nameID in nameIDs)
            {
                // The one table is cleared and refilled for every ID. The loop runs over nameIDs,
                // not over the table, so the clearing done here and in deeper calls does not
                // disturb it.
                table.Clear();

                DataSetRules.SeekDataDirect(dbSettings, table, "vw_taxonName.valNameID1=" + nameID.ToString() + " OR vw_taxonName.valNameID2=" + nameID.ToString());
                if (table.Count > 0)
                {
                    List<int> parentNameIDs = new List<int>(table.Count);

                    foreach (TaxonNameTableRow row in table)
                    {
                        row.ValTaxonName = CreateName(dbSettings, row, false, rwColl);
                        row.ValTaxonNameFull = CreateName(dbSettings, row, true, rwColl);

                        parentNameIDs.Add(Convert.ToInt32(row.ValNameID));
                    }

                    DataSetRules.StoreDataDirect(dbSettings, table.DataSet, table);
                    UpdateHybridNames(dbSettings, table, parentNameIDs, rwColl);
                }
            }
        }

        /// <summary>
        /// True only for an Added row in which no column other than NameID, NameIDRef, TaxonID and
        /// NameStatus holds a value, that is, a blank row with only keys and status filled in.
        /// </summary>
        private static bool IsNewTaxonNameRow(TaxonNameTableRow rwName)
        {
            if (rwName.RowState != DataRowState.Added)
            {
                return false;
            }

            bool firstCol = true;
            DataColumn[] cols = { rwName.Table.ColNameID, rwName.Table.ColNameIDRef, rwName.Table.ColTaxonID, rwName.Table.ColNameStatus };

            foreach (DataColumn col in rwName.Table.Columns)
            {
                bool isAColumn = false;
                foreach (DataColumn col2 in cols)
                {
                    if (col.Equals(col2))
                    {
                        isAColumn = true;
                        break;
                    }
                }

                if (!isAColumn && rwName[col].HasValue())
                {
                    firstCol = false;
                    break;
                }
            }
            
            return firstCol;
        }

        private static bool AreValuesChanged(DataRow row, DataColumn col)
        {
            return Field.HasChanged(row[col, DataRowVersion.Current], row[col, DataRowVersion.Original]);
        }


        /// <summary>
        /// Returns true at the first row for which DataSetRules.HasChanges reports changes. Blank
        /// new rows, as judged by IsNewTaxonNameRow, are skipped, so a table holding only such rows
        /// returns false, as does an empty table.
        /// </summary>
        public static bool HasChanges(TaxonNameTable dt)
        {
            bool flag = false;
            foreach (TaxonNameTableRow rw in dt)
            {
                if (!IsNewTaxonNameRow(rw))
                {
                    flag = DataSetRules.HasChanges(rw, true);
                }

                if (flag)
                {
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Skips rows that lack either name. When TaxonAccess reports the name in use, the same
        /// message is set on the group column, on every filled name-part column, on the trade name
        /// only if it is used, on both link columns if set, and on the row itself.
        /// </summary>
        private static void IsNameUnique(DbSettings dbSettings, TaxonNameTableRow rwName)
        {
            if (!rwName.ValTaxonName.HasValue() || !rwName.ValTaxonNameFull.HasValue())
            {
                return;
            }

            // Disposed in the finally block, so the access object is released even if the check
            // throws.
            TaxonAccess acc = new TaxonAccess(dbSettings);
            try
            {
                if (acc.IsTaxonNameInUse(rwName.ValTaxonName, rwName.ValTaxonNameFull, rwName.ValNameID, rwName.ValNameStatus))
                {
                    string errorMessage = Resources.TAXONNAMEEXISTS;

                    rwName.SetColumnError(rwName.Table.ColGroupID, errorMessage);
                    if (rwName.ValSpecies.HasValue())
                    {
                        rwName.SetColumnError(rwName.Table.ColSpecies, errorMessage);
                    }
                    if (rwName.ValInfraType1.HasValue())
                    {
                        rwName.SetColumnError(rwName.Table.ColInfraType1, errorMessage);
                    }
                    if (rwName.ValInfraName1.HasValue())
                    {
                        rwName.SetColumnError(rwName.Table.ColInfraName1, errorMessage);
                    }
                    if (rwName.ValInfraType2.HasValue())
                    {
                        rwName.SetColumnError(rwName.Table.ColInfraType2, errorMessage);
                    }
                    if (rwName.ValInfraName2.HasValue())
                    {
                        rwName.SetColumnError(rwName.Table.ColInfraName2, errorMessage);
                    }
                    if (rwName.ValInfraType3.HasValue())
                    {
                        rwName.SetColumnError(rwName.Table.ColInfraType3, errorMessage);
                    }
                    if (rwName.ValInfraName3.HasValue())
                    {
                        rwName.SetColumnError(rwName.Table.ColInfraName3, errorMessage);
                    }
                    if (rwName.ValCultivarGroup.HasValue())
                    {
                        rwName.SetColumnError(rwName.Table.ColCultivarGroup, errorMessage);
                    }
                    if (rwName.ValCultivar.HasValue())
                    {
                        rwName.SetColumnError(rwName.Table.ColCultivar, errorMessage);
                    }
                    if (rwName.ValTradeName.HasValue() && rwName.ValUseTradeName.Equals(true))
                    {
                        rwName.SetColumnError(rwName.Table.ColTradeName, errorMessage);
                    }
                    if (rwName.ValNameID1.HasValue())
                    {
                        rwName.SetColumnError(rwName.Table.ColNameID1, errorMessage);
                    }
                    if (rwName.ValNameID2.HasValue())
                    {
                        rwName.SetColumnError(rwName.Table.ColNameID2, errorMessage);
                    }

                    rwName.RowError = errorMessage;
                }
            }
            finally
            {
                acc.Dispose();
            }
        }

        /// <summary>
        /// Flags the given group column when the row is Accepted and its group resolves to a
        /// Deprecated group. A row with no group, no status or another status passes without an
        /// error, as does one whose group lookup returns null. Validate applies this to both the
        /// main group column and the infra group column.
        /// </summary>
        private static void CheckGroupStatus(DbSettings dbSettings, DataColumn groupColumn, TaxonNameTableRow rwName, CollectionTableRow rwColl)
        {
            if (Field.ToValue(rwName[groupColumn]) == null || Field.ToValue(rwName.ValNameStatus) == null)
            {
                return;
            }

            if (Convert.ToInt32(rwName.ValNameStatus) != (int)NameStatusType.Accepted)
            {
                return;
            }

            TaxGroupTableRow rwTaxGroup = TaxGroupTableRules.GetTaxGroup(dbSettings, rwName[groupColumn], null, rwColl);
            if (rwTaxGroup == null)
            {
                return;
            }

            if (Convert.ToInt32(rwTaxGroup.ValGroupStatus) == Convert.ToInt32(GroupStatusType.Deprecated))
            {
                rwName.SetColumnError(groupColumn, DataTableRules.ValueInvalidText());
            }
        }

        /// <summary>
        /// Each author is checked against its own name part and the part above it: the species
        /// author against no parent, level 1 against the species, level 2 against level 1, level 3
        /// against level 2. All four checks must pass, and evaluation stops at the first failure.
        /// </summary>
        private static bool IsValidAuthor(TaxonNameTableRow rwName)
        {
            return
                Author.IsValid(string.Empty, Field.ToString(rwName.ValSpecies), Field.ToString(rwName.ValSpeciesAuthor)) &&
                Author.IsValid(Field.ToString(rwName.ValSpecies), Field.ToString(rwName.ValInfraName1), Field.ToString(rwName.ValInfraAuthor1)) &&
                Author.IsValid(Field.ToString(rwName.ValInfraName1), Field.ToString(rwName.ValInfraName2), Field.ToString(rwName.ValInfraAuthor2)) &&
                Author.IsValid(Field.ToString(rwName.ValInfraName2), Field.ToString(rwName.ValInfraName3), Field.ToString(rwName.ValInfraAuthor3));
        }

        /// <summary>
        /// Folds reader records into one row per key, joining non-empty synonym values with
        /// valueSep. Records with the same key must arrive one after another; a key that appears
        /// again later starts a second row with that key, and adding that row breaks the primary
        /// key constraint. Example: (1,"a"), (1,"b"), (2,null) with "; " gives (1,"a; b") and (2,
        /// DBNull).
        /// </summary>
        public static DataTable PivotSynonymNames(IDataReader dataValues, string keyColumn, string synonymColumn, string valueSep)
        {
            DataTable dt = new DataTable();
            DataRow dr = null;

            int keyOrd;
            int valOrd;
            string valString;
            int valID;

            // Starting key compared with the first record's key; when they differ, the first
            // output row is started.
            string keyString = "#%$";

            keyOrd = dataValues.GetOrdinal(keyColumn);
            int synonymOrd = dataValues.GetOrdinal(synonymColumn);
            // The key column keeps the reader's field type, while the synonym column is always a
            // string.
            dt.Columns.Add(dataValues.GetName(keyOrd), dataValues.GetFieldType(keyOrd));
            dt.Constraints.Add("PK", dt.Columns[keyColumn], true);

            string thisKeyString;
            string synonymName;

            int intKeyCol = dt.Columns[keyColumn].Ordinal;

            dt.Columns.Add(synonymColumn, typeof(string));
            valID = dt.Columns[synonymColumn].Ordinal;

            while (dataValues.Read())
            {
                thisKeyString = dataValues[keyOrd].ToString();
                // A new key first adds the finished previous row, so each row is added only once
                // all of its synonyms have been collected.
                if (thisKeyString != keyString)
                {
                    if (dr != null)
                    {
                        dt.Rows.Add(dr);
                    }
                    dr = dt.NewRow();
                    dr[intKeyCol] = dataValues[keyOrd];  // the row is empty, we set only the key
                    keyString = thisKeyString;
                }

                // A null or empty synonym leaves the row unchanged, so a key with no synonyms
                // keeps DBNull in the synonym column.
                synonymName = Field.HasValue(dataValues[synonymOrd]) ? Field.ToString(dataValues[synonymOrd]) : string.Empty;
                if (synonymName.Length == 0)
                {
                    continue;
                }

                // The separator is added only between values, never before the first one.
                valString = Convert.IsDBNull(dr[valID]) ? string.Empty : dr[valID].ToString();
                if (valString.Length > 0)
                {
                    valString += valueSep;
                }
                dr[valID] = valString + synonymName;
            }

            // The last row is added here because no later key change adds it; an empty reader
            // yields an empty table that still has both columns.
            if (dr != null)
            {
                dt.Rows.Add(dr);
            }

            return dt;
        }

}
}
