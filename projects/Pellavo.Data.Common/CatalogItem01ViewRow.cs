/*
 * Typed row for CatalogItem01View. Each Val property reads or writes one cell through the column
 * object its owning table exposes, so the lookup is by column reference, not by name. Values are
 * untyped objects: empty cells come back as DBNull.Value, and callers must cast. Type, length,
 * null, key and read-only checks all happen in the DataRow indexer.
 */
using System.Data; 
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Resources;

namespace Pellavo.Data.Common
{
	#region class: CatalogItem01ViewRow
	/// <summary>
	/// Represents strongly named DataRow class.
	/// </summary>
	public class CatalogItem01ViewRow : DataRow
	{
		#region Constructor
		/// <summary>
		/// Internal, so rows come from the table's NewRowFromBuilder, which passes in the builder
		/// that ties the row to its table.
		/// </summary>
		internal CatalogItem01ViewRow(DataRowBuilder rb) : base(rb)
		{
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Hides DataRow.Table with the typed table so the Val properties can reach its Col
		/// columns. The cast holds for rows built by CatalogItem01View.
		/// </summary>
		public new CatalogItem01View Table
		{
			get
			{
				return (CatalogItem01View) base.Table;
			}
		}

		/// <summary>
		/// Key column. While the row is in the table, a value equal to another row's CatItemID, or
		/// DBNull, is rejected by the primary-key constraint.
		/// </summary>
		public object ValCatItemID
		{
			get
			{
				return this[this.Table.ColCatItemID];
			}
			set
			{
				this[this.Table.ColCatItemID] = value;
			}
		}

		public object ValStoreID
		{
			get
			{
				return this[this.Table.ColStoreID];
			}
			set
			{
				this[this.Table.ColStoreID] = value;
			}
		}

		public object ValCatID
		{
			get
			{
				return this[this.Table.ColCatID];
			}
			set
			{
				this[this.Table.ColCatID] = value;
			}
		}

		public object ValStockID
		{
			get
			{
				return this[this.Table.ColStockID];
			}
			set
			{
				this[this.Table.ColStockID] = value;
			}
		}

		public object ValCatNo
		{
			get
			{
				return this[this.Table.ColCatNo];
			}
			set
			{
				this[this.Table.ColCatNo] = value;
			}
		}

		public object ValAltCatItemID
		{
			get
			{
				return this[this.Table.ColAltCatItemID];
			}
			set
			{
				this[this.Table.ColAltCatItemID] = value;
			}
		}

		/// <summary>
		/// Returns a boxed bool, or DBNull for an empty cell. Casting DBNull straight to bool
		/// throws InvalidCastException.
		/// </summary>
		public object ValUseItem
		{
			get
			{
				return this[this.Table.ColUseItem];
			}
			set
			{
				this[this.Table.ColUseItem] = value;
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

		/// <summary>
		/// Holds a boxed DateTime or DBNull. A value that cannot be converted to DateTime is
		/// rejected with an ArgumentException.
		/// </summary>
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

		public object ValTaxonID
		{
			get
			{
				return this[this.Table.ColTaxonID];
			}
			set
			{
				this[this.Table.ColTaxonID] = value;
			}
		}

		public object ValNameID
		{
			get
			{
				return this[this.Table.ColNameID];
			}
			set
			{
				this[this.Table.ColNameID] = value;
			}
		}

		public object ValTaxonName
		{
			get
			{
				return this[this.Table.ColTaxonName];
			}
			set
			{
				this[this.Table.ColTaxonName] = value;
			}
		}

		public object ValTaxonNameFull
		{
			get
			{
				return this[this.Table.ColTaxonNameFull];
			}
			set
			{
				this[this.Table.ColTaxonNameFull] = value;
			}
		}

		public object ValFamilyID
		{
			get
			{
				return this[this.Table.ColFamilyID];
			}
			set
			{
				this[this.Table.ColFamilyID] = value;
			}
		}

		public object ValFamily
		{
			get
			{
				return this[this.Table.ColFamily];
			}
			set
			{
				this[this.Table.ColFamily] = value;
			}
		}

		public object ValStockTypeID
		{
			get
			{
				return this[this.Table.ColStockTypeID];
			}
			set
			{
				this[this.Table.ColStockTypeID] = value;
			}
		}

		public object ValTypeName
		{
			get
			{
				return this[this.Table.ColTypeName];
			}
			set
			{
				this[this.Table.ColTypeName] = value;
			}
		}

		public object ValTypeDescr
		{
			get
			{
				return this[this.Table.ColTypeDescr];
			}
			set
			{
				this[this.Table.ColTypeDescr] = value;
			}
		}

		/// <summary>
		/// The boxed value is a short. Unboxing it directly as int throws InvalidCastException, so
		/// cast it to short first.
		/// </summary>
		public object ValTypeSort
		{
			get
			{
				return this[this.Table.ColTypeSort];
			}
			set
			{
				this[this.Table.ColTypeSort] = value;
			}
		}

		public object ValTypeComment
		{
			get
			{
				return this[this.Table.ColTypeComment];
			}
			set
			{
				this[this.Table.ColTypeComment] = value;
			}
		}

		public object ValMatTypeID
		{
			get
			{
				return this[this.Table.ColMatTypeID];
			}
			set
			{
				this[this.Table.ColMatTypeID] = value;
			}
		}

		public object ValMatCode
		{
			get
			{
				return this[this.Table.ColMatCode];
			}
			set
			{
				this[this.Table.ColMatCode] = value;
			}
		}

		/// <summary>
		/// Limited to three characters by the column's MaxLength.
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

		public object ValLocalityFull
		{
			get
			{
				return this[this.Table.ColLocalityFull];
			}
			set
			{
				this[this.Table.ColLocalityFull] = value;
			}
		}

		public object ValStockNo
		{
			get
			{
				return this[this.Table.ColStockNo];
			}
			set
			{
				this[this.Table.ColStockNo] = value;
			}
		}

		/// <summary>
		/// Returns text, not a DateTime, so callers must parse it themselves.
		/// </summary>
		public object ValCollDate
		{
			get
			{
				return this[this.Table.ColCollDate];
			}
			set
			{
				this[this.Table.ColCollDate] = value;
			}
		}

		public object ValCollector
		{
			get
			{
				return this[this.Table.ColCollector];
			}
			set
			{
				this[this.Table.ColCollector] = value;
			}
		}

		public object ValObjectID
		{
			get
			{
				return this[this.Table.ColObjectID];
			}
			set
			{
				this[this.Table.ColObjectID] = value;
			}
		}

		public object ValAccNoFull
		{
			get
			{
				return this[this.Table.ColAccNoFull];
			}
			set
			{
				this[this.Table.ColAccNoFull] = value;
			}
		}

		public object ValAccInfo
		{
			get
			{
				return this[this.Table.ColAccInfo];
			}
			set
			{
				this[this.Table.ColAccInfo] = value;
			}
		}

		public object ValIpenNumber
		{
			get
			{
				return this[this.Table.ColIpenNumber];
			}
			set
			{
				this[this.Table.ColIpenNumber] = value;
			}
		}

		public object ValStatus
		{
			get
			{
				return this[this.Table.ColStatus];
			}
			set
			{
				this[this.Table.ColStatus] = value;
			}
		}

		public object ValProvenanceID
		{
			get
			{
				return this[this.Table.ColProvenanceID];
			}
			set
			{
				this[this.Table.ColProvenanceID] = value;
			}
		}

		public object ValDetLevelID
		{
			get
			{
				return this[this.Table.ColDetLevelID];
			}
			set
			{
				this[this.Table.ColDetLevelID] = value;
			}
		}

		public object ValInfoURL
		{
			get
			{
				return this[this.Table.ColInfoURL];
			}
			set
			{
				this[this.Table.ColInfoURL] = value;
			}
		}
		#endregion
	}
	#endregion
}
