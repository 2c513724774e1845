// The members of CodeDataSet and CodeListTableRow that callers use beyond the generated ones
// (generated/CodeDataSet.cs, generated/CodeListTableRow.cs).
namespace Pellavo.Data.Common
{
	using System;
	using System.Data;
	using System.Globalization;

	public partial class CodeDataSet
	{
		/// <summary>
		/// The database table of stock items, for hand-written SQL (SqlBuilder.GetSourceTable).
		/// </summary>
		public const string StockItemTableName = "StockItem";

		// Names of lookup data in the collection form (compared with nameof).
		public const string LabelTypeView03 = "LabelTypeView03";
		public const string CollLocationCode = "CollLocationCode";
		public const string CollLocationCodeTree = "CollLocationCodeTree";

		/// <summary>
		/// The code of the given code list type (CodeListType: its value is the CodeListTypeID)
		/// with the given code value that collection collID may use; null when there is none.
		/// </summary>
		public CodeListTableRow GetCodeListTableRowByCode(object collID, object codeValue, Enum codeListType)
		{
			return FindCode(collID, this.CodeListTable.ColCodeValue, codeValue, null, null, codeListType);
		}

		/// <summary>
		/// As GetCodeListTableRowByCode, among the codes of the item type itemTypeID.
		/// </summary>
		public CodeListTableRow GetCodeListTableRowByCode(object collID, object codeValue, object itemTypeID, Enum codeListType)
		{
			return FindCode(collID, this.CodeListTable.ColCodeValue, codeValue, this.CodeListTable.ColItemTypeID, itemTypeID, codeListType);
		}

		/// <summary>
		/// The code of the given code list type with the given CodeID that collection collID may
		/// use; null when there is none.
		/// </summary>
		public CodeListTableRow GetCodeListTableRowByID(object collID, object codeID, Enum codeListType)
		{
			return FindCode(collID, this.CodeListTable.ColCodeID, codeID, null, null, codeListType);
		}

		/// <summary>
		/// As GetCodeListTableRowByID, among the codes of the item type itemTypeID.
		/// </summary>
		public CodeListTableRow GetCodeListTableRowByID(object collID, object codeID, object itemTypeID, Enum codeListType)
		{
			return FindCode(collID, this.CodeListTable.ColCodeID, codeID, this.CodeListTable.ColItemTypeID, itemTypeID, codeListType);
		}

		private CodeListTableRow FindCode(object collID, DataColumn col, object value, DataColumn colFilter, object filterValue, Enum codeListType)
		{
			if (value == null || Convert.IsDBNull(value))
				return null;
			string typeID = Convert.ToInt32(codeListType, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
			// Values are compared as text, without regard to case, as DataView.Find compares
			// them in this DataSet.
			foreach (CodeListTableRow row in this.CodeListTable.Select())
			{
				if (Same(row.ValCodeListTypeID, typeID) && Same(row[col], value)
					&& (colFilter == null || Same(row[colFilter], filterValue)) && row.GetNotBlocked(collID) != null)
					return row;
			}
			return null;
		}

		internal static bool Same(object a, object b)
		{
			return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture),
				true, CultureInfo.InvariantCulture) == 0;
		}
	}

	public partial class CodeListTableRow
	{
		/// <summary>
		/// This row when collection collID may use the code: the code serves every collection
		/// (no CollID) or is the collection's own; else null.
		/// </summary>
		public CodeListTableRow GetNotBlocked(object collID)
		{
			if (Convert.IsDBNull(this.ValCollID) || CodeDataSet.Same(this.ValCollID, collID))
				return this;
			return null;
		}
	}
}
