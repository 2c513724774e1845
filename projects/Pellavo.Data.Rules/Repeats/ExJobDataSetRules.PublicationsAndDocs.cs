/*
 * Moves staged import rows for taxon and collection-object publications, taxon and
 * collection-object documents, collection-object web links and external relations into the working
 * data sets, then stores them. Every method follows the same path. It filters the staging table
 * through NeedToProcessRow, and by ExItemID when a single staging row is passed. It checks that
 * the parent taxon or collection object exists, then adds (update kind 1) or updates (update kind
 * 2) a target row. It returns false if the staging table reports errors, remaps foreign keys
 * through the revised-ID dictionaries in AllTables, and stores. After storing, each method builds
 * a cross-reference dictionary in AllTables and writes a storage status back to each processed
 * staging row; a null ID dictionary simply skips its remap.
 */
namespace Pellavo.Data.Rules
{
    #region Using Directives

    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.Linq;
    using System.Resources;

    using Pellavo.Data.Common;
    using Pellavo.Data.Common.Brokers;

    using Aster;
    using Caltevan.Data.Rules;

    #endregion

    ///<summary>
    /// Rules for import of data from external sources into the Pellavo database.
    ///</summary>
    public partial class ExJobDataSetRules : DataSetRules
    {
        #region Internal methods

        //---------------------------------------------------------------------
        internal bool CollectTaxonPubl(ExJobDataSet exJobDataSet,
                                                    ExTaxonPublTableRow publTableRow,
                                                    AllTables allTables,
                                                    NameValueCollection properties)
        //---------------------------------------------------------------------
        {
            // Collects taxon-publication rows into a fresh TaxonDataSet, remaps their publication
            // IDs and stores them through TaxonDataSetRules. It returns false when the staging
            // table reports errors or when StoreData reports failure. Otherwise it returns true,
            // including when nothing was collected. A non-null publTableRow restricts the work to
            // the staging row with the same ExItemID; null lets every row that NeedToProcessRow
            // accepts through.
            TaxonPublTable publTable;
            bool singleRow;
            bool allOK;
            TaxonDataSet taxonDataSet;
            TaxonTable taxonTable;
            TaxonTableRow taxonRow;
            TaxonPublTableRow newRow, updateRow;
            // Built on each call from this instance's DbSettings and LookupDataSet; it stores the
            // whole taxonDataSet once collection and remapping are finished.
            TaxonDataSetRules taxonDataSetRules = new TaxonDataSetRules(this.DbSettings, this.LookupDataSet);
            ExTaxonPublTableRow exPublRow;

            // The data set is new on each call, so publTable starts empty and only holds rows this
            // call adds or loads; the publication and taxon tables used below both belong to it.
            taxonDataSet = new TaxonDataSet();
            taxonTable = taxonDataSet.TaxonTable;
            publTable = taxonDataSet.TaxonPublTable;
            // singleRow is true only when a specific staging row was passed in, and it is also
            // handed to NeedToProcessRow together with the row's status and update kind.
            singleRow = !(publTableRow == null);
            #region Update data on primary tables
            foreach (ExTaxonPublTableRow exTaxonPublRow in exJobDataSet.ExTaxonPublTable)
            {
                if (NeedToProcessRow(exTaxonPublRow.ValExItemStatus,
                                      exTaxonPublRow.ValExUpdKind,
                                      singleRow))
                {
                    // In single-row mode only the staging row whose ValExItemID equals that of
                    // publTableRow passes; e.g. with publTableRow.ValExItemID 5, the row with ID 5
                    // is handled and all others are skipped. In batch mode the short circuit never
                    // reads publTableRow, which is null there.
                    if (!singleRow ||
                         exTaxonPublRow.ValExItemID.Equals(publTableRow.ValExItemID))
                    {
                        // The taxon may already be in taxonTable from an earlier staging row in
                        // this loop; only when Rows.Find returns null is the database consulted.
                        taxonRow = (TaxonTableRow)taxonTable.Rows.Find(exTaxonPublRow.ValTaxonID);
                        if (taxonRow == null)
                        {
                            taxonRow = taxonTable.NewRow();
                            // LookupData reads the taxon by ValTaxonID into the new row. A false
                            // result only marks the staging row with the object-invalid message;
                            // that row still goes on into the update-kind branch below.
                            if (!DataTableRules.LookupData(this.DbSettings, taxonTable, exTaxonPublRow.ValTaxonID, taxonRow))
                            {
                                exTaxonPublRow.ValExItemStatus =
                                    GetExImportErrorMessage(exTaxonPublRow, exJobDataSet.ExTaxonTable.ColTaxonID, Field.ToString(exTaxonPublRow.ValExSourceRow), Resources.Ex_OBJINV, properties);
                            }
                        }
                        // Update kind 1 creates a publication row, filled from the staging row by
                        // CollectTablePubl_Common and added to publTable.
                        if (exTaxonPublRow.ValExUpdKind.Equals(1))
                        {
                            newRow = publTable.NewRow();
                            CollectTablePubl_Common(exTaxonPublRow, newRow);
                            publTable.AddRow(newRow);
                        }
                        else if (exTaxonPublRow.ValExUpdKind.Equals(2))
                        {
                            // Update kind 2 edits an existing publication. The row from NewRow is
                            // only the target handed to LookupData; the row actually edited is the
                            // one Rows.Find then returns from publTable by ValTaxonPublID.
                            updateRow = publTable.NewRow();
                            if (DataTableRules.LookupData(this.DbSettings, publTable, exTaxonPublRow.ValTaxonPublID, updateRow))
                            {
                                updateRow = (TaxonPublTableRow)publTable.Rows.Find(exTaxonPublRow.ValTaxonPublID);
                                CollectTablePubl_Common(exTaxonPublRow, updateRow);
                            }
                            else
                            {
                                // An unknown ValTaxonPublID marks the staging row with the
                                // publication-invalid message against the TaxonPublID column and
                                // leaves publTable unchanged for that row.
                                exTaxonPublRow.ValExItemStatus =
                                    GetExImportErrorMessage(exTaxonPublRow, exJobDataSet.ExTaxonPublTable.ColTaxonPublID, Field.ToString(exTaxonPublRow.ValExSourceRow), Resources.Ex_PUBLINV, properties);
                            }
                        }
                        else
                        {
                            // Any update kind other than 1 or 2, e.g. 3, is rejected with the
                            // kind-error message against the ExUpdKind column.
                            exTaxonPublRow.ValExItemStatus =
                                GetExImportErrorMessage(exTaxonPublRow, exJobDataSet.ExTaxonPublTable.ColExUpdKind, Field.ToString(exTaxonPublRow.ValExSourceRow), Resources.Ex_KINDERR, properties);
                        }
                    }
                }
            }
            // Marking a row does not stop the loop, so every eligible staging row is checked
            // first. HasErrors is then read on the whole staging table, not only on the rows
            // handled in this call, and any reported error returns false before anything is
            // stored.
            if (exJobDataSet.ExTaxonPublTable.HasErrors)
            {
                return false;
            }
            #endregion
            #region Replace PublID with PublID of revised Publication
            // PublIDDict maps publication IDs to their revised IDs; e.g. if it maps 17 to 42, a
            // row with ValPublID 17 leaves this loop with 42. IDs without an entry stay as they
            // are.
            if (allTables.PublIDDict != null)
            {
                foreach (TaxonPublTableRow PubTableRow in publTable)
                {
                    // Reading a field of a Deleted row throws in ADO.NET, so Deleted and Detached
                    // rows are passed over rather than remapped.
                    if ((PubTableRow.RowState != DataRowState.Deleted)
                        && (PubTableRow.RowState != DataRowState.Detached))
                    {
                        if (allTables.PublIDDict.Contains(PubTableRow.ValPublID))
                        {
                            PubTableRow.ValPublID = allTables.PublIDDict[PubTableRow.ValPublID];
                        }
                    }
                }
            }

            // With no rows collected nothing is stored, no cross-reference dictionary is built and
            // the method falls through to return true.
            if (publTable.Count > 0)
            {
                // The cross-reference dictionary is built from publTable before StoreData runs, so
                // it reflects the TaxonPublID values the rows hold before storing. SetRowsImpList
                // receives the same dictionary and table after the store, and the status loop
                // below indexes into it.
                allTables.TaxonPublXRefDict = AllTables.GetXRefDict(publTable, publTable.ColTaxonPublID);
                allOK = false;
                try
                {
                    // StoreData is given the whole taxonDataSet; its boolean result decides both
                    // the statuses written back below and the method's return value.
                    allOK = taxonDataSetRules.StoreData(taxonDataSet);

                    AllTables.SetRowsImpList(allTables.TaxonPublXRefDict,
                                                      publTable,
                                                      publTable.ColTaxonPublID);

                    // Second pass over the staging table with the same two filters as the
                    // collection loop, so statuses go to the rows those filters select.
                    foreach (ExTaxonPublTableRow recordIDTableRow in exJobDataSet.ExTaxonPublTable)
                    {
                        if (NeedToProcessRow(recordIDTableRow.ValExItemStatus,
                                              recordIDTableRow.ValExUpdKind,
                                              singleRow))
                        {
                            if (!singleRow ||
                                 recordIDTableRow.ValExItemID.Equals(publTableRow.ValExItemID))
                            {
                                // GetExStorageStatus gets the overall store result, the
                                // cross-reference entry for the staging row's ValTaxonPublID, the
                                // table and the source-row number as text. Even when allOK is
                                // false, each filtered row gets a status before the method
                                // returns.
                                recordIDTableRow.ValExItemStatus =
                                    GetExStorageStatus(allOK,
                                                        allTables.TaxonPublXRefDict[recordIDTableRow.ValTaxonPublID],
                                                        publTable,
                                                        Field.ToString(recordIDTableRow.ValExSourceRow),
                                                        properties);
                            }
                        }
                    }
                }
                catch
                {
                    // In single-row mode the caller's staging row is looked up again and marked
                    // Error before the exception is passed on; in batch mode no status is changed
                    // here.
                    if (singleRow)
                    {
                        // FindByExItemID takes an int, hence the conversion of ValExItemID; a null
                        // result leaves the statuses untouched.
                        exPublRow = exJobDataSet.ExTaxonPublTable.FindByExItemID(Convert.ToInt32(publTableRow.ValExItemID));
                        if (exPublRow != null)
                        {
                            exPublRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    // A bare throw passes the original exception on with its stack trace intact.
                    throw;
                }

                // A failed store returns false only after every filtered staging row has received
                // its status.
                if (!allOK)
                {
                    return allOK;
                }
            }
            #endregion
            return true;
        }

        //---------------------------------------------------------------------
        internal bool CollectCollObjectPubl(ExJobDataSet exJobDataSet,
                                            ExCollObjectPublTableRow publTableRow,
                                            AllTables allTables,
                                            NameValueCollection properties)
        //---------------------------------------------------------------------
        {
            // Same flow as CollectTaxonPubl, for publications attached to collection objects. Rows
            // land in a fresh CollectionDataSet, the parent check goes through CollObjectTable by
            // ValObjectID, and storing goes through CollectionDataSetRules. The return value is
            // false on staging errors or a failed store and true otherwise, including when no row
            // was collected.
            CollObjectPublTable publTable;
            bool singleRow;
            bool allOK;
            CollectionDataSet collectionDataSet;
            CollObjectTable collObjectTable;
            CollObjectTableRow collObjectRow;
            CollObjectPublTableRow newRow, updateRow;
            // Created with this instance's DbSettings and LookupDataSet and used once, to store
            // collectionDataSet after the remap.
            CollectionDataSetRules collectionDataSetRules = new CollectionDataSetRules(this.DbSettings, this.LookupDataSet);
            ExCollObjectPublTableRow exPublRow;

            collectionDataSet = new CollectionDataSet();
            collObjectTable = collectionDataSet.CollObjectTable;
            publTable = collectionDataSet.CollObjectPublTable;
            // Null publTableRow means batch mode; otherwise only the staging row with its ExItemID
            // is handled, both in collection and in status write-back.
            singleRow = !(publTableRow == null);
            #region Update data on primary tables
            foreach (ExCollObjectPublTableRow exCollObjectPublRow in exJobDataSet.ExCollObjectPublTable)
            {
                if (NeedToProcessRow(exCollObjectPublRow.ValExItemStatus,
                                      exCollObjectPublRow.ValExUpdKind,
                                      singleRow))
                {
                    // The left operand keeps publTableRow from being read in batch mode, where it
                    // is null.
                    if (!singleRow ||
                         exCollObjectPublRow.ValExItemID.Equals(publTableRow.ValExItemID))
                    {
                        // A collection object already loaded by an earlier staging row in this
                        // call is found here without another database read.
                        collObjectRow = (CollObjectTableRow)collObjectTable.Rows.Find(exCollObjectPublRow.ValObjectID);
                        if (collObjectRow == null)
                        {
                            collObjectRow = collObjectTable.NewRow();
                            // The existence check uses ValObjectID as it stands in the staging
                            // row, without the CollObjectIDDict remap. Failure only records the
                            // object-invalid message on the ObjectID column and does not skip the
                            // update-kind branch.
                            if (!DataTableRules.LookupData(this.DbSettings, collObjectTable, exCollObjectPublRow.ValObjectID, collObjectRow))
                            {
                                exCollObjectPublRow.ValExItemStatus =
                                    GetExImportErrorMessage(exCollObjectPublRow, exJobDataSet.ExCollObjectPublTable.ColObjectID, Field.ToString(exCollObjectPublRow.ValExSourceRow), Resources.Ex_OBJINV, properties);
                            }
                        }
                        // Kind 1 adds a new publication row filled by CollectTablePubl_Common.
                        if (exCollObjectPublRow.ValExUpdKind.Equals(1))
                        {
                            newRow = publTable.NewRow();
                            CollectTablePubl_Common(exCollObjectPublRow, newRow);
                            publTable.AddRow(newRow);
                        }
                        else if (exCollObjectPublRow.ValExUpdKind.Equals(2))
                        {
                            // For kind 2, LookupData must first find the publication by
                            // ValCollObjectPublID. The edited row is then taken from publTable
                            // through Rows.Find, not the NewRow instance.
                            updateRow = publTable.NewRow();
                            if (DataTableRules.LookupData(this.DbSettings, publTable, exCollObjectPublRow.ValCollObjectPublID, updateRow))
                            {
                                updateRow = (CollObjectPublTableRow)publTable.Rows.Find(exCollObjectPublRow.ValCollObjectPublID);
                                CollectTablePubl_Common(exCollObjectPublRow, updateRow);
                            }
                            else
                            {
                                // A publication that cannot be found marks the staging row with
                                // the publication-invalid message on the CollObjectPublID column.
                                exCollObjectPublRow.ValExItemStatus =
                                    GetExImportErrorMessage(exCollObjectPublRow, exJobDataSet.ExCollObjectPublTable.ColCollObjectPublID, Field.ToString(exCollObjectPublRow.ValExSourceRow), Resources.Ex_PUBLINV, properties);
                            }
                        }
                        else
                        {
                            // Update kinds other than 1 and 2 are rejected with the kind-error
                            // message.
                            exCollObjectPublRow.ValExItemStatus =
                                GetExImportErrorMessage(exCollObjectPublRow, exJobDataSet.ExCollObjectPublTable.ColExUpdKind, Field.ToString(exCollObjectPublRow.ValExSourceRow), Resources.Ex_KINDERR, properties);
                        }
                    }
                }
            }
            // Any error reported by the staging table returns false before the remap or store
            // steps run.
            if (exJobDataSet.ExCollObjectPublTable.HasErrors)
            {
                return false;
            }
            #endregion
            #region Replace PublID with PublID of revised Publication
            // Publication IDs of revised publications are replaced through PublIDDict, exactly as
            // for taxon publications.
            if (allTables.PublIDDict != null)
            {
                foreach (CollObjectPublTableRow PubTableRow in publTable)
                {
                    // Deleted and Detached rows are skipped, so their field values are never read
                    // or written.
                    if ((PubTableRow.RowState != DataRowState.Deleted)
                        && (PubTableRow.RowState != DataRowState.Detached))
                    {
                        if (allTables.PublIDDict.Contains(PubTableRow.ValPublID))
                        {
                            PubTableRow.ValPublID = allTables.PublIDDict[PubTableRow.ValPublID];
                        }
                    }
                }
            }

            // An empty publication table leaves CollObjectPublXRefDict unset and the method
            // returns true.
            if (publTable.Count > 0)
            {
                // Built before StoreData so it holds the CollObjectPublID values from before the
                // store; SetRowsImpList then gets it after the store.
                allTables.CollObjectPublXRefDict = AllTables.GetXRefDict(publTable, publTable.ColCollObjectPublID);
                allOK = false;
                try
                {
                    // The store result feeds GetExStorageStatus for each filtered staging row and
                    // decides the return value.
                    allOK = collectionDataSetRules.StoreData(collectionDataSet);

                    AllTables.SetRowsImpList(allTables.CollObjectPublXRefDict,
                                                      publTable,
                                                      publTable.ColCollObjectPublID);

                    // Repeats the collection filters so status write-back covers the rows those
                    // filters select.
                    foreach (ExCollObjectPublTableRow recordIDTableRow in exJobDataSet.ExCollObjectPublTable)
                    {
                        if (NeedToProcessRow(recordIDTableRow.ValExItemStatus,
                                              recordIDTableRow.ValExUpdKind,
                                              singleRow))
                        {
                            if (!singleRow ||
                                 recordIDTableRow.ValExItemID.Equals(publTableRow.ValExItemID))
                            {
                                // The cross-reference entry is found by the staging row's
                                // ValCollObjectPublID and passed to GetExStorageStatus with the
                                // store result and source-row text.
                                recordIDTableRow.ValExItemStatus =
                                    GetExStorageStatus(allOK,
                                                        allTables.CollObjectPublXRefDict[recordIDTableRow.ValCollObjectPublID],
                                                        publTable,
                                                        Field.ToString(recordIDTableRow.ValExSourceRow),
                                                        properties);
                            }
                        }
                    }
                }
                catch
                {
                    // Only in single-row mode is the staging row marked Error before the exception
                    // propagates.
                    if (singleRow)
                    {
                        // The ExItemID is converted to int for FindByExItemID; when no row is
                        // found nothing is marked.
                        exPublRow = exJobDataSet.ExCollObjectPublTable.FindByExItemID(Convert.ToInt32(publTableRow.ValExItemID));
                        if (exPublRow != null)
                        {
                            exPublRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }

                // With a failed store, statuses are already written and false is returned.
                if (!allOK)
                {
                    return allOK;
                }
            }
            #endregion
            return true;
        }

        //---------------------------------------------------------------------
        internal bool CollectTaxonDoc(ExJobDataSet exJobDataSet,
                                                    ExTaxonDocTableRow docTableRow,
                                                    AllTables allTables,
                                                    NameValueCollection properties)
        //---------------------------------------------------------------------
        {
            // Collects taxon-document rows into a fresh TaxonDataSet and stores them. Rows are
            // filled by CollectTableDoc_Common, and the remap step replaces TaxonID through
            // TaxonIDDict instead of PublID. Validation, the single-row filter, the error return
            // and the status write-back work as in the publication methods.
            TaxonDocTable docTable;
            bool singleRow;
            bool allOK;
            TaxonDataSet taxonDataSet;
            TaxonTable taxonTable;
            TaxonTableRow taxonRow;
            TaxonDocTableRow newRow, updateRow;
            // Stores taxonDataSet once all document rows are collected and remapped.
            TaxonDataSetRules taxonDataSetRules = new TaxonDataSetRules(this.DbSettings, this.LookupDataSet);
            ExTaxonDocTableRow exDocRow;

            taxonDataSet = new TaxonDataSet();
            taxonTable = taxonDataSet.TaxonTable;
            docTable = taxonDataSet.TaxonDocTable;
            // Non-null docTableRow selects single-row mode, keyed on ValExItemID.
            singleRow = !(docTableRow == null);
            #region Update data on primary tables
            foreach (ExTaxonDocTableRow exTaxonDocRow in exJobDataSet.ExTaxonDocTable)
            {
                if (NeedToProcessRow(exTaxonDocRow.ValExItemStatus,
                                      exTaxonDocRow.ValExUpdKind,
                                      singleRow))
                {
                    // In batch mode docTableRow is null and the short circuit never reads it.
                    if (!singleRow ||
                         exTaxonDocRow.ValExItemID.Equals(docTableRow.ValExItemID))
                    {
                        // Reuses a taxon already loaded into taxonTable before reading it from the
                        // database.
                        taxonRow = (TaxonTableRow)taxonTable.Rows.Find(exTaxonDocRow.ValTaxonID);
                        if (taxonRow == null)
                        {
                            taxonRow = taxonTable.NewRow();
                            // The check uses the staging ValTaxonID before any TaxonIDDict remap;
                            // a miss sets the object-invalid message but the document row is still
                            // added or updated below.
                            if (!DataTableRules.LookupData(this.DbSettings, taxonTable, exTaxonDocRow.ValTaxonID, taxonRow))
                            {
                                exTaxonDocRow.ValExItemStatus =
                                    GetExImportErrorMessage(exTaxonDocRow, exJobDataSet.ExTaxonTable.ColTaxonID, Field.ToString(exTaxonDocRow.ValExSourceRow), Resources.Ex_OBJINV, properties);
                            }
                        }
                        // Kind 1 adds a new document row filled by CollectTableDoc_Common.
                        if (exTaxonDocRow.ValExUpdKind.Equals(1))
                        {
                            newRow = docTable.NewRow();
                            CollectTableDoc_Common(exTaxonDocRow, newRow);
                            docTable.AddRow(newRow);
                        }
                        else if (exTaxonDocRow.ValExUpdKind.Equals(2))
                        {
                            // For kind 2, LookupData must first find the document by
                            // ValTaxonDocID. The row edited is the one Rows.Find then returns from
                            // docTable.
                            updateRow = docTable.NewRow();
                            if (DataTableRules.LookupData(this.DbSettings, docTable, exTaxonDocRow.ValTaxonDocID, updateRow))
                            {
                                updateRow = (TaxonDocTableRow)docTable.Rows.Find(exTaxonDocRow.ValTaxonDocID);
                                CollectTableDoc_Common(exTaxonDocRow, updateRow);
                            }
                            else
                            {
                                // A document that cannot be found marks the staging row against
                                // the TaxonDocID column.
                                exTaxonDocRow.ValExItemStatus =
                                    GetExImportErrorMessage(exTaxonDocRow, exJobDataSet.ExTaxonDocTable.ColTaxonDocID, Field.ToString(exTaxonDocRow.ValExSourceRow), Resources.Ex_PUBLINV, properties);
                            }
                        }
                        else
                        {
                            // Update kinds other than 1 and 2 get the kind-error message.
                            exTaxonDocRow.ValExItemStatus =
                                GetExImportErrorMessage(exTaxonDocRow, exJobDataSet.ExTaxonDocTable.ColExUpdKind, Field.ToString(exTaxonDocRow.ValExSourceRow), Resources.Ex_KINDERR, properties);
                        }
                    }
                }
            }
            // Errors reported anywhere in the staging table return false before remapping or
            // storing.
            if (exJobDataSet.ExTaxonDocTable.HasErrors)
            {
                return false;
            }
            #endregion
            #region Replace TaxonID with TaxonID of revised Taxon
            // TaxonIDDict moves document rows onto revised taxa; e.g. with an entry mapping 8 to
            // 30, a row with ValTaxonID 8 leaves with 30. A null dictionary skips this loop.
            if (allTables.TaxonIDDict != null)
            {
                foreach (TaxonDocTableRow DocTableRow in docTable)
                {
                    // Only rows that are neither Deleted nor Detached are read and remapped.
                    if ((DocTableRow.RowState != DataRowState.Deleted)
                        && (DocTableRow.RowState != DataRowState.Detached))
                    {
                        if (allTables.TaxonIDDict.Contains(DocTableRow.ValTaxonID))
                        {
                            DocTableRow.ValTaxonID = allTables.TaxonIDDict[DocTableRow.ValTaxonID];
                        }
                    }
                }
            }

            // An empty docTable skips storing and returns true.
            if (docTable.Count > 0)
            {
                // Built from the pre-store TaxonDocID values; the same dictionary goes to
                // SetRowsImpList after StoreData and is read in the status loop.
                allTables.TaxonDocXRefDict = AllTables.GetXRefDict(docTable, docTable.ColTaxonDocID);
                allOK = false;
                try
                {
                    // The store result decides the statuses below and the return value.
                    allOK = taxonDataSetRules.StoreData(taxonDataSet);

                    AllTables.SetRowsImpList(allTables.TaxonDocXRefDict,
                                                      docTable,
                                                      docTable.ColTaxonDocID);

                    foreach (ExTaxonDocTableRow recordIDTableRow in exJobDataSet.ExTaxonDocTable)
                    {
                        if (NeedToProcessRow(recordIDTableRow.ValExItemStatus,
                                              recordIDTableRow.ValExUpdKind,
                                              singleRow))
                        {
                            if (!singleRow ||
                                 recordIDTableRow.ValExItemID.Equals(docTableRow.ValExItemID))
                            {
                                // Each filtered staging row gets its status from the
                                // cross-reference entry for its ValTaxonDocID.
                                recordIDTableRow.ValExItemStatus =
                                    GetExStorageStatus(allOK,
                                                        allTables.TaxonDocXRefDict[recordIDTableRow.ValTaxonDocID],
                                                        docTable,
                                                        Field.ToString(recordIDTableRow.ValExSourceRow),
                                                        properties);
                            }
                        }
                    }
                }
                catch
                {
                    // On an exception, only single-row mode marks the staging row Error; the
                    // exception is always rethrown.
                    if (singleRow)
                    {
                        exDocRow = exJobDataSet.ExTaxonDocTable.FindByExItemID(Convert.ToInt32(docTableRow.ValExItemID));
                        if (exDocRow != null)
                        {
                            exDocRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }

                // A failed store returns false after all statuses are set.
                if (!allOK)
                {
                    return allOK;
                }
            }
            #endregion
            return true;
        }

        //---------------------------------------------------------------------
        internal bool CollectCollObjectDoc(ExJobDataSet exJobDataSet,
                                                       ExCollObjectDocTableRow docTableRow,
                                                       AllTables allTables,
                                                       NameValueCollection properties)
        //---------------------------------------------------------------------
        {
            // Collects collection-object document rows into a fresh CollectionDataSet and stores
            // them through CollectionDataSetRules. The remap step replaces ObjectID through
            // CollObjectIDDict. Validation, the single-row filter, the error return and the status
            // write-back match the other methods.
            CollObjectDocTable docTable;
            bool singleRow;
            bool allOK;
            CollectionDataSet collectionDataSet;
            CollObjectTable collObjectTable;
            CollObjectTableRow collObjectRow;
            CollObjectDocTableRow newRow, updateRow;
            // Stores collectionDataSet after collection and remapping.
            CollectionDataSetRules collectionDataSetRules = new CollectionDataSetRules(this.DbSettings, this.LookupDataSet);
            ExCollObjectDocTableRow exDocRow;

            collectionDataSet = new CollectionDataSet();
            collObjectTable = collectionDataSet.CollObjectTable;
            docTable = collectionDataSet.CollObjectDocTable;
            // Non-null docTableRow limits collection and status write-back to the staging row with
            // the same ExItemID.
            singleRow = !(docTableRow == null);
            #region Update data on primary tables
            foreach (ExCollObjectDocTableRow exCollObjectDocRow in exJobDataSet.ExCollObjectDocTable)
            {
                if (NeedToProcessRow(exCollObjectDocRow.ValExItemStatus,
                                      exCollObjectDocRow.ValExUpdKind,
                                      singleRow))
                {
                    if (!singleRow ||
                         exCollObjectDocRow.ValExItemID.Equals(docTableRow.ValExItemID))
                    {
                        // A collection object loaded earlier in this call is reused; only a miss
                        // reads from the database.
                        collObjectRow = (CollObjectTableRow)collObjectTable.Rows.Find(exCollObjectDocRow.ValObjectID);
                        if (collObjectRow == null)
                        {
                            collObjectRow = collObjectTable.NewRow();
                            // The check uses the staging ValObjectID before the CollObjectIDDict
                            // remap below; failure sets the object-invalid message but does not
                            // skip the update-kind branch.
                            if (!DataTableRules.LookupData(this.DbSettings, collObjectTable, exCollObjectDocRow.ValObjectID, collObjectRow))
                            {
                                exCollObjectDocRow.ValExItemStatus =
                                    GetExImportErrorMessage(exCollObjectDocRow, exJobDataSet.ExCollObjectDocTable.ColObjectID, Field.ToString(exCollObjectDocRow.ValExSourceRow), Resources.Ex_OBJINV, properties);
                            }
                        }
                        // Kind 1 appends a new document row filled by CollectTableDoc_Common.
                        if (exCollObjectDocRow.ValExUpdKind.Equals(1))
                        {
                            newRow = docTable.NewRow();
                            CollectTableDoc_Common(exCollObjectDocRow, newRow);
                            docTable.AddRow(newRow);
                        }
                        else if (exCollObjectDocRow.ValExUpdKind.Equals(2))
                        {
                            // For kind 2, the document must first be found by ValCollObjectDocID
                            // through LookupData. The edited row is the one Rows.Find returns from
                            // docTable.
                            updateRow = docTable.NewRow();
                            if (DataTableRules.LookupData(this.DbSettings, docTable, exCollObjectDocRow.ValCollObjectDocID, updateRow))
                            {
                                updateRow = (CollObjectDocTableRow)docTable.Rows.Find(exCollObjectDocRow.ValCollObjectDocID);
                                CollectTableDoc_Common(exCollObjectDocRow, updateRow);
                            }
                            else
                            {
                                // An unknown document ID marks the staging row against the
                                // CollObjectDocID column.
                                exCollObjectDocRow.ValExItemStatus =
                                    GetExImportErrorMessage(exCollObjectDocRow, exJobDataSet.ExCollObjectDocTable.ColCollObjectDocID, Field.ToString(exCollObjectDocRow.ValExSourceRow), Resources.Ex_PUBLINV, properties);
                            }
                        }
                        else
                        {
                            // Any update kind other than 1 or 2 gets the kind-error message.
                            exCollObjectDocRow.ValExItemStatus =
                                GetExImportErrorMessage(exCollObjectDocRow, exJobDataSet.ExCollObjectDocTable.ColExUpdKind, Field.ToString(exCollObjectDocRow.ValExSourceRow), Resources.Ex_KINDERR, properties);
                        }
                    }
                }
            }
            // Staging errors return false before anything is remapped or stored.
            if (exJobDataSet.ExCollObjectDocTable.HasErrors)
            {
                return false;
            }
            #endregion
            #region Replace ObjectID with ObjectID of revised CollectionObject
            // Rows referring to a revised collection object get its new ObjectID from
            // CollObjectIDDict; IDs without an entry are kept.
            if (allTables.CollObjectIDDict != null)
            {
                foreach (CollObjectDocTableRow DocTableRow in docTable)
                {
                    // Deleted and Detached rows are left out of the remap.
                    if ((DocTableRow.RowState != DataRowState.Deleted)
                        && (DocTableRow.RowState != DataRowState.Detached))
                    {
                        if (allTables.CollObjectIDDict.Contains(DocTableRow.ValObjectID))
                        {
                            DocTableRow.ValObjectID = allTables.CollObjectIDDict[DocTableRow.ValObjectID];
                        }
                    }
                }
            }

            // Nothing is stored when docTable is empty, and the method returns true.
            if (docTable.Count > 0)
            {
                // The cross-reference dictionary is taken before the store and handed to
                // SetRowsImpList afterwards.
                allTables.CollObjectDocXRefDict = AllTables.GetXRefDict(docTable, docTable.ColCollObjectDocID);
                allOK = false;
                try
                {
                    // The store result decides the statuses below and the return value.
                    allOK = collectionDataSetRules.StoreData(collectionDataSet);

                    AllTables.SetRowsImpList(allTables.CollObjectDocXRefDict,
                                                      docTable,
                                                      docTable.ColCollObjectDocID);

                    foreach (ExCollObjectDocTableRow recordIDTableRow in exJobDataSet.ExCollObjectDocTable)
                    {
                        if (NeedToProcessRow(recordIDTableRow.ValExItemStatus,
                                              recordIDTableRow.ValExUpdKind,
                                              singleRow))
                        {
                            if (!singleRow ||
                                 recordIDTableRow.ValExItemID.Equals(docTableRow.ValExItemID))
                            {
                                // The status uses the cross-reference entry for the staging row's
                                // ValCollObjectDocID.
                                recordIDTableRow.ValExItemStatus =
                                    GetExStorageStatus(allOK,
                                                        allTables.CollObjectDocXRefDict[recordIDTableRow.ValCollObjectDocID],
                                                        docTable,
                                                        Field.ToString(recordIDTableRow.ValExSourceRow),
                                                        properties);
                            }
                        }
                    }
                }
                catch
                {
                    // Single-row mode marks the staging row Error before the exception propagates.
                    if (singleRow)
                    {
                        exDocRow = exJobDataSet.ExCollObjectDocTable.FindByExItemID(Convert.ToInt32(docTableRow.ValExItemID));
                        if (exDocRow != null)
                        {
                            exDocRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }

                // A failed store returns false once statuses are written.
                if (!allOK)
                {
                    return allOK;
                }
            }
            #endregion
            return true;
        }

        //---------------------------------------------------------------------
        internal bool CollectCollObjectWebLink(ExJobDataSet exJobDataSet,
                                            ExCollObjectWebLinkTableRow webLinkTableRow,
                                            AllTables allTables,
                                            NameValueCollection properties)
        //---------------------------------------------------------------------
        {
            // Collects collection-object web-link rows into a fresh CollectionDataSet and stores
            // them. Unlike the document methods, the parent lookup already uses the revised object
            // ID. Both ObjectID and ItemID are remapped before storing, and StoreData is called
            // with the web-link table as a second argument. Rows are filled by
            // CollectPresentTable_Common.
            CollObjectWebLinkTable webLinkTable;
            bool singleRow;
            bool allOK;
            // Holds the object ID used for the existence check: the staging ValObjectID, or its
            // revised value from CollObjectIDDict.
            Object recordID;
            CollectionDataSet collectionDataSet;
            CollObjectTable collObjectTable;
            CollObjectTableRow collObjectRow;
            CollObjectWebLinkTableRow newRow, updateRow;
            CollectionDataSetRules collectionDataSetRules = new CollectionDataSetRules(this.DbSettings, this.LookupDataSet);
            ExCollObjectWebLinkTableRow exWebLinkRow;

            collectionDataSet = new CollectionDataSet();
            collObjectTable = collectionDataSet.CollObjectTable;
            webLinkTable = collectionDataSet.CollObjectWebLinkTable;
            // Non-null webLinkTableRow selects single-row mode keyed on ValExItemID.
            singleRow = !(webLinkTableRow == null);
            #region Update data on primary tables
            foreach (ExCollObjectWebLinkTableRow exCollObjectWebLinkRow in exJobDataSet.ExCollObjectWebLinkTable)
            {
                if (NeedToProcessRow(exCollObjectWebLinkRow.ValExItemStatus,
                                      exCollObjectWebLinkRow.ValExUpdKind,
                                      singleRow))
                {
                    // In batch mode webLinkTableRow is null and is never read here.
                    if (!singleRow ||
                         exCollObjectWebLinkRow.ValExItemID.Equals(webLinkTableRow.ValExItemID))
                    {
                        // The object lookup uses the revised ID where CollObjectIDDict has
                        // one, both for Rows.Find and for the database lookup.
                        recordID = exCollObjectWebLinkRow.ValObjectID;
                        if (allTables.CollObjectIDDict != null &&
                            allTables.CollObjectIDDict.Contains(recordID))
                        {
                            recordID = allTables.CollObjectIDDict[recordID];
                        }
                        collObjectRow = (CollObjectTableRow)collObjectTable.Rows.Find(recordID);
                        if (collObjectRow == null)
                        {
                            collObjectRow = collObjectTable.NewRow();
                            // A miss on the possibly revised ID records the object-invalid message
                            // on the ObjectID column; the link row is still added or updated
                            // below.
                            if (!DataTableRules.LookupData(this.DbSettings, collObjectTable, recordID, collObjectRow))
                            {
                                exCollObjectWebLinkRow.ValExItemStatus =
                                    GetExImportErrorMessage(exCollObjectWebLinkRow, exJobDataSet.ExCollObjectWebLinkTable.ColObjectID, Field.ToString(exCollObjectWebLinkRow.ValExSourceRow), Resources.Ex_OBJINV, properties);
                            }
                        }
                        // Kind 1 appends a new link row filled by CollectPresentTable_Common.
                        if (exCollObjectWebLinkRow.ValExUpdKind.Equals(1))
                        {
                            newRow = webLinkTable.NewRow();
                            CollectPresentTable_Common(exCollObjectWebLinkRow, newRow);
                            webLinkTable.AddRow(newRow);
                        }
                        else if (exCollObjectWebLinkRow.ValExUpdKind.Equals(2))
                        {
                            // For kind 2, LookupData must first find the link by
                            // ValCollObjectLinkID. The edited row is then fetched from
                            // webLinkTable through Rows.Find.
                            updateRow = webLinkTable.NewRow();
                            if (DataTableRules.LookupData(this.DbSettings, webLinkTable, exCollObjectWebLinkRow.ValCollObjectLinkID, updateRow))
                            {
                                updateRow = (CollObjectWebLinkTableRow)webLinkTable.Rows.Find(exCollObjectWebLinkRow.ValCollObjectLinkID);
                                CollectPresentTable_Common(exCollObjectWebLinkRow, updateRow);
                            }
                            else
                            {
                                // An unknown link ID marks the staging row against the
                                // CollObjectLinkID column.
                                exCollObjectWebLinkRow.ValExItemStatus =
                                    GetExImportErrorMessage(exCollObjectWebLinkRow, exJobDataSet.ExCollObjectWebLinkTable.ColCollObjectLinkID, Field.ToString(exCollObjectWebLinkRow.ValExSourceRow), Resources.Ex_OBJINV, properties);
                            }
                        }
                        else
                        {
                            // Update kinds other than 1 and 2 get the kind-error message.
                            exCollObjectWebLinkRow.ValExItemStatus =
                                GetExImportErrorMessage(exCollObjectWebLinkRow, exJobDataSet.ExCollObjectWebLinkTable.ColExUpdKind, Field.ToString(exCollObjectWebLinkRow.ValExSourceRow), Resources.Ex_KINDERR, properties);
                        }
                    }
                }
            }
            // Staging errors return false before remapping or storing.
            if (exJobDataSet.ExCollObjectWebLinkTable.HasErrors)
            {
                return false;
            }
            #endregion
            #region Replace ObjectID with ObjectID of revised CollectionObject
            // Link rows referring to a revised collection object get its new ObjectID; a null
            // CollObjectIDDict skips this loop.
            if (allTables.CollObjectIDDict != null)
            {
                foreach (CollObjectWebLinkTableRow WebLinkTableRow in webLinkTable)
                {
                    // Deleted and Detached rows are not read or remapped.
                    if ((WebLinkTableRow.RowState != DataRowState.Deleted)
                        && (WebLinkTableRow.RowState != DataRowState.Detached))
                    {
                        if (allTables.CollObjectIDDict.Contains(WebLinkTableRow.ValObjectID))
                        {
                            WebLinkTableRow.ValObjectID = allTables.CollObjectIDDict[WebLinkTableRow.ValObjectID];
                        }
                    }
                }
            }
            #endregion
            #region Replace ItemID with ItemID of revised Item
            // ItemIDDict maps item IDs to revised ones; e.g. an entry mapping 3 to 11 turns a
            // ValItemID of 3 into 11. This loop runs separately from the ObjectID remap, and a
            // null dictionary skips it.
            if (allTables.ItemIDDict != null)
            {
                foreach (CollObjectWebLinkTableRow WebLinkTableRow in webLinkTable)
                {
                    if ((WebLinkTableRow.RowState != DataRowState.Deleted)
                        && (WebLinkTableRow.RowState != DataRowState.Detached))
                    {
                        if (allTables.ItemIDDict.Contains(WebLinkTableRow.ValItemID))
                        {
                            WebLinkTableRow.ValItemID = allTables.ItemIDDict[WebLinkTableRow.ValItemID];
                        }
                    }
                }
            }
            #endregion

            // An empty webLinkTable stores nothing and returns true.
            if (webLinkTable.Count > 0)
            {
                // Built from the pre-store CollObjectLinkID values and passed to SetRowsImpList
                // after the store.
                allTables.CollObjectWebLinkXRefDict = AllTables.GetXRefDict(webLinkTable, webLinkTable.ColCollObjectLinkID);
                allOK = false;
                try
                {
                    // This call passes webLinkTable to StoreData alongside the data set; its
                    // result decides the statuses and the return value.
                    allOK = collectionDataSetRules.StoreData(collectionDataSet, webLinkTable);

                    AllTables.SetRowsImpList(allTables.CollObjectWebLinkXRefDict,
                                                      webLinkTable,
                                                      webLinkTable.ColCollObjectLinkID);

                    foreach (ExCollObjectWebLinkTableRow recordIDTableRow in exJobDataSet.ExCollObjectWebLinkTable)
                    {
                        if (NeedToProcessRow(recordIDTableRow.ValExItemStatus,
                                              recordIDTableRow.ValExUpdKind,
                                              singleRow))
                        {
                            if (!singleRow ||
                                 recordIDTableRow.ValExItemID.Equals(webLinkTableRow.ValExItemID))
                            {
                                // Each filtered staging row gets its status from the
                                // cross-reference entry for its ValCollObjectLinkID.
                                recordIDTableRow.ValExItemStatus =
                                    GetExStorageStatus(allOK,
                                                        allTables.CollObjectWebLinkXRefDict[recordIDTableRow.ValCollObjectLinkID],
                                                        webLinkTable,
                                                        Field.ToString(recordIDTableRow.ValExSourceRow),
                                                        properties);
                            }
                        }
                    }
                }
                catch
                {
                    // Single-row mode marks the staging row Error before the exception is
                    // rethrown.
                    if (singleRow)
                    {
                        exWebLinkRow = exJobDataSet.ExCollObjectWebLinkTable.FindByExItemID(Convert.ToInt32(webLinkTableRow.ValExItemID));
                        if (exWebLinkRow != null)
                        {
                            exWebLinkRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }

                // A failed store returns false after the statuses are written.
                if (!allOK)
                {
                    return allOK;
                }
            }
            return true;
        }

        //---------------------------------------------------------------------
        internal bool CollectCollObjectExtRelation(ExJobDataSet exJobDataSet,
                                      ExCollObjectExtRelationTableRow extRelationTableRow,
                                      AllTables allTables,
                                      NameValueCollection properties)
        //---------------------------------------------------------------------
        {
            // Collects collection-object external-relation rows into a fresh CollectionDataSet and
            // stores them. Both ObjectID and ItemID are remapped, as for web links, and rows are
            // filled by CollectPresentTable_Common. The flow of filters, error return and status
            // write-back matches the other methods.
            CollObjectExtRelationTable extRelationTable;
            bool singleRow;
            bool allOK;
            // Holds the object ID handed to LookupData, revised through CollObjectIDDict where an
            // entry exists.
            Object recordID;
            CollectionDataSet collectionDataSet;
            CollObjectTable collObjectTable;
            CollObjectTableRow collObjectRow;
            CollObjectExtRelationTableRow newRow, updateRow;
            CollectionDataSetRules collectionDataSetRules = new CollectionDataSetRules(this.DbSettings, this.LookupDataSet);
            ExCollObjectExtRelationTableRow exExtRelationRow;

            collectionDataSet = new CollectionDataSet();
            collObjectTable = collectionDataSet.CollObjectTable;
            extRelationTable = collectionDataSet.CollObjectExtRelationTable;
            // Non-null extRelationTableRow limits the work to the staging row with the same
            // ExItemID.
            singleRow = !(extRelationTableRow == null);
            #region Update data on primary tables
            foreach (ExCollObjectExtRelationTableRow exCollObjectExtRelationRow in exJobDataSet.ExCollObjectExtRelationTable)
            {
                if (NeedToProcessRow(exCollObjectExtRelationRow.ValExItemStatus,
                                      exCollObjectExtRelationRow.ValExUpdKind,
                                      singleRow))
                {
                    if (!singleRow ||
                         exCollObjectExtRelationRow.ValExItemID.Equals(extRelationTableRow.ValExItemID))
                    {
                        // Rows.Find searches by the staging ValObjectID as it stands, before any
                        // CollObjectIDDict remap.
                        collObjectRow = (CollObjectTableRow)collObjectTable.Rows.Find(exCollObjectExtRelationRow.ValObjectID);
                        if (collObjectRow == null)
                        {
                            collObjectRow = collObjectTable.NewRow();
                            // Only the database lookup uses the revised ID; e.g. with an entry
                            // mapping 5 to 9, Rows.Find above searched for 5 and LookupData reads
                            // object 9.
                            recordID = exCollObjectExtRelationRow.ValObjectID;
                            if (allTables.CollObjectIDDict != null &&
                                allTables.CollObjectIDDict.Contains(recordID))
                            {
                                recordID = allTables.CollObjectIDDict[recordID];
                            }
                            // A miss marks the staging row with the object-invalid message; the
                            // relation row is still processed by the update-kind branch.
                            if (!DataTableRules.LookupData(this.DbSettings, collObjectTable, recordID, collObjectRow))
                            {
                                exCollObjectExtRelationRow.ValExItemStatus =
                                    GetExImportErrorMessage(exCollObjectExtRelationRow, exJobDataSet.ExCollObjectExtRelationTable.ColObjectID, Field.ToString(exCollObjectExtRelationRow.ValExSourceRow), Resources.Ex_OBJINV, properties);
                            }
                        }
                        // Kind 1 appends a new relation row filled by CollectPresentTable_Common.
                        if (exCollObjectExtRelationRow.ValExUpdKind.Equals(1))
                        {
                            newRow = extRelationTable.NewRow();
                            CollectPresentTable_Common(exCollObjectExtRelationRow, newRow);
                            extRelationTable.AddRow(newRow);
                        }
                        else if (exCollObjectExtRelationRow.ValExUpdKind.Equals(2))
                        {
                            // For kind 2, LookupData must first find the relation by
                            // ValCollObjectExtRelationID. The edited row is the one Rows.Find then
                            // returns.
                            updateRow = extRelationTable.NewRow();
                            if (DataTableRules.LookupData(this.DbSettings, extRelationTable, exCollObjectExtRelationRow.ValCollObjectExtRelationID, updateRow))
                            {
                                updateRow = (CollObjectExtRelationTableRow)extRelationTable.Rows.Find(exCollObjectExtRelationRow.ValCollObjectExtRelationID);
                                CollectPresentTable_Common(exCollObjectExtRelationRow, updateRow);
                            }
                            else
                            {
                                // An unknown relation ID gets the external-relation-invalid
                                // message on the CollObjectExtRelationID column.
                                exCollObjectExtRelationRow.ValExItemStatus =
                                    GetExImportErrorMessage(exCollObjectExtRelationRow, exJobDataSet.ExCollObjectExtRelationTable.ColCollObjectExtRelationID, Field.ToString(exCollObjectExtRelationRow.ValExSourceRow), Resources.Ex_EXTRELINV, properties);
                            }
                        }
                        else
                        {
                            // Update kinds other than 1 and 2 get the kind-error message.
                            exCollObjectExtRelationRow.ValExItemStatus =
                                GetExImportErrorMessage(exCollObjectExtRelationRow, exJobDataSet.ExCollObjectExtRelationTable.ColExUpdKind, Field.ToString(exCollObjectExtRelationRow.ValExSourceRow), Resources.Ex_KINDERR, properties);
                        }
                    }
                }
            }
            // Staging errors return false before any remap or store.
            if (exJobDataSet.ExCollObjectExtRelationTable.HasErrors)
            {
                return false;
            }
            #endregion
            #region Replace ObjectID with ObjectID of revised CollectionObject
            // Relation rows pointing at a revised collection object receive its new ObjectID from
            // CollObjectIDDict.
            if (allTables.CollObjectIDDict != null)
            {
                foreach (CollObjectExtRelationTableRow ExtRelationTableRow in extRelationTable)
                {
                    if ((ExtRelationTableRow.RowState != DataRowState.Deleted)
                        && (ExtRelationTableRow.RowState != DataRowState.Detached))
                    {
                        if (allTables.CollObjectIDDict.Contains(ExtRelationTableRow.ValObjectID))
                        {
                            ExtRelationTableRow.ValObjectID = allTables.CollObjectIDDict[ExtRelationTableRow.ValObjectID];
                        }
                    }
                }
            }
            #endregion
            #region Replace ItemID with ItemID of revised Item
            // ItemID values are remapped separately through ItemIDDict; rows without an entry keep
            // their ID.
            if (allTables.ItemIDDict != null)
            {
                foreach (CollObjectExtRelationTableRow ExtRelationTableRow in extRelationTable)
                {
                    if ((ExtRelationTableRow.RowState != DataRowState.Deleted)
                        && (ExtRelationTableRow.RowState != DataRowState.Detached))
                    {
                        if (allTables.ItemIDDict.Contains(ExtRelationTableRow.ValItemID))
                        {
                            ExtRelationTableRow.ValItemID = allTables.ItemIDDict[ExtRelationTableRow.ValItemID];
                        }
                    }
                }
            }
            #endregion

            // An empty extRelationTable stores nothing and returns true.
            if (extRelationTable.Count > 0)
            {
                // Built before the store from the CollObjectExtRelationID values, then handed to
                // SetRowsImpList after StoreData.
                allTables.CollObjectExtRelationXRefDict = AllTables.GetXRefDict(extRelationTable, extRelationTable.ColCollObjectExtRelationID);
                allOK = false;
                try
                {
                    // The whole collectionDataSet is stored; the result decides the statuses below
                    // and the return value.
                    allOK = collectionDataSetRules.StoreData(collectionDataSet);

                    AllTables.SetRowsImpList(allTables.CollObjectExtRelationXRefDict,
                                                      extRelationTable,
                                                      extRelationTable.ColCollObjectExtRelationID);

                    foreach (ExCollObjectExtRelationTableRow recordIDTableRow in exJobDataSet.ExCollObjectExtRelationTable)
                    {
                        if (NeedToProcessRow(recordIDTableRow.ValExItemStatus,
                                              recordIDTableRow.ValExUpdKind,
                                              singleRow))
                        {
                            if (!singleRow ||
                                 recordIDTableRow.ValExItemID.Equals(extRelationTableRow.ValExItemID))
                            {
                                // The status for each filtered staging row uses the
                                // cross-reference entry for its ValCollObjectExtRelationID.
                                recordIDTableRow.ValExItemStatus =
                                    GetExStorageStatus(allOK,
                                                        allTables.CollObjectExtRelationXRefDict[recordIDTableRow.ValCollObjectExtRelationID],
                                                        extRelationTable,
                                                        Field.ToString(recordIDTableRow.ValExSourceRow),
                                                        properties);
                            }
                        }
                    }
                }
                catch
                {
                    // Single-row mode marks the staging row Error; the exception is rethrown in
                    // both modes.
                    if (singleRow)
                    {
                        exExtRelationRow = exJobDataSet.ExCollObjectExtRelationTable.FindByExItemID(Convert.ToInt32(extRelationTableRow.ValExItemID));
                        if (exExtRelationRow != null)
                        {
                            exExtRelationRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }

                // A failed store returns false after every filtered row has its status.
                if (!allOK)
                {
                    return allOK;
                }
            }
            return true;
        }
        #endregion
    }
}
