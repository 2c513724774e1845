/*
 * Imports the exchange-job rows for tax groups, taxa, taxon names, common names, parentage and
 * themes into their target tables. Each method follows the same path: it stages the accepted
 * exchange rows into a fresh typed table (new rows for inserts, rows loaded from the database for
 * updates), stops if the exchange table has errors, then stores the staged table and writes a
 * per-row status back. The shared TranslationMap carries staged-to-stored key mappings between
 * calls. When the group and taxon maps are filled by earlier calls, the later methods rewrite
 * their foreign keys with them before storing. In single-row mode, an exception marks that one
 * exchange row as Error and is rethrown.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public partial class ExJobDataSetRules : DataSetRules
	{
		/// <summary>
		/// Stages and stores the tax groups of the job, optionally only the row whose ExItemID
		/// equals singleRow's. It returns false when the exchange table has errors or the store
		/// fails, and true otherwise, including when nothing was staged. On success it fills
		/// translation.GroupMap, which StoreData_TaxonName later uses to rewrite ValGroupID. It
		/// also reloads the TaxGroup02View lookup so later lookups include the stored groups.
		/// </summary>
		internal bool StoreData_TaxGroup(ExJobDataSet jobDataSet, ExTaxGroupTableRow singleRow, TranslationMap translation, NameValueCollection messages)
		{
			TaxGroupTable groupTable;
			bool singleOnly, stored;
			// A new rules object and a new dataset are created on every call, so staged rows never
			// carry over between calls; only the translation maps do.
			TaxGroupDataSetRules groupRules = new TaxGroupDataSetRules(this.DbSettings, this.LookupDataSet);

			groupTable = new TaxGroupDataSet().TaxGroupTable;
			// If only one row should be processed
			singleOnly = (singleRow != null);
			// 1. Populate TaxGroupTable from ExTaxGroupTable
			foreach (ExTaxGroupTableRow exRow in jobDataSet.ExTaxGroupTable)
			{
				// IsUnhandledRow receives singleOnly as well, so the set of rows that count as
				// pending may differ between batch mode and single-row mode.
				if (IsUnhandledRow(exRow.ValExItemStatus, exRow.ValExUpdKind, singleOnly))
				{
					// In single-row mode, rows are matched on ExItemID with Equals, so only the
					// one exchange row with the same item ID is staged.
					if (!singleOnly || exRow.ValExItemID.Equals(singleRow.ValExItemID))
					{
						if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Insert))
						{
							TaxGroupTableRow insertRow = groupTable.NewRow();
							PopulateMetaFieldSet(exRow, insertRow);
							groupTable.AddRow(insertRow);
						}
						else if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							TaxGroupTableRow updateRow;

							updateRow = groupTable.NewRow();
							// LookupData is given the key and a blank row and returns whether the
							// stored group exists. The row is then fetched again with Rows.Find,
							// which only succeeds if the lookup has put the loaded row into
							// groupTable under that key.
							if (DataTableRules.LookupData(this.DbSettings, groupTable, exRow.ValGroupID, updateRow))
							{
								// The located row is edited in place, so the store later sees a
								// modified loaded row rather than a second, added one.
								updateRow = (TaxGroupTableRow)groupTable.Rows.Find(exRow.ValGroupID);
								PopulateMetaFieldSet(exRow, updateRow);
							}
							else
							{
								// An update whose ValGroupID is not found is rejected on the
								// group-ID column. The row stays in the loop, so the remaining
								// rows are still checked and all their messages are collected in
								// one pass.
								exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxGroupTable.ColGroupID, Field.ToString(exRow.ValExSourceRow), Resources.Ex_GENUSINV, messages);
							}
						}
						else
						{
							// Any kind other than Insert or Update, including Delete, is rejected
							// here for tax groups.
							exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxGroupTable.ColExUpdKind, Field.ToString(exRow.ValExSourceRow), Resources.Ex_KINDERR, messages);
						}
					}
				}
			}
			// If one or more rows contain an error then return
			if (jobDataSet.ExTaxGroupTable.HasErrors) return false;
			// 2. Store records to Group
			{
				// With no staged rows the store, the mapping and the lookup refresh are all
				// skipped, and the method still returns true.
				if (groupTable.Count > 0)
				{
					// Generate Mapping for group
					translation.GroupMap = TranslationMap.CreateMap(groupTable, groupTable.ColGroupID);
					// stored starts as false, so a throw inside the try never leaves a stale true
					// behind for the check after the finally.
					stored = false;
					try
					{
						try
						{
							// ImportMode is switched on only around this store and is switched off
							// again in the finally block. The rules object returned for groupTable
							// therefore behaves as usual outside the import, even when the store
							// throws.
							TaxGroupTableRules tableRules = groupRules.GetTableRules(groupTable) as TaxGroupTableRules;
							tableRules.ImportMode = true;
							stored = groupRules.StoreData(groupTable.DataSet, groupTable);
							// CreateMap captured the group keys before storing, and UpdateMap
							// pairs them with the keys the rows hold afterwards. For example, a
							// row staged with GroupID 5 that comes back holding 42 gives
							// GroupMap[5] = 42.
							TranslationMap.UpdateMap(translation.GroupMap, groupTable, groupTable.ColGroupID);
							// The same two filters as in staging pick the exchange rows again, so
							// each row that was staged receives exactly one result status.
							foreach (ExTaxGroupTableRow resultRow in jobDataSet.ExTaxGroupTable)
							{
								if (IsUnhandledRow(resultRow.ValExItemStatus, resultRow.ValExUpdKind, singleOnly))
								{
									if (!singleOnly || resultRow.ValExItemID.Equals(singleRow.ValExItemID))
									{
										// The result status depends on the stored flag and on the
										// staged row that the translated key points to in
										// groupTable. This lets a failed store report each row
										// separately.
										resultRow.ValExItemStatus = SetError(stored, translation.GroupMap[resultRow.ValGroupID], groupTable, Field.ToString(resultRow.ValExSourceRow), messages);
									}
								}
							}
						}
						catch
						{
							// In batch mode no exchange row is marked here and only the exception
							// propagates. In single-row mode the row is fetched again by its
							// integer item ID and set to Error before the rethrow.
							if (singleOnly)
							{
								ExTaxGroupTableRow failedRow = jobDataSet.ExTaxGroupTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
								if (failedRow != null) failedRow.ValExItemStatus = ExItemStatusType.Error;
							}
							throw;
						}
					}
					finally
					{
						// The rules object is fetched again here because the one from the try
						// block is out of scope. This is also why the reset works when the
						// exception came before that variable was assigned.
						TaxGroupTableRules tableRules = groupRules.GetTableRules(groupTable) as TaxGroupTableRules;
						tableRules.ImportMode = false;
					}
					// A failed store returns before the lookup refresh, so the cached view keeps
					// its earlier contents.
					if (!stored) return stored;
					{
						// The cached code dataset is shared through LookupDataSet. It is cleared
						// before it is filled so that rows from earlier fills are not kept
						// alongside the reloaded ones.
						CodeDataSetRules codeRules = new CodeDataSetRules(this.DbSettings, this.LookupDataSet);
						CodeDataSet codeDataSet = (CodeDataSet)this.LookupDataSet.GetDataSet(CodeDataSetRules.CDataSetName);
						codeDataSet.TaxGroup02View.Clear();
						codeRules.FillData(codeDataSet, codeDataSet.TaxGroup02View, null);
					}
				}
				
				return true;
			}
		}

		/// <summary>
		/// Stages and stores taxa in the same way as tax groups, but without import mode or a
		/// lookup refresh. Only Insert and Update are accepted. On success translation.TaxonMap
		/// holds the staged-to-stored TaxonIDs that the name, common-name, parentage and theme
		/// imports use to resolve references to new taxa.
		/// </summary>
		internal bool StoreData_Taxon(ExJobDataSet jobDataSet, ExTaxonTableRow singleRow, TranslationMap translation, NameValueCollection messages)
		{
			TaxonTable taxonTable;
			bool singleOnly, stored;
			TaxonDataSetRules taxonRules = new TaxonDataSetRules(this.DbSettings, this.LookupDataSet);
			TaxonDataSet taxonDataSet = new TaxonDataSet();

			taxonTable = taxonDataSet.TaxonTable;
			singleOnly = (singleRow != null);
			foreach (ExTaxonTableRow exRow in jobDataSet.ExTaxonTable)
			{
				if (IsUnhandledRow(exRow.ValExItemStatus, exRow.ValExUpdKind, singleOnly))
				{
					if (!singleOnly || exRow.ValExItemID.Equals(singleRow.ValExItemID))
					{
						if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Insert))
						{
							TaxonTableRow insertRow = taxonTable.NewRow();
							PopulateMetaFieldSet(exRow, insertRow);
							taxonTable.AddRow(insertRow);
						}
						else if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							TaxonTableRow updateRow = taxonTable.NewRow();
							// For an update, the existing taxon is loaded by ValTaxonID into
							// taxonTable and then found there to be edited; a missing taxon is
							// reported on the TaxonID column.
							if (DataTableRules.LookupData(this.DbSettings, taxonTable, exRow.ValTaxonID, updateRow))
							{
								updateRow = (TaxonTableRow)taxonTable.Rows.Find(exRow.ValTaxonID);
								PopulateMetaFieldSet(exRow, updateRow);
							}
							else
							{
								exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonTable.ColTaxonID, Field.ToString(exRow.ValExSourceRow), Resources.Ex_TAXONINV, messages);
							}
						}
						else
						{
							exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonTable.ColExUpdKind, Field.ToString(exRow.ValExSourceRow), Resources.Ex_KINDERR, messages);
						}
					}
				}
			}

			// The store only runs when no exchange taxon row has an error. DataTable.HasErrors
			// also counts errors already on the table before this call.
			if (jobDataSet.ExTaxonTable.HasErrors) return false;
			{
				if (taxonTable.Count > 0)
				{
					// The map is created before StoreData, because its keys must be the TaxonIDs
					// as staged. UpdateMap then adds the values the rows hold after storing.
					translation.TaxonMap = TranslationMap.CreateMap(taxonTable, taxonTable.ColTaxonID);
					stored = false;
					try
					{
						// The whole TaxonDataSet is passed, but only taxonTable has been filled in
						// this method.
						stored = taxonRules.StoreData(taxonDataSet);
						TranslationMap.UpdateMap(translation.TaxonMap, taxonTable, taxonTable.ColTaxonID);
						foreach (ExTaxonTableRow resultRow in jobDataSet.ExTaxonTable)
						{
							if (IsUnhandledRow(resultRow.ValExItemStatus, resultRow.ValExUpdKind, singleOnly))
							{
								if (!singleOnly || resultRow.ValExItemID.Equals(singleRow.ValExItemID))
								{
									// Each exchange row looks up its own TaxonID in TaxonMap, so
									// the map must contain every staged key. That holds because
									// the map was built from the same rows.
									resultRow.ValExItemStatus = SetError(stored, translation.TaxonMap[resultRow.ValTaxonID], taxonTable, Field.ToString(resultRow.ValExSourceRow), messages);
								}
							}
						}
					}
					catch
					{
						if (singleOnly)
						{
							ExTaxonTableRow failedRow = jobDataSet.ExTaxonTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
							if (failedRow != null) failedRow.ValExItemStatus = ExItemStatusType.Error;
						}
						// The rethrow comes after the single row is marked, so the caller gets
						// both the Error status and the exception.
						throw;
					}
					if (!stored) return stored;
				}
				// Also reached when no taxon rows were staged.
				return true;
			}
		}

		/// <summary>
		/// Stages and stores taxon names. Each referenced taxon is loaded into the same dataset,
		/// together with its existing names. A reference to a taxon created earlier in the job is
		/// resolved through TaxonMap. After staging, every live name row has its TaxonID and
		/// GroupID rewritten through TaxonMap and GroupMap, and the whole taxon dataset is then
		/// stored.
		/// </summary>
		internal bool StoreData_TaxonName(ExJobDataSet jobDataSet, ExTaxonNameTableRow singleRow, TranslationMap translation, NameValueCollection messages)
		{
			TaxonNameTable nameTable;
			bool singleOnly;
			TaxonTableRow taxonRow;
			object taxonID;
			TaxonTable taxonTable;
			bool stored;
			TaxonDataSet taxonDataSet;
			TaxonNameTableRow updateRow, seekRow, insertRow;
			ExTaxonNameTableRow failedRow;
			TaxonDataSetRules taxonRules = new TaxonDataSetRules(this.DbSettings, this.LookupDataSet);

			taxonDataSet = new TaxonDataSet();
			taxonTable = taxonDataSet.TaxonTable;
			nameTable = taxonDataSet.TaxonNameTable;
			singleOnly = (singleRow != null);
			foreach (ExTaxonNameTableRow exRow in jobDataSet.ExTaxonNameTable)
			{
				if (IsUnhandledRow(exRow.ValExItemStatus, exRow.ValExUpdKind, singleOnly))
				{
					if (!singleOnly || exRow.ValExItemID.Equals(singleRow.ValExItemID))
					{
						// Der Row von TaxonNameRow auch aufnehmen und die Daten holen,
						// aus der dann ausgelesen werden kann.
						// Side-effect: für den TableAdapter sind die Werte bekannt
						// und er muss keine Neuabfrage machen.
						// Im Update-Fall ist das vorhandene Element geladen.
						taxonRow = (TaxonTableRow)taxonTable.Rows.Find(exRow.ValTaxonID);
						// Rows.Find uses the untranslated ValTaxonID, but the lookup below loads
						// the taxon under the translated key. For a taxon mapped from K to M, the
						// Find on K misses and the lookup for M runs again for each name row of
						// that taxon.
						if (taxonRow == null)
						{
							taxonRow = taxonTable.NewRow();
							taxonID = exRow.ValTaxonID;
							// TaxonMap is only consulted when it exists and contains the key.
							// Without a mapping, the exchange TaxonID is used as it stands.
							if (translation.TaxonMap != null && translation.TaxonMap.Contains(taxonID)) taxonID = translation.TaxonMap[taxonID];
							if (DataTableRules.LookupData(this.DbSettings, taxonTable, taxonID, taxonRow))
							{
								// The loaded taxon is found under the translated ID, and its
								// stored TaxonID becomes the filter for loading the names that the
								// taxon already has.
								taxonRow = (TaxonTableRow)taxonTable.Rows.Find(taxonID);
								seekRow = nameTable.NewRow();
								seekRow.ValTaxonID = taxonRow.ValTaxonID;
								// SeekDataDirect loads into nameTable the names that match the
								// TaxonID of seekRow. An update later in the loop can then find
								// its name already loaded.
								SeekDataDirect(this.DbSettings, nameTable, seekRow, null);
							}
							else
							{
								// An unknown taxon marks the row, but the insert or update below
								// still runs. The HasErrors check after the loop is what keeps
								// such rows from being stored.
								exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonNameTable.ColTaxonID, Field.ToString(exRow.ValExSourceRow), Resources.Ex_TAXONINV, messages);
							}
						}
						// The kind is handled after the taxon check, and no branch here depends on
						// that check's outcome.
						if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Insert))
						{
							insertRow = nameTable.NewRow();
							PopulateMetaFieldSet(exRow, insertRow);
							nameTable.AddRow(insertRow);
						}
						else if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							updateRow = nameTable.NewRow();
							if (DataTableRules.LookupData(this.DbSettings, nameTable, exRow.ValNameID, updateRow))
							{
								updateRow = (TaxonNameTableRow)nameTable.Rows.Find(exRow.ValNameID);
								PopulateMetaFieldSet(exRow, updateRow);
							}
							else
							{
								exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonNameTable.ColNameID, Field.ToString(exRow.ValExSourceRow), Resources.Ex_TAXONINV, messages);
							}
						}
						else
						{
							exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonNameTable.ColExUpdKind, Field.ToString(exRow.ValExSourceRow), Resources.Ex_KINDERR, messages);
						}
					}
				}
			}

			// If one or more rows contain an error then return
			if (jobDataSet.ExTaxonNameTable.HasErrors) return false;
			// The loop runs only after the error check, so nothing is rewritten when the method
			// returns false. Deleted and detached rows are skipped, because reading their fields
			// would throw. Only keys present in TaxonMap change; for example, a staged TaxonID 7
			// mapped to 90 becomes 90, while an unmapped existing ID stays as it is.
			if (translation.TaxonMap != null) foreach (TaxonNameTableRow nameRow in nameTable) if (nameRow.RowState != DataRowState.Deleted && nameRow.RowState != DataRowState.Detached && translation.TaxonMap.Contains(nameRow.ValTaxonID)) nameRow.ValTaxonID = translation.TaxonMap[nameRow.ValTaxonID];
			// GroupMap comes from StoreData_TaxGroup. Without it, ValGroupID values are stored as
			// they were given in the exchange rows.
			if (translation.GroupMap != null) foreach (TaxonNameTableRow groupRow in nameTable) if (groupRow.RowState != DataRowState.Deleted && groupRow.RowState != DataRowState.Detached && translation.GroupMap.Contains(groupRow.ValGroupID)) groupRow.ValGroupID = translation.GroupMap[groupRow.ValGroupID];
			{
				if (nameTable.Count > 0)
				{
					// The name map is created after the foreign keys have been rewritten, but it
					// is keyed on NameID, which the rewriting does not change.
					translation.NameMap = TranslationMap.CreateMap(nameTable, nameTable.ColNameID);
					stored = false;
					try
					{
						// Storing the whole dataset also passes along the taxon rows that were
						// loaded for lookup, next to the staged names.
						stored = taxonRules.StoreData(taxonDataSet);
						TranslationMap.UpdateMap(translation.NameMap, nameTable, nameTable.ColNameID);
						foreach (ExTaxonNameTableRow resultRow in jobDataSet.ExTaxonNameTable)
						{
							if (IsUnhandledRow(resultRow.ValExItemStatus, resultRow.ValExUpdKind, singleOnly))
							{
								if (!singleOnly || resultRow.ValExItemID.Equals(singleRow.ValExItemID))
								{
									// Rows looked up here are those selected in staging, so each
									// of their NameIDs is a key of NameMap.
									resultRow.ValExItemStatus = SetError(stored, translation.NameMap[resultRow.ValNameID], nameTable, Field.ToString(resultRow.ValExSourceRow), messages);
								}
							}
						}
					}
					catch
					{
						if (singleOnly)
						{
							failedRow = jobDataSet.ExTaxonNameTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
							if (failedRow != null) failedRow.ValExItemStatus = ExItemStatusType.Error;
						}
						throw;
					}
					if (!stored) return stored;
				}
				return true;
			}
		}

		/// <summary>
		/// Works like the taxon-name import, but for common names. Only TaxonMap is applied before
		/// storing, and only commonNameTable is handed to StoreData, so the loaded taxon rows serve
		/// as context only. On success it fills translation.CommonNameMap, keyed on CommonNameID.
		/// </summary>
		internal bool StoreData_TaxonCommonName(ExJobDataSet jobDataSet, ExTaxonCommonNameTableRow singleRow, TranslationMap translation, NameValueCollection messages)
		{
			TaxonCommonNameTable commonNameTable;
			bool singleOnly;
			TaxonTableRow taxonRow;
			object taxonID;
			TaxonTable taxonTable;
			bool stored;
			TaxonDataSet taxonDataSet;
			TaxonCommonNameTableRow updateRow, seekRow, insertRow;
			ExTaxonCommonNameTableRow failedRow;
			TaxonDataSetRules taxonRules = new TaxonDataSetRules(this.DbSettings, this.LookupDataSet);

			taxonDataSet = new TaxonDataSet();
			taxonTable = taxonDataSet.TaxonTable;
			commonNameTable = taxonDataSet.TaxonCommonNameTable;
			singleOnly = (singleRow != null);
			foreach (ExTaxonCommonNameTableRow exRow in jobDataSet.ExTaxonCommonNameTable)
			{
				if (IsUnhandledRow(exRow.ValExItemStatus, exRow.ValExUpdKind, singleOnly))
				{
					if (!singleOnly || exRow.ValExItemID.Equals(singleRow.ValExItemID))
					{
						// Der Row von TaxonCommonNameRow auch aufnehmen und die Daten holen,
						// aus der dann ausgelesen werden kann.
						// Side-effect: für den TableAdapter sind die Werte bekannt
						// und er muss keine Neuabfrage machen.
						// Im Update-Fall ist das vorhandene Element geladen.
						taxonRow = (TaxonTableRow)taxonTable.Rows.Find(exRow.ValTaxonID);
						if (taxonRow == null)
						{
							taxonRow = taxonTable.NewRow();
							taxonID = exRow.ValTaxonID;
							if (translation.TaxonMap != null && translation.TaxonMap.Contains(taxonID)) taxonID = translation.TaxonMap[taxonID];
							if (DataTableRules.LookupData(this.DbSettings, taxonTable, taxonID, taxonRow))
							{
								taxonRow = (TaxonTableRow)taxonTable.Rows.Find(taxonID);
								seekRow = commonNameTable.NewRow();
								seekRow.ValTaxonID = taxonRow.ValTaxonID;
								// The existing common names of the taxon are loaded so that an
								// update can find its row in commonNameTable instead of querying
								// again.
								SeekDataDirect(this.DbSettings, commonNameTable, seekRow, null);
							}
							else
							{
								exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonCommonNameTable.ColTaxonID, Field.ToString(exRow.ValExSourceRow), Resources.Ex_TAXONINV, messages);
							}
						}
						if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Insert))
						{
							insertRow = commonNameTable.NewRow();
							PopulateMetaFieldSet(exRow, insertRow);
							commonNameTable.AddRow(insertRow);
						}
						else if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							updateRow = commonNameTable.NewRow();
							// The update looks for the common name by its own ID; the taxon lookup
							// above does not decide which row is edited.
							if (DataTableRules.LookupData(this.DbSettings, commonNameTable, exRow.ValCommonNameID, updateRow))
							{
								updateRow = (TaxonCommonNameTableRow)commonNameTable.Rows.Find(exRow.ValCommonNameID);
								PopulateMetaFieldSet(exRow, updateRow);
							}
							else
							{
								exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonCommonNameTable.ColCommonNameID, Field.ToString(exRow.ValExSourceRow), Resources.Ex_TAXONINV, messages);
							}
						}
						else
						{
							exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonCommonNameTable.ColExUpdKind, Field.ToString(exRow.ValExSourceRow), Resources.Ex_KINDERR, messages);
						}
					}
				}
			}

			// If one or more rows contain an error then return
			if (jobDataSet.ExTaxonCommonNameTable.HasErrors) return false;
			// After this pass, staged common names refer to stored TaxonIDs. Deleted and detached
			// rows are left unchanged.
			if (translation.TaxonMap != null)foreach (TaxonCommonNameTableRow nameRow in commonNameTable)if (nameRow.RowState != DataRowState.Deleted && nameRow.RowState != DataRowState.Detached && translation.TaxonMap.Contains(nameRow.ValTaxonID))nameRow.ValTaxonID = translation.TaxonMap[nameRow.ValTaxonID];
			{
				if (commonNameTable.Count > 0)
				{
					translation.CommonNameMap = TranslationMap.CreateMap(commonNameTable, commonNameTable.ColCommonNameID);
					stored = false;
					try
					{
						// This overload gets the table to store as well, unlike the name and taxon
						// imports, which pass only the dataset.
						stored = taxonRules.StoreData(taxonDataSet, commonNameTable);
						TranslationMap.UpdateMap(translation.CommonNameMap, commonNameTable, commonNameTable.ColCommonNameID);
						foreach (ExTaxonCommonNameTableRow resultRow in jobDataSet.ExTaxonCommonNameTable)
						{
							if (IsUnhandledRow(resultRow.ValExItemStatus, resultRow.ValExUpdKind, singleOnly))
							{
								if (!singleOnly || resultRow.ValExItemID.Equals(singleRow.ValExItemID))
								{
									resultRow.ValExItemStatus = SetError(stored, translation.CommonNameMap[resultRow.ValCommonNameID], commonNameTable, Field.ToString(resultRow.ValExSourceRow), messages);
								}
							}
						}
					}
					catch
					{
						if (singleOnly)
						{
							failedRow = jobDataSet.ExTaxonCommonNameTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
							if (failedRow != null) failedRow.ValExItemStatus = ExItemStatusType.Error;
						}
						throw;
					}
					if (!stored) return stored;
				}
				return true;
			}
		}

		/// <summary>
		/// Stages and stores parentage rows, which are keyed by TaxonID, so each taxon has at most
		/// one row here. This is the only import in this group that also handles Delete: the
		/// existing row is loaded and marked Deleted, so the store removes it. The taxon is only
		/// checked for existence; no existing parentage rows are loaded alongside it.
		/// </summary>
		internal bool StoreData_TaxonParentage(ExJobDataSet jobDataSet, ExTaxonParentageTableRow singleRow, TranslationMap translation, NameValueCollection messages)
		{
			TaxonParentageTable parentageTable;
			bool singleOnly;
			TaxonDataSet taxonDataSet;
			object taxonID;
			bool stored;
			TaxonTable taxonTable;
			TaxonTableRow taxonRow;
			TaxonParentageTableRow updateRow, insertRow;
			ExTaxonParentageTableRow failedRow;
			TaxonDataSetRules taxonRules = new TaxonDataSetRules(this.DbSettings, this.LookupDataSet);

			taxonDataSet = new TaxonDataSet();
			taxonTable = taxonDataSet.TaxonTable;
			parentageTable = taxonDataSet.TaxonParentageTable;
			singleOnly = (singleRow != null);
			foreach (ExTaxonParentageTableRow exRow in jobDataSet.ExTaxonParentageTable)
			{
				if (IsUnhandledRow(exRow.ValExItemStatus, exRow.ValExUpdKind, singleOnly))
				{
					if (!singleOnly || exRow.ValExItemID.Equals(singleRow.ValExItemID))
					{
						// Der Row von TaxonParentageRow auch aufnehmen und die Daten holen,
						// aus der dann ausgelesen werden kann.
						// Side-effect: für den TableAdapter sind die Werte bekannt
						// und er muss keine Neuabfrage machen.
						// Im Update-Fall ist das vorhandene Element geladen.
						taxonRow = (TaxonTableRow)taxonTable.Rows.Find(exRow.ValTaxonID);
						if (taxonRow == null)
						{
							taxonRow = taxonTable.NewRow();
							taxonID = exRow.ValTaxonID;
							if (translation.TaxonMap != null && translation.TaxonMap.Contains(taxonID)) taxonID = translation.TaxonMap[taxonID];
							// Unlike the other taxon-linked imports, a found taxon leads to no
							// follow-up load. The lookup only confirms that the (possibly
							// translated) taxon exists.
							if (!DataTableRules.LookupData(this.DbSettings, taxonTable, taxonID, taxonRow))
							{
								exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonParentageTable.ColTaxonID, Field.ToString(exRow.ValExSourceRow), Resources.Ex_TAXONINV, messages);
							}
						}
						if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Insert))
						{
							insertRow = parentageTable.NewRow();
							PopulateMetaFieldSet(exRow, insertRow);
							parentageTable.AddRow(insertRow);
						}
						else if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							updateRow = parentageTable.NewRow();
							// The update and delete lookups use the untranslated ValTaxonID, so
							// they only find parentage rows that already exist under that ID.
							if (DataTableRules.LookupData(this.DbSettings, parentageTable, exRow.ValTaxonID, updateRow))
							{
								updateRow = (TaxonParentageTableRow)parentageTable.Rows.Find(exRow.ValTaxonID);
								PopulateMetaFieldSet(exRow, updateRow);
							}
							else
							{
								exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonParentageTable.ColTaxonID, Field.ToString(exRow.ValExSourceRow), Resources.Ex_TAXONINV, messages);
							}
						}
						else if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Delete))
						{
							// A null target row is passed, and the row is fetched afterwards with
							// Rows.Find. This relies on LookupData putting the loaded row into
							// parentageTable under that key.
							if (DataTableRules.LookupData(this.DbSettings, parentageTable, exRow.ValTaxonID, null))
							{
								TaxonParentageTableRow deleteRow = (TaxonParentageTableRow)parentageTable.Rows.Find(exRow.ValTaxonID);
								// DataRow.Delete marks a loaded row as Deleted instead of removing
								// it, so the following store can remove the stored record.
								deleteRow.Delete();
							}
							else
							{
								exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonParentageTable.ColTaxonID, Field.ToString(exRow.ValExSourceRow), Resources.Ex_TAXONINV, messages);
							}
						}
						else
						{
							exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonParentageTable.ColExUpdKind, Field.ToString(exRow.ValExSourceRow), Resources.Ex_KINDERR, messages);
						}
					}
				}
			}

			// If one or more rows contain an error then return
			if (jobDataSet.ExTaxonParentageTable.HasErrors) return false;
			// Deleted rows are skipped because their current values can't be read, so a deleted
			// row keeps its original TaxonID.
			if (translation.TaxonMap != null) foreach (TaxonParentageTableRow parentageRow in parentageTable) if (parentageRow.RowState != DataRowState.Deleted && parentageRow.RowState != DataRowState.Detached && translation.TaxonMap.Contains(parentageRow.ValTaxonID)) parentageRow.ValTaxonID = translation.TaxonMap[parentageRow.ValTaxonID];
			{
				if (parentageTable.Count > 0)
				{
					// The map is created after the rewrite, so its keys are already translated
					// TaxonIDs rather than exchange IDs.
					translation.ParentageMap = TranslationMap.CreateMap(parentageTable, parentageTable.ColTaxonID);
					stored = false;
					try
					{
						stored = taxonRules.StoreData(taxonDataSet, taxonDataSet.TaxonParentageTable);
						TranslationMap.UpdateMap(translation.ParentageMap, parentageTable, parentageTable.ColTaxonID);
						foreach (ExTaxonParentageTableRow resultRow in jobDataSet.ExTaxonParentageTable)
						{
							if (IsUnhandledRow(resultRow.ValExItemStatus, resultRow.ValExUpdKind, singleOnly))
							{
								if (!singleOnly || resultRow.ValExItemID.Equals(singleRow.ValExItemID))
								{
									// The exchange row still holds the untranslated ID, so it is
									// translated the same way before indexing ParentageMap. For
									// example, exchange TaxonID 7 with TaxonMap[7] = 90 looks up
									// ParentageMap[90].
									taxonID = resultRow.ValTaxonID;
									if (translation.TaxonMap != null && translation.TaxonMap.Contains(taxonID)) taxonID = translation.TaxonMap[taxonID];
									resultRow.ValExItemStatus = SetError(stored, translation.ParentageMap[taxonID], parentageTable, Field.ToString(resultRow.ValExSourceRow), messages);
								}
							}
						}
					}
					catch
					{
						if (singleOnly)
						{
							failedRow = jobDataSet.ExTaxonParentageTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
							if (failedRow != null) failedRow.ValExItemStatus = ExItemStatusType.Error;
						}
						throw;
					}
					if (!stored) return stored;
				}
				return true;
			}
		}

		/// <summary>
		/// Works like the common-name import, but for taxon themes keyed by ThemeID. The existing
		/// themes of each referenced taxon are loaded, TaxonIDs are translated through TaxonMap
		/// before storing, and only themeTable is handed to StoreData. On success
		/// translation.ThemeMap is filled.
		/// </summary>
		internal bool StoreData_TaxonTheme(ExJobDataSet jobDataSet, ExTaxonThemeTableRow singleRow, TranslationMap translation, NameValueCollection messages)
		{
			TaxonThemeTable themeTable;
			bool singleOnly;
			TaxonTableRow taxonRow;
			object taxonID;
			TaxonTable taxonTable;
			bool stored;
			TaxonDataSet taxonDataSet;
			TaxonThemeTableRow updateRow, seekRow, insertRow;
			ExTaxonThemeTableRow failedRow;
			TaxonDataSetRules taxonRules = new TaxonDataSetRules(this.DbSettings, this.LookupDataSet);

			taxonDataSet = new TaxonDataSet();
			taxonTable = taxonDataSet.TaxonTable;
			themeTable = taxonDataSet.TaxonThemeTable;
			singleOnly = (singleRow != null);
			foreach (ExTaxonThemeTableRow exRow in jobDataSet.ExTaxonThemeTable)
			{
				if (IsUnhandledRow(exRow.ValExItemStatus, exRow.ValExUpdKind, singleOnly))
				{
					if (!singleOnly || exRow.ValExItemID.Equals(singleRow.ValExItemID))
					{
						// Der Row von TaxonThemeRow auch aufnehmen und die Daten holen,
						// aus der dann ausgelesen werden kann.
						// Side-effect: für den TableAdapter sind die Werte bekannt
						// und er muss keine Neuabfrage machen.
						// Im Update-Fall ist das vorhandene Element geladen.
						taxonRow = (TaxonTableRow)taxonTable.Rows.Find(exRow.ValTaxonID);
						if (taxonRow == null)
						{
							taxonRow = taxonTable.NewRow();
							taxonID = exRow.ValTaxonID;
							if (translation.TaxonMap != null && translation.TaxonMap.Contains(taxonID)) taxonID = translation.TaxonMap[taxonID];
							if (DataTableRules.LookupData(this.DbSettings, taxonTable, taxonID, taxonRow))
							{
								taxonRow = (TaxonTableRow)taxonTable.Rows.Find(taxonID);
								seekRow = themeTable.NewRow();
								seekRow.ValTaxonID = taxonRow.ValTaxonID;
								// Loading the existing themes of the taxon puts rows that updates
								// can find into themeTable, without a second query per theme.
								SeekDataDirect(this.DbSettings, themeTable, seekRow, null);
							}
							else
							{
								exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonThemeTable.ColTaxonID, Field.ToString(exRow.ValExSourceRow), Resources.Ex_TAXONINV, messages);
							}
						}
						if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Insert))
						{
							insertRow = themeTable.NewRow();
							PopulateMetaFieldSet(exRow, insertRow);
							themeTable.AddRow(insertRow);
						}
						else if (exRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{           
							updateRow = themeTable.NewRow();
							// Updates are found by ThemeID. A missing theme is reported on the
							// ThemeID column with the same message resource as a missing taxon.
							if (DataTableRules.LookupData(this.DbSettings, themeTable, exRow.ValThemeID, updateRow))
							{
								updateRow = (TaxonThemeTableRow)themeTable.Rows.Find(exRow.ValThemeID);
								PopulateMetaFieldSet(exRow, updateRow);
							}
							else
							{
								exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonThemeTable.ColThemeID, Field.ToString(exRow.ValExSourceRow), Resources.Ex_TAXONINV, messages);
							}
						}
						else
						{
							exRow.ValExItemStatus = SetError(exRow, jobDataSet.ExTaxonThemeTable.ColExUpdKind, Field.ToString(exRow.ValExSourceRow), Resources.Ex_KINDERR, messages);
						}
					}
				}
			}

			// If one or more rows contain an error then return
			if (jobDataSet.ExTaxonThemeTable.HasErrors) return false;
			if (translation.TaxonMap != null)foreach (TaxonThemeTableRow themeRow in themeTable)if (themeRow.RowState != DataRowState.Deleted && themeRow.RowState != DataRowState.Detached && translation.TaxonMap.Contains(themeRow.ValTaxonID))themeRow.ValTaxonID = translation.TaxonMap[themeRow.ValTaxonID];
			{
				if (themeTable.Count > 0)
				{
					translation.ThemeMap = TranslationMap.CreateMap(themeTable, themeTable.ColThemeID);
					stored = false;
					try
					{
						// Only themeTable is stored; the taxon and theme rows loaded for lookup
						// are not passed as the table to store.
						stored = taxonRules.StoreData(taxonDataSet, themeTable);
						TranslationMap.UpdateMap(translation.ThemeMap, themeTable, themeTable.ColThemeID);
						foreach (ExTaxonThemeTableRow resultRow in jobDataSet.ExTaxonThemeTable)
						{
							if (IsUnhandledRow(resultRow.ValExItemStatus, resultRow.ValExUpdKind, singleOnly))
							{
								if (!singleOnly || resultRow.ValExItemID.Equals(singleRow.ValExItemID))
								{
									resultRow.ValExItemStatus = SetError(stored, translation.ThemeMap[resultRow.ValThemeID], themeTable, Field.ToString(resultRow.ValExSourceRow), messages);
								}
							}
						}
					}
					catch
					{
						if (singleOnly)
						{
							failedRow = jobDataSet.ExTaxonThemeTable.FindByExItemID(Convert.ToInt32(singleRow.ValExItemID));
							if (failedRow != null) failedRow.ValExItemStatus = ExItemStatusType.Error;
						}
						throw;
					}
					if (!stored) return stored;
				}
				return true;
			}
		}
	}
}
