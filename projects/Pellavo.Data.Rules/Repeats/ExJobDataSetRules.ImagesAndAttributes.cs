/*
 * Moves staged rows from a job data set into stored tables for images, collection object
 * parentage, collection object attributes, collection item attributes, taxon attributes and
 * collection events. Each of the six methods builds a fresh target data set and walks its Ex
 * table. Depending on each row's update kind, it adds a row, loads and overwrites a stored row, or
 * (in all but the event method) loads and deletes one; any other kind is recorded as a failure on
 * the Ex row. It then swaps foreign keys through key maps on the shared RetKeys object, stores the
 * target table, and writes a status per row back to the Ex table. The taxon, object and item maps
 * are read here but not set here, and a null map is skipped, so whatever fills them has to run
 * before these methods for the swap to happen.
 */
using System;
using System.Collections.Specialized;
using System.Data;

using Caltevan.Data.Rules;
using Caltevan.Data.Common;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Summary description for Ex_JobDataSetRules.
    /// </summary>
    public partial class ExJobDataSetRules : DataSetRules
    {
        /// <summary>
        /// Updates an Image
        /// </summary>
        /// <param name="ds">ExJobDataSet</param>
        /// <param name="imageRow">ExImageTableRow</param>
        /// <param name="retKeys">RetKeys</param>
        /// <param name="Params">NameValueCollection</param>
        /// <returns>bool</returns>
        internal bool UpdateImage(ExJobDataSet ds, ExImageTableRow imageRow, ExJobDataSetRules.RetKeys retKeys, NameValueCollection Params)
        {
            // Handles every Ex image row that ExRowIsValid accepts when imageRow is null, or only
            // the Ex row with imageRow's ExItemID when it is set. It returns false when the Ex
            // image table holds any row error after queuing or when StoreData returns false. It
            // returns true otherwise, including when nothing was queued. An exception is passed
            // on, after the single row, if any, is marked as Error.
            ImageTable table;
            bool single;
            ImageDataSet answer;
            ImageTableRow newRow;
            ImageTableRow currRow;

            // The rules object and the empty answer set are local to this call, so rows queued
            // here never mix with rows queued by another update method.
            ImageDataSetRules locRules = new ImageDataSetRules(base.DbSettings, base.LookupDataSet);
            answer = new ImageDataSet();
            table = answer.ImageTable;
            // The same flag drives the filter in both the queuing loop and the write-back loop, so
            // both loops pick the same Ex rows from the same statuses.
            single = imageRow != null;
            foreach (ExImageTableRow row in ds.ExImageTable)
            {
                if (this.ExRowIsValid(row.ValExItemStatus, row.ValExUpdKind, single))
                {
                    // Equals here compares boxed values, so both ids must have the same runtime
                    // type; a boxed int 4 does not equal a boxed long 4, and such a row would be
                    // silently passed over.
                    if (single == false || row.ValExItemID.Equals((object)imageRow.ValExItemID))
                    {
                        // Update kind 1 adds a row: a blank ImageTableRow is filled from the Ex
                        // row by ExExport_xml and added to the table, so StoreData sees it as an
                        // insert.
                        if (row.ValExUpdKind.Equals((object)1))
                        {
                            newRow = table.NewRow();
                            this.ExExport_xml(row, newRow);
                            table.AddRow(newRow);
                        }
                        else if (row.ValExUpdKind.Equals((object)2))
                        {
                            // Update kind 2 edits a stored image. LookupData loads the row keyed
                            // by the Ex row's ImageID into the table, and Rows.Find then fetches
                            // that loaded row so the Ex values overwrite it. The row made by
                            // NewRow is only handed to LookupData and is replaced right after.
                            currRow = table.NewRow();
                            if (DataTableRules.LookupData(base.DbSettings, table, row.ValImageID, currRow))
                            {
                                currRow = (ImageTableRow)table.Rows.Find(row.ValImageID);
                                this.ExExport_xml(row, currRow);
                            }
                            else
                            {
                                // The image was not found, so a failure is recorded against the
                                // ImageID column and its result becomes the Ex row's status;
                                // nothing is queued for this row.
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExImageTable.ColImageID, Field.ToString(row.ValExSourceRow), Resources.Ex_IMAGEINV, Params);
                            }
                        }
                        else if (row.ValExUpdKind.Equals((object)3))
                        {
                            // Update kind 3 loads the stored image with no target row given, then
                            // finds it in the table and marks it Deleted, which StoreData then
                            // sees as a delete.
                            if (DataTableRules.LookupData(base.DbSettings, table, row.ValImageID, (DataRow)null))
                            {
                                ImageTableRow deadRow = (ImageTableRow)table.Rows.Find(row.ValImageID);
                                deadRow.Delete();
                            }
                            else
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExImageTable.ColImageID, Field.ToString(row.ValExSourceRow), Resources.Ex_IMAGEINV, Params);
                            }
                        }
                        else
                        {
                            // Any other update kind, for example 0 or 4, is refused with the kind
                            // error against the ExUpdKind column.
                            row.ValExItemStatus = this.ExExportFail(row, ds.ExImageTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, Params);
                        }
                    }
                }
            }
            // HasErrors covers every row of the Ex image table, not only the rows handled in this
            // call, so an error left on any row stops the store too. Nothing has been written yet,
            // and the answer set is simply dropped.
            if (((DataTable)ds.ExImageTable).HasErrors)
            {
                return false;
            }

            // Swaps each queued image's TaxonID through the taxon map: an entry 5 → 120 turns
            // TaxonID 5 into 120, ids without an entry stay as they are, and a null map skips the
            // pass.
            if (retKeys.TaxonRetKeys != null)
            {
                foreach (ImageTableRow row in table)
                {
                    // Deleted rows are skipped because reading a field of a Deleted DataRow
                    // throws; only Added and Modified rows get new ids.
                    if ((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached))
                    {
                        if (retKeys.TaxonRetKeys.Contains(row.ValTaxonID))
                        {
                            row.ValTaxonID = retKeys.TaxonRetKeys[row.ValTaxonID];
                        }
                    }
                }
            }

            // The same swap for ObjectID through the object key map, with the same rule for
            // missing entries and a null map.
            if (retKeys.ObjectRetKeys != null)
            {
                foreach (ImageTableRow row in table)
                {
                    if ((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached))
                    {
                        if (retKeys.ObjectRetKeys.Contains(row.ValObjectID))
                        {
                            row.ValObjectID = retKeys.ObjectRetKeys[row.ValObjectID];
                        }
                    }
                }
            }

            // The same swap for ItemID through the item key map; the three passes touch different
            // columns, so their order does not matter.
            if (retKeys.ItemRetKeys != null)
            {
                foreach (ImageTableRow row in table)
                {
                    if ((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached))
                    {
                        if (retKeys.ItemRetKeys.Contains(row.ValItemID))
                        {
                            row.ValItemID = retKeys.ItemRetKeys[row.ValItemID];
                        }
                    }
                }
            }

            // With no queued rows, nothing is stored and the method returns true. In that case the
            // image key map on retKeys and the status of every Ex row stay unchanged.
            if (table.Count > 0)
            {
                // The map is built before StoreData from the ImageID values as queued, and it
                // replaces any image map already on retKeys. Apply runs it against the same table
                // and column after the store, and the write-back below indexes it by each Ex row's
                // own ImageID.
                retKeys.ImageRetKeys = RetKeys.Create(table, table.ColImageID);

                bool response = false;
                try
                {
                    // Only ImageTable of the answer set is passed to StoreData. A false result
                    // does not throw: it is handed to each Ex row's result below and then
                    // returned.
                    response = locRules.StoreData(answer, answer.ImageTable);
                    RetKeys.Apply(retKeys.ImageRetKeys, table, table.ColImageID);
                    // Write the results back to the backup table:
                    foreach (ExImageTableRow row in ds.ExImageTable)
                    {
                        // The rows are picked by the same two checks as in the queuing loop, now
                        // applied to the statuses that loop may have set.
                        if (this.ExRowIsValid(row.ValExItemStatus, row.ValExUpdKind, single))
                        {
                            if (single == false || row.ValExItemID.Equals((object)imageRow.ValExItemID))
                            {
                                // ExExportResult gets the store outcome, the mapped key and the
                                // stored table for every picked row, whether or not the store
                                // succeeded.
                                row.ValExItemStatus = this.ExExportResult(response, retKeys.ImageRetKeys[row.ValImageID], table, Field.ToString(row.ValExSourceRow), Params);
                            }
                        }
                    }
                }
                catch
                {
                    // Only in single mode is the Ex row marked Error before the rethrow. In batch
                    // mode, statuses stay as the loops above left them, and the caller sees only
                    // the exception.
                    if (single)
                    {
                        ExImageTableRow errorRow;
                        // The Ex row is found again by its ExItemID, and Convert.ToInt32 turns the
                        // boxed id into the int key FindByExItemID takes. An id outside the int
                        // range throws here, and that exception replaces the one being handled.
                        errorRow = ds.ExImageTable.FindByExItemID(Convert.ToInt32(imageRow.ValExItemID));
                        if (errorRow != null)
                        {
                            errorRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    // A bare throw rethrows the caught exception with its original stack trace.
                    throw;
                }
                // A failed store is reported only after every picked Ex row has its status, so the
                // caller can stop and still read the outcome of each row.
                if (response == false)
                {
                    return response;
                }
            }
            // Reached when the store succeeded or when no rows were queued.
            return true;
        }

        /// <summary>
        /// Updates a Collection Object Parentage
        /// </summary>
        /// <param name="ds">ExJobDataSet</param>
        /// <param name="collObjectParentageRow">ExCollObjectParentageTableRow</param>
        /// <param name="retKeys">RetKeys</param>
        /// <param name="Params">NameValueCollection</param>
        internal bool UpdateCollObjectParentage(ExJobDataSet ds, ExCollObjectParentageTableRow collObjectParentageRow, ExJobDataSetRules.RetKeys retKeys, NameValueCollection Params)
        {
            // Moves collection object parentage rows into a CollectionDataSet, keyed by ObjectID.
            // Before queuing, it checks that each row's collection object exists by loading it
            // into the answer set's CollObjectTable. The rest follows UpdateImage, except that
            // ObjectID is both this table's key and the only column swapped through the object key
            // map.
            CollObjectParentageTable table;
            bool single;
            CollectionDataSet answer;
            CollObjectTable parent;
            object parid;
            CollObjectTableRow parRow;
            CollObjectParentageTableRow newRow;
            CollObjectParentageTableRow currRow;
            bool response;

            CollectionDataSetRules locRules = new CollectionDataSetRules(base.DbSettings, base.LookupDataSet);
            answer = new CollectionDataSet();
            // The parent table belongs to the same answer set as the parentage table, and in this
            // method it is used only for the existence check below.
            parent = answer.CollObjectTable;
            table = answer.CollObjectParentageTable;
            single = collObjectParentageRow != null;
            foreach (ExCollObjectParentageTableRow row in ds.ExCollObjectParentageTable)
            {
                if (this.ExRowIsValid(row.ValExItemStatus, row.ValExUpdKind, single))
                {
                    if (single == false || row.ValExItemID.Equals((object)collObjectParentageRow.ValExItemID))
                    {
                        // A parent row already loaded under this ObjectID is reused without a
                        // second lookup; for example, three Ex rows for object 7 with no map entry
                        // load object 7 once.
                        parRow = (CollObjectTableRow)parent.Rows.Find(row.ValObjectID);
                        if (parRow == null)
                        {
                            parRow = parent.NewRow();
                            // The lookup uses the mapped id: with an object map entry 5 → 120, an
                            // Ex row with ObjectID 5 looks up object 120, and with no entry or a
                            // null map it looks up 5.
                            parid = row.ValObjectID;
                            if (retKeys.ObjectRetKeys != null)
                            {
                                if (retKeys.ObjectRetKeys.Contains(parid))
                                {
                                    parid = retKeys.ObjectRetKeys[parid];
                                }
                            }
                            // A missing parent records an object failure on the ObjectID column,
                            // but the row still goes on through the update kind branch below.
                            if (DataTableRules.LookupData(base.DbSettings, parent, parid, parRow) == false)
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExCollObjectParentageTable.ColObjectID, Field.ToString(row.ValExSourceRow), Resources.Ex_OBJINV, Params);
                            }
                        }
                        // Update kind 1 adds a parentage row filled from the Ex row.
                        if (row.ValExUpdKind.Equals((object)1))
                        {
                            newRow = table.NewRow();
                            this.ExExport_xml(row, newRow);
                            table.AddRow(newRow);
                        }
                        else if (row.ValExUpdKind.Equals((object)2))
                        {
                            // Update kind 2 loads the stored parentage row by the Ex row's
                            // ObjectID as given, not the mapped one, then overwrites it with the
                            // Ex values.
                            currRow = table.NewRow();
                            if (DataTableRules.LookupData(base.DbSettings, table, row.ValObjectID, currRow))
                            {
                                currRow = (CollObjectParentageTableRow)table.Rows.Find(row.ValObjectID);
                                this.ExExport_xml(row, currRow);
                            }
                            else
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExCollObjectParentageTable.ColObjectID, Field.ToString(row.ValExSourceRow), Resources.Ex_OBJINV, Params);
                            }
                        }
                        else if (row.ValExUpdKind.Equals((object)3))
                        {
                            // Update kind 3 loads the parentage row by ObjectID and marks it
                            // Deleted.
                            if (DataTableRules.LookupData(base.DbSettings, table, row.ValObjectID, (DataRow)null))
                            {
                                CollObjectParentageTableRow deadRow = (CollObjectParentageTableRow)table.Rows.Find(row.ValObjectID);
                                deadRow.Delete();
                            }
                            else
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExCollObjectParentageTable.ColObjectID, Field.ToString(row.ValExSourceRow), Resources.Ex_OBJINV, Params);
                            }
                        }
                        else
                        {
                            // Update kinds other than 1, 2 and 3 are refused with the kind error
                            // on the ExUpdKind column.
                            row.ValExItemStatus = this.ExExportFail(row, ds.ExCollObjectParentageTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, Params);
                        }
                    }
                }
            }
            // As in UpdateImage, an error on any row of the Ex parentage table stops here before
            // anything is stored.
            if (((DataTable)ds.ExCollObjectParentageTable).HasErrors)
            {
                return false;
            }

            // Swaps each queued row's ObjectID through the object map. Because ObjectID is this
            // table's key, the swap changes the key values that the map below is built from.
            if (retKeys.ObjectRetKeys != null)
            {
                foreach (CollObjectParentageTableRow row in table)
                {
                    if ((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached))
                    {
                        if (retKeys.ObjectRetKeys.Contains(row.ValObjectID))
                        {
                            row.ValObjectID = (object)retKeys.ObjectRetKeys[row.ValObjectID];
                        }
                    }
                }
            }

            // No queued rows means no store, no new parentage key map and a true result.
            if (table.Count > 0)
            {
                // The key map is built over ObjectID, which is also the column that was just
                // remapped. The entries hold the already-mapped ObjectIDs. The lookup after the
                // store therefore maps the queued row's ObjectID the same way first.
                retKeys.CollObjectParentageRetKeys = RetKeys.Create(table, table.ColObjectID);

                response = false;
                try
                {
                    // Only the parentage table is passed to StoreData; the parent rows loaded for
                    // the check are not.
                    response = locRules.StoreData(answer, answer.CollObjectParentageTable);
                    RetKeys.Apply(retKeys.CollObjectParentageRetKeys, table, table.ColObjectID);
                    // Write the results back to the backup table:
                    foreach (ExCollObjectParentageTableRow row in ds.ExCollObjectParentageTable)
                    {
                        if (this.ExRowIsValid(row.ValExItemStatus, row.ValExUpdKind, single))
                        {
                            if (single == false || row.ValExItemID.Equals((object)collObjectParentageRow.ValExItemID))
                            {
                                // With an object map entry 5 → 120, an Ex row with ObjectID 5
                                // reads the parentage map entry for 120; with a null map or no
                                // entry, it reads the entry for 5.
                                row.ValExItemStatus = this.ExExportResult(response, retKeys.CollObjectParentageRetKeys[(retKeys.ObjectRetKeys != null && retKeys.ObjectRetKeys.Contains(row.ValObjectID)) ? (object)retKeys.ObjectRetKeys[row.ValObjectID] : (object)row.ValObjectID], table, Field.ToString(row.ValExSourceRow), Params);
                            }
                        }
                    }
                }
                catch
                {
                    // In single mode the Ex row is marked Error, found by its ExItemID, before the
                    // exception is rethrown unchanged.
                    if (single)
                    {
                        ExCollObjectParentageTableRow errorRow = ds.ExCollObjectParentageTable.FindByExItemID(Convert.ToInt32(collObjectParentageRow.ValExItemID));
                        if (errorRow != null)
                        {
                            errorRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                // Returns false only after every picked Ex row has had its result written.
                if (response == false)
                {
                    return response;
                }
            }
            return true;
        }

        /// <summary>
        /// Updates a Collection Object Attribute
        /// </summary>
        /// <param name="ds">ExJobDataSet</param>
        /// <param name="collObjectAttrRow">ExCollObjectAttrTableRow</param>
        /// <param name="retKeys">RetKeys</param>
        /// <param name="Params">NameValueCollection</param>
        internal bool UpdateCollObjectAttribute(ExJobDataSet ds, ExCollObjectAttrTableRow collObjectAttrRow, ExJobDataSetRules.RetKeys retKeys, NameValueCollection Params)
        {
            // Moves collection object attribute rows into a CollectionDataSet in the same steps as
            // UpdateCollObjectParentage. It checks the parent object, adds, updates or deletes by
            // AttrID, swaps ObjectID, stores, and writes back. Its key map is built over AttrID,
            // which the object swap leaves alone, so the write-back indexes the map by the Ex
            // row's AttrID directly.
            CollObjectAttrTable table;
            bool single;
            CollectionDataSet answer;
            CollObjectTable parent;
            object parid;
            CollObjectTableRow parRow;
            CollObjectAttrTableRow newRow;
            CollObjectAttrTableRow currRow;
            bool response;

            CollectionDataSetRules locRules = new CollectionDataSetRules(base.DbSettings, base.LookupDataSet);
            answer = new CollectionDataSet();
            parent = answer.CollObjectTable;
            table = answer.CollObjectAttrTable;
            single = collObjectAttrRow != null;
            foreach (ExCollObjectAttrTableRow row in ds.ExCollObjectAttrTable)
            {
                if (this.ExRowIsValid(row.ValExItemStatus, row.ValExUpdKind, single))
                {
                    if (single == false || row.ValExItemID.Equals((object)collObjectAttrRow.ValExItemID))
                    {
                        // A collection object already loaded under this ObjectID by an earlier
                        // attribute row is reused rather than looked up again.
                        parRow = (CollObjectTableRow)parent.Rows.Find(row.ValObjectID);
                        if (parRow == null)
                        {
                            parRow = parent.NewRow();
                            // The object map is applied before the lookup, so an ObjectID with an
                            // entry is looked up under its mapped value.
                            parid = row.ValObjectID;
                            if (retKeys.ObjectRetKeys != null)
                            {
                                if (retKeys.ObjectRetKeys.Contains(parid))
                                {
                                    parid = retKeys.ObjectRetKeys[parid];
                                }
                            }
                            // A missing collection object records an object failure, but the row
                            // is still handled by the update kind branch below.
                            if (DataTableRules.LookupData(base.DbSettings, parent, parid, parRow) == false)
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExCollObjectAttrTable.ColObjectID, Field.ToString(row.ValExSourceRow), Resources.Ex_OBJINV, Params);
                            }
                        }
                        // Update kind 1 adds an attribute row filled from the Ex row.
                        if (row.ValExUpdKind.Equals((object)1))
                        {
                            newRow = table.NewRow();
                            this.ExExport_xml(row, newRow);
                            table.AddRow(newRow);
                        }
                        else if (row.ValExUpdKind.Equals((object)2))
                        {
                            currRow = table.NewRow();
                            // Update kinds 2 and 3 find the stored attribute by AttrID; the object
                            // id only ties the attribute to its parent.
                            if (DataTableRules.LookupData(base.DbSettings, table, row.ValAttrID, currRow))
                            {
                                currRow = (CollObjectAttrTableRow)table.Rows.Find(row.ValAttrID);
                                this.ExExport_xml(row, currRow);
                            }
                            else
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExCollObjectAttrTable.ColObjectID, Field.ToString(row.ValExSourceRow), Resources.Ex_ATTRINV, Params);
                            }
                        }
                        else if (row.ValExUpdKind.Equals((object)3))
                        {
                            // Update kind 3 loads the attribute by AttrID and marks it Deleted for
                            // StoreData.
                            if (DataTableRules.LookupData(base.DbSettings, table, row.ValAttrID, (DataRow)null))
                            {
                                CollObjectAttrTableRow deadRow = (CollObjectAttrTableRow)table.Rows.Find(row.ValAttrID);
                                deadRow.Delete();
                            }
                            else
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExCollObjectAttrTable.ColAttrID, Field.ToString(row.ValExSourceRow), Resources.Ex_ATTRINV, Params);
                            }
                        }
                        else
                        {
                            // Update kinds other than 1, 2 and 3 are refused with the kind error.
                            row.ValExItemStatus = this.ExExportFail(row, ds.ExCollObjectAttrTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, Params);
                        }
                    }
                }
            }
            // An error on any row of the Ex attribute table, from this call or from earlier, stops
            // the method before storing.
            if (((DataTable)ds.ExCollObjectAttrTable).HasErrors)
            {
                return false;
            }

            // Swaps the ObjectID of each queued attribute through the object map; AttrID, the key,
            // is left unchanged.
            if (retKeys.ObjectRetKeys != null)
            {
                foreach (CollObjectAttrTableRow row in table)
                {
                    if ((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached))
                    {
                        if (retKeys.ObjectRetKeys.Contains(row.ValObjectID))
                        {
                            row.ValObjectID = (object)retKeys.ObjectRetKeys[row.ValObjectID];
                        }
                    }
                }
            }

            if (table.Count > 0)
            {
                // The map is built from the AttrID values as queued, so the write-back finds each
                // entry by the Ex row's own AttrID.
                retKeys.CollObjectAttrRetKeys = RetKeys.Create(table, table.ColAttrID);

                response = false;
                try
                {
                    // Only CollObjectAttrTable is stored; the loaded collection objects in the
                    // same answer set are not passed.
                    response = locRules.StoreData(answer, answer.CollObjectAttrTable);
                    RetKeys.Apply(retKeys.CollObjectAttrRetKeys, table, table.ColAttrID);
                    // Write the results back to the backup table:
                    foreach (ExCollObjectAttrTableRow row in ds.ExCollObjectAttrTable)
                    {
                        if (this.ExRowIsValid(row.ValExItemStatus, row.ValExUpdKind, single))
                        {
                            if (single == false || row.ValExItemID.Equals((object)collObjectAttrRow.ValExItemID))
                            {
                                // Each picked Ex row gets a status from the store outcome and its
                                // own attribute's mapped key.
                                row.ValExItemStatus = this.ExExportResult(response, retKeys.CollObjectAttrRetKeys[row.ValAttrID], table, Field.ToString(row.ValExSourceRow), Params);
                            }
                        }
                    }
                }
                catch
                {
                    // Marks only the single requested Ex row as Error before the rethrow; in batch
                    // mode, statuses stay as they are.
                    if (single)
                    {
                        ExCollObjectAttrTableRow errorRow = ds.ExCollObjectAttrTable.FindByExItemID(Convert.ToInt32(collObjectAttrRow.ValExItemID));
                        if (errorRow != null)
                        {
                            errorRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                // Returns false after the write-back when StoreData reported failure.
                if (response == false)
                {
                    return response;
                }
            }
            return true;
        }

        /// <summary>
        /// Updates a Collection Item Attribute
        /// </summary>
        /// <param name="ds">ExJobDataSet</param>
        /// <param name="collItemAttrRow">ExCollItemAttrTableRow</param>
        /// <param name="retKeys">RetKeys</param>
        /// <param name="Params">NameValueCollection</param>
        internal bool UpdateCollItemAttribute(ExJobDataSet ds, ExCollItemAttrTableRow collItemAttrRow, ExJobDataSetRules.RetKeys retKeys, NameValueCollection Params)
        {
            // Moves attributes of collection items into a CollectionDataSet in the same steps as
            // UpdateCollObjectAttribute. The parent check runs against CollItemTable through the
            // item key map. Queued rows are swapped by ItemID, and only CollItemAttrTable is
            // stored, with a key map over AttrID.
            CollItemAttrTable collItemAttrTable;
            bool single;
            Pellavo.Data.Common.CollectionDataSet answer;
            Pellavo.Data.Common.CollItemTable itemTable;
            object itemID;
            Pellavo.Data.Common.CollItemTableRow itemRow;
            Pellavo.Data.Common.CollItemAttrTableRow newCollItemAttrRow;
            Pellavo.Data.Common.CollItemAttrTableRow currCollItemAttrRow;
            bool response;

            CollectionDataSetRules locRules = new CollectionDataSetRules(base.DbSettings, base.LookupDataSet);
            answer = new Pellavo.Data.Common.CollectionDataSet();
            itemTable = answer.CollItemTable;
            collItemAttrTable = answer.CollItemAttrTable;
            single = collItemAttrRow != null;
            foreach (ExCollItemAttrTableRow row in ds.ExCollItemAttrTable)
            {
                if (this.ExRowIsValid(row.ValExItemStatus, row.ValExUpdKind, single))
                {
                    if (single == false || row.ValExItemID.Equals((object)collItemAttrRow.ValExItemID))
                    {
                        // An item already loaded under this ItemID is reused, so several
                        // attributes of one item load it once.
                        itemRow = (CollItemTableRow)itemTable.Rows.Find(row.ValItemID);
                        if (itemRow == null)
                        {
                            itemRow = itemTable.NewRow();
                            // The item map is applied before the lookup; an entry 5 → 120 makes
                            // the lookup ask for item 120.
                            itemID = row.ValItemID;
                            if (retKeys.ItemRetKeys != null)
                            {
                                if (retKeys.ItemRetKeys.Contains(itemID))
                                {
                                    itemID = retKeys.ItemRetKeys[itemID];
                                }
                            }
                            // A missing item records an item failure on the ItemID column, and the
                            // row still passes through the update kind branch below.
                            if (DataTableRules.LookupData(base.DbSettings, itemTable, itemID, itemRow) == false)
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExCollItemAttrTable.ColItemID, Field.ToString(row.ValExSourceRow), Resources.Ex_ITEMINV, Params);
                            }
                        }
                        // Update kind 1 adds a new item attribute row filled from the Ex row.
                        if (row.ValExUpdKind.Equals((object)1))
                        {
                            newCollItemAttrRow = collItemAttrTable.NewRow();
                            this.ExExport_xml(row, newCollItemAttrRow);
                            collItemAttrTable.AddRow(newCollItemAttrRow);
                        }
                        else if (row.ValExUpdKind.Equals((object)2))
                        {
                            currCollItemAttrRow = collItemAttrTable.NewRow();
                            // Update kind 2 loads the stored item attribute by AttrID into the
                            // table, then fetches it with Rows.Find and overwrites it.
                            if (DataTableRules.LookupData(base.DbSettings, collItemAttrTable, row.ValAttrID, currCollItemAttrRow))
                            {
                                currCollItemAttrRow = (Pellavo.Data.Common.CollItemAttrTableRow)collItemAttrTable.Rows.Find(row.ValAttrID);
                                this.ExExport_xml(row, currCollItemAttrRow);
                            }
                            else
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExCollItemAttrTable.ColItemID, Field.ToString(row.ValExSourceRow), Resources.Ex_ATTRINV, Params);
                            }
                        }
                        else if (row.ValExUpdKind.Equals((object)3))
                        {
                            // Update kind 3 loads the item attribute by AttrID and marks it
                            // Deleted.
                            if (DataTableRules.LookupData(base.DbSettings, collItemAttrTable, row.ValAttrID, (DataRow)null))
                            {
                                CollItemAttrTableRow deadRow = (CollItemAttrTableRow)collItemAttrTable.Rows.Find(row.ValAttrID);
                                deadRow.Delete();
                            }
                            else
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExCollItemAttrTable.ColAttrID, Field.ToString(row.ValExSourceRow), Resources.Ex_ATTRINV, Params);
                            }
                        }
                        else
                        {
                            // Update kinds other than 1, 2 and 3 are refused with the kind error.
                            row.ValExItemStatus = this.ExExportFail(row, ds.ExCollItemAttrTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, Params);
                        }
                    }
                }
            }
            // An error on any row of the Ex item attribute table stops the method here, before
            // anything is stored.
            if (((DataTable)ds.ExCollItemAttrTable).HasErrors)
            {
                return false;
            }

            // Swaps the ItemID of every Added or Modified attribute row through the item map;
            // Deleted rows are skipped because their fields cannot be read.
            if (retKeys.ItemRetKeys != null)
            {
                foreach (CollItemAttrTableRow row in collItemAttrTable)
                {
                    if ((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached))
                    {
                        if (retKeys.ItemRetKeys.Contains(row.ValItemID))
                        {
                            row.ValItemID = retKeys.ItemRetKeys[row.ValItemID];
                        }
                    }
                }
            }

            if (collItemAttrTable.Count > 0)
            {
                // The map over AttrID replaces any item attribute map already on retKeys and is
                // built before StoreData.
                retKeys.CollItemAttrRetKeys = RetKeys.Create(collItemAttrTable, collItemAttrTable.ColAttrID);

                response = false;
                try
                {
                    // A false result from StoreData is passed to each Ex row's result and then
                    // returned; only an exception takes the catch path.
                    response = locRules.StoreData(answer, answer.CollItemAttrTable);
                    RetKeys.Apply(retKeys.CollItemAttrRetKeys, collItemAttrTable, collItemAttrTable.ColAttrID);
                    // Write the results back to the backup table:
                    foreach (ExCollItemAttrTableRow row in ds.ExCollItemAttrTable)
                    {
                        if (this.ExRowIsValid(row.ValExItemStatus, row.ValExUpdKind, single))
                        {
                            if (single == false || row.ValExItemID.Equals((object)collItemAttrRow.ValExItemID))
                            {
                                // The map is indexed by the Ex row's AttrID, the same value the
                                // queued row carried when the map was built.
                                row.ValExItemStatus = this.ExExportResult(response, retKeys.CollItemAttrRetKeys[row.ValAttrID], collItemAttrTable, Field.ToString(row.ValExSourceRow), Params);
                            }
                        }
                    }
                }
                catch
                {
                    // In single mode, the Ex row with the requested ExItemID is marked Error
                    // before the rethrow.
                    if (single)
                    {
                        ExCollItemAttrTableRow errorRow = ds.ExCollItemAttrTable.FindByExItemID(Convert.ToInt32(collItemAttrRow.ValExItemID));
                        if (errorRow != null)
                        {
                            errorRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                // Returns false after every picked Ex row has its result.
                if (response == false)
                {
                    return response;
                }
            }
            return true;
        }

        /// <summary>
        /// Updates a Taxon Attribute
        /// </summary>
        /// <param name="ds">ExJobDataSet</param>
        /// <param name="taxonAttrRow">ExTaxonAttrTableRow</param>
        /// <param name="retKeys">RetKeys</param>
        /// <param name="Params">NameValueCollection</param>
        internal bool UpdateTaxonAttribute(ExJobDataSet ds, ExTaxonAttrTableRow taxonAttrRow, ExJobDataSetRules.RetKeys retKeys, NameValueCollection Params)
        {
            // Moves taxon attribute rows into a TaxonDataSet in the same steps as the collection
            // attribute methods. The parent check runs against TaxonTable through the taxon key
            // map. Queued rows are swapped by TaxonID, and only TaxonAttrTable is stored, with a
            // key map over AttrID.
            TaxonAttrTable taxonAttrTable;
            bool single;
            TaxonDataSet answer;
            TaxonTable parent;
            object taxonID;
            TaxonTableRow parRow;
            TaxonAttrTableRow newTaxonAttrRow;
            TaxonAttrTableRow currTaxonAttrRow;
            bool response;

            TaxonDataSetRules locRules = new TaxonDataSetRules(base.DbSettings, base.LookupDataSet);
            answer = new TaxonDataSet();
            parent = answer.TaxonTable;
            taxonAttrTable = answer.TaxonAttrTable;
            single = taxonAttrRow != null;
            foreach (ExTaxonAttrTableRow row in ds.ExTaxonAttrTable)
            {
                if (this.ExRowIsValid(row.ValExItemStatus, row.ValExUpdKind, single))
                {
                    if (single == false || row.ValExItemID.Equals((object)taxonAttrRow.ValExItemID))
                    {
                        // A taxon already loaded under this TaxonID for an earlier attribute row
                        // is reused without a second lookup.
                        parRow = (TaxonTableRow)parent.Rows.Find(row.ValTaxonID);
                        if (parRow == null)
                        {
                            parRow = parent.NewRow();
                            // The taxon map is applied before the lookup; with an entry 5 → 120,
                            // taxon 120 is looked up.
                            taxonID = row.ValTaxonID;
                            if (retKeys.TaxonRetKeys != null)
                            {
                                if (retKeys.TaxonRetKeys.Contains(taxonID))
                                {
                                    taxonID = retKeys.TaxonRetKeys[taxonID];
                                }
                            }
                            // A missing taxon records a taxon failure on the TaxonID column, but
                            // the row still goes on to the update kind branch.
                            if (DataTableRules.LookupData(base.DbSettings, parent, taxonID, parRow) == false)
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExTaxonAttrTable.ColTaxonID, Field.ToString(row.ValExSourceRow), Resources.Ex_TAXONINV, Params);
                            }
                        }
                        // Update kind 1 adds a taxon attribute row filled from the Ex row.
                        if (row.ValExUpdKind.Equals((object)1))
                        {
                            newTaxonAttrRow = taxonAttrTable.NewRow();
                            this.ExExport_xml(row, newTaxonAttrRow);
                            taxonAttrTable.AddRow(newTaxonAttrRow);
                        }
                        else if (row.ValExUpdKind.Equals((object)2))
                        {
                            currTaxonAttrRow = taxonAttrTable.NewRow();
                            // Update kind 2 loads the stored taxon attribute by AttrID, fetches it
                            // from the table and overwrites it with the Ex values.
                            if (DataTableRules.LookupData(base.DbSettings, taxonAttrTable, row.ValAttrID, currTaxonAttrRow))
                            {
                                currTaxonAttrRow = (TaxonAttrTableRow)taxonAttrTable.Rows.Find(row.ValAttrID);
                                this.ExExport_xml(row, currTaxonAttrRow);
                            }
                            else
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExTaxonAttrTable.ColTaxonID, Field.ToString(row.ValExSourceRow), Resources.Ex_ATTRINV, Params);
                            }
                        }
                        else if (row.ValExUpdKind.Equals((object)3))
                        {
                            // Update kind 3 loads the taxon attribute by AttrID and marks it
                            // Deleted.
                            if (DataTableRules.LookupData(base.DbSettings, taxonAttrTable, row.ValAttrID, (DataRow)null))
                            {
                                TaxonAttrTableRow deadRow = (TaxonAttrTableRow)taxonAttrTable.Rows.Find(row.ValAttrID);
                                deadRow.Delete();
                            }
                            else
                            {
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExTaxonAttrTable.ColTaxonID, Field.ToString(row.ValExSourceRow), Resources.Ex_ATTRINV, Params);
                            }
                        }
                        else
                        {
                            // Update kinds other than 1, 2 and 3 are refused with the kind error.
                            row.ValExItemStatus = this.ExExportFail(row, ds.ExTaxonAttrTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, Params);
                        }
                    }
                }
            }
            // An error on any row of the Ex taxon attribute table stops the method here, before
            // anything is stored.
            if (((DataTable)ds.ExTaxonAttrTable).HasErrors)
            {
                return false;
            }

            // Swaps the TaxonID of each queued, non-deleted attribute through the taxon map,
            // leaving ids without an entry unchanged.
            if (retKeys.TaxonRetKeys != null)
            {
                foreach (TaxonAttrTableRow row in taxonAttrTable)
                {
                    if ((row.RowState != DataRowState.Deleted) && (row.RowState != DataRowState.Detached))
                    {
                        if (retKeys.TaxonRetKeys.Contains(row.ValTaxonID))
                        {
                            row.ValTaxonID = retKeys.TaxonRetKeys[row.ValTaxonID];
                        }
                    }
                }
            }

            if (taxonAttrTable.Count > 0)
            {
                // The map over AttrID is built before the store and replaces any earlier taxon
                // attribute map on retKeys.
                retKeys.TaxonAttrRetKeys = RetKeys.Create(taxonAttrTable, taxonAttrTable.ColAttrID);

                response = false;
                try
                {
                    // Only TaxonAttrTable is stored; the taxa loaded for the check stay in the
                    // answer set only.
                    response = locRules.StoreData(answer, answer.TaxonAttrTable);
                    RetKeys.Apply(retKeys.TaxonAttrRetKeys, taxonAttrTable, taxonAttrTable.ColAttrID);
                    // Write the results back to the backup table:
                    foreach (ExTaxonAttrTableRow row in ds.ExTaxonAttrTable)
                    {
                        if (this.ExRowIsValid(row.ValExItemStatus, row.ValExUpdKind, single))
                        {
                            if (single == false || row.ValExItemID.Equals((object)taxonAttrRow.ValExItemID))
                            {
                                // Each picked Ex row gets its result from the store outcome and
                                // the entry for its own AttrID.
                                row.ValExItemStatus = this.ExExportResult(response, retKeys.TaxonAttrRetKeys[row.ValAttrID], taxonAttrTable, Field.ToString(row.ValExSourceRow), Params);
                            }
                        }
                    }
                }
                catch
                {
                    // In single mode, the requested Ex row is marked Error before the exception is
                    // rethrown.
                    if (single)
                    {
                        ExTaxonAttrTableRow errorRow = ds.ExTaxonAttrTable.FindByExItemID(Convert.ToInt32(taxonAttrRow.ValExItemID));
                        if (errorRow != null)
                        {
                            errorRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                // Returns false after the write-back when the store failed.
                if (response == false)
                {
                    return response;
                }
            }
            return true;
        }

        /// <summary>
        /// Updates a Collection Event
        /// </summary>
        /// <param name="ds">ExJobDataSet</param>
        /// <param name="collEventRow">ExCollEventTableRow</param>
        /// <param name="retKeys">RetKeys</param>
        /// <param name="Params">NameValueCollection</param>
        internal bool UpdateCollEvent(ExJobDataSet ds, ExCollEventTableRow collEventRow, ExJobDataSetRules.RetKeys retKeys, NameValueCollection Params)
        {
            // Moves collection events into an EventDataSet. Unlike the other methods, it has no
            // parent check and no foreign key swap, and it accepts only update kinds 1 and 2.
            // After storing, it copies EventNo and EventNameFull from the stored rows onto the Ex
            // rows, along with the status.
            CollEventTable eventTable;
            bool single;
            Pellavo.Data.Common.EventDataSet answer;
            Pellavo.Data.Common.CollEventTableRow currCollEventRow;
            Pellavo.Data.Common.CollEventTableRow newEventRow;
            bool response;

            EventDataSetRules locRules = new EventDataSetRules(base.DbSettings, base.LookupDataSet);
            answer = new Pellavo.Data.Common.EventDataSet();
            eventTable = answer.CollEventTable;
            single = collEventRow != null;
            foreach (ExCollEventTableRow row in ds.ExCollEventTable)
            {
                if (this.ExRowIsValid(row.ValExItemStatus, row.ValExUpdKind, single))
                {
                    if (single == false || row.ValExItemID.Equals((object)collEventRow.ValExItemID))
                    {
                        // Update kind 1 adds an event row filled from the Ex row.
                        if (row.ValExUpdKind.Equals((object)1))
                        {
                            newEventRow = eventTable.NewRow();
                            this.ExExport_xml(row, newEventRow);
                            eventTable.AddRow(newEventRow);
                        }
                        else if (row.ValExUpdKind.Equals((object)2))
                        {
                            currCollEventRow = eventTable.NewRow();
                            // Update kind 2 loads the stored event by EventID, fetches it from the
                            // table and overwrites it with the Ex values.
                            if (DataTableRules.LookupData(base.DbSettings, eventTable, row.ValEventID, currCollEventRow))
                            {
                                currCollEventRow = (Pellavo.Data.Common.CollEventTableRow)eventTable.Rows.Find(row.ValEventID);
                                this.ExExport_xml(row, currCollEventRow);
                            }
                            else
                            {
                                // A missing event records an event failure on the EventID column,
                                // and nothing is queued for this row.
                                row.ValExItemStatus = this.ExExportFail(row, ds.ExCollEventTable.ColEventID, Field.ToString(row.ValExSourceRow), Resources.Ex_EVENTINV, Params);
                            }
                        }
                        else
                        {
                            // Any kind other than 1 or 2 is refused, including 3, so events are
                            // never deleted through this method.
                            row.ValExItemStatus = this.ExExportFail(row, ds.ExCollEventTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, Params);
                        }
                    }
                }
            }
            // An error on any row of the Ex event table stops the method here, before anything is
            // stored.
            if (((DataTable)ds.ExCollEventTable).HasErrors)
            {
                return false;
            }

            // With no queued events, nothing is stored and the Ex rows keep their EventNo and
            // EventNameFull.
            if (eventTable.Count > 0)
            {
                // The map over EventID is built before the store and replaces any earlier event
                // map on retKeys; the write-back reads it three times per Ex row.
                retKeys.EventRetKeys = RetKeys.Create(eventTable, eventTable.ColEventID);

                response = false;
                try
                {
                    // eventTable.DataSet is the answer set built above, so this call passes the
                    // same arguments as the StoreData calls in the other methods.
                    response = locRules.StoreData(eventTable.DataSet, eventTable);
                    RetKeys.Apply(retKeys.EventRetKeys, eventTable, eventTable.ColEventID);
                    // Write the results back to the backup table:
                    foreach (ExCollEventTableRow row in ds.ExCollEventTable)
                    {
                        if (this.ExRowIsValid(row.ValExItemStatus, row.ValExUpdKind, single))
                        {
                            if (single == false || row.ValExItemID.Equals((object)collEventRow.ValExItemID))
                            {
                                // The status comes first, then Ex_Val reads EventNo and
                                // EventNameFull from eventTable for the same mapped key. This way
                                // the Ex row shows the values the stored row holds after StoreData
                                // and Apply.
                                row.ValExItemStatus = this.ExExportResult(response, retKeys.EventRetKeys[row.ValEventID], eventTable, Field.ToString(row.ValExSourceRow), Params);
                                row.ValEventNo = this.Ex_Val(retKeys.EventRetKeys[row.ValEventID], eventTable, eventTable.ColEventNo.ColumnName);
                                row.ValEventNameFull = this.Ex_Val(retKeys.EventRetKeys[row.ValEventID], eventTable, eventTable.ColEventNameFull.ColumnName);
                            }
                        }
                    }
                }
                catch
                {
                    // In single mode, the requested Ex event row is marked Error before the
                    // rethrow; EventNo and EventNameFull keep whatever the loop above had written.
                    if (single)
                    {
                        ExCollEventTableRow errorRow;
                        errorRow = ds.ExCollEventTable.FindByExItemID(Convert.ToInt32(collEventRow.ValExItemID));
                        if (errorRow != null)
                        {
                            errorRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                // Returns false after every picked Ex row has its status and event fields.
                if (response == false)
                {
                    return response;
                }
            }
            // Reached when the store succeeded or no events were queued.
            return true;
        }
    }
}
