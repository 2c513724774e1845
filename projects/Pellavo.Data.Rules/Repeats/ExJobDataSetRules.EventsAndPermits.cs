/*
 * Carries the pending rows of an ExJobDataSet into typed datasets for event entries, inspections,
 * observations, permits, collection-object permits and publications, saves each through its own
 * rule set, and writes a per-row status back onto the Ex rows. Each StoreData overload follows the
 * same path: collect and validate the rows selected by IsOperation, return false if the Ex table
 * has errors, rewrite foreign keys from earlier saves, store, then map keys and statuses back. A
 * shared GenericKeysTable carries key maps from one call to the next. PermitKeys is written by the
 * permit overload and read by the object-permit overload, so for that remapping to happen the
 * permits must be stored first.
 */
using Caltevan.Data;
using Caltevan.Data.Jobs;
using Aster.File;
using Caltevan.Data.Rules;
using Aster.Net;
using Aster.Web.UI;
using Pellavo.Data.Common;

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;

namespace Pellavo.Data.Rules
{
	using Data = Pellavo.Data.Common;

	public partial class ExJobDataSetRules : DataSetRules
	{
		#region Temporary code used for transition

		/// <summary>
		/// Stores event entries. Passing null for exCollEventEntryTableRow processes every eligible
		/// row of ExCollEventEntryTable; passing a row limits the work to rows whose ExItemID
		/// equals that row's ExItemID. Returns false when validation leaves errors on the Ex table
		/// or when the rule set reports failure. Returns true when all steps succeed, and also when
		/// nothing qualified for storing. Exceptions from the store step are rethrown after the
		/// single item is marked as Error.
		/// </summary>
		internal bool StoreData(Data.ExJobDataSet exJobDataSet, Data.ExCollEventEntryTableRow exCollEventEntryTableRow, ExJobDataSetRules.GenericKeysTable genericKeysTable, NameValueCollection errorTexts)
		{
			bool singleItem, flag;
			Pellavo.Data.Common.EventDataSet dataSet;
			Data.CollEventTable collEventTable;
			Data.CollEventEntryTable collEventEntryTable;
			// The rule set shares this instance's DbSettings and LookupDataSet, so it reads and
			// writes through the same connection settings and cached lookups.
			EventDataSetRules ruleset = new EventDataSetRules(this.DbSettings, this.LookupDataSet);

			// A new dataset is created on every call, so the local Find below only sees event rows
			// loaded earlier in this same call, never rows from previous calls.
			dataSet = new EventDataSet();
			collEventTable = dataSet.CollEventTable;
			collEventEntryTable = dataSet.CollEventEntryTable;

			// The meaning of singleItem is also passed to IsOperation, so row eligibility can
			// differ between whole-table runs and single-item runs.
			singleItem = (exCollEventEntryTableRow != null);
			
			//
			//	Copy EventTable
			//

			foreach(Data.ExCollEventEntryTableRow exCollEventEntryTableRowTmp in exJobDataSet.ExCollEventEntryTable)
			{
				// Only rows that IsOperation accepts for their current status and update kind are
				// copied. The status loop after the store applies the same test again.
				if(IsOperation(exCollEventEntryTableRowTmp.ValExItemStatus, exCollEventEntryTableRowTmp.ValExUpdKind, singleItem))
				{
					// In single-item mode the Ex row's ExItemID is boxed and compared with Equals,
					// so a row matches only when the value equals the requested row's ExItemID.
					if(!singleItem || ((object) exCollEventEntryTableRowTmp.ValExItemID).Equals(exCollEventEntryTableRow.ValExItemID))
					{
						Data.CollEventTableRow collEventTableRow;
						object eventID;

						// The referenced event is looked for in the local table first, so a second
						// entry pointing at the same event does not trigger another lookup,
						// provided the first lookup left the row in the table.
						collEventTableRow = (Data.CollEventTableRow) collEventTable.Rows.Find(exCollEventEntryTableRowTmp.ValEventID);

						// If not found in event
						if(collEventTableRow == null)
						{
							// This new row serves only as the target that LookupData fills. It is
							// not added to the table here.
							collEventTableRow = collEventTable.NewRow();

							eventID = exCollEventEntryTableRowTmp.ValEventID;

							// Remap?
							if(genericKeysTable.EventKeys != null && genericKeysTable.EventKeys.Contains(eventID))
							{
								// A mapped key replaces the Ex row's event ID for the lookup only,
								// so an event saved earlier under a new key can still be found.
								// The Ex row's own ValEventID is left unchanged.
								eventID = genericKeysTable.EventKeys[eventID];
							}

							// If the event cannot be loaded, LookupRowError sets the item status
							// to the Ex_EVENTINV error. The row is not skipped and still reaches
							// the copy step below.
							if(!DataTableRules.LookupData(this.DbSettings, collEventTable, eventID, collEventTableRow))
							{
								exCollEventEntryTableRowTmp.ValExItemStatus = LookupRowError(exCollEventEntryTableRowTmp, exJobDataSet.ExCollEventEntryTable.ColEventID,
									Field.ToString(exCollEventEntryTableRowTmp.ValExSourceRow), Resources.Ex_EVENTINV, errorTexts);
							}
						}
						
						//
						//	Copy EventEntryTable
						// 
				
						if(exCollEventEntryTableRowTmp.ValExUpdKind.Equals(ExUpdKindType.Insert))
						{
							// Inserts go straight into the local table without a database check.
							// Their key values come from the Ex row.
							Data.CollEventEntryTableRow insertCollEventEntryTableRow;

							insertCollEventEntryTableRow = collEventEntryTable.NewRow();
							// Copies the Ex row's values into the typed row before AddRow, so the
							// row enters the table already filled.
							ModifyExDataRowToCollObjectRow(exCollEventEntryTableRowTmp, insertCollEventEntryTableRow);
							collEventEntryTable.AddRow(insertCollEventEntryTableRow);
						}
						else if(exCollEventEntryTableRowTmp.ValExUpdKind.Equals(ExUpdKindType.Update))
						{
							Data.CollEventEntryTableRow updateCollEventEntryTableRow;

							// For updates, a fresh row receives the current database record for
							// ValEventEntryID, so unchanged columns keep their stored values.
							updateCollEventEntryTableRow = collEventEntryTable.NewRow();

							if(DataTableRules.LookupData(this.DbSettings, collEventEntryTable, exCollEventEntryTableRowTmp.ValEventEntryID, updateCollEventEntryTableRow))
							{
								// The record is fetched again from the table by key, and the Ex
								// values are applied to that table row, which is the row the store
								// step will see.
								updateCollEventEntryTableRow = (Data.CollEventEntryTableRow) collEventEntryTable.Rows.Find(exCollEventEntryTableRowTmp.ValEventEntryID);
								ModifyExDataRowToCollObjectRow(exCollEventEntryTableRowTmp, updateCollEventEntryTableRow);
							}
							else
							{
								exCollEventEntryTableRowTmp.ValExItemStatus = LookupRowError(exCollEventEntryTableRowTmp, exJobDataSet.ExCollEventEntryTable.ColEventEntryID,
									Field.ToString(exCollEventEntryTableRowTmp.ValExSourceRow), Resources.Ex_ENTRYINV, errorTexts);
							}
						}
						else
						{
							//
							//	Unknown operation.
							//
							exCollEventEntryTableRowTmp.ValExItemStatus = LookupRowError(exCollEventEntryTableRowTmp, exJobDataSet.ExCollEventEntryTable.ColExUpdKind,
								Field.ToString(exCollEventEntryTableRowTmp.ValExSourceRow), Resources.Ex_KINDERR, errorTexts);
						}
					}
				}
			}

			// HasErrors covers every row of ExCollEventEntryTable, not only the rows handled in
			// this call. In single-item mode an error left on any other row also stops the store.
			if(exJobDataSet.ExCollEventEntryTable.HasErrors)
			{
				return(false);
			}

			//
			//	Store data
			//

			if(genericKeysTable.EventKeys != null)
			{
				// Rows that are Deleted or Detached are skipped because reading their columns
				// through the current version would throw. Every other row whose ValEventID has an
				// entry in EventKeys gets the mapped ID.
				foreach(Data.CollEventEntryTableRow collEventEntryTableRowTmp in collEventEntryTable)
				{
					if(collEventEntryTableRowTmp.RowState != DataRowState.Deleted && collEventEntryTableRowTmp.RowState != DataRowState.Detached)
					{
						if(genericKeysTable.EventKeys.Contains(collEventEntryTableRowTmp.ValEventID))
						{
							collEventEntryTableRowTmp.ValEventID = genericKeysTable.EventKeys[collEventEntryTableRowTmp.ValEventID];
						}
					}
				}
			}

			// With no collected rows the store is skipped and the method returns true.
			if(collEventEntryTable.Count > 0)
			{
				// The key column is captured before the store and kept in EventEntryKeys. That
				// lets the status loop look up each Ex row by its original ValEventEntryID, and
				// lets later calls remap references to these entries.
				genericKeysTable.EventEntryKeys = ExJobDataSetRules.GenericKeysTable.ExtractKeysTable(collEventEntryTable, collEventEntryTable.ColEventEntryID);

				// flag is set to false before the try block so that it has a defined value
				// whatever happens inside.
				flag = false;
				try
				{
					// The typed table and its owning dataset are passed together, so the rule set
					// saves just this table's changes.
					flag = ruleset.StoreData(collEventEntryTable.DataSet, collEventEntryTable);

					// The keys present after the store are copied back through the map made before
					// it, so each map entry can give the saved key for a submitted key.
					ExJobDataSetRules.GenericKeysTable.CopyNewKeysToExCollDataRow(genericKeysTable.EventEntryKeys, collEventEntryTable, collEventEntryTable.ColEventEntryID);

					// Statuses are set again only for rows that were processed. Rows whose status
					// changed during validation may now fail the IsOperation test and keep their
					// error status.
					foreach(Data.ExCollEventEntryTableRow exCollEventEntryTableRowTmp in exJobDataSet.ExCollEventEntryTable)
					{
						if(IsOperation(exCollEventEntryTableRowTmp.ValExItemStatus, exCollEventEntryTableRowTmp.ValExUpdKind, singleItem))
						{
							if(!singleItem || ((object) exCollEventEntryTableRowTmp.ValExItemID).Equals(exCollEventEntryTableRow.ValExItemID))
							{
								// The store result and this row's mapped key are passed to
								// LookupExDataStatus together. For example, with flag false every
								// processed row gets its status from the saved table's outcome for
								// its own key.
								exCollEventEntryTableRowTmp.ValExItemStatus = LookupExDataStatus(flag, genericKeysTable.EventEntryKeys[exCollEventEntryTableRowTmp.ValEventEntryID], collEventEntryTable,
									Field.ToString(exCollEventEntryTableRowTmp.ValExSourceRow), errorTexts);
							}
						}
					}
				}
				catch
				{
					//
					//	Mark all operations, intended for the current item, as error
					//

					if(singleItem)
					{
						// In single-item mode only the Ex row with the requested ExItemID is
						// marked as Error. In whole-table mode statuses stay as they were before
						// the exception.
						Data.ExCollEventEntryTableRow collEventEntryTableRow;

						// ExItemID is converted to int because FindByExItemID takes an int. A
						// value that does not convert throws here, and that exception replaces the
						// original one.
						collEventEntryTableRow = exJobDataSet.ExCollEventEntryTable.FindByExItemID(
							Convert.ToInt32(exCollEventEntryTableRow.ValExItemID));

						if(collEventEntryTableRow != null)
						{
							collEventEntryTableRow.ValExItemStatus = ExItemStatusType.Error;
						}
					}

					// A bare throw rethrows the original exception with its stack trace, so the
					// caller still sees the real failure.
					throw;
				}

				//
				//	Exitting with error
				//

				if(!flag)
				{
					// The statuses are set before this return, so callers can read the outcome row
					// by row even though the method reports false.
					return(flag);
				}
			}

			// Reached when the store succeeded or when no rows were collected.
			return(true);
		}

		/// <summary>
		/// Stores inspections from ExCollInspTable. The single-item, validation, remapping and
		/// status rules are the same as for event entries. Keys saved here go to InspectionKeys,
		/// and update lookups use ValInspID.
		/// </summary>
		internal bool StoreData(Data.ExJobDataSet exJobDataSet, Data.ExCollInspTableRow exCollInspTableRow, ExJobDataSetRules.GenericKeysTable genericKeysTable, NameValueCollection errorTexts)
		{
			bool singleItem, flag;
			Pellavo.Data.Common.InspectionDataSet dataSet;
			Data.CollEventTable collEventTable;
			Data.CollInspTable collInspTable;
			// This rule set receives the InspectionDataSet's table, which is saved together with
			// its CollEventTable sibling dataset.
			InspectionDataSetRules ruleset = new InspectionDataSetRules(this.DbSettings, this.LookupDataSet);

			dataSet = new InspectionDataSet();
			collEventTable = dataSet.CollEventTable;
			collInspTable = dataSet.CollInspTable;

			singleItem = (exCollInspTableRow != null);
			
			//
			//	Copy EventTable
			//

			foreach(Data.ExCollInspTableRow exCollInspTableRowTmp in exJobDataSet.ExCollInspTable)
			{
				if(IsOperation(exCollInspTableRowTmp.ValExItemStatus, exCollInspTableRowTmp.ValExUpdKind, singleItem))
				{
					if(!singleItem || ((object) exCollInspTableRowTmp.ValExItemID).Equals(exCollInspTableRow.ValExItemID))
					{
						Data.CollEventTableRow collEventTableRow;
						object eventID;

						// Each inspection's event is checked in the local CollEventTable first and
						// loaded from the database only when it is not yet there.
						collEventTableRow = (Data.CollEventTableRow) collEventTable.Rows.Find(exCollInspTableRowTmp.ValEventID);

						// If not found in event
						if(collEventTableRow == null)
						{
							collEventTableRow = collEventTable.NewRow();
							eventID = exCollInspTableRowTmp.ValEventID;

							// Remap?
							if(genericKeysTable.EventKeys != null && genericKeysTable.EventKeys.Contains(eventID))
							{
								// Events saved earlier in the job are looked up under their mapped
								// keys, using EventKeys as filled before this call.
								eventID = genericKeysTable.EventKeys[eventID];
							}

							// A failed event lookup sets the Ex_EVENTINV status, but the
							// inspection is still copied below.
							if(!DataTableRules.LookupData(this.DbSettings, collEventTable, eventID, collEventTableRow))
							{
								exCollInspTableRowTmp.ValExItemStatus = LookupRowError(exCollInspTableRowTmp, exJobDataSet.ExCollEventEntryTable.ColEventID,
									Field.ToString(exCollInspTableRowTmp.ValExSourceRow), Resources.Ex_EVENTINV, errorTexts);
							}
						}
						
						//
						//	Copy InspTable
						// 
				
						if(exCollInspTableRowTmp.ValExUpdKind.Equals(ExUpdKindType.Insert))
						{
							Data.CollInspTableRow insertCollInspTableRow;

							// New inspections are copied without checking that their key exists.
							// An existing key would surface as a constraint error when the row is
							// added or saved.
							insertCollInspTableRow = collInspTable.NewRow();
							ModifyExDataRowToCollObjectRow(exCollInspTableRowTmp, insertCollInspTableRow);
							collInspTable.AddRow(insertCollInspTableRow);
						}
						else if(exCollInspTableRowTmp.ValExUpdKind.Equals(ExUpdKindType.Update))
						{
							Data.CollInspTableRow updateCollInspTableRow;

							updateCollInspTableRow = collInspTable.NewRow();

							// An update is only applied if ValInspID still exists in the database.
							// Otherwise the row gets the Ex_INSPINV error and nothing is copied.
							if(DataTableRules.LookupData(this.DbSettings, collInspTable, exCollInspTableRowTmp.ValInspID, updateCollInspTableRow))
							{
								updateCollInspTableRow = (Data.CollInspTableRow) collInspTable.Rows.Find(exCollInspTableRowTmp.ValInspID);
								ModifyExDataRowToCollObjectRow(exCollInspTableRowTmp, updateCollInspTableRow);
							}
							else
							{
								exCollInspTableRowTmp.ValExItemStatus = LookupRowError(exCollInspTableRowTmp, exJobDataSet.ExCollInspTable.ColInspID,
									Field.ToString(exCollInspTableRowTmp.ValExSourceRow), Resources.Ex_INSPINV, errorTexts);
							}
						}
						else
						{
							//
							//	Unknown operation.
							//
							exCollInspTableRowTmp.ValExItemStatus = LookupRowError(exCollInspTableRowTmp, exJobDataSet.ExCollInspTable.ColExUpdKind,
								Field.ToString(exCollInspTableRowTmp.ValExSourceRow), Resources.Ex_KINDERR, errorTexts);
						}
					}
				}
			}

			// Any error in ExCollInspTable, including errors left by earlier calls, ends the
			// method before the database is touched.
			if(exJobDataSet.ExCollInspTable.HasErrors)
			{
				return(false);
			}

			//
			//	Store data
			//

			if(genericKeysTable.EventKeys != null)
			{
				// Inspections that point at events saved earlier in the job are moved to the
				// events' saved keys before this table is stored.
				foreach(Data.CollInspTableRow collInspTableRowTmp in collInspTable)
				{
					if(collInspTableRowTmp.RowState != DataRowState.Deleted && collInspTableRowTmp.RowState != DataRowState.Detached)
					{
						if(genericKeysTable.EventKeys.Contains(collInspTableRowTmp.ValEventID))
						{
							collInspTableRowTmp.ValEventID = genericKeysTable.EventKeys[collInspTableRowTmp.ValEventID];
						}
					}
				}
			}

			if(collInspTable.Count > 0)
			{
				// InspectionKeys is replaced on every call that stores rows, so a later call
				// overwrites the map from an earlier one.
				genericKeysTable.InspectionKeys = ExJobDataSetRules.GenericKeysTable.ExtractKeysTable(collInspTable, collInspTable.ColInspID);

				flag = false;
				try
				{
					// Saving happens through InspectionDataSetRules. A false result still lets the
					// statuses be written back before the method returns.
					flag = ruleset.StoreData(collInspTable.DataSet, collInspTable);

					ExJobDataSetRules.GenericKeysTable.CopyNewKeysToExCollDataRow(genericKeysTable.InspectionKeys, collInspTable, collInspTable.ColInspID);

					foreach(Data.ExCollInspTableRow exCollInspTableRowTmp in exJobDataSet.ExCollInspTable)
					{
						if(IsOperation(exCollInspTableRowTmp.ValExItemStatus, exCollInspTableRowTmp.ValExUpdKind, singleItem))
						{
							if(!singleItem || ((object) exCollInspTableRowTmp.ValExItemID).Equals(exCollInspTableRow.ValExItemID))
							{
								// The lookup into InspectionKeys uses the Ex row's original
								// ValInspID, which matches the keys captured before the store.
								exCollInspTableRowTmp.ValExItemStatus = LookupExDataStatus(flag, genericKeysTable.InspectionKeys[exCollInspTableRowTmp.ValInspID], collInspTable,
									Field.ToString(exCollInspTableRowTmp.ValExSourceRow), errorTexts);
							}
						}
					}
				}
				catch
				{
					//
					//	Mark all operations, intended for the current item, as error
					//

					if(singleItem)
					{
						Data.ExCollInspTableRow collInspTableRow;

						// Only the requested item is marked as Error. In whole-table mode no Ex
						// row is changed before the exception is rethrown.
						collInspTableRow = exJobDataSet.ExCollInspTable.FindByExItemID(
							Convert.ToInt32(exCollInspTableRow.ValExItemID));

						if(collInspTableRow != null)
						{
							collInspTableRow.ValExItemStatus = ExItemStatusType.Error;
						}
					}

					// The exception reaches the caller after the marking, so any partial status
					// updates from the try block remain in place.
					throw;
				}

				//
				//	Exitting with error
				//

				if(!flag)
				{
					return(flag);
				}
			}

			// True means validation found no errors and the store, if there was one, reported
			// success.
			return(true);
		}

		/// <summary>
		/// Stores observations from ExCollObsTable in the same way as the event-entry and
		/// inspection overloads. Keys are kept in ObservationKeys, and updates are matched on
		/// ValObsID.
		/// </summary>
		internal bool StoreData(Data.ExJobDataSet exJobDataSet, Data.ExCollObsTableRow exCollObsTableRow, ExJobDataSetRules.GenericKeysTable genericKeysTable, NameValueCollection errorTexts)
		{
			bool singleItem, flag;
			Pellavo.Data.Common.ObservationDataSet dataSet;
			Data.CollEventTable collEventTable;
			Data.CollObsTable collObsTable;
			ObservationDataSetRules ruleset = new ObservationDataSetRules(this.DbSettings, this.LookupDataSet);

			dataSet = new ObservationDataSet();
			collEventTable = dataSet.CollEventTable;
			collObsTable = dataSet.CollObsTable;

			// A null exCollObsTableRow selects every eligible observation. The row is only
			// dereferenced in the single-item branches.
			singleItem = (exCollObsTableRow != null);
			
			//
			//	Copy EventTable
			//

			foreach(Data.ExCollObsTableRow exCollObsTableRowTmp in exJobDataSet.ExCollObsTable)
			{
				if(IsOperation(exCollObsTableRowTmp.ValExItemStatus, exCollObsTableRowTmp.ValExUpdKind, singleItem))
				{
					if(!singleItem || ((object) exCollObsTableRowTmp.ValExItemID).Equals(exCollObsTableRow.ValExItemID))
					{
						Data.CollEventTableRow collEventTableRow;
						object eventID;

						// Observations that share an event reuse the event row already in the
						// local table, once a lookup has placed it there.
						collEventTableRow = (Data.CollEventTableRow) collEventTable.Rows.Find(exCollObsTableRowTmp.ValEventID);

						// If not found in event
						if(collEventTableRow == null)
						{
							collEventTableRow = collEventTable.NewRow();
							eventID = exCollObsTableRowTmp.ValEventID;

							// Remap?
							if(genericKeysTable.EventKeys != null && genericKeysTable.EventKeys.Contains(eventID))
							{
								eventID = genericKeysTable.EventKeys[eventID];
							}

							// The event check runs against the mapped event ID, while the copied
							// observation keeps its original ValEventID until the remap loop after
							// validation.
							if(!DataTableRules.LookupData(this.DbSettings, collEventTable, eventID, collEventTableRow))
							{
								exCollObsTableRowTmp.ValExItemStatus = LookupRowError(exCollObsTableRowTmp, exJobDataSet.ExCollEventEntryTable.ColEventID,
									Field.ToString(exCollObsTableRowTmp.ValExSourceRow), Resources.Ex_EVENTINV, errorTexts);
							}
						}
						
						//
						//	Copy ObsTable
						// 
				
						if(exCollObsTableRowTmp.ValExUpdKind.Equals(ExUpdKindType.Insert))
						{
							Data.CollObsTableRow insertCollObsTableRow;

							insertCollObsTableRow = collObsTable.NewRow();
							ModifyExDataRowToCollObjectRow(exCollObsTableRowTmp, insertCollObsTableRow);
							collObsTable.AddRow(insertCollObsTableRow);
						}
						else if(exCollObsTableRowTmp.ValExUpdKind.Equals(ExUpdKindType.Update))
						{
							Data.CollObsTableRow updateCollObsTableRow;

							updateCollObsTableRow = collObsTable.NewRow();

							// The update is based on the stored observation. The Ex row's values
							// are copied on top of the database record loaded by ValObsID.
							if(DataTableRules.LookupData(this.DbSettings, collObsTable, exCollObsTableRowTmp.ValObsID, updateCollObsTableRow))
							{
								updateCollObsTableRow = (Data.CollObsTableRow) collObsTable.Rows.Find(exCollObsTableRowTmp.ValObsID);
								ModifyExDataRowToCollObjectRow(exCollObsTableRowTmp, updateCollObsTableRow);
							}
							else
							{
								exCollObsTableRowTmp.ValExItemStatus = LookupRowError(exCollObsTableRowTmp, exJobDataSet.ExCollObsTable.ColObsID,
									Field.ToString(exCollObsTableRowTmp.ValExSourceRow), Resources.Ex_OBSINV, errorTexts);
							}
						}
						else
						{
							//
							//	Unknown operation.
							//
							exCollObsTableRowTmp.ValExItemStatus = LookupRowError(exCollObsTableRowTmp, exJobDataSet.ExCollObsTable.ColExUpdKind,
								Field.ToString(exCollObsTableRowTmp.ValExSourceRow), Resources.Ex_KINDERR, errorTexts);
						}
					}
				}
			}

			// HasErrors reflects row errors on ExCollObsTable as a whole. For example, one bad
			// observation among ten stops all ten from being saved.
			if(exJobDataSet.ExCollObsTable.HasErrors)
			{
				return(false);
			}

			//
			//	Store data
			//

			if(genericKeysTable.EventKeys != null)
			{
				// References to remapped events are rewritten only when EventKeys exists. With a
				// null map the observations keep their event IDs as submitted.
				foreach(Data.CollObsTableRow collObsTableRowTmp in collObsTable)
				{
					if(collObsTableRowTmp.RowState != DataRowState.Deleted && collObsTableRowTmp.RowState != DataRowState.Detached)
					{
						if(genericKeysTable.EventKeys.Contains(collObsTableRowTmp.ValEventID))
						{
							collObsTableRowTmp.ValEventID = genericKeysTable.EventKeys[collObsTableRowTmp.ValEventID];
						}
					}
				}
			}

			if(collObsTable.Count > 0)
			{
				// ObservationKeys holds the pre-store keys of the rows collected in this call, so
				// the status loop can locate each row's saved key.
				genericKeysTable.ObservationKeys = ExJobDataSetRules.GenericKeysTable.ExtractKeysTable(collObsTable, collObsTable.ColObsID);

				flag = false;
				try
				{
					// The store call receives both the dataset and the observation table.
					flag = ruleset.StoreData(collObsTable.DataSet, collObsTable);

					ExJobDataSetRules.GenericKeysTable.CopyNewKeysToExCollDataRow(genericKeysTable.ObservationKeys, collObsTable, collObsTable.ColObsID);

					foreach(Data.ExCollObsTableRow exCollObsTableRowTmp in exJobDataSet.ExCollObsTable)
					{
						if(IsOperation(exCollObsTableRowTmp.ValExItemStatus, exCollObsTableRowTmp.ValExUpdKind, singleItem))
						{
							if(!singleItem || ((object) exCollObsTableRowTmp.ValExItemID).Equals(exCollObsTableRow.ValExItemID))
							{
								// Each processed observation gets a status derived from the store
								// outcome and its key in ObservationKeys.
								exCollObsTableRowTmp.ValExItemStatus = LookupExDataStatus(flag, genericKeysTable.ObservationKeys[exCollObsTableRowTmp.ValObsID], collObsTable,
									Field.ToString(exCollObsTableRowTmp.ValExSourceRow), errorTexts);
							}
						}
					}
				}
				catch
				{
					//
					//	Mark all operations, intended for the current item, as error
					//

					if(singleItem)
					{
						Data.ExCollObsTableRow collObsTableRow;

						// The requested row is found again by ExItemID, so the Error mark lands on
						// the table's own row.
						collObsTableRow = exJobDataSet.ExCollObsTable.FindByExItemID(
							Convert.ToInt32(exCollObsTableRow.ValExItemID));

						if(collObsTableRow != null)
						{
							collObsTableRow.ValExItemStatus = ExItemStatusType.Error;
						}
					}

					throw;
				}

				//
				//	Exitting with error
				//

				if(!flag)
				{
					// The method returns false here, with statuses already written for the
					// processed rows.
					return(flag);
				}
			}

			return(true);
		}

        /// <summary>
        /// Stores permits and their permit types. There is no parent-key check or remap. The
        /// pipe-separated ValPermitTypeIDs on each Ex row is turned into PermitTypeTable rows.
        /// Saved keys go to PermitKeys, which the object-permit overload reads to rewrite its
        /// ValPermitID references.
        /// </summary>
        internal bool StoreData(Data.ExJobDataSet exJobDataSet, Data.ExPermitTableRow exPermitTableRow, ExJobDataSetRules.GenericKeysTable genericKeysTable, NameValueCollection errorTexts)
		{
			bool singleItem, flag;
			Data.PermitTable permitCopyTable;
			Data.PermitTypeTable permitTypeCopyTable;
			Data.PermitTypeTableRow permitTypeRow;

			Pellavo.Data.Common.PermitDataSet dataSet;
			PermitDataSetRules ruleset = new PermitDataSetRules(this.DbSettings, this.LookupDataSet);

			dataSet = new PermitDataSet();
			permitCopyTable = dataSet.PermitTable;
			permitTypeCopyTable = dataSet.PermitTypeTable;

			// In single-item mode only the permit whose ExItemID matches is copied. Its type rows
			// are built the same way as in whole-table mode.
			singleItem = (exPermitTableRow != null);
			
			//
			//	Copy PermitTable
			//

			foreach (Data.ExPermitTableRow exPermitTableRowTmp in exJobDataSet.ExPermitTable)
			{
				// The same eligibility test that selects rows here is used again when statuses are
				// written after the store.
				if (IsOperation(exPermitTableRowTmp.ValExItemStatus, exPermitTableRowTmp.ValExUpdKind, singleItem))
				{
					if (!singleItem || ((object)exPermitTableRowTmp.ValExItemID).Equals(exPermitTableRow.ValExItemID))
					{
						// A permit insert adds the permit row and then one type row per entry in
						// ValPermitTypeIDs.
						if (exPermitTableRowTmp.ValExUpdKind.Equals(ExUpdKindType.Insert))
						{
							Data.PermitTableRow permitCopyRow;

							permitCopyRow = permitCopyTable.NewRow();
							ModifyExDataRowToCollObjectRow(exPermitTableRowTmp, permitCopyRow);
							permitCopyTable.AddRow(permitCopyRow);

							// Splitting on '|' with RemoveEmptyEntries drops empty segments. For
							// example, "A||B|" yields two type rows, A and B, and an empty or null
							// field yields none.
							string[] permitTypeIDs = Field.ToString(exPermitTableRowTmp.ValPermitTypeIDs).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

							foreach (String typeID in permitTypeIDs)
							{
								permitTypeRow = permitTypeCopyTable.NewRow();
								// Each type row takes the key of the permit row just added, so the
								// type rows reference the permit as it exists in this dataset.
								permitTypeRow.ValPermitID = permitCopyRow.ValPermitID;
								permitTypeRow.ValPermitCodeID = typeID;

								permitTypeCopyTable.AddRow(permitTypeRow);
							}
						}
						else if (exPermitTableRowTmp.ValExUpdKind.Equals(ExUpdKindType.Update))
						{
							Data.PermitTableRow permitCopyRow;

							permitCopyRow = permitCopyTable.NewRow();

							// For an update, the permit must exist in the database. If it does,
							// its values are replaced and its type list is rebuilt below. If not,
							// the Ex_PERMITINV error is set.
							if (DataTableRules.LookupData(this.DbSettings, permitCopyTable, exPermitTableRowTmp.ValPermitID, permitCopyRow))
							{
								permitCopyRow = (Data.PermitTableRow)permitCopyTable.Rows.Find(exPermitTableRowTmp.ValPermitID);
								ModifyExDataRowToCollObjectRow(exPermitTableRowTmp, permitCopyRow);

								// This row only carries the permit ID used as the search value for
								// SeekDataDirect and is never added to the table.
								permitTypeRow = permitTypeCopyTable.NewRow();
								permitTypeRow.ValPermitID = exPermitTableRowTmp.ValPermitID;

								// Loads the permit's existing type rows from the database into
								// permitTypeCopyTable, so they can be marked for deletion.
								DataSetRules.SeekDataDirect(DbSettings, permitTypeCopyTable, permitTypeRow, null);

								// Rows marked Deleted stay in the collection, so deleting inside
								// the foreach does not change the set being enumerated.
								foreach (Data.PermitTypeTableRow permitTypeRowTmp in permitTypeCopyTable)
								{
									if (permitTypeRowTmp.RowState != DataRowState.Deleted && permitTypeRowTmp.RowState != DataRowState.Detached)
									{
										if (((object)permitTypeRowTmp.ValPermitID).Equals(exPermitTableRowTmp.ValPermitID))
										{
											// AcceptChanges first turns the row into an Unchanged
											// row. Delete then marks it Deleted, so the store
											// removes it from the database, rather than discarding
											// it as an unsaved Added row.
											permitTypeRowTmp.AcceptChanges();
											// Together with the inserts below, this replaces the
											// permit's whole type list with the one in
											// ValPermitTypeIDs. An empty field leaves the permit
											// with no types.
											permitTypeRowTmp.Delete();
										}
									}
								}

								// The new type list is parsed with the same '|' rule as for
								// inserts.
								string[] permitTypeIDs = Field.ToString(exPermitTableRowTmp.ValPermitTypeIDs).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

								foreach (String typeID in permitTypeIDs)
								{
									permitTypeRow = permitTypeCopyTable.NewRow();
									// Update type rows use the Ex row's ValPermitID, which is the
									// key that was confirmed by the lookup above.
									permitTypeRow.ValPermitID = exPermitTableRowTmp.ValPermitID;
									permitTypeRow.ValPermitCodeID = typeID;

									permitTypeCopyTable.AddRow(permitTypeRow);
								}
							}
							else
							{
								exPermitTableRowTmp.ValExItemStatus = LookupRowError(exPermitTableRowTmp, exJobDataSet.ExPermitTable.ColPermitID,
									Field.ToString(exPermitTableRowTmp.ValExSourceRow), Resources.Ex_PERMITINV, errorTexts);
							}
						}
						else
						{
							//
							//	Unknown operation.
							//	
							exPermitTableRowTmp.ValExItemStatus = LookupRowError(exPermitTableRowTmp, exJobDataSet.ExPermitTable.ColExUpdKind,
								Field.ToString(exPermitTableRowTmp.ValExSourceRow), Resources.Ex_KINDERR, errorTexts);
						}
					}
				}
			}

			// Errors anywhere in ExPermitTable cancel the whole permit store, and the method
			// returns before any type rows are saved.
			if (exJobDataSet.ExPermitTable.HasErrors)
			{
				return (false);
			}

			//
			//	Store data
			//

			if (permitCopyTable.Count > 0)
			{
				// PermitKeys is written before the store, so it is set even if the store later
				// fails. The object-permit overload uses it to rewrite ValPermitID.
				genericKeysTable.PermitKeys = ExJobDataSetRules.GenericKeysTable.ExtractKeysTable(permitCopyTable, permitCopyTable.ColPermitID);

				flag = false;
				try
				{
					// The permit table's dataset also holds permitTypeCopyTable, so the type-row
					// changes travel to the rule set through the same dataset.
					flag = ruleset.StoreData(permitCopyTable.DataSet, permitCopyTable);

					ExJobDataSetRules.GenericKeysTable.CopyNewKeysToExCollDataRow(genericKeysTable.PermitKeys, permitCopyTable, permitCopyTable.ColPermitID);
					
					foreach (Data.ExPermitTableRow exPermitTableRowTmp in exJobDataSet.ExPermitTable)
					{
						if (IsOperation(exPermitTableRowTmp.ValExItemStatus, exPermitTableRowTmp.ValExUpdKind, singleItem))
						{
							if (!singleItem || ((object)exPermitTableRowTmp.ValExItemID).Equals(exPermitTableRow.ValExItemID))
							{
								// Status lookups use each Ex row's original ValPermitID as the key
								// into PermitKeys.
								exPermitTableRowTmp.ValExItemStatus = LookupExDataStatus(flag, genericKeysTable.PermitKeys[exPermitTableRowTmp.ValPermitID], permitCopyTable,
									Field.ToString(exPermitTableRowTmp.ValExSourceRow), errorTexts);
							}
						}
					}
				}
				catch
				{
					//
					//	Mark all operations, intended for the current item, as error
					//

					if (singleItem)
					{
						Data.ExPermitTableRow exPermitTableRowTmp;

						// The variable is declared again inside catch because the earlier loop
						// variables are out of scope here.
						exPermitTableRowTmp = exJobDataSet.ExPermitTable.FindByExItemID(
							Convert.ToInt32(exPermitTableRow.ValExItemID));

						if (exPermitTableRowTmp != null)
						{
							exPermitTableRowTmp.ValExItemStatus = ExItemStatusType.Error;
						}
					}

					throw;
				}

				//
				//	Exitting with error
				//

				if (!flag)
				{
					return (flag);
				}
			}

			// Returns true when validation found no errors and either there was nothing to store
			// or the store succeeded.
			return (true);
		}
        
        /// <summary>
        /// Stores collection-object permit links. Each link's collection object must be loadable,
        /// and no object-ID remap is applied. Links that point at permits saved earlier in the job
        /// are moved to the permits' saved keys through PermitKeys. Saved link keys go to
        /// CollObjectPermitKeys.
        /// </summary>
        internal bool StoreData(Data.ExJobDataSet exJobDataSet, Data.ExCollObjectPermitTableRow exCollObjectPermitTableRow, ExJobDataSetRules.GenericKeysTable genericKeysTable, NameValueCollection errorTexts)
        {
            bool singleItem, flag;
            Data.CollObjectPermitTable collObjectPermitCopyTable;
            Data.CollectionDataSet dataSet;
            CollectionDataSetRules ruleset = new CollectionDataSetRules(this.DbSettings, this.LookupDataSet);

            dataSet = new CollectionDataSet();
            collObjectPermitCopyTable = dataSet.CollObjectPermitTable;

            singleItem = (exCollObjectPermitTableRow != null);

            //
            //	Copy CollectionObjectPermitTable
            //
            Data.CollObjectTable collObjectTable;
            // The CollObjectTable of the same CollectionDataSet acts as a local cache of the
            // objects that have already been checked.
            collObjectTable = dataSet.CollObjectTable;
            foreach (Data.ExCollObjectPermitTableRow exCollObjectPermitTableRowTmp in exJobDataSet.ExCollObjectPermitTable)
            {
                if (IsOperation(exCollObjectPermitTableRowTmp.ValExItemStatus, exCollObjectPermitTableRowTmp.ValExUpdKind, singleItem))
                {
                   
                    if (!singleItem || ((object)exCollObjectPermitTableRowTmp.ValExItemID).Equals(exCollObjectPermitTableRow.ValExItemID))
                    {
                        Data.CollObjectTableRow collObjectTableRow;

                        // The local table is searched first, so a database lookup only happens for
                        // an object that is not yet there.
                        collObjectTableRow = (Data.CollObjectTableRow)collObjectTable.Rows.Find(exCollObjectPermitTableRowTmp.ValObjectID);
                        // If not found in object
                        if (collObjectTableRow == null)
                        {
                            collObjectTableRow = collObjectTable.NewRow();
                            object objectID = exCollObjectPermitTableRowTmp.ValObjectID;
                            // The ValObjectID is used as submitted. A failed lookup sets the
                            // Ex_OBJINV status, but the link is still copied below.
                            if (!DataTableRules.LookupData(this.DbSettings, collObjectTable, objectID, collObjectTableRow))
                            {
                                exCollObjectPermitTableRowTmp.ValExItemStatus = LookupRowError(exCollObjectPermitTableRowTmp, exJobDataSet.ExCollObjectPermitTable.ColObjectID,
                                    Field.ToString(exCollObjectPermitTableRowTmp.ValExSourceRow), Resources.Ex_OBJINV, errorTexts);
                            }
                        }

                        // Inserts copy the link without checking that it is unique.
                        if (exCollObjectPermitTableRowTmp.ValExUpdKind.Equals(ExUpdKindType.Insert))
                        {
                            Data.CollObjectPermitTableRow collObjectPermitCopyRow;

                            collObjectPermitCopyRow = collObjectPermitCopyTable.NewRow();
                            ModifyExDataRowToCollObjectRow(exCollObjectPermitTableRowTmp, collObjectPermitCopyRow);
                            collObjectPermitCopyTable.AddRow(collObjectPermitCopyRow);
                        }
                        else if (exCollObjectPermitTableRowTmp.ValExUpdKind.Equals(ExUpdKindType.Update))
                        {
                            Data.CollObjectPermitTableRow collObjectPermitCopyRow;

                            collObjectPermitCopyRow = collObjectPermitCopyTable.NewRow();

                            // An update needs an existing ValCollObjectPermitID. If the lookup
                            // fails, the row gets an error status and nothing is copied.
                            if (DataTableRules.LookupData(this.DbSettings, collObjectPermitCopyTable, exCollObjectPermitTableRowTmp.ValCollObjectPermitID, collObjectPermitCopyRow))
                            {
                                collObjectPermitCopyRow = (Data.CollObjectPermitTableRow)collObjectPermitCopyTable.Rows.Find(exCollObjectPermitTableRowTmp.ValCollObjectPermitID);
                                ModifyExDataRowToCollObjectRow(exCollObjectPermitTableRowTmp, collObjectPermitCopyRow);
                            }
                            else
                            {
                                exCollObjectPermitTableRowTmp.ValExItemStatus = LookupRowError(exCollObjectPermitTableRowTmp, exJobDataSet.ExCollObjectPermitTable.ColCollObjectPermitID,
                                    Field.ToString(exCollObjectPermitTableRowTmp.ValExSourceRow), Resources.Ex_PUBLINV, errorTexts);
                            }
                        }
                        else
                        {
                            //
                            //	Unknown operation.
                            //
                            exCollObjectPermitTableRowTmp.ValExItemStatus = LookupRowError(exCollObjectPermitTableRowTmp, exJobDataSet.ExCollObjectPermitTable.ColExUpdKind,
                                Field.ToString(exCollObjectPermitTableRowTmp.ValExSourceRow), Resources.Ex_KINDERR, errorTexts);
                        }
                    }
                }
            }

            // An error on any ExCollObjectPermitTable row stops the store for every row.
            if (exJobDataSet.ExCollObjectPermitTable.HasErrors)
            {
                return (false);
            }

            //
            //	update possible permit IDs, for new permits
            //

            if (genericKeysTable.PermitKeys != null)
            {
                // Links to permits stored earlier get the saved permit key. Links whose
                // ValPermitID has no entry in PermitKeys keep their value.
                foreach (Data.CollObjectPermitTableRow collObjectPermitCopyRow in collObjectPermitCopyTable)
                {
                    if (collObjectPermitCopyRow.RowState != DataRowState.Deleted && collObjectPermitCopyRow.RowState != DataRowState.Detached)
                    {
                        if (genericKeysTable.PermitKeys.Contains(collObjectPermitCopyRow.ValPermitID))
                        {
                            // Only links whose ValPermitID has an entry in PermitKeys are
                            // rewritten, so IDs of permits that already existed pass through
                            // unchanged.
                            collObjectPermitCopyRow.ValPermitID = genericKeysTable.PermitKeys[collObjectPermitCopyRow.ValPermitID];
                        }
                    }
                }
            }

            // Without any links the store is skipped, and the method returns true even though
            // object rows may have been loaded.
            if (collObjectPermitCopyTable.Count > 0)
            {
                // CollObjectPermitKeys is captured before the store, which the status loop needs
                // to find each link's saved key.
                genericKeysTable.CollObjectPermitKeys = ExJobDataSetRules.GenericKeysTable.ExtractKeysTable(collObjectPermitCopyTable, collObjectPermitCopyTable.ColCollObjectPermitID);

                flag = false;
                try
                {
                    // Unlike the other overloads, the whole CollectionDataSet is passed, including
                    // the CollObjectTable rows loaded during validation.
                    flag = ruleset.StoreData(dataSet);

                    ExJobDataSetRules.GenericKeysTable.CopyNewKeysToExCollDataRow(genericKeysTable.CollObjectPermitKeys, collObjectPermitCopyTable, collObjectPermitCopyTable.ColCollObjectPermitID);

                    foreach (Data.ExCollObjectPermitTableRow exCollObjectPermitTableRowTmp in exJobDataSet.ExCollObjectPermitTable)
                    {
                        if (IsOperation(exCollObjectPermitTableRowTmp.ValExItemStatus, exCollObjectPermitTableRowTmp.ValExUpdKind, singleItem))
                        {
                            if (!singleItem || ((object)exCollObjectPermitTableRowTmp.ValExItemID).Equals(exCollObjectPermitTableRow.ValExItemID))
                            {
                                // Each processed link receives its status through
                                // LookupExDataStatus, using its original ValCollObjectPermitID.
                                exCollObjectPermitTableRowTmp.ValExItemStatus = LookupExDataStatus(flag, genericKeysTable.CollObjectPermitKeys[exCollObjectPermitTableRowTmp.ValCollObjectPermitID],
                                    collObjectPermitCopyTable, Field.ToString(exCollObjectPermitTableRowTmp.ValExSourceRow), errorTexts);
                            }
                        }
                    }
                }
                catch
                {
                    //
                    //	Mark all operations, intended for the current item, as error
                    //

                    if (singleItem)
                    {
                        Data.ExCollObjectPermitTableRow exCollObjectPermitTableRowTmp;

                        // Only in single-item mode is the requested Ex row marked as Error before
                        // the exception is rethrown.
                        exCollObjectPermitTableRowTmp = exJobDataSet.ExCollObjectPermitTable.FindByExItemID(
                            Convert.ToInt32(exCollObjectPermitTableRow.ValExItemID));

                        if (exCollObjectPermitTableRowTmp != null)
                        {
                            exCollObjectPermitTableRowTmp.ValExItemStatus = ExItemStatusType.Error;
                        }
                    }

                    throw;
                }

                //
                //	Exitting with error
                //

                if (!flag)
                {
                    return (flag);
                }
            }
            // Returns true when validation found no errors and either there was nothing to store
            // or the store succeeded.
            return (true);
        }

        /// <summary>
        /// Stores publications and their tags. Tags come from the pipe-separated ValTags on each Ex
        /// row. Saved keys go to PublicationKeys. After a store, the cached Code lookup dataset
        /// reloads its PublicationTable from the database.
        /// </summary>
        internal bool StoreData(Data.ExJobDataSet exJobDataSet, Data.ExPublicationTableRow exPublicationTableRow, ExJobDataSetRules.GenericKeysTable genericKeysTable, NameValueCollection errorTexts)
		{
			bool singleItem, flag;
			Data.PublicationTable publicationCopyTable;
            Data.PublicationTagTable publicationTagCopyTable;
			Data.PublicationTableRow publicationCopyRow;
            Data.PublicationTagTableRow publicationTagCopyRow;

			Data.PublicationDataSet dataSet;
			PublicationDataSetRules ruleset = new PublicationDataSetRules(this.DbSettings, this.LookupDataSet);

			dataSet = new PublicationDataSet();
			publicationCopyTable = dataSet.PublicationTable;
            publicationTagCopyTable = dataSet.PublicationTagTable;

			// In single-item mode only the publication whose ExItemID matches is copied. Its tag
			// rows are built the same way as in whole-table mode.
			singleItem = (exPublicationTableRow != null);
			
			//
			//	Copy PublicationTable
			//

			foreach(Data.ExPublicationTableRow exPublicationTableRowTmp in exJobDataSet.ExPublicationTable)
			{
				if(IsOperation(exPublicationTableRowTmp.ValExItemStatus, exPublicationTableRowTmp.ValExUpdKind, singleItem))
				{
					if(!singleItem || ((object) exPublicationTableRowTmp.ValExItemID).Equals(exPublicationTableRow.ValExItemID))
					{
						if(exPublicationTableRowTmp.ValExUpdKind.Equals(ExUpdKindType.Insert))
						{
							// An inserted publication is added with its submitted key, and tag
							// rows are then created for that key.
							publicationCopyRow = publicationCopyTable.NewRow();
							ModifyExDataRowToCollObjectRow(exPublicationTableRowTmp, publicationCopyRow);
							publicationCopyTable.AddRow(publicationCopyRow);

                            // Tags are split on '|' with empty segments dropped. For example,
                            // "x|y" gives two PublicationTagTable rows.
                            string[] tagTypes = Field.ToString(exPublicationTableRowTmp.ValTags).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                            foreach (String type in tagTypes)
                            {
                                publicationTagCopyRow = publicationTagCopyTable.NewRow();
                                // Each tag row takes the key of the publication row just added.
                                publicationTagCopyRow.ValPublID = publicationCopyRow.ValPublID;
                                publicationTagCopyRow.ValTagText = type;

                                publicationTagCopyTable.AddRow(publicationTagCopyRow);
                            }
						}
						else if(exPublicationTableRowTmp.ValExUpdKind.Equals(ExUpdKindType.Update))
						{
							// The fresh row is the target for loading the existing publication by
							// ValPublID.
							publicationCopyRow = publicationCopyTable.NewRow();

							// On a successful lookup, the Ex values are copied onto the loaded
							// publication and one tag row is added for each entry in ValTags. No
							// existing tag rows are loaded or removed here.
							if(DataTableRules.LookupData(this.DbSettings, publicationCopyTable, exPublicationTableRowTmp.ValPublID, publicationCopyRow))
							{
								publicationCopyRow = (Data.PublicationTableRow) publicationCopyTable.Rows.Find(exPublicationTableRowTmp.ValPublID);
								ModifyExDataRowToCollObjectRow(exPublicationTableRowTmp, publicationCopyRow);

                                // Tags for updates are parsed with the same '|' rule as for
                                // inserts.
                                string[] tagTypes = Field.ToString(exPublicationTableRowTmp.ValTags).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                                foreach (String type in tagTypes)
                                {
                                    publicationTagCopyRow = publicationTagCopyTable.NewRow();
                                    // Tag rows take the key of the publication row found in the
                                    // local table after the lookup.
                                    publicationTagCopyRow.ValPublID = publicationCopyRow.ValPublID;
                                    publicationTagCopyRow.ValTagText = type;

                                    publicationTagCopyTable.AddRow(publicationTagCopyRow);
                                }
							}
							else
							{
								exPublicationTableRowTmp.ValExItemStatus = LookupRowError(exPublicationTableRowTmp, exJobDataSet.ExPublicationTable.ColPublID,
									Field.ToString(exPublicationTableRowTmp.ValExSourceRow), Resources.Ex_PUBLINV, errorTexts);
							}
						}
						else
						{
							//
							//	Unknown operation.
							//
							exPublicationTableRowTmp.ValExItemStatus = LookupRowError(exPublicationTableRowTmp, exJobDataSet.ExPublicationTable.ColExUpdKind,
								Field.ToString(exPublicationTableRowTmp.ValExSourceRow), Resources.Ex_KINDERR, errorTexts);
						}
					}
				}
			}

			// Row errors anywhere in ExPublicationTable stop the publication store.
			if(exJobDataSet.ExPublicationTable.HasErrors)
			{
				return(false);
			}

			//
			//	Store data
			//

			if(publicationCopyTable.Count > 0)
			{
				// PublicationKeys records the pre-store keys of the publications collected in this
				// call.
				genericKeysTable.PublicationKeys = ExJobDataSetRules.GenericKeysTable.ExtractKeysTable(publicationCopyTable, publicationCopyTable.ColPublID);

				flag = false;
				try
				{
					// The publication table's dataset also holds the tag table, so the tag rows
					// added above are passed to the rule set together with the publications.
					flag = ruleset.StoreData(publicationCopyTable.DataSet, publicationCopyTable);

					ExJobDataSetRules.GenericKeysTable.CopyNewKeysToExCollDataRow(genericKeysTable.PublicationKeys, publicationCopyTable, publicationCopyTable.ColPublID);
					
					foreach(Data.ExPublicationTableRow exPublicationTableRowTmp in exJobDataSet.ExPublicationTable)
					{
						if(IsOperation(exPublicationTableRowTmp.ValExItemStatus, exPublicationTableRowTmp.ValExUpdKind, singleItem))
						{
							if(!singleItem || ((object) exPublicationTableRowTmp.ValExItemID).Equals(exPublicationTableRow.ValExItemID))
							{
								// Each processed row's status is derived from the store result and
								// its key in PublicationKeys.
								exPublicationTableRowTmp.ValExItemStatus = LookupExDataStatus(flag, genericKeysTable.PublicationKeys[exPublicationTableRowTmp.ValPublID], publicationCopyTable,
									Field.ToString(exPublicationTableRowTmp.ValExSourceRow), errorTexts);
							}
						}
					}

                    //
                    //	Update lookups
                    //

                    Pellavo.Data.Common.CodeDataSet codeDataSet = (Pellavo.Data.Common.CodeDataSet)LookupDataSet.GetDataSet("Code");
                    // The shared Code lookup dataset's PublicationTable is refreshed so that
                    // lookups include the stored publications. This happens whether flag is true
                    // or false.
                    Data.PublicationTable publicationTable = codeDataSet.PublicationTable;

                    // The table is cleared first so the fill does not leave old rows beside the
                    // reloaded ones.
                    publicationTable.Clear();

                    // The reload runs inside the try block, so if it fails, the requested single
                    // item is marked as Error and the exception is rethrown, even when the store
                    // itself succeeded.
                    DataSetRules.FillDataDirect(DbSettings, publicationTable.DataSet, publicationTable, null);
				}
				catch
				{
					//
					//	Mark all operations, intended for the current item, as error
					//

					if(singleItem)
					{
						Data.ExPublicationTableRow exPublicationTableRowTmp;

						// The requested Ex row is found by ExItemID and marked as Error before the
						// rethrow.
						exPublicationTableRowTmp = exJobDataSet.ExPublicationTable.FindByExItemID(
							Convert.ToInt32(exPublicationTableRow.ValExItemID));

						if(exPublicationTableRowTmp != null)
						{
							exPublicationTableRowTmp.ValExItemStatus = ExItemStatusType.Error;
						}
					}

					throw;
				}

				//
				//	Exitting with error
				//

				if(!flag)
				{
					return(flag);
				}
			}

			// Returns true when validation found no errors and either there was nothing to store
			// or the store and the lookup refresh both completed.
			return(true);
		}

		#endregion
    }
}
