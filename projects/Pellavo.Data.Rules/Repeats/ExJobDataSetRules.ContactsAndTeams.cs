/*
 * Moves staged rows from an exchange job dataset into the database, with one method for each kind
 * of record: determination histories, extended contacts, individuals, teams and stock localities.
 * Every method follows the same path: it walks its staging table, turns rows with update kind 1
 * into new rows of a fresh target dataset, and marks any kind it does not handle, or a failed
 * lookup, on the staging row itself. The methods that also take kind 2 first load the existing
 * database row and then copy the staged values onto it. If the staging table then has errors,
 * nothing is stored and false is returned. Otherwise the target table is stored, the matching
 * ImpoInfo package is filled so staged keys can be mapped to stored rows, and each staging row
 * gets its database status.
 */
namespace Pellavo.Data.Rules {
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using Caltevan.Common;
    using Caltevan.Data;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    
    public partial class ExJobDataSetRules : DataSetRules {
        
        /// <summary>
        /// Accepts only update kind 1 and turns each such staged row into a DetHistory row of a new
        /// collection dataset. The collection object each row points to must exist, so it is
        /// checked first in the local CollObject table and then in the database. A failed object
        /// lookup sets the object-invalid status, but the row still goes on to the kind check. On
        /// an exception in delta mode, the staging row is marked as an error before the exception
        /// is rethrown.
        /// </summary>
        internal bool ImportIndividualLinks(ExJobDataSet exJobDataSet, ExDetHistoryTableRow exDetHistoryTableRow, ExJobDataSetRules.ImpoInfo impoInfo, NameValueCollection exElements) {
            CollectionDataSetRules collectionDataSetRules = new CollectionDataSetRules(this.DbSettings, this.LookupDataSet);
            CollectionDataSet collectionDataSet = new CollectionDataSet();
            CollObjectTable collObjectTable = collectionDataSet.CollObjectTable;
            DetHistoryTable detHistoryTable = collectionDataSet.DetHistoryTable;
            // A non-null exDetHistoryTableRow switches to delta mode, where only the staging row
            // with the same ExItemID is processed. When it is null, every row that passes
            // ExItemIsValid is processed.
            bool delta = exDetHistoryTableRow != null;
            foreach (ExDetHistoryTableRow item in exJobDataSet.ExDetHistoryTable) {
                if (ExItemIsValid(item.ValExItemStatus, item.ValExUpdKind, delta)) {
                    if (!delta || item.ValExItemID.Equals(exDetHistoryTableRow.ValExItemID)) {
                        // Valid CollObject
                        CollObjectTableRow collObjectTableRow = (CollObjectTableRow)collObjectTable.Rows.Find(item.ValObjectID);
                        // Find uses the CollObject table's primary key. A hit means an earlier
                        // staging row already loaded this object, so each object ID is looked up
                        // in the database at most once per call.
                        if (collObjectTableRow == null) {
                            collObjectTableRow = collObjectTable.NewRow();
                            object objectId = item.ValObjectID;
                            // collectionObjectTablePackage maps the internal keys of objects
                            // created earlier in this import to their database keys. The database
                            // lookup needs the database key. For example, if the package maps
                            // staged key "X" to 42, the lookup runs with 42.
                            if ((impoInfo.collectionObjectTablePackage != null) && impoInfo.collectionObjectTablePackage.Contains(objectId)) {
                                objectId = impoInfo.collectionObjectTablePackage[objectId];
                            }
                            // LookupData fills collObjectTableRow from the database. When it
                            // returns false, the staging row is flagged against ColObjectID with
                            // Ex_OBJINV.
                            if (!DataTableRules.LookupData(base.DbSettings, collObjectTable, objectId, collObjectTableRow)) {
    							item.ValExItemStatus = GenerateExItemStatus(item, exJobDataSet.ExDetHistoryTable.ColObjectID, Field.ToString(item.ValExSourceRow), Resources.Ex_OBJINV, exElements);
                            }
                        }
                        // Only kind 1 is handled here; kind 2 and every other kind fall through to
                        // the kind error.
                        if (item.ValExUpdKind.Equals(1)) {
                            DetHistoryTableRow row = detHistoryTable.NewRow();
                            CopyRow(item, row);
                            detHistoryTable.AddRow(row);
                        } else {
    						item.ValExItemStatus = GenerateExItemStatus(item, exJobDataSet.ExDetHistoryTable.ColExUpdKind, Field.ToString(item.ValExSourceRow), Resources.Ex_KINDERR, exElements);
                        }
                    }
                }
            }
            // Any error in the staging table aborts the whole batch before the database is
            // touched, so a partly valid file stores nothing.
            if (exJobDataSet.ExDetHistoryTable.HasErrors) {
                return false;
            }
            // Replace internal primary key values with database primary key values
            if (impoInfo.collectionObjectTablePackage != null) {
                foreach (DetHistoryTableRow row in detHistoryTable) {
                    // Reading a field of a Deleted row throws, so those rows and Detached rows are
                    // skipped.
                    if ((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached) && impoInfo.collectionObjectTablePackage.Contains(row.ValObjectID)) {
                        row.ValObjectID = impoInfo.collectionObjectTablePackage[row.ValObjectID];
                    }
                }
            }
            // Store DetHistories
            if (detHistoryTable.Count > 0) {
                // The package is built from ColDetID before the store and filled by
                // PopulateTablePackage after it. This lets the status loop below index it by each
                // staging row's ValDetID.
                impoInfo.detHistoryTablePackage = ImpoInfo.GenerateTablePackage(detHistoryTable, detHistoryTable.ColDetID);
                bool dbItemIsValid = false;
                try {
                    // The boolean result is kept so it can be passed into every staging row's
                    // status and returned afterwards.
                    dbItemIsValid = collectionDataSetRules.StoreData(collectionDataSet);
                    ImpoInfo.PopulateTablePackage(impoInfo.detHistoryTablePackage, detHistoryTable, detHistoryTable.ColDetID);
                    // This loop uses the same two filters as the first loop, so only the rows that
                    // were copied receive a database status.
                    foreach (ExDetHistoryTableRow exRow in exJobDataSet.ExDetHistoryTable) {
                        if (ExItemIsValid(exRow.ValExItemStatus, exRow.ValExUpdKind, delta)) {
                            if (!delta || exRow.ValExItemID.Equals(exDetHistoryTableRow.ValExItemID)) {
                                exRow.ValExItemStatus = GenerateDbItemStatus(dbItemIsValid, impoInfo.detHistoryTablePackage[exRow.ValDetID], detHistoryTable, Field.ToString(exRow.ValExSourceRow), exElements);
                            }
                        }
                    }
                } catch {
                    // In delta mode the single staging row is looked up again by ExItemID and set
                    // to Error, so the caller can see which item failed. In full mode no row is
                    // marked, and the exception propagates either way.
                    if (delta) {
                        ExDetHistoryTableRow errorRow = exJobDataSet.ExDetHistoryTable.FindByExItemID(Convert.ToInt32(exDetHistoryTableRow.ValExItemID));
                        if (errorRow != null) {
                            errorRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                // A false result from StoreData is returned only after every processed staging row
                // has received its status.
                if (!dbItemIsValid) {
                    return dbItemIsValid;
                }
            }
            // True is also returned when there was nothing to store, for example when every row
            // was filtered out.
            return true;
        }
        
        /// <summary>
        /// Builds ExtContact rows and their role rows from staged contacts. Kind 1 creates a
        /// contact with one role per listed contact type. Kind 2 updates an existing contact and
        /// adds only the listed roles that the database does not already hold; existing roles are
        /// never removed here. After a store that does not throw, the shared ExtContact lookup
        /// table is reloaded from the database.
        /// </summary>
        internal bool ImportExtendedContacts(ExJobDataSet exJobDataSet, ExExtContactTableRow exExtContactTableRow, ExJobDataSetRules.ImpoInfo impoInfo, NameValueCollection exElements) {
            ContactDataSetRules contactDataSetRules = new ContactDataSetRules(DbSettings, LookupDataSet);
            ContactDataSet ContactDataSet = new ContactDataSet();
            ExtContactTable ExtContactTable = ContactDataSet.ExtContactTable;
            ExtContactRoleTable ExtContactRoleTable = ContactDataSet.ExtContactRoleTable;
            bool delta = exExtContactTableRow != null;
            foreach (ExExtContactTableRow row in exJobDataSet.ExExtContactTable) {
                if (ExItemIsValid(row.ValExItemStatus, row.ValExUpdKind, delta)) {
                    if (!delta || row.ValExItemID.Equals(exExtContactTableRow.ValExItemID)) {
                        if (row.ValExUpdKind.Equals(1)) {
                            ExtContactTableRow containerRow = ExtContactTable.NewRow();
                            CopyRow(row, containerRow);
                            ExtContactTable.AddRow(containerRow);
                            // ValContactTypeIDs is a '|'-separated list, and empty entries are
                            // removed. For example, "A||B|" yields two role rows, A and B, while
                            // an empty string yields none.
                            foreach (string containerIndividualId in Field.ToString(row.ValContactTypeIDs).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries)) {
                                ExtContactRoleTableRow containerRoleRow;
                                containerRoleRow = ExtContactRoleTable.NewRow();
                                // The role takes its contact ID from containerRow after CopyRow,
                                // so it matches the contact row that will be stored.
                                containerRoleRow.ValContactID = containerRow.ValContactID;
                                containerRoleRow.ValContTypeID = containerIndividualId;
                                ExtContactRoleTable.AddRow(containerRoleRow);
                            }
                        } else if (row.ValExUpdKind.Equals(2)) {
                            ExtContactTableRow lookupRow = ExtContactTable.NewRow();
                            // LookupData returns true only if the contact exists in the database.
                            // Find then fetches that contact's row from the local table by key,
                            // and CopyRow overwrites it with the staged values.
                            if (DataTableRules.LookupData(base.DbSettings, ExtContactTable, row.ValContactID, lookupRow)) {
                                ExtContactTableRow containerRow = ExtContactTable.NewRow();
                                containerRow = (ExtContactTableRow)ExtContactTable.Rows.Find(row.ValContactID);
                                CopyRow(row, containerRow);
                                string[] containerIds = Field.ToString(row.ValContactTypeIDs).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
                                // Add only the roles that are not stored yet
                                if (containerIds.Length > 0) {
                                    // testRole is a scratch table reused for each type ID. It is
                                    // cleared before every seek, so its Count reflects only the
                                    // current contact and type pair.
                                    ExtContactRoleTable testRole = new ExtContactRoleTable();
                                    
                                    foreach (string scontainerIds in containerIds)
                                    {
                                        testRole.Clear();
                                        ExtContactRoleTableRow newRow = testRole.NewRow();
                                        newRow.ValContactID = containerRow.ValContactID;
                                        newRow.ValContTypeID = scontainerIds;
                                        // The seek key row carries both the contact ID and the
                                        // type ID. A count of zero afterwards means the pair is
                                        // not stored yet, so only new pairs become role rows and
                                        // existing roles are not duplicated.
                                        DataSetRules.SeekDataDirect(base.DbSettings, testRole, newRow, null);
                                        if (testRole.Count == 0)
                                        {
                                            ExtContactRoleTableRow newRoleRow = ExtContactRoleTable.NewRow();
                                            newRoleRow.ValContactID = containerRow.ValContactID;
                                            newRoleRow.ValContTypeID = scontainerIds;
                                            ExtContactRoleTable.AddRow(newRoleRow);
                                        }
                                    }
                                }
                            } else {
                                // A contact that cannot be found is flagged against ColContactID
                                // with Ex_CONTACTINV.
                                row.ValExItemStatus = GenerateExItemStatus(row, exJobDataSet.ExExtContactTable.ColContactID, Field.ToString(row.ValExSourceRow), Resources.Ex_CONTACTINV, exElements);
                            }
                        } else {
                            // Any update kind other than 1 or 2 is flagged against ColExUpdKind.
                            row.ValExItemStatus = GenerateExItemStatus(row, exJobDataSet.ExExtContactTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, exElements);
                        }
                    }
                }
            }
            if (exJobDataSet.ExExtContactTable.HasErrors) {
                return false;
            }
            // Store ExtContacts
            if (ExtContactTable.Count > 0) {
                // As in the other methods, the package is generated from staged ContactIDs before
                // the store and populated after it.
                impoInfo.extContactTablePackage = ImpoInfo.GenerateTablePackage(ExtContactTable, ExtContactTable.ColContactID);
                bool dbItemIsValid = false;
                try {
                    // The whole contact dataset is passed along with the table, so the role rows
                    // added above go with it.
                    dbItemIsValid = contactDataSetRules.StoreData(ExtContactTable.DataSet, ExtContactTable);
                    ImpoInfo.PopulateTablePackage(impoInfo.extContactTablePackage, ExtContactTable, ExtContactTable.ColContactID);
                    foreach (ExExtContactTableRow row in exJobDataSet.ExExtContactTable) {
                        if (ExItemIsValid(row.ValExItemStatus, row.ValExUpdKind, delta)) {
                            if (!delta || row.ValExItemID.Equals(exExtContactTableRow.ValExItemID)) {
                                row.ValExItemStatus = GenerateDbItemStatus(dbItemIsValid, impoInfo.extContactTablePackage[row.ValContactID], ExtContactTable, Field.ToString(row.ValExSourceRow), exElements);
                            }
                        }
                    }

                    // if there is at least one valid ExtContact then and only then do we hit the database
                    CodeDataSet lookupDataSet = (CodeDataSet)(base.LookupDataSet.GetDataSet(Pellavo.Data.ExtendedContactDataSet.tableName));
                    // The local variable is reassigned to the shared lookup table, which is
                    // cleared and refilled from the database so later lookups see the new
                    // contacts. This runs whenever StoreData returns, even if it returned false.
                    ExtContactTable = lookupDataSet.ExtContactTable;
                    ExtContactTable.Clear();
                    DataSetRules.FillDataDirect(base.DbSettings, ExtContactTable.DataSet, ExtContactTable, null);
                } catch {
                    if (delta) {
                        // Delta-mode failure marking, the same as in the other import methods.
                        ExExtContactTableRow row = exJobDataSet.ExExtContactTable.FindByExItemID(Convert.ToInt32(exExtContactTableRow.ValExItemID));
                        if (row != null) {
                            row.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                if (!dbItemIsValid) {
                    return dbItemIsValid;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Builds Individual rows together with their link and synonym child rows.
        /// ValIndividualLinks holds '|'-separated "type:url" pairs, and ValIndividualSyn holds
        /// "fullname:title" pairs. Kind 1 adds everything as new rows. Kind 2 loads the individual,
        /// copies the staged values onto it, then deletes all stored links and synonyms and re-adds
        /// the staged ones, so both lists are replaced as a whole.
        /// </summary>
        internal bool ImportIndividuals(ExJobDataSet exJobDataSet, ExIndividualTableRow exIndividualTableRow, ExJobDataSetRules.ImpoInfo impoInfo, NameValueCollection exElements) {
            IndividualDataSetRules individualDataSetRules = new IndividualDataSetRules(DbSettings, LookupDataSet);
            IndividualDataSet IndividualDataSet = new IndividualDataSet();
            IndividualTable IndividualTable = IndividualDataSet.IndividualTable;
            IndividualLinkTable IndividualLinkTable = IndividualDataSet.IndividualLinkTable;
            IndividualSynTable IndividualSynTable = IndividualDataSet.IndividualSynTable;
            bool delta = exIndividualTableRow != null;
            foreach (ExIndividualTableRow row in exJobDataSet.ExIndividualTable) {
                if (ExItemIsValid(row.ValExItemStatus, row.ValExUpdKind, delta)) {
                    if (!delta || row.ValExItemID.Equals(exIndividualTableRow.ValExItemID)) {
                        if (row.ValExUpdKind.Equals(1)) {
                            IndividualTableRow containerRow = IndividualTable.NewRow();
                            CopyRow(row, containerRow);
                            IndividualTable.AddRow(containerRow);
                            foreach (string containerIndividualLink in Field.ToString(row.ValIndividualLinks).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries)) {
                                // Splitting on ':' with empty entries removed keeps only the first
                                // two parts. For example, "Home:Site" gives type "Home" and URL
                                // "Site", a part without a colon sets only the type, and "::" sets
                                // neither field but still adds a row.
                                string[] containerIndividualLinkItem = containerIndividualLink.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                                IndividualLinkTableRow containerIndividualLinkRow = IndividualLinkTable.NewRow();
                                // Child rows take the staged ValIndID, the same key the individual
                                // row receives through CopyRow.
                                containerIndividualLinkRow.ValIndID = row.ValIndID;
                                if (containerIndividualLinkItem.Length >= 1) {
                                    containerIndividualLinkRow.ValURLType = containerIndividualLinkItem[0].Trim();
                                }
                                if (containerIndividualLinkItem.Length >= 2) {
                                    containerIndividualLinkRow.ValURL = containerIndividualLinkItem[1].Trim();
                                }
                                IndividualLinkTable.AddRow(containerIndividualLinkRow);
                            }
                            // Synonyms use the same two-level split as links: "Ann Smith:Dr" gives
                            // full name "Ann Smith" and title "Dr".
                            foreach (string containerIndividualSyn in Field.ToString(row.ValIndividualSyn).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries)) {
                                string[] containerIndividualSynItem =containerIndividualSyn.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                                IndividualSynTableRow containerIndividualSynRow = IndividualSynTable.NewRow();
                                containerIndividualSynRow.ValIndID = row.ValIndID;
                                if (containerIndividualSynItem.Length >= 1) {
                                    containerIndividualSynRow.ValFullName = containerIndividualSynItem[0].Trim();
                                }
                                if (containerIndividualSynItem.Length >= 2) {
                                    containerIndividualSynRow.ValTitle = containerIndividualSynItem[1].Trim();
                                }
                                IndividualSynTable.AddRow(containerIndividualSynRow);
                            }
                        } else if (row.ValExUpdKind.Equals(2)) {
                            IndividualTableRow lookupRow = IndividualTable.NewRow();
                            // The update path needs the individual to exist in the database.
                            // Otherwise the row is flagged with Ex_INDIVIDUALINV.
                            if (DataTableRules.LookupData(base.DbSettings, IndividualTable, row.ValIndID, lookupRow)) {
                                IndividualTableRow containerRow = IndividualTable.NewRow();
                                containerRow=(IndividualTableRow)IndividualTable.Rows.Find(row.ValIndID);
                                CopyRow(row, containerRow);
                                IndividualLinkTableRow containerLinkRow = IndividualLinkTable.NewRow();
                                containerLinkRow.ValIndID = row.ValIndID;

                                // Seeking with only ValIndID loads this individual's stored links
                                // into IndividualLinkTable, so they can be deleted below.
                                SeekDataDirect(base.DbSettings, IndividualLinkTable, containerLinkRow, null);
                                foreach (IndividualLinkTableRow lkr in IndividualLinkTable)
                                {
                                    // Rows already deleted, such as rows of an earlier staged row
                                    // for the same individual, are skipped.
                                    if (lkr.RowState != DataRowState.Deleted && lkr.RowState != DataRowState.Detached)
                                    {
                                        // The ID filter keeps link rows that belong to other
                                        // individuals in this batch.
                                        if (lkr.ValIndID.Equals(row.ValIndID))
                                        {
                                            // AcceptChanges makes the row Unchanged, so Delete
                                            // marks it Deleted instead of removing an Added row
                                            // from the table. The row therefore stays in the
                                            // collection being enumerated, and the store can issue
                                            // a delete for it.
                                            lkr.AcceptChanges();
                                            lkr.Delete();
                                        }
                                    }
                                }

                                // The staged links are added as new rows after the deletions, so
                                // the stored set ends up equal to the staged list.
                                foreach (string containerIndividualLink in Field.ToString(row.ValIndividualLinks).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries)) {
                                    string[] containerIndividualLinkItem = containerIndividualLink.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                                    IndividualLinkTableRow containerIndividualLinkRow = IndividualLinkTable.NewRow();
                                    containerIndividualLinkRow.ValIndID = row.ValIndID;
                                    if (containerIndividualLinkItem.Length >= 1) {
                                        containerIndividualLinkRow.ValURLType = containerIndividualLinkItem[0].Trim();
                                    }
                                    if (containerIndividualLinkItem.Length >= 2) {
                                        containerIndividualLinkRow.ValURL = containerIndividualLinkItem[1].Trim();
                                    }
                                    IndividualLinkTable.AddRow(containerIndividualLinkRow);
                                }


                                IndividualSynTableRow containerIndividualSynRow = IndividualSynTable.NewRow();
                                containerIndividualSynRow.ValIndID = row.ValIndID;
                                // Stored synonyms for this individual are loaded, so the loop
                                // below can mark them for deletion by the same
                                // AcceptChanges-then-Delete step used for links.
                                SeekDataDirect(base.DbSettings, IndividualSynTable, containerIndividualSynRow, null);
                                foreach (IndividualSynTableRow ikr in IndividualSynTable)
                                {
                                    if (ikr.RowState != DataRowState.Deleted && ikr.RowState != DataRowState.Detached)
                                    {
                                        if (ikr.ValIndID.Equals(row.ValIndID))
                                        {
                                            ikr.AcceptChanges();
                                            ikr.Delete();
                                        }
                                    }
                                }
                                // The staged synonyms replace the deleted ones.
                                // containerIndividualSynRow is reused for each new row once the
                                // seek is done.
                                foreach (string containerIndividualSyn in Field.ToString(row.ValIndividualSyn).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries)) {
                                    string[] containerIndividualSynItem =containerIndividualSyn.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                                    containerIndividualSynRow = IndividualSynTable.NewRow();
                                    containerIndividualSynRow.ValIndID = row.ValIndID;
                                    if (containerIndividualSynItem.Length >= 1) {
                                        containerIndividualSynRow.ValFullName = containerIndividualSynItem[0].Trim();
                                    }
                                    if (containerIndividualSynItem.Length >= 2) {
                                        containerIndividualSynRow.ValTitle = containerIndividualSynItem[1].Trim();
                                    }
                                    IndividualSynTable.AddRow(containerIndividualSynRow);
                                }
                            } else {
                                row.ValExItemStatus = GenerateExItemStatus(row, exJobDataSet.ExIndividualTable.ColIndID, Field.ToString(row.ValExSourceRow), Resources.Ex_INDIVIDUALINV, exElements);
                            }
                        } else {
                            // Any update kind other than 1 or 2 is flagged against ColExUpdKind.
                            row.ValExItemStatus = GenerateExItemStatus(row, exJobDataSet.ExIndividualTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, exElements);
                        }
                    }
                }
            }
            if (exJobDataSet.ExIndividualTable.HasErrors) {
                return false;
            }
            // Store Individuals
            if (IndividualTable.Count > 0) {
                // The package keyed by staged IndIDs is built before the store and filled after
                // it, for the status step below.
                impoInfo.individualTablePackage = ImpoInfo.GenerateTablePackage(IndividualTable, IndividualTable.ColIndID);
                bool dbItemIsValid = false;
                try {
                    // Passing IndividualTable.DataSet sends the link and synonym changes along
                    // with the individuals.
                    dbItemIsValid = individualDataSetRules.StoreData(IndividualTable.DataSet, IndividualTable);
                    ImpoInfo.PopulateTablePackage(impoInfo.individualTablePackage, IndividualTable, IndividualTable.ColIndID);
                    foreach (ExIndividualTableRow row in exJobDataSet.ExIndividualTable) {
                        if (ExItemIsValid(row.ValExItemStatus, row.ValExUpdKind, delta)) {
                            if (!delta || row.ValExItemID.Equals(exIndividualTableRow.ValExItemID)) {
                                row.ValExItemStatus = GenerateDbItemStatus(dbItemIsValid, impoInfo.individualTablePackage[row.ValIndID], IndividualTable, Field.ToString(row.ValExSourceRow), exElements);
                            }
                        }
                    }

                    // The shared Individual lookup table is cleared and reloaded from the database
                    // so later lookups in the same import see the stored individuals.
                    CodeDataSet lookupDataSet = (CodeDataSet)(base.LookupDataSet.GetDataSet(Pellavo.Data.Individual.tableName));
                    IndividualTable = lookupDataSet.IndividualTable;
                    IndividualTable.Clear();
                    DataSetRules.FillDataDirect(base.DbSettings, IndividualTable.DataSet, IndividualTable, null);
                } catch {
                    if (delta) {
                        // Delta-mode failure marking, the same as in the other import methods.
                        ExIndividualTableRow row = exJobDataSet.ExIndividualTable.FindByExItemID(Convert.ToInt32(exIndividualTableRow.ValExItemID));
                        if (row != null) {
                            row.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                if (!dbItemIsValid) {
                    return dbItemIsValid;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Builds Team rows and their member rows from staged teams. ValIndNamesID is a
        /// '|'-separated list of individual IDs, and each member gets a sort sequence from its
        /// position in the list. Kind 1 creates the team. Kind 2 loads the stored team, deletes all
        /// its members and re-adds the staged list, so both membership and order are replaced.
        /// After a store that does not throw, the shared Team lookup table is reloaded.
        /// </summary>
        internal bool ImportTeams(ExJobDataSet exJobDataSet, ExTeamTableRow exTeamTableRow, ExJobDataSetRules.ImpoInfo impoInfo, NameValueCollection exElements) {
            TeamDataSetRules teamDataSetRules = new TeamDataSetRules(this.DbSettings, this.LookupDataSet);
            TeamDataSet TeamDataSet = new TeamDataSet();
            TeamTable TeamTable = TeamDataSet.TeamTable;
            TeamIndividualTable TeamIndividualTable = TeamDataSet.TeamIndividualTable;
            bool delta = exTeamTableRow != null;
            foreach (ExTeamTableRow row in exJobDataSet.ExTeamTable) {
                if (ExItemIsValid(row.ValExItemStatus, row.ValExUpdKind, delta)) {
                    if (!delta || row.ValExItemID.Equals(exTeamTableRow.ValExItemID)) {
                        if (row.ValExUpdKind.Equals(1)) {
                            TeamTableRow containerRow = TeamTable.NewRow();
                            CopyRow(row, containerRow);
                            TeamTable.AddRow(containerRow);
                            // index counts only non-empty entries, so "A||B" stores A with SortSeq
                            // 1 and B with SortSeq 2.
                            int index = 1;
                            foreach (string containerIndividualId in Field.ToString(row.ValIndNamesID).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries)) {
                                TeamIndividualTableRow containerIndividualRow;
                                containerIndividualRow = TeamIndividualTable.NewRow();
                                containerIndividualRow.ValTeamID = row.ValTeamID;
                                // Member IDs are trimmed on create, and the update branch below
                                // trims them the same way.
                                containerIndividualRow.ValIndID = containerIndividualId.Trim();
                                containerIndividualRow.ValSortSeq = index;
                                TeamIndividualTable.AddRow(containerIndividualRow);
                                index++;
                            }
                        } else if (row.ValExUpdKind.Equals(2)) {
                            TeamTableRow lookupRow = TeamTable.NewRow();
                            // A team that is not in the database is flagged with Ex_TEAMINV
                            // instead of being updated.
                            if (DataTableRules.LookupData(this.DbSettings, TeamTable, row.ValTeamID, lookupRow)) {
                                TeamTableRow containerRow = TeamTable.NewRow();
                                containerRow = (TeamTableRow)TeamTable.Rows.Find(row.ValTeamID);
                                CopyRow(row, containerRow);

                                TeamIndividualTableRow containerIndividualRow = TeamIndividualTable.NewRow();
                                containerIndividualRow.ValTeamID = row.ValTeamID;

                                // Seeking by ValTeamID loads the team's stored members. They are
                                // marked for deletion below through AcceptChanges then Delete, so
                                // the rows stay in the table during the loop.
                                SeekDataDirect(this.DbSettings, TeamIndividualTable, containerIndividualRow, null);
                                foreach (TeamIndividualTableRow lkr in TeamIndividualTable)
                                {
                                    if (lkr.RowState != DataRowState.Deleted && lkr.RowState != DataRowState.Detached)
                                    {
                                        // The team ID filter leaves members of other teams in this
                                        // batch untouched.
                                        if (lkr.ValTeamID.Equals(row.ValTeamID))
                                        {
                                            lkr.AcceptChanges();
                                            lkr.Delete();
                                        }
                                    }
                                }

                                // Numbering restarts at 1 for the replacement list, so the stored
                                // order follows the staged list exactly.
                                int index = 1;
                                foreach (string containerIndividualId in Field.ToString(row.ValIndNamesID).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries)) {
                                    containerIndividualRow = TeamIndividualTable.NewRow();
                                    containerIndividualRow.ValTeamID = row.ValTeamID;
                                    containerIndividualRow.ValIndID = containerIndividualId.Trim();
                                    containerIndividualRow.ValSortSeq = index;
                                    TeamIndividualTable.AddRow(containerIndividualRow);
                                    index++;
                                }
                            } else {
                                row.ValExItemStatus = GenerateExItemStatus(row, exJobDataSet.ExTeamTable.ColTeamID, Field.ToString(row.ValExSourceRow), Resources.Ex_TEAMINV, exElements);
                            }
                        } else {
                            row.ValExItemStatus = GenerateExItemStatus(row, exJobDataSet.ExTeamTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, exElements);
                        }
                    }
                }
            }
            if (exJobDataSet.ExTeamTable.HasErrors) {
                return false;
            }
            // Store Teams
            if (TeamTable.Count > 0) {
                // The package is generated from staged TeamIDs before the store and populated
                // after it.
                impoInfo.teamTablePackage = ImpoInfo.GenerateTablePackage(TeamTable, TeamTable.ColTeamID);
                bool dbItemIsValid = false;
                try {
                    // The team dataset is passed as a whole, so the member deletions and additions
                    // are stored together with the team rows.
                    dbItemIsValid = teamDataSetRules.StoreData(TeamTable.DataSet, TeamTable);
                    ImpoInfo.PopulateTablePackage(impoInfo.teamTablePackage, TeamTable, TeamTable.ColTeamID);
                    foreach (ExTeamTableRow row in exJobDataSet.ExTeamTable) {
                        if (ExItemIsValid(row.ValExItemStatus, row.ValExUpdKind, delta)) {
                            if (!delta || row.ValExItemID.Equals(exTeamTableRow.ValExItemID)) {
                                row.ValExItemStatus = GenerateDbItemStatus(dbItemIsValid, impoInfo.teamTablePackage[row.ValTeamID], TeamTable, Field.ToString(row.ValExSourceRow), exElements);
                            }
                        }
                    }


                    // The shared Team lookup table is cleared and refilled so later steps resolve
                    // the teams just stored.
                    CodeDataSet lookupDataSet = (CodeDataSet)(base.LookupDataSet.GetDataSet(Pellavo.Data.Team.tableName));
                    TeamTable = lookupDataSet.TeamTable;
                    TeamTable.Clear();
                    DataSetRules.FillDataDirect(base.DbSettings, TeamTable.DataSet, TeamTable, null);

                } catch {
                    if (delta) {
                        // Delta-mode failure marking, the same as in the other import methods.
                        ExTeamTableRow row = exJobDataSet.ExTeamTable.FindByExItemID(Convert.ToInt32(exTeamTableRow.ValExItemID));
                        if (row != null) {
                            row.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                if (!dbItemIsValid) {
                    return dbItemIsValid;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Stores staged stock localities, which have no child rows. Kind 1 adds a new row; kind 2
        /// updates an existing locality found by ValLocID. Unlike the contact, individual and team
        /// imports, it does not reload a shared lookup table after the store.
        /// </summary>
        internal bool ImportStockLocalitys(ExJobDataSet exJobDataSet, ExStockLocalityTableRow exStockLocalityTableRow, ExJobDataSetRules.ImpoInfo impoInfo, NameValueCollection exElements) {
            StockLocalityTable StockLocalityTable;
            bool delta = exStockLocalityTableRow != null;
            StoreLocalityDataSetRules storeLocalityDataSetRules = new StoreLocalityDataSetRules(this.DbSettings, this.LookupDataSet);
            StoreLocalityDataSet StoreLocalityDataSet = new StoreLocalityDataSet();
            StockLocalityTable = StoreLocalityDataSet.StockLocalityTable;
            foreach (ExStockLocalityTableRow row in exJobDataSet.ExStockLocalityTable) {
                if (ExItemIsValid(row.ValExItemStatus, row.ValExUpdKind, delta)) {
                    if (!delta || row.ValExItemID.Equals(exStockLocalityTableRow.ValExItemID)) {
                        if (row.ValExUpdKind.Equals(1)) {
                            StockLocalityTableRow containerRow = StockLocalityTable.NewRow();
                            CopyRow(row, containerRow);
                            StockLocalityTable.AddRow(containerRow);
                        } else if (row.ValExUpdKind.Equals(2)) {
                            StockLocalityTableRow containerRow = StockLocalityTable.NewRow();                          
                            // LookupData fills containerRow from the database. Find then replaces
                            // the reference with the row held by the table, so CopyRow changes the
                            // row that will be stored.
                            if (DataTableRules.LookupData(base.DbSettings, StockLocalityTable, row.ValLocID, containerRow)) {
                                containerRow = (StockLocalityTableRow)StockLocalityTable.Rows.Find(row.ValLocID);
                                CopyRow(row, containerRow);
                            } else {
                                // A locality that cannot be found is flagged against ColLocID with
                                // Ex_LOCALITYINV.
                                row.ValExItemStatus = GenerateExItemStatus(row, exJobDataSet.ExStockLocalityTable.ColLocID, Field.ToString(row.ValExSourceRow), Resources.Ex_LOCALITYINV, exElements);
                            }
                        } else {
                            row.ValExItemStatus = GenerateExItemStatus(row, exJobDataSet.ExStockLocalityTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, exElements);
                        }
                    }
                }
            }
            // Any flagged staging row aborts the store for the whole batch.
            if (exJobDataSet.ExStockLocalityTable.HasErrors) {
                return false;
            }
            // Store StockLocalities
            if (StockLocalityTable.Count > 0) {
                // The package keyed by staged LocIDs is built before the store and filled after
                // it, for the per-row status.
                impoInfo.stockLocalityTablePackage = ImpoInfo.GenerateTablePackage(StockLocalityTable, StockLocalityTable.ColLocID);
                bool dbItemIsValid = false;
                try {
                    // The result is passed into each staging row's status and returned if false.
                    dbItemIsValid = storeLocalityDataSetRules.StoreData(StockLocalityTable.DataSet, StockLocalityTable);
                    ImpoInfo.PopulateTablePackage(impoInfo.stockLocalityTablePackage, StockLocalityTable, StockLocalityTable.ColLocID);
                    foreach (ExStockLocalityTableRow row in exJobDataSet.ExStockLocalityTable) {
                        if (ExItemIsValid(row.ValExItemStatus, row.ValExUpdKind, delta)) {
                            if (!delta || row.ValExItemID.Equals(exStockLocalityTableRow.ValExItemID)) {
                                row.ValExItemStatus = GenerateDbItemStatus(dbItemIsValid, impoInfo.stockLocalityTablePackage[row.ValLocID], StockLocalityTable, Field.ToString(row.ValExSourceRow), exElements);
                            }
                        }
                    }
                } catch {
                    if (delta) {
                        // Delta-mode failure marking, the same as in the other import methods.
                        ExStockLocalityTableRow row = exJobDataSet.ExStockLocalityTable.FindByExItemID(Convert.ToInt32(exStockLocalityTableRow.ValExItemID));
                        if (row != null) {
                            row.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                if (!dbItemIsValid) {
                    return dbItemIsValid;
                }
            }
            return true;
        }
    }
}
