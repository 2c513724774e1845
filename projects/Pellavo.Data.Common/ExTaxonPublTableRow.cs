/*
 * Row class of ExTaxonPublTable, with one property per column of that table. Each property reads
 * or writes its cell through the DataColumn cached on the owning table. Values are returned as
 * object, so unset cells read as DBNull.Value, and callers cast to the column's type, such as int
 * for ValPublID or string for ValPages. Writes go straight into the DataRow indexer, so the
 * table's type and MaxLength rules apply to them.
 */
using System.Data;

namespace Pellavo.Data.Common
{
    public class ExTaxonPublTableRow: DataRow
    {
        /// <summary>
        /// Internal; the table creates these rows in NewRowFromBuilder whenever it makes a new row.
        /// </summary>
        internal ExTaxonPublTableRow(DataRowBuilder dataRowBuilder)
		: base(dataRowBuilder)
    	{
    	}

    	/// <summary>
    	/// Typed cast of DataRow.Table, and every Val property fetches its column through it on
    	/// each access.
    	/// </summary>
    	public ExTaxonPublTable Table
    	{
    		get
    		{
    			return (ExTaxonPublTable) base.Table;
    		}
    	}

		public object ValExItemID
    	{
    		get
    		{
    			return base[Table.ColExItemID];
    		}
    		set
    		{
    			base[Table.ColExItemID] = value;
    		}
    	}

		public object ValJobID
    	{
    		get
    		{
    			return base[Table.ColJobID];
    		}
    		set
    		{
    			base[Table.ColJobID] = value;
    		}
    	}

		public object ValExItemStatus
    	{
    		get
    		{
    			return base[Table.ColExItemStatus];
    		}
    		set
    		{
    			base[Table.ColExItemStatus] = value;
    		}
    	}

		public object ValExUpdKind
    	{
    		get
    		{
    			return base[Table.ColExUpdKind];
    		}
    		set
    		{
    			base[Table.ColExUpdKind] = value;
    		}
    	}

		public object ValExSourceRow
    	{
    		get
    		{
    			return base[Table.ColExSourceRow];
    		}
    		set
    		{
    			base[Table.ColExSourceRow] = value;
    		}
    	}

		public object ValTaxonPublID
    	{
    		get
    		{
    			return base[Table.ColTaxonPublID];
    		}
    		set
    		{
    			base[Table.ColTaxonPublID] = value;
    		}
    	}

		public object ValTaxonID
    	{
    		get
    		{
    			return base[Table.ColTaxonID];
    		}
    		set
    		{
    			base[Table.ColTaxonID] = value;
    		}
    	}

		/// <summary>
		/// TaxonName is nullable but limited to 255 characters by the table, so a longer string set
		/// here throws ArgumentException.
		/// </summary>
		public object ValTaxonName
    	{
    		get
    		{
    			return base[Table.ColTaxonName];
    		}
    		set
    		{
    			base[Table.ColTaxonName] = value;
    		}
    	}

		public object ValPublID
    	{
    		get
    		{
    			return base[Table.ColPublID];
    		}
    		set
    		{
    			base[Table.ColPublID] = value;
    		}
    	}

		public object ValPages
    	{
    		get
    		{
    			return base[Table.ColPages];
    		}
    		set
    		{
    			base[Table.ColPages] = value;
    		}
    	}

		public object ValComment
    	{
    		get
    		{
    			return base[Table.ColComment];
    		}
    		set
    		{
    			base[Table.ColComment] = value;
    		}
    	}

		/// <summary>
		/// Required column of at most 10 characters; a row cannot be added while it still holds
		/// DBNull.
		/// </summary>
		public object ValModInit
    	{
    		get
    		{
    			return base[Table.ColModInit];
    		}
    		set
    		{
    			base[Table.ColModInit] = value;
    		}
    	}

		public object ValModDate
    	{
    		get
    		{
    			return base[Table.ColModDate];
    		}
    		set
    		{
    			base[Table.ColModDate] = value;
    		}
    	}
    }
}
