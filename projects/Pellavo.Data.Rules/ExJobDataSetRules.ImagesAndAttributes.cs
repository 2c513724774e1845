/*
 * Pushes the image, parentage and attribute rows of an ExJobDataSet into their target datasets and
 * stores them, one target table per method. Each Save method takes the same three steps. First it
 * builds an in-memory target table from the qualifying source rows, adding new rows or loading
 * existing rows by ID so they can be updated or deleted. Then it replaces foreign IDs through the
 * IdMappings dictionaries, calls the matching rules object's StoreData, and writes a status back
 * onto each source row. Errors found while building make the method return false before anything
 * is stored, and MarkRowError receives messages with each error. When singleRow is given, only the
 * source row with its ExItemID is handled, and that row is marked Error if the store throws.
 */
namespace Pellavo.Data.Rules {
	using System;
	using Caltevan.Data.Rules;
	using Pellavo.Data.Common;
	using System.Data;
	using System.Collections.Specialized;
	
	/// <summary>
	/// A specific rule object for editing dataset instances of type
	/// <see cref="Pellavo.Data.Common.ExJobDataSet"/>.
	/// </summary>
	public partial class ExJobDataSetRules : DataSetRules {
		/// <summary>
		/// Saves image rows from job.ExImageTable through ImageDataSetRules. It returns false when
		/// the source table has errors after building or when StoreData reports failure, and true
		/// when no rows reach the target table. When rows are stored, mappings.ImageIds is replaced
		/// on each call. The TaxonIds, CollObjectIds and CollItemIds maps, when not null, are
		/// applied to the target rows first.
		/// </summary>
		internal bool SaveImageRows(ExJobDataSet job, ExImageTableRow singleRow, IdMappings mappings, System.Collections.Specialized.NameValueCollection messages)
		{
			ImageTable t;
			bool single;
			bool ok;
			ImageDataSet targetData;
			ImageTableRow newRow;
			ImageTableRow updateRow;
			ExImageTableRow failedRow;
			ImageDataSetRules rules = new ImageDataSetRules(base.DbSettings, base.LookupDataSet);
			
			// Add source tables
			targetData = new ImageDataSet();
			// t is the only table of targetData that gets filled, and StoreData below is pointed
			// at it.
			t = targetData.ImageTable;
			// A non-null singleRow switches to single-item mode, in which every loop below skips
			// source rows whose ExItemID differs from singleRow's.
			single = (singleRow != null);
			foreach (ExImageTableRow row in job.ExImageTable)
			{
				// ShouldProcessRow uses the row's status, its update kind and the single-mode flag
				// to decide whether this source row takes part. The same test is repeated after
				// the store, so the same rows receive a final status.
				if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single))
				{
					if (!single || row.ValExItemID.Equals(singleRow.ValExItemID))
					{
						if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
						{
							// Add rows are copied into a fresh target row without any database
							// lookup, so their ImageID is taken as given from the source.
							newRow = t.NewRow();
							CopyRowValues(row, newRow);
							t.AddRow(newRow);
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							updateRow = t.NewRow();
							// The lookup loads the stored image into t, so Find returns that
							// loaded row rather than the blank updateRow. Source values are then copied
							// onto it, which makes it an update.
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValImageID, updateRow))
							{
								updateRow = ((ImageTableRow) t.Rows.Find(row.ValImageID));
								CopyRowValues(row, updateRow);
							}
							else
							{
								// If no stored image has this ImageID, the row is marked with the
								// invalid-image message, keyed to its source row text. Processing
								// goes on, so every bad row in the batch is reported in one pass.
								row.ValExItemStatus = MarkRowError(row, job.ExImageTable.ColImageID, Field.ToString(row.ValExSourceRow), Resources.Ex_IMAGEINV, messages);
							}
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Delete))
						{
							// Delete loads the stored row into t without a blank row, then Find
							// returns that loaded row so Delete marks it for removal when t is
							// stored.
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValImageID, null))
							{
								((ImageTableRow) t.Rows.Find(row.ValImageID)).Delete();
							}
							else
							{
								row.ValExItemStatus = MarkRowError(row, job.ExImageTable.ColImageID, Field.ToString(row.ValExSourceRow), Resources.Ex_IMAGEINV, messages);
							}
						}
						else
						{
							// Any update kind other than Add, Update or Delete is reported against
							// the ExUpdKind column.
							row.ValExItemStatus = MarkRowError(row, job.ExImageTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, messages);
						}
					}
				}
			}
			// DataTable.HasErrors is true if any row in the source table carries an error, not
			// only rows handled in this call. A single bad row therefore blocks the whole table
			// from being stored.
			if (job.ExImageTable.HasErrors)
			{
				return false;
			}
			
			// Optional lookup of TaxonID
			if (mappings.TaxonIds != null)
			{
				// Remapping walks every target row of t but skips rows in the Deleted or Detached
				// state, whose current values can't be read or set in ADO.NET. For example, with
				// TaxonIds mapping 17 to 4203, a live row with TaxonID 17 is set to 4203, while
				// one with TaxonID 9, absent from the map, keeps 9.
				foreach (ImageTableRow targetRow in t)
				{
					if ((targetRow.RowState != DataRowState.Deleted) & (targetRow.RowState != DataRowState.Detached) && mappings.TaxonIds.Contains(targetRow.ValTaxonID))
					{
						targetRow.ValTaxonID = mappings.TaxonIds[targetRow.ValTaxonID];
					}
				}
			}
			
			// Optional lookup of ObjectID
			if (mappings.CollObjectIds != null)
			{
				// Same remapping, applied to the collection object reference.
				foreach (ImageTableRow targetRow in t)
				{
					if ((targetRow.RowState != DataRowState.Deleted) & (targetRow.RowState != DataRowState.Detached) && mappings.CollObjectIds.Contains(targetRow.ValObjectID))
					{
						targetRow.ValObjectID = mappings.CollObjectIds[targetRow.ValObjectID];
					}
				}
			}
			
			// Optional lookup of ItemID
			if (mappings.CollItemIds != null)
			{
				// Same remapping, applied to the collection item reference.
				foreach (ImageTableRow targetRow in t)
				{
					if ((targetRow.RowState != DataRowState.Deleted) & (targetRow.RowState != DataRowState.Detached) && mappings.CollItemIds.Contains(targetRow.ValItemID))
					{
						targetRow.ValItemID = mappings.CollItemIds[targetRow.ValItemID];
					}
				}
			}
			
			// Perform the StoreData() operation
			if (t.Count > 0)
			{
				// The ImageIds dictionary is built from the ImageID column before the store and
				// passed to FillColumnValues with the same table and column afterwards. ImageID is
				// never remapped here, so source rows can look it up by their own ImageID.
				mappings.ImageIds = ExJobDataSetRules.IdMappings.BuildColumnDictionary(t, t.ColImageID);
				ok = false;
				try
				{
					// StoreData writes only targetData.ImageTable. Its boolean result becomes this
					// method's return value and is also passed to ResolveItemStatus for each
					// source row.
					ok = rules.StoreData(targetData, targetData.ImageTable);
					ExJobDataSetRules.IdMappings.FillColumnValues(mappings.ImageIds, t, t.ColImageID);
					foreach (ExImageTableRow sourceRow in job.ExImageTable)
					{
						if (ShouldProcessRow(sourceRow.ValExItemStatus, sourceRow.ValExUpdKind, single))
						{
							if (!single || sourceRow.ValExItemID.Equals(singleRow.ValExItemID))
							{
								// Each qualifying source row gets its final status from the store
								// result and the dictionary entry for its ImageID.
								sourceRow.ValExItemStatus = ResolveItemStatus(ok, mappings.ImageIds[sourceRow.ValImageID], t, Field.ToString(sourceRow.ValExSourceRow), messages);
							}
						}
					}
				}
				catch
				{
					// On any exception from the store or the status pass, only single mode marks a
					// row Error before rethrowing. In batch mode no status is set here and the
					// exception propagates.
					if (single)
					{
						// The row is fetched again from the job table by ExItemID rather than
						// through singleRow itself, and if no row matches, nothing is marked.
						failedRow = job.ExImageTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
						if (failedRow != null)
						{
							failedRow.ValExItemStatus = ExItemStatusType.Error;
						}
					}
					throw;
				}
				return ok;
			}
			
			// No target rows means nothing to store, which counts as success.
			return true;
		}

		/// <summary>
		/// Saves collection object parentage rows through CollectionDataSetRules. Rows are keyed by
		/// ObjectID throughout: updates and deletes look up the existing parentage by the object's
		/// ID, and mappings.CollObjectParentageIds is keyed on the remapped ObjectID.
		/// </summary>
		internal bool SaveObjectParentages(ExJobDataSet job, ExCollObjectParentageTableRow singleRow, IdMappings mappings, System.Collections.Specialized.NameValueCollection messages)
		{
			CollObjectParentageTable t;
			bool single;
			CollectionDataSet targetData;
			object parentId;
			bool ok;
			CollObjectTable parentTable;
			CollObjectTableRow parentRow;
			CollObjectParentageTableRow newRow;
			CollObjectParentageTableRow updateRow;
			ExCollObjectParentageTableRow failedRow;
			CollectionDataSetRules rules = new CollectionDataSetRules(base.DbSettings, base.LookupDataSet);
			
			// Add source tables
			targetData = new CollectionDataSet();
			// parentTable receives the referenced collection objects only to check that they
			// exist, because StoreData is given only t.
			parentTable = targetData.CollObjectTable;
			t = targetData.CollObjectParentageTable;
			single = (singleRow != null);
			foreach (ExCollObjectParentageTableRow row in job.ExCollObjectParentageTable)
			{
				if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single))
				{
					if (!single || row.ValExItemID.Equals(singleRow.ValExItemID))
					{
						// Each parent object is looked up once per call. A repeat ObjectID finds
						// the row already loaded into parentTable.
						parentRow = ((CollObjectTableRow) parentTable.Rows.Find(row.ValObjectID));
						if (parentRow == null)
						{
							parentRow = parentTable.NewRow();
							parentId = row.ValObjectID;
							// The parent is looked up under its mapped ID when CollObjectIds has
							// one. For example, a source ObjectID 5 mapped to 812 is checked as
							// 812.
							if ((mappings.CollObjectIds != null) && mappings.CollObjectIds.Contains(parentId))
							{
								parentId = mappings.CollObjectIds[parentId];
							}
							if (!DataTableRules.LookupData(base.DbSettings, parentTable, parentId, parentRow))
							{
								// A missing parent object flags the row, but the row still goes
								// through the update-kind handling below. The HasErrors check
								// after the loop then stops the store.
								row.ValExItemStatus = MarkRowError(row, job.ExCollObjectParentageTable.ColObjectID, Field.ToString(row.ValExSourceRow), Resources.Ex_OBJINV, messages);
							}
						}
						if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
						{
							newRow = t.NewRow();
							CopyRowValues(row, newRow);
							t.AddRow(newRow);
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							updateRow = t.NewRow();
							// Updates use the same load-then-Find pattern as the image update,
							// with ObjectID as the key of the parentage table.
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValObjectID, updateRow))
							{
								updateRow = ((CollObjectParentageTableRow) t.Rows.Find(row.ValObjectID));
								CopyRowValues(row, updateRow);
							}
							else
							{
								row.ValExItemStatus = MarkRowError(row, job.ExCollObjectParentageTable.ColObjectID, Field.ToString(row.ValExSourceRow), Resources.Ex_OBJINV, messages);
							}
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Delete))
						{
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValObjectID, null))
							{
								((CollObjectParentageTableRow) t.Rows.Find(row.ValObjectID)).Delete();
							}
							else
							{
								row.ValExItemStatus = MarkRowError(row, job.ExCollObjectParentageTable.ColObjectID, Field.ToString(row.ValExSourceRow), Resources.Ex_OBJINV, messages);
							}
						}
						else
						{
							row.ValExItemStatus = MarkRowError(row, job.ExCollObjectParentageTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, messages);
						}
					}
				}
			}
			if (job.ExCollObjectParentageTable.HasErrors)
			{
				return false;
			}
			
			// Optional lookup of ObjectID
			if (mappings.CollObjectIds != null)
			{
				// Remaps ObjectID on live target rows as for images; the parent check above
				// already used the mapped ID.
				foreach (CollObjectParentageTableRow targetRow in t)
				{
					if ((targetRow.RowState != DataRowState.Deleted) & (targetRow.RowState != DataRowState.Detached) && mappings.CollObjectIds.Contains(targetRow.ValObjectID))
					{
						targetRow.ValObjectID = mappings.CollObjectIds[targetRow.ValObjectID];
					}
				}
			}
			
			// Perform the StoreData() operation
			if (t.Count > 0)
			{
				// The dictionary is built after the remap, so its keys are mapped ObjectIDs; with
				// 5 mapped to 812, the key is 812.
				mappings.CollObjectParentageIds = ExJobDataSetRules.IdMappings.BuildColumnDictionary(t, t.ColObjectID);
				ok = false;
				try
				{
					ok = rules.StoreData(targetData, targetData.CollObjectParentageTable);
					ExJobDataSetRules.IdMappings.FillColumnValues(mappings.CollObjectParentageIds, t, t.ColObjectID);
					foreach (ExCollObjectParentageTableRow sourceRow in job.ExCollObjectParentageTable)
					{
						if (ShouldProcessRow(sourceRow.ValExItemStatus, sourceRow.ValExUpdKind, single))
						{
							if (!single || sourceRow.ValExItemID.Equals(singleRow.ValExItemID))
							{
								// Source rows still hold the unmapped ObjectID, so it is
								// translated through CollObjectIds before indexing
								// CollObjectParentageIds. Using 5 directly would miss the key 812.
								parentId = sourceRow.ValObjectID;
								if ((mappings.CollObjectIds != null) && mappings.CollObjectIds.Contains(parentId))
								{
									parentId = mappings.CollObjectIds[parentId];
								}
								sourceRow.ValExItemStatus = ResolveItemStatus(ok, mappings.CollObjectParentageIds[parentId], t, Field.ToString(sourceRow.ValExSourceRow), messages);
							}
						}
					}
				}
				catch
				{
					// Same single-mode error marking as for images.
					if (single)
					{
						failedRow = job.ExCollObjectParentageTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
						if (failedRow != null)
						{
							failedRow.ValExItemStatus = ExItemStatusType.Error;
						}
					}
					throw;
				}
				return ok;
			}
			
			return true;
		}

		/// <summary>
		/// Saves collection object attribute rows through CollectionDataSetRules. The parent object
		/// is checked by ObjectID as for parentages. Updates, deletes and
		/// mappings.CollObjectAttrIds use AttrID, which no mapping changes, so source rows are
		/// looked up directly by ValAttrID after the store.
		/// </summary>
		internal bool SaveObjectAttrs(ExJobDataSet job, ExCollObjectAttrTableRow singleRow, IdMappings mappings, System.Collections.Specialized.NameValueCollection messages)
		{
			CollObjectAttrTable t;
			bool single;
			CollectionDataSet targetData;
			object parentId;
			bool ok;
			CollObjectTable parentTable;
			CollObjectTableRow parentRow;
			CollObjectAttrTableRow newRow;
			CollObjectAttrTableRow updateRow;
			ExCollObjectAttrTableRow failedRow;
			CollectionDataSetRules rules = new CollectionDataSetRules(base.DbSettings, base.LookupDataSet);
			
			// Add source tables
			targetData = new CollectionDataSet();
			parentTable = targetData.CollObjectTable;
			t = targetData.CollObjectAttrTable;
			single = (singleRow != null);
			foreach (ExCollObjectAttrTableRow row in job.ExCollObjectAttrTable)
			{
				if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single))
				{
					if (!single || row.ValExItemID.Equals(singleRow.ValExItemID))
					{
						// Parent objects are cached in parentTable the same way as in
						// SaveObjectParentages.
						parentRow = ((CollObjectTableRow) parentTable.Rows.Find(row.ValObjectID));
						if (parentRow == null)
						{
							parentRow = parentTable.NewRow();
							parentId = row.ValObjectID;
							if ((mappings.CollObjectIds != null) && mappings.CollObjectIds.Contains(parentId))
							{
								parentId = mappings.CollObjectIds[parentId];
							}
							if (!DataTableRules.LookupData(base.DbSettings, parentTable, parentId, parentRow))
							{
								row.ValExItemStatus = MarkRowError(row, job.ExCollObjectAttrTable.ColObjectID, Field.ToString(row.ValExSourceRow), Resources.Ex_OBJINV, messages);
							}
						}
						if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
						{
							newRow = t.NewRow();
							CopyRowValues(row, newRow);
							t.AddRow(newRow);
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							updateRow = t.NewRow();
							// Update and delete find the existing attribute by AttrID, with the
							// same load-then-Find pattern as the image update.
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValAttrID, updateRow))
							{
								updateRow = ((CollObjectAttrTableRow) t.Rows.Find(row.ValAttrID));
								CopyRowValues(row, updateRow);
							}
							else
							{
								// A missing attribute is reported against the ObjectID column on
								// update and against the AttrID column on delete.
								row.ValExItemStatus = MarkRowError(row, job.ExCollObjectAttrTable.ColObjectID, Field.ToString(row.ValExSourceRow), Resources.Ex_ATTRINV, messages);
							}
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Delete))
						{
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValAttrID, null))
							{
								((CollObjectAttrTableRow) t.Rows.Find(row.ValAttrID)).Delete();
							}
							else
							{
								row.ValExItemStatus = MarkRowError(row, job.ExCollObjectAttrTable.ColAttrID, Field.ToString(row.ValExSourceRow), Resources.Ex_ATTRINV, messages);
							}
						}
						else
						{
							row.ValExItemStatus = MarkRowError(row, job.ExCollObjectAttrTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, messages);
						}
					}
				}
			}
			if (job.ExCollObjectAttrTable.HasErrors)
			{
				return false;
			}
			
			// Optional lookup of ObjectID
			if (mappings.CollObjectIds != null)
			{
				foreach (CollObjectAttrTableRow targetRow in t)
				{
					// Only ObjectID is remapped. AttrID keeps its source value, so the later
					// dictionary lookup by sourceRow.ValAttrID matches.
					if ((targetRow.RowState != DataRowState.Deleted) & (targetRow.RowState != DataRowState.Detached) && mappings.CollObjectIds.Contains(targetRow.ValObjectID))
					{
						targetRow.ValObjectID = mappings.CollObjectIds[targetRow.ValObjectID];
					}
				}
			}
			
			// Perform the StoreData() operation
			if (t.Count > 0)
			{
				// Keyed on AttrID before the store and filled after it, like ImageIds.
				mappings.CollObjectAttrIds = ExJobDataSetRules.IdMappings.BuildColumnDictionary(t, t.ColAttrID);
				ok = false;
				try
				{
					ok = rules.StoreData(targetData, targetData.CollObjectAttrTable);
					ExJobDataSetRules.IdMappings.FillColumnValues(mappings.CollObjectAttrIds, t, t.ColAttrID);
					foreach (ExCollObjectAttrTableRow sourceRow in job.ExCollObjectAttrTable)
					{
						if (ShouldProcessRow(sourceRow.ValExItemStatus, sourceRow.ValExUpdKind, single))
						{
							if (!single || sourceRow.ValExItemID.Equals(singleRow.ValExItemID))
							{
								sourceRow.ValExItemStatus = ResolveItemStatus(ok, mappings.CollObjectAttrIds[sourceRow.ValAttrID], t, Field.ToString(sourceRow.ValExSourceRow), messages);
							}
						}
					}
				}
				catch
				{
					// Same single-mode error marking as for images.
					if (single)
					{
						failedRow = job.ExCollObjectAttrTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
						if (failedRow != null)
						{
							failedRow.ValExItemStatus = ExItemStatusType.Error;
						}
					}
					throw;
				}
				return ok;
			}
			
			return true;
		}

		/// <summary>
		/// Saves collection item attribute rows through CollectionDataSetRules. It follows
		/// SaveObjectAttrs, except that the parent is a collection item looked up by ItemID and
		/// mapped through CollItemIds.
		/// </summary>
		internal bool SaveItemAttrs(ExJobDataSet job, ExCollItemAttrTableRow singleRow, IdMappings mappings, System.Collections.Specialized.NameValueCollection messages)
		{
			CollItemAttrTable t;
			bool single;
			CollectionDataSet targetData;
			object parentId;
			bool ok;
			CollItemTable parentTable;
			CollItemTableRow parentRow;
			CollItemAttrTableRow newRow;
			CollItemAttrTableRow updateRow;
			ExCollItemAttrTableRow failedRow;
			CollectionDataSetRules rules = new CollectionDataSetRules(base.DbSettings, base.LookupDataSet);
			
			// Add source tables
			targetData = new CollectionDataSet();
			parentTable = targetData.CollItemTable;
			t = targetData.CollItemAttrTable;
			single = (singleRow != null);
			foreach (ExCollItemAttrTableRow row in job.ExCollItemAttrTable)
			{
				if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single))
				{
					if (!single || row.ValExItemID.Equals(singleRow.ValExItemID))
					{
						// Parent items are cached in parentTable by their source ItemID, and a
						// miss loads the item under its mapped ID.
						parentRow = ((CollItemTableRow) parentTable.Rows.Find(row.ValItemID));
						if (parentRow == null)
						{
							parentRow = parentTable.NewRow();
							parentId = row.ValItemID;
							if ((mappings.CollItemIds != null) && mappings.CollItemIds.Contains(parentId))
							{
								parentId = mappings.CollItemIds[parentId];
							}
							if (!DataTableRules.LookupData(base.DbSettings, parentTable, parentId, parentRow))
							{
								row.ValExItemStatus = MarkRowError(row, job.ExCollItemAttrTable.ColItemID, Field.ToString(row.ValExSourceRow), Resources.Ex_ITEMINV, messages);
							}
						}
						if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
						{
							newRow = t.NewRow();
							CopyRowValues(row, newRow);
							t.AddRow(newRow);
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							updateRow = t.NewRow();
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValAttrID, updateRow))
							{
								updateRow = ((CollItemAttrTableRow) t.Rows.Find(row.ValAttrID));
								CopyRowValues(row, updateRow);
							}
							else
							{
								// A missing attribute is reported against the ItemID column on
								// update and against the AttrID column on delete.
								row.ValExItemStatus = MarkRowError(row, job.ExCollItemAttrTable.ColItemID, Field.ToString(row.ValExSourceRow), Resources.Ex_ATTRINV, messages);
							}
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Delete))
						{
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValAttrID, null))
							{
								((CollItemAttrTableRow) t.Rows.Find(row.ValAttrID)).Delete();
							}
							else
							{
								row.ValExItemStatus = MarkRowError(row, job.ExCollItemAttrTable.ColAttrID, Field.ToString(row.ValExSourceRow), Resources.Ex_ATTRINV, messages);
							}
						}
						else
						{
							row.ValExItemStatus = MarkRowError(row, job.ExCollItemAttrTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, messages);
						}
					}
				}
			}
			if (job.ExCollItemAttrTable.HasErrors)
			{
				return false;
			}
			
			// Optional lookup of ItemID
			if (mappings.CollItemIds != null)
			{
				foreach (CollItemAttrTableRow targetRow in t)
				{
					// Remaps ItemID on live rows. AttrID is left alone, so
					// mappings.CollItemAttrIds can be indexed by the source AttrID after the
					// store.
					if ((targetRow.RowState != DataRowState.Deleted) & (targetRow.RowState != DataRowState.Detached) && mappings.CollItemIds.Contains(targetRow.ValItemID))
					{
						targetRow.ValItemID = mappings.CollItemIds[targetRow.ValItemID];
					}
				}
			}
			
			// Perform the StoreData() operation
			if (t.Count > 0)
			{
				mappings.CollItemAttrIds = ExJobDataSetRules.IdMappings.BuildColumnDictionary(t, t.ColAttrID);
				ok = false;
				try
				{
					ok = rules.StoreData(targetData, targetData.CollItemAttrTable);
					ExJobDataSetRules.IdMappings.FillColumnValues(mappings.CollItemAttrIds, t, t.ColAttrID);
					foreach (ExCollItemAttrTableRow sourceRow in job.ExCollItemAttrTable)
					{
						if (ShouldProcessRow(sourceRow.ValExItemStatus, sourceRow.ValExUpdKind, single))
						{
							if (!single || sourceRow.ValExItemID.Equals(singleRow.ValExItemID))
							{
								sourceRow.ValExItemStatus = ResolveItemStatus(ok, mappings.CollItemAttrIds[sourceRow.ValAttrID], t, Field.ToString(sourceRow.ValExSourceRow), messages);
							}
						}
					}
				}
				catch
				{
					// Same single-mode error marking as for images.
					if (single)
					{
						failedRow = job.ExCollItemAttrTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
						if (failedRow != null)
						{
							failedRow.ValExItemStatus = ExItemStatusType.Error;
						}
					}
					throw;
				}
				return ok;
			}
			
			return true;
		}

		/// <summary>
		/// Saves taxon attribute rows through TaxonDataSetRules in the same pattern as the
		/// collection attribute methods. The parent here is the taxon, its mapping is TaxonIds, and
		/// the result dictionary is mappings.TaxonAttrIds.
		/// </summary>
		internal bool SaveTaxonAttrs(ExJobDataSet job, ExTaxonAttrTableRow singleRow, IdMappings mappings, System.Collections.Specialized.NameValueCollection messages)
		{
			TaxonAttrTable t;
			bool single;
			TaxonDataSet targetData;
			object parentId;
			bool ok;
			TaxonTable parentTable;
			TaxonTableRow parentRow;
			TaxonAttrTableRow newRow;
			TaxonAttrTableRow updateRow;
			ExTaxonAttrTableRow failedRow;
			TaxonDataSetRules rules = new TaxonDataSetRules(base.DbSettings, base.LookupDataSet);
			
			// Add source tables
			targetData = new TaxonDataSet();
			parentTable = targetData.TaxonTable;
			t = targetData.TaxonAttrTable;
			single = (singleRow != null);
			foreach (ExTaxonAttrTableRow row in job.ExTaxonAttrTable)
			{
				if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single))
				{
					if (!single || row.ValExItemID.Equals(singleRow.ValExItemID))
					{
						// Parent taxa are cached in parentTable by source TaxonID, and a miss
						// checks the taxon under its mapped ID.
						parentRow = ((TaxonTableRow) parentTable.Rows.Find(row.ValTaxonID));
						if (parentRow == null)
						{
							parentRow = parentTable.NewRow();
							parentId = row.ValTaxonID;
							if ((mappings.TaxonIds != null) && mappings.TaxonIds.Contains(parentId))
							{
								parentId = mappings.TaxonIds[parentId];
							}
							if (!DataTableRules.LookupData(base.DbSettings, parentTable, parentId, parentRow))
							{
								row.ValExItemStatus = MarkRowError(row, job.ExTaxonAttrTable.ColTaxonID, Field.ToString(row.ValExSourceRow), Resources.Ex_TAXONINV, messages);
							}
						}
						if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
						{
							newRow = t.NewRow();
							CopyRowValues(row, newRow);
							t.AddRow(newRow);
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							updateRow = t.NewRow();
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValAttrID, updateRow))
							{
								updateRow = ((TaxonAttrTableRow) t.Rows.Find(row.ValAttrID));
								CopyRowValues(row, updateRow);
							}
							else
							{
								// A missing attribute is reported against the TaxonID column with
								// the invalid-attribute message, on update here and on delete
								// below.
								row.ValExItemStatus = MarkRowError(row, job.ExTaxonAttrTable.ColTaxonID, Field.ToString(row.ValExSourceRow), Resources.Ex_ATTRINV, messages);
							}
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Delete))
						{
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValAttrID, null))
							{
								((TaxonAttrTableRow) t.Rows.Find(row.ValAttrID)).Delete();
							}
							else
							{
								row.ValExItemStatus = MarkRowError(row, job.ExTaxonAttrTable.ColTaxonID, Field.ToString(row.ValExSourceRow), Resources.Ex_ATTRINV, messages);
							}
						}
						else
						{
							// Unknown update kinds go to the ExUpdKind column, as in the other
							// methods.
							row.ValExItemStatus = MarkRowError(row, job.ExTaxonAttrTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, messages);
						}
					}
				}
			}
			if (job.ExTaxonAttrTable.HasErrors)
			{
				return false;
			}
			
			// Optional lookup of TaxonID
			if (mappings.TaxonIds != null)
			{
				foreach (TaxonAttrTableRow targetRow in t)
				{
					// Remaps TaxonID on live rows only; AttrID keeps its source value for the
					// lookup after the store.
					if ((targetRow.RowState != DataRowState.Deleted) & (targetRow.RowState != DataRowState.Detached) && mappings.TaxonIds.Contains(targetRow.ValTaxonID))
					{
						targetRow.ValTaxonID = mappings.TaxonIds[targetRow.ValTaxonID];
					}
				}
			}
			
			// Perform the StoreData() operation
			if (t.Count > 0)
			{
				// TaxonAttrIds is keyed on AttrID before the store and completed by
				// FillColumnValues afterwards.
				mappings.TaxonAttrIds = ExJobDataSetRules.IdMappings.BuildColumnDictionary(t, t.ColAttrID);
				ok = false;
				try
				{
					ok = rules.StoreData(targetData, targetData.TaxonAttrTable);
					ExJobDataSetRules.IdMappings.FillColumnValues(mappings.TaxonAttrIds, t, t.ColAttrID);
					foreach (ExTaxonAttrTableRow sourceRow in job.ExTaxonAttrTable)
					{
						if (ShouldProcessRow(sourceRow.ValExItemStatus, sourceRow.ValExUpdKind, single))
						{
							if (!single || sourceRow.ValExItemID.Equals(singleRow.ValExItemID))
							{
								sourceRow.ValExItemStatus = ResolveItemStatus(ok, mappings.TaxonAttrIds[sourceRow.ValAttrID], t, Field.ToString(sourceRow.ValExSourceRow), messages);
							}
						}
					}
				}
				catch
				{
					// Same single-mode error marking as for images.
					if (single)
					{
						failedRow = job.ExTaxonAttrTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
						if (failedRow != null)
						{
							failedRow.ValExItemStatus = ExItemStatusType.Error;
						}
					}
					throw;
				}
				return ok;
			}
			
			// As in the other methods, an empty target table returns true without calling
			// StoreData.
			return true;
		}
	}
}
