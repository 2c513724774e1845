using System;
using System.Data;
using System.Globalization;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Rules for the code lists (CodeListTable): each changed code gets an id when it has none,
	/// must name its list and carry a code value that no other code of the same list, collection
	/// and item type holds. The static helpers filter a list for a collection and find codes by
	/// value or by id among the codes a collection may use (its own and those of every
	/// collection).
	/// </summary>
	public class CodeListTableRules : DataTableRules
	{
		private IdGen seqIdGen = new IdGen();
		public override event TableRulesSyncTableEventHandler SyncTable;
		public override event TableRulesSyncRowEventHandler SyncRow;

		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			CodeListTable dt = (CodeListTable)dtBase;

			if (null != SyncTable)
				SyncTable(dtBase, new EventArgs());

			for (int i = 0; i < dt.Count; i++)
			{
				Validate(dbSettings, dt[i], lookupDataSet);
			}
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			CodeListTableRow rw = (CodeListTableRow)rwBase;
			if (rw.HasErrors) rw.ClearErrors();
			rw.EndEdit();
			if (DataRowState.Deleted == rw.RowState) return;

			if (null != SyncRow)
				SyncRow(rw, new EventArgs());

			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
				return;
			if (rw.RowState == DataRowState.Unchanged)
				return;

			if (!Field.HasValue(rw.ValCodeListTypeID))
				rw.SetColumnError(rw.Table.ColCodeListTypeID, ValueMissingText());

			if (!Field.HasValue(rw.ValCodeValue))
				rw.SetColumnError(rw.Table.ColCodeValue, ValueMissingText());
			else
			{
				foreach (CodeListTableRow other in rw.Table)
				{
					if (other != rw && other.RowState != DataRowState.Deleted &&
						Same(other.ValCodeListTypeID, rw.ValCodeListTypeID) &&
						Same(other.ValCodeValue, rw.ValCodeValue) &&
						Same(other.ValCollID, rw.ValCollID) &&
						Same(other.ValItemTypeID, rw.ValItemTypeID))
					{
						rw.SetColumnError(rw.Table.ColCodeValue, ValueInvalidText());
						break;
					}
				}
			}

			if (Convert.IsDBNull(rw.ValCodeID))
				rw.ValCodeID = seqIdGen.NextId(dbSettings, rw.Table);

			if (Field.ToValue(rw.ValIsDefault) == null)
				rw.ValIsDefault = false;

			PostValidate(rw);
		}

		// Values compare as text without regard to case, as the code lookups of CodeDataSet do.
		private static bool Same(object a, object b)
		{
			return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture),
				true, CultureInfo.InvariantCulture) == 0;
		}

		#region Static helpers

		/// <summary>
		/// The row filter of a code list for a collection: the list's codes of the collection and
		/// those of every collection (no CollID), e.g. "CodeListTypeID = 9 AND (CollID = 1 OR
		/// CollID IS NULL)".
		/// </summary>
		public static string Filter(CodeListTable table, CodeListType codeListType, object collID)
		{
			return Filter(table, (int)codeListType, collID);
		}

		public static string Filter(CodeListTable table, int codeListTypeID, object collID)
		{
			return string.Format(CultureInfo.InvariantCulture, "{0} = {1} AND ({2} = {3} OR {2} IS NULL)",
				table.ColCodeListTypeID.ColumnName, codeListTypeID,
				table.ColCollID.ColumnName, Convert.ToInt32(collID, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The row when the collection may use the code, else null (also for a null row).
		/// </summary>
		public static CodeListTableRow GetValid(CodeListTableRow row, object collID)
		{
			return row == null ? null : row.GetNotBlocked(collID);
		}

		/// <summary>
		/// The code of the list with this code value that the collection may use; null if none.
		/// </summary>
		public static CodeListTableRow FindCode(CodeDataSet ds, object collID, object codeValue, CodeListType codeListType)
		{
			return ds.GetCodeListTableRowByCode(collID, codeValue, codeListType);
		}

		/// <summary>
		/// The code of the list with this CodeID that the collection may use; null if none.
		/// </summary>
		public static CodeListTableRow FindID(CodeDataSet ds, object collID, object codeID, CodeListType codeListType)
		{
			return ds.GetCodeListTableRowByID(collID, codeID, codeListType);
		}

		#endregion
	}
}
