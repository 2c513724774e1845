using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Specialized;

using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
	public partial class ExJobDataSetRules: DataSetRules
	{

		/// <summary>
		/// Importerar publiceringsobjekt från Excel-dokument.
		/// </summary>
		/// <param name="data">Importdataset.</param>
		/// <param name="itemRow">Postposttransaktion.</param>
		/// <param name="state">Status för nyckelersättning.</param>
		/// <param name="errors">LogEntry-argument.</param>
		/// <returns>True om importen lyckades.</returns>
		/// <remarks>
		/// Importerar publiceringsobjekt från tabellen ExPublicationTable i
		/// Excel-dokumentet. All data i tabellen importeras, men om ett
		/// postposttransaktionsobjekt (o) är angivet importeras endast data
		/// för publiceringsobjektet som hör till postposttransaktionen.
		/// </remarks>
		internal bool ApplyPublicationUpdates(
			ExJobDataSet data,
			ExPublicationTableRow itemRow,
			IdMappings state,
			NameValueCollection errors)
		{
			
			// Skapa en objektregisterare.
			PublicationDataSetRules objRules = new PublicationDataSetRules(DbSettings, LookupDataSet);
			
			// Rows for this call are collected in a fresh dataset, so only rows taken from the
			// sheet in this run are stored.
			PublicationDataSet importDataSet = new PublicationDataSet();
			PublicationTable pubTable = importDataSet.PublicationTable;
			PublicationTagTable pubTagTable = importDataSet.PublicationTagTable;
			
			// When a row is given, only sheet rows with the same ExItemID are handled; otherwise
			// every row that passes ShouldProcessRow is handled.
			bool importItem = (itemRow != null);
			
			// Ta fram data från Excelarket och förbered för import.
			foreach (ExPublicationTableRow r in data.ExPublicationTable) {
				
				// Ignorera rader som har felstatus eller inte behövs.
				if (!ShouldProcessRow(r.ValExItemStatus, r.ValExUpdKind, importItem)) continue;
				
				// Ignorera rader som inte hör till transaktionsobjektet.
				if (importItem)
					if (!r.ValExItemID.Equals(itemRow.ValExItemID)) continue;
				
				// Ladda importdatasetet med data beroende på typ av import.
				if (r.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
					
					// Uppställ ny rad i publiceringstabellen.
					PublicationTableRow newRow = pubTable.NewRow();
					// Values are copied before AddRow, so the row enters the table with its sheet
					// values, including the sheet's publication key.
					CopyRowValues(r, newRow);
					
					// Lägg till raden i tabellen.
					pubTable.AddRow(newRow);

					// Uppställ nya rader i etikett-tabellen.
					foreach (String s2 in Field.ToString(r.ValTags).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries)) {
						// Tags are split on '|' and empty entries are dropped, so "a||b|" gives
						// two tag rows and an empty or missing tag cell gives none.
						PublicationTagTableRow tagRow = pubTagTable.NewRow();
						// The tag row takes the key from the publication row just added, so both
						// rows share the same key when they are stored together.
						tagRow.ValPublID = newRow.ValPublID;
						tagRow.ValTagText = s2;
						pubTagTable.AddRow(tagRow);
					}
				
				// Uppdatering av importerad rad.
				} else if (r.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
					
					// Leta upp raden i publiceringstabellen.
					PublicationTableRow pubRow = pubTable.NewRow();
					// LookupData reads the existing publication from the database. Only a row that
					// is found can be updated; a key that is not found marks the sheet row as
					// faulty.
					if (DataTableRules.LookupData(DbSettings, pubTable, r.ValPublID, pubRow)) {
						
						// Hämta aktuell rad i publiceringstabellen.
						pubRow = (PublicationTableRow)pubTable.Rows.Find(r.ValPublID);
						
						// Uppdatera raden.
						CopyRowValues(r, pubRow);

						// Uppdatera etikett-tabellen.
						foreach (String s2 in Field.ToString(r.ValTags).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries)) {
							// On update, the tags in the sheet are added as new tag rows. Existing
							// tags of the publication are not removed here.
							PublicationTagTableRow tagRow = pubTagTable.NewRow();
							tagRow.ValPublID = pubRow.ValPublID;
							tagRow.ValTagText = s2;
							pubTagTable.AddRow(tagRow);
						}
						
					// Ange rad i Excel-arket som innehållande fel.
					} else r.ValExItemStatus = MarkRowError(r, data.ExPublicationTable.ColPublID, Field.ToString(r.ValExSourceRow), Resources.Ex_PUBLINV, errors);
				
				// Ange rad i Excel-arket som innehållande fel.
				} else r.ValExItemStatus = MarkRowError(r, data.ExPublicationTable.ColExUpdKind, Field.ToString(r.ValExSourceRow), Resources.Ex_KINDERR, errors);
			}
			
			// Ingen mening med att importera om det fanns fel i arket.
			if (data.ExPublicationTable.HasErrors) return false;
			
			// Kolla om det finns något att importera.
			if (pubTable.Count > 0) {
				
				// Skapa kopia av nycklar innan importen görs.
				state.PublicationIds = IdMappings.BuildColumnDictionary(pubTable, pubTable.ColPublID);
				
				// Stays false if StoreData throws, so the catch block is the only path out in that
				// case.
				bool stored = false;
				try {
					
					// Lagra datan i databasen.
					stored = objRules.StoreData(pubTable.DataSet, pubTable);
					
					// Kopiera tillbaka ersatta nycklar och slå ihop med tidigare.
					IdMappings.FillColumnValues(state.PublicationIds, pubTable, pubTable.ColPublID);
					
					// Uppdatera status för raderna i Excel-arket.
					foreach (ExPublicationTableRow r in data.ExPublicationTable) {
						// The same filter as in the first pass, so only rows that were prepared
						// for storing get a new status.
						if (!ShouldProcessRow(r.ValExItemStatus, r.ValExUpdKind, importItem)) continue;
						if (importItem)
							if (!r.ValExItemID.Equals(itemRow.ValExItemID)) continue;
						// The map is looked up by the sheet's publication key, which is the key
						// the snapshot was built from.
						r.ValExItemStatus = ResolveItemStatus(stored, state.PublicationIds[r.ValPublID], pubTable, Field.ToString(r.ValExSourceRow), errors);
					}
					
					// Fyll datatabellen med befintlig data.
					PublicationTable lookupTable = ((CodeDataSet)(LookupDataSet.GetDataSet(typeof(CodeDataSet).Name))).PublicationTable;
					// The cached publication table is cleared and read again, so later lookups in
					// this job also see the publications just stored.
					lookupTable.Clear();
					FillDataDirect(DbSettings, lookupTable.DataSet, lookupTable, null);
				} catch {
					
					// Markera transaktionsobjektet som felaktigt.
					if (importItem) {
						// The sheet row is found again by its ExItemID, converted to int. Only
						// that row is marked, and only in single-row mode.
						ExPublicationTableRow failedRow = data.ExPublicationTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
						if (failedRow != null) failedRow.ValExItemStatus = ExItemStatusType.Error;
					}
					// The exception is thrown again with its original stack; the error status
					// above is the only cleanup.
					throw;
				}
				// Sheet statuses have already been set from the stored flag before this returns
				// false.
				if (!stored) return false;
			}
			// Also returns true when there was nothing to store.
			return true;
		}

		/// <summary>
		/// Importerar taxonpubliceringar från Excel-dokument.
		/// </summary>
		/// <param name="data">Importdataset.</param>
		/// <param name="itemRow">Postposttransaktion.</param>
		/// <param name="state">Status för nyckelersättning.</param>
		/// <param name="errors">LogEntry-argument.</param>
		/// <returns>True om importen lyckades.</returns>
		/// <remarks>
		/// Importerar taxonpubliceringar från tabellen ExTaxonPublTable i
		/// Excel-dokumentet. All data i tabellen importeras, men om ett
		/// postposttransaktionsobjekt (o) är angivet importeras endast data
		/// för objektet som hör till postposttransaktionen. Publiceringsnycklar
		/// ersätts med nycklarna från en tidigare import.
		/// </remarks>
		internal bool ApplyTaxonPublUpdates(
			ExJobDataSet data,
			ExTaxonPublTableRow itemRow,
			IdMappings state,
			NameValueCollection errors)
		{
			// Skapa en objektregisterare.
			TaxonDataSetRules objRules = new TaxonDataSetRules(DbSettings, LookupDataSet);
			
			// The taxon table only holds taxon rows read for checking; new rows go into the
			// publication table of the same dataset.
			TaxonDataSet importDataSet = new TaxonDataSet();
			TaxonTable taxonTable = importDataSet.TaxonTable;
			TaxonPublTable taxonPublTable = importDataSet.TaxonPublTable;
			
			bool importItem = (itemRow != null);
			
			// Ta fram data från Excelarket och förbered för import.
			foreach (ExTaxonPublTableRow r in data.ExTaxonPublTable) {
				
				// Ignorera rader som har felstatus eller inte behövs.
				if (!ShouldProcessRow(r.ValExItemStatus, r.ValExUpdKind, importItem)) continue;
				
				// Ignorera rader som inte hör till transaktionsobjektet.
				if (importItem)
					if (!r.ValExItemID.Equals(itemRow.ValExItemID)) continue;

				// Taxon rows are cached in taxonTable, so a taxon named by several sheet rows is
				// read from the database only once.
				TaxonTableRow newRow;
				
				// Leta upp raden i taxontabellen.
				newRow = (TaxonTableRow)taxonTable.Rows.Find(r.ValTaxonID);
				
				// Om raden inte hittas se till att den importeras.
				if (newRow == null) {
					newRow = taxonTable.NewRow();
					Object key = r.ValTaxonID;

					// Läs rad från databasen.
					if (!DataTableRules.LookupData(DbSettings, taxonTable, key, newRow)) {
						r.ValExItemStatus = MarkRowError(r, data.ExTaxonPublTable.ColTaxonID, Field.ToString(r.ValExSourceRow), Resources.Ex_OBJINV, errors);
					}
				}

				// Ladda importdatasetet med data beroende på typ av import.
				if (r.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
					
					// Uppställ ny rad i publiceringstabellen.
					TaxonPublTableRow pubRow = taxonPublTable.NewRow();
					CopyRowValues(r, pubRow);
					
					// Lägg till raden i tabellen.
					taxonPublTable.AddRow(pubRow);
				
				// Uppdatering av importerad rad.
				} else if (r.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
					
					// Leta upp raden i publiceringstabellen.
					TaxonPublTableRow pubRow = taxonPublTable.NewRow();
					// An update needs an existing taxon publication. If the key is not found, the
					// row is marked with the invalid-publication message.
					if (DataTableRules.LookupData(DbSettings, taxonPublTable, r.ValTaxonPublID, pubRow)) {
						
						// Hämta aktuell rad i publiceringstabellen.
						pubRow = (TaxonPublTableRow)taxonPublTable.Rows.Find(r.ValTaxonPublID);
						
						// Uppdatera raden.
						CopyRowValues(r,pubRow);
						
					// Ange rad i Excel-arket som innehållande fel.
					} else r.ValExItemStatus = MarkRowError(r, data.ExTaxonPublTable.ColTaxonPublID, Field.ToString(r.ValExSourceRow), Resources.Ex_PUBLINV, errors);
				
				// Ange rad i Excel-arket som innehållande fel.
				} else r.ValExItemStatus = MarkRowError(r, data.ExTaxonPublTable.ColExUpdKind, Field.ToString(r.ValExSourceRow), Resources.Ex_KINDERR, errors);
			}
			
			// Ingen mening med att importera om det fanns fel i arket.
			if (data.ExTaxonPublTable.HasErrors) return false;
			
			// Byt ut publiceringsnyckel om den finns i listan.
			if (state.PublicationIds != null) {
				// Publication keys from a publication import run earlier in this job are swapped
				// for their stored values. If publications were not imported first,
				// PublicationIds is null and the sheet keys are kept.
				foreach (TaxonPublTableRow r in taxonPublTable) {
					// Deleted rows are skipped because reading their current values throws in
					// ADO.NET. Detached rows are skipped because they are not part of the table.
					if (r.RowState != DataRowState.Deleted) {
						if (r.RowState != DataRowState.Detached) {
							// Keys not in the map are left as they are, so they can refer to
							// publications that already exist in the database.
							if (state.PublicationIds.Contains(r.ValPublID))
								r.ValPublID = state.PublicationIds[r.ValPublID];
						}
					}
				}
			}

			// Kolla om det finns något att importera.
			if (taxonPublTable.Count > 0) {
				
				// Skapa kopia av nycklar innan importen görs.
				state.TaxonPublIds = IdMappings.BuildColumnDictionary(taxonPublTable, taxonPublTable.ColTaxonPublID);
				
				bool stored = false;
				try {
					
					// Lagra datan i databasen.
					stored = objRules.StoreData(importDataSet);
					
					// Kopiera tillbaka ersatta nycklar och slå ihop med tidigare.
					IdMappings.FillColumnValues(state.TaxonPublIds, taxonPublTable, taxonPublTable.ColTaxonPublID);
					
					// Uppdatera status för raderna i Excel-arket.
					foreach (ExTaxonPublTableRow r in data.ExTaxonPublTable) {
						if (!ShouldProcessRow(r.ValExItemStatus, r.ValExUpdKind, importItem)) continue;
						if (importItem)
							if (!r.ValExItemID.Equals(itemRow.ValExItemID)) continue;
						// The indexer gets the stored key for this row's sheet key, and
						// ResolveItemStatus finds the row in the table with it.
						r.ValExItemStatus = ResolveItemStatus(stored, state.TaxonPublIds[r.ValTaxonPublID], taxonPublTable, Field.ToString(r.ValExSourceRow), errors);
					}
				} catch {
					
					// Markera transaktionsobjektet som felaktigt.
					if (importItem) {
						ExTaxonPublTableRow failedRow = data.ExTaxonPublTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
						if (failedRow != null) failedRow.ValExItemStatus = ExItemStatusType.Error;
					}
					throw;
				}
				if (!stored) return false;
			}
			return true;
		}
		
		
		/// <summary>
		/// Importerar samlingsobjektpubliceringar från Excel-dokument.
		/// </summary>
		/// <param name="data">Importdataset.</param>
		/// <param name="itemRow">Postposttransaktion.</param>
		/// <param name="state">Status för nyckelersättning.</param>
		/// <param name="errors">LogEntry-argument.</param>
		/// <returns>True om importen lyckades.</returns>
		/// <remarks>
		/// Importerar samlingsobjektpubliceringar från tabellen ExCollObjectPublTable i
		/// Excel-dokumentet. All data i tabellen importeras, men om ett
		/// postposttransaktionsobjekt (o) är angivet importeras endast data
		/// för objektet som hör till postposttransaktionen. Publiceringsnycklar
		/// ersätts med nycklarna från en tidigare import.
		/// </remarks>
		internal bool ApplyCollObjectPublUpdates(
			ExJobDataSet data,
			ExCollObjectPublTableRow itemRow,
			IdMappings state,
			NameValueCollection errors)
		{
			
			// Skapa en objektregisterare.
			CollectionDataSetRules objRules = new CollectionDataSetRules(DbSettings, LookupDataSet);
			
			// The object table is filled only through lookups, to check that each referenced
			// object exists.
			CollectionDataSet importDataSet = new CollectionDataSet();
			CollObjectTable collObjectTable = importDataSet.CollObjectTable;
			CollObjectPublTable collObjectPublTable = importDataSet.CollObjectPublTable;
			
			bool importItem = (itemRow != null);
			
			// Ta fram data från Excelarket och förbered för import.
			foreach (ExCollObjectPublTableRow r in data.ExCollObjectPublTable) {
				
				// Ignorera rader som har felstatus eller inte behövs.
				if (!ShouldProcessRow(r.ValExItemStatus, r.ValExUpdKind, importItem)) continue;
				
				// Ignorera rader som inte hör till transaktionsobjektet.
				if (importItem)
					if (!r.ValExItemID.Equals(itemRow.ValExItemID)) continue;

				CollObjectTableRow newRow;
				
				// Leta upp raden i samlingsobjektstabellen.
				newRow = (CollObjectTableRow)collObjectTable.Rows.Find(r.ValObjectID);
				
				// Om raden inte hittas se till att den importeras.
				if (newRow == null) {
					newRow = collObjectTable.NewRow();
					Object key = r.ValObjectID;
					
					// Läs rad från databasen.
					if (!DataTableRules.LookupData(DbSettings, collObjectTable, key, newRow)) {
						r.ValExItemStatus = MarkRowError(r, data.ExCollObjectPublTable.ColObjectID, Field.ToString(r.ValExSourceRow), Resources.Ex_OBJINV, errors);
					}
				}

				// Ladda importdatasetet med data beroende på typ av import.
				if (r.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
					
					// Uppställ ny rad i publiceringstabellen.
					CollObjectPublTableRow pubRow = collObjectPublTable.NewRow();
					CopyRowValues(r, pubRow);
					
					// Lägg till raden i tabellen.
					collObjectPublTable.AddRow(pubRow);
				
				// Uppdatering av importerad rad.
				} else if (r.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
					
					// Leta upp raden i publiceringstabellen.
					CollObjectPublTableRow pubRow = collObjectPublTable.NewRow();
					// An update needs the existing object publication. If it is missing, the row
					// is marked with the invalid-publication message.
					if (DataTableRules.LookupData(DbSettings, collObjectPublTable, r.ValCollObjectPublID, pubRow)) {
						
						// Hämta aktuell rad i publiceringstabellen.
						pubRow = (CollObjectPublTableRow)collObjectPublTable.Rows.Find(r.ValCollObjectPublID);
						
						// Uppdatera raden.
						CopyRowValues(r,pubRow);
						
					// Ange rad i Excel-arket som innehållande fel.
					} else r.ValExItemStatus = MarkRowError(r, data.ExCollObjectPublTable.ColCollObjectPublID, Field.ToString(r.ValExSourceRow), Resources.Ex_PUBLINV, errors);
				
				// Ange rad i Excel-arket som innehållande fel.
				} else r.ValExItemStatus = MarkRowError(r, data.ExCollObjectPublTable.ColExUpdKind, Field.ToString(r.ValExSourceRow), Resources.Ex_KINDERR, errors);
			}
			
			// Ingen mening med att importera om det fanns fel i arket.
			if (data.ExCollObjectPublTable.HasErrors) return false;
			
			// Byt ut publiceringsnyckel om den finns i listan.
			if (state.PublicationIds != null) {
				// As for taxon publications, the map from an earlier publication import in this
				// job is used when it exists.
				foreach (CollObjectPublTableRow r in collObjectPublTable) {
					if (r.RowState != DataRowState.Deleted) {
						if (r.RowState != DataRowState.Detached) {
							if (state.PublicationIds.Contains(r.ValPublID))
								r.ValPublID = state.PublicationIds[r.ValPublID];
						}
					}
				}
			}

			// Kolla om det finns något att importera.
			if (collObjectPublTable.Count > 0) {
				
				// Skapa kopia av nycklar innan importen görs.
				state.CollObjectPublIds = IdMappings.BuildColumnDictionary(collObjectPublTable, collObjectPublTable.ColCollObjectPublID);
				
				bool stored = false;
				try {
					
					// Lagra datan i databasen.
					stored = objRules.StoreData(importDataSet);
					
					// Kopiera tillbaka ersatta nycklar och slå ihop med tidigare.
					IdMappings.FillColumnValues(state.CollObjectPublIds, collObjectPublTable, collObjectPublTable.ColCollObjectPublID);
					
					// Uppdatera status för raderna i Excel-arket.
					foreach (ExCollObjectPublTableRow r in data.ExCollObjectPublTable) {
						if (!ShouldProcessRow(r.ValExItemStatus, r.ValExUpdKind, importItem)) continue;
						if (importItem)
							if (!r.ValExItemID.Equals(itemRow.ValExItemID)) continue;
						r.ValExItemStatus = ResolveItemStatus(stored, state.CollObjectPublIds[r.ValCollObjectPublID], collObjectPublTable, Field.ToString(r.ValExSourceRow), errors);
					}
				} catch {
					
					// Markera transaktionsobjektet som felaktigt.
					if (importItem) {
						ExCollObjectPublTableRow failedRow = data.ExCollObjectPublTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
						if (failedRow != null) failedRow.ValExItemStatus = ExItemStatusType.Error;
					}
					throw;
				}
				if (!stored) return false;
			}
			return true;
		}
		
		
		/// <summary>
		/// Importerar taxondokument från Excel-dokument.
		/// </summary>
		/// <param name="data">Importdataset.</param>
		/// <param name="itemRow">Postposttransaktion.</param>
		/// <param name="state">Status för nyckelersättning.</param>
		/// <param name="errors">LogEntry-argument.</param>
		/// <returns>True om importen lyckades.</returns>
		/// <remarks>
		/// Importerar taxondokument från tabellen ExTaxonDocTable i
		/// Excel-dokumentet. All data i tabellen importeras, men om ett
		/// postposttransaktionsobjekt (o) är angivet importeras endast data
		/// för objektet som hör till postposttransaktionen. Taxonnycklar
		/// ersätts med nycklarna från en tidigare import.
		/// </remarks>
		internal bool ApplyTaxonDocUpdates(
			ExJobDataSet data,
			ExTaxonDocTableRow itemRow,
			IdMappings state,
			NameValueCollection errors)
		{
			// Skapa en objektregisterare.
			TaxonDataSetRules objRules = new TaxonDataSetRules(DbSettings, LookupDataSet);
			
			// Taxon documents are stored through the taxon dataset, next to the taxon rows read
			// for checking.
			TaxonDataSet importDataSet = new TaxonDataSet();
			TaxonTable taxonTable = importDataSet.TaxonTable;
			TaxonDocTable taxonDocTable = importDataSet.TaxonDocTable;
			
			bool importItem = (itemRow != null);
			
			// Ta fram data från Excelarket och förbered för import.
			foreach (ExTaxonDocTableRow r in data.ExTaxonDocTable) {
				
				// Ignorera rader som har felstatus eller inte behövs.
				if (!ShouldProcessRow(r.ValExItemStatus, r.ValExUpdKind, importItem)) continue;
				
				// Ignorera rader som inte hör till transaktionsobjektet.
				if (importItem)
					if (!r.ValExItemID.Equals(itemRow.ValExItemID)) continue;

				TaxonTableRow newRow;
				
				// Leta upp raden i taxontabellen.
				newRow = (TaxonTableRow)taxonTable.Rows.Find(r.ValTaxonID);
				
				// Om raden inte hittas se till att den importeras.
				if (newRow == null) {
					newRow = taxonTable.NewRow();
					Object key = r.ValTaxonID;

					// Läs rad från databasen.
					if (!DataTableRules.LookupData(DbSettings, taxonTable, key, newRow)) {
						r.ValExItemStatus = MarkRowError(r, data.ExTaxonDocTable.ColTaxonID, Field.ToString(r.ValExSourceRow), Resources.Ex_OBJINV, errors);
					}
				}

				// Ladda importdatasetet med data beroende på typ av import.
				if (r.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
					
					// Uppställ ny rad i dokumenttabellen.
					TaxonDocTableRow pubRow = taxonDocTable.NewRow();
					CopyRowValues(r, pubRow);

					// Lägg till raden i tabellen.
					taxonDocTable.AddRow(pubRow);
				
				// Uppdatering av importerad rad.
				} else if (r.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
					
					// Leta upp raden i dokumenttabellen.
					TaxonDocTableRow pubRow = taxonDocTable.NewRow();
					// An update needs an existing document row. If the key is not found, the row
					// is marked with the invalid-publication message.
					if (DataTableRules.LookupData(DbSettings, taxonDocTable, r.ValTaxonDocID, pubRow)) {
						
						// Hämta aktuell rad i dokumenttabellen.
						pubRow = (TaxonDocTableRow)taxonDocTable.Rows.Find(r.ValTaxonDocID);
						
						// Uppdatera raden.
						CopyRowValues(r,pubRow);
						
					// Ange rad i Excel-arket som innehållande fel.
					} else r.ValExItemStatus = MarkRowError(r, data.ExTaxonDocTable.ColTaxonDocID, Field.ToString(r.ValExSourceRow), Resources.Ex_PUBLINV, errors);
				
				// Ange rad i Excel-arket som innehållande fel.
				} else r.ValExItemStatus = MarkRowError(r, data.ExTaxonDocTable.ColExUpdKind, Field.ToString(r.ValExSourceRow), Resources.Ex_KINDERR, errors);
			}
			
			// Ingen mening med att importera om det fanns fel i arket.
			if (data.ExTaxonDocTable.HasErrors) return false;
			
			// Byt ut taxonnyckel på alla dokument.
			if (state.TaxonIds != null) {
				// Taxon keys are replaced with the map from an earlier taxon import in this job,
				// if there was one.
				foreach (TaxonDocTableRow r in taxonDocTable) {
					if (r.RowState != DataRowState.Deleted) {
						if (r.RowState != DataRowState.Detached) {
							if (state.TaxonIds.Contains(r.ValTaxonID))
								r.ValTaxonID = state.TaxonIds[r.ValTaxonID];
						}
					}
				}
			}

			// Kolla om det finns något att importera.
			if (taxonDocTable.Count > 0) {
				
				// Skapa kopia av nycklar innan importen görs.
				state.TaxonDocIds = IdMappings.BuildColumnDictionary(taxonDocTable, taxonDocTable.ColTaxonDocID);
				
				bool stored = false;
				try {
					
					// Lagra datan i databasen.
					stored = objRules.StoreData(importDataSet);
					
					// Kopiera tillbaka ersatta nycklar och slå ihop med tidigare.
					IdMappings.FillColumnValues(state.TaxonDocIds, taxonDocTable, taxonDocTable.ColTaxonDocID);
					
					// Uppdatera status för raderna i Excel-arket.
					foreach (ExTaxonDocTableRow r in data.ExTaxonDocTable) {
						if (!ShouldProcessRow(r.ValExItemStatus, r.ValExUpdKind, importItem)) continue;
						if (importItem)
							if (!r.ValExItemID.Equals(itemRow.ValExItemID)) continue;
						r.ValExItemStatus = ResolveItemStatus(stored, state.TaxonDocIds[r.ValTaxonDocID], taxonDocTable, Field.ToString(r.ValExSourceRow), errors);
					}
				} catch {
					
					// Markera transaktionsobjektet som felaktigt.
					if (importItem) {
						ExTaxonDocTableRow failedRow = data.ExTaxonDocTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
						if (failedRow != null) failedRow.ValExItemStatus = ExItemStatusType.Error;
					}
					throw;
				}
				if (!stored) return false;
			}
			return true;
		}
		
		
		/// <summary>
		/// Importerar samlingsobjektdokument från Excel-dokument.
		/// </summary>
		/// <param name="data">Importdataset.</param>
		/// <param name="itemRow">Postposttransaktion.</param>
		/// <param name="state">Status för nyckelersättning.</param>
		/// <param name="errors">LogEntry-argument.</param>
		/// <returns>True om importen lyckades.</returns>
		/// <remarks>
		/// Importerar samlingsobjektdokument från tabellen ExCollObjectDocTable i
		/// Excel-dokumentet. All data i tabellen importeras, men om ett
		/// postposttransaktionsobjekt (o) är angivet importeras endast data
		/// för objektet som hör till postposttransaktionen. Samlingsobjektnycklar
		/// ersätts med nycklarna från en tidigare import.
		/// </remarks>
		internal bool ApplyCollObjectDocUpdates(
			ExJobDataSet data,
			ExCollObjectDocTableRow itemRow,
			IdMappings state,
			NameValueCollection errors)
		{
			// Skapa en objektregisterare.
			CollectionDataSetRules objRules = new CollectionDataSetRules(DbSettings, LookupDataSet);
			
			CollectionDataSet importDataSet = new CollectionDataSet();
			CollObjectTable collObjectTable = importDataSet.CollObjectTable;
			CollObjectDocTable collObjectDocTable = importDataSet.CollObjectDocTable;
			
			bool importItem = (itemRow != null);
			
			// Ta fram data från Excelarket och förbered för import.
			foreach (ExCollObjectDocTableRow r in data.ExCollObjectDocTable) {
				
				// Ignorera rader som har felstatus eller inte behövs.
				if (!ShouldProcessRow(r.ValExItemStatus, r.ValExUpdKind, importItem)) continue;
				
				// Ignorera rader som inte hör till transaktionsobjektet.
				if (importItem)
					if (!r.ValExItemID.Equals(itemRow.ValExItemID)) continue;

				// The object is looked up by the sheet key as it stands; the key is mapped only
				// after all rows are checked.
				CollObjectTableRow newRow;
				
				// Leta upp raden i samlingsobjektstabellen.
				newRow = (CollObjectTableRow)collObjectTable.Rows.Find(r.ValObjectID);
				
				// Om raden inte hittas se till att den importeras.
				if (newRow == null) {
					newRow = collObjectTable.NewRow();
					Object key = r.ValObjectID;
				
					// Läs raden i samlingsobjektstabellen.
					if (!DataTableRules.LookupData(DbSettings, collObjectTable, key, newRow)) {
						r.ValExItemStatus = MarkRowError(r, data.ExCollObjectDocTable.ColObjectID, Field.ToString(r.ValExSourceRow), Resources.Ex_OBJINV, errors);
					}
				}

				// Ladda importdatasetet med data beroende på typ av import.
				if (r.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
					
					// Uppställ ny rad i dokumenttabellen.
					CollObjectDocTableRow pubRow = collObjectDocTable.NewRow();
					CopyRowValues(r, pubRow);
					
					// Lägg till raden i tabellen.
					collObjectDocTable.AddRow(pubRow);
				
				// Uppdatering av importerad rad.
				} else if (r.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
					
					// Leta upp raden i dokumenttabellen.
					CollObjectDocTableRow pubRow = collObjectDocTable.NewRow();
					if (DataTableRules.LookupData(DbSettings, collObjectDocTable, r.ValCollObjectDocID, pubRow)) {
						
						// Hämta aktuell rad i dokumenttabellen.
						pubRow = (CollObjectDocTableRow)collObjectDocTable.Rows.Find(r.ValCollObjectDocID);
						
						// Uppdatera raden.
						CopyRowValues(r,pubRow);
						
					// Ange rad i Excel-arket som innehållande fel.
					} else r.ValExItemStatus = MarkRowError(r, data.ExCollObjectDocTable.ColCollObjectDocID, Field.ToString(r.ValExSourceRow), Resources.Ex_PUBLINV, errors);
				
				// Ange rad i Excel-arket som innehållande fel.
				} else r.ValExItemStatus = MarkRowError(r, data.ExCollObjectDocTable.ColExUpdKind, Field.ToString(r.ValExSourceRow), Resources.Ex_KINDERR, errors);
			}
			
			// Ingen mening med att importera om det fanns fel i arket.
			if (data.ExCollObjectDocTable.HasErrors) return false;
			
			// Byt ut samlingsobjektnyckel om den finns i listan.
			if (state.CollObjectIds != null) {
				// Object keys are replaced with CollObjectIds from an earlier object import, if
				// present.
				foreach (CollObjectDocTableRow r in collObjectDocTable) {
					if (r.RowState != DataRowState.Deleted) {
						if (r.RowState != DataRowState.Detached) {
							if (state.CollObjectIds.Contains(r.ValObjectID))
								r.ValObjectID = state.CollObjectIds[r.ValObjectID];
						}
					}
				}
			}

			// Kolla om det finns något att importera.
			if (collObjectDocTable.Count > 0) {
				
				// Skapa kopia av nycklar innan importen görs.
				state.CollObjectDocIds = IdMappings.BuildColumnDictionary(collObjectDocTable, collObjectDocTable.ColCollObjectDocID);
				
				bool stored = false;
				try {
					
					// Lagra datan i databasen.
					stored = objRules.StoreData(importDataSet);
					
					// Kopiera tillbaka ersatta nycklar och slå ihop med tidigare.
					IdMappings.FillColumnValues(state.CollObjectDocIds, collObjectDocTable, collObjectDocTable.ColCollObjectDocID);
					
					// Uppdatera status för raderna i Excel-arket.
					foreach (ExCollObjectDocTableRow r in data.ExCollObjectDocTable) {
						if (!ShouldProcessRow(r.ValExItemStatus, r.ValExUpdKind, importItem)) continue;
						if (importItem)
							if (!r.ValExItemID.Equals(itemRow.ValExItemID)) continue;
						r.ValExItemStatus = ResolveItemStatus(stored, state.CollObjectDocIds[r.ValCollObjectDocID], collObjectDocTable, Field.ToString(r.ValExSourceRow), errors);
					}
				} catch {
					
					// Markera transaktionsobjektet som felaktigt.
					if (importItem) {
						ExCollObjectDocTableRow failedRow = data.ExCollObjectDocTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
						if (failedRow != null) failedRow.ValExItemStatus = ExItemStatusType.Error;
					}
					throw;
				}
				if (!stored) return false;
			}
			return true;
		}
		
		
		/// <summary>
		/// Importerar samlingsobjektlänkar från Excel-dokument.
		/// </summary>
		/// <param name="data">Importdataset.</param>
		/// <param name="itemRow">Postposttransaktion.</param>
		/// <param name="state">Status för nyckelersättning.</param>
		/// <param name="errors">LogEntry-argument.</param>
		/// <returns>True om importen lyckades.</returns>
		/// <remarks>
		/// Importerar samlingsobjektlänkar från tabellen ExCollObjectWebLinkTable i
		/// Excel-dokumentet. All data i tabellen importeras, men om ett
		/// postposttransaktionsobjekt (o) är angivet importeras endast data
		/// för objektet som hör till postposttransaktionen. Samlingsobjekt- och
		/// länkobjektnycklar ersätts med nycklarna från en tidigare import.
		/// </remarks>
		internal bool ApplyCollObjectWebLinkUpdates(
			ExJobDataSet data,
			ExCollObjectWebLinkTableRow itemRow,
			IdMappings state,
			NameValueCollection errors)
		{
			// Skapa en objektregisterare.
			CollectionDataSetRules objRules = new CollectionDataSetRules(DbSettings, LookupDataSet);
			
			CollectionDataSet importDataSet = new CollectionDataSet();
			CollObjectTable collObjectTable = importDataSet.CollObjectTable;
			CollObjectWebLinkTable collObjectLinkTable = importDataSet.CollObjectWebLinkTable;
			
			bool importItem = (itemRow != null);
			
			// Ta fram data från Excelarket och förbered för import.
			foreach (ExCollObjectWebLinkTableRow r in data.ExCollObjectWebLinkTable) {
				
				// Ignorera rader som har felstatus eller inte behövs.
				if (!ShouldProcessRow(r.ValExItemStatus, r.ValExUpdKind, importItem)) continue;
				
				// Ignorera rader som inte hör till transaktionsobjektet.
				if (importItem)
					if (!r.ValExItemID.Equals(itemRow.ValExItemID)) continue;

				// Unlike the other object checks, this one maps the key first, because the object
				// may have been created earlier in this job under a new key.
				CollObjectTableRow newRow;
				
				// Leta upp raden i objektet-tabellen.
				newRow = (CollObjectTableRow)collObjectTable.Rows.Find(r.ValObjectID);
				
				// Om raden inte hittas se till att den importeras.
				if (newRow == null) {
					newRow = collObjectTable.NewRow();
					Object key = r.ValObjectID;
				
					// Om nyckeln ska ersättas.
					if (state.CollObjectIds != null)
						if (state.CollObjectIds.Contains(key))
							key = state.CollObjectIds[key];
					
					// Läs raden i samlingsobjektstabellen.
					if (!DataTableRules.LookupData(DbSettings, collObjectTable, key, newRow)) {
						r.ValExItemStatus = MarkRowError(r, data.ExCollObjectWebLinkTable.ColObjectID, Field.ToString(r.ValExSourceRow), Resources.Ex_OBJINV, errors);
					}
				}

				// Ladda importdatasetet med data beroende på typ av import.
				if (r.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
					
					// Uppställ ny rad i länktabellen.
					CollObjectWebLinkTableRow pubRow = collObjectLinkTable.NewRow();
					CopyRowValues(r, pubRow);
					
					// Lägg till raden i tabellen.
					collObjectLinkTable.AddRow(pubRow);
				
				// Uppdatering av importerad rad.
				} else if (r.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
					
					// Leta upp raden i länktabellen.
					CollObjectWebLinkTableRow pubRow = collObjectLinkTable.NewRow();
					// An update needs an existing link row. If it is missing, the row is marked
					// with the invalid-object message.
					if (DataTableRules.LookupData(DbSettings, collObjectLinkTable, r.ValCollObjectLinkID, pubRow)) {
						
						// Hämta aktuell rad i länktabellen.
						pubRow = (CollObjectWebLinkTableRow)collObjectLinkTable.Rows.Find(r.ValCollObjectLinkID);
						
						// Uppdatera raden.
						CopyRowValues(r,pubRow);
						
					// Ange rad i Excel-arket som innehållande fel.
					} else r.ValExItemStatus = MarkRowError(r, data.ExCollObjectWebLinkTable.ColCollObjectLinkID, Field.ToString(r.ValExSourceRow), Resources.Ex_OBJINV, errors);
				
				// Ange rad i Excel-arket som innehållande fel.
				} else r.ValExItemStatus = MarkRowError(r, data.ExCollObjectWebLinkTable.ColExUpdKind, Field.ToString(r.ValExSourceRow), Resources.Ex_KINDERR, errors);
			}
			
			// Ingen mening med att importera om det fanns fel i arket.
			if (data.ExCollObjectWebLinkTable.HasErrors) return false;
			
			// Byt ut samlingsobjektnyckel om det finns i listan.
			if (state.CollObjectIds != null) {
				// Object keys are replaced before link item keys; the two loops change different
				// columns and do not affect each other.
				foreach (CollObjectWebLinkTableRow r in collObjectLinkTable) {
					if (r.RowState != DataRowState.Deleted) {
						if (r.RowState != DataRowState.Detached) {
							if (state.CollObjectIds.Contains(r.ValObjectID))
								r.ValObjectID = state.CollObjectIds[r.ValObjectID];
						}
					}
				}
			}
			
			// Byt ut länkobjektnyckel om det finns i listan.
			if (state.CollItemIds != null) {
				// ValItemID is mapped with CollItemIds, so link items created earlier in this
				// job get their stored keys.
				foreach (CollObjectWebLinkTableRow r in collObjectLinkTable) {
					if (r.RowState != DataRowState.Deleted) {
						if (r.RowState != DataRowState.Detached) {
							if (state.CollItemIds.Contains(r.ValItemID))
								r.ValItemID = state.CollItemIds[r.ValItemID];
						}
					}
				}
			}
			
			// Kolla om det finns något att importera.
			if (collObjectLinkTable.Count > 0) {
				
				// Skapa kopia av nycklar innan importen görs.
				state.CollObjectWebLinkIds = IdMappings.BuildColumnDictionary(collObjectLinkTable, collObjectLinkTable.ColCollObjectLinkID);
				
				bool stored = false;
				try {
					
					// Lagra datan i databasen.
					stored = objRules.StoreData(importDataSet, collObjectLinkTable);
					
					// Kopiera tillbaka ersatta nycklar och slå ihop med tidigare.
					IdMappings.FillColumnValues(state.CollObjectWebLinkIds, collObjectLinkTable, collObjectLinkTable.ColCollObjectLinkID);
					
					// Uppdatera status för raderna i Excel-arket.
					foreach (ExCollObjectWebLinkTableRow r in data.ExCollObjectWebLinkTable) {
						if (!ShouldProcessRow(r.ValExItemStatus, r.ValExUpdKind, importItem)) continue;
						if (importItem)
							if (!r.ValExItemID.Equals(itemRow.ValExItemID)) continue;
						r.ValExItemStatus = ResolveItemStatus(stored, state.CollObjectWebLinkIds[r.ValCollObjectLinkID], collObjectLinkTable, Field.ToString(r.ValExSourceRow), errors);
					}
				} catch {
					
					// Markera transaktionsobjektet som felaktigt.
					if (importItem) {
						ExCollObjectWebLinkTableRow failedRow = data.ExCollObjectWebLinkTable.FindByExItemID(Convert.ToInt32(itemRow.ValExItemID));
						if (failedRow != null) failedRow.ValExItemStatus = ExItemStatusType.Error;
					}
					throw;
				}
				if (!stored) return false;
			}
			return true;
		}
	}
}
