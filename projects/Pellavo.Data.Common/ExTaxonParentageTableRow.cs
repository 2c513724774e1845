/*
 * Typed row for ExTaxonParentageTable. Each Val property reads or writes one cell of this row by
 * passing the matching DataColumn from the owning table to the DataRow indexer. Values are exposed
 * as object, so a cell that was never set reads back as DBNull.Value rather than null, and callers
 * must cast to the column's stored type. Every property fetches its column through the Table
 * property on each access, so the row works only once its table has created it through a
 * DataRowBuilder.
 */
using System.Data;

namespace Pellavo.Data.Common
{
    public class ExTaxonParentageTableRow: DataRow
    {
        /// <summary>
        /// Internal, so code outside this assembly cannot construct rows. DataTable passes the
        /// builder when it makes a new row, and the builder ties the row to that table's column
        /// layout.
        /// </summary>
        internal ExTaxonParentageTableRow(DataRowBuilder dataRowBuilder)
		: base(dataRowBuilder)
    	{
    	}

    	/// <summary>
    	/// Hides DataRow.Table with a typed version. The cast succeeds only when the row belongs to
    	/// an ExTaxonParentageTable, and every Val property below resolves its column through it.
    	/// </summary>
    	public ExTaxonParentageTable Table
    	{
    		get
    		{
    			return (ExTaxonParentageTable) base.Table;
    		}
    	}

		/// <summary>
		/// Indexing by DataColumn rather than by column name skips a name lookup. Setting a value
		/// the column cannot convert to its type throws ArgumentException from the DataRow indexer.
		/// </summary>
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
		/// The numbered pairs map to separate columns: TaxonID1/TaxonName1 and TaxonID2/TaxonName2,
		/// then Sex, SexType, Perc and Certain with suffixes 1 and 2. Nothing here links one member
		/// of a pair to the other, so the caller keeps them consistent.
		/// </summary>
		public object ValTaxonID1
    	{
    		get
    		{
    			return base[Table.ColTaxonID1];
    		}
    		set
    		{
    			base[Table.ColTaxonID1] = value;
    		}
    	}

		public object ValTaxonName1
    	{
    		get
    		{
    			return base[Table.ColTaxonName1];
    		}
    		set
    		{
    			base[Table.ColTaxonName1] = value;
    		}
    	}

		public object ValTaxonID2
    	{
    		get
    		{
    			return base[Table.ColTaxonID2];
    		}
    		set
    		{
    			base[Table.ColTaxonID2] = value;
    		}
    	}

		public object ValTaxonName2
    	{
    		get
    		{
    			return base[Table.ColTaxonName2];
    		}
    		set
    		{
    			base[Table.ColTaxonName2] = value;
    		}
    	}

		public object ValSex1
    	{
    		get
    		{
    			return base[Table.ColSex1];
    		}
    		set
    		{
    			base[Table.ColSex1] = value;
    		}
    	}

		public object ValSexType1
    	{
    		get
    		{
    			return base[Table.ColSexType1];
    		}
    		set
    		{
    			base[Table.ColSexType1] = value;
    		}
    	}

		public object ValSex2
    	{
    		get
    		{
    			return base[Table.ColSex2];
    		}
    		set
    		{
    			base[Table.ColSex2] = value;
    		}
    	}

		public object ValSexType2
    	{
    		get
    		{
    			return base[Table.ColSexType2];
    		}
    		set
    		{
    			base[Table.ColSexType2] = value;
    		}
    	}

		public object ValPerc1
    	{
    		get
    		{
    			return base[Table.ColPerc1];
    		}
    		set
    		{
    			base[Table.ColPerc1] = value;
    		}
    	}

		public object ValPerc2
    	{
    		get
    		{
    			return base[Table.ColPerc2];
    		}
    		set
    		{
    			base[Table.ColPerc2] = value;
    		}
    	}

		public object ValCertain1
    	{
    		get
    		{
    			return base[Table.ColCertain1];
    		}
    		set
    		{
    			base[Table.ColCertain1] = value;
    		}
    	}

		public object ValCertain2
    	{
    		get
    		{
    			return base[Table.ColCertain2];
    		}
    		set
    		{
    			base[Table.ColCertain2] = value;
    		}
    	}

		public object ValBreederName
    	{
    		get
    		{
    			return base[Table.ColBreederName];
    		}
    		set
    		{
    			base[Table.ColBreederName] = value;
    		}
    	}

		/// <summary>
		/// Like every property here, the getter returns object. Compare with DBNull.Value, or call
		/// IsNull, before casting, because an unset cell holds DBNull and a direct cast of it
		/// fails.
		/// </summary>
		public object ValBreederDate
    	{
    		get
    		{
    			return base[Table.ColBreederDate];
    		}
    		set
    		{
    			base[Table.ColBreederDate] = value;
    		}
    	}

		public object ValRegisterName
    	{
    		get
    		{
    			return base[Table.ColRegisterName];
    		}
    		set
    		{
    			base[Table.ColRegisterName] = value;
    		}
    	}

		public object ValRegisterDate
    	{
    		get
    		{
    			return base[Table.ColRegisterDate];
    		}
    		set
    		{
    			base[Table.ColRegisterDate] = value;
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

		public object ValRegInit
    	{
    		get
    		{
    			return base[Table.ColRegInit];
    		}
    		set
    		{
    			base[Table.ColRegInit] = value;
    		}
    	}

		public object ValRegDate
    	{
    		get
    		{
    			return base[Table.ColRegDate];
    		}
    		set
    		{
    			base[Table.ColRegDate] = value;
    		}
    	}

		/// <summary>
		/// ModInit and ModDate are plain accessors. Nothing in this row fills them when other cells
		/// change, so whoever edits the row must set them.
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
