/*
 * Tallies the per-row outcome across the tables of an ExJobDataSet into one job status, and
 * provides two whole-dataset passes: one that imports every table and one that rejects every
 * table. GetJobStatus walks each table in turn and skips rows whose update kind is None. It counts
 * accepted, rejected, error and pending rows in four counters shared by all tables, then maps the
 * final counts to an ExJobStatusType. Along the way it hands the source row number of each error
 * row to AddError, which keeps the caller's list free of duplicates. InsExJobDataSet creates one
 * IdMappings per call and runs a fixed sequence of import steps, stopping at the first step that
 * returns false. RejectExJobDataSet calls one reject step per table and returns true whatever
 * those steps do.
 */
using System;

using Caltevan.Data;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules {
	public partial class ExJobDataSetRules : Caltevan.Data.Rules.DataSetRules {

		#region store status

		/// <summary>
		/// Returns the status derived from every row that carries an update. When errRows is not
		/// null, it also appends the source row number of each row in Error status. Entries already
		/// in errRows are kept and a number already present is not added again, so one list can be
		/// shared by several calls. Passing null for errRows turns off the collection but leaves
		/// the status calculation unchanged. Nothing in this method writes to the dataset.
		/// </summary>
		public ExJobStatusType GetJobStatus(ExJobDataSet ds, System.Collections.Generic.List<int> errRows)
		{
			// Four counters shared by every table loop below. Each counted row adds one to exactly
			// one of them, so their sum is the number of rows with an update whose status is one
			// of the four handled values.
			int errNr = 0, accNr = 0, rejNr = 0, pendNr = 0;
			ExJobStatusType ret;			

			errNr = 0; pendNr = 0;
            // rows
            foreach (ExTaxGroupTableRow row in ds.ExTaxGroupTable)
            {
                // Rows whose update kind is None are left out before their status is read. They
                // count toward no outcome and are never reported in errRows, even when their
                // status is Error. A dataset with no other rows ends with all counters at zero and
                // the status Ready.
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                // A status other than Accepted, Rejected, Error or None (pending) falls through every
                // branch and is counted nowhere. Such a row neither blocks an outcome nor
                // contributes to one.
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                // The else-if chain puts each row in at most one counter. For example, two
                // taxon-group rows, one Accepted and one None, leave accNr at 1 and pendNr at 1
                // after this loop.
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                // The error list is fed separately from the counters. errNr counts every Error row
                // even when two of them share a source row number, while errRows holds that number
                // once. For example, three Error rows with source rows 4, 7 and 4 give errNr 3 and
                // errRows [4, 7].
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            // Each following loop repeats the taxon-group logic for another table and adds into
            // the same counters. A table without a loop here has no influence on the status or on
            // errRows, so any further table needs its own copy of this block.
            foreach (ExTaxonTableRow row in ds.ExTaxonTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                // The stored status goes through Convert.ToInt32 and then an enum cast. The cast
                // does not check the number against the defined members, so an unknown value
                // passes through and lands in the uncounted case described above.
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                // Error rows are reported in the order the tables are scanned, and within a table
                // in row order. So errRows lists taxon-group errors before taxon errors, and so on
                // down to teams.
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExTaxonNameTableRow row in ds.ExTaxonNameTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExTaxonCommonNameTableRow row in ds.ExTaxonCommonNameTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExTaxonParentageTableRow row in ds.ExTaxonParentageTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExTaxonThemeTableRow row in ds.ExTaxonThemeTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExTaxonDocTableRow row in ds.ExTaxonDocTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExTaxonWebLinkTableRow row in ds.ExTaxonWebLinkTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            // A single pending locality row is enough to turn an otherwise all-Accepted job into
            // Accepted_partly instead of Accepted, because pendNr is then above zero while accNr
            // is too.
            foreach (ExLocalityTableRow row in ds.ExLocalityTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExPlotTableRow row in ds.ExPlotTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollLocationTableRow row in ds.ExCollLocationTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollObjectTableRow row in ds.ExCollObjectTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollItemTableRow row in ds.ExCollItemTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            // The scan order here differs from the import order in InsExJobDataSet. There, item
            // attributes are saved before images, but here images are scanned before item
            // attributes. This changes only the order of numbers in errRows, never the counts or
            // the status.
            foreach (ExImageTableRow row in ds.ExImageTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollObjectParentageTableRow row in ds.ExCollObjectParentageTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollObjectAttrTableRow row in ds.ExCollObjectAttrTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollItemAttrTableRow row in ds.ExCollItemAttrTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExTaxonAttrTableRow row in ds.ExTaxonAttrTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollEventTableRow row in ds.ExCollEventTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollEventEntryTableRow row in ds.ExCollEventEntryTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollInspTableRow row in ds.ExCollInspTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollObsTableRow row in ds.ExCollObsTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExPermitTableRow row in ds.ExPermitTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollObjectPermitTableRow row in ds.ExCollObjectPermitTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            // Publication rows and the link tables that follow feed the same counters. For
            // example, one Rejected publication and one Accepted link, with nothing else counted,
            // give acc 1, rej 1, pend 0, err 0 and so Accepted_partly.
            foreach (ExPublicationTableRow row in ds.ExPublicationTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExTaxonPublTableRow row in ds.ExTaxonPublTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollObjectPublTableRow row in ds.ExCollObjectPublTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollObjectDocTableRow row in ds.ExCollObjectDocTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollObjectWebLinkTableRow row in ds.ExCollObjectWebLinkTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExCollObjectExtRelationTableRow row in ds.ExCollObjectExtRelationTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            // Rejected rows alone, with no accepted, pending or error rows anywhere, give
            // Rejected. One pending row added to them gives Ready instead, because the Rejected
            // branch needs pendNr to be zero and the partial branch needs accNr above zero.
            foreach (ExDetHistoryTableRow row in ds.ExDetHistoryTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExExtContactTableRow row in ds.ExExtContactTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExStockLocalityTableRow row in ds.ExStockLocalityTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExStockItemTableRow row in ds.ExStockItemTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            foreach (ExIndividualTableRow row in ds.ExIndividualTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            // The team table is the last one scanned. After this loop the counters hold totals for
            // all scanned tables, and nothing records which table a count came from.
            foreach (ExTeamTableRow row in ds.ExTeamTable)
            {
                if (row.ValExUpdKind.Equals((int)ExUpdKindType.None)) continue;
                ExItemStatusType ist = (ExItemStatusType)Convert.ToInt32(row.ValExItemStatus);
                if (ist == ExItemStatusType.Accepted) accNr++;
                else if (ist == ExItemStatusType.Rejected) rejNr++;
                else if (ist == ExItemStatusType.Error) errNr++;
                else if (ist == ExItemStatusType.None) pendNr++;
                if (ist == ExItemStatusType.Error && errRows != null) AddError(errRows, row.ValExSourceRow);
            }
            // table store status
            {
                // The chain below gives these outcomes. All counted rows Accepted gives Accepted,
                // and all Rejected gives Rejected. Some Accepted plus some Rejected or pending
                // with no errors gives Accepted_partly. Any Error row gives Error whatever the
                // other counts, and every remaining combination gives Ready.
                ret = ExJobStatusType.Ready;
                // For example, counts acc 3, rej 0, pend 0, err 0 give Accepted, and acc 2, rej 1
                // give Accepted_partly. Counts acc 5, err 1 give Error, because the partial branch
                // requires errNr to be zero. Counts acc 0, rej 1, pend 1 match no earlier branch
                // and end as Ready, as do all-zero counts and counts with only pending rows.
                if (accNr > 0 && rejNr == 0 && pendNr == 0 && errNr == 0) ret = ExJobStatusType.Accepted;
                else if (accNr == 0 && rejNr > 0 && pendNr == 0 && errNr == 0) ret = ExJobStatusType.Rejected;
                else if (accNr > 0 && (rejNr > 0 || pendNr > 0) && errNr == 0) ret = ExJobStatusType.Accepted_partly;
                else if (errNr > 0) ret = ExJobStatusType.Error;
                else  ret = ExJobStatusType.Ready;             
                return ret;
            }
		}

        /// <summary>
        /// Adds a source row number to errRows unless it is already present, so the list stays free
        /// of duplicates and keeps first-seen order. errRows must not be null; every call in
        /// GetJobStatus checks that before calling.
        /// </summary>
        private void AddError(System.Collections.Generic.List<int> errRows, object sourceRow)
        {
            // Convert.ToInt32 accepts an IConvertible value such as an int, a long or a numeric
            // string. It throws when the value cannot be converted or does not fit in an int, and
            // a null reference becomes 0.
            int newRow = Convert.ToInt32(sourceRow);
            // List.Contains compares against each element in turn, so the duplicate check looks at
            // every number collected so far.
            if (!errRows.Contains(newRow)) errRows.Add(newRow);
        }

		#endregion

		#region ins

		/// <summary>
		/// Imports every record kind of the job, in a fixed order, and returns true only if every
		/// step succeeds. errors is handed unchanged to each step, along with the same dataset and
		/// mapping.
		/// </summary>
		private bool InsExJobDataSet(ExJobDataSet ds, System.Collections.Specialized.NameValueCollection errors) {
			// idMap is a local created fresh for each call and handed to every step below together
			// with the dataset. Every step also gets null as its second argument and the caller's
			// errors collection.
			IdMappings idMap = new IdMappings();
			// Taxon groups are the first step. The steps run strictly in the listed order, and
			// each one runs only after every step above it has returned true.
			if (!ImportTaxGroups(ds, null, idMap, errors)) {
				// Returning here skips every later step. Nothing in this method reverses what
				// earlier steps did, so a false result may follow work already done by the steps
				// that returned true.
				return false;
			}
			if (!ImportTaxa(ds, null, idMap, errors)) {
				return false;
			}
			if (!ImportTaxonNames(ds, null, idMap, errors)) {
				return false;
			}
			if (!ImportTaxonCommonNames(ds, null, idMap, errors)) {
				return false;
			}
			if (!ImportTaxonParentages(ds, null, idMap, errors)) {
				return false;
			}
			if (!ImportTaxonThemes(ds, null, idMap, errors)) {
				return false;
			}
			// The taxon document step runs between the theme and web link steps. This list, not
			// the step names, defines which tables are processed and in what order.
			if (!ApplyTaxonDocUpdates(ds, null, idMap, errors)) {
				return false;
			}
			if (!ImportTaxonWebLinks(ds, null, idMap, errors)) {
				return false;
			}
			// The location data steps follow the taxon steps: localities, then plots, collection
			// locations, collection objects and collection items, in that order.
			if (!ImportLocalities(ds, null, idMap, errors)) {
				return false;
			}
			if (!ImportPlots(ds, null, idMap, errors)) {
				return false;
			}
			if (!ImportCollLocations(ds, null, idMap, errors)) {
				return false;
			}
			if (!ImportCollObjects(ds, null, idMap, errors)) {
				return false;
			}
			if (!ImportCollItems(ds, null, idMap, errors)) {
				return false;
			}
			// Item attributes are saved right after collection items, and before images, object
			// parentages and object attributes.
			if (!SaveItemAttrs(ds, null, idMap, errors)) {
				return false;
			}
			if (!SaveImageRows(ds, null, idMap, errors)) {
				return false;
			}
			if (!SaveObjectParentages(ds, null, idMap, errors)) {
				return false;
			}
			if (!SaveObjectAttrs(ds, null, idMap, errors)) {
				return false;
			}
			if (!SaveTaxonAttrs(ds, null, idMap, errors)) {
				return false;
			}
			// From here the steps cover events and their entries, inspections, observations,
			// permits and their object links, publications and their taxon and object links,
			// documents, web links and external relations. Each step runs only when every step
			// above it succeeded.
			if (!ApplyCollEventUpdates(ds, null, idMap, errors)) {
				return false;
			}
			if (!ApplyCollEventEntryUpdates(ds, null, idMap, errors)) {
				return false;
			}
			if (!ApplyCollInspUpdates(ds, null, idMap, errors)) {
				return false;
			}
			if (!ApplyCollObsUpdates(ds, null, idMap, errors)) {
				return false;
			}
			if (!ApplyPermitUpdates(ds, null, idMap, errors)) {
				return false;
			}
			if (!ApplyCollObjectPermitUpdates(ds, null, idMap, errors)) {
				return false;
			}
			if (!ApplyPublicationUpdates(ds, null, idMap, errors)) {
				return false;
			}
			if (!ApplyTaxonPublUpdates(ds, null, idMap, errors)) {
				return false;
			}
			if (!ApplyCollObjectPublUpdates(ds, null, idMap, errors)) {
				return false;
			}
			if (!ApplyCollObjectDocUpdates(ds, null, idMap, errors)) {
				return false;
			}
			if (!ApplyCollObjectWebLinkUpdates(ds, null, idMap, errors)) {
				return false;
			}
			if (!StoreCollObjectExtRelations(ds, null, idMap, errors)) {
				return false;
			}
			if (!StoreDetHistory(ds, null, idMap, errors)) {
				return false;
			}
			if (!StoreExtContacts(ds, null, idMap, errors)) {
				return false;
			}
			// Stock localities are saved before stock items, and both come before individuals and
			// teams.
			if (!SaveStockLocalities(ds, null, idMap, errors)) {
				return false;
			}
			if (!SaveStockItems(ds, null, idMap, errors)) {
				return false;
			}
			if (!StoreIndividuals(ds, null, idMap, errors)) {
				return false;
			}
			// Teams are the last step, matching their place as the last table in the status scan.
			if (!StoreTeams(ds, null, idMap, errors)) {
				return false;
			}
			// True is returned only after every step has returned true. The method never inspects
			// errors itself, so a step that records an entry but still returns true does not stop
			// the sequence.
			return true;
		}

		#endregion

		/// <summary>
		/// Calls one reject step per table with the dataset and null as the second argument. The
		/// return values of those calls are not inspected, and the method returns true in every
		/// case, so its result says nothing about the individual steps. An exception from any step
		/// stops the sequence and propagates to the caller.
		/// </summary>
		private bool RejectExJobDataSet(ExJobDataSet ds) {
			// Taxon groups are rejected first, in the same position they take in the import
			// sequence.
			RejectTaxGroups(ds, null);
			RejectTaxons(ds, null);
			RejectTaxonNames(ds, null);
			RejectTaxonCommonNames(ds, null);
			RejectTaxonParentages(ds, null);
			RejectTaxonThemes(ds, null);
			RejectTaxonDocs(ds, null);
			RejectTaxonWebLinks(ds, null);
			RejectLocalities(ds, null);
			RejectPlots(ds, null);
			RejectCollObjects(ds, null);
			RejectCollItems(ds, null);
			RejectCollItemAttrs(ds, null);
			// The rejection order here differs from the import order. Collection locations are
			// rejected after collection objects, items and item attributes, whereas the import
			// handles them before collection objects.
			RejectCollLocations(ds, null);
			RejectImages(ds, null);
			RejectCollObjectParentages(ds, null);
			RejectCollObjectAttrs(ds, null);
			RejectTaxonAttrs(ds, null);
			RejectCollEvents(ds, null);
			RejectCollEventEntries(ds, null);
			RejectCollInsps(ds, null);
			RejectCollObs(ds, null);
			RejectPermits(ds, null);
			RejectCollObjectPermits(ds, null);
			RejectPublications(ds, null);
			RejectTaxonPublications(ds, null);
			RejectCollObjectPublications(ds, null);
			RejectCollObjectDocs(ds, null);
			RejectCollObjectWebLinks(ds, null);
			RejectCollObjectExtRelations(ds, null);
			RejectDetHistories(ds, null);
			RejectExtContacts(ds, null);
			RejectStockLocalities(ds, null);
			RejectStockItems(ds, null);
			RejectIndividuals(ds, null);
			// Teams are rejected last, as they are imported last.
			RejectTeams(ds, null);
			return true;
		}
	}
}
