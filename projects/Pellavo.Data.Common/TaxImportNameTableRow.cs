/*
 * Gives typed read and write access to the cells of one row that belongs to a TaxImportNameTable.
 * Each property gets its column from the owning table's Col properties and goes through the
 * DataRow indexer. Values come back as object, and an unset nullable cell reads as DBNull.Value
 * rather than null. The row keeps no state of its own beyond what DataRow stores.
 */
using System.Data;

namespace Pellavo.Data.Common
{
	/// <summary>
	/// Represents strongly named DataRow class.
	/// </summary>
	public class TaxImportNameTableRow : DataRow
	{
		/// <summary>
		/// The constructor is internal, so only code in this assembly makes these rows, in the
		/// DataTable pattern where NewRow supplies the DataRowBuilder; the row stays detached until
		/// it is added to the table's Rows.
		/// </summary>
		internal TaxImportNameTableRow(DataRowBuilder rb) : base(rb)
		{
		}

		public TaxImportNameTable Table
		{
			// The cast throws InvalidCastException if the row was built by some other DataTable
			// type, so every Val property below relies on the row coming from a
			// TaxImportNameTable.
			get { return (TaxImportNameTable)base.Table; }
		}

		public object ValTaxImpNameID
		{
			// Reads go through DataRow's indexer, so reading a row that is marked Deleted throws
			// DeletedRowInaccessibleException instead of returning a value.
			get { return this[Table.ColTaxImpNameID]; }
			set { this[Table.ColTaxImpNameID] = value; }
		}

		public object ValTaxImpID
		{
			get { return this[Table.ColTaxImpID]; }
			set { this[Table.ColTaxImpID] = value; }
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

		public object ValGroupID
		{
			get { return this[Table.ColGroupID]; }
			set { this[Table.ColGroupID] = value; }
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

		public object ValFamily
		{
			get { return this[Table.ColFamily]; }
			set { this[Table.ColFamily] = value; }
		}

		public object ValGenus
		{
			get { return this[Table.ColGenus]; }
			set { this[Table.ColGenus] = value; }
		}

		public object ValSpecies
		{
			get { return this[Table.ColSpecies]; }
			set { this[Table.ColSpecies] = value; }
		}

		public object ValSpeciesAuthor
		{
			get { return this[Table.ColSpeciesAuthor]; }
			set { this[Table.ColSpeciesAuthor] = value; }
		}

		public object ValInfraType1
		{
			get { return this[Table.ColInfraType1]; }
			set { this[Table.ColInfraType1] = value; }
		}

		public object ValInfraName1
		{
			get { return this[Table.ColInfraName1]; }
			set { this[Table.ColInfraName1] = value; }
		}

		public object ValInfraAuthor1
		{
			get { return this[Table.ColInfraAuthor1]; }
			set { this[Table.ColInfraAuthor1] = value; }
		}

		public object ValInfraType2
		{
			get { return this[Table.ColInfraType2]; }
			set { this[Table.ColInfraType2] = value; }
		}

		public object ValInfraName2
		{
			get { return this[Table.ColInfraName2]; }
			set { this[Table.ColInfraName2] = value; }
		}

		public object ValInfraAuthor2
		{
			get { return this[Table.ColInfraAuthor2]; }
			set { this[Table.ColInfraAuthor2] = value; }
		}

		public object ValInfraType3
		{
			get { return this[Table.ColInfraType3]; }
			set { this[Table.ColInfraType3] = value; }
		}

		public object ValInfraName3
		{
			get { return this[Table.ColInfraName3]; }
			set { this[Table.ColInfraName3] = value; }
		}

		public object ValInfraAuthor3
		{
			get { return this[Table.ColInfraAuthor3]; }
			set { this[Table.ColInfraAuthor3] = value; }
		}

		public object ValCultivar
		{
			get { return this[Table.ColCultivar]; }
			set { this[Table.ColCultivar] = value; }
		}

		public object ValCultivarGroup
		{
			get { return this[Table.ColCultivarGroup]; }
			set { this[Table.ColCultivarGroup] = value; }
		}

		public object ValModInit
		{
			get { return this[Table.ColModInit]; }
			set { this[Table.ColModInit] = value; }
		}

		public object ValModDate
		{
			// As with every Val property here, callers must test for DBNull.Value before casting
			// the result to a concrete type.
			get { return this[Table.ColModDate]; }
			set { this[Table.ColModDate] = value; }
		}

	}
}
