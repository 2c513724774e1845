/*
 * Typed row for DbConnParamTable, whose four Val properties index the row by the table's cached
 * column objects. Values are handed over as object, so an unset value reads as DBNull. DataRow
 * checks each assignment against the column's string type, length cap and non-null rule.
 */
namespace Pellavo.Data.Common
{
    using System.Data;
	

	///<summary>
	///Represents strongly named DataRow class.
	///</summary>
	public class DbConnParamTableRow : DataRow
	{
		internal DbConnParamTableRow(DataRowBuilder rb) : 
				base(rb)
		{
		}

        /// <summary>
        /// The cast holds for rows this table creates through NewRowFromBuilder.
        /// </summary>
        public DbConnParamTable Table
        {
            get
            {
                return ((DbConnParamTable)(base.Table));
            }
        }
        
		public object ValParamName
		{
			get
			{
				return this[this.Table.ColParamName];
			}
			set
			{
                this[this.Table.ColParamName] = value;
			}
		}
		
		public object ValParamValue
		{
			get
			{
                return this[this.Table.ColParamValue];
			}
			set
			{
                this[this.Table.ColParamValue] = value;
			}
		}

		public object ValDisplayText
		{
			get
			{
				return this[this.Table.ColDisplayText];
			}
			set
			{
                this[this.Table.ColDisplayText] = value;
			}
		}

		public object ValXmlAttr
		{
			get
			{
				return this[this.Table.ColXmlAttr];
			}
			set
			{
                this[this.Table.ColXmlAttr] = value;
			}
		}
	}
}
