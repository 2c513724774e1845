/*
 * Typed row for DbConnListTable, with each Val property reading or writing one column by indexing
 * the row with the column object the table caches. Values are returned as object, so unset values
 * come back as DBNull. Writes go through DataRow, which applies type conversion, MaxLength and,
 * once the row is added, the key constraint.
 */
namespace Pellavo.Data.Common
{
    using System.Data;


	///<summary>
	///Represents strongly named DataRow class.
	///</summary>
	public class DbConnListTableRow : DataRow
	{
		internal DbConnListTableRow(DataRowBuilder rb) : 
				base(rb)
		{
		}

        /// <summary>
        /// NewRow ties the row to its table before it is added, so the accessors also work on
        /// detached rows.
        /// </summary>
        public DbConnListTable Table
        {
            get
            {
                return ((DbConnListTable)(base.Table));
            }
        }

		public object ValConnActive
		{
			get
			{
				return this[this.Table.ColConnActive];
			}
			set
			{
                this[this.Table.ColConnActive] = value;
			}
		}
		
		public object ValConnName
		{
			get
			{
                return this[this.Table.ColConnName];
			}
			set
			{
                this[this.Table.ColConnName] = value;
			}
		}

		public object ValConnDbType
		{
			get
			{
                return this[this.Table.ColConnDbType];
			}
			set
			{
                this[this.Table.ColConnDbType] = value;
			}
		}
		
		public object ValConnSource
		{
			get
			{
				return this[this.Table.ColConnSource];
			}
			set
			{
                this[this.Table.ColConnSource] = value;
			}
		}
	}
}
