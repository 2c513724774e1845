/*
 * Moves staged rows from an import job data set into the tables for taxon web links, localities,
 * plots, collection locations, collection objects and collection items. Each method filters the
 * staged rows, copies Add rows into new rows, loads and overwrites existing rows for Update rows,
 * and marks other update kinds as errors. It returns false without storing if the staged table has
 * errors. Otherwise it rewrites foreign keys through the shared IdMappings, stores the rows and
 * writes a status back to each staged row. Maps saved by one method feed later ones, so localities
 * precede plots, both precede collection objects, and objects precede items.
 */
using System;
using System.Collections.Specialized;
using System.Data;

using Aster;
using Caltevan.Data;
using Caltevan.Data.Rules;

using Pellavo;
using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;


namespace Pellavo.Data.Rules
{
    //========================================================================
    // ExJobDataSetRules
    //========================================================================
    public partial class ExJobDataSetRules: DataSetRules
    {
        //--------------------------------------------------------------------
        // ImportTaxonWebLinks
        //--------------------------------------------------------------------
        internal bool ImportTaxonWebLinks(ExJobDataSet data, ExTaxonWebLinkTableRow itemRow, 
                                         IdMappings state, NameValueCollection errors)
        {
            //--- Initialisera ----------------------------------------------
            TaxonDataSet taxonActualData;

            // Works on a fresh, empty TaxonDataSet for each call. The taxon table only holds taxa
            // pulled in for the staged rows seen so far, and the web-link table collects the rows
            // that are stored at the end.
            TaxonTable taxonTable;
            TaxonWebLinkTable taxonWebLinkTable;

            bool importItem;


            TaxonWebLinkTableRow                  taxonWebLinkTableRow;
            TaxonWebLinkTableRow                  taxonWebLinkWriteRow;
            TaxonTableRow                         taxonTableRow;
            ExTaxonWebLinkTableRow                exTaxonWebLinkTableRow;

            // Taxon key after any replacement from state.TaxonIds. It is used both for the
            // database lookup and for the Find that follows it.
            object                                workingTaxonID;
            bool                                  result;

            // Used only for the final store of the web-link table.
            TaxonDataSetRules taxonDataSetRules = new TaxonDataSetRules(DbSettings, LookupDataSet);

            //--- Skapa direktåtkomst till data -----------------------------
            taxonActualData   = new TaxonDataSet();
            taxonTable = taxonActualData.TaxonTable;
            taxonWebLinkTable = taxonActualData.TaxonWebLinkTable;

            // True when the caller passed one staged row. Then only rows with that row's ExItemID
            // are handled, and on an exception only that row is marked Error. Null means a batch
            // run over every eligible row.
            importItem = (itemRow != null);

            //--- Mappa importobjetet till registreringsobjektet ------------
            foreach (ExTaxonWebLinkTableRow row in data.ExTaxonWebLinkTable)
            {
                // ShouldProcessRow decides from item status and update kind whether the staged row
                // takes part. The same test is repeated in the status loop after the store, so
                // both passes cover the same rows.
                if (this.ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, importItem))            
                {               
                    // The short-circuit keeps itemRow from being dereferenced in batch mode, where
                    // it is null.
                    if ((!importItem) || 
                        (row.ValExItemID.Equals(itemRow.ValExItemID)))            
                    {
                        // Looks for the parent taxon in the local table first, using the
                        // replacement ID if state.TaxonIds maps this one. Because the table starts
                        // empty, the first staged link for a taxon misses and goes to the
                        // database, while later links for the same taxon hit here and skip the
                        // lookup. Example: with TaxonIds mapping 7 to 12, a row with taxon 7
                        // searches for 12.
                        taxonTableRow = 
                            (TaxonTableRow)taxonTable.Rows.Find(((state.TaxonIds != null)&&(state.TaxonIds.Contains(row.ValTaxonID))) ? state.TaxonIds[row.ValTaxonID] : row.ValTaxonID);

                        // The database is consulted only on a miss. A hit means the taxon was
                        // already loaded for an earlier staged row.
                        if (taxonTableRow == null)
                        {
                            taxonTableRow = taxonTable.NewRow();
                            workingTaxonID = row.ValTaxonID;

                            // Hantera ersättning av artnamn
                            if ((state.TaxonIds != null)&&(state.TaxonIds.Contains(workingTaxonID)))
                            {
                                workingTaxonID = state.TaxonIds[workingTaxonID];
                            }

                            // LookupData fills the template row from the database. On true, the
                            // code relies on the row then being findable in taxonTable by the same
                            // key, which is why it is re-read with Find rather than using the
                            // template.
                            if (DataTableRules.LookupData(
                                    this.DbSettings,
                                    taxonTable, 
                                    workingTaxonID,
                                    taxonTableRow))
                            {
                                // Hämta grundvärdet från basregistret
                                taxonTableRow  = 
                                    (TaxonTableRow)((TaxonTable)taxonTable).Rows.Find(workingTaxonID);

                                // A template row carrying only the taxon ID is passed to
                                // SeekDataDirect on the web-link table, so that search is keyed on
                                // this single value.
                                taxonWebLinkWriteRow      = taxonWebLinkTable.NewRow();
                                taxonWebLinkWriteRow.ValTaxonID  = taxonTableRow.ValTaxonID;
                                SeekDataDirect(DbSettings, taxonWebLinkTable, taxonWebLinkWriteRow, null);
                            }
                            else
                            {
                                // An unknown taxon records an error on the staged row's TaxonID
                                // column. The row still goes on to the update-kind dispatch below,
                                // and the HasErrors check after the loop is what keeps anything
                                // from being stored.
                                row.ValExItemStatus = 
                                    MarkRowError(
                                    row,data.ExTaxonWebLinkTable.ColTaxonID,
                                    Field.ToString(row.ValExSourceRow),
                                    global::Pellavo.Data.Rules.Resources.Ex_TAXONINV,
                                    errors);
                            }
                        }

                        // Importera tabellen
                        if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
                        {
                            // Add: the staged values are copied into a new row, which is added to
                            // the local table so the later StoreData call includes it.
                            taxonWebLinkTableRow = taxonWebLinkTable.NewRow();
                            CopyRowValues(row, taxonWebLinkTableRow);
                            taxonWebLinkTable.AddRow(taxonWebLinkTableRow);
                        }
                        else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
                        {
                            // Hämta aktuell information i TaxonWebLink
                            taxonWebLinkWriteRow      = taxonWebLinkTable.NewRow();

                            // Update: the existing link is looked up by TaxonLinkID. If found, the
                            // table's own instance is overwritten with the staged values, so it
                            // stays an existing row that has been modified rather than a new one.
                            if (DataTableRules.LookupData(
                                    this.DbSettings,
                                    taxonWebLinkTable, 
                                    row.ValTaxonLinkID,
                                    taxonWebLinkWriteRow))
                            {
                                // Hämta grundvärdet från basregistret
                                taxonWebLinkWriteRow  =                                 
                                    (TaxonWebLinkTableRow)((TaxonWebLinkTable)taxonWebLinkTable).Rows.Find(row.ValTaxonLinkID);

                                CopyRowValues(row, taxonWebLinkWriteRow);
                            }
                            else
                            {
                                // A link ID not found in the database is reported against the
                                // TaxonLinkID column.
                                row.ValExItemStatus = 
                                    MarkRowError(
                                    row,data.ExTaxonWebLinkTable.ColTaxonLinkID, 
                                    Field.ToString(row.ValExSourceRow),
                                    global::Pellavo.Data.Rules.Resources.Ex_TAXONINV,
                                    errors);
                            }
                        }
                        else
                        {                        
                            // Any update kind other than Add or Update is rejected against the
                            // ExUpdKind column.
                            row.ValExItemStatus = 
                                MarkRowError(
                                row,
                                data.ExTaxonWebLinkTable.ColExUpdKind, 
                                Field.ToString(row.ValExSourceRow),
                                global::Pellavo.Data.Rules.Resources.Ex_KINDERR,
                                errors);
                        }
                    }
                }
            }

            // Returnera med avbrott om fel hittats. 
            if (data.ExTaxonWebLinkTable.HasErrors)
            {
                // HasErrors looks at the whole staged table. An error left on any row, even one
                // outside this call's selection, therefore also blocks the store.
                return false;
            }

            // Ersätt taxon identiteter efter dubblettkontroll.
            if (state.TaxonIds != null)
            {
                // Remapping runs after validation and just before the store, so every kept row
                // then points at the replacement taxon. Deleted rows are skipped because reading
                // their current values would throw.
                foreach (TaxonWebLinkTableRow row in taxonWebLinkTable)
                {
                    if ((row.RowState != DataRowState.Deleted)&&
                        (row.RowState != DataRowState.Detached)&&
                        (state.TaxonIds.Contains(row.ValTaxonID)))
                    {
                        row.ValTaxonID = state.TaxonIds[row.ValTaxonID];
                    }
                }
            }
             //--- Uppdatera i databas ----------------------------------
            if (taxonWebLinkTable.Count > 0)
            {
                // The map is built from the IDs the rows hold before storing and is filled with
                // the IDs they hold afterwards, giving a staged-to-stored map for the status loop
                // and later imports. If a new link staged as 5 is stored as 812, entry 5 then
                // yields 812.
                state.TaxonWebLinkIds = IdMappings.BuildColumnDictionary(taxonWebLinkTable, taxonWebLinkTable.ColTaxonLinkID);

                result = false;
                try
                {
                    // The web-link table is passed explicitly together with its data set, which
                    // also holds the taxon rows loaded above.
                    result = taxonDataSetRules.StoreData((DataSet)taxonActualData, taxonWebLinkTable);

                    // Runs even when StoreData returned false, so the map is filled before
                    // statuses are derived from the result.
                    IdMappings.FillColumnValues(state.TaxonWebLinkIds, taxonWebLinkTable, taxonWebLinkTable.ColTaxonLinkID);

                    // Uppdatera status för att återspegla resultatet.
                    foreach (ExTaxonWebLinkTableRow row in data.ExTaxonWebLinkTable)
                    {
                        if (this.ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, importItem))
                        {
                            if ((!importItem) || 
                                (row.ValExItemID.Equals(itemRow.ValExItemID)))            
                            {

                                // Each selected staged row gets its status from the overall store
                                // result and from its own link's stored ID. The map is indexed
                                // with the staged TaxonLinkID, so that value must be the one the
                                // row carried when the map was built.
                                row.ValExItemStatus = 
                                    ResolveItemStatus(
                                    result, 
                                    state.TaxonWebLinkIds[row.ValTaxonLinkID],
                                    taxonWebLinkTable,
                                    Field.ToString(row.ValExSourceRow),
                                    errors);
                            }
                        }
                    }                   
                }
                catch
                {
                    // In single-item mode the staged row is found again by its ExItemID and marked
                    // Error before rethrowing. In batch mode, statuses are left as they were.
                    // Convert.ToInt32 requires the ExItemID to convert to an integer.
                    if (importItem)
                    {
                        exTaxonWebLinkTableRow =
                            data.ExTaxonWebLinkTable.FindByExItemID(System.Convert.ToInt32(itemRow.ValExItemID));

                        if (exTaxonWebLinkTableRow != null)
                        {
                            exTaxonWebLinkTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    // A bare throw keeps the original exception and its stack trace for the
                    // caller.
                    throw;
                }

                if (!result)
                {
                    // A failed store returns false after statuses were written, so each staged row
                    // still carries its outcome.
                    return result;
                }
            }
            
            // Also reached when no row was selected, so an empty selection counts as success and
            // leaves state.TaxonWebLinkIds unchanged.
            return true;
        }
      
        //--------------------------------------------------------------------
        // ImportLocalities
        //--------------------------------------------------------------------
        internal bool ImportLocalities(ExJobDataSet data, ExLocalityTableRow itemRow, 
                                     IdMappings state, NameValueCollection errors)
        {
            //--- Initialisera ----------------------------------------------
            LocalityTable localityTable;

            // Same flow as the web-link import but without a parent lookup, since no foreign key
            // is rewritten here. This method is what fills state.LocalityIds for the plot and
            // collection-object imports.
            bool importItem;

            LocalityTableRow           localityTableRow;
            LocalityTableRow           localityWriteRow;

            ExLocalityTableRow         exLocalityTableRow;

            bool result;

            LocalityDataSetRules localityDataSetRules = new LocalityDataSetRules(DbSettings, LookupDataSet);

            //--- Skapa direktåtkomst till data -----------------------------
            localityTable = (new LocalityDataSet()).LocalityTable;

            // Single-item mode when itemRow is not null. Batch mode covers every row that
            // ShouldProcessRow accepts.
            importItem = (itemRow != null);

            //--- Mappa importobjetet till registreringsobjektet ------------
            foreach (ExLocalityTableRow row in data.ExLocalityTable)
            {
                // Same eligibility test and single-item filter as the other imports, repeated in
                // the status loop below.
                if (this.ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, importItem))
                {
                    if ((!importItem) || 
                        (row.ValExItemID.Equals(itemRow.ValExItemID)))            
                    {
                        // Add rows are copied into new rows. Their staged LocID becomes a key in
                        // the map that is built before the store.
                        if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
                        {
                            localityWriteRow = localityTable.NewRow();
                            CopyRowValues(row, localityWriteRow);
                            localityTable.AddRow(localityWriteRow);
                        }
                        else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
                        {
                            // Hämta aktuell information i Locality
                            localityTableRow = localityTable.NewRow();

                            // Update: LookupData loads the existing locality by LocID. The Find
                            // re-reads the table's own instance, so the copied values modify that
                            // loaded row.
                            if (DataTableRules.LookupData(
                                    this.DbSettings,
                                    localityTable, 
                                    row.ValLocID,
                                    localityTableRow))
                            {
                                // Hämta grundvärdet från basregistret
                                localityWriteRow = 
                                    (LocalityTableRow)((LocalityTable)localityTable).Rows.Find(row.ValLocID);

                                CopyRowValues(row, localityWriteRow);
                            }
                            else
                            {
                                // An unknown LocID is reported against that column with the
                                // locality message.
                                row.ValExItemStatus = 
                                    MarkRowError(
                                    row, data.ExLocalityTable.ColLocID, 
                                    Field.ToString(row.ValExSourceRow),
                                    global::Pellavo.Data.Rules.Resources.Ex_LOCALITYINV,
                                    errors);
                            }
                        }
                        else
                        {                            
                            // Any other update kind is an error on the ExUpdKind column.
                            row.ValExItemStatus = 
                                MarkRowError(
                                row,data.ExLocalityTable.ColExUpdKind, 
                                Field.ToString(row.ValExSourceRow),
                                global::Pellavo.Data.Rules.Resources.Ex_KINDERR,
                                errors);
                        }
                    }
                }
            }

            // Returnera med avbrott om fel hittats. 
            if (data.ExLocalityTable.HasErrors)
            {
                // Stops before any database write if any staged locality row has an error.
                return false;
            }
            
            //--- Uppdatera i databas ----------------------------------
            if (localityTable.Count > 0)
            {
                // Must be built before StoreData: keys are staged LocIDs, and after
                // FillColumnValues the values are stored LocIDs. ImportPlots and ImportCollObjects
                // read this map to repoint their LocID columns.
                state.LocalityIds = IdMappings.BuildColumnDictionary(localityTable, localityTable.ColLocID);

                result = false;
                try
                {
                    // The table is stored through its own data set, which is the LocalityDataSet
                    // created above.
                    result = localityDataSetRules.StoreData(localityTable.DataSet, localityTable);

                    IdMappings.FillColumnValues(state.LocalityIds, localityTable, localityTable.ColLocID);

                    // Uppdatera status för att återspegla resultatet.
                    foreach (ExLocalityTableRow row in data.ExLocalityTable)
                    {
                        if (this.ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, importItem))
                        {
                            if ((!importItem) || 
                                (row.ValExItemID.Equals(itemRow.ValExItemID)))            
                            {
                                // Status for each staged row comes from the store result and the
                                // locality's stored ID.
                                row.ValExItemStatus = 
                                    ResolveItemStatus(
                                    result, 
                                    state.LocalityIds[row.ValLocID],
                                    localityTable,
                                    Field.ToString(row.ValExSourceRow),
                                    errors);
                            }
                        }
                    }

                }
                catch
                {
                    // In single-item mode the one staged row is marked Error before the exception
                    // propagates.
                    if (importItem)
                    {
                        exLocalityTableRow =
                            data.ExLocalityTable.FindByExItemID(System.Convert.ToInt32(itemRow.ValExItemID));

                        if (exLocalityTableRow != null)
                        {
                            exLocalityTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }

                if (!result)
                {
                    // False from StoreData is passed straight back. True falls through to the
                    // final return.
                    return result;
                }
            }
            
            return true;
        }

        //--------------------------------------------------------------------
        // ImportPlots
        //--------------------------------------------------------------------
        internal bool ImportPlots(ExJobDataSet data, ExPlotTableRow itemRow, 
                                 IdMappings state, NameValueCollection errors)
        {
            //--- Initialisera ----------------------------------------------
            PlotTable plotTable;

            // Plots follow the locality pattern and also point each plot's LocID at the stored
            // locality through state.LocalityIds. Localities therefore have to be imported first
            // with the same IdMappings.
            bool importItem;

            PlotTableRow               plotTableRow;
            PlotTableRow               plotWriteRow;

            ExPlotTableRow             exPlotTableRow;

            bool result;

            PlotDataSetRules plotDataSetRules = new PlotDataSetRules(DbSettings, LookupDataSet);

            //--- Skapa direktåtkomst till data -----------------------------
            plotTable = (new PlotDataSet()).PlotTable;

            importItem = (itemRow != null);

            //--- Mappa importobjetet till registreringsobjektet ------------
            foreach (ExPlotTableRow row in data.ExPlotTable)
            {
                if (this.ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, importItem))
                {
                    if ((!importItem) || 
                        (row.ValExItemID.Equals(itemRow.ValExItemID)))            
                    {
                        // Add rows become new plot rows with the staged values.
                        if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
                        {
                            plotWriteRow = plotTable.NewRow();
                            CopyRowValues(row, plotWriteRow);
                            plotTable.AddRow(plotWriteRow);
                        }
                        else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
                        {
                            // Hämta aktuell information i Plot
                            plotTableRow = plotTable.NewRow();

                            // The existing plot is fetched by PlotID. A miss yields the
                            // plot-invalid message on the PlotID column.
                            if (DataTableRules.LookupData(
                                    this.DbSettings,
                                    plotTable, 
                                    row.ValPlotID,
                                    plotTableRow))
                            {
                                // Hämta grundvärdet från basregistret
                                plotWriteRow = 
                                    (PlotTableRow)((PlotTable)plotTable).Rows.Find(row.ValPlotID);

                                CopyRowValues(row, plotWriteRow);
                            }
                            else
                            {
                                row.ValExItemStatus = 
                                    MarkRowError(
                                    row,data.ExPlotTable.ColPlotID, 
                                    Field.ToString(row.ValExSourceRow),
                                    global::Pellavo.Data.Rules.Resources.Ex_PLOTINV,
                                    errors);
                            }
                        }
                        else
                        {                            
                            // Unknown update kinds are reported on ExUpdKind.
                            row.ValExItemStatus = 
                                MarkRowError(
                                row,data.ExPlotTable.ColExUpdKind, 
                                Field.ToString(row.ValExSourceRow),
                                global::Pellavo.Data.Rules.Resources.Ex_KINDERR,
                                errors);
                        }
                    }
                }
            }

            // Returnera med avbrott om fel hittats. 
            if (data.ExPlotTable.HasErrors)
            {
                // No plot is stored while any staged plot row carries an error.
                return false;
            }

            // Ersätt lokaler efter dubblettkontroll.
            if (state.LocalityIds != null)
            {
                // Example: a plot staged with LocID 3, where LocalityIds maps 3 to 40, is stored
                // with LocID 40. LocIDs not in the map are left as they are.
                foreach (PlotTableRow row in plotTable)
                {
                    if ((row.RowState != DataRowState.Deleted)&&
                        (row.RowState != DataRowState.Detached)&&
                        (state.LocalityIds.Contains(row.ValLocID)))
                    {
                        row.ValLocID = state.LocalityIds[row.ValLocID];
                    }
                }
            }

            //--- Uppdatera i databas ----------------------------------
            if (plotTable.Count > 0)
            {
                // PlotIds is later read by the collection-object import to repoint ValPlotID.
                state.PlotIds = IdMappings.BuildColumnDictionary(plotTable, plotTable.ColPlotID);

                result = false;
                try
                {
                    result = plotDataSetRules.StoreData(plotTable.DataSet, plotTable);

                    IdMappings.FillColumnValues(state.PlotIds, plotTable, plotTable.ColPlotID);

                    // Uppdatera status för att återspegla resultatet.
                    foreach (ExPlotTableRow row in data.ExPlotTable)
                    {
                        if (this.ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, importItem))
                        {
                            if ((!importItem) || 
                                (row.ValExItemID.Equals(itemRow.ValExItemID)))            
                            {
                                // Status for each staged row uses the store result and that plot's
                                // stored ID from PlotIds.
                                row.ValExItemStatus = 
                                    ResolveItemStatus(
                                    result, 
                                    state.PlotIds[row.ValPlotID],
                                    plotTable,
                                    Field.ToString(row.ValExSourceRow),
                                    errors);
                            }
                        }
                    }

                }
                catch
                {
                    // Single-item mode marks the staged row Error, then the exception is rethrown.
                    if (importItem)
                    {
                        exPlotTableRow =
                            data.ExPlotTable.FindByExItemID(System.Convert.ToInt32(itemRow.ValExItemID));

                        if (exPlotTableRow != null)
                        {
                            exPlotTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }

                if (!result)
                {
                    // Store failure is returned as false after statuses are set.
                    return result;
                }
            }
            
            return true;
        }
        
        //--------------------------------------------------------------------
        // ImportCollLocations
        //--------------------------------------------------------------------
        internal bool ImportCollLocations(ExJobDataSet data, ExCollLocationTableRow itemRow, 
                                         IdMappings state, NameValueCollection errors)
        {
            //--- Initialisera ----------------------------------------------
            CollLocationTable collLocationTable;

            // Collection locations form a parent-child hierarchy through PlaceIDParent. Parents
            // are repointed through state.CollLocationIds as it stands on entry, and that map is
            // then replaced by this run's map. The cached code data set is refilled afterwards
            // when the stored rows belong to the user's current collection.
            bool importItem;
            
            CollLocationTableRow       collLocationWriteRow;
            ExCollLocationTableRow     exCollLocationTableRow;

            bool result;

            // Used both to store the table and to refill the cached CollLocation table after a
            // successful store.
            CodeDataSetRules codeDataSetRules = new CodeDataSetRules(DbSettings, LookupDataSet);

            //--- Skapa direktåtkomst till data -----------------------------
            collLocationTable = (new CodeDataSet()).CollLocationTable;

            importItem = (itemRow != null);

            //--- Mappa importobjetet till registreringsobjektet ------------
            foreach (ExCollLocationTableRow row in data.ExCollLocationTable)
            {
                if (this.ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, importItem))
                {
                    if ((!importItem) || 
                        (row.ValExItemID.Equals(itemRow.ValExItemID)))            
                    {
                        // Add rows are copied into new location rows.
                        if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
                        {
                            CollLocationTableRow newRow = collLocationTable.NewRow();
                            CopyRowValues(row, newRow);
                            collLocationTable.AddRow(newRow);
                        }
                        else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
                        {
                            // Hämta aktuell information i CollLocation
                            collLocationWriteRow = collLocationTable.NewRow();

                            // The existing location is found by PlaceID and overwritten with the
                            // staged values.
                            if (DataTableRules.LookupData(
                                    this.DbSettings,
                                    collLocationTable, 
                                    row.ValPlaceID,
                                    collLocationWriteRow))
                            {
                                // Hämta grundvärdet från basregistret
                                collLocationWriteRow = 
                                    (CollLocationTableRow)((CollLocationTable)collLocationTable).Rows.Find(row.ValPlaceID);

                                CopyRowValues(row, collLocationWriteRow);
                            }
                            else
                            {
                                // An unknown PlaceID is reported with the collection-location
                                // message.
                                row.ValExItemStatus = 
                                    MarkRowError(
                                    row,data.ExCollLocationTable.ColPlaceID, 
                                    Field.ToString(row.ValExSourceRow),
                                    global::Pellavo.Data.Rules.Resources.Ex_COLLLOCINV,
                                    errors);
                            }
                        }
                        else
                        {                            
                            row.ValExItemStatus = 
                                MarkRowError(
                                row,data.ExCollLocationTable.ColExUpdKind, 
                                Field.ToString(row.ValExSourceRow),
                                global::Pellavo.Data.Rules.Resources.Ex_KINDERR,
                                errors);
                        }
                    }
                }
            }

            // Returnera med avbrott om fel hittats. 
            if (data.ExCollLocationTable.HasErrors)
            {
                // Stops before storing or touching the cache if any staged row has an error.
                return false;
            }

            // Ersätt överordnade placeringar efter dubblettkontroll.
            if (state.CollLocationIds != null)
            {
                // The map read here was set by an earlier call with the same state. Within one
                // call, a parent added in the same batch keeps its staged PlaceIDParent, because
                // this run's map is only built below.
                foreach (CollLocationTableRow row in collLocationTable)
                {
                    if ((row.RowState != DataRowState.Deleted)&&
                        (row.RowState != DataRowState.Detached)&&
                        (state.CollLocationIds.Contains(row.ValPlaceIDParent)))
                    {
                        row.ValPlaceIDParent = state.CollLocationIds[row.ValPlaceIDParent];
                    }
                }
            }
            //--- Uppdatera i databas ----------------------------------
            if (collLocationTable.Count > 0)
            {
                // Replaces any earlier CollLocationIds, so a later call sees only this run's
                // mappings.
                state.CollLocationIds = IdMappings.BuildColumnDictionary(collLocationTable, collLocationTable.ColPlaceID);

                result = false;
                // The Count test above guarantees a first row exists. Only this row's collection
                // is compared with the current collection after the store.
                object storeCollID = collLocationTable[0].ValCollID; // Spara samlingens ID så att kodtabellen kan uppdateras
                try
                {
                    result = codeDataSetRules.StoreData(collLocationTable.DataSet, collLocationTable);

                    IdMappings.FillColumnValues(state.CollLocationIds, collLocationTable, collLocationTable.ColPlaceID);

                    // Uppdatera status för att återspegla resultatet.
                    foreach (ExCollLocationTableRow row in data.ExCollLocationTable)
                    {
                        if (this.ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, importItem))
                        {
                            if ((!importItem) || 
                                (row.ValExItemID.Equals(itemRow.ValExItemID)))            
                            {
                                // Status for each staged row comes from the store result and its
                                // stored PlaceID.
                                row.ValExItemStatus = 
                                    ResolveItemStatus(
                                    result, 
                                    state.CollLocationIds[row.ValPlaceID],
                                    collLocationTable,
                                    Field.ToString(row.ValExSourceRow),
                                    errors);
                            }
                        }
                    }

                }
                catch
                {
                    // Single-item mode marks the staged row Error before rethrowing. The cache
                    // refresh is skipped on an exception.
                    if (importItem)
                    {
                        exCollLocationTableRow =
                            data.ExCollLocationTable.FindByExItemID(System.Convert.ToInt32(itemRow.ValExItemID));

                        if (exCollLocationTableRow != null)
                        {
                            exCollLocationTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                
                if (!result)
                {
                    // A failed store returns here, so the cached code data is not refreshed.
                    return result;
                }
                else
                {
                    // Check if the affected collection is the current collection and if so refresh the cached code data set
                    int currCollID = UserCredDataSetRules.CollID((UserCredDataSet)LookupDataSet.GetDataSet(typeof(UserCredDataSet).Name));
                    // Refresh only when the first row's collection equals the current user's
                    // collection, read from the cached UserCredDataSet. Convert.ToInt32 requires
                    // the saved CollID to be convertible.
                    if (Convert.ToInt32(storeCollID) == currCollID)
                    {
                        CodeDataSet codeSet = (CodeDataSet)this.LookupDataSet.GetDataSet(typeof(CodeDataSet).Name);
                        // Clearing first means the cached table holds only what FillCollLocation
                        // then loads.
                        codeSet.CollLocationTable.Clear();
                        codeDataSetRules.FillCollLocation(codeSet);
                    }
                }
            }
            
            return true;
        }

        //--------------------------------------------------------------------
        // ImportCollObjects
        //--------------------------------------------------------------------
        internal bool ImportCollObjects(ExJobDataSet data, ExCollObjectTableRow itemRow, 
                                   IdMappings state, NameValueCollection errors)
        {
            //--- Initialisera ----------------------------------------------
            CollObjectTable collObjectTable;
            // Collection objects and their items share one CollectionDataSet, and the whole set is
            // stored together. An updated object also gets a SeekDataDirect search on the item
            // table keyed by its ObjectID. After storing, accession year and number are copied
            // back to the staged rows.
            CollectionDataSet collectionData;
            CollItemTable collItemTable;

            bool importItem;

            CollObjectTableRow         collObjectTableRow;
            CollObjectTableRow         collObjectWriteRow;

            CollItemTableRow           collItemTableRow;


            ExCollObjectTableRow       exCollObjectTableRow;

            bool result;

            CollectionDataSetRules collDataSetRules = new CollectionDataSetRules(DbSettings, LookupDataSet);

            //--- Skapa direktåtkomst till data -----------------------------
            collectionData     = new CollectionDataSet();

            collObjectTable = collectionData.CollObjectTable;
            collItemTable = collectionData.CollItemTable;

            importItem = (itemRow != null);

            //--- Mappa importobjetet till registreringsobjektet ------------
            foreach (ExCollObjectTableRow row in data.ExCollObjectTable)
            {
                if (this.ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, importItem))
                {
                    if ((!importItem) || 
                        (row.ValExItemID.Equals(itemRow.ValExItemID)))            
                    {
                        // Add rows become new object rows with the staged values.
                        if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
                        {
                            CollObjectTableRow newRow = collObjectTable.NewRow();
                            CopyRowValues(row, newRow);
                            collObjectTable.AddRow(newRow);
                        }
                        else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
                        {
                            // Hämta aktuell information i CollObject
                            collObjectTableRow = collObjectTable.NewRow();

                            // The existing object is looked up by ObjectID. Unlike the web-link
                            // and item imports, there is no local Find first, so each Update row
                            // does its own lookup.
                            if (DataTableRules.LookupData(
                                    this.DbSettings,
                                    collObjectTable, 
                                    row.ValObjectID,
                                    collObjectTableRow))
                            {
                                // Hämta grundvärdet från basregistret
                                collObjectWriteRow = 
                                    (CollObjectTableRow)((CollObjectTable)collObjectTable).Rows.Find(row.ValObjectID);

                                CopyRowValues(row, collObjectWriteRow);

                                // A template item row holding only the ObjectID is passed to
                                // SeekDataDirect. Any item rows this brings in sit in the data set
                                // that StoreData writes below.
                                collItemTableRow      = collItemTable.NewRow();
                                collItemTableRow.ValObjectID  = collObjectWriteRow.ValObjectID;
                                SeekDataDirect(DbSettings, collItemTable, collItemTableRow, null);
                            }
                            else
                            {
                                // An unknown ObjectID is reported with the object-invalid message.
                                row.ValExItemStatus = 
                                    MarkRowError(
                                    row, data.ExCollObjectTable.ColObjectID, 
                                    Field.ToString(row.ValExSourceRow),
                                    global::Pellavo.Data.Rules.Resources.Ex_OBJINV,
                                    errors);
                            }
                        }
                        else
                        {                            
                            // Any other update kind is an error on ExUpdKind.
                            row.ValExItemStatus = 
                                MarkRowError(
                                row, data.ExCollObjectTable.ColExUpdKind, 
                                Field.ToString(row.ValExSourceRow),
                                global::Pellavo.Data.Rules.Resources.Ex_KINDERR,
                                errors);
                        }
                    }
                }
            }

            // Returnera med avbrott om fel hittats. 
            if (data.ExCollObjectTable.HasErrors)
            {
                // No object is stored while any staged object row has an error.
                return false;
            }


            // Ersätt taxon efter dubblettkontroll.
            if (state.TaxonIds != null)
            {
                // Taxon, locality and plot references are rewritten in three separate passes, each
                // only when its map exists, and an ID absent from a map is kept. Example: a row
                // staged with LocID 3 and PlotID 9, where LocalityIds maps 3 to 40 and PlotIds has
                // no 9, is stored with LocID 40 and PlotID 9.
                foreach (CollObjectTableRow row in collObjectTable)
                {
                    if ((row.RowState != DataRowState.Deleted)&&
                        (row.RowState != DataRowState.Detached)&&
                        (state.TaxonIds.Contains(row.ValTaxonID)))
                    {
                        row.ValTaxonID = state.TaxonIds[row.ValTaxonID];
                    }
                }
            }

            // Ersätt Localities efter dubblettkontroll.
            if (state.LocalityIds != null)
            {
                foreach (CollObjectTableRow row in collObjectTable)
                {
                    if ((row.RowState != DataRowState.Deleted)&&
                        (row.RowState != DataRowState.Detached)&&
                        (state.LocalityIds.Contains(row.ValLocID)))
                    {
                        row.ValLocID = state.LocalityIds[row.ValLocID];
                    }
                }
            }

            // Ersätt Plots efter dubblettkontroll.
            if (state.PlotIds != null)
            {
                // PlotIds comes from ImportPlots run with the same state.
                foreach (CollObjectTableRow row in collObjectTable)
                {
                    if ((row.RowState != DataRowState.Deleted)&&
                        (row.RowState != DataRowState.Detached)&&
                        (state.PlotIds.Contains(row.ValPlotID)))
                    {
                        row.ValPlotID = state.PlotIds[row.ValPlotID];
                    }
                }
            }

            //--- Uppdatera i databas ----------------------------------
            if (collObjectTable.Count > 0)
            {
                // CollObjectIds is read by ImportCollItems to place items under the stored
                // objects.
                state.CollObjectIds = IdMappings.BuildColumnDictionary(collObjectTable, collObjectTable.ColObjectID);

                result = false;
                try
                {
                    // Unlike the single-table stores above, the whole CollectionDataSet is passed,
                    // so item rows loaded above go into the same call.
                    result = collDataSetRules.StoreData((DataSet)collectionData);

                    IdMappings.FillColumnValues(state.CollObjectIds, collObjectTable, collObjectTable.ColObjectID);

                    // Uppdatera status för att återspegla resultatet.
                    foreach (ExCollObjectTableRow row in data.ExCollObjectTable)
                    {
                        if (this.ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, importItem))
                        {
                            if ((!importItem) || 
                                (row.ValExItemID.Equals(itemRow.ValExItemID)))            
                            {
                                // Status for each staged row comes from the store result and the
                                // object's stored ID.
                                row.ValExItemStatus = 
                                    ResolveItemStatus(
                                    result, 
                                    state.CollObjectIds[row.ValObjectID],
                                    collObjectTable,
                                    Field.ToString(row.ValExSourceRow),
                                    errors);

                                // Accession year and number are read from the stored row through
                                // its mapped ObjectID, so the staged row receives the values that
                                // row holds after StoreData.
                                row.ValAccYear = LookupColumnValue(state.CollObjectIds[row.ValObjectID], collObjectTable,  collObjectTable.ColAccYear.ColumnName);
                                row.ValAccNo = LookupColumnValue(state.CollObjectIds[row.ValObjectID], collObjectTable,  collObjectTable.ColAccNo.ColumnName);
                            }
                        }
                    }
                }
                catch
                {
                    // Single-item mode marks the staged row Error, then rethrows.
                    if (importItem)
                    {
                        exCollObjectTableRow =
                            data.ExCollObjectTable.FindByExItemID(System.Convert.ToInt32(itemRow.ValExItemID));

                        if (exCollObjectTableRow != null)
                        {
                            exCollObjectTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }

                if (!result)
                {
                    // A failed store is returned as false, after statuses and accession values
                    // were written.
                    return result;
                }
            }
            
            return true;
        }

        //--------------------------------------------------------------------
        // ImportCollItems
        //--------------------------------------------------------------------
        internal bool ImportCollItems(ExJobDataSet data, ExCollItemTableRow itemRow, 
                                     IdMappings state, NameValueCollection errors)
        {
            //--- Initialisera ----------------------------------------------
            CollObjectTable collObjectTable;
            // Each item's parent object is loaded into the same CollectionDataSet once per object,
            // as with taxa for web links. Item ObjectIDs are then repointed through
            // state.CollObjectIds. ImportMode is switched on for the item table rules only while
            // storing.
            CollItemTable collItemTable;
            CollectionDataSet collectionData;

            bool importItem;

            CollObjectTableRow         collObjectWriteRow;

            CollItemTableRow           collItemTableRow;
            CollItemTableRow           collItemWriteRow;

            ExCollItemTableRow         exCollItemTableRow;

            bool result;

            CollectionDataSetRules collDataSetRules = new CollectionDataSetRules(DbSettings, LookupDataSet);

            //--- Skapa direktåtkomst till data -----------------------------
            collectionData     = new CollectionDataSet();

            collObjectTable    = collectionData.CollObjectTable;
            collItemTable = collectionData.CollItemTable;

            importItem = (itemRow != null);

            //--- Mappa importobjetet till registreringsobjektet ------------
            foreach (ExCollItemTableRow row in data.ExCollItemTable)
            {
                // Same eligibility test and single-item filter as the other imports.
                if (this.ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, importItem))
                {
                    if ((!importItem) || 
                        (row.ValExItemID.Equals(itemRow.ValExItemID)))            
                    {
                        // Hämta aktuell information i CollObject
                        collObjectWriteRow                 = 
                            (CollObjectTableRow)collObjectTable.Rows.Find(((state.CollObjectIds != null)&&(state.CollObjectIds.Contains(row.ValObjectID))) ? state.CollObjectIds[row.ValObjectID] : row.ValObjectID);

                        // A miss on the mapped ID loads the parent from the database. A hit means
                        // an earlier item row in this batch already loaded that object.
                        if (collObjectWriteRow == null)
                        {
                            collObjectWriteRow = collObjectTable.NewRow();
                            object workingObjectID = row.ValObjectID;

                            if ((state.CollObjectIds != null)&&(state.CollObjectIds.Contains(workingObjectID)))
                            {
                                // Example: an item staged under ObjectID 4, where CollObjectIds
                                // maps 4 to 57, loads object 57.
                                workingObjectID = state.CollObjectIds[workingObjectID];
                            }

                            // On success, the object is re-read with Find so the table's own
                            // instance is used for the template below.
                            if (DataTableRules.LookupData(
                                    this.DbSettings,
                                    collObjectTable, 
                                    workingObjectID,
                                    collObjectWriteRow))
                            {
                                // Hämta grundvärdet från basregistret
                                collObjectWriteRow = 
                                    (CollObjectTableRow)((CollObjectTable)collObjectTable).Rows.Find(workingObjectID);

                                // A template item row holding only the parent's ObjectID is passed
                                // to SeekDataDirect on the item table.
                                collItemTableRow      = collItemTable.NewRow();
                                collItemTableRow.ValObjectID  = collObjectWriteRow.ValObjectID;
                                SeekDataDirect(DbSettings, collItemTable, collItemTableRow, null);
                            }
                            else
                            {
                                // An unknown parent object marks the ObjectID column. The row
                                // still reaches the update-kind branch, and the HasErrors check
                                // below blocks storage.
                                row.ValExItemStatus = 
                                    MarkRowError(
                                    row, data.ExCollItemTable.ColObjectID, 
                                    Field.ToString(row.ValExSourceRow),
                                    global::Pellavo.Data.Rules.Resources.Ex_OBJINV,
                                    errors);
                            }
                        }

                        // Add rows become new item rows with the staged values.
                        if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
                        {
                            collItemTableRow = collItemTable.NewRow();
                            CopyRowValues(row, collItemTableRow);
                            collItemTable.AddRow(collItemTableRow);
                        }
                        else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
                        {
                            // Hämta aktuell information i CollItem
                            collItemWriteRow = collItemTable.NewRow();

                            // The existing item is fetched by ItemID and its loaded instance is
                            // overwritten with the staged values.
                            if (DataTableRules.LookupData(
                                    this.DbSettings,
                                    collItemTable, 
                                    row.ValItemID,
                                    collItemWriteRow))
                            {
                                // Hämta grundvärdet från basregistret
                                collItemWriteRow = 
                                    (CollItemTableRow)((CollItemTable)collItemTable).Rows.Find(row.ValItemID);

                                CopyRowValues(row, collItemWriteRow);
                            }
                            else
                            {
                                // An unknown ItemID is reported with the item-invalid message.
                                row.ValExItemStatus = 
                                    MarkRowError(
                                    row, data.ExCollItemTable.ColItemID, 
                                    Field.ToString(row.ValExSourceRow),
                                    global::Pellavo.Data.Rules.Resources.Ex_ITEMINV,
                                    errors);
                            }

                        }
                        else
                        {                            
                            row.ValExItemStatus = 
                                MarkRowError(
                                row, data.ExCollItemTable.ColExUpdKind, 
                                Field.ToString(row.ValExSourceRow),
                                global::Pellavo.Data.Rules.Resources.Ex_KINDERR,
                                errors);
                        }
                    }
                }
            }

            // Returnera med avbrott om fel hittats. 
            if (data.ExCollItemTable.HasErrors)
            {
                // No item is stored while any staged item row has an error.
                return false;
            }

            // Ersätt objekt efter dubblettkontroll.
            if (state.CollObjectIds != null)
            {
                // Items added in this batch carry their staged ObjectID until this pass, which
                // points them at the stored objects.
                foreach (CollItemTableRow row in collItemTable)
                {
                    if ((row.RowState != DataRowState.Deleted)&&
                        (row.RowState != DataRowState.Detached)&&
                        (state.CollObjectIds.Contains(row.ValObjectID)))
                    {
                        row.ValObjectID = state.CollObjectIds[row.ValObjectID];
                    }
                }
            }

            //--- Uppdatera i databas ----------------------------------
            if (collItemTable.Count > 0)
            {
                // Staged ItemIDs become the keys, and FillColumnValues later sets their stored
                // values.
                state.CollItemIds = IdMappings.BuildColumnDictionary(collItemTable, collItemTable.ColItemID);

                result = false;
                // ImportMode is set inside the try and cleared in finally, so it is reset whether
                // the store returns or throws.
                try
                {
                    ((CollItemTableRules)collDataSetRules.GetTableRules(collectionData.CollItemTable)).ImportMode = true;
                    // Stores the whole CollectionDataSet, including the parent object rows loaded
                    // above.
                    result = collDataSetRules.StoreData((DataSet)collectionData);
                    
                    IdMappings.FillColumnValues(state.CollItemIds, collItemTable, collItemTable.ColItemID);

                    // Uppdatera status för att återspegla resultatet.
                    foreach (ExCollItemTableRow row in data.ExCollItemTable)
                    {
                        if (this.ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, importItem))
                        {
                            if ((!importItem) || 
                                (row.ValExItemID.Equals(itemRow.ValExItemID)))            
                            {
                                row.ValExItemStatus = 
                                    ResolveItemStatus(
                                    result, 
                                    state.CollItemIds[row.ValItemID],
                                    collItemTable,
                                    Field.ToString(row.ValExSourceRow),
                                    errors);

                                // ItemNo is read back through the mapped ItemID, in the same way
                                // AccYear and AccNo are read for objects.
                                row.ValItemNo = LookupColumnValue(state.CollItemIds[row.ValItemID], collItemTable,  collItemTable.ColItemNo.ColumnName);
                            }
                        }
                    }
                }
                catch
                {
                    // Single-item mode marks the staged row Error, then finally resets ImportMode
                    // as the exception propagates.
                    if (importItem)
                    {
                        exCollItemTableRow =
                            data.ExCollItemTable.FindByExItemID(System.Convert.ToInt32(itemRow.ValExItemID));

                        if (exCollItemTableRow != null)
                        {
                            exCollItemTableRow.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }
                    throw;
                }
                finally
                {
                    ((CollItemTableRules)collDataSetRules.GetTableRules(collectionData.CollItemTable)).ImportMode = false;
                }
                if (!result)
                {
                    // A failed store returns false after statuses and item numbers were written.
                    return result;
                }
            }
            
            // Success, including when no item row was selected.
            return true;
        }
    }
}
