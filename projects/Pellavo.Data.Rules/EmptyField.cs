/*
 * Detects a marker string in field values, strips it from text, and clears it in DataRows by
 * setting the marked columns to DBNull. Text checks trim first and compare against the string
 * ResourceKeys.bnk returns for a fixed key. The object overloads go through Field.ToString. The
 * row helpers skip deleted rows, and they can clear dependent columns together with a marked
 * column.
 */
using System;
using System.Data;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
	public static class EmptyField
	{
		public const string EMPTY_MARK = "^";

		public static bool HasMark(string s)
		{
			// s must not be null, since Trim is called on it; surrounding whitespace does not hide
			// the mark.
			return s.Trim() == ResourceKeys.bnk(-259410961);
		}

		public static bool HasMark(object o)
		{
			return HasMark(Field.ToString(o));
		}

		public static string ToString(string s)
		{
			s = s.Trim();
			// Any other text comes back trimmed, not as passed.
			if (s != ResourceKeys.bnk(-259410961)) { return s; }
			return string.Empty;
		}

		public static string ToString(object o)
		{
			return ToString(Field.ToString(o));
		}

		// Sets every writable text column holding the empty mark to DBNull
		internal static void ClearAllEmptyMarks(DataRow row)
		{
			// A deleted row's current values cannot be read, so such rows are left untouched.
			if (row.RowState == DataRowState.Deleted) { return; }

			foreach (DataColumn column in row.Table.Columns)
			{
				if (!column.ReadOnly && column.DataType.Equals(typeof(string)) && !Convert.IsDBNull(row[column]) && HasMark(row[column].ToString()))
				{
					row[column] = Convert.DBNull;
				}
			}
		}

		// Clears the column and its dependent columns when the column holds the empty mark
		internal static void ClearEmptyMarkWithColumns(DataRow row, DataColumn column, DataColumn[] dependentColumns)
		{
			if (row.RowState == DataRowState.Deleted) { return; }
			if (!HasMark(Field.ToString(row[column]))) { return; }

			row[column] = Convert.DBNull;
			// Dependent columns are cleared only when the main column held the mark; a null list
			// clears just that column.
			if (dependentColumns == null) { return; }

			foreach (DataColumn dependentColumn in dependentColumns)
			{
				row[dependentColumn] = Convert.DBNull;
			}
		}

		internal static void ClearEmptyMarkWithColumn(DataRow row, DataColumn column, DataColumn dependentColumn)
		{
			ClearEmptyMarkWithColumns(row, column, new DataColumn[] { dependentColumn });
		}

		internal static void ClearEmptyMark(DataRow row, DataColumn column)
		{
			ClearEmptyMarkWithColumns(row, column, (DataColumn[])null);
		}
	}
}
