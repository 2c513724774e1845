/*
 * Represents one row of IndividualTable, exposing each of its 23 columns as a Val* property of
 * type object. Each property reads and writes through the owning table's Col* column fields. No
 * conversion happens here: an unset column reads as DBNull, and assignments go through DataRow's
 * indexer, which applies that column's type, length and null rules.
 */
namespace Pellavo.Data.Common
{
	using System.Data;

	public class IndividualTableRow : DataRow
	{
		/// <summary>
		/// Internal, so rows normally come from the table's NewRowFromBuilder; the builder ties the
		/// row to its table.
		/// </summary>
		internal IndividualTableRow(DataRowBuilder rb) : 
				base(rb)
		{
		}

		/// <summary>
		/// Hides DataRow.Table with the owning IndividualTable, which every Val* property uses to
		/// reach its column.
		/// </summary>
		public IndividualTable Table
		{
			get
			{
				return ((IndividualTable)(base.Table));
			}
		}

		/// <summary>
		/// Reads return DBNull until a value is set. Because the lookup goes through
		/// Table.ColIndID, it fails if the table's column fields were never bound.
		/// </summary>
		public object ValIndID
		{
			get
			{
				return this[this.Table.ColIndID];
			}
			set
			{
				this[this.Table.ColIndID] = value;
			}
		}

		public object ValLastName
		{
			get
			{
				return this[this.Table.ColLastName];
			}
			set
			{
				this[this.Table.ColLastName] = value;
			}
		}

		public object ValFirstName
		{
			get
			{
				return this[this.Table.ColFirstName];
			}
			set
			{
				this[this.Table.ColFirstName] = value;
			}
		}

		public object ValAbbrevName
		{
			get
			{
				return this[this.Table.ColAbbrevName];
			}
			set
			{
				this[this.Table.ColAbbrevName] = value;
			}
		}

		public object ValTitle
		{
			get
			{
				return this[this.Table.ColTitle];
			}
			set
			{
				this[this.Table.ColTitle] = value;
			}
		}

		public object ValBirthPlace
		{
			get
			{
				return this[this.Table.ColBirthPlace];
			}
			set
			{
				this[this.Table.ColBirthPlace] = value;
			}
		}

		public object ValBirthDate
		{
			get
			{
				return this[this.Table.ColBirthDate];
			}
			set
			{
				this[this.Table.ColBirthDate] = value;
			}
		}

		public object ValDeathDate
		{
			get
			{
				return this[this.Table.ColDeathDate];
			}
			set
			{
				this[this.Table.ColDeathDate] = value;
			}
		}

		public object ValAddress
		{
			get
			{
				return this[this.Table.ColAddress];
			}
			set
			{
				this[this.Table.ColAddress] = value;
			}
		}

		public object ValPostOffice
		{
			get
			{
				return this[this.Table.ColPostOffice];
			}
			set
			{
				this[this.Table.ColPostOffice] = value;
			}
		}

		/// <summary>
		/// The column holds at most 3 characters, so assigning a four-character string such as
		/// "ABCD" is rejected.
		/// </summary>
		public object ValCountryCode
		{
			get
			{
				return this[this.Table.ColCountryCode];
			}
			set
			{
				this[this.Table.ColCountryCode] = value;
			}
		}

		public object ValEMail
		{
			get
			{
				return this[this.Table.ColEMail];
			}
			set
			{
				this[this.Table.ColEMail] = value;
			}
		}

		public object ValInstitution
		{
			get
			{
				return this[this.Table.ColInstitution];
			}
			set
			{
				this[this.Table.ColInstitution] = value;
			}
		}

		public object ValSpeciality
		{
			get
			{
				return this[this.Table.ColSpeciality];
			}
			set
			{
				this[this.Table.ColSpeciality] = value;
			}
		}

		public object ValAuthorName
		{
			get
			{
				return this[this.Table.ColAuthorName];
			}
			set
			{
				this[this.Table.ColAuthorName] = value;
			}
		}

		public object ValPersInit
		{
			get
			{
				return this[this.Table.ColPersInit];
			}
			set
			{
				this[this.Table.ColPersInit] = value;
			}
		}

		public object ValComment
		{
			get
			{
				return this[this.Table.ColComment];
			}
			set
			{
				this[this.Table.ColComment] = value;
			}
		}

		public object ValLinkList
		{
			get
			{
				return this[this.Table.ColLinkList];
			}
			set
			{
				this[this.Table.ColLinkList] = value;
			}
		}

		public object ValSynList
		{
			get
			{
				return this[this.Table.ColSynList];
			}
			set
			{
				this[this.Table.ColSynList] = value;
			}
		}

		public object ValRegInit
		{
			get
			{
				return this[this.Table.ColRegInit];
			}
			set
			{
				this[this.Table.ColRegInit] = value;
			}
		}

		/// <summary>
		/// RegDate and ModDate are DateTime columns, whereas BirthDate and DeathDate are strings of
		/// up to 10 characters.
		/// </summary>
		public object ValRegDate
		{
			get
			{
				return this[this.Table.ColRegDate];
			}
			set
			{
				this[this.Table.ColRegDate] = value;
			}
		}

		public object ValModInit
		{
			get
			{
				return this[this.Table.ColModInit];
			}
			set
			{
				this[this.Table.ColModInit] = value;
			}
		}

		public object ValModDate
		{
			get
			{
				return this[this.Table.ColModDate];
			}
			set
			{
				this[this.Table.ColModDate] = value;
			}
		}
	}
}
