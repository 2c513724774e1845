/*
 * Validates publication-tag rows and gives a generated id to any changed row that lacks one. Row
 * validation follows the same order as the other rules: clear errors, commit edits, raise SyncRow,
 * then recheck the row state. PivotData folds the rows of a reader into one row per key, with that
 * key's tag values joined into a single string column.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public class PublicationTagTableRules : Caltevan.Data.Rules.DataTableRules
	{
		private IdGen							_IdGen		=new IdGen();

		public PublicationTagTableRules()
		{
		}
		public override void FormatSeek(DataRow rwBase)
		{
			
		}
		public override event TableRulesSyncTableEventHandler SyncTable;
		public override event TableRulesSyncRowEventHandler SyncRow;

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			PublicationTagTable dt=(PublicationTagTable) dtBase;

			if (SyncTable!=null)
				SyncTable(dtBase, new EventArgs());

			for (int i=0; i < dt.Count; ++i)
				Validate(dbSettings, dt[i], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			PublicationTagTableRow rw=(PublicationTagTableRow) rwBase;

			if (rw.HasErrors)
				rw.ClearErrors();
			rw.EndEdit();

			if (rw.RowState==DataRowState.Deleted)
				return;

			if (SyncRow!=null)
				SyncRow(rw, new EventArgs());

			if (rw.RowState==DataRowState.Deleted	|| 
				rw.RowState==DataRowState.Detached	||
				rw.RowState==DataRowState.Unchanged)
				return;

			// get persistent id's
			if (Convert.IsDBNull(rw.ValPublTagID))
			{
				// Only a null id gets a new value; an existing id is kept.
				rw.ValPublTagID=_IdGen.NextId(dbSettings, rw.Table);
			}
			PostValidate(rw);
		}

		/// <summary>
		/// The reader must return rows grouped by key, because a new pivot row starts whenever the
		/// key differs from the previous record. A key that appears again later would break the
		/// unique constraint when its second row is added.
		/// </summary>
		public static DataTable PivotData(IDataReader dataValues, string keyColumn, string pivotValueColumn, string tagColumn, string valueSep)
		{
			DataTable							dtPivot=new DataTable();
			DataRow								rwPivot=null;

			int									iKeyRead;
			string								sKeyValRead;
			int									iTagRead;
			string								sTagValue;

			// This starting placeholder differs from the first key read, so the first record opens
			// a row.
			string								sKeyValPivot="###^###";
			int									iKeyPivot;

			int									iPivotValueCol;
			string								sExistingValue;

			// create columns
			iKeyRead=dataValues.GetOrdinal(keyColumn);
			iTagRead=dataValues.GetOrdinal(tagColumn);

			dtPivot.Columns.Add(dataValues.GetName(iKeyRead), dataValues.GetFieldType(iKeyRead));				
			iKeyPivot=dtPivot.Columns[keyColumn].Ordinal;
			// The key column gets a unique constraint named "Key" and is made the primary key.
			dtPivot.Constraints.Add("Key", dtPivot.Columns[iKeyPivot], true);
				
			dtPivot.Columns.Add(pivotValueColumn, typeof(string));
			iPivotValueCol=dtPivot.Columns[pivotValueColumn].Ordinal;

			// get pivot data
			while (dataValues.Read())
			{
				sKeyValRead=dataValues[iKeyRead].ToString();
				if (sKeyValRead != sKeyValPivot)
				{
					// The previous row is added only once its key group is complete.
					if (rwPivot != null)
						dtPivot.Rows.Add(rwPivot);

					rwPivot=dtPivot.NewRow();

					rwPivot[iKeyPivot]=dataValues[iKeyRead];

					// dispose of old and start using new values
					sKeyValPivot=sKeyValRead;
				}

				// add data pivot values
				sTagValue=Field.HasValue(dataValues[iTagRead]) ? Field.ToString(dataValues[iTagRead]) : string.Empty;
				// Null and empty tags are skipped. A key with only such tags still gets a row,
				// with a null value column.
				if (sTagValue.Length != 0)
				{
					sExistingValue=!Convert.IsDBNull(rwPivot[iPivotValueCol]) ? rwPivot[iPivotValueCol].ToString() : string.Empty;
					if (sExistingValue.Length > 0)
						sExistingValue+=valueSep;

					// For example, tags "a" and "b" with separator ", " give "a, b".
					rwPivot[iPivotValueCol]=sExistingValue + sTagValue;
				}
			}
			// The last group is added after the loop. An empty reader gives a table with columns
			// but no rows.
			if (rwPivot != null)
				dtPivot.Rows.Add(rwPivot);

			return dtPivot;
		}
	}
}
