using System;
using System.Collections;
using System.Data;

using Caltevan.Data.Access;


namespace Caltevan.Data.Rules
{
	/// <summary>
	/// Summary description for DataTableRules.
	/// </summary>
	public abstract class DataTableRules
	{
		//
		// Validate(DbSettings dbSettings, DataTable dt, ILookupDataSet lookupDataSet) 
		//
		// Parameters:	dbSettings - A DbSettings object containing information required to 
		//						connect to the data source.
		//				dt - A reference to the data table containing rows which may or may
		//						not contain errors or missing columns.
		//				lookupDataSet - An ILookupDataSet implementation that is used to find data
		//						rows containing invalid keys or missing columns.
		//
		// Returns:		void
		//
		// Explanation: Calling Validate ensures all rows in the data table have been
		//				scanned for correct values in all columns, and new rows are correctly
		//				prepared for insert operations in the data store.
		//
		public abstract void Validate(DbSettings dbSettings, DataTable dt, ILookupDataSet lookupDataSet);

		//
		// Validate(DbSettings dbSettings, DataRow rw, ILookupDataSet lookupDataSet) 
		//
		// Parameters:	dbSettings - A DbSettings object containing information required to 
		//						connect to the data source.
		//				rw - A reference to the data row to be validated.
		//				lookupDataSet - An ILookupDataSet implementation that is used to find data
		//						rows containing invalid keys or missing columns.
		//
		// Returns:		void
		//
		// Explanation: Calling Validate for a specific row in a data table ensures all columns
		//				in the row have been scanned for correct values, and new rows are 
		//				correctly prepared for insert operations in the data store.
		//
		public abstract void Validate(DbSettings dbSettings, DataRow rw, ILookupDataSet lookupDataSet);
		
		//
		// PostValidate(DataRow rw) 
		//
		// Parameters:	rw - A reference to the data row to be validated.
		//
		// Returns:		void
		//
		// Explanation: Calling PostValidate for any data row will scan each column
		//				for missing values, out-of-range values, column length violations
		//				and excessive white space, then report any violations found so the
		//				client application can notify the user and correct the problem so
		//				the erroneous row can be resubmitted again.
		//
		public void PostValidate(DataRow rw)
		{
			// The row will be set for deletion so no point validating
			if (rw.RowState == DataRowState.Deleted)
			{
				// Deleted rows cannot be read through the indexer without an exception, so they
				// are skipped before any column access.
				return;
			}
			
			// Loop through each column in the row and scan for problems
			foreach(DataColumn c in rw.Table.Columns)
			{
				// If the column is not read-only...
				if (c.ReadOnly == false)
				{
					// First eliminate any conditions that might obscure true missing values
					// This could include values with excessive whitespace and any other
					// adjustments that violate the storage format assumed by the RDBMS
					// and prevent validation checks from working properly.

					// If this is a string value which is not DBNull
					if (c.DataType.Equals(typeof(String)) && (Convert.IsDBNull(rw[c]) == false))
					{
						// Trimming happens before the null and length checks so that a value made
						// only of whitespace counts as empty and a padded value is measured by its
						// real length.
						string strVal = rw[c].ToString().Trim();    // Leading and trailing whitespace not permitted

						// If the trimmed string is empty and the column allows DBNull...
						// Note that some data stores may not permit empty string values in string columns
						if ((strVal.Length == 0) && (c.AllowDBNull == true))
						{
							// An empty string in a nullable column becomes DBNull, so the
							// missing-value check below treats it the same as a value never
							// entered.
							rw[c] = Convert.DBNull;
						}
						// Otherwise, trim the value down to the maximum number of allowed characters...
						else if ((c.MaxLength > 0) && (strVal.Length > c.MaxLength))
						{
							// Oversized values are cut silently to MaxLength rather than flagged;
							// a MaxLength of -1 or 0 means no limit, so the cut is skipped.
							rw[c] = strVal.Substring(0, c.MaxLength);
						}
						// Or just set the value if it was adjusted during the trim
						else if (strVal.Length != rw[c].ToString().Length)
						{
							// The row is written only when trimming changed the length; an
							// unchanged value is not reassigned and the row is not marked as
							// modified.
							rw[c] = strVal;
						}
					}

					// So far there are no column errors
					// && if the column does not allow DBNull
					// then the following checks identify missing values for all types including strings.
					if ((rw.GetColumnError(c).Length == 0) && (c.AllowDBNull == false))
					{
						// This runs only when no error is already set on the column, so an earlier
						// message is never overwritten by the missing-value text.
						if (rw.IsNull(c))
						{
							// Append a missing value message to the column error
							rw.SetColumnError(c, ValueMissingText());
						}
						else if (rw[c].ToString().Trim().Length == 0)
						{
							// Check for empty strings too
							// (shouldn't occur, but WinForms textboxes return an empty string if no
							// text is actually entered in the textbox control).
							//
							// NOTE: This check works because we can tell if the value is empty after an attempted
							// update or delete since the row should be marked "Modified" even if the DB operation
							// fails after the user tries with empty values. However, empty table cells in an
							// existing, unedited row already generate a DBException when attempting to read
							// the erroneous empty value from the data store.
							rw.SetColumnError(c, ValueMissingText());
						}
					}
				}
			}
			
			// If the row has introduced its own errors, set a row state message also
			if ((rw.HasErrors == true) && (rw.RowError.Length == 0))
			{
				// A row-level message is added only when column errors exist and no row error is
				// set yet, so a caller's own row message is kept.
				rw.RowError = DataErrorText();
			}
		}

		//
		// ClearErrors(DataTable dt) 
		//
		// Parameters:	dt - A reference to the data table to be cleared of errors
		//
		// Returns:		void
		//
		// Explanation: Calling ClearErrors for all rows in a data table clears any
		//				errors that may have been previously set from validation
		//				checks or incidental database operations.  This affects
		//				only the in-memory data table, not the data store itself.
		//
		public static void ClearErrors(DataTable dt)
		{
			// For each row in the table...
			foreach (DataRow rw in dt.Rows)
			{
				rw.ClearErrors();
			}
		}

		//
		// ValueMissingText() 
		//
		// Parameters:	void
		//
		// Returns:		string - The validation message when required values are missing.
		//
		// Explanation: Calling this method returns the validation message when
		//				required values are missing from a data row.
		//
		public static string ValueMissingText()
		{
			return RulesText.ValueMissing();
		}

		//
		// ValueInvalidText()
		//
		// Parameters:	void
		//
		// Returns:		string - The validation message when table lookup values are invalid.
		//
		// Explanation: Calling this method returns the validation message when
		//				required values fail table lookups because the key value is not found.
		//
		public static string ValueInvalidText()
		{
			return RulesText.ValueInvalid();
		}

		//
		// DataErrorText()
		//
		// Parameters:	void
		//
		// Returns:		string - The validation message when data row errors occur.
		//
		// Explanation: Calling this method returns the validation message when
		//				a data row contains errors.
		//
		public static string DataErrorText()
		{
			return RulesText.DataError();
		}

		#region Lookup Methods

		//
		// LookupData(DbSettings dbSettings, DataTable dt, object key, DataRow retRow) 
		//
		// Parameters:	dbSettings - A DbSettings object containing information required to 
		//						connect to the data source.
		//				dt - A reference to the lookup data table.
		//				key - A lookup value that may or may not exist in the table primary key.
		//				retRow - A reference to the data row that will be set with the lookup values.
		//
		// Returns:		boolean - true if lookup is successful, otherwise false.
		//
		// Explanation: Calling LookupData for validating table access keys to ensure
		//				all referenced data exists. This prevents database exceptions that
		//				occur when attempting to insert a row that references an invalid key.
		//				The lookup table is preserved on return so additional value substitutions
		//				can occur outside of this method.
		//
		public static bool LookupData(DbSettings dbSettings, DataTable dt, object key, DataRow retRow)
		{
			// IndexOutOfRangeException from any step, such as an empty key array or a key that
			// does not match the primary key columns, is reported as a failed lookup rather than
			// thrown.
			try
			{
				// Clear values in return row
				ClearRowValues(retRow);

				// If the value is null, there's no lookup possible
				if (Convert.IsDBNull(key))
				{
					// A null or blank key counts as success with retRow left all DBNull, so
					// optional references pass validation.
					return true;
				}

				// If the value is empty, there's no lookup possible
				if (key.ToString().Trim().Length == 0)
				{
					return true;
				}

				// Search for the value in the primary key
				DataRow rw = dt.Rows.Find(key);

				// If no row found...
				if (rw == null)
				{
					// Initialize and execute the lookup query
					DataRow rwLookup = NewRow(dt, new object[]{key});
					// The store is queried only when the row is not already cached in dt; the
					// fetched row stays in dt, so later lookups for the same key are served from
					// memory.
					using (DataSetAccess dsa = new DataSetAccess(dbSettings))
					{
						dsa.LookupData(dt, rwLookup);
					}

					// Search again for the value in the primary key
					rw = dt.Rows.Find(key);
				}

				// If exact row values are required...
				if (retRow != null && rw != null)
				{
					// Copying ItemArray needs retRow to have the same column layout as dt; a
					// retRow from another table shape fails here.
					retRow.ItemArray = rw.ItemArray;
				}

				// Return results of lookup
				return rw != null;
			}
			catch (IndexOutOfRangeException)
			{
				return false;
			}
			catch
			{
				throw;
			}
		}

		//
		// LookupData(DbSettings dbSettings, DataTable dt, object[] key, DataRow retRow) 
		//
		// Parameters:	dbSettings - A DbSettings object containing information required to 
		//						connect to the data source.
		//				dt - A reference to the lookup data table.
		//				key - A lookup value that may or may not exist in the table primary key.
		//				retRow - A reference to the data row that will be set with the lookup values.
		//
		// Returns:		boolean - true if lookup is successful, otherwise false.
		//
		// Explanation: Calling LookupData for validating table access keys to ensure
		//				all referenced data exists. This prevents database exceptions that
		//				occur when attempting to insert a row that references an invalid key.
		//				The lookup table is preserved on return so additional value substitutions
		//				can occur outside of this method.
		//
		public static bool LookupData(DbSettings dbSettings, DataTable dt, object[] key, DataRow retRow)
		{
			// Only the first key part is checked for null or blank; a composite key with later
			// empty parts is still looked up.
			try
			{
				// Clear values in return row
				ClearRowValues(retRow);

				// If the value is null, there's no lookup possible
				if (Convert.IsDBNull(key[0]))
				{
					return true;
				}

				// If the value is empty, there's no lookup possible
				if (key[0].ToString().Trim().Length == 0)
				{
					return true;
				}

				// Search for the value in the primary key
				DataRow rw = dt.Rows.Find(key);

				// If no row found...
				if (rw == null)
				{
					// Initialize and execute the lookup query
					DataRow rwLookup = NewRow(dt, key);
					// NewRow fills primary key columns in order from key, so key must follow
					// dt.PrimaryKey column order.
					using (DataSetAccess dsa = new DataSetAccess(dbSettings))
					{
						dsa.LookupData(dt, rwLookup);
					}

					// Search again for the value in the primary key
					rw = dt.Rows.Find(key);
				}

				// If exact row values are required...
				if (retRow != null && rw != null)
				{
					retRow.ItemArray = rw.ItemArray;
				}

				// Return results of lookup
				return rw != null;
			}
			catch (IndexOutOfRangeException)
			{
				return false;
			}
			catch
			{
				throw;
			}
		}

		//
		// LookupData(DbSettings dbSettings, DataTable dt, DataRow rwKey, DataRow retRow) 
		//
		// Parameters:	dbSettings - A DbSettings object containing information required to 
		//						connect to the data source.
		//				dt - A reference to the lookup data table.
		//				rwKey - A data row holding the lookup key values.
		//				retRow - A reference to the data row that will be set with the lookup values.
		//
		// Returns:		boolean - true if lookup is successful, otherwise false.
		//
		// Explanation: Calling LookupData for validating table access keys to ensure
		//				all referenced data exists. This prevents database exceptions that
		//				occur when attempting to insert a row that references an invalid key.
		//				The lookup table is preserved on return so additional value substitutions
		//				can occur outside of this method.
		//
		public static bool LookupData(DbSettings dbSettings, DataTable dt, DataRow rwKey, DataRow retRow)
		{
			// The key is built from rwKey by dt's primary key columns, so rwKey must carry columns
			// with the same names or positions as dt's key.
			try
			{
				// Build key from primary key
				object[] key = ConvertRowToPrimaryKey(dt, rwKey);

				// Clear values in return row
				ClearRowValues(retRow);

				// If the value is null, there's no lookup possible
				if (Convert.IsDBNull(key[0]))
				{
					return true;
				}

				// If the value is empty, there's no lookup possible
				if (key[0].ToString().Trim().Length == 0)
				{
					return true;
				}

				// Search for the value in the primary key
				DataRow rw = dt.Rows.Find(key);

				// If no row found...
				if (rw == null)
				{
					// Unlike the other overloads, rwKey itself is passed to the store query
					// instead of a new row built from the key.
					using (DataSetAccess dsa = new DataSetAccess(dbSettings))
					{
						dsa.LookupData(dt, rwKey);
					}
					// Search again for the value in the primary key
					rw = dt.Rows.Find(key);
				}

				// If exact row values are required...
				if (retRow != null && rw != null)
				{
					retRow.ItemArray = rw.ItemArray;
				}

				// Return results of lookup
				return rw != null;
			}
			catch (IndexOutOfRangeException)
			{
				return false;
			}
			catch
			{
				throw;
			}
		}

		#endregion

		//
		// OptimizeTableSearch(DataTable tbl, bool distinct, bool getList, DataColumn[] colSelect) 
		//
		// Parameters:	tbl - A reference to the data table to be configured.
		//				distinct - Determines if select statements will eliminate duplicates.
		//				getList - Determines if data table has columns intended for list searches.
		//				colSelect - A reference to a set of columns in the data table to use in the WHERE clause.
		//
		// Returns:		void
		//
		// Explanation: Calling OptimizeTableSearch allows users to configure database searches
		//				for optimum field selection and set-logic operators.  In addition to specifying
		//				a collection of columns to use as criteria in the WHERE clause, list boxes may
		//				also include columns intended for in-bound relationships from other tables.
		//				Users must call this method to override default settings each time these columns
		//				are changed.  Otherwise the SQL builder methods will substitute column names
		//				or include tables in the FROM clause unnecessarily.
		//
		public static void OptimizeTableSearch(DataTable tbl, bool distinct, bool getList, DataColumn[] colSelect)
		{
			// Clear custom table props for altered columns to minimize data store round trips
			ClearTableProps(tbl);
			// Configure distinct selection
			SetSelectDistinct(tbl, distinct);
			// Clear custom column props and set as needed for altered columns to minimize data store round trips
			foreach (DataColumn dc in tbl.Columns)
			{
				// Each column is cleared and then set, so a column left out of colSelect ends with
				// select off instead of keeping an earlier setting.
				bool bColSelect = false;

				ClearColProps(dc);
				
				for (int ndx=0; ndx < colSelect.Length; ndx++)
				{
					if (dc.Equals(colSelect[ndx]))
					{
						bColSelect = true;
						break;
					}
				}
				SetColSelect(dc, bColSelect);

				// With getList false the column get flag keeps the cleared default rather than
				// following colSelect.
				if (getList)
				{
					SetColGet(dc, bColSelect);
				}
			}
		}

		//
		// FindRowByField(DataTable tbl, DataColumn col, string value) 
		//
		// Parameters:	tbl - A reference to the source data table.
		//				col - A reference to a data column with criteria.
		//				value - A string value in the data column to search for.
		//
		// Returns:		DataRow - A reference to the found data row or null if none exists.
		//
		// Explanation: Calling FindRowByField allows users to search an existing data table
		//				for a matching row criterion and return a reference to that row.  This
		//				works like a primary key search in that strings must match exactly.
		//
		public static DataRow FindRowByField(DataTable tbl, DataColumn col, string value)
		{
			try
			{
				// Configure a data view with the appropriate column sort
				using (DataView view = new DataView(tbl, null, col.ColumnName, DataViewRowState.CurrentRows))
				{
					// DataView.Find searches on the sort column, so the view must be sorted on col
					// for a correct match; any failure, such as a missing column, yields null.
					return FindRowByField(view, value);
				}
			}
			catch
			{
				return null;
			}
		}


		//
		// FindRowByField(DataView view, string value) 
		//
		// Parameters:	view - A reference to the data view configured with the proper column sort.
		//				value - A string value in the data column to search for.
		//
		// Returns:		DataRow - A reference to the found data row or null if none exists.
		//
		// Explanation: Calling FindRowByField allows users to search an existing data view
		//				for a matching row criterion and return a reference to that row.  This
		//				works like a primary key search in that strings must match exactly.
		//
		public static DataRow FindRowByField(DataView view, string value)
		{
			try
			{
				// Search the view for the first occurence of the value in the specified column
				int ndx = view.Find(value);

				// Find returns -1 when nothing matches; with duplicate values any one matching row
				// may come back.
				return ndx < 0 ? null : view[ndx].Row;
			}
			catch
			{
				return null;
			}
		}

		//
		// FindRowByField(DataTable tbl, DataColumn[] cols, string[] values) 
		//
		// Parameters:	tbl - A reference to the source data table.
		//				cols - An array of references to data columns with criteria.
		//				values - An array of string values, one for each of the data columns to search for.
		//
		// Returns:		DataRow - A reference to the found data row or null if none exists.
		//
		// Explanation: Calling FindRowByField allows users to search an existing data table
		//				for a matching row criterion and return a reference to that row.  This
		//				works like a primary key search in that strings must match exactly.
		//
		public static DataRow FindRowByField(DataTable tbl, DataColumn[] cols, string[] values)
		{
			// Column names are joined unquoted, so a name with a comma or space breaks the sort
			// and the method returns null.
			try
			{
				// Setup sort string
				string sort = string.Empty;

				// Configure a data view with the appropriate column sort
				for(int ndx=0; ndx < cols.Length; ndx++)
				{
					if (ndx > 0)
					{
						sort += ", ";
					}
					sort += cols[ndx].ColumnName;
				}
				
				// The sorted view is not used by the overload called here, which selects from
				// view.Table directly.
				using (DataView view = new DataView(tbl, null, sort, DataViewRowState.CurrentRows))
				{
					return FindRowByField(view, cols, values);
				}
			}
			catch
			{
				return null;
			}
		}


		//
		// FindRowByField(DataView view, DataColumn[] cols, string[] values) 
		//
		// Parameters:	view - A reference to the data view configured with the proper multi-column sort.
		//				cols - An array of references to data columns with criteria.
		//				values - An array of string values, one for each of the data columns to search for.
		//
		// Returns:		DataRow - A reference to the found data row or null if none exists.
		//
		// Explanation: Calling FindRowByField allows users to search an existing data view
		//				for a matching row criterion and return a reference to that row.  This
		//				works like a primary key search in that strings must match exactly.
		//
		public static DataRow FindRowByField(DataView view, DataColumn[] cols, string[] values)
		{
			try
			{
				// Setup find expression
				string sort = string.Empty;

				// Configure a WHERE clause string
				for(int ndx=0; ndx < cols.Length; ndx++)
				{
					// Only string columns get quotes; other types are inserted as the raw text of
					// the value, which must be a valid filter literal.
					string strVal = cols[ndx].DataType == typeof(string) ? "\'" : string.Empty;
					if (ndx > 0)
					{
						sort += " AND ";
					}
					// Single quotes are doubled so a value like O'Brien stays one literal: Name =
					// 'O''Brien'.
					sort += cols[ndx].ColumnName  + " = " + strVal + values[ndx].Replace("'", "''") + strVal;
				}
				
				// Select data rows by data table
				DataRow[] rws = view.Table.Select(sort);

				// With several matches the first row in Select order is returned; no match or a
				// bad expression gives null.
				return rws.Length == 0 ? null : rws[0];
			}
			catch
			{
				return null;
			}
		}
		
		//
		// RefreshData(DbSettings dbSettings, DataTable dt, object key) 
		//
		// Parameters:	dbSettings - A DbSettings object containing information required to 
		//						connect to the data source.
		//				dt - A reference to the lookup data table.
		//				key - A lookup value that may or may not exist in the table primary key.
		//
		// Returns:		boolean - true if lookup is successful, otherwise false.
		//
		// Explanation: Calling RefreshData for a specified data key ensures that any table updates 
		//				to the row(s) matching the key are also reflected in the in-memory table.
		//				This keeps all clients synchronized with queries from alternate sources to
		//				present cleaner, more maintainable data views that need not be requeried.
		//				Cached tables should be refreshed prior to modification to avoid unnecessary
		//				rule violations such as "duplicate key" which occur when database operations
		//				to insert a new row collide with an existing record unknown to the current user.
		//
		public static bool RefreshData(DbSettings dbSettings, DataTable dt, object key)
		{
			try
			{
				// If the value is null, there's no lookup possible
				if (Convert.IsDBNull(key))
				{
					// Unlike LookupData, a null or blank key returns false here, since there is
					// nothing to refresh.
					return false;
				}

				// If the value is empty, there's no lookup possible
				if (key.ToString().Trim().Length == 0)
				{
					return false;
				}

				// Initialize and execute the lookup query
				DataRow rw = NewRow(dt, new object[]{key});
				using (DataSetAccess dsa = new DataSetAccess(dbSettings))
				{
					// AcceptChanges runs only on the refreshed row, so pending edits on other rows
					// in dt are kept.
					dsa.LookupData(dt, rw);
					// Retain the original row state of the refreshed row...
					DataRow rwFound = dt.Rows.Find(key);
					if (rwFound != null)
					{
						rwFound.AcceptChanges();
					}
				}

				// Search again for the value in the primary key
				return dt.Rows.Find(key) != null;
			}
			catch (IndexOutOfRangeException)
			{
				return false;
			}
			catch
			{
				throw;
			}
		}

		//
		// RefreshData(DbSettings dbSettings, DataTable dt, object[] key) 
		//
		// Parameters:	dbSettings - A DbSettings object containing information required to 
		//						connect to the data source.
		//				dt - A reference to the lookup data table.
		//				key - A lookup value that may or may not exist in the table primary key.
		//
		// Returns:		boolean - true if lookup is successful, otherwise false.
		//
		// Explanation: Calling RefreshData for a specified data key ensures that any table updates 
		//				to the row(s) matching the key are also reflected in the in-memory table.
		//				This keeps all clients synchronized with queries from alternate sources to
		//				present cleaner, more maintainable data views that need not be requeried.
		//				Cached tables should be refreshed prior to modification to avoid unnecessary
		//				rule violations such as "duplicate key" which occur when database operations
		//				to insert a new row collide with an existing record unknown to the current user.
		//
		public static bool RefreshData(DbSettings dbSettings, DataTable dt, object[] key)
		{
			try
			{
				// If the value is null, there's no lookup possible
				if (Convert.IsDBNull(key[0]))
				{
					return false;
				}

				// If the value is empty, there's no lookup possible
				if (key[0].ToString().Trim().Length == 0)
				{
					return false;
				}

				// Initialize and execute the lookup query
				DataRow rw = NewRow(dt, key);
				using (DataSetAccess dsa = new DataSetAccess(dbSettings))
				{
					dsa.LookupData(dt, rw);
					// Retain the original row state of the refreshed row...
					DataRow rwFound = dt.Rows.Find(key);
					if (rwFound != null)
					{
						rwFound.AcceptChanges();
					}
				}

				// Search again for the value in the primary key
				return dt.Rows.Find(key) != null;
			}
			catch (IndexOutOfRangeException)
			{
				return false;
			}
			catch
			{
				throw;
			}
		}

		//
		// RefreshData(DbSettings dbSettings, DataTable dt, DataRow rwKey) 
		//
		// Parameters:	dbSettings - A DbSettings object containing information required to 
		//						connect to the data source.
		//				dt - A reference to the lookup data table.
		//				rwKey -  A reference to the data key specified in a data row.
		//
		// Returns:		boolean - true if lookup is successful, otherwise false.
		//
		// Explanation: Calling RefreshData for a specified data key ensures that any table updates 
		//				to the row(s) matching the key are also reflected in the in-memory table.
		//				This keeps all clients synchronized with queries from alternate sources to
		//				present cleaner, more maintainable data views that need not be requeried.
		//				Cached tables should be refreshed prior to modification to avoid unnecessary
		//				rule violations such as "duplicate key" which occur when database operations
		//				to insert a new row collide with an existing record unknown to the current user.
		//
		public static bool RefreshData(DbSettings dbSettings, DataTable dt, DataRow rwKey)
		{
			try
			{
				// Build key from primary key
				object[] key = ConvertRowToPrimaryKey(dt, rwKey);

				// If the value is null, there's no lookup possible
				if (Convert.IsDBNull(key[0]))
				{
					return false;
				}

				// If the value is empty, there's no lookup possible
				if (key[0].ToString().Trim().Length == 0)
				{
					return false;
				}

				// Execute the lookup query
				using (DataSetAccess dsa = new DataSetAccess(dbSettings))
				{
					// rwKey is passed straight to the store query, as in the matching LookupData
					// overload.
					dsa.LookupData(dt, rwKey);
					// Retain the original row state of the refreshed row...
					DataRow rwFound = dt.Rows.Find(key);
					if (rwFound != null)
					{
						rwFound.AcceptChanges();
					}
				}

				// Search again for the value in the primary key
				return dt.Rows.Find(key) != null;
			}
			catch (IndexOutOfRangeException)
			{
				return false;
			}
			catch
			{
				throw;
			}
		}

		//
		// QueryFieldValues(DbSettings dbSettings, string tableName, string fieldName, string key) 
		//
		// Parameters:	dbSettings - A DbSettings object containing information required to 
		//						connect to the data source.
		//				tableName - The name of the target table in the data source.
		//				fieldName - The name of the target table field whose data will be queried/returned.
		//				key - A filter key for specifying which matching row to query.
		//
		// Returns:		DataSet - A data set containing the query results.
		//
		// Explanation: Calling QueryFieldValues returns a data table containing all records
		//				in the data store with the matching table name and field specified.
		//				It is useful in searching data stores for keywords that might occur
		//				in multiple locations in a table.  In general, it is more robust
		//				than performing a string pattern search on every string-type field
		//				in the database.
		//
		public static DataSet QueryFieldValues(DbSettings dbSettings, string tableName, string fieldName, string key)
		{
			// The DataSet is returned after the access object is disposed, so its contents are
			// already loaded.
			using (DataSetAccess dsa = new DataSetAccess(dbSettings))
			{
				return dsa.QueryFieldValues(tableName, fieldName, key);
			}
		}

		//
		// ReplaceFieldValues(DbSettings dbSettings, string tableName, string newFieldExpr, string oldFieldExpr) 
		//
		// Parameters:	dbSettings - A DbSettings object containing information required to 
		//						connect to the data source.
		//				tableName - The name of the target table in the data source.
		//				newFieldExpr - The field update expression determining which field will be updated and what value will be assigned in affected rows.
		//				oldFieldExpr - A WHERE clause criteria to be combined with the table name in the SQL update statement.
		//
		// Returns:		int - The total number of rows affected by the field update.
		//
		// Examples:	"SET FirstName='Anonymous' WHERE LastName LIKE '%Smith%'"
		//				"SET CreationDate=GETDATE() WHERE SessionID=@SessionID"
		//				"LineNum=LineNum+'_1'"
		//
		// Explanation: Calling ReplaceFieldValues affects changes to the data source and
		//				can also update data tables with obsolete values.  It is useful in
		//				performing large value substitutions (such as complete name changes)
		//				in one place, eliminates the overhead and complexity of client-side updates
		//				and is also more robust than some straight field value overwrites that
		//				often occur during editing (like in accidental deletion, typing over
		//				existing values or other user error).
		//				WARNING:  This method does not run server-side validations or other
		//				integrity checks, so use of this method is at one's own risk.
		//
		public static int ReplaceFieldValues(DbSettings dbSettings, string tableName, string newFieldExpr, string oldFieldExpr)
		{
			// The expressions are passed on as given; callers build the SET and WHERE text, and
			// the count of affected rows comes back.
			using (DataSetAccess dsa = new DataSetAccess(dbSettings))
			{
				return dsa.ReplaceFieldValues(tableName, newFieldExpr, oldFieldExpr);
			}
		}

		#region Table Prop Methods
		
		//
		// ClearTableProps(DataTable dt) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//
		// Returns:		void
		//
		// Explanation: Calling ClearTableProps is the opposite of other Set methods that allow
		//				users to define their own SQL semantics to modify default SQL generation.
		//
		public static void ClearTableProps(DataTable dt)
		{
			// Clear all custom column properties
			SqlBuilder.ClearTableProps(dt);
		}

		//
		// SetSelectDistinct(DataTable dt, bool distinct) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//				distinct: true to return distinct values only, false to return all values.
		//
		// Returns:		void
		//
		// Explanation: Calling SetSelectDistinct affects only select statements for
		//				either a data adapter or a builder.
		//
		public static void SetSelectDistinct(DataTable dt, bool distinct)
		{
			// Store distinct value for table
			SqlBuilder.SetSelectDistinct(dt, distinct);
		}

		//
		// GetSelectDistinct(DataTable dt) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//
		// Returns:		bool - The distinct value, true to return distinct values only, false to return all values.
		//
		// Explanation: Calling GetSelectDistinct returns the distinct value that wil be
		//				set or generated for generating select statements.
		//
		public static bool GetSelectDistinct(DataTable dt)
		{
			// Retrieve and return distinct value for table
			return SqlBuilder.GetSelectDistinct(dt);
		}

		//
		// SetSelectMaxRows(DataTable dt, int maxRows) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//				maxRows: The maximum number of rows to select.
		//
		// Returns:		void
		//
		// Explanation: Calling SetSelectMaxRows affects only select statements for
		//				either a data adapter or a builder.
		//
		public static void SetSelectMaxRows(DataTable dt, int maxRows)
		{
			// Store max rows value for table
			SqlBuilder.SetSelectMaxRows(dt, maxRows);
		}

		//
		// GetSelectMaxRows(DataTable dt) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//
		// Returns:		int - The maximum value for rows that may be filled for generated select commands.
		//
		// Explanation: Calling GetSelectMaxRows returns the maximum row value that wil be
		//				set or generated for generating select statements.
		//
		public static int GetSelectMaxRows(DataTable dt)
		{
			// Retrieve and return max rows value for table
			return SqlBuilder.GetSelectMaxRows(dt);
		}

		//
		// SetTableFill(DataTable dt, bool fill) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//				fill: true to include the table in data set Fill()'s, false to exclude the table from data set Fill()'s.
		//
		// Returns:		void
		//
		// Explanation: Calling SetTableFill affects only user-generated fill routines, and
		//				allows tables to be excluded from those returned mapped data sets.
		//
		public static void SetTableFill(DataTable dt, bool fill)
		{
			// Store table fill value
			SqlBuilder.SetTableFill(dt, fill);
		}

		//
		// GetTableFill(DataTable dt) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//
		// Returns:		bool - The table fill value.
		//
		// Explanation: Calling GetTableFill returns the table fill value that will be used
		//				while executing generated or user-generated fill routines.
		//
		public static bool GetTableFill(DataTable dt)
		{
			// Retrieve and return table fill value
			return SqlBuilder.GetTableFill(dt);
		}

		//
		// SetTableClear(DataTable dt, bool clear) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//				clear: true to clear the table before every Fill(), false to retain previous data in the table.
		//
		// Returns:		void
		//
		// Explanation: Calling SetTableClear affects only user-generated fill routines, and
		//				allows tables to be retained (not cleared) in subsequent returned mapped data sets.
		//
		public static void SetTableClear(DataTable dt, bool clear)
		{
			// Store table clear value
			SqlBuilder.SetTableClear(dt, clear);
		}

		//
		// GetTableClear(DataTable dt) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//
		// Returns:		bool - The table clear value.
		//
		// Explanation: Calling GetTableClear returns the table clear value that will be used
		//				while executing generated or user-generated fill routines.
		//
		public static bool GetTableClear(DataTable dt)
		{
			// Retrieve and return table clear value
			return SqlBuilder.GetTableClear(dt);
		}

		//
		// SetTableAuth(DataTable dt, string auth) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//				auth: A string representing the user's authorization information for relaxed data access on behalf of the user.
		//
		// Returns:		void
		//
		// Explanation: Calling SetTableAuth allows developers to extend data integrity concepts
		//				in cases where client applications require access to rows and fields normally
		//				prohibited because of DBMS access control.  In these cases, the authorization
		//				string tells the data store the real person and roles requesting access and what
		//				degree of access is allowed without requiring permissions for the primary DBMS
		//				connection account to expand to intolerable rights.
		//
		public static void SetTableAuth( DataTable dt, string auth)
		{
			// Store table auth value
			SqlBuilder.SetTableAuth(dt, auth);
		}

		//
		// GetTableAuth(DataTable dt) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//
		// Returns:		string - The table authorization value.
		//
		// Explanation: Calling GetTableAuth returns the table authorization value that will be used
		//				while executing generated (and possibly user-generated) database commands.
		//
		public static string GetTableAuth(DataTable dt)
		{
			// Retrieve and return table auth value
			return SqlBuilder.GetTableAuth(dt);
		}

		//
		// SetUpdateTable(DataTable dt, string tableName) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//				tableName:  The actual table name to be mapped to the table name.
		//
		// Returns:		void
		//
		// Explanation: Calling SetUpdateTable affects only update, insert and delete statements
		//				for either a data adapter or a builder. This permits users to rename client
		//				table name values while retaining server-side data integrity checks that require
		//				the actual table name.
		//
		public static void SetUpdateTable(DataTable dt, string tableName)
		{
			// Store mapped update table name value
			SqlBuilder.SetUpdateTable(dt, tableName);
		}

		//
		// GetUpdateTable(DataTable dt) 
		//
		// Parameters:	dt: A reference to the data table that may have custom-column properties set.
		//
		// Returns:		string - The update table name.
		//
		// Explanation: Calling GetUpdateTable returns the mapped update table name for the data source
		//				that will be used while executing generated (and possibly user-generated) database commands.
		//
		public static string GetUpdateTable(DataTable dt)
		{
			// Retrieve and return mapped update table name value
			return SqlBuilder.GetUpdateTable(dt);
		}

		#endregion

		#region Column Prop Methods

		//
		// ClearColProps(DataColumn c) 
		//
		// Parameters:	c: A reference to the associated data column.
		//
		// Returns:		void
		//
		// Explanation: Calling ClearColProps is the opposite of all the other Set methods,
		//				in that all custom SQL semantics are cleared to default values.
		//				This still allows users to override default SQL generation.
		//
		public static void ClearColProps(DataColumn c)
		{
			// Clear all custom column properties
			SqlBuilder.ClearColProps(c);
		}

		//
		// SetColSelect(DataColumn c, bool include) 
		//
		// Parameters:	c: A reference to the associated data column.
		//				include: Whether or not the column will be included in select statements.
		//
		// Returns:		void
		//
		// Explanation: Calling SetColSelect affects only select statements for
		//				either a data adapter or a builder.  It also includes the parameter
		//				value in search criteria.
		//
		public static void SetColSelect(DataColumn c, bool include)
		{
			// Store column select value
			SqlBuilder.SetColSelect(c, include);
		}

		//
		// GetColSelect(DataColumn c) 
		//
		// Parameters:	c: A reference to the associated data column.
		//
		// Returns:		bool - Whether or not the column will be included in select statements.
		//
		// Explanation: Calling GetColSelect returns the column select value that will be
		//				generated for select statements and included in search criteria.
		//
		public static bool GetColSelect(DataColumn c)
		{
			// Retrieve and return column select value
			return SqlBuilder.GetColSelect(c);
		}

		//
		// SetColGet(DataColumn c, bool include) 
		//
		// Parameters:	c: A reference to the associated data column.
		//				include: Whether or not the column will be included in a result set list.
		//
		// Returns:		void
		//
		// Explanation: Calling SetColGet extends SetColSelect by adding columns to the
		//				set of those returned in result lists and drop-down boxes.  While
		//				it may not be necessary for the column to be in any select statement,
		//				it may prove convenient to include it in an already selected table
		//				to enable fast attribute lookups from ListControl SelectedItem events.
		//
		public static void SetColGet(DataColumn c, bool include)
		{
			// Store column get value
			SqlBuilder.SetColGet(c, include);
		}

		//
		// GetColGet(DataColumn c) 
		//
		// Parameters:	c: A reference to the associated data column.
		//
		// Returns:		bool - Whether or not the column will be included in result lists and drop-down boxes.
		//
		// Explanation: Calling GetColGet returns whether or not the column include value is set.
		//
		public static bool GetColGet(DataColumn c)
		{
			// Retrieve and return include column value
			return SqlBuilder.GetColGet(c);
		}

		//
		// SetColUpdate(DataColumn c, bool include) 
		//
		// Parameters:	c: A reference to the associated data column.
		//				include: Whether or not the column will be included in update statements.
		//
		// Returns:		void
		//
		// Explanation: Calling SetColUpdate affects only update statements for
		//				either a data adapter or a builder. These corresponding statements
		//				may also have custom methods to include these columns.
		//
		public static void SetColUpdate(DataColumn c, bool include)
		{
			// Store column update value
			SqlBuilder.SetColUpdate(c, include);
		}

		//
		// GetColUpdate(DataColumn c) 
		//
		// Parameters:	c: A reference to the associated data column.
		//
		// Returns:		bool - Whether or not the column will be included in update statements.
		//
		// Explanation: Calling GetColUpdate returns whether or not the column update value is set.
		//
		public static bool GetColUpdate(DataColumn c)
		{
			// Retrieve and return update column value
			return SqlBuilder.GetColUpdate(c);
		}

		//
		// OtherRowHasNull(DataRow rw, DataColumn c)
		//
		// Returns:		bool - Whether another live row of the table holds null in the column.
		//
		// Explanation: AllowDBNull is set on the shared column, so it may be switched off for one
		//				row only while no other row still holds null there.
		//
		public static bool OtherRowHasNull(DataRow rw, DataColumn c)
		{
			foreach (DataRow other in rw.Table.Rows)
			{
				if (other != rw && other.RowState != DataRowState.Deleted && Convert.IsDBNull(other[c]))
					return true;
			}
			return false;
		}

		//
		// SetColInsert(DataColumn c, bool include) 
		//
		// Parameters:	c: A reference to the associated data column.
		//				include: Whether or not the column will be included in insert statements.
		//
		// Returns:		void
		//
		// Explanation: Calling SetColInsert affects only insert statements for
		//				either a data adapter or a builder. These corresponding statements
		//				may also have custom methods to include these columns.
		//
		public static void SetColInsert(DataColumn c, bool include)
		{
			// Store column insert value
			SqlBuilder.SetColInsert(c, include);
		}

		//
		// GetColInsert(DataColumn c) 
		//
		// Parameters:	c: A reference to the associated data column.
		//
		// Returns:		bool - Whether or not the column will be included in insert statements.
		//
		// Explanation: Calling GetColInsert returns whether or not the column insert value is set.
		//
		public static bool GetColInsert(DataColumn c)
		{
			// Retrieve and return insert column value
			return SqlBuilder.GetColInsert(c);
		}

		//
		// SetColRel(DataColumn c, string relation) 
		//
		// Parameters:	c: A reference to the associated data column.
		//				relation: A reference to the relation parameters of the form
		//						"relatedTableName(relatedFieldName1='relatedColumnName1', [relatedFieldName2='relatedColumnName2',] ...)"
		//
		// Returns:		void
		//
		// Explanation: Calling SetColRel sets up a relation to a related table by name.
		//				This is the simplest and most extensible method for selecting columns from tables
		//				that are related to the target table.  The data provider can then exact details
		//				of the JOIN expression based on RDBMS semantics.  Although looking up a table
		//				name from the DataSet is possible, performance gains are restored by returning
		//				control to SqlBuilder with specific key information.
		//
		public static void SetColRel(DataColumn c, string relation)
		{
			// Store column relation value
			SqlBuilder.SetColRel(c, relation);
		}

		//
		// GetColRel(DataColumn c) 
		//
		// Parameters:	c: A reference to the associated data column.
		//
		// Returns:		string - A string of the form "relatedTableName(relatedFieldName1='relatedColumnName1', [relatedFieldName2='relatedColumnName2',] ...)"
		//
		// Explanation: Calling GetColRel returns the related table name set for a particular column.
		//
		public static string GetColRel(DataColumn c)
		{
			// Retrieve and return column relation value
			return SqlBuilder.GetColRel(c);
		}

		//
		// SetColRelExpr(DataColumn c, string relationExpr) 
		//
		// Parameters:	c: A reference to the associated data column.
		//				relationExpr: A reference to the relation parameters of the form
		//						"relatedTableName INNER/LEFT/RIGHT/OUTER JOIN relatedTableName ON tableName.columnName1 = relatedTableName.relatedColumnName1 [AND tableName.columnName2 = relatedTableName.relatedColumnName2 ...]"
		//
		// Returns:		void
		//
		// Explanation: Calling SetColRelExpr sets up a relation to a related table by expression.
		//				This override method is not likely to be used as widely as SetColRel()
		//				(which is preferred) as it limits the extensibility of the underlying
		//				provider code for handling joins in a manner most appropriate to the
		//				underlying data source.
		//
		public static void SetColRelExpr(DataColumn c, string relationExpr)
		{
			// Store column relation expression value
			SqlBuilder.SetColRelExpr(c, relationExpr);
		}

		//
		// GetColRelExpr(DataColumn c) 
		//
		// Parameters:	c: A reference to the associated data column.
		//
		// Returns:		string - A string of the form "relatedTableName JOIN ON tableName.columnName1=relatedTableName.relatedColumnName"
		//
		// Explanation: Calling GetColRelExpr returns the join expression set for a particular column.
		//
		public static string GetColRelExpr(DataColumn c)
		{
			// Retrieve and return column relation expression value
			return SqlBuilder.GetColRelExpr(c);
		}
		#endregion

		//
		// GetColumnsChanged(DataRow rw) 
		//
		// Parameters:	rw: A reference to the data row that may have changed columns.
		//
		// Returns:		DataColumn[] - A collection of columns that have changed.
		//
		// Explanation: Calling GetColumnsChanged allows extended data integrity checks 
		//				beyond what is possible via DataTable.GetChanges or data set merges.
		//				It should be used with care since its presence in the data rule tier
		//				may indicate that the original design intention of closely matching
		//				domain entities with rule classes may have failed to match precisely.
		//
		public static DataColumn[] GetColumnsChanged(DataRow rw)
		{
			// A null row yields null, not an empty array, so callers must test for null.
			if (rw == null)
			{
				return null;
			}
			
			ArrayList changedCols = new ArrayList();
			
			foreach(DataColumn dc in rw.Table.Columns)
			{
				// A row with no Original version, such as a newly added one, reports every column
				// as changed.
				if (Field.HasChanged(rw, dc))
				{
					changedCols.Add(dc);
				}
			}
			
			return (DataColumn[])(changedCols.ToArray(typeof(DataColumn)));
		}
		
		//
		// HasPrimaryKey(DataRow rw) 
		//
		// Parameters:	rw: A reference to the data row that may have primary key fields.
		//
		// Returns:		boolean - true if the data row contains values in any of the primary key
		//				fields.
		//
		// Explanation: Calling HasPrimaryKey allows extended data integrity checks 
		//				beyond what is possible via unique key constraints and also
		//				returns more meaningful results than methods such as GetColumnsChanged,
		//				because the violation must directly affect primary key values.
		//				This line of inquiry should be used with care since its presence in
		//				the data rule tier may indicate that the original design intention
		//				of closely matching domain entities with rule classes may have failed
		//				to match precisely.
		//
		public static bool HasPrimaryKey(DataRow rw)
		{
			if (rw == null)
			{
				return false;
			}
			
			// True when any key column has a value, so a composite key with only some parts filled
			// still counts.
			foreach(DataColumn dc in rw.Table.PrimaryKey)
			{
				if (Field.HasValue(rw[dc]))
				{
					return true;
				}
			}
			
			return false;
		}
		
		//Utilities

		static private object[] ConvertRowToPrimaryKey(DataTable dt, DataRow rw)
		{
			// Values are taken in dt.PrimaryKey order; a table without a primary key yields an
			// empty array, and the key[0] checks then raise IndexOutOfRangeException.
			ArrayList colsKey = new ArrayList();

			// Copy values into new key
			foreach(DataColumn key in dt.PrimaryKey)
			{
				colsKey.Add(rw[key]);
			}

			return colsKey.ToArray();
		}

		/// <summary>
		/// The row is created but never added to dt, so it does not show up in dt.Rows or affect
		/// Find.
		/// </summary>
		static private DataRow NewRow(DataTable dt, object[] key)
		{
			DataRow rw = dt.NewRow();

			// Copy values into new key
			int rowndx = 0;
			foreach(DataColumn c in dt.PrimaryKey)
			{
				// Extra key values beyond the primary key columns are ignored; missing ones leave
				// those columns at their defaults.
				if (rowndx < key.Length)
				{
					rw[c] = key[rowndx];
					rowndx++;
				}
			}

			return rw;
		}

		static private void ClearRowValues(DataRow rw)
		{
			// Clear row values
			if (rw == null)
			{
				return;
			}
			foreach(DataColumn c in rw.Table.Columns)
			{
				// Assigning DBNull throws for columns that are read-only or disallow nulls; that
				// exception reaches the LookupData caller.
				rw[c] = Convert.DBNull;
			}
		}

		/// <summary>
		/// Set/Get whether to enable command tracing
		/// </summary>
		public static bool UseCmdTrace
		{
			set
			{
				// This is a static setting on DataSetAccess, so it applies to every caller in the
				// process.
				DataSetAccess.UseCmdTrace = value;
			}
			get
			{
				return DataSetAccess.UseCmdTrace;
			}
		}

		/// <summary>
		/// Get a list of the debug commands
		/// </summary>
		public static ArrayList GetTracedCmds()
		{
			return DataSetAccess.GetTracedCmds();
		}

		/// <summary>
		/// The syncrow delegate
		/// </summary>
		public delegate void TableRulesSyncRowEventHandler(DataRow sender, EventArgs e);

		/// <summary>
		/// The synctable delegate
		/// </summary>
		public delegate void TableRulesSyncTableEventHandler(DataTable sender, EventArgs e);

		/// <summary>
		/// The syncrow event
		/// </summary>
		public abstract event TableRulesSyncRowEventHandler SyncRow;
		/// <summary>
		/// The syncing of data event
		/// </summary>
		public abstract event TableRulesSyncTableEventHandler SyncTable;

		/// <summary>
		/// Format a data row appropriately 
		/// </summary>
		/// <param name="rw"></param>
		public abstract void FormatSeek(DataRow rw);
	}
}
