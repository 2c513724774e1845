/*
 * Moves staged import rows from ExJobDataSet into stock item storage, marks staged rows as
 * rejected, and checks the whole job dataset for row errors. TransferStockEx picks staged stock
 * rows with IsStatusOk and copies them into a fresh StockItemTable with EditRows. It then remaps
 * their taxon and locality IDs through the workspace cross-reference lists, stores the table, and
 * writes a status and StockNo back to each staged row through CheckStatus and LookupStockNo. The
 * Reject methods all use one pattern that only IsStatusRejectable decides. Error messages from
 * SetRowError, SetRowErrorInfo and Validate go into a NameValueCollection keyed by the source row
 * reference, left-padded to five characters.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public partial class ExJobDataSetRules : DataSetRules
	{
		/// <summary>
		/// Returns false when any staged stock row carries an error after the copy pass, or when
		/// storing fails; otherwise returns true, including when no row qualified. A null
		/// aExStockItemTableRow processes every eligible row; a non-null one processes only the row
		/// with its ExItemID.
		/// </summary>
		internal bool TransferStockEx(ExJobDataSet ExJobDataSet, ExStockItemTableRow aExStockItemTableRow, ImportWorkspace aWS, NameValueCollection CollStatus)
		{
			// Selected mode also lets a previously Rejected row through IsStatusOk, so a single
			// row can be retried after a bulk reject.
			bool isSelectedOnly = (aExStockItemTableRow != null);

			// Rows are gathered in a new, empty dataset and reach the store only through StoreData
			// below, so an early return leaves storage untouched.
			StoreStockDataSetRules StoreStockDataSetRules = new StoreStockDataSetRules(DbSettings, LookupDataSet);
			StoreStockDataSet aStoreStockDataSet = new StoreStockDataSet();
			StockItemTable aStockItemTable = aStoreStockDataSet.StockItemTable;


			foreach (ExStockItemTableRow aRow in ExJobDataSet.ExStockItemTable)
			{
				// Skips rows whose update kind is None and rows already processed, as decided in
				// IsStatusOk.
				if (IsStatusOk(aRow.ValExItemStatus, aRow.ValExUpdKind, isSelectedOnly))
				{
					if (!isSelectedOnly || aRow.ValExItemID.Equals(aExStockItemTableRow.ValExItemID))
					{
						// InsertUpdate builds a new row from every column whose name the staged
						// row shares, including StockID, which later serves as the cross-reference
						// key.
						if (aRow.ValExUpdKind.Equals((int)ExUpdKindType.InsertUpdate))
						{
							StockItemTableRow aStockItemTableRow = aStockItemTable.NewRow();
							EditRows(aRow, aStockItemTableRow);
							aStockItemTable.AddRow(aStockItemTableRow);
						}
						else if (aRow.ValExUpdKind.Equals((int)ExUpdKindType.Update))
						{
							StockItemTableRow aStockItemTableRow = aStockItemTable.NewRow();
							// Update copies the staged values onto an existing row: on success the
							// row with that StockID is fetched from aStockItemTable by primary key
							// and overwritten column by column.
							if (DataTableRules.LookupData(DbSettings, aStockItemTable, aRow.ValStockID, aStockItemTableRow))
							{
								aStockItemTableRow = (StockItemTableRow)aStockItemTable.Rows.Find(aRow.ValStockID);
								EditRows(aRow, aStockItemTableRow);
							}
							else
							{
								// No existing row for the StockID: the StockID column is flagged,
								// a message is logged under the source row, and the row's status
								// becomes Error.
								aRow.ValExItemStatus = SetRowError(aRow, ExJobDataSet.ExStockItemTable.ColStockID, Field.ToString(aRow.ValExSourceRow),
									Resources.Ex_STOCKITEMINV, CollStatus);
							}
						}
						else
						{
							// Any update kind other than InsertUpdate or Update lands here (None
							// never reaches this point), and the ExUpdKind column is flagged.
							aRow.ValExItemStatus = SetRowError(aRow, ExJobDataSet.ExStockItemTable.ColExUpdKind, Field.ToString(aRow.ValExSourceRow),
								Resources.Ex_KINDERR, CollStatus);
						}
					}
				}
			}

			// HasErrors covers the whole staged table, so an error on any row blocks the store,
			// even in selected mode and even if that error was set before this call.
			if (ExJobDataSet.ExStockItemTable.HasErrors)
				return false;

			// Every live row whose TaxonID is a key in the workspace list gets the mapped value.
			// Deleted rows are skipped because reading their current values throws in ADO.NET.
			if (aWS.TaxonIDXref != null)
			{
				foreach (StockItemTableRow aRow in aStockItemTable)
				{
					if (aRow.RowState != DataRowState.Deleted && aRow.RowState != DataRowState.Detached
						&& aWS.TaxonIDXref.Contains(aRow.ValTaxonID))
						aRow.ValTaxonID = aWS.TaxonIDXref[aRow.ValTaxonID];
				}
			}

			// Same remapping for LocID, using the locality cross-reference list.
			if (aWS.LocIDXref != null)
			{
				foreach (StockItemTableRow aRow in aStockItemTable)
				{
					if (aRow.RowState != DataRowState.Deleted && aRow.RowState != DataRowState.Detached
						&& aWS.LocIDXref.Contains(aRow.ValLocID))
						aRow.ValLocID = aWS.LocIDXref[aRow.ValLocID];
				}
			}

			// With no copied rows, nothing is stored, StockIDXref is left as it was, and the
			// method returns true.
			if (aStockItemTable.Count > 0)
			{
				// The list is built from the StockIDs as copied, before storing. The second pass
				// indexes it with each staged row's StockID and uses the value as a primary key
				// into aStockItemTable.
				aWS.StockIDXref = ImportWorkspace.NewXrefList(aStockItemTable, aStockItemTable.ColStockID);

				bool status = false;

				try
				{
					// The one bool from StoreData decides the status of every processed staged row
					// through CheckStatus.
					status = StoreStockDataSetRules.StoreData(aStockItemTable.DataSet, aStockItemTable);
					ImportWorkspace.XrefNegValues(aWS.StockIDXref, aStockItemTable, aStockItemTable.ColStockID);

					// This pass applies the same filter as the first. Successful copies kept their
					// status there, so it reaches the same rows.
					foreach (ExStockItemTableRow aRow in ExJobDataSet.ExStockItemTable)
					{
						if (IsStatusOk(aRow.ValExItemStatus, aRow.ValExUpdKind, isSelectedOnly))
						{
							if (!isSelectedOnly || aRow.ValExItemID.Equals(aExStockItemTableRow.ValExItemID))
							{
								// For example, status true gives Accepted; status false gives
								// Error when the stored row has errors, or None when it has none,
								// leaving the row eligible for another attempt.
								aRow.ValExItemStatus = CheckStatus(status, aWS.StockIDXref[aRow.ValStockID], aStockItemTable,
									Field.ToString(aRow.ValExSourceRow), CollStatus);
								// Copies StockNo back from the stored row, or DBNull when the key
								// is not found.
								aRow.ValStockNo = LookupStockNo(aWS.StockIDXref[aRow.ValStockID], aStockItemTable, aStockItemTable.ColStockNo.ColumnName);
							}
						}
					}
				}
				catch
				{
					// Only in selected mode is the chosen staged row marked Error before
					// rethrowing; in all-rows mode statuses stay as they were.
					if (isSelectedOnly)
					{
						ExStockItemTableRow aRow = ExJobDataSet.ExStockItemTable.FindByExItemID(Convert.ToInt32(aExStockItemTableRow.ValExItemID));
						if (aRow != null)
							aRow.ValExItemStatus = ExItemStatusType.Error;
					}
					throw;
				}

				// Statuses have already been written by this point, so a false result still leaves
				// per-row Error or None values behind.
				if (!status)
					return status;
			}

			return true;
		}

		/// <summary>
		/// Marks eligible staged tax group rows as Rejected: all rows with status None and a
		/// nonzero update kind, or only the row matching the given ExItemID. Rows already Accepted,
		/// Error or Rejected are not touched.
		/// </summary>
		internal void RejectTaxGroupEx(ExJobDataSet a_ExJobDataSet, ExTaxGroupTableRow a_ExTaxGroupTableRow)
		{
			// Null means reject every eligible row in the table.
			bool isSelectedOnly = (a_ExTaxGroupTableRow != null);

			foreach (ExTaxGroupTableRow exRow in a_ExJobDataSet.ExTaxGroupTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExTaxGroupTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged taxon rows.
		/// </summary>
		internal void RejectTaxonEx(ExJobDataSet a_ExJobDataSet, ExTaxonTableRow a_ExTaxonTableRow)
		{
			bool isSelectedOnly = (a_ExTaxonTableRow != null);

			foreach (ExTaxonTableRow exRow in a_ExJobDataSet.ExTaxonTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExTaxonTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged taxon name rows.
		/// </summary>
		internal void RejectTaxonNameEx(ExJobDataSet a_ExJobDataSet, ExTaxonNameTableRow a_ExTaxonNameTableRow)
		{
			bool isSelectedOnly = (a_ExTaxonNameTableRow != null);

			foreach (ExTaxonNameTableRow exRow in a_ExJobDataSet.ExTaxonNameTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExTaxonNameTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged taxon common name rows.
		/// </summary>
		internal void RejectTaxonCommonNameEx(ExJobDataSet a_ExJobDataSet, ExTaxonCommonNameTableRow a_ExTaxonCommonNameTableRow)
		{
			bool isSelectedOnly = (a_ExTaxonCommonNameTableRow != null);

			foreach (ExTaxonCommonNameTableRow exRow in a_ExJobDataSet.ExTaxonCommonNameTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExTaxonCommonNameTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged taxon parentage rows.
		/// </summary>
		internal void RejectTaxonParentageEx(ExJobDataSet a_ExJobDataSet, ExTaxonParentageTableRow a_ExTaxonParentageTableRow)
		{
			bool isSelectedOnly = (a_ExTaxonParentageTableRow != null);

			foreach (ExTaxonParentageTableRow exRow in a_ExJobDataSet.ExTaxonParentageTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExTaxonParentageTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged taxon theme rows.
		/// </summary>
		internal void RejectTaxonThemeEx(ExJobDataSet a_ExJobDataSet, ExTaxonThemeTableRow a_ExTaxonThemeTableRow)
		{
			bool isSelectedOnly = (a_ExTaxonThemeTableRow != null);

			foreach (ExTaxonThemeTableRow exRow in a_ExJobDataSet.ExTaxonThemeTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExTaxonThemeTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged taxon document rows.
		/// </summary>
		internal void RejectTaxonDocEx(ExJobDataSet a_ExJobDataSet, ExTaxonDocTableRow a_ExTaxonDocTableRow)
		{
			bool isSelectedOnly = (a_ExTaxonDocTableRow != null);

			foreach (ExTaxonDocTableRow exRow in a_ExJobDataSet.ExTaxonDocTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExTaxonDocTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged taxon web link rows.
		/// </summary>
		internal void RejectTaxonWebLinkEx(ExJobDataSet a_ExJobDataSet, ExTaxonWebLinkTableRow a_ExTaxonWebLinkTableRow)
		{
			bool isSelectedOnly = (a_ExTaxonWebLinkTableRow != null);

			foreach (ExTaxonWebLinkTableRow exRow in a_ExJobDataSet.ExTaxonWebLinkTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExTaxonWebLinkTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged locality rows.
		/// </summary>
		internal void RejectLocalityEx(ExJobDataSet a_ExJobDataSet, ExLocalityTableRow a_ExLocalityTableRow)
		{
			bool isSelectedOnly = (a_ExLocalityTableRow != null);

			foreach (ExLocalityTableRow exRow in a_ExJobDataSet.ExLocalityTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExLocalityTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged plot rows.
		/// </summary>
		internal void RejectPlotEx(ExJobDataSet a_ExJobDataSet, ExPlotTableRow a_ExPlotTableRow)
		{
			bool isSelectedOnly = (a_ExPlotTableRow != null);

			foreach (ExPlotTableRow exRow in a_ExJobDataSet.ExPlotTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExPlotTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection object rows.
		/// </summary>
		internal void RejectCollObjectEx(ExJobDataSet a_ExJobDataSet, ExCollObjectTableRow a_ExCollObjectTableRow)
		{
			bool isSelectedOnly = (a_ExCollObjectTableRow != null);

			foreach (ExCollObjectTableRow exRow in a_ExJobDataSet.ExCollObjectTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollObjectTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection item rows.
		/// </summary>
		internal void RejectCollItemEx(ExJobDataSet a_ExJobDataSet, ExCollItemTableRow a_ExCollItemTableRow)
		{
			bool isSelectedOnly = (a_ExCollItemTableRow != null);

			foreach (ExCollItemTableRow exRow in a_ExJobDataSet.ExCollItemTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollItemTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection location rows.
		/// </summary>
		internal void RejectCollLocationEx(ExJobDataSet a_ExJobDataSet, ExCollLocationTableRow a_ExCollLocationTableRow)
		{
			bool isSelectedOnly = (a_ExCollLocationTableRow != null);

			foreach (ExCollLocationTableRow exRow in a_ExJobDataSet.ExCollLocationTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollLocationTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged image rows.
		/// </summary>
		internal void RejectImageEx(ExJobDataSet a_ExJobDataSet, ExImageTableRow a_ExImageTableRow)
		{
			bool isSelectedOnly = (a_ExImageTableRow != null);

			foreach (ExImageTableRow exRow in a_ExJobDataSet.ExImageTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExImageTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection object parentage rows.
		/// </summary>
		internal void RejectCollObjectParentageEx(ExJobDataSet a_ExJobDataSet, ExCollObjectParentageTableRow a_ExCollObjectParentageTableRow)
		{
			bool isSelectedOnly = (a_ExCollObjectParentageTableRow != null);

			foreach (ExCollObjectParentageTableRow exRow in a_ExJobDataSet.ExCollObjectParentageTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollObjectParentageTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection object attribute rows.
		/// </summary>
		internal void RejectCollObjectAttrEx(ExJobDataSet a_ExJobDataSet, ExCollObjectAttrTableRow a_ExCollObjectAttrTableRow)
		{
			bool isSelectedOnly = (a_ExCollObjectAttrTableRow != null);

			foreach (ExCollObjectAttrTableRow exRow in a_ExJobDataSet.ExCollObjectAttrTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollObjectAttrTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection item attribute rows.
		/// </summary>
		internal void RejectCollItemAttrEx(ExJobDataSet a_ExJobDataSet, ExCollItemAttrTableRow a_ExCollItemAttrTableRow)
		{
			bool isSelectedOnly = (a_ExCollItemAttrTableRow != null);

			foreach (ExCollItemAttrTableRow exRow in a_ExJobDataSet.ExCollItemAttrTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollItemAttrTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged taxon attribute rows.
		/// </summary>
		internal void RejectTaxonAttrEx(ExJobDataSet a_ExJobDataSet, ExTaxonAttrTableRow a_ExTaxonAttrTableRow)
		{
			bool isSelectedOnly = (a_ExTaxonAttrTableRow != null);

			foreach (ExTaxonAttrTableRow exRow in a_ExJobDataSet.ExTaxonAttrTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExTaxonAttrTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection event rows.
		/// </summary>
		internal void RejectCollEventEx(ExJobDataSet a_ExJobDataSet, ExCollEventTableRow a_ExCollEventTableRow)
		{
			bool isSelectedOnly = (a_ExCollEventTableRow != null);

			foreach (ExCollEventTableRow exRow in a_ExJobDataSet.ExCollEventTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollEventTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection event entry rows.
		/// </summary>
		internal void RejectCollEventEntryEx(ExJobDataSet a_ExJobDataSet, ExCollEventEntryTableRow a_ExCollEventEntryTableRow)
		{
			bool isSelectedOnly = (a_ExCollEventEntryTableRow != null);

			foreach (ExCollEventEntryTableRow exRow in a_ExJobDataSet.ExCollEventEntryTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollEventEntryTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged inspection rows.
		/// </summary>
		internal void RejectCollInspEx(ExJobDataSet a_ExJobDataSet, ExCollInspTableRow a_ExCollInspTableRow)
		{
			bool isSelectedOnly = (a_ExCollInspTableRow != null);

			foreach (ExCollInspTableRow exRow in a_ExJobDataSet.ExCollInspTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollInspTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged observation rows.
		/// </summary>
		internal void RejectCollObsEx(ExJobDataSet a_ExJobDataSet, ExCollObsTableRow a_ExCollObsTableRow)
		{
			bool isSelectedOnly = (a_ExCollObsTableRow != null);

			foreach (ExCollObsTableRow exRow in a_ExJobDataSet.ExCollObsTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollObsTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged permit rows.
		/// </summary>
		internal void RejectPermitEx(ExJobDataSet a_ExJobDataSet, ExPermitTableRow a_ExPermitTableRow)
		{
			bool isSelectedOnly = (a_ExPermitTableRow != null);

			foreach (ExPermitTableRow exRow in a_ExJobDataSet.ExPermitTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExPermitTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection object permit rows.
		/// </summary>
		internal void RejectCollObjectPermitEx(ExJobDataSet a_ExJobDataSet, ExCollObjectPermitTableRow a_ExCollObjectPermitTableRow)
		{
			bool isSelectedOnly = (a_ExCollObjectPermitTableRow != null);

			foreach (ExCollObjectPermitTableRow exRow in a_ExJobDataSet.ExCollObjectPermitTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollObjectPermitTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged publication rows.
		/// </summary>
		internal void RejectPublicationEx(ExJobDataSet a_ExJobDataSet, ExPublicationTableRow a_ExPublicationTableRow)
		{
			bool isSelectedOnly = (a_ExPublicationTableRow != null);

			foreach (ExPublicationTableRow exRow in a_ExJobDataSet.ExPublicationTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExPublicationTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged taxon publication rows.
		/// </summary>
		internal void RejectTaxonPublEx(ExJobDataSet a_ExJobDataSet, ExTaxonPublTableRow a_ExTaxonPublTableRow)
		{
			bool isSelectedOnly = (a_ExTaxonPublTableRow != null);

			foreach (ExTaxonPublTableRow exRow in a_ExJobDataSet.ExTaxonPublTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExTaxonPublTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection object publication rows.
		/// </summary>
		internal void RejectCollObjectPublEx(ExJobDataSet a_ExJobDataSet, ExCollObjectPublTableRow a_ExCollObjectPublTableRow)
		{
			bool isSelectedOnly = (a_ExCollObjectPublTableRow != null);

			foreach (ExCollObjectPublTableRow exRow in a_ExJobDataSet.ExCollObjectPublTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollObjectPublTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection object document rows.
		/// </summary>
		internal void RejectCollObjectDocEx(ExJobDataSet a_ExJobDataSet, ExCollObjectDocTableRow a_ExCollObjectDocTableRow)
		{
			bool isSelectedOnly = (a_ExCollObjectDocTableRow != null);

			foreach (ExCollObjectDocTableRow exRow in a_ExJobDataSet.ExCollObjectDocTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollObjectDocTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection object web link rows.
		/// </summary>
		internal void RejectCollObjectWebLinkEx(ExJobDataSet a_ExJobDataSet, ExCollObjectWebLinkTableRow a_ExCollObjectWebLinkTableRow)
		{
			bool isSelectedOnly = (a_ExCollObjectWebLinkTableRow != null);

			foreach (ExCollObjectWebLinkTableRow exRow in a_ExJobDataSet.ExCollObjectWebLinkTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollObjectWebLinkTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged collection object external relation rows.
		/// </summary>
		internal void RejectCollObjectExtRelationEx(ExJobDataSet a_ExJobDataSet, ExCollObjectExtRelationTableRow a_ExCollObjectExtRelationTableRow)
		{
			bool isSelectedOnly = (a_ExCollObjectExtRelationTableRow != null);

			foreach (ExCollObjectExtRelationTableRow exRow in a_ExJobDataSet.ExCollObjectExtRelationTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExCollObjectExtRelationTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged determination history rows.
		/// </summary>
		internal void RejectDetHistoryEx(ExJobDataSet a_ExJobDataSet, ExDetHistoryTableRow a_ExDetHistoryTableRow)
		{
			bool isSelectedOnly = (a_ExDetHistoryTableRow != null);

			foreach (ExDetHistoryTableRow exRow in a_ExJobDataSet.ExDetHistoryTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExDetHistoryTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged external contact rows.
		/// </summary>
		internal void RejectExtContactEx(ExJobDataSet a_ExJobDataSet, ExExtContactTableRow a_ExExtContactTableRow)
		{
			bool isSelectedOnly = (a_ExExtContactTableRow != null);

			foreach (ExExtContactTableRow exRow in a_ExJobDataSet.ExExtContactTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExExtContactTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged stock locality rows.
		/// </summary>
		internal void RejectStockLocalityEx(ExJobDataSet a_ExJobDataSet, ExStockLocalityTableRow a_ExStockLocalityTableRow)
		{
			bool isSelectedOnly = (a_ExStockLocalityTableRow != null);

			foreach (ExStockLocalityTableRow exRow in a_ExJobDataSet.ExStockLocalityTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExStockLocalityTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// A stock row rejected here is skipped by an all-rows TransferStockEx, but it is taken
		/// again when that row is passed to TransferStockEx as the selected row.
		/// </summary>
		internal void RejectStockItemEx(ExJobDataSet a_ExJobDataSet, ExStockItemTableRow a_ExStockItemTableRow)
		{
			bool isSelectedOnly = (a_ExStockItemTableRow != null);

			foreach (ExStockItemTableRow exRow in a_ExJobDataSet.ExStockItemTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExStockItemTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged individual rows.
		/// </summary>
		internal void RejectIndividualEx(ExJobDataSet a_ExJobDataSet, ExIndividualTableRow a_ExIndividualTableRow)
		{
			bool isSelectedOnly = (a_ExIndividualTableRow != null);

			foreach (ExIndividualTableRow exRow in a_ExJobDataSet.ExIndividualTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExIndividualTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Same rejection rule applied to staged team rows.
		/// </summary>
		internal void RejectTeamEx(ExJobDataSet a_ExJobDataSet, ExTeamTableRow a_ExTeamTableRow)
		{
			bool isSelectedOnly = (a_ExTeamTableRow != null);

			foreach (ExTeamTableRow exRow in a_ExJobDataSet.ExTeamTable)
			{
				if (IsStatusRejectable(exRow.ValExItemStatus, exRow.ValExUpdKind))
				{
					if (!isSelectedOnly || exRow.ValExItemID.Equals(a_ExTeamTableRow.ValExItemID))
					{
						exRow.ValExItemStatus = ExItemStatusType.Rejected;
					}
				}
			}

		}

		/// <summary>
		/// Decides whether a staged row should be transferred. Both arguments must be boxed ints,
		/// because unboxing DBNull or another type throws. For example, kind Update with status
		/// Rejected gives true in selected mode and false otherwise; status Error or Accepted
		/// always gives false.
		/// </summary>
		private bool IsStatusOk(object a_ValExItemStatus, object a_ValExUpdKind, bool a_isSelectedOnly)
		{
			ExUpdKindType updkind = (ExUpdKindType)((int)a_ValExUpdKind);
			// An update kind of None never qualifies, whatever the status.
			if (updkind == ExUpdKindType.None)
				return false;

			ExItemStatusType status = (ExItemStatusType)((int)a_ValExItemStatus);
			if (a_isSelectedOnly)
			{
				// Selected mode accepts None and Rejected, so a rejected row can be sent again on
				// its own.
				if (status == ExItemStatusType.None || status == ExItemStatusType.Rejected)
					return true;
			}
			// All-rows mode accepts only rows not yet handled.
			if (!a_isSelectedOnly && status == ExItemStatusType.None)
				return true;

			return false;
		}

		/// <summary>
		/// A row can be rejected only while its update kind is not None and its status is still
		/// None; the same unboxing precondition as IsStatusOk applies.
		/// </summary>
		private bool IsStatusRejectable(object a_ValExItemStatus, object a_ValExUpdKind)
		{
			ExUpdKindType updkind = (ExUpdKindType)((int)a_ValExUpdKind);
			if (updkind == ExUpdKindType.None)
				return false;

			ExItemStatusType status = (ExItemStatusType)((int)a_ValExItemStatus);
			if (status == ExItemStatusType.None)
				return true;

			return false;
		}

		/// <summary>
		/// Maps the store result and the stored row to a staged status. Success gives Accepted. On
		/// failure, a missing row gives Error, a row with errors gives Error plus logged messages,
		/// and a row without errors gives None.
		/// </summary>
		private ExItemStatusType CheckStatus(bool a_success, object a_Key, DataTable a_InsTable, string a_InRef, NameValueCollection a_CollStatus)
		{
			ExItemStatusType result = ExItemStatusType.Error;
			if (a_success)
			{
				result = ExItemStatusType.Accepted;
			}
			else
			{
				// a_Key comes from the stock cross-reference list, so the lookup uses the key the
				// stored table holds.
				DataRow insRow = a_InsTable.Rows.Find(a_Key);
				if (insRow != null)
				{
					if (insRow.HasErrors)
					{
						SetRowErrorInfo(insRow, a_InRef, a_CollStatus);
					}
					else
						result = ExItemStatusType.None;
				}
			}

			return result;
		}

		/// <summary>
		/// Flags the row, and the column when one is given, so the table reports HasErrors. It logs
		/// the column messages and returns Error so callers can assign the status in one statement.
		/// </summary>
		private ExItemStatusType SetRowError(DataRow a_FailureRow, DataColumn a_FailureColumn, string a_InRef,
			string a_Msg, NameValueCollection a_CollStatus)
		{
			a_FailureRow.RowError = a_Msg;
			// With a null column, only the row error is set, and SetRowErrorInfo then logs nothing
			// because no column is in error.
			if (a_FailureColumn != null)
				a_FailureRow.SetColumnError(a_FailureColumn, a_Msg);
			SetRowErrorInfo(a_FailureRow, a_InRef, a_CollStatus);
			return ExItemStatusType.Error;
		}

		/// <summary>
		/// Reads one field from the row found by primary key; a missing row yields DBNull, so the
		/// staged field is cleared rather than left stale.
		/// </summary>
		private static object LookupStockNo(object a_Key, DataTable a_Destination, string a_FieldName)
		{
			DataRow foundRow = a_Destination.Rows.Find(a_Key);
			if (foundRow != null)
				return foundRow[a_FieldName];
			else
				return DBNull.Value;
		}

		private static void SetRowErrorInfo(DataRow a_FailureRow, string a_InRef, NameValueCollection a_CollStatus)
		{
			// A row with no errors adds nothing to the collection.
			if (!a_FailureRow.HasErrors)
				return;

			DataColumn[] aColumnsInError = a_FailureRow.GetColumnsInError();
			foreach (DataColumn aColumn in aColumnsInError)
			{
				a_CollStatus.Add(a_InRef.PadLeft(5), "@" + aColumn.ColumnName + ": " + Field.ToString(a_FailureRow[aColumn])
					+ " --> " + a_FailureRow.GetColumnError(aColumn) + " !");
			}
		}

		/// <summary>
		/// Copies values by matching column name. Destination columns missing from the source keep
		/// their values, and extra source columns are ignored; a null row on either side does
		/// nothing.
		/// </summary>
		internal static void EditRows(DataRow a_SourceRow, DataRow a_DestinationRow)
		{
			if (a_SourceRow == null || a_DestinationRow == null)
				return;

			// Wrapping the copies in BeginEdit and EndEdit makes the row apply them as one edit
			// rather than column by column.
			a_DestinationRow.BeginEdit();
			foreach (DataColumn aColumn in a_DestinationRow.Table.Columns)
			{
				if (a_SourceRow.Table.Columns.Contains(aColumn.ColumnName))
				{
					a_DestinationRow[aColumn] = a_SourceRow[aColumn.ColumnName];
				}
			}
			a_DestinationRow.EndEdit();
		}

		/// <summary>
		/// Walks every table except the job table and gathers column errors into the job's status
		/// text. It marks each failing row Error and the job Error when any table has error rows.
		/// </summary>
		public override void Validate(DataSet dsBase)
		{
			base.Validate(dsBase);

			// 1. review all tables in the DataSet and collect the errors of the invalid records
			ExJobDataSet ExJobDataSet = dsBase as ExJobDataSet;

			// Messages are keyed by the source row padded to five characters, the same format
			// SetRowErrorInfo uses.
			NameValueCollection CollStatus = new NameValueCollection();
			DataRow[] aRows;
			// Both column names are taken from the collection object table and used on rows of
			// every table, so each checked table must have columns with these names.
			string ExSourceRowFieldName = ExJobDataSet.ExCollObjectTable.ColExSourceRow.ColumnName;
			string ExItemStatusFieldName = ExJobDataSet.ExCollObjectTable.ColExItemStatus.ColumnName;

			foreach (DataTable aTable in ExJobDataSet.Tables)
			{
				if (aTable != ExJobDataSet.ExJobTable)
				{
					string tableName = TableName(aTable.TableName);
					aRows = aTable.GetErrors();
					if (aRows.Length > 0)
					{
						// Requires at least one row in the job table; the first row holds the job
						// status.
						ExJobDataSet.ExJobTable[0].ValExJobStatus = ExJobStatusType.Error;
					}
					foreach (DataRow aRow in aRows)
					{
						// The source row number becomes the message key, for example "7" becomes "
						// 7".
						string excelRow = Field.ToString(aRow[ExSourceRowFieldName]).PadLeft(5);

						DataColumn[] aColumnsInError = aRow.GetColumnsInError();
						foreach (DataColumn aColumn in aColumnsInError)
						{
							// Columns whose names end with DEFAULT_SYSTEMNAME produce no message,
							// though their row is still marked Error below.
							if (!aColumn.ColumnName.EndsWith(ExStockLocalityTable.DEFAULT_SYSTEMNAME))
							{
								CollStatus.Add(excelRow, "@" + tableName + ": " + aColumn.ColumnName + ": " + Field.ToString(aRow[aColumn])
									+ " --> " + aRow.GetColumnError(aColumn) + " !");
							}
						}

						// Set for every row with errors, including rows with only a row-level
						// error or only skipped columns.
						aRow[ExItemStatusFieldName] = ExItemStatusType.Error;
					}
				}
			}

			// 2. update StatusInfo now
			if (CollStatus.Count == 0)
				return;

			{
				// Skipped when nothing was collected, so StatusInfo is left unchanged on a clean
				// dataset.
				string fieldErrMsg = ValidationErrorInfo(Resources.Ex_FIELDERR, CollStatus);
				string tmpMsg = Field.ToString(ExJobDataSet.ExJobTable[0].ValStatusInfo);
				// Existing status text is kept, and the new block follows after one blank line.
				if (tmpMsg.Length > 0) tmpMsg += Environment.NewLine + Environment.NewLine;
				ExJobDataSet.ExJobTable[0].ValStatusInfo = tmpMsg + fieldErrMsg + Environment.NewLine;
			}

		}

		/// <summary>
		/// Turns a table name into its display name from the resources, for use in error messages.
		/// </summary>
		private string TableName(string a_TableName)
		{
			// Drops the first two characters when the name starts with TBL_PREFIX, then matches
			// the remainder against the known table names.
			if (a_TableName.StartsWith(Ex.CacheDataSet.CacheRow.TBL_PREFIX))
				a_TableName = a_TableName.Substring(2);

			if (a_TableName.Equals(Tbl.Collection.TABLE_NAME))
				return Resources.Ex_CollectionTable;

			if (a_TableName.Equals(Tbl.Individual.TABLE_NAME))
				return Resources.Ex_IndividualTable;

			if (a_TableName.Equals(Tbl.Publication.TABLE_NAME))
				return Resources.Ex_PublicationTable;

			if (a_TableName.Equals(Tbl.Team.TABLE_NAME))
				return Resources.Ex_TeamTable;

			if (a_TableName.Equals(Tbl.TaxGroup.TABLE_NAME))
				return Resources.Ex_TaxGroupTable;

			if (a_TableName.Equals(Tbl.Taxon.TABLE_NAME))
				return Resources.Ex_TaxonTable;

			if (a_TableName.Equals(Tbl.TaxonName.TABLE_NAME))
				return Resources.Ex_TaxonNameTable;

			if (a_TableName.Equals(Tbl.TaxonCommonName.TABLE_NAME))
				return Resources.Ex_TaxonCommonNameTable;

			if (a_TableName.Equals(Tbl.TaxonParentage.TABLE_NAME))
				return Resources.Ex_TaxonParentageTable;

			if (a_TableName.Equals(Tbl.TaxonTheme.TABLE_NAME))
				return Resources.Ex_TaxonThemeTable;

			if (a_TableName.Equals(Tbl.TaxonDoc.TABLE_NAME))
				return Resources.Ex_TaxonDocTable;

			if (a_TableName.Equals(Tbl.TaxonWebLink.TABLE_NAME))
				return Resources.Ex_TaxonWebLinkTable;

			if (a_TableName.Equals(Tbl.Locality.TABLE_NAME))
				return Resources.Ex_LocalityTable;

			if (a_TableName.Equals(Tbl.Plot.TABLE_NAME))
				return Resources.Ex_PlotTable;

			if (a_TableName.Equals(Tbl.CollObject.TABLE_NAME))
				return Resources.Ex_CollObjectTable;

			if (a_TableName.Equals(Tbl.CollItem.TABLE_NAME))
				return Resources.Ex_CollItemTable;

			if (a_TableName.Equals(Tbl.CollLocation.TABLE_NAME))
				return Resources.Ex_CollLocationTable;

			if (a_TableName.Equals(Tbl.Image.TABLE_NAME))
				return Resources.Ex_ImageTable;

			if (a_TableName.Equals(Tbl.CollObjectParentage.TABLE_NAME))
				return Resources.Ex_CollObjectParentageTable;

			// Names without a match come back unchanged, minus any stripped prefix.
			return a_TableName;
		}

	}
}
