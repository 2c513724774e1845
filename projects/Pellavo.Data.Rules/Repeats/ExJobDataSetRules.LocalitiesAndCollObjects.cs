/*
 * Moves staged rows from an ExJobDataSet into the program's own data sets for taxon web links,
 * localities, plots, collection locations, collection objects and collection items, with one
 * method per kind. Each method walks its Ex table and keeps rows that pass IsRowToBeProcessed;
 * when an entry is given, it keeps only rows with that entry's ValExItemID. Inserts are copied
 * into new rows, and updates are loaded by key and then overwritten with CopyData. Any row error
 * on the Ex table makes the method return false before anything is stored; otherwise references
 * are rewritten through the ID maps on the ImportContext, the rows are stored, and each handled Ex
 * row gets a result status. The maps link the methods: localities feed plots and objects, plots
 * feed objects, and objects feed items, so the calls must run in that order for references to be
 * translated.
 */
namespace Pellavo.Data.Rules {
    #region namespaces
    using System;
    using System.Collections.Specialized;
    using System.Data;

    using Caltevan.Data.Rules;

    using Pellavo.Data.Common;
    #endregion

    public partial class ExJobDataSetRules : DataSetRules {

        #region ExTaxonWebLink handling

        // NOTE: this is a chicken-and-egg problem, because we can't link attachments to a taxon that does not exist yet, 
        // which means we must store taxa first so that we can link attachments. If a taxon import fails, we can still correct
        // the error or just redo the import that failed. However, if a media is imported – with above restriction in mind –
        // and store the media *after* the taxon, we might run into problems where files are copied and DB entries exist, but
        // a taxon has not been imported because of an error.
        internal Boolean ImportExTaxonWebLink(ExJobDataSet xnSet, ExTaxonWebLinkTableRow multimediaEntry, ImportContext context, NameValueCollection messages) {
            TaxonWebLinkTable xnTable;
            Boolean filterOnMultimediaEntry;
            // The rules object and the taxon data set are created fresh on each call, so only taxa
            // and links loaded here take part in this store. xnTable is the web link table inside
            // that same taxonSet, and StoreData later receives the two together.
            TaxonDataSetRules taxonRules = new TaxonDataSetRules(this.DbSettings, this.LookupDataSet);
            TaxonDataSet taxonSet = new TaxonDataSet();
            TaxonTable taxonTable = taxonSet.TaxonTable;
            xnTable = taxonSet.TaxonWebLinkTable;
            // A null entry means every row of the Ex table is a candidate. A non-null entry
            // narrows processing to the rows whose ValExItemID equals the entry's, and the same
            // flag is passed to IsRowToBeProcessed.
            filterOnMultimediaEntry = (multimediaEntry != null);
            foreach(ExTaxonWebLinkTableRow xnMedia in xnSet.ExTaxonWebLinkTable) {
                if(IsRowToBeProcessed(xnMedia.ValExItemStatus, xnMedia.ValExUpdKind, filterOnMultimediaEntry)) {
                    if(!filterOnMultimediaEntry || xnMedia.ValExItemID.Equals(multimediaEntry.ValExItemID)) {
                        // first store taxon that was related to media (or reference only)
                        TaxonTableRow taxonRow = (TaxonTableRow)taxonTable.Rows.Find(xnMedia.ValTaxonID);
                        // When a row with this ValTaxonID is already in taxonTable, for example
                        // from an earlier link to the same taxon, the database lookup and the link
                        // load below are skipped.
                        if(taxonRow == null) {
                            taxonRow = taxonTable.NewRow();
                            Object id = xnMedia.ValTaxonID;

                            // replace taxon if in filter
                            if(context.ReplaceTaxa != null && context.ReplaceTaxa.Contains(id)) {
                                // ReplaceTaxa redirects a source taxon ID before the lookup. For
                                // example, if it maps 12 to 40, taxon 40 is read and its links are
                                // loaded. IDs not in the map are looked up as they stand.
                                id = context.ReplaceTaxa[id];
                            }
                            // LookupData is handed the new row as a buffer. When it reports
                            // success, the code takes the taxon back out of taxonTable by ID, so
                            // it expects the loaded row to be in the table afterwards.
                            if(DataTableRules.LookupData(this.DbSettings, taxonTable, id, taxonRow)) {
                                // test if taxon has already been imported
                                taxonRow = (TaxonTableRow)taxonTable.Rows.Find(id);

                                // load the web links already attached to the taxon
                                TaxonWebLinkTableRow filter = xnTable.NewRow();
                                // Only the TaxonID of the filter row is set before SeekDataDirect
                                // runs against xnTable. This puts the taxon's existing link rows
                                // in the same table as the rows added below.
                                filter.ValTaxonID = taxonRow.ValTaxonID;
                                SeekDataDirect(this.DbSettings, xnTable, filter);
                            } else {
                                // taxon does not exists (if taxon including children have been made invalid, the resulting list is empty
                                xnMedia.ValExItemStatus = CreateInvalidTaxonWebLinkMessage(
                                        xnMedia,
                                        xnSet.ExTaxonWebLinkTable.ColTaxonID,
                                        Field.ToString(xnMedia.ValExSourceRow),
                                        Resources.Ex_TAXONINV,
                                        messages);
                            }
                        }

                        // import web link if anything
                        if(xnMedia.ValExUpdKind.Equals(ExUpdKindType.Insert)) {
                            // Insert: a fresh row is filled from the Ex row by CopyData and added
                            // to xnTable. Its TaxonID is still the source value at this point and
                            // is translated further down.
                            TaxonWebLinkTableRow linkRow = xnTable.NewRow();
                            CopyData(xnMedia, linkRow);
                            xnTable.AddRow(linkRow);
                        } else if(xnMedia.ValExUpdKind.Equals(ExUpdKindType.Update)) {
                            // check if media exists
                            TaxonWebLinkTableRow workRow = xnTable.NewRow();
                            // Update: the link is read by ValTaxonLinkID into a scratch row. When
                            // it is found, the copy held in xnTable is overwritten in place with
                            // the Ex values. When it is not found, the Ex row gets an invalid
                            // status that is reported on the TaxonLinkID column.
                            if(DataTableRules.LookupData(this.DbSettings, xnTable, xnMedia.ValTaxonLinkID, workRow)) {
                                workRow = (TaxonWebLinkTableRow)xnTable.Rows.Find(xnMedia.ValTaxonLinkID);
                                CopyData(xnMedia, workRow);
                            } else {
                                xnMedia.ValExItemStatus = CreateInvalidTaxonWebLinkMessage(
                                    xnMedia,
                                    xnSet.ExTaxonWebLinkTable.ColTaxonLinkID,
                                    Field.ToString(xnMedia.ValExSourceRow),
                                    Resources.Ex_TAXONINV,
                                    messages);
                            }
                        } else {
                            // Any update kind other than Insert or Update is reported on the
                            // ExUpdKind column with the kind-error resource, and no row is added
                            // for it.
                            xnMedia.ValExItemStatus = CreateInvalidTaxonWebLinkMessage(
                                xnMedia,
                                xnSet.ExTaxonWebLinkTable.ColExUpdKind,
                                Field.ToString(xnMedia.ValExSourceRow),
                                Resources.Ex_KINDERR,
                                messages);
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // if we have errors then stop now
            if(xnSet.ExTaxonWebLinkTable.HasErrors) {
                // HasErrors covers every row of the Ex table, including rows outside the current
                // filter. A single row error therefore stops the whole call before anything is
                // stored.
                return false;
            }

            //////////////////////////////////////////////////////////////////////
            // replace taxon references in media table if in filter
            if(context.ReplaceTaxa != null) {
                // Deleted rows can't be read for current values, so only rows that are not Deleted
                // or Detached are rewritten.
                foreach(TaxonWebLinkTableRow xnMedia in xnTable) {
                    if(xnMedia.RowState != DataRowState.Deleted && xnMedia.RowState != DataRowState.Detached) {
                        if(context.ReplaceTaxa.Contains(xnMedia.ValTaxonID)) {
                            // For example, with 12 mapped to 40, a link row whose TaxonID is 12
                            // now points to taxon 40. TaxonIDs that are not keys of the map stay
                            // unchanged.
                            xnMedia.ValTaxonID = context.ReplaceTaxa[xnMedia.ValTaxonID];
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // store media
            if(xnTable.Count > 0) {
                // The link ID map is built from xnTable before storing, while the rows still hold
                // their source key values. It is assigned to the context before the store, so it
                // replaces any earlier map even if the store fails or throws.
                context.TaxonWebLinkIDs = ImportContext.LookupPOIdToDBId(xnTable, xnTable.ColTaxonLinkID);
                Boolean status = false;
                try {
                    // A failed store comes back as false, while an exception goes to the catch
                    // below. After a store, LookupDBIdToPOId refreshes the same map from xnTable,
                    // so the map now carries the keys the rows hold after storing.
                    status = taxonRules.StoreData(taxonSet, xnTable);

                    // remember actual id for linking with the source
                    ImportContext.LookupDBIdToPOId(context.TaxonWebLinkIDs, xnTable, xnTable.ColTaxonLinkID);

                    //////////////////////////////////////////////////////////////////////
                    // create result log entries
                    foreach(ExTaxonWebLinkTableRow xnMedia in xnSet.ExTaxonWebLinkTable) {
                        // The result loop applies the same two filters as the first pass. Each Ex
                        // row that still qualifies receives the status built by
                        // CreateDataSetStoreResult from the overall store result and its own entry
                        // in the link map.
                        if(IsRowToBeProcessed(xnMedia.ValExItemStatus, xnMedia.ValExUpdKind, filterOnMultimediaEntry)) {
                            if(!filterOnMultimediaEntry || xnMedia.ValExItemID.Equals(multimediaEntry.ValExItemID)) {
                                // The Ex row's ValTaxonLinkID is the key into the map, so the
                                // status refers to the key that the matching xnTable row holds
                                // after the store.
                                xnMedia.ValExItemStatus = CreateDataSetStoreResult(status,
                                    context.TaxonWebLinkIDs[xnMedia.ValTaxonLinkID], xnTable,
                                    Field.ToString(xnMedia.ValExSourceRow), messages);
                            }
                        }
                    }
                } catch { // rethrow after cleaning up stuff we have touched
                    // A status is written before rethrowing only in single-entry mode: the entry's
                    // row is found by its ExItemID, converted to Int32, and marked Error. In
                    // whole-table mode the Ex rows keep whatever status they had.
                    if(filterOnMultimediaEntry) {
                        ExTaxonWebLinkTableRow media = xnSet.ExTaxonWebLinkTable.FindByExItemID(Convert.ToInt32(multimediaEntry.ValExItemID));
                        if(media != null) {
                            media.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    // A bare throw passes the original exception and its stack trace on to the
                    // caller.
                    throw;
                }

                // bail out if there was an error storing the species (should usually not happen)
                if(!status) {
                    return status;
                }
            }

            // This is also reached when xnTable is empty, for example when nothing matched the
            // filters, so true does not mean that a link was stored.
            return true;
        }
        #endregion

        #region ExLocality table handling
        /// <summary>
        /// Inserts and updates locality rows from ExLocalityTable and publishes the resulting ID
        /// map on context.Localities. ImportExPlot and ImportExCollObject read that map to rewrite
        /// their LocID references, so this method must run before them. It rewrites no references
        /// of its own.
        /// </summary>
        internal Boolean ImportExLocality(ExJobDataSet xnSet, ExLocalityTableRow locationEntry, ImportContext context, NameValueCollection messages) {

            LocalityTable table;
            Boolean filterOnLocationEntry;

            // The rules object and the data set are created on each call, so the store sees only
            // the rows collected here.
            LocalityDataSetRules locationRules = new LocalityDataSetRules(this.DbSettings, this.LookupDataSet);
            LocalityDataSet set = new LocalityDataSet();
            table = set.LocalityTable;
            // A null locationEntry imports every qualifying row; otherwise only rows whose
            // ValExItemID matches the entry's are handled.
            filterOnLocationEntry = (locationEntry != null);
            foreach(ExLocalityTableRow exLocation in xnSet.ExLocalityTable) {

                if(IsRowToBeProcessed(exLocation.ValExItemStatus, exLocation.ValExUpdKind, filterOnLocationEntry)) {
                    if(!filterOnLocationEntry || exLocation.ValExItemID.Equals(locationEntry.ValExItemID)) {

                        // import locality if anything
                        if(exLocation.ValExUpdKind.Equals(ExUpdKindType.Insert)) {
                            // An inserted locality keeps its source LocID until the store. The map
                            // built below records that value so later steps can translate it.
                            LocalityTableRow row = table.NewRow();
                            CopyData(exLocation, row);
                            table.AddRow(row);
                        } else if(exLocation.ValExUpdKind.Equals(ExUpdKindType.Update)) {
                            // check if the locality exists
                            LocalityTableRow workRow = table.NewRow();
                            // LookupData reads the locality by ValLocID into the scratch row. On
                            // success the loaded row is fetched from table by the same ID and
                            // overwritten, so an update changes an existing row rather than adding
                            // a new one.
                            if(DataTableRules.LookupData(this.DbSettings, table, exLocation.ValLocID, workRow)) {
                                workRow = (LocalityTableRow)table.Rows.Find(exLocation.ValLocID);
                                CopyData(exLocation, workRow);
                            } else {
                                // An unknown LocID is reported on the LocID column with the
                                // locality-invalid resource, and nothing is added to table for
                                // that row.
                                exLocation.ValExItemStatus = CreateInvalidLocationMessage(
                                            exLocation,
                                            xnSet.ExLocalityTable.ColLocID,
                                            Field.ToString(exLocation.ValExSourceRow),
                                            Resources.Ex_LOCALITYINV,
                                            messages);
                            }
                        } else {
                            // Kinds other than Insert and Update produce a kind error on the
                            // ExUpdKind column.
                            exLocation.ValExItemStatus = CreateInvalidLocationMessage(
                                        exLocation,
                                        xnSet.ExLocalityTable.ColExUpdKind,
                                        Field.ToString(exLocation.ValExSourceRow),
                                        Resources.Ex_KINDERR,
                                        messages);
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // if we have errors then stop now
            if(xnSet.ExLocalityTable.HasErrors) {
                // Any row error in ExLocalityTable, including one set on an earlier run, blocks
                // the whole batch and not only the faulty row.
                return false;
            }

            //////////////////////////////////////////////////////////////////////
            // store localities
            if(table.Count > 0) {
                // The map is taken before storing, while LocID still holds the source values, and
                // it replaces any map from an earlier call as soon as it is assigned.
                context.Localities = ImportContext.LookupPOIdToDBId(table, table.ColLocID);
                Boolean status = false;
                try {
                    // table.DataSet is the LocalityDataSet created above, so the whole set is
                    // stored together with its table.
                    status = locationRules.StoreData(table.DataSet, table);

                    // remember actual id for linking with the source
                    ImportContext.LookupDBIdToPOId(context.Localities, table, table.ColLocID);

                    //////////////////////////////////////////////////////////////////////
                    // create result log entries
                    foreach(ExLocalityTableRow xnLocation in xnSet.ExLocalityTable) {
                        if(IsRowToBeProcessed(xnLocation.ValExItemStatus, xnLocation.ValExUpdKind, filterOnLocationEntry)) {
                            if(!filterOnLocationEntry || xnLocation.ValExItemID.Equals(locationEntry.ValExItemID)) {
                                // Each handled Ex row looks up its own ValLocID in the map. For
                                // example, a row whose LocID maps to 1042 gets a result built with
                                // 1042.
                                xnLocation.ValExItemStatus = CreateDataSetStoreResult(status,
                                        context.Localities[xnLocation.ValLocID],
                                        table,
                                        Field.ToString(xnLocation.ValExSourceRow), messages);
                            }
                        }
                    }
                } catch { // rethrow after cleaning up stuff we have touched
                    // Only the single requested entry is marked Error before the exception is
                    // passed on; in whole-table mode no status is touched.
                    if(filterOnLocationEntry) {
                        ExLocalityTableRow exLocalityTableRow = xnSet.ExLocalityTable.FindByExItemID(Convert.ToInt32(locationEntry.ValExItemID));
                        if(exLocalityTableRow != null) {
                            exLocalityTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                // A failed store ends the call with false after the result entries have been
                // written.
                if(!status) {
                    return false;
                }
            }
            // This is also true when table stayed empty and nothing was stored.
            return true;
        }
        #endregion

        #region ExPlot table handling
        /// <summary>
        /// Follows the same flow as the locality import, plus a rewrite of each plot's LocID
        /// through context.Localities. Call it after ImportExLocality so those references are
        /// translated. Its own ID map goes to context.Plots for ImportExCollObject.
        /// </summary>
        internal Boolean ImportExPlot(ExJobDataSet xnSet, ExPlotTableRow plotEntry, ImportContext context, NameValueCollection messages) {
            PlotTable table;
            Boolean filterOnPlotEntry;

            // This call uses its own rules object and data set, so only plots handled here are
            // stored.
            PlotDataSetRules plotRules = new PlotDataSetRules(this.DbSettings, this.LookupDataSet);
            PlotDataSet set = new PlotDataSet();
            table = set.PlotTable;
            // Entry filter: a null plotEntry means all qualifying rows are handled; otherwise only
            // rows with the entry's ValExItemID are handled.
            filterOnPlotEntry = (plotEntry != null);
            foreach(ExPlotTableRow exPlot in xnSet.ExPlotTable) {
                if(IsRowToBeProcessed(exPlot.ValExItemStatus, exPlot.ValExUpdKind, filterOnPlotEntry)) {
                    if(!filterOnPlotEntry || exPlot.ValExItemID.Equals(plotEntry.ValExItemID)) {
                        // import plot if anything
                        if(exPlot.ValExUpdKind.Equals(ExUpdKindType.Insert)) {
                            // A new plot row copies the Ex values, including the LocID from the
                            // source, which the rewrite below may replace.
                            PlotTableRow row = table.NewRow();
                            CopyData(exPlot, row);
                            table.AddRow(row);
                        } else if(exPlot.ValExUpdKind.Equals(ExUpdKindType.Update)) {
                            // check if plot exists
                            PlotTableRow workRow = table.NewRow();
                            // The update path reads the plot by ValPlotID. On success it edits the
                            // row that now sits in table; on failure it reports the PlotID column
                            // with the plot-invalid resource.
                            if(DataTableRules.LookupData(this.DbSettings, table, exPlot.ValPlotID, workRow)) {
                                workRow = (PlotTableRow)table.Rows.Find(exPlot.ValPlotID);
                                CopyData(exPlot, workRow);
                            } else {
                                exPlot.ValExItemStatus = CreateInvalidPlotMessage(
                                            exPlot,
                                            xnSet.ExPlotTable.ColPlotID,
                                            Field.ToString(exPlot.ValExSourceRow),
                                            Resources.Ex_PLOTINV,
                                            messages);
                            }
                        } else {
                            // Kinds other than Insert and Update are reported as a kind error and
                            // skipped.
                            exPlot.ValExItemStatus = CreateInvalidPlotMessage(
                                        exPlot,
                                        xnSet.ExPlotTable.ColExUpdKind,
                                        Field.ToString(exPlot.ValExSourceRow),
                                        Resources.Ex_KINDERR,
                                        messages);
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // if we have errors then stop now
            if(xnSet.ExPlotTable.HasErrors) {
                // One error row anywhere in ExPlotTable stops the call before plots are stored or
                // the Plots map is touched.
                return false;
            }

            //////////////////////////////////////////////////////////////////////
            // replace localities references in plot table if in filter
            if(context.Localities != null) {
                // This uses the map left by ImportExLocality; if that has not run in this context,
                // Localities is null and LocIDs are stored as they are. For example, a map holding
                // 7 → 1042 turns a plot with LocID 7 into LocID 1042, while IDs not in the map
                // stay unchanged.
                foreach(PlotTableRow plotRow in table) {
                    if(plotRow.RowState != DataRowState.Deleted && plotRow.RowState != DataRowState.Detached) {
                        if(context.Localities.Contains(plotRow.ValLocID)) {
                            plotRow.ValLocID = context.Localities[plotRow.ValLocID];
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // store plots
            if(table.Count > 0) {
                // The plot map is built from the source PlotIDs before the store and assigned to
                // the context right away.
                context.Plots = ImportContext.LookupPOIdToDBId(table, table.ColPlotID);
                Boolean status = false;
                try {
                    // StoreData receives the PlotDataSet together with its plot table, and the map
                    // is refreshed from the table afterwards.
                    status = plotRules.StoreData(table.DataSet, table);

                    // remember actual id for linking with the source
                    ImportContext.LookupDBIdToPOId(context.Plots, table, table.ColPlotID);
                    //////////////////////////////////////////////////////////////////////
                    // create result log entries
                    foreach(ExPlotTableRow exPlot in xnSet.ExPlotTable) {
                        // The log pass re-applies both filters and gives each handled Ex row a
                        // status keyed by its mapped PlotID.
                        if(IsRowToBeProcessed(exPlot.ValExItemStatus, exPlot.ValExUpdKind, filterOnPlotEntry)) {
                            if(!filterOnPlotEntry || exPlot.ValExItemID.Equals(plotEntry.ValExItemID)) {
                                exPlot.ValExItemStatus = CreateDataSetStoreResult(status,
                                        context.Plots[exPlot.ValPlotID],
                                        table,
                                        Field.ToString(exPlot.ValExSourceRow),
                                        messages);
                            }
                        }
                    }
                } catch { // rethrow after cleaning up stuff we have touched
                    // On an exception only the requested entry, if there is one, is marked Error;
                    // the exception then propagates.
                    if(filterOnPlotEntry) {
                        ExPlotTableRow exPlotTableRow = xnSet.ExPlotTable.FindByExItemID(Convert.ToInt32(plotEntry.ValExItemID));
                        if(exPlotTableRow != null) {
                            exPlotTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }

                // bail out if there was an error storing the plot (should usually not happen)
                if(!status) {
                    // A false store result ends the call with false.
                    return status;
                }
            }

            // This is also true when no plot row was collected.
            return true;
        }
        #endregion

        #region ExCollLocation table handling
        /// <summary>
        /// Imports collection locations into the CollLocationTable of a CodeDataSet and rewrites
        /// parent references through context.CollLocIDs. After a successful store, it reloads the
        /// shared lookup copy of collection locations when the batch belongs to the user's current
        /// collection.
        /// </summary>
        internal Boolean ImportExCollLocation(ExJobDataSet xnSet, ExCollLocationTableRow exCollLocationEntry, ImportContext context, NameValueCollection messages) {
            CollLocationTable coll_loc_table;
            Boolean filterOnCLocLocationEntry;
            // CodeDataSetRules both stores the rows and, further down, refills the lookup copy
            // through FillCollLocation.
            CodeDataSetRules collLocationRules = new CodeDataSetRules(this.DbSettings, this.LookupDataSet);
            CodeDataSet codeDataSet = new CodeDataSet();
            coll_loc_table = codeDataSet.CollLocationTable;
            // A null exCollLocationEntry processes the whole Ex table; otherwise only rows with
            // the matching ValExItemID are processed.
            filterOnCLocLocationEntry = (exCollLocationEntry != null);

            foreach(ExCollLocationTableRow exCollLocation in xnSet.ExCollLocationTable) {

                if(IsRowToBeProcessed(exCollLocation.ValExItemStatus, exCollLocation.ValExUpdKind, filterOnCLocLocationEntry)) {
                    if(!filterOnCLocLocationEntry || exCollLocation.ValExItemID.Equals(exCollLocationEntry.ValExItemID)) {

                        // import collection location if anything
                        if(exCollLocation.ValExUpdKind.Equals(ExUpdKindType.Insert)) {
                            // Inserted locations keep their source PlaceID and PlaceIDParent
                            // values at this point.
                            CollLocationTableRow row = coll_loc_table.NewRow();
                            CopyData(exCollLocation, row);
                            coll_loc_table.AddRow(row);
                        } else if(exCollLocation.ValExUpdKind.Equals(ExUpdKindType.Update)) {
                            // check if the collection location exists
                            CollLocationTableRow workRow = coll_loc_table.NewRow();
                            // Updates are found by ValPlaceID. An unknown ID is reported on the
                            // PlaceID column with the collection-location-invalid resource.
                            if(DataTableRules.LookupData(this.DbSettings, coll_loc_table, exCollLocation.ValPlaceID, workRow)) {
                                workRow = (CollLocationTableRow)coll_loc_table.Rows.Find(exCollLocation.ValPlaceID);
                                CopyData(exCollLocation, workRow);
                            } else {
                                exCollLocation.ValExItemStatus = CreateInvalidCollLocationMessage(
                                            exCollLocation,
                                            xnSet.ExCollLocationTable.ColPlaceID,
                                            Field.ToString(exCollLocation.ValExSourceRow),
                                            Resources.Ex_COLLLOCINV,
                                            messages);
                            }
                        } else {
                            // Kinds other than Insert and Update get a kind error on the ExUpdKind
                            // column.
                            exCollLocation.ValExItemStatus = CreateInvalidCollLocationMessage(
                                        exCollLocation,
                                        xnSet.ExCollLocationTable.ColExUpdKind,
                                        Field.ToString(exCollLocation.ValExSourceRow),
                                        Resources.Ex_KINDERR,
                                        messages);
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // if we have errors then stop now
            if(xnSet.ExCollLocationTable.HasErrors) {
                // Any error on ExCollLocationTable returns false before storing, so the lookup
                // refresh does not happen either.
                return false;
            }

            //////////////////////////////////////////////////////////////////////
            // replace parent lokation references in coll_loc table if in filter
            if(context.CollLocIDs != null) {
                // The parent rewrite reads context.CollLocIDs before this call replaces it further
                // down. Only parents mapped by an earlier call are translated, and a parent
                // inserted in the same batch keeps its source value here.
                foreach(CollLocationTableRow collLocRow in coll_loc_table) {
                    if(collLocRow.RowState != DataRowState.Deleted && collLocRow.RowState != DataRowState.Detached) {
                        // For example, a map holding 20 → 310 turns a PlaceIDParent of 20 into
                        // 310; unmapped parents stay as they are.
                        if(context.CollLocIDs.Contains(collLocRow.ValPlaceIDParent)) {
                            collLocRow.ValPlaceIDParent = context.CollLocIDs[collLocRow.ValPlaceIDParent];
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // store collection locations
            if(coll_loc_table.Count > 0) {
                // From here on, context.CollLocIDs holds this batch's map, which replaces the one
                // used for the parent rewrite above.
                context.CollLocIDs = ImportContext.LookupPOIdToDBId(coll_loc_table, coll_loc_table.ColPlaceID);
                Boolean status = false;
                // Only the first row's CollID is kept, and it is read before the store to decide
                // about the refresh below. Rows of other collections in the same batch do not
                // affect that decision.
                Object collID = coll_loc_table[0].ValCollID;

                try {
                    // The local CodeDataSet that owns coll_loc_table is stored, and the map is
                    // then refreshed from the table.
                    status = collLocationRules.StoreData(coll_loc_table.DataSet, coll_loc_table);
                    // remember actual id for linking with the source
                    ImportContext.LookupDBIdToPOId(context.CollLocIDs, coll_loc_table, coll_loc_table.ColPlaceID);
                    //////////////////////////////////////////////////////////////////////
                    // create result log entries
                    foreach(ExCollLocationTableRow xnLocation in xnSet.ExCollLocationTable) {
                        if(IsRowToBeProcessed(xnLocation.ValExItemStatus, xnLocation.ValExUpdKind, filterOnCLocLocationEntry)) {
                            if(!filterOnCLocLocationEntry || xnLocation.ValExItemID.Equals(exCollLocationEntry.ValExItemID)) {
                                // Each handled Ex row receives a status built from the store
                                // result and the map entry for its ValPlaceID.
                                xnLocation.ValExItemStatus = CreateDataSetStoreResult(status,
                                    context.CollLocIDs[xnLocation.ValPlaceID], coll_loc_table,
                                    Field.ToString(xnLocation.ValExSourceRow), messages);
                            }
                        }
                    }
                } catch { // rethrow after cleaning up stuff we have touched
                    // In single-entry mode the entry is marked Error before the exception is
                    // rethrown.
                    if(filterOnCLocLocationEntry) {
                        ExCollLocationTableRow exLocationTableRow = xnSet.ExCollLocationTable.FindByExItemID(Convert.ToInt32(exCollLocationEntry.ValExItemID));
                        if(exLocationTableRow != null) {
                            exLocationTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }

                // bail out if there was an error storing the coll_location (should usually not happen)
                if(!status) {
                    // A failed store returns before the lookup refresh, so the shared list stays
                    // as it was.
                    return status;
                }
                // if data was stored then we need to update the combobox
                UserCredDataSet user = (UserCredDataSet)this.LookupDataSet.GetDataSet(typeof(UserCredDataSet));
                int currentCollID = UserCredDataSetRules.CollID(user);
                if(Convert.ToInt32(collID) == currentCollID) {
                    // codeDataSet now points at the shared lookup set rather than the local one
                    // used for storing. Its CollLocationTable is cleared first so that
                    // FillCollLocation reloads it without the old rows.
                    codeDataSet = (CodeDataSet)this.LookupDataSet.GetDataSet(typeof(CodeDataSet));
                    codeDataSet.CollLocationTable.Clear();
                    collLocationRules.FillCollLocation(codeDataSet);
                }
            }

            // This is also true when nothing was stored.
            return true;
        }
        #endregion

        #region ExCollObject table handling
        /// <summary>
        /// Imports collection objects into a CollectionDataSet and rewrites their TaxonID, LocID
        /// and PlotID references through ReplaceTaxa, Localities and Plots. It then stores the
        /// whole set and writes the accession year and number back onto the Ex rows. Its map on
        /// context.CollObjectIDs is what ImportExCollItem uses for item ObjectIDs.
        /// </summary>
        internal Boolean ImportExCollObject(ExJobDataSet xnSet, ExCollObjectTableRow exCollObjectEntry, ImportContext context, NameValueCollection messages) {
            CollObjectTable collObjTable;
            Boolean filterOnExCollObjectEntry;

            // Each call builds its own rules object and CollectionDataSet; both the object table
            // and the item table come from that one set.
            CollectionDataSetRules collectionRules = new CollectionDataSetRules(this.DbSettings, this.LookupDataSet);
            CollectionDataSet set = new CollectionDataSet();
            collObjTable = set.CollObjectTable;
            // collItemTable only receives the existing items of updated objects, so that they
            // travel with their object into StoreData.
            CollItemTable collItemTable = set.CollItemTable;

            // A null exCollObjectEntry handles every qualifying row; otherwise only rows matching
            // the entry's ValExItemID are handled.
            filterOnExCollObjectEntry = (exCollObjectEntry != null);
            foreach(ExCollObjectTableRow exCollObject in xnSet.ExCollObjectTable) {
                if(IsRowToBeProcessed(exCollObject.ValExItemStatus, exCollObject.ValExUpdKind, filterOnExCollObjectEntry)) {
                    if(!filterOnExCollObjectEntry || exCollObject.ValExItemID.Equals(exCollObjectEntry.ValExItemID)) {
                        // import objects if anything
                        if(exCollObject.ValExUpdKind.Equals(ExUpdKindType.Insert)) {
                            // New objects carry the source TaxonID, LocID and PlotID until the
                            // rewrites below.
                            CollObjectTableRow row = collObjTable.NewRow();
                            CopyData(exCollObject, row);
                            collObjTable.AddRow(row);
                        } else if(exCollObject.ValExUpdKind.Equals(ExUpdKindType.Update)) {
                            // check if object exists
                            CollObjectTableRow workRow = collObjTable.NewRow();
                            // An update is read by ValObjectID. On success the row in collObjTable
                            // is overwritten with the Ex values; otherwise the ObjectID column is
                            // reported with the object-invalid resource.
                            if(DataTableRules.LookupData(this.DbSettings, collObjTable, exCollObject.ValObjectID, workRow)) {
                                workRow = (CollObjectTableRow)collObjTable.Rows.Find(exCollObject.ValObjectID);
                                CopyData(exCollObject, workRow);

                                // load the object's item(s)
                                CollItemTableRow itemRow = collItemTable.NewRow();
                                // Existing items are loaded only for updated objects, keyed by the
                                // object's ID, so inserted objects enter the store without loaded
                                // items.
                                itemRow.ValObjectID = workRow.ValObjectID;
                                SeekDataDirect(this.DbSettings, collItemTable, itemRow);
                            } else {
                                exCollObject.ValExItemStatus = CreateInvalidCollObjectMessage(
                                            exCollObject,
                                            xnSet.ExCollObjectTable.ColObjectID,
                                            Field.ToString(exCollObject.ValExSourceRow),
                                            Resources.Ex_OBJINV,
                                            messages);
                            }
                        } else {
                            // Kinds other than Insert and Update get a kind error and no row.
                            exCollObject.ValExItemStatus = CreateInvalidCollObjectMessage(
                                        exCollObject,
                                        xnSet.ExCollObjectTable.ColExUpdKind,
                                        Field.ToString(exCollObject.ValExSourceRow),
                                        Resources.Ex_KINDERR,
                                        messages);
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // if we have errors then stop now
            if(xnSet.ExCollObjectTable.HasErrors) {
                // One error row in ExCollObjectTable stops the call before any rewrite or store.
                return false;
            }

            //////////////////////////////////////////////////////////////////////
            // replace taxon references in object table if in filter
            if(context.ReplaceTaxa != null) {
                // The three rewrites are independent, and each is skipped when its map is null.
                // ReplaceTaxa maps source taxa to other taxa; for example, a TaxonID of 12 mapped
                // to 40 becomes 40.
                foreach(CollObjectTableRow obj in collObjTable) {
                    if(obj.RowState != DataRowState.Deleted && obj.RowState != DataRowState.Detached) {
                        if(context.ReplaceTaxa.Contains(obj.ValTaxonID)) {
                            obj.ValTaxonID = context.ReplaceTaxa[obj.ValTaxonID];
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // replace locality references in object table if in filter
            if(context.Localities != null) {
                // Localities is the map left by ImportExLocality. An object whose LocID is a key
                // gets the mapped value, and other LocIDs stay unchanged.
                foreach(CollObjectTableRow obj in collObjTable) {
                    if(obj.RowState != DataRowState.Deleted && obj.RowState != DataRowState.Detached) {
                        if(context.Localities.Contains(obj.ValLocID)) {
                            obj.ValLocID = context.Localities[obj.ValLocID];
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // replace plot references in object table if in filter
            if(context.Plots != null) {
                // Plots comes from ImportExPlot. For example, a map with 4 → 88 changes an
                // object's PlotID from 4 to 88.
                foreach(CollObjectTableRow obj in collObjTable) {
                    if(obj.RowState != DataRowState.Deleted && obj.RowState != DataRowState.Detached) {
                        if(context.Plots.Contains(obj.ValPlotID)) {
                            obj.ValPlotID = context.Plots[obj.ValPlotID];
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // store collection objects
            if(collObjTable.Count > 0) {
                // The object map is built from source ObjectIDs before storing and replaces any
                // earlier map at once, even if the store fails.
                context.CollObjectIDs = ImportContext.LookupPOIdToDBId(collObjTable, collObjTable.ColObjectID);
                Boolean status = false;
                try {
                    // Unlike the locality and plot imports, this passes the whole set, so items
                    // loaded for updated objects are stored along with their objects.
                    status = collectionRules.StoreData(set);

                    // remember actual id for linking with the source
                    ImportContext.LookupDBIdToPOId(context.CollObjectIDs, collObjTable, collObjTable.ColObjectID);

                    //////////////////////////////////////////////////////////////////////
                    // create result log entries
                    foreach(ExCollObjectTableRow xnCollObj in xnSet.ExCollObjectTable) {
                        if(IsRowToBeProcessed(xnCollObj.ValExItemStatus, xnCollObj.ValExUpdKind, filterOnExCollObjectEntry)) {
                            if(!filterOnExCollObjectEntry || xnCollObj.ValExItemID.Equals(exCollObjectEntry.ValExItemID)) {
                                // Each handled Ex row receives a status keyed by its mapped
                                // ObjectID. The accession year and number are then read back from
                                // collObjTable through the same key, so the Ex row ends up with
                                // the values the stored row holds after StoreData.
                                xnCollObj.ValExItemStatus = CreateDataSetStoreResult(status,
                                        context.CollObjectIDs[xnCollObj.ValObjectID], collObjTable,
                                        Field.ToString(xnCollObj.ValExSourceRow), messages);

                                // set accession number and year back to source system.
                                // by adding new columns, the source data can be updated (again) with accession number and year.
                                xnCollObj.ValAccYear = GetValueWithModifiedKey(context.CollObjectIDs[xnCollObj.ValObjectID], collObjTable, collObjTable.ColAccYear.ColumnName);
                                xnCollObj.ValAccNo = GetValueWithModifiedKey(context.CollObjectIDs[xnCollObj.ValObjectID], collObjTable, collObjTable.ColAccNo.ColumnName);
                            }
                        }
                    }
                } catch { // rethrow after cleaning up stuff we have touched
                    // Only the requested entry, if any, is marked Error before the exception
                    // propagates.
                    if(filterOnExCollObjectEntry) {
                        ExCollObjectTableRow xnObjTableRow = xnSet.ExCollObjectTable.FindByExItemID(Convert.ToInt32(exCollObjectEntry.ValExItemID));
                        if(xnObjTableRow != null) {
                            xnObjTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }

                // bail out if there was an error storing the object (should usually not happen)
                if(!status) {
                    // A false store result returns false after the result entries have been
                    // written.
                    return status;
                }
            }

            // This is also true when no object row was collected.
            return true;
        }
        #endregion

        #region ExCollItem handling
        /// <summary>
        /// Imports collection items. For each item, the parent object is looked up (through
        /// context.CollObjectIDs when mapped) and loaded with its existing items; then items are
        /// inserted or updated, their ObjectIDs rewritten, and the set stored with the item rules
        /// in import mode. Run it after ImportExCollObject so that items of objects imported in the
        /// same job find their objects.
        /// </summary>
        internal Boolean ImportExCollItem(ExJobDataSet xnSet, ExCollItemTableRow exCollItemEntry, ImportContext context, NameValueCollection messages) {
            CollItemTable itemTable;
            CollectionDataSet set;
            Boolean filterOnExItemEntry;

            // A fresh rules object and set are built on each call; both the objects and the items
            // loaded below live in this set.
            CollectionDataSetRules collectionRules = new CollectionDataSetRules(this.DbSettings, this.LookupDataSet);

            set = new CollectionDataSet();
            CollObjectTable objectTable = set.CollObjectTable;
            itemTable = set.CollItemTable;
            // A null exCollItemEntry handles every qualifying row; otherwise only rows matching
            // the entry's ValExItemID are handled.
            filterOnExItemEntry = (exCollItemEntry != null);

            foreach(ExCollItemTableRow exCollItem in xnSet.ExCollItemTable) {
                if(IsRowToBeProcessed(exCollItem.ValExItemStatus, exCollItem.ValExUpdKind, filterOnExItemEntry)) {
                    if(!filterOnExItemEntry || exCollItem.ValExItemID.Equals(exCollItemEntry.ValExItemID)) {
                        // check if object exists 
                        CollObjectTableRow objTableRow = (CollObjectTableRow)objectTable.Rows.Find(exCollItem.ValObjectID);
                        // When the object is already in objectTable under the item's source
                        // ObjectID, it is not read again.
                        if(objTableRow == null) {
                            objTableRow = objectTable.NewRow();
                            Object id = exCollItem.ValObjectID;

                            // replace object if in filter
                            if(context.CollObjectIDs != null && context.CollObjectIDs.Contains(id)) {
                                // The source ObjectID is translated first. For example, 15 mapped
                                // to 230 makes the lookup use 230; unmapped IDs are looked up as
                                // they stand.
                                id = context.CollObjectIDs[id];
                            }
                            // On success the object is fetched back from objectTable by the
                            // translated ID, so the row used afterwards is the one the lookup
                            // loaded.
                            if(DataTableRules.LookupData(this.DbSettings, objectTable, id, objTableRow)) {
                                objTableRow = (CollObjectTableRow)objectTable.Rows.Find(id);

                                // load the object's item(s)
                                CollItemTableRow itemRow = itemTable.NewRow();
                                itemRow.ValObjectID = objTableRow.ValObjectID;
                                // Loads every existing item of the object into itemTable, so the
                                // object's current items sit in the set beside the imported ones
                                // when it is stored.
                                SeekDataDirect(this.DbSettings, itemTable, itemRow);

                            } else {
                                // A missing object is reported on the ObjectID column with the
                                // object-invalid resource.
                                exCollItem.ValExItemStatus = CreateInvalidCollItemMessage(
                                        exCollItem,
                                        xnSet.ExCollItemTable.ColObjectID,
                                        Field.ToString(exCollItem.ValExSourceRow),
                                        Resources.Ex_OBJINV,
                                        messages);
                            }
                        }

                        // import item if anything
                        if(exCollItem.ValExUpdKind.Equals(ExUpdKindType.Insert)) {
                            // New items keep the source ObjectID until the rewrite below.
                            CollItemTableRow row = itemTable.NewRow();
                            CopyData(exCollItem, row);
                            itemTable.AddRow(row);
                        } else if(exCollItem.ValExUpdKind.Equals(ExUpdKindType.Update)) {
                            // check if item exists
                            CollItemTableRow workRow = itemTable.NewRow();
                            // Updates are read by ValItemID. On success the row in itemTable is
                            // overwritten; otherwise the ItemID column is reported with the
                            // item-invalid resource.
                            if(DataTableRules.LookupData(this.DbSettings, itemTable, exCollItem.ValItemID, workRow)) {
                                workRow = (CollItemTableRow)itemTable.Rows.Find(exCollItem.ValItemID);
                                CopyData(exCollItem, workRow);
                            } else {
                                exCollItem.ValExItemStatus = CreateInvalidCollItemMessage(
                                            exCollItem,
                                            xnSet.ExCollItemTable.ColItemID,
                                            Field.ToString(exCollItem.ValExSourceRow),
                                            Resources.Ex_ITEMINV,
                                            messages);
                            }
                        } else {
                            // Kinds other than Insert and Update get a kind error on the ExUpdKind
                            // column.
                            exCollItem.ValExItemStatus = CreateInvalidCollItemMessage(
                                        exCollItem,
                                        xnSet.ExCollItemTable.ColExUpdKind,
                                        Field.ToString(exCollItem.ValExSourceRow),
                                        Resources.Ex_KINDERR,
                                        messages);
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // if we have errors then stop now
            if(xnSet.ExCollItemTable.HasErrors) {
                // Any error in ExCollItemTable stops the call before storing, and import mode is
                // never switched on in that case.
                return false;
            }

            //////////////////////////////////////////////////////////////////////
            // replace object references in coll_item table if in filter
            if(context.CollObjectIDs != null) {
                // Items whose ObjectID is a key in CollObjectIDs are pointed at the mapped object;
                // this covers the inserted rows that still carry source IDs.
                foreach(CollItemTableRow collItem in itemTable) {
                    if(collItem.RowState != DataRowState.Deleted && collItem.RowState != DataRowState.Detached) {
                        if(context.CollObjectIDs.Contains(collItem.ValObjectID)) {
                            collItem.ValObjectID = context.CollObjectIDs[collItem.ValObjectID];
                        }
                    }
                }
            }

            //////////////////////////////////////////////////////////////////////
            // store collection items
            if(itemTable.Count > 0) {
                // The item map is built from source ItemIDs before storing and assigned to the
                // context at once.
                context.CollItemIDs = ImportContext.LookupPOIdToDBId(itemTable, itemTable.ColItemID);
                Boolean status = false;
                try {
                    // ImportMode is set on the CollItemTableRules that collectionRules returns for
                    // this set's item table, right before StoreData. The finally block resets it,
                    // so the flag does not outlast this call whether the store returns or throws.
                    CollItemTableRules importRules = collectionRules.GetTableRules(set.CollItemTable) as CollItemTableRules;
                    importRules.ImportMode = true;
                    status = collectionRules.StoreData(set);

                    // remember actual id for linking with the source
                    ImportContext.LookupDBIdToPOId(context.CollItemIDs, itemTable, itemTable.ColItemID);

                    //////////////////////////////////////////////////////////////////////
                    // create result log entries
                    foreach(ExCollItemTableRow xnCollItem in xnSet.ExCollItemTable) {
                        if(IsRowToBeProcessed(xnCollItem.ValExItemStatus, xnCollItem.ValExUpdKind, filterOnExItemEntry)) {
                            if(!filterOnExItemEntry || xnCollItem.ValExItemID.Equals(exCollItemEntry.ValExItemID)) {
                                // Each handled Ex row receives a status keyed by its mapped
                                // ItemID, and its ItemNo is then read back from itemTable through
                                // the same key.
                                xnCollItem.ValExItemStatus = CreateDataSetStoreResult(status,
                                        context.CollItemIDs[xnCollItem.ValItemID], itemTable,
                                        Field.ToString(xnCollItem.ValExSourceRow), messages);

                                // set collitem back
                                xnCollItem.ValItemNo = GetValueWithModifiedKey(context.CollItemIDs[xnCollItem.ValItemID], itemTable, itemTable.ColItemNo.ColumnName);
                            }
                        }
                    }
                } catch { // rethrow after cleaning up stuff we have touched
                    // In single-entry mode the entry is marked Error; the finally block still runs
                    // before the exception leaves.
                    if(filterOnExItemEntry) {
                        ExCollItemTableRow xnItemTableRow = xnSet.ExCollItemTable.FindByExItemID(Convert.ToInt32(exCollItemEntry.ValExItemID));
                        if(xnItemTableRow != null) {
                            xnItemTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                } finally {
                    // The rules are fetched again for the same item table, so this resets the flag
                    // that was set before the store.
                    CollItemTableRules itemRules = collectionRules.GetTableRules(set.CollItemTable) as CollItemTableRules;
                    itemRules.ImportMode = false;
                }

                // bail out if there was an error storing the item (should usually not happen)
                if(!status) {
                    // A failed store returns false after the result entries have been written and
                    // ImportMode has been reset.
                    return status;
                }
            }

            // This is also true when no item row was collected.
            return true;
        }
        #endregion

    }
}
