/*
 * Gives typed access to one row of a TaxImportTable. Each Val property gets its column from the
 * owning table's Col properties and reads or writes the cell through the DataRow indexer. Values
 * come back as object, with DBNull.Value for unset nullable cells, so callers cast only after
 * testing for DBNull. Each column checks what is written to it; for example, string columns reject
 * text longer than their MaxLength.
 */
using System.Data;

namespace Pellavo.Data.Common
{
	/// <summary>
	/// Represents strongly named DataRow class.
	/// </summary>
	public class TaxImportTableRow : DataRow
	{
		/// <summary>
		/// Only code in this assembly can construct these rows; TaxImportTable.NewRowFromBuilder
		/// does so when NewRow is called.
		/// </summary>
		internal TaxImportTableRow(DataRowBuilder rb) : base(rb)
		{
		}

		public TaxImportTable Table
		{
			// The cast relies on the row having been built by TaxImportTable. The table reference
			// stays set after RemoveRow, so a detached row can still reach its columns.
			get { return (TaxImportTable)base.Table; }
		}

		public object ValTaxImpID
		{
			get { return this[Table.ColTaxImpID]; }
			// Setting TaxImpID on an added row is checked against the primary-key constraint, so a
			// value already used by another row throws ConstraintException. Inside BeginEdit, the
			// check waits until EndEdit.
			set { this[Table.ColTaxImpID] = value; }
		}

		public object ValTaxImpJobID
		{
			get { return this[Table.ColTaxImpJobID]; }
			set { this[Table.ColTaxImpJobID] = value; }
		}

		public object ValImpStatus
		{
			get { return this[Table.ColImpStatus]; }
			set { this[Table.ColImpStatus] = value; }
		}

		public object ValTaxonID
		{
			get { return this[Table.ColTaxonID]; }
			set { this[Table.ColTaxonID] = value; }
		}

		public object ValNameID
		{
			get { return this[Table.ColNameID]; }
			set { this[Table.ColNameID] = value; }
		}

		public object ValTaxonName
		{
			get { return this[Table.ColTaxonName]; }
			set { this[Table.ColTaxonName] = value; }
		}

		public object ValTaxonNameFull
		{
			get { return this[Table.ColTaxonNameFull]; }
			set { this[Table.ColTaxonNameFull] = value; }
		}

		public object ValFamily
		{
			get { return this[Table.ColFamily]; }
			set { this[Table.ColFamily] = value; }
		}

		public object ValNameStatus
		{
			get { return this[Table.ColNameStatus]; }
			set { this[Table.ColNameStatus] = value; }
		}

		public object ValNameLink
		{
			get { return this[Table.ColNameLink]; }
			set { this[Table.ColNameLink] = value; }
		}

		public object ValRedListGlobID
		{
			get { return this[Table.ColRedListGlobID]; }
			set { this[Table.ColRedListGlobID] = value; }
		}

		public object ValRedListGlobIDCode
		{
			get { return this[Table.ColRedListGlobIDCode]; }
			set { this[Table.ColRedListGlobIDCode] = value; }
		}

		public object ValRedListGlobYear
		{
			get { return this[Table.ColRedListGlobYear]; }
			set { this[Table.ColRedListGlobYear] = value; }
		}

		public object ValCitesCatID
		{
			get { return this[Table.ColCitesCatID]; }
			set { this[Table.ColCitesCatID] = value; }
		}

		public object ValCitesCatCode
		{
			get { return this[Table.ColCitesCatCode]; }
			// CitesCatCode is capped at 10 characters by its column, so an 11-character string is
			// rejected with ArgumentException.
			set { this[Table.ColCitesCatCode] = value; }
		}

		public object ValModInit
		{
			get { return this[Table.ColModInit]; }
			set { this[Table.ColModInit] = value; }
		}

		public object ValModDate
		{
			get { return this[Table.ColModDate]; }
			set { this[Table.ColModDate] = value; }
		}

	}
}
