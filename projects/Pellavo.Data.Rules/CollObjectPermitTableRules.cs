using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	///<summary>
	/// Class that contains rules for the CollObjectPermitTable DataTable
	///</summary>
	public class CollObjectPermitTableRules : DataTableRules
	{
		private IdGen mIdGenerator = new IdGen();

		public CollObjectPermitTableRules()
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
			CollObjectPermitTable dt;
			dt = (CollObjectPermitTable)dtBase;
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
			CollObjectPermitTableRow rw;
			rw = (CollObjectPermitTableRow)rwBase;

			if (rw.HasErrors) rw.ClearErrors();

			rw.EndEdit();

			if (rw.RowState == DataRowState.Deleted) return;

			if (SyncRow != null) SyncRow(rw, new EventArgs());

			if (
			    rw.RowState == DataRowState.Deleted ||
			    rw.RowState == DataRowState.Detached ||
			    rw.RowState == DataRowState.Unchanged
			) return;

			// Add missing ids
			
			if (Convert.IsDBNull(rw.ValCollObjectPermitID) ||
			    Convert.ToInt32(rw.ValCollObjectPermitID) < 0)
				rw.ValCollObjectPermitID = mIdGenerator.NextId(dbSettings, rw.Table);
			
			// If a permit is defined the permit status should be permited
			
			if (Field.HasValue(rw.ValPermitID)) {
				// A linked permit always forces status 1. Status 1 without a permit ID is flagged
				// as an error.
				rw.ValPermitStatus = 1;
			} else if (rw.ValPermitStatus.Equals(1)) {
				rw.SetColumnError(rw.Table.ColPermitStatus, DataTableRules.ValueInvalidText());
			}

			PostValidate(rw);
		} // Validate(DbSettings,DataRow, ILookupDataSet)
		
		/// <summary>
		/// Creates a pivot of many permit rows
		/// </summary>
		/// <param name="dataValues">The dataReader to extract the data from</param>
		/// <param name="keyColumn">The keycolumn for the ID (objectID)</param>
		/// <param name="permitIdColumn">The permitID column</param>
		/// <param name="permitStatusColumn">The permitStatus column</param>
		/// <param name="permitCommentColumn">The permitComment column</param>
		/// <param name="permitTypesColumn">The permitTypes column</param>
		/// <param name="valueSep">The separator to use betwenn values in the pivot</param>
		public static DataTable PivotData(IDataReader dataValues, string keyColumn,
			string permitIdColumn, string permitStatusColumn, string permitCommentColumn, string permitTypesColumn, 
			string valueSep)
		
		{
			DataTable dt = new DataTable();
			DataRow rw = null;
			string value, strSep;
			int keyOrdinal;
	
			// The start value only has to differ from real keys, so the first record always opens
			// a new row.
			string lastKey = @"ê";
			strSep = string.Empty;
			
			// Define the columns with ordinals
			
			keyOrdinal = dataValues.GetOrdinal(keyColumn);
			
			int permitIdOrdinal = dataValues.GetOrdinal(permitIdColumn);
			int permitStatusOrdinal = dataValues.GetOrdinal(permitStatusColumn);
			int permitCommentOrdinal = dataValues.GetOrdinal(permitCommentColumn);
			int permitTypesOrdinal = dataValues.GetOrdinal(permitTypesColumn);
						
			dt.Columns.Add(dataValues.GetName(keyOrdinal), dataValues.GetFieldType(keyOrdinal)); 
			int dtKeyOrdinal = dt.Columns[keyColumn].Ordinal;
			// The key column is the primary key. A key that comes back after a different key
			// throws on add, so the reader must be sorted by key.
			dt.Constraints.Add(keyColumn + "PK", dt.Columns[dtKeyOrdinal], true);
			
			dt.Columns.Add(permitIdColumn, typeof(string));	
			int dtPermitIdOrdinal = dt.Columns[permitIdColumn].Ordinal;
			
			dt.Columns.Add(permitStatusColumn, typeof(string));	
			int dtPermitStatusOrdinal = dt.Columns[permitStatusColumn].Ordinal;
			
			dt.Columns.Add(permitCommentColumn, typeof(string));	
			int dtPermitCommentOrdinal = dt.Columns[permitCommentColumn].Ordinal;
			
			dt.Columns.Add(permitTypesColumn, typeof(string));	
			int dtPermitTypesOrdinal = dt.Columns[permitTypesColumn].Ordinal;
			
			while (dataValues.Read())
			{
				// Keys are compared as strings, so the values are grouped by their text form.
				string key = dataValues[keyOrdinal].ToString();
				
				if (key != lastKey) 
				{
					// A row is added to the table only when it is complete, which is when the next
					// key starts.
					if (rw != null) dt.Rows.Add(rw);
					
					rw = dt.NewRow();
					
					rw[dtKeyOrdinal] = dataValues[keyOrdinal];
					
					lastKey = key;
					strSep = string.Empty;
				} // if key != lastKey
				
				value = Field.ToString(rw[dtPermitIdOrdinal]);
				// Values are joined in reader order. With separator ";", permits 4 and 7 become
				// "4;7". A null value still adds a separator, so the positions across the columns
				// stay aligned.
				rw[dtPermitIdOrdinal] = value + strSep + Field.ToString(dataValues[permitIdOrdinal]);

				value = Field.ToString(rw[dtPermitStatusOrdinal]);
				string str = Field.ToString(dataValues[permitStatusOrdinal]);
				if (str.Length > 0) {
					// A numeric status is shown as its PermitStatusType name; a number that is not
					// defined gives null, which leaves an empty entry.
					str = Enum.GetName(typeof(PermitStatusType), Convert.ToInt32(str));
				}
				rw[dtPermitStatusOrdinal] = value + strSep + str;

				value = Field.ToString(rw[dtPermitCommentOrdinal]);
				rw[dtPermitCommentOrdinal] = value + strSep + Field.ToString(dataValues[permitCommentOrdinal]);

				value = Field.ToString(rw[dtPermitTypesOrdinal]);
				rw[dtPermitTypesOrdinal] = value + strSep + Field.ToString(dataValues[permitTypesOrdinal]);

				// The separator is empty for the first record of a key and set to valueSep from
				// the second record on.
				if (strSep == string.Empty) strSep = valueSep;
			}
			
			// Add the last row
			
			if (rw != null) dt.Rows.Add(rw);
			
			return dt;
		} // PivotData
	} // Class
} // Namespace
