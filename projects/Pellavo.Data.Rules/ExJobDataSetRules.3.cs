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
		/// Applies the staged image changes to a fresh ImageDataSet and stores them. It then sets a
		/// status per processed source row. If singleRow is given, only the row with the same
		/// ExItemID is processed. Returns false on source errors or a failed store.
		/// </summary>
		internal bool SaveImageRows(ExJobDataSet job, ExImageTableRow singleRow, IdMappings mappings, System.Collections.Specialized.NameValueCollection messages)
		{
			ImageTable t;
			bool single;
			bool ok;
			ImageDataSet dataset5;
			ImageTableRow row2;
			ImageTableRow row3;
			ExImageTableRow row4;
			ImageDataSetRules rules = new ImageDataSetRules(base.DbSettings, base.LookupDataSet);
			
			// Add source tables
			dataset5 = new ImageDataSet();
			t = dataset5.ImageTable;
			single = (singleRow != null);
			foreach (ExImageTableRow row in job.ExImageTable)
			{
				if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single))
				{
					if (!single || row.ValExItemID.Equals(singleRow.ValExItemID))
					{
						// Update kind 1 adds, 2 updates and 3 deletes. Any other value is recorded
						// as a kind error for that row.
						if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
						{
							row2 = t.NewRow();
							CopyRowValues(row, row2);
							t.AddRow(row2);
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							row3 = t.NewRow();
							// The lookup loads the stored image into t, so Find returns that
							// loaded row rather than the blank row3. Source values are then copied
							// onto it, which makes it an update.
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValImageID, row3))
							{
								row3 = ((ImageTableRow) t.Rows.Find(row.ValImageID));
								CopyRowValues(row, row3);
							}
							else
							{
								row.ValExItemStatus = MarkRowError(row, job.ExImageTable.ColImageID, Field.ToString(row.ValExSourceRow), Resources.Ex_IMAGEINV, messages);
							}
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Delete))
						{
							// No target row is passed, yet the record must still end up in t for
							// Find to return it and mark it deleted.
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
							row.ValExItemStatus = MarkRowError(row, job.ExImageTable.ColExUpdKind, Field.ToString(row.ValExSourceRow), Resources.Ex_KINDERR, messages);
						}
					}
				}
			}
			// Any error row in the source table stops the step before anything is stored. This
			// includes rows marked in the loop above, so a single bad row blocks the whole batch.
			if (job.ExImageTable.HasErrors)
			{
				return false;
			}
			
			// Optional lookup of TaxonID
			if (mappings.TaxonIds != null)
			{
				foreach (ImageTableRow row5 in t)
				{
					// Reading a field of a deleted row throws in ADO.NET, so deleted and detached
					// rows are skipped. Only rows still in play get their source ID replaced with
					// the ID an earlier import gave it.
					if ((row5.RowState != DataRowState.Deleted) & (row5.RowState != DataRowState.Detached) && mappings.TaxonIds.Contains(row5.ValTaxonID))
					{
						row5.ValTaxonID = mappings.TaxonIds[row5.ValTaxonID];
					}
				}
			}
			
			// Optional lookup of ObjectID
			if (mappings.CollObjectIds != null)
			{
				foreach (ImageTableRow row6 in t)
				{
					if ((row6.RowState != DataRowState.Deleted) & (row6.RowState != DataRowState.Detached) && mappings.CollObjectIds.Contains(row6.ValObjectID))
					{
						row6.ValObjectID = mappings.CollObjectIds[row6.ValObjectID];
					}
				}
			}
			
			// Optional lookup of ItemID
			if (mappings.CollItemIds != null)
			{
				foreach (ImageTableRow row7 in t)
				{
					if ((row7.RowState != DataRowState.Deleted) & (row7.RowState != DataRowState.Detached) && mappings.CollItemIds.Contains(row7.ValItemID))
					{
						row7.ValItemID = mappings.CollItemIds[row7.ValItemID];
					}
				}
			}
			
			// Perform the StoreData() operation
			if (t.Count > 0)
			{
				// Keys are snapshotted before StoreData and filled in after it, so each image ID
				// as it stood in the source can be matched to the value the row holds once stored.
				// Later tables remap against this dictionary, so it must be built before the save.
				mappings.ImageIds = ExJobDataSetRules.IdMappings.BuildColumnDictionary(t, t.ColImageID);
				ok = false;
				try
				{
					ok = rules.StoreData(dataset5, dataset5.ImageTable);
					// This must run after StoreData so it captures the values the save gave the
					// rows. Status resolution below indexes this dictionary by the row's own
					// source image ID.
					ExJobDataSetRules.IdMappings.FillColumnValues(mappings.ImageIds, t, t.ColImageID);
					foreach (ExImageTableRow row10 in job.ExImageTable)
					{
						if (ShouldProcessRow(row10.ValExItemStatus, row10.ValExUpdKind, single))
						{
							if (!single || row10.ValExItemID.Equals(singleRow.ValExItemID))
							{
								// Only rows picked in the first pass are revisited, using the same
								// filter, so rows skipped there keep their status.
								row10.ValExItemStatus = ResolveItemStatus(ok, mappings.ImageIds[row10.ValImageID], t, Field.ToString(row10.ValExSourceRow), messages);
							}
						}
					}
				}
				catch
				{
					// In single-row mode only that row is marked Error before the exception is
					// rethrown. In batch mode the statuses stay as they were and the caller sees
					// the exception.
					if (single)
					{
						row4 = job.ExImageTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
						if (row4 != null)
						{
							row4.ValExItemStatus = ExItemStatusType.Error;
						}
					}
					throw;
				}
				return ok;
			}
			
			return true;
		}

		/// <summary>
		/// Same flow as SaveImageRows for object parentage, keyed by ObjectID. Each parent object
		/// must also be found in the database.
		/// </summary>
		internal bool SaveObjectParentages(ExJobDataSet job, ExCollObjectParentageTableRow singleRow, IdMappings mappings, System.Collections.Specialized.NameValueCollection messages)
		{
			CollObjectParentageTable t;
			bool single;
			CollectionDataSet dataset6;
			object obj2;
			bool ok;
			CollObjectTable table2;
			CollObjectTableRow row2;
			CollObjectParentageTableRow row3;
			CollObjectParentageTableRow row4;
			ExCollObjectParentageTableRow row5;
			CollectionDataSetRules rules = new CollectionDataSetRules(base.DbSettings, base.LookupDataSet);
			
			// Add source tables
			dataset6 = new CollectionDataSet();
			table2 = dataset6.CollObjectTable;
			t = dataset6.CollObjectParentageTable;
			single = (singleRow != null);
			foreach (ExCollObjectParentageTableRow row in job.ExCollObjectParentageTable)
			{
				if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single))
				{
					if (!single || row.ValExItemID.Equals(singleRow.ValExItemID))
					{
						// Each parent object is looked up once per call. A repeat ObjectID finds
						// the row already loaded into table2.
						row2 = ((CollObjectTableRow) table2.Rows.Find(row.ValObjectID));
						if (row2 == null)
						{
							row2 = table2.NewRow();
							obj2 = row.ValObjectID;
							// The parent is looked up under its remapped ID when it was imported
							// earlier in this job. The source row itself keeps its original ID
							// until the remap pass below.
							if ((mappings.CollObjectIds != null) && mappings.CollObjectIds.Contains(obj2))
							{
								obj2 = mappings.CollObjectIds[obj2];
							}
							// A missing parent is logged, but the row still goes on to the kind
							// checks, so one row can collect more than one message. The HasErrors
							// check below still stops the save.
							if (!DataTableRules.LookupData(base.DbSettings, table2, obj2, row2))
							{
								row.ValExItemStatus = MarkRowError(row, job.ExCollObjectParentageTable.ColObjectID, Field.ToString(row.ValExSourceRow), Resources.Ex_OBJINV, messages);
							}
						}
						if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
						{
							row3 = t.NewRow();
							CopyRowValues(row, row3);
							t.AddRow(row3);
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							row4 = t.NewRow();
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValObjectID, row4))
							{
								row4 = ((CollObjectParentageTableRow) t.Rows.Find(row.ValObjectID));
								CopyRowValues(row, row4);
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
				foreach (CollObjectParentageTableRow row6 in t)
				{
					if ((row6.RowState != DataRowState.Deleted) & (row6.RowState != DataRowState.Detached) && mappings.CollObjectIds.Contains(row6.ValObjectID))
					{
						row6.ValObjectID = mappings.CollObjectIds[row6.ValObjectID];
					}
				}
			}
			
			// Perform the StoreData() operation
			if (t.Count > 0)
			{
				// The snapshot is keyed by ObjectID, the key this table is found by.
				mappings.CollObjectParentageIds = ExJobDataSetRules.IdMappings.BuildColumnDictionary(t, t.ColObjectID);
				ok = false;
				try
				{
					ok = rules.StoreData(dataset6, dataset6.CollObjectParentageTable);
					ExJobDataSetRules.IdMappings.FillColumnValues(mappings.CollObjectParentageIds, t, t.ColObjectID);
					foreach (ExCollObjectParentageTableRow row7 in job.ExCollObjectParentageTable)
					{
						if (ShouldProcessRow(row7.ValExItemStatus, row7.ValExUpdKind, single))
						{
							if (!single || row7.ValExItemID.Equals(singleRow.ValExItemID))
							{
								obj2 = row7.ValObjectID;
								if ((mappings.CollObjectIds != null) && mappings.CollObjectIds.Contains(obj2))
								{
									obj2 = mappings.CollObjectIds[obj2];
								}
								row7.ValExItemStatus = ResolveItemStatus(ok, mappings.CollObjectParentageIds[obj2], t, Field.ToString(row7.ValExSourceRow), messages);
							}
						}
					}
				}
				catch
				{
					if (single)
					{
						row5 = job.ExCollObjectParentageTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
						if (row5 != null)
						{
							row5.ValExItemStatus = ExItemStatusType.Error;
						}
					}
					throw;
				}
				return ok;
			}
			
			return true;
		}

		/// <summary>
		/// Same flow for object attributes. Rows are keyed by AttrID, and each parent object is
		/// checked under its remapped ID.
		/// </summary>
		internal bool SaveObjectAttrs(ExJobDataSet job, ExCollObjectAttrTableRow singleRow, IdMappings mappings, System.Collections.Specialized.NameValueCollection messages)
		{
			CollObjectAttrTable t;
			bool single;
			CollectionDataSet dataset7;
			object obj2;
			bool ok;
			CollObjectTable table2;
			CollObjectTableRow row2;
			CollObjectAttrTableRow row3;
			CollObjectAttrTableRow row4;
			ExCollObjectAttrTableRow row5;
			CollectionDataSetRules rules = new CollectionDataSetRules(base.DbSettings, base.LookupDataSet);
			
			// Add source tables
			dataset7 = new CollectionDataSet();
			table2 = dataset7.CollObjectTable;
			t = dataset7.CollObjectAttrTable;
			single = (singleRow != null);
			foreach (ExCollObjectAttrTableRow row in job.ExCollObjectAttrTable)
			{
				if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single))
				{
					if (!single || row.ValExItemID.Equals(singleRow.ValExItemID))
					{
						row2 = ((CollObjectTableRow) table2.Rows.Find(row.ValObjectID));
						if (row2 == null)
						{
							row2 = table2.NewRow();
							obj2 = row.ValObjectID;
							if ((mappings.CollObjectIds != null) && mappings.CollObjectIds.Contains(obj2))
							{
								obj2 = mappings.CollObjectIds[obj2];
							}
							if (!DataTableRules.LookupData(base.DbSettings, table2, obj2, row2))
							{
								row.ValExItemStatus = MarkRowError(row, job.ExCollObjectAttrTable.ColObjectID, Field.ToString(row.ValExSourceRow), Resources.Ex_OBJINV, messages);
							}
						}
						if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
						{
							row3 = t.NewRow();
							CopyRowValues(row, row3);
							t.AddRow(row3);
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							row4 = t.NewRow();
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValAttrID, row4))
							{
								row4 = ((CollObjectAttrTableRow) t.Rows.Find(row.ValAttrID));
								CopyRowValues(row, row4);
							}
							else
							{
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
				foreach (CollObjectAttrTableRow row6 in t)
				{
					if ((row6.RowState != DataRowState.Deleted) & (row6.RowState != DataRowState.Detached) && mappings.CollObjectIds.Contains(row6.ValObjectID))
					{
						row6.ValObjectID = mappings.CollObjectIds[row6.ValObjectID];
					}
				}
			}
			
			// Perform the StoreData() operation
			if (t.Count > 0)
			{
				// The snapshot is keyed by AttrID. Later status lookups use each source row's
				// AttrID.
				mappings.CollObjectAttrIds = ExJobDataSetRules.IdMappings.BuildColumnDictionary(t, t.ColAttrID);
				ok = false;
				try
				{
					ok = rules.StoreData(dataset7, dataset7.CollObjectAttrTable);
					ExJobDataSetRules.IdMappings.FillColumnValues(mappings.CollObjectAttrIds, t, t.ColAttrID);
					foreach (ExCollObjectAttrTableRow row7 in job.ExCollObjectAttrTable)
					{
						if (ShouldProcessRow(row7.ValExItemStatus, row7.ValExUpdKind, single))
						{
							if (!single || row7.ValExItemID.Equals(singleRow.ValExItemID))
							{
								row7.ValExItemStatus = ResolveItemStatus(ok, mappings.CollObjectAttrIds[row7.ValAttrID], t, Field.ToString(row7.ValExSourceRow), messages);
							}
						}
					}
				}
				catch
				{
					if (single)
					{
						row5 = job.ExCollObjectAttrTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
						if (row5 != null)
						{
							row5.ValExItemStatus = ExItemStatusType.Error;
						}
					}
					throw;
				}
				return ok;
			}
			
			return true;
		}

		/// <summary>
		/// Same flow for item attributes. The parent items are checked and remapped through the
		/// ItemID mapping.
		/// </summary>
		internal bool SaveItemAttrs(ExJobDataSet job, ExCollItemAttrTableRow singleRow, IdMappings mappings, System.Collections.Specialized.NameValueCollection messages)
		{
			CollItemAttrTable t;
			bool single;
			CollectionDataSet dataset8;
			object obj2;
			bool ok;
			CollItemTable table2;
			CollItemTableRow row2;
			CollItemAttrTableRow row3;
			CollItemAttrTableRow row4;
			ExCollItemAttrTableRow row5;
			CollectionDataSetRules rules = new CollectionDataSetRules(base.DbSettings, base.LookupDataSet);
			
			// Add source tables
			dataset8 = new CollectionDataSet();
			table2 = dataset8.CollItemTable;
			t = dataset8.CollItemAttrTable;
			single = (singleRow != null);
			foreach (ExCollItemAttrTableRow row in job.ExCollItemAttrTable)
			{
				if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single))
				{
					if (!single || row.ValExItemID.Equals(singleRow.ValExItemID))
					{
						row2 = ((CollItemTableRow) table2.Rows.Find(row.ValItemID));
						if (row2 == null)
						{
							row2 = table2.NewRow();
							obj2 = row.ValItemID;
							// The ItemID mapping from an earlier step is used so items created in
							// this job are found.
							if ((mappings.CollItemIds != null) && mappings.CollItemIds.Contains(obj2))
							{
								obj2 = mappings.CollItemIds[obj2];
							}
							if (!DataTableRules.LookupData(base.DbSettings, table2, obj2, row2))
							{
								row.ValExItemStatus = MarkRowError(row, job.ExCollItemAttrTable.ColItemID, Field.ToString(row.ValExSourceRow), Resources.Ex_ITEMINV, messages);
							}
						}
						if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
						{
							row3 = t.NewRow();
							CopyRowValues(row, row3);
							t.AddRow(row3);
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							row4 = t.NewRow();
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValAttrID, row4))
							{
								row4 = ((CollItemAttrTableRow) t.Rows.Find(row.ValAttrID));
								CopyRowValues(row, row4);
							}
							else
							{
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
				foreach (CollItemAttrTableRow row6 in t)
				{
					if ((row6.RowState != DataRowState.Deleted) & (row6.RowState != DataRowState.Detached) && mappings.CollItemIds.Contains(row6.ValItemID))
					{
						row6.ValItemID = mappings.CollItemIds[row6.ValItemID];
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
					ok = rules.StoreData(dataset8, dataset8.CollItemAttrTable);
					ExJobDataSetRules.IdMappings.FillColumnValues(mappings.CollItemAttrIds, t, t.ColAttrID);
					foreach (ExCollItemAttrTableRow row7 in job.ExCollItemAttrTable)
					{
						if (ShouldProcessRow(row7.ValExItemStatus, row7.ValExUpdKind, single))
						{
							if (!single || row7.ValExItemID.Equals(singleRow.ValExItemID))
							{
								row7.ValExItemStatus = ResolveItemStatus(ok, mappings.CollItemAttrIds[row7.ValAttrID], t, Field.ToString(row7.ValExSourceRow), messages);
							}
						}
					}
				}
				catch
				{
					if (single)
					{
						row5 = job.ExCollItemAttrTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
						if (row5 != null)
						{
							row5.ValExItemStatus = ExItemStatusType.Error;
						}
					}
					throw;
				}
				return ok;
			}
			
			return true;
		}

		/// <summary>
		/// Same flow for taxon attributes. The parent taxa are checked and remapped through the
		/// TaxonID mapping.
		/// </summary>
		internal bool SaveTaxonAttrs(ExJobDataSet job, ExTaxonAttrTableRow singleRow, IdMappings mappings, System.Collections.Specialized.NameValueCollection messages)
		{
			TaxonAttrTable t;
			bool single;
			TaxonDataSet dataset9;
			object obj2;
			bool ok;
			TaxonTable table2;
			TaxonTableRow row2;
			TaxonAttrTableRow row3;
			TaxonAttrTableRow row4;
			ExTaxonAttrTableRow row5;
			TaxonDataSetRules rules = new TaxonDataSetRules(base.DbSettings, base.LookupDataSet);
			
			// Add source tables
			dataset9 = new TaxonDataSet();
			table2 = dataset9.TaxonTable;
			t = dataset9.TaxonAttrTable;
			single = (singleRow != null);
			foreach (ExTaxonAttrTableRow row in job.ExTaxonAttrTable)
			{
				if (ShouldProcessRow(row.ValExItemStatus, row.ValExUpdKind, single))
				{
					if (!single || row.ValExItemID.Equals(singleRow.ValExItemID))
					{
						row2 = ((TaxonTableRow) table2.Rows.Find(row.ValTaxonID));
						if (row2 == null)
						{
							row2 = table2.NewRow();
							obj2 = row.ValTaxonID;
							// Taxa imported earlier in this job are looked up under their mapped
							// ID.
							if ((mappings.TaxonIds != null) && mappings.TaxonIds.Contains(obj2))
							{
								obj2 = mappings.TaxonIds[obj2];
							}
							if (!DataTableRules.LookupData(base.DbSettings, table2, obj2, row2))
							{
								row.ValExItemStatus = MarkRowError(row, job.ExTaxonAttrTable.ColTaxonID, Field.ToString(row.ValExSourceRow), Resources.Ex_TAXONINV, messages);
							}
						}
						if (row.ValExUpdKind.Equals((int)ExUpdKindType.Add))
						{
							row3 = t.NewRow();
							CopyRowValues(row, row3);
							t.AddRow(row3);
						}
						else if (row.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							row4 = t.NewRow();
							if (DataTableRules.LookupData(base.DbSettings, t, row.ValAttrID, row4))
							{
								row4 = ((TaxonAttrTableRow) t.Rows.Find(row.ValAttrID));
								CopyRowValues(row, row4);
							}
							else
							{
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
				foreach (TaxonAttrTableRow row6 in t)
				{
					if ((row6.RowState != DataRowState.Deleted) & (row6.RowState != DataRowState.Detached) && mappings.TaxonIds.Contains(row6.ValTaxonID))
					{
						row6.ValTaxonID = mappings.TaxonIds[row6.ValTaxonID];
					}
				}
			}
			
			// Perform the StoreData() operation
			if (t.Count > 0)
			{
				// The snapshot is keyed by AttrID and kept in the mappings for later steps and
				// status lookups.
				mappings.TaxonAttrIds = ExJobDataSetRules.IdMappings.BuildColumnDictionary(t, t.ColAttrID);
				ok = false;
				try
				{
					ok = rules.StoreData(dataset9, dataset9.TaxonAttrTable);
					ExJobDataSetRules.IdMappings.FillColumnValues(mappings.TaxonAttrIds, t, t.ColAttrID);
					foreach (ExTaxonAttrTableRow row7 in job.ExTaxonAttrTable)
					{
						if (ShouldProcessRow(row7.ValExItemStatus, row7.ValExUpdKind, single))
						{
							if (!single || row7.ValExItemID.Equals(singleRow.ValExItemID))
							{
								row7.ValExItemStatus = ResolveItemStatus(ok, mappings.TaxonAttrIds[row7.ValAttrID], t, Field.ToString(row7.ValExSourceRow), messages);
							}
						}
					}
				}
				catch
				{
					if (single)
					{
						row5 = job.ExTaxonAttrTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
						if (row5 != null)
						{
							row5.ValExItemStatus = ExItemStatusType.Error;
						}
					}
					throw;
				}
				return ok;
			}
			
			return true;
		}
	}
}
