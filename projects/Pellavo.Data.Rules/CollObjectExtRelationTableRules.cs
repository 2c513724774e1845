using System;
using System.Data;

using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	///<summary>
	/// Class that contains rules for the CollObjectExtRelationTable DataTable
	///</summary>
	public class CollObjectExtRelationTableRules : DataTableRules
	{
		private IdGen mIdGenerator = new IdGen();

		public CollObjectExtRelationTableRules()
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
			CollObjectExtRelationTable dt;
			dt = (CollObjectExtRelationTable)dtBase;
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
			CollObjectExtRelationTableRow rw;
			rw = (CollObjectExtRelationTableRow)rwBase;

			// Errors from an earlier pass are cleared first, so a row only carries the errors this
			// pass finds.
			if (rw.HasErrors) rw.ClearErrors();

			// Committing any pending edit here makes the RowState tests below see the row's
			// proposed values.
			rw.EndEdit();

			if (rw.RowState == DataRowState.Deleted) return;

			// SyncRow handlers may delete, detach or accept the row, so the state is checked again
			// after they run.
			if (SyncRow != null) SyncRow(rw, new EventArgs());

			// Rows that are unchanged after syncing need no defaults, IDs or errors and are left
			// as they are.
			if (
			    rw.RowState == DataRowState.Deleted ||
			    rw.RowState == DataRowState.Detached ||
			    rw.RowState == DataRowState.Unchanged
			) return;

      CodeDataSet codeDataSet;
      codeDataSet = (CodeDataSet)lookupDataSet.GetDataSet("CodeDataSet");

			// A null or negative ID marks a row that has not been saved yet; it is given the next
			// generated ID for this table.
			if (Convert.IsDBNull(rw.ValCollObjectExtRelationID) || Convert.ToInt32(rw.ValCollObjectExtRelationID) < 0)
				rw.ValCollObjectExtRelationID = mIdGenerator.NextId(dbSettings,rw.Table);
			
			// If there is a contactID make sure the contact has a template
			
			if (Field.HasValue(rw.ValContactID))
			{
				ExtContactTableRow rwContact;
				// When the contact is not in the lookup set, no error is raised; the rule only
				// checks contacts that were found.
				rwContact = codeDataSet.ExtContactTable.FindByContactID(Convert.ToInt32(rw.ValContactID));
				
				if (rwContact != null && !Field.HasValue(rwContact.ValRelationTemplate))
					rw.SetColumnError(rw.Table.ColContactID, Resources.TEMPLATE_MISSING);	
			}
			
			// Make sure relations are published
			
			if (!Field.HasValue(rw.ValPublish))
				rw.ValPublish = 1;
			
			// Validate relation type
			
			if (!Convert.IsDBNull(rw.ValRelationType))
			{
				// Enum.IsDefined needs a value of the enum's underlying type; a value of another
				// boxed type makes it throw rather than return false.
				if (!Enum.IsDefined(typeof(ExtRelationType), rw.ValRelationType))
					rw.SetColumnError(rw.Table.ColRelationType, DataTableRules.ValueInvalidText());
			}
			
			// PostValidate runs only for rows that reached this point; rows that returned early
			// above skip it.
			PostValidate(rw);
		} // Validate(DbSettings,DataRow, ILookupDataSet)
	} // Class
} // Namespace
