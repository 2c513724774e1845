/*
 * Validates external contact role rows and provides a static helper that pivots reader data into a
 * table. Row validation clears old errors, commits edits and raises SyncRow, then skips deleted,
 * detached and unchanged rows. For the rest it assigns an id when the current one is null or
 * negative. It also loads the stored document when a filename is present but the content is not.
 * PivotData turns key/code/name/text records into one row per key, with one string column for each
 * cleaned code.
 */
using System;
using System.Data;
using Pellavo.Data.Access;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class ExtContactRoleTableRules: DataTableRules
	{
		/// <summary>
		/// Each instance has its own generator, called for ids that are DBNull or below zero.
		/// </summary>
		private IdGen fdGen_ExtContactRoleID = new IdGen();

		#region Construction and Disposal
		public ExtContactRoleTableRules()
			: base()
		{
		}

		#endregion
		public override event TableRulesSyncTableEventHandler SyncTable;
		public override event TableRulesSyncRowEventHandler SyncRow;

		public override void FormatSeek( DataRow rwBase )
		{}

		public override void Validate( Caltevan.Data.Access.DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet )
		{
			ExtContactRoleTable tbl = (ExtContactRoleTable) dtBase;

			if( SyncTable != null )
			{
				SyncTable( dtBase, new EventArgs() );
			}

			for( int i=0; i<tbl.Count; i++ )
			{
				Validate( dbSettings, tbl[i], lookupDataSet );
			}
		}


		public override void Validate( Caltevan.Data.Access.DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet )
		{
			ExtContactRoleTableRow rw = (ExtContactRoleTableRow) rwBase;

			if( rw.HasErrors ) rw.ClearErrors();

			rw.EndEdit();

			if( rw.RowState == DataRowState.Deleted ) return;

			if( SyncRow != null ) SyncRow( rw, new EventArgs() );

			// SyncRow handlers may delete or detach the row, so both states are checked again.
			if ( rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached ) return;

			if ( rw.RowState == DataRowState.Unchanged ) return;

			// Invent a new number for the Invalid value
			if( Convert.IsDBNull( rw.ValContactRoleID ) || Convert.ToInt32( rw.ValContactRoleID ) < 0 )
				rw.ValContactRoleID = fdGen_ExtContactRoleID.NextId( dbSettings, rw.Table );

			// The content is fetched only when it is missing and a filename is set, so rows that
			// already hold their document skip the database read.
			if( !Field.HasValue( rw.ValDocContent ) && (Field.HasValue(rw.ValDocFilename) ))
				GetDocument( dbSettings, rw );	//Forces a read of the Document

			PostValidate( rw );
		}

		/// <summary>
		/// Reads only the document content column for the row, through a DataSetAccess that is
		/// disposed after the call.
		/// </summary>
		public static void GetDocument( Caltevan.Data.Access.DbSettings dbSettings, ExtContactRoleTableRow rw )
		{
			using( Caltevan.Data.Access.DataSetAccess ds = new Caltevan.Data.Access.DataSetAccess(dbSettings) )
			{
				rw = (ExtContactRoleTableRow) ds.GetFieldData( (DataRow) rw, new DataColumn[]{rw.Table.ColDocContent} );
			}
		}

		/// <summary>
		/// The reader's records must be grouped by key, because a new output row starts whenever
		/// the key changes. If a key comes back after another key, it produces a second row with
		/// the same key. Rows.Add then throws a ConstraintException because of the primary-key
		/// constraint added below.
		/// </summary>
		public static DataTable PivotData( IDataReader dataValues,
				string keyColumn, string codeColumn, string nameColumn, string textColumn,
				string valueSep)
		{
			DataTable pivoted = new DataTable();
			DataRow newRow = null;
      
			int keyIndex = dataValues.GetOrdinal( keyColumn );
			int codeIndex = dataValues.GetOrdinal( codeColumn );
			int nameIndex = dataValues.GetOrdinal( nameColumn );
			int textIndex = dataValues.GetOrdinal( textColumn );
			pivoted.Columns.Add( dataValues.GetName( keyIndex ), dataValues.GetFieldType( keyIndex ) );
			int keyOrdinal = pivoted.Columns[keyColumn].Ordinal;
			// The final true makes the key column the table's primary key.
			pivoted.Constraints.Add( gl.btf(611161865), pivoted.Columns[keyOrdinal], true );

			string keySaved = gl.btf(611161977);
			while( dataValues.Read() )
			{
				// Keys are compared as text, and a DBNull key reads as an empty string.
				string keyValue = dataValues[keyIndex].ToString();

				// do we need a new row?
				if(keyValue != keySaved )
				{
					// The previous row is added only once its key group is finished, after all of
					// its values have been concatenated.
					if( newRow != null ) pivoted.Rows.Add( newRow );
					newRow = pivoted.NewRow();

					// key value
					newRow[keyOrdinal] = dataValues[keyIndex];

					keySaved = keyValue;
				}

				// add columns as needed
				string column = dataValues[codeIndex].ToString();

				// clean-up column header, eg replace spaces with "_" etc
				column = gl.btf(611168443) + column
					.Replace(gl.btf(611160045), string.Empty)
					.Replace( ' ', '_' )
					.Replace( '-', '_' )
					.Replace(gl.btf(611159632), string.Empty)
					.Replace(gl.btf(611159640), string.Empty);

				// Columns are created in the order their codes first appear, and every column is
				// typed string.
				if(!pivoted.Columns.Contains( column ) )
				{
					pivoted.Columns.Add( column, typeof(string) );
				}
				int valueOrdinal = pivoted.Columns[column].Ordinal;
				// A cell that has no value yet starts as an empty string, so no separator goes in
				// front of the first value.
				string oldval = !Convert.IsDBNull(newRow[valueOrdinal]) ? newRow[valueOrdinal].ToString() : string.Empty;
				if( oldval.Length > 0 ) oldval += valueSep;
				// Text is used over name when it is not DBNull. For example, two records for one
				// key and code, with text "x" and then null text with name "y", and valueSep ";"
				// give "x;y".
				string newName = !Convert.IsDBNull(dataValues[textIndex]) ? dataValues[textIndex].ToString() : dataValues[nameIndex].ToString();
				newRow[valueOrdinal] = oldval + newName;
			}
			// This adds the last key group. An empty reader gives a table with only the key column
			// and no rows.
			if( newRow != null ) pivoted.Rows.Add( newRow );

			return pivoted;
		}
	}
}
