using System;
using System.Collections.Specialized;
using System.Data;
using Caltevan.Data;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {

    public partial class ExJobDataSetRules : DataSetRules {
		
		internal bool StoreCollObjectExtRelations(ExJobDataSet dsDataOriginal, ExCollObjectExtRelationTableRow drOriginal, 
			IdMappings state, NameValueCollection errors) {

			CollObjectExtRelationTable rtD;

			// If an external id is in the status column, we are only doing a single row, if not we are
			// dealing with a whole batch of data.
			bool isSingleRow = drOriginal != null;
		    
			// Create the result DataTable and the corresponding rules instance.
			CollectionDataSetRules dsResultRulesInstance = new CollectionDataSetRules(DbSettings, LookupDataSet);
			CollectionDataSet dsResult = new CollectionDataSet();
			CollObjectTable rtObject = dsResult.CollObjectTable;
			rtD = dsResult.CollObjectExtRelationTable;

			// Start by checking that the object guids exists.
            foreach (ExCollObjectExtRelationTableRow drCurrent in dsDataOriginal.ExCollObjectExtRelationTable) {
                
                // If it's not a new or delete row, we don't do anything.
                if (!ShouldProcessRow(drCurrent.ValExItemStatus, drCurrent.ValExUpdKind, isSingleRow))
                    continue;

				// The strange construction below should didn't allow for null references...
				// If we are doing only a single row and current row is not the desired row, we don't
				// process the current row.
				if(isSingleRow && !(drCurrent.ValExItemID).Equals(drOriginal.ValExItemID))
					continue;

				// An object row already loaded by an earlier lookup in this run is found here, so
				// the same object is not looked up again for every relation row that refers to it.
				CollObjectTableRow rowObj = (CollObjectTableRow) rtObject.Rows.Find(drCurrent.ValObjectID);

				if (rowObj == null) {
				    rowObj = rtObject.NewRow();
					object val = drCurrent.ValObjectID;

					// If the object id has been forwarded in this run, use the new value.
					if (state.CollObjectIds != null && state.CollObjectIds.Contains(val))
						val = state.CollObjectIds[val];

					// Lookup the object id guid in the lookup data set.
					if(!DataTableRules.LookupData(base.DbSettings, rtObject, val, rowObj))
                        // If we got this far, the object guid is not in the database.
						drCurrent.ValExItemStatus = 
							MarkRowError(drCurrent, dsDataOriginal.ExCollObjectExtRelationTable.ColObjectID, 
                            Field.ToString(drCurrent.ValExSourceRow), Resources.Ex_OBJINV, errors); 
				}

                // We are either; inserting new extended relations or updating the relations

				if (drCurrent.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
				    
                    // Insert rows are built from scratch in the result table. No database row is
                    // read for them.
                    CollObjectExtRelationTableRow targetRow = rtD.NewRow();

					// We have to instantiate a new row explicitly to get correct content in all columns.
                    CopyRowValues(drCurrent, targetRow);

					rtD.AddRow(targetRow);
                
                }
				else if (drCurrent.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
				    
                    CollObjectExtRelationTableRow targetRow = rtD.NewRow();

					// Check the database to see if the object, extra column exits for this language
					if(DataTableRules.LookupData(base.DbSettings, rtD, drCurrent.ValCollObjectExtRelationID, targetRow)) {
						
						// Create the row, the row will be automatically appended to the table by the table's 
						// NewRow method. Identify row by by the strongly typed keys.
                        targetRow = (CollObjectExtRelationTableRow) rtD.Rows.Find(drCurrent.ValCollObjectExtRelationID);

                        CopyRowValues(drCurrent, targetRow);
                    
                    }
					else // Not found.
						drCurrent.ValExItemStatus = 
							MarkRowError(drCurrent, dsDataOriginal.ExCollObjectExtRelationTable.ColCollObjectExtRelationID, 
                            Field.ToString(drCurrent.ValExSourceRow), Resources.Ex_EXTRELINV, 
                            errors);
                }
                else {
                    // Any update kind other than Insert or Update is rejected as an error, not
                    // silently ignored.
                    drCurrent.ValExItemStatus = 
                        MarkRowError(drCurrent, dsDataOriginal.ExCollObjectExtRelationTable.ColExUpdKind, 
                                        Field.ToString(drCurrent.ValExSourceRow), Resources.Ex_KINDERR, 
                                        errors); 
                }
            }
		    
            // A single failed row stops the whole batch here, before anything is written. Rows
            // marked in the first pass therefore never reach the store.
            if(dsDataOriginal.ExCollObjectExtRelationTable.HasErrors)
				return false;
            

            // If we have fetched any object id's we need to update the source data table with this information
			if (state.CollObjectIds != null) {
                // Object ids are remapped only after validation has passed, so error messages
                // still show the ids as they were imported.
                foreach (CollObjectExtRelationTableRow drCurrent in rtD) {

                    // Reading a field of a deleted or detached row throws in ADO.NET, so such rows
                    // are skipped before ValObjectID is read.
                    if (drCurrent.RowState == DataRowState.Deleted || drCurrent.RowState == DataRowState.Detached)
                        continue;

                    if (state.CollObjectIds.Contains(drCurrent.ValObjectID))
                        drCurrent.ValObjectID = state.CollObjectIds[drCurrent.ValObjectID];
                }
            }
            
            // If we have fetched any item id guids we need to update our source data collection
		    if (state.CollItemIds != null) {
                
                // Item ids are remapped the same way as object ids, with their own mapping.
                foreach (CollObjectExtRelationTableRow drCurrent in rtD) {

                    if (drCurrent.RowState == DataRowState.Deleted || drCurrent.RowState == DataRowState.Detached)
                        continue;

					if (state.CollItemIds.Contains(drCurrent.ValItemID))
						drCurrent.ValItemID = state.CollItemIds[drCurrent.ValItemID];
                
                }

			}
            
            // If no row survived the filters, nothing is stored and true is returned.
            if (rtD.Count > 0) {
            
                // Execute an update to the database.

                // We first collect the guids of the incoming rows so we can pick them up after store data
                // returns and update the xml-data status information.

				state.CollObjectExtRelationIds = IdMappings.BuildColumnDictionary(rtD, rtD.ColCollObjectExtRelationID);

				bool blnOK=false;
				try {

					// Store the data for the object table.
					blnOK = dsResultRulesInstance.StoreData(dsResult);

					// On success, store the new row guids in the original collection, since these might be used later by
					// upper layers.
					IdMappings.FillColumnValues(state.CollObjectExtRelationIds, rtD, rtD.ColCollObjectExtRelationID);

					// Update the xml-data ex-row with status information for the store operation, iterating only
					// over the rows involved in this operation.
                    foreach (ExCollObjectExtRelationTableRow drCurrent in dsDataOriginal.ExCollObjectExtRelationTable) {
                        
                        if (!ShouldProcessRow(drCurrent.ValExItemStatus, drCurrent.ValExUpdKind, isSingleRow))
                            continue;

						// Only concerned with current row.
						if(isSingleRow && !(drCurrent.ValExItemID).Equals(drOriginal.ValExItemID))
							continue;

						// The indexer is reached only for rows that passed the same filters as the
						// first pass. Every such row was added to rtD, because any rejected row
						// returned early above, so the key is present.
						drCurrent.ValExItemStatus = 
							ResolveItemStatus(blnOK, state.CollObjectExtRelationIds[drCurrent.ValCollObjectExtRelationID], rtD, 
                            Field.ToString(drCurrent.ValExSourceRow), errors);
					}
				}
				catch  {

					// Update the ex-row with the error.
					if(isSingleRow) {

						// Only in single-row mode is the failing row marked as an error. In batch
						// mode the rows keep their previous status and the caller only sees the
						// rethrown exception.
						ExCollObjectExtRelationTableRow drx = dsDataOriginal.ExCollObjectExtRelationTable.FindByExItemID(Convert.ToInt32(drOriginal.ValExItemID));

						if(drx != null)
							drx.ValExItemStatus = ExItemStatusType.Error;
					}

					// Force adapter to throw.
					throw;
				}

				// If not ok, notify the caller of this error condition.
				if(!blnOK)
					return blnOK;
			}

            return true;
        }
        
		/// <summary>
		/// History rows can only be inserted. Any other update kind, including Update, is rejected
		/// with a kind error.
		/// </summary>
		internal bool StoreDetHistory(ExJobDataSet dsDataOriginal, ExDetHistoryTableRow drOriginal, IdMappings state, 
										NameValueCollection errors) {

			DetHistoryTable rtD;

			// If an external id is in the status column, we are only doing a single row, if not we are
			// dealing with a whole batch of data.
			bool isSingleRow = drOriginal != null;
		    
			// Create the result DataTable and the corresponding rules instance.
			CollectionDataSetRules dsResultRulesInstance = new CollectionDataSetRules(DbSettings, LookupDataSet);
			CollectionDataSet dsResult = new CollectionDataSet();
			CollObjectTable rtObject = dsResult.CollObjectTable;
			rtD = dsResult.DetHistoryTable;

			// Start by checking that the object guid exists.
            foreach (ExDetHistoryTableRow drCurrent in dsDataOriginal.ExDetHistoryTable) {
                
                // If it's not a new or delete row, we don't do anything.
                if (!ShouldProcessRow(drCurrent.ValExItemStatus, drCurrent.ValExUpdKind, isSingleRow))
                    continue;

				// The strange construction below should didn't allow for null references...
				// If we are doing only a single row and current row is not the desired row, we don't
				// process the current row.
				if(isSingleRow && !(drCurrent.ValExItemID).Equals(drOriginal.ValExItemID))
					continue;

				CollObjectTableRow rowObj = 
					(CollObjectTableRow) rtObject.Rows.Find(drCurrent.ValObjectID);

				// An object id missing from the database makes the history row an error, which
				// stops the whole batch at the HasErrors check.
				if (rowObj == null) {
                    
                    rowObj = rtObject.NewRow();
					object val = drCurrent.ValObjectID;

					// If the object id has been forwarded in this run, use the new value.
					if (state.CollObjectIds != null && state.CollObjectIds.Contains(val))
						val = state.CollObjectIds[val];

					// Lookup the object id guid in the database.
					if(!DataTableRules.LookupData(base.DbSettings, rtObject, val, rowObj))
                        // If we got this far, the object id is not in the database.
						drCurrent.ValExItemStatus = 
							MarkRowError(drCurrent, dsDataOriginal.ExDetHistoryTable.ColObjectID, 
                            Field.ToString(drCurrent.ValExSourceRow), Resources.Ex_OBJINV, errors); 
				}

                // We are either; inserting new history or updating history

				if (drCurrent.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
                    
                    DetHistoryTableRow targetRow = rtD.NewRow();

					// Each history row is copied into a fresh result row. Nothing is read from the
					// database for it.
					CopyRowValues(drCurrent, targetRow);

					rtD.AddRow(targetRow);
                
                }
                else {

                    drCurrent.ValExItemStatus =
                        MarkRowError(drCurrent, dsDataOriginal.ExDetHistoryTable.ColExUpdKind,
                                        Field.ToString(drCurrent.ValExSourceRow), Resources.Ex_KINDERR, 
                                        errors); 
                }
            }
		    
            // Any row error aborts the batch before anything is stored.
            if(dsDataOriginal.ExDetHistoryTable.HasErrors)
				return false;
            

            // If we have fetched any object id's we need to update the source data table with this information
			if (state.CollObjectIds != null) {
                foreach (DetHistoryTableRow drCurrent in rtD) {

                    // Deleted or detached rows throw when their values are read, so they are
                    // skipped.
                    if (drCurrent.RowState == DataRowState.Deleted || drCurrent.RowState == DataRowState.Detached)
                        continue;

                    if (state.CollObjectIds.Contains(drCurrent.ValObjectID))
                        drCurrent.ValObjectID = state.CollObjectIds[drCurrent.ValObjectID];
                }
            }
            
            if (rtD.Count > 0) {
            
                // Execute an update to the database.

                // We first collect the guids of the incoming rows so we can pick them up after store data
                // returns and update the xml-data status information.
				state.DetHistoryIds = IdMappings.BuildColumnDictionary(rtD, rtD.ColDetID);

				bool blnOK=false;
				try {

					// Store the data for the object table.
					blnOK = dsResultRulesInstance.StoreData(dsResult);

					// On success, store the new row guids in the original collection, since these might be used later by
					// upper layers.
					IdMappings.FillColumnValues(state.DetHistoryIds, rtD, rtD.ColDetID);

					// Update the xml-data ex-row with status information for the store operation, iterating only
					// over the rows involved in this operation.
                    foreach (ExDetHistoryTableRow drCurrent in dsDataOriginal.ExDetHistoryTable) {
                        
                        if (!ShouldProcessRow(drCurrent.ValExItemStatus, drCurrent.ValExUpdKind, isSingleRow))
                            continue;

						// Only concerned with current row.
						if(isSingleRow && !(drCurrent.ValExItemID).Equals(drOriginal.ValExItemID))
							continue;

						// Every ex-row that passes these filters was added to rtD in the first
						// pass, so its DetID is a key in the dictionary.
						drCurrent.ValExItemStatus = 
							ResolveItemStatus(blnOK, state.DetHistoryIds[drCurrent.ValDetID], rtD, 
                            Field.ToString(drCurrent.ValExSourceRow), errors);
					}
				}
				catch  {

					// Update the ex-row with the error.
					if(isSingleRow) {

						// Only the single requested row is marked as an error. In batch mode the
						// exception alone reports the failure.
						ExDetHistoryTableRow drx = dsDataOriginal.ExDetHistoryTable.FindByExItemID(Convert.ToInt32(drOriginal.ValExItemID));

						if(drx != null)
							drx.ValExItemStatus = ExItemStatusType.Error;
					}

					// Force adapter to throw.
					throw;
				}

				// If not ok, notify the caller of this error condition.
				if(!blnOK)
					return blnOK;
			}

            return true;
        }

		/// <summary>
		/// Contacts are inserted or updated together with their roles. Roles come from a
		/// pipe-separated list of contact type ids.
		/// </summary>
		internal bool StoreExtContacts(ExJobDataSet dsDataOriginal, ExExtContactTableRow drOriginal,
			IdMappings state, NameValueCollection errors) {
			ExtContactTable rtD;
			ExtContactRoleTable rtRole;
			// If an external id is in the status column, we are only doing a single row, if not we are
			// dealing with a whole batch of data.
			bool isSingleRow = drOriginal != null;

			ContactDataSetRules dsResultRulesInstance = new ContactDataSetRules(DbSettings, LookupDataSet);
			ContactDataSet dsResult = new ContactDataSet();
			rtD = dsResult.ExtContactTable;
			rtRole = dsResult.ExtContactRoleTable;
			// Start by checking that the contact names exists
			foreach(ExExtContactTableRow drCurrent in dsDataOriginal.ExExtContactTable) {
				// If it's not a new or delete row, we don't do anything.
				if (!ShouldProcessRow(drCurrent.ValExItemStatus, drCurrent.ValExUpdKind, isSingleRow))
					continue;
				// If we are doing only a single row and current row is not the desired row, we don't
				// process the current row.
				if(isSingleRow && !(drCurrent.ValExItemID).Equals(drOriginal.ValExItemID))
					continue;

				if (drCurrent.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
					ExtContactTableRow targetRow = rtD.NewRow();
					// We have to instantiate a new row explicitly to get correct content in all columns.
					CopyRowValues(drCurrent, targetRow);
					rtD.AddRow(targetRow);
					// Empty entries are dropped, so "A||B|" gives two roles, A and B. An empty
					// list adds no role rows.
					string[] roles = Field.ToString(drCurrent.ValContactTypeIDs).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);

					foreach (string role in roles){
						ExtContactRoleTableRow rowRole = rtRole.NewRow();
						// The role takes the contact id from the copied result row, so both rows
						// carry the same key.
						rowRole.ValContactID = targetRow.ValContactID;
						rowRole.ValContTypeID = role;
						rtRole.AddRow(rowRole);
					}
				}
				else if (drCurrent.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
					ExtContactTableRow targetRow = rtD.NewRow();
					// Check the database to see if the object, extra column exits for this language
					if(DataTableRules.LookupData(base.DbSettings, rtD,drCurrent.ValContactID,targetRow)) {
						// Create the row, the row will be automatically appended to the table by the table's 
						// NewRow method. Identify row by by the strongly typed keys.
						targetRow = (ExtContactTableRow) rtD.Rows.Find(drCurrent.ValContactID);
						CopyRowValues(drCurrent, targetRow);

						string[] roles = Field.ToString(drCurrent.ValContactTypeIDs).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);

						// On update, roles are only ever added. Roles in the database that are
						// missing from the list stay in place.
						if (roles.Length != 0) {
							ExtContactRoleTable newRoleTable = new ExtContactRoleTable();
							foreach (string role in roles){
								// The scratch table is cleared for each role, so Count below
								// reflects only the role being checked.
								newRoleTable.Clear();
								ExtContactRoleTableRow rowRole = newRoleTable.NewRow();
								rowRole.ValContactID = targetRow.ValContactID;
								rowRole.ValContTypeID = role;
								SeekDataDirect(base.DbSettings, newRoleTable, rowRole, null);
								// A row is added only when this contact and role pair is not yet
								// in the database, so listing an existing role twice adds nothing.
								if (newRoleTable.Count == 0)
								{
									ExtContactRoleTableRow rowRole2 = rtRole.NewRow();
									rowRole2.ValContactID = targetRow.ValContactID;
									rowRole2.ValContTypeID = role;
									rtRole.AddRow(rowRole2);
								}
							}
						}
					}
					else // Not found.
						drCurrent.ValExItemStatus = 
							MarkRowError(drCurrent, dsDataOriginal.ExExtContactTable.ColContactID, 
							Field.ToString(drCurrent.ValExSourceRow), Resources.Ex_CONTACTINV, 
							errors);
				}
				else {
					drCurrent.ValExItemStatus = 
						MarkRowError(drCurrent, dsDataOriginal.ExExtContactTable.ColExUpdKind, 
						Field.ToString(drCurrent.ValExSourceRow), Resources.Ex_KINDERR, 
						errors); 
				}
			}

			// One invalid contact row stops the batch before anything is stored.
			if(dsDataOriginal.ExExtContactTable.HasErrors)
				return false;

			if (rtD.Count > 0) {
				// Execute an update to the database.

				// We first collect the guids of the incoming rows so we can pick them up after store data
				// returns and update the xml-data status information.

				state.ExtContactIds = IdMappings.BuildColumnDictionary(rtD, rtD.ColContactID);

				bool blnOK=false;
				try {

					// Store the data for the object table.
					blnOK = dsResultRulesInstance.StoreData(rtD.DataSet, rtD);

					// On success, store the new row guids in the original collection, since these might be used later by
					// upper layers.
					IdMappings.FillColumnValues(state.ExtContactIds, rtD, rtD.ColContactID);
					// Update the xml-data ex-row with status information for the store operation, iterating only
					// over the rows involved in this operation.
					foreach (ExExtContactTableRow drCurrent in dsDataOriginal.ExExtContactTable) {

						if (!ShouldProcessRow(drCurrent.ValExItemStatus, drCurrent.ValExUpdKind, isSingleRow))
							continue;

						// Only concerned with current row.
						if(isSingleRow && !(drCurrent.ValExItemID).Equals(drOriginal.ValExItemID))
							continue;

						drCurrent.ValExItemStatus = 
							ResolveItemStatus(blnOK, state.ExtContactIds[drCurrent.ValContactID], rtD, 
							Field.ToString(drCurrent.ValExSourceRow), errors);
					}

					// The cached lookup contacts are reloaded after every store, including one
					// that returned false, so later lookups in this run see the stored contacts.
					ExtContactTable tableLookups = ((CodeDataSet) LookupDataSet.GetDataSet(ResourceKeys.bnk(-259410995))).ExtContactTable;
					tableLookups.Clear();
					
					FillDataDirect(this.DbSettings, tableLookups.DataSet, tableLookups, null);
				}
				catch  {

					// Update the ex-row with the error.
					if(isSingleRow) {

						ExExtContactTableRow drx = dsDataOriginal.ExExtContactTable.FindByExItemID(Convert.ToInt32(drOriginal.ValExItemID));

						if(drx != null)
							drx.ValExItemStatus = ExItemStatusType.Error;
					}

					// Force adapter to throw.
					throw;
				}

				// If not ok, notify the caller of this error condition.
				if(!blnOK)
					return blnOK;
			}

			return true;
		}

		/// <summary>
		/// Individuals are stored with links and alternative names. Both come from pipe-separated
		/// lists whose entries use colon-separated fields.
		/// </summary>
		internal bool StoreIndividuals(ExJobDataSet dataSetOriginal, ExIndividualTableRow rowOriginal,
			IdMappings state, NameValueCollection errors) {
			IndividualTable tableResult;
			IndividualLinkTable tableIndividualLink;
			IndividualSynTable tableIndividualSynonym;
			// If an external id is in the status column, we are only doing a single row, if not we are
			// dealing with a whole batch of data.
			bool isSingleRow = rowOriginal != null;
			IndividualDataSetRules dataSetResultRulesInstance = new IndividualDataSetRules(DbSettings, LookupDataSet);

			IndividualDataSet dataSetResult = new IndividualDataSet();
			tableResult = dataSetResult.IndividualTable;
			tableIndividualLink = dataSetResult.IndividualLinkTable;
			tableIndividualSynonym = dataSetResult.IndividualSynTable;
			// Start by checking that the contact names exists
			foreach(ExIndividualTableRow rowCurrent in dataSetOriginal.ExIndividualTable) {
				// If it's not a new or delete row, we don't do anything.
				if (!ShouldProcessRow(rowCurrent.ValExItemStatus, rowCurrent.ValExUpdKind, isSingleRow))
					continue;
				// If we are doing only a single row and current row is not the desired row, we don't
				// process the current row.
				if(isSingleRow && !(rowCurrent.ValExItemID).Equals(rowOriginal.ValExItemID))
					continue;

				if (rowCurrent.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
					IndividualTableRow rowIndividual = tableResult.NewRow();
					// We have to instantiate a new row explicitly to get correct content in all columns.
					CopyRowValues(rowCurrent, rowIndividual);
					tableResult.AddRow(rowIndividual);
					string[] links = Field.ToString(rowCurrent.ValIndividualLinks).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);

					// Add links
					foreach (string link in links){
						// For an entry such as "work:page", the first field becomes the URL type
						// and the second the URL. Any further colons stay part of the URL.
						string[] linkFields = link.Split(new char[] {':'}, 2, StringSplitOptions.RemoveEmptyEntries);
						IndividualLinkTableRow rowLink = tableIndividualLink.NewRow();
						rowLink.ValIndID = rowCurrent.ValIndID;
						// An entry with a single field gets a type but no URL.
						if (linkFields.Length >= 1)
							rowLink.ValURLType = linkFields[0].Trim();
						if (linkFields.Length >= 2)
							rowLink.ValURL = linkFields[1].Trim();
						tableIndividualLink.AddRow(rowLink);
					}
					
					// Add synonyms
					string[] synonyms = Field.ToString(rowCurrent.ValIndividualSyn).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
					foreach (string synonym in synonyms){
						// For an entry such as "Name:Title", the first field is the full name and
						// the second the title.
						string[] synonymFields = synonym.Split(new char[] {':'}, StringSplitOptions.RemoveEmptyEntries);
						IndividualSynTableRow rowSynonym = tableIndividualSynonym.NewRow();
						rowSynonym.ValIndID = rowCurrent.ValIndID;
						if (synonymFields.Length >= 1)
							rowSynonym.ValFullName = synonymFields[0].Trim();
						if (synonymFields.Length >= 2)
							rowSynonym.ValTitle = synonymFields[1].Trim();
						tableIndividualSynonym.AddRow(rowSynonym);
					}
				}
				else if (rowCurrent.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
					IndividualTableRow rowIndividual = tableResult.NewRow();
					// Check the database to see if the object, extra column exits for this language
					if(DataTableRules.LookupData(base.DbSettings, tableResult,rowCurrent.ValIndID,rowIndividual)) {
						// Create the row, the row will be automatically appended to the table by the table's 
						// NewRow method. Identify row by by the strongly typed keys.
						rowIndividual = (IndividualTableRow)tableResult.Rows.Find(rowCurrent.ValIndID);
						CopyRowValues(rowCurrent, rowIndividual);

						//The links
						IndividualLinkTableRow rowLink = tableIndividualLink.NewRow();
						rowLink.ValIndID = rowCurrent.ValIndID;
						SeekDataDirect(base.DbSettings, tableIndividualLink, rowLink, null);

						// On update, the links are replaced: every stored link of this individual
						// is deleted, and then the input list is added again. An empty list
						// removes all links.
						foreach (IndividualLinkTableRow rowLinkExising in tableIndividualLink){
							// Rows already deleted in this table are skipped, because reading
							// their values would throw.
							if (rowLinkExising.RowState == DataRowState.Deleted || rowLinkExising.RowState == DataRowState.Detached)
							{
								continue;
							}
							// Accepting changes first makes a loaded row count as unchanged. A
							// later Delete then marks it for deletion in the database instead of
							// only dropping it from the table.
							if (rowLinkExising.ValIndID.Equals(rowCurrent.ValIndID))
							{
								// Accept the changes in order to make the delete possible.
								rowLinkExising.AcceptChanges();
								// All other links are deleted.
								rowLinkExising.Delete();
							}
						}
						// Add links
						string[] links = Field.ToString(rowCurrent.ValIndividualLinks).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
						
						foreach (string link in links){
							string[] linkFields = link.Split(new char[] {':'}, 2, StringSplitOptions.RemoveEmptyEntries);
							rowLink = tableIndividualLink.NewRow();
							rowLink.ValIndID = rowCurrent.ValIndID;
							if (linkFields.Length >= 1)
								rowLink.ValURLType = linkFields[0].Trim();
							if (linkFields.Length >= 2)
								rowLink.ValURL = linkFields[1].Trim();
							tableIndividualLink.AddRow(rowLink);
						}



						//The synonyms

						IndividualSynTableRow rowSynonym = tableIndividualSynonym.NewRow();
						rowSynonym.ValIndID = rowCurrent.ValIndID;
						SeekDataDirect(base.DbSettings, tableIndividualSynonym, rowSynonym, null);

						// Alternative names follow the same replace rule as links. All stored
						// names are deleted and the input list is added again.
						foreach (IndividualSynTableRow rowSynonymExising in tableIndividualSynonym){
							if (rowSynonymExising.RowState == DataRowState.Deleted || rowSynonymExising.RowState == DataRowState.Detached)
							{
								continue;
							}
							if (rowSynonymExising.ValIndID.Equals(rowCurrent.ValIndID))
							{
								// Accept the changes in order to make the delete possible.
								rowSynonymExising.AcceptChanges();
								// All other synonyms are deleted.
								rowSynonymExising.Delete();
							}
						}
						// Add synonyms
						string[] synonyms = Field.ToString(rowCurrent.ValIndividualSyn).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);

						foreach (string synonym in synonyms){
							string[] synonymFields = synonym.Split(new char[] {':'}, StringSplitOptions.RemoveEmptyEntries);
							rowSynonym = tableIndividualSynonym.NewRow();
							rowSynonym.ValIndID = rowCurrent.ValIndID;
							if (synonymFields.Length >= 1)
								rowSynonym.ValFullName = synonymFields[0].Trim();
							if (synonymFields.Length >= 2)
								rowSynonym.ValTitle = synonymFields[1].Trim();
							tableIndividualSynonym.AddRow(rowSynonym);
						}
				}
					else // Not found.
						rowCurrent.ValExItemStatus = 
							MarkRowError(rowCurrent, dataSetOriginal.ExIndividualTable.ColIndID, 
							Field.ToString(rowCurrent.ValExSourceRow), Resources.Ex_INDIVIDUALINV, 
							errors);
				}
				else {
					rowCurrent.ValExItemStatus = 
						MarkRowError(rowCurrent, dataSetOriginal.ExIndividualTable.ColExUpdKind, 
						Field.ToString(rowCurrent.ValExSourceRow), Resources.Ex_KINDERR, 
						errors); 
				}
			}

			// Any invalid individual row stops the batch before the store.
			if(dataSetOriginal.ExIndividualTable.HasErrors)
				return false;

			if (tableResult.Count > 0) {
				// Execute an update to the database.

				// We first collect the guids of the incoming rows so we can pick them up after store data
				// returns and update the xml-data status information.

				state.IndividualIds = IdMappings.BuildColumnDictionary(tableResult, tableResult.ColIndID);

				bool blnOK=false;
				try {

					// Store the data for the object table.
					blnOK = dataSetResultRulesInstance.StoreData(tableResult.DataSet, tableResult);

					// On success, store the new row guids in the original collection, since these might be used later by
					// upper layers.
					IdMappings.FillColumnValues(state.IndividualIds, tableResult, tableResult.ColIndID);
					// Update the xml-data ex-row with status information for the store operation, iterating only
					// over the rows involved in this operation.
					foreach (ExIndividualTableRow rowCurrent in dataSetOriginal.ExIndividualTable) {

						if (!ShouldProcessRow(rowCurrent.ValExItemStatus, rowCurrent.ValExUpdKind, isSingleRow))
							continue;

						// Only concerned with current row.
						if(isSingleRow && !(rowCurrent.ValExItemID).Equals(rowOriginal.ValExItemID))
							continue;

						rowCurrent.ValExItemStatus = 
							ResolveItemStatus(blnOK, state.IndividualIds[rowCurrent.ValIndID], tableResult, 
							Field.ToString(rowCurrent.ValExSourceRow), errors);
					}

					// The cached lookup individuals are reloaded after the store so that later
					// rows in this run can find them.
					IndividualTable tableLookups = ((CodeDataSet) LookupDataSet.GetDataSet(ResourceKeys.bnk(-259410995))).IndividualTable;
					tableLookups.Clear();
					
					FillDataDirect(this.DbSettings, tableLookups.DataSet, tableLookups, null);
				}
				catch  {

					// Update the ex-row with the error.
					if(isSingleRow) {

						ExIndividualTableRow rowEx = dataSetOriginal.ExIndividualTable.FindByExItemID(Convert.ToInt32(rowOriginal.ValExItemID));

						if(rowEx != null)
							rowEx.ValExItemStatus = ExItemStatusType.Error;
					}

					// Force adapter to throw.
					throw;
				}

				// If not ok, notify the caller of this error condition.
				if(!blnOK)
					return blnOK;
			}

			return true;
		}

		/// <summary>
		/// Teams are stored with their members. Members come from a pipe-separated list of
		/// individual ids, and the list order is kept as the sort sequence.
		/// </summary>
		internal bool StoreTeams(ExJobDataSet dataSetOriginal, ExTeamTableRow rowOriginal, IdMappings state, 
			NameValueCollection errors) {
			TeamTable tableResult;
			TeamIndividualTable tableIndividual;
			// If an external id is in the status column, we are only doing a single row, if not we are
			// dealing with a whole batch of data.
			bool isSingleRow = rowOriginal != null;
			TeamDataSetRules dataSetResultRulesInstance = new TeamDataSetRules(DbSettings, LookupDataSet);
			TeamDataSet dataSetResult = new TeamDataSet();
			tableResult = dataSetResult.TeamTable;
			tableIndividual = dataSetResult.TeamIndividualTable;
			// Start by checking that the contact names exists
			foreach(ExTeamTableRow rowCurrent in dataSetOriginal.ExTeamTable) {
				// If it's not a new or delete row, we don't do anything.
				if (!ShouldProcessRow(rowCurrent.ValExItemStatus, rowCurrent.ValExUpdKind, isSingleRow))
					continue;
				// If we are doing only a single row and current row is not the desired row, we don't
				// process the current row.
				if(isSingleRow && !(rowCurrent.ValExItemID).Equals(rowOriginal.ValExItemID))
					continue;

				if (rowCurrent.ValExUpdKind.Equals((int)ExUpdKindType.Add)) {
					TeamTableRow row = tableResult.NewRow();
					// We have to instantiate a new row explicitly to get correct content in all columns.
					CopyRowValues(rowCurrent, row);
					tableResult.AddRow(row);
					string[] individuals = Field.ToString(rowCurrent.ValIndNamesID).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
					// The sequence starts at 1 and follows the order of the list, so "a|b|c" gives
					// 1, 2 and 3. Removed empty entries take no number.
					int seq = 1;
					foreach(string individual in individuals){
						TeamIndividualTableRow rowIndividual = tableIndividual.NewRow();
						rowIndividual.ValTeamID = rowCurrent.ValTeamID;
						// The id is trimmed, so " a " and "a" name the same member.
						rowIndividual.ValIndID = individual.Trim();
						rowIndividual.ValSortSeq = seq;
						tableIndividual.AddRow(rowIndividual);
						seq ++;
					}
				}
				else if (rowCurrent.ValExUpdKind.Equals((int)ExUpdKindType.Update)) {
					TeamTableRow row = tableResult.NewRow();
					// Check the database to see if the object, extra column exits for this language
					if(DataTableRules.LookupData(base.DbSettings, tableResult,rowCurrent.ValTeamID,row)) {
						// Create the row, the row will be automatically appended to the table by the table's 
						// NewRow method. Identify row by by the strongly typed keys.
						row = (TeamTableRow) tableResult.Rows.Find(rowCurrent.ValTeamID);
						CopyRowValues(rowCurrent, row);

						TeamIndividualTableRow rowIndividual = tableIndividual.NewRow();
						rowIndividual.ValTeamID = rowCurrent.ValTeamID;
						SeekDataDirect(base.DbSettings, tableIndividual, rowIndividual, null);

						// On update, all stored members of the team are deleted and the list is
						// added again, numbered from 1. An empty list leaves the team with no
						// members.
						foreach (TeamIndividualTableRow rowIndividualExising in tableIndividual){
							if (rowIndividualExising.RowState == DataRowState.Deleted || rowIndividualExising.RowState == DataRowState.Detached)
							{
								continue;
							}
							// Only the members of this team are touched. The table may also hold
							// rows from other teams processed earlier in the batch.
							if (rowIndividualExising.ValTeamID.Equals(rowCurrent.ValTeamID))
							{
								// Accept the changes in order to make the delete possible.
								rowIndividualExising.AcceptChanges();
								// All other members are deleted.
								rowIndividualExising.Delete();
							}
						}

						string[] individuals = Field.ToString(rowCurrent.ValIndNamesID).Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
						int seq = 1;
						foreach(string individual in individuals){
							rowIndividual = tableIndividual.NewRow();
							rowIndividual.ValTeamID = rowCurrent.ValTeamID;
							rowIndividual.ValIndID = individual.Trim();
							rowIndividual.ValSortSeq = seq;
							tableIndividual.AddRow(rowIndividual);
							seq ++;
						}
					}
					else // Not found.
						rowCurrent.ValExItemStatus = 
							MarkRowError(rowCurrent, dataSetOriginal.ExTeamTable.ColTeamID, 
							Field.ToString(rowCurrent.ValExSourceRow), Resources.Ex_TEAMINV, 
							errors);
				}
				else {
					rowCurrent.ValExItemStatus = 
						MarkRowError(rowCurrent, dataSetOriginal.ExTeamTable.ColExUpdKind, 
						Field.ToString(rowCurrent.ValExSourceRow), Resources.Ex_KINDERR, 
						errors); 
				}
			}

			// A single invalid team row stops the whole batch before the store.
			if(dataSetOriginal.ExTeamTable.HasErrors)
				return false;

			if (tableResult.Count > 0) {
				// Execute an update to the database.

				// We first collect the guids of the incoming rows so we can pick them up after store data
				// returns and update the xml-data status information.

				state.TeamIds = IdMappings.BuildColumnDictionary(tableResult, tableResult.ColTeamID);

				bool blnOK=false;
				try {

					// Store the data for the object table.
					blnOK = dataSetResultRulesInstance.StoreData(tableResult.DataSet, tableResult);

					// On success, store the new row guids in the original collection, since these might be used later by
					// upper layers.
					IdMappings.FillColumnValues(state.TeamIds, tableResult, tableResult.ColTeamID);
					// Update the xml-data ex-row with status information for the store operation, iterating only
					// over the rows involved in this operation.
					foreach (ExTeamTableRow rowCurrent in dataSetOriginal.ExTeamTable) {

						if (!ShouldProcessRow(rowCurrent.ValExItemStatus, rowCurrent.ValExUpdKind, isSingleRow))
							continue;

						// Only concerned with current row.
						if(isSingleRow && !(rowCurrent.ValExItemID).Equals(rowOriginal.ValExItemID))
							continue;

						rowCurrent.ValExItemStatus = 
							ResolveItemStatus(blnOK, state.TeamIds[rowCurrent.ValTeamID], tableResult, 
							Field.ToString(rowCurrent.ValExSourceRow), errors);
					}

					// The cached lookup teams are reloaded after the store so that later steps see
					// the stored teams.
					TeamTable tableLookups = ((CodeDataSet) LookupDataSet.GetDataSet(ResourceKeys.bnk(-259410995))).TeamTable;
					tableLookups.Clear();
					
					FillDataDirect(this.DbSettings, tableLookups.DataSet, tableLookups, null);
				}
				catch  {

					// Update the ex-row with the error.
					if(isSingleRow) {

						// Only in single-row mode is the requested row marked as an error before
						// the exception is rethrown.
						ExTeamTableRow rowEx = dataSetOriginal.ExTeamTable.FindByExItemID(Convert.ToInt32(rowOriginal.ValExItemID));

						if(rowEx != null)
							rowEx.ValExItemStatus = ExItemStatusType.Error;
					}

					// Force adapter to throw.
					throw;
				}

				// If not ok, notify the caller of this error condition.
				if(!blnOK)
					return blnOK;
			}

			return true;
		}

    }
}
