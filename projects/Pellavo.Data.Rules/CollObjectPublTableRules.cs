using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	///<summary>
	/// Class that contains rules for the CollObjectPublTable DataTable
	///</summary>
	public class CollObjectPublTableRules : DataTableRules
	{
		private IdGen mIdGenerator = new IdGen();

		public CollObjectPublTableRules()
		   : base()
		{
		}

		///<summary>
		/// Fires whenever <see cref="Validate(DbSettings,DataTable,ILookupDataSet)"/> 
		/// validates a whole DataTable
		///</summary>
		public override event TableRulesSyncTableEventHandler SyncTable;

		///<summary>
		/// Fires whenever <see cref="Validate(DbSettings,DataRow,ILookupDataSet)"/> 
		/// validates a single DataRow
		///</summary>
		public override event TableRulesSyncRowEventHandler SyncRow;

		///<summary>
		/// Formats the search (where) keys before the SELECT operation, 
		/// e.g. trims leading signs of unique IDs.
		/// <para>
		/// Normally, there is nothing to do here, e.g. often search arguments can be
		/// used as-is for database query
		/// </para>
		///</summary>
		///<param name="rwBase">The row that represents the search criteria</param>
		///<remarks>
		///Normally, there is nothing to do here, e.g. often search arguments 
		///can be used as-is for database query
		///</remarks>		
		public override void FormatSeek(DataRow rwBase)
		{
			// No formatting is usually done when reading values

			return;
		}

		///<summary>
		/// Validates a dataTable and all it's rows against business logic rules			
		///</summary>
		///<param name="dbSettings">Database settings for validation against the underlying database</param>
		///<param name="dtBase">The DataTable that the rules should be validated against</param>
		///<param name="lookupDataSet">Lookup dataset for validation against data is found outside the current table</param>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			CollObjectPublTable dt;
			dt = (CollObjectPublTable)dtBase;
			if (SyncTable != null) SyncTable(dt, new EventArgs());

			// all rows

			for (int i = 0; i < dt.Count; i++)
			{
				Validate(dbSettings, dt[i], lookupDataSet);
			}

			return;
		}

		///<summary>
		/// Validates a single DataRow against business logic rules
		///</summary>
		///<param name="dbSettings">Database settings for validation against the underlying database</param>
		///<param name="rwBase">The DataRow that the rules should be validated against</param>
		///<param name="lookupDataSet">Lookup dataset for validation against data is found outside the current table</param>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			CollObjectPublTableRow rw;
			rw = (CollObjectPublTableRow)rwBase;

			// Errors from an earlier pass are cleared first, so a row only carries the errors this
			// pass finds.
			if (rw.HasErrors) rw.ClearErrors();

			rw.EndEdit();

			if (rw.RowState == DataRowState.Deleted) return;

			// SyncRow handlers may delete, detach or accept the row, so the state is checked again
			// after they run.
			if (SyncRow != null) SyncRow(rw, new EventArgs());

			if (
			    rw.RowState == DataRowState.Deleted ||
			    rw.RowState == DataRowState.Detached ||
			    rw.RowState == DataRowState.Unchanged
			) return;

			// Add missing ids
			
			if (Convert.IsDBNull(rw.ValCollObjectPublID) ||
			    Convert.ToInt32(rw.ValCollObjectPublID) < 0)
				rw.ValCollObjectPublID = mIdGenerator.NextId(dbSettings, rw.Table);
			
			PostValidate(rw);
		} // Validate(DbSettings,DataRow, ILookupDataSet)
	} // Class
} // Namespace
