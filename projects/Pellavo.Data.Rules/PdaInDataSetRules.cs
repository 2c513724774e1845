/*
 * Builds the rows of an exchange-job data set for a PDA import. PrepareData makes sure one job row
 * exists. GetExJobData and SetExJobData replace it with a new Ready import job for the user's
 * collection. Each GetExItemData overload starts a new export row and, for a positive id, copies
 * matching columns from a looked-up source row. SetExItemData then stamps that row with the job ID
 * from ExJobTable[0] and a running row number. Validate turns row errors in the item tables into
 * an Error job status, so the job row must be added before any items.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Defines data set rules for the PDA import job.
	/// </summary>
	public class PdaInDataSetRules : ExJobDataSetRules
	{
		public PdaInDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{}

		#region Method Override

		public override void PrepareData(DataSet dsBase, bool clear)
		{
			base.PrepareData(dsBase, clear);

			ExJobDataSet ds = dsBase as ExJobDataSet;

			// Guarantees a row at index 0, which SetExItemData and Validate read through
			// ExJobTable[0].
			if (ds.ExJobTable.Rows.Count == 0)
				ds.ExJobTable.AddRow(ds.ExJobTable.NewRow());
		}

		#endregion

		public ExJobTableRow GetExJobData(ExJobDataSet dsJob)
		{
			// Clearing the whole set drops earlier job and item rows; the returned row is detached
			// until SetExJobData adds it.
			dsJob.Clear();
			return dsJob.ExJobTable.NewRow();
		}

		public void SetExJobData(ExJobTableRow rwJob)
		{
			UserCredDataSet dsUserCred = this.LookupDataSet.GetDataSet(
				typeof(Pellavo.Data.Common.UserCredDataSet).Name) as Common.UserCredDataSet;

			// The job ID is set to -1 here, and SetExItemData copies whatever value ExJobTable[0]
			// holds into each item row.
			rwJob.ValJobID = -1;
			rwJob.ValExJobKind = ExJobKindType.Import;
			rwJob.ValExJobStatus = ExJobStatusType.Ready;
			rwJob.ValSourceType = ExJobSourceType.PDA;
			// The collection ID comes from the user credential set held in the lookup data sets.
			rwJob.ValCollID = UserCredDataSetRules.CollID(dsUserCred);
			rwJob.Table.AddRow(rwJob);
		}

		/// <summary>
		/// Static sets shared by all instances; their tables are the source tables that
		/// GetExItemDataBase creates lookup rows from.
		/// </summary>
		private static Common.CollectionDataSet dsCollection =
			new Common.CollectionDataSet();

		public ExCollObjectTableRow GetExItemData(ExCollObjectTable exTable, object id)
		{
			DataTable tbl = dsCollection.CollObjectTable;
			return this.GetExItemDataBase(exTable, tbl, id) as ExCollObjectTableRow;
		}

		public ExCollItemTableRow GetExItemData(ExCollItemTable exTable, object id)
		{
			DataTable tbl = dsCollection.CollItemTable;
			return this.GetExItemDataBase(exTable, tbl, id) as ExCollItemTableRow;
		}

		public ExImageTableRow GetExItemData(ExImageTable exTable, object id)
		{
			DataTable tbl = dsCollection.ImageTable;
			return this.GetExItemDataBase(exTable, tbl, id) as ExImageTableRow;
		}

		private static Common.EventDataSet dsEvent =
			new Common.EventDataSet();

		public ExCollEventTableRow GetExCollEventData(ExCollEventTable exTable, object id)
		{
			DataTable tbl = dsEvent.CollEventTable;
			return this.GetExItemDataBase(exTable, tbl, id) as ExCollEventTableRow;
		}

		public ExCollEventEntryTableRow GetExCollEventEntryData(ExCollEventEntryTable exTable, object id)
		{
			DataTable tbl = dsEvent.CollEventEntryTable;
			return this.GetExItemDataBase(exTable, tbl, id) as ExCollEventEntryTableRow;
		}

		private static Common.InspectionDataSet dsInspection =
			new Common.InspectionDataSet();

		public ExCollInspTableRow GetExCollInspData(ExCollInspTable exTable, object id)
		{
			DataTable tbl = dsInspection.CollInspTable;
			return this.GetExItemDataBase(exTable, tbl, id) as ExCollInspTableRow;
		}

		/// <summary>
		/// A missing id throws ArgumentNullException. Otherwise a new row is created in the export
		/// table, and for a positive id the source row is looked up and every column whose name
		/// also exists in the export table is copied. For example, id 0 or -1 returns a blank new
		/// row.
		/// </summary>
		private DataRow GetExItemDataBase(DataTable exTable, DataTable tbl, object id)
		{
			// Test

			if (Field.HasValue(id) == false)
				throw new ArgumentNullException(ResourceKeys.bnk(-259413182));

			// Implementation

			DataRow rw = exTable.NewRow();

			// Convert.ToInt32 throws if id is not numeric; ids of zero or below skip the lookup.
			if (Convert.ToInt32(id) > 0)
			{
				DataRow rwLook = tbl.NewRow();

				if (DataTableRules.LookupData(this.DbSettings, tbl, id, rwLook))
#region Copy data
				{
					foreach (DataColumn col in rwLook.Table.Columns)
					{
						DataColumn colExport = rw.Table.Columns[col.ColumnName];

						// Source columns without a same-named export column are skipped, so the
						// export table may hold only some of them.
						if (colExport != null)
							rw[colExport] = rwLook[col];
					}
				}
#endregion
			}
			return rw;			
		}

		public void SetExItemData(ExCollObjectTableRow rwItem)
		{
			// The row's table must belong to an ExJobDataSet whose ExJobTable already has a row at
			// index 0.
			rwItem.ValJobID = (((ExJobDataSet) rwItem.Table.DataSet).ExJobTable[0]).ValJobID;
			// Counts the rows already present before adding this one, so with 2 rows the new row
			// gets 3; rows marked deleted but still in the collection are counted too.
			rwItem.ValExSourceRow = (Int32) (rwItem.Table.Rows.Count + 1);
			rwItem.Table.AddRow(rwItem);
		}

		public void SetExItemData(ExCollItemTableRow rwItem)
		{
			rwItem.ValJobID = (((ExJobDataSet) rwItem.Table.DataSet).ExJobTable[0]).ValJobID;
			rwItem.ValExSourceRow = (Int32) (rwItem.Table.Rows.Count + 1);
			rwItem.Table.AddRow(rwItem);
		}

		public void SetExItemData(ExImageTableRow rwItem)
		{
			rwItem.ValJobID = (((ExJobDataSet) rwItem.Table.DataSet).ExJobTable[0]).ValJobID;
			rwItem.ValExSourceRow = (Int32) (rwItem.Table.Rows.Count + 1);
			rwItem.Table.AddRow(rwItem);
		}

		public void SetExItemData(ExCollEventTableRow rwItem)
		{
			rwItem.ValJobID = (((ExJobDataSet) rwItem.Table.DataSet).ExJobTable[0]).ValJobID;
			rwItem.ValExSourceRow = (Int32) (rwItem.Table.Rows.Count + 1);
			rwItem.Table.AddRow(rwItem);
		}

		public void SetExItemData(ExCollEventEntryTableRow rwItem)
		{
			rwItem.ValJobID = (((ExJobDataSet) rwItem.Table.DataSet).ExJobTable[0]).ValJobID;
			rwItem.ValExSourceRow = (Int32) (rwItem.Table.Rows.Count + 1);
			rwItem.Table.AddRow(rwItem);
		}

		public void SetExItemData(ExCollInspTableRow rwItem)
		{
			rwItem.ValJobID = (((ExJobDataSet) rwItem.Table.DataSet).ExJobTable[0]).ValJobID;
			rwItem.ValExSourceRow = (Int32) (rwItem.Table.Rows.Count + 1);
			rwItem.Table.AddRow(rwItem);
		}

		public override void Validate(DataSet dsBase)
		{
			base.Validate(dsBase);

			ExJobDataSet ds = dsBase as ExJobDataSet;

			// Any row error in a non-job table sets the job status to Error, and the errors are
			// then cleared from those rows.
			foreach (DataTable tbl in ds.Tables)
				if (tbl != ds.ExJobTable)
				{
					DataRow[] errRows = tbl.GetErrors();

					if (errRows.Length > 0)
						ds.ExJobTable[0].ValExJobStatus = ExJobStatusType.Error;
					foreach (DataRow errRow in errRows)
						errRow.ClearErrors();
				}
		}
	}
}
