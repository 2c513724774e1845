/*
 * Wraps one row of the CollItemExplView table and exposes each of its columns as a read/write
 * property typed as object. Every property first goes through the Table property, which casts the
 * owning table to CollItemExplView, then passes that table's matching Col member to the DataRow
 * indexer. The row class holds no state of its own. All values live in the owning table's column
 * storage, so reads and writes follow the row's state and version exactly as with any other
 * DataRow.
 */
using System.Data;

namespace Pellavo.Data.Common
{
	/// <summary>
	/// Represents a strongly named DataRow class.
	/// </summary>
    public class CollItemExplViewRow : DataRow
	{
		/// <summary>
		/// A DataRowBuilder is only handed out by a DataTable's own row-creation path, so rows are
		/// made by the table rather than with new. The internal modifier also keeps construction
		/// inside this assembly. The base constructor binds the row to its table and column
		/// storage, so the Table cast below depends on that table being a CollItemExplView.
		/// </summary>
		internal CollItemExplViewRow( DataRowBuilder rb ) : base (rb) 
		{
		}
		
		/// <summary>
		/// Gets the CollItemExplView table for this row.
		/// </summary>
		public CollItemExplView Table
		{
			get
			{
				// The cast is repeated on every property access, because each accessor reads
				// this.Table to find its column. If the row somehow belongs to a plain DataTable
				// or another subclass, the cast throws InvalidCastException rather than returning
				// null.
				return ((CollItemExplView)(base.Table));
			}
		}

        #region Properties

        /// <summary>
        /// The getter returns whatever the DataRow indexer yields: a null column comes back as
        /// DBNull.Value, not null. Callers must test for DBNull before casting, for example to int.
        /// </summary>
        public object ValItemID
        {
            get
            {
                return this[this.Table.ColItemID];
            }
            set
            {
                // The DataRow indexer converts the value to the column's DataType and raises the
                // table's ColumnChanging and ColumnChanged events. If the column's DataType is
                // Int32, assigning the string "5" stores 5, while "abc" throws ArgumentException.
                // A read-only column throws ReadOnlyException instead.
                this[this.Table.ColItemID] = value;
            }
        }

        public object ValCollID
        {
            get
            {
                // Reading follows the default DataRow version rules: while BeginEdit is active the
                // proposed value is returned, otherwise the current one.
                return this[this.Table.ColCollID];
            }
            set
            {
                // Outside an explicit BeginEdit each assignment is applied immediately and marks
                // an unchanged row as Modified. Several related assignments can be grouped inside
                // BeginEdit and EndEdit so that constraints are checked once at the end.
                this[this.Table.ColCollID] = value;
            }
        }

        public object ValObjectID
        {
            get
            {
                // On a row whose state is Deleted this indexer read throws
                // DeletedRowInaccessibleException. Code enumerating a table with pending deletes
                // must check RowState first.
                return this[this.Table.ColObjectID];
            }
            set
            {
                this[this.Table.ColObjectID] = value;
            }
        }

        public object ValTaxonID
        {
            get
            {
                // Like every accessor here, this one looks its column up through the table on each
                // call. Removing or renaming the matching column member on CollItemExplView breaks
                // compilation of this class.
                return this[this.Table.ColTaxonID];
            }
            set
            {
                this[this.Table.ColTaxonID] = value;
            }
        }

        public object ValAccYear
        {
            get
            {
                return this[this.Table.ColAccYear];
            }
            set
            {
                this[this.Table.ColAccYear] = value;
            }
        }

        public object ValAccNo
        {
            get
            {
                // ValAccYear, ValAccNo, ValAccNoFull and ValAccNoCons are separate columns with no
                // link enforced here. Changing one does not recompute the others, so a caller
                // updating one must set the related ones itself.
                return this[this.Table.ColAccNo];
            }
            set
            {
                this[this.Table.ColAccNo] = value;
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

        public object ValAccNoCons
        {
            get
            {
                return this[this.Table.ColAccNoCons];
            }
            set
            {
                this[this.Table.ColAccNoCons] = value;
            }
        }

        public object ValItemAccNoFull
        {
            get
            {
                // This column is independent of the four accession columns above, and nothing in
                // this class keeps them consistent with one another.
                return this[this.Table.ColItemAccNoFull];
            }
            set
            {
                this[this.Table.ColItemAccNoFull] = value;
            }
        }
        public object ValIndividualId
        {
            get
            {
                return this[this.Table.ColIndividualId];
            }
            set
            {
                this[this.Table.ColIndividualId] = value;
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

        public object ValCollNo
        {
            get
            {
                return this[this.Table.ColCollNo];
            }
            set
            {
                this[this.Table.ColCollNo] = value;
            }
        }

        public object ValCollDate
        {
            get
            {
                // The start and end values are stored separately, and no ordering between them is
                // checked in this class. An end earlier than the start is accepted as given.
                return this[this.Table.ColCollDate];
            }
            set
            {
                this[this.Table.ColCollDate] = value;
            }
        }

        public object ValCollDateEnd
        {
            get
            {
                // When this column holds DBNull while the start column has a value, the row
                // carries a single value rather than a range. Callers should handle DBNull here
                // separately from the start column.
                return this[this.Table.ColCollDateEnd];
            }
            set
            {
                this[this.Table.ColCollDateEnd] = value;
            }
        }

        public object ValDetPerson
        {
            get
            {
                return this[this.Table.ColDetPerson];
            }
            set
            {
                this[this.Table.ColDetPerson] = value;
            }
        }

        public object ValDetDate
        {
            get
            {
                return this[this.Table.ColDetDate];
            }
            set
            {
                this[this.Table.ColDetDate] = value;
            }
        }

        public object ValDetType
        {
            get
            {
                return this[this.Table.ColDetType];
            }
            set
            {
                this[this.Table.ColDetType] = value;
            }
        }

        public object ValProvenanceCode
        {
            get
            {
                return this[this.Table.ColProvenanceCode];
            }
            set
            {
                this[this.Table.ColProvenanceCode] = value;
            }
        }

        public object ValProvenanceName
        {
            get
            {
                // Code and name columns are written independently. Setting ValProvenanceCode does
                // not refresh ValProvenanceName, and vice versa.
                return this[this.Table.ColProvenanceName];
            }
            set
            {
                this[this.Table.ColProvenanceName] = value;
            }
        }

        public object ValSexTypeName
        {
            get
            {
                return this[this.Table.ColSexTypeName];
            }
            set
            {
                this[this.Table.ColSexTypeName] = value;
            }
        }

        public object ValLifeStageName
        {
            get
            {
                return this[this.Table.ColLifeStageName];
            }
            set
            {
                this[this.Table.ColLifeStageName] = value;
            }
        }

        public object ValAgeName
        {
            get
            {
                return this[this.Table.ColAgeName];
            }
            set
            {
                this[this.Table.ColAgeName] = value;
            }
        }

        public object ValProjectID
        {
            get
            {
                // As with the other ID/name pairs in this class, ValProjectID and ValProjectName
                // are separate stored values and are not derived from each other.
                return this[this.Table.ColProjectID];
            }
            set
            {
                this[this.Table.ColProjectID] = value;
            }
        }

        public object ValProjectName
        {
            get
            {
                return this[this.Table.ColProjectName];
            }
            set
            {
                this[this.Table.ColProjectName] = value;
            }
        }

        public object ValCountryCode
        {
            get
            {
                // Country, continent and ocean values are plain column reads. No lookup or
                // cross-check among them happens in this class.
                return this[this.Table.ColCountryCode];
            }
            set
            {
                this[this.Table.ColCountryCode] = value;
            }
        }

        public object ValCountryName
        {
            get
            {
                return this[this.Table.ColCountryName];
            }
            set
            {
                this[this.Table.ColCountryName] = value;
            }
        }

        public object ValContinentID
        {
            get
            {
                return this[this.Table.ColContinentID];
            }
            set
            {
                this[this.Table.ColContinentID] = value;
            }
        }

        public object ValOceanID
        {
            get
            {
                return this[this.Table.ColOceanID];
            }
            set
            {
                this[this.Table.ColOceanID] = value;
            }
        }

        public object ValOceanName
        {
            get
            {
                return this[this.Table.ColOceanName];
            }
            set
            {
                this[this.Table.ColOceanName] = value;
            }
        }
        public object ValOceanCodeTree
        {
            get
            {
                // The getter returns the raw stored value and does no parsing or splitting.
                return this[this.Table.ColOceanCodeTree];
            }
            set
            {
                this[this.Table.ColOceanCodeTree] = value;
            }
        }

        public object ValDiv1Name
        {
            get
            {
                return this[this.Table.ColDiv1Name];
            }
            set
            {
                this[this.Table.ColDiv1Name] = value;
            }
        }

        public object ValDiv2Name
        {
            get
            {
                return this[this.Table.ColDiv2Name];
            }
            set
            {
                this[this.Table.ColDiv2Name] = value;
            }
        }

        public object ValLocality
        {
            get
            {
                return this[this.Table.ColLocality];
            }
            set
            {
                this[this.Table.ColLocality] = value;
            }
        }

        public object ValLocalitySearch
        {
            get
            {
                // This column is stored alongside ValLocality, and nothing in this class fills one
                // from the other. A caller editing the locality must also set this column if it is
                // meant to match.
                return this[this.Table.ColLocalitySearch];
            }
            set
            {
                this[this.Table.ColLocalitySearch] = value;
            }
        }

        public object ValAltitudeFrom
        {
            get
            {
                // The from, to and unit values are stored apart. No ordering between the two
                // altitudes and no unit conversion is applied, so a reader must combine all three.
                return this[this.Table.ColAltitudeFrom];
            }
            set
            {
                this[this.Table.ColAltitudeFrom] = value;
            }
        }

        public object ValAltitudeTo
        {
            get
            {
                return this[this.Table.ColAltitudeTo];
            }
            set
            {
                this[this.Table.ColAltitudeTo] = value;
            }
        }

        public object ValAltitudeUnit
        {
            get
            {
                return this[this.Table.ColAltitudeUnit];
            }
            set
            {
                this[this.Table.ColAltitudeUnit] = value;
            }
        }

        public object ValLocCoordOrgX
        {
            get
            {
                // The X and Y values are separate columns, and setting one leaves the other as it
                // was. A caller replacing a coordinate must assign both, or the row ends up
                // holding a mixed pair.
                return this[this.Table.ColLocCoordOrgX];
            }
            set
            {
                this[this.Table.ColLocCoordOrgX] = value;
            }
        }

        public object ValLocCoordOrgY
        {
            get
            {
                return this[this.Table.ColLocCoordOrgY];
            }
            set
            {
                this[this.Table.ColLocCoordOrgY] = value;
            }
        }

        public object ValLocCoordLatDD
        {
            get
            {
                // The latitude and longitude columns are independent of the X and Y columns above.
                // Nothing here converts between them or checks that they agree.
                return this[this.Table.ColLocCoordLatDD];
            }
            set
            {
                this[this.Table.ColLocCoordLatDD] = value;
            }
        }
        public object ValLocCoordLongDD
        {
            get
            {
                // If the column is numeric, a value assigned in another type is converted by the
                // DataRow indexer. A non-numeric string throws ArgumentException, so the row is
                // never left holding text.
                return this[this.Table.ColLocCoordLongDD];
            }
            set
            {
                this[this.Table.ColLocCoordLongDD] = value;
            }
        }

        public object ValItemTypeID
        {
            get
            {
                return this[this.Table.ColItemTypeID];
            }
            set
            {
                this[this.Table.ColItemTypeID] = value;
            }
        }

        public object ValItemTypeName
        {
            get
            {
                // The type name is a stored column and does not follow ValItemTypeID. Both must be
                // set when the type changes.
                return this[this.Table.ColItemTypeName];
            }
            set
            {
                this[this.Table.ColItemTypeName] = value;
            }
        }

        public object ValItemKindType
        {
            get
            {
                return this[this.Table.ColItemKindType];
            }
            set
            {
                this[this.Table.ColItemKindType] = value;
            }
        }

        public object ValPrepTypeID
        {
            get
            {
                return this[this.Table.ColPrepTypeID];
            }
            set
            {
                this[this.Table.ColPrepTypeID] = value;
            }
        }

        public object ValPrepTypeName
        {
            get
            {
                // As with the item type pair above, ValPrepTypeID and ValPrepTypeName are written
                // separately.
                return this[this.Table.ColPrepTypeName];
            }
            set
            {
                this[this.Table.ColPrepTypeName] = value;
            }
        }

        public object ValItemConsNo
        {
            get
            {
                return this[this.Table.ColItemConsNo];
            }
            set
            {
                this[this.Table.ColItemConsNo] = value;
            }
        }

        public object ValItemConsNo2
        {
            get
            {
                // ValItemConsNo and ValItemConsNo2 are distinct columns. Writing one never copies
                // into the other.
                return this[this.Table.ColItemConsNo2];
            }
            set
            {
                this[this.Table.ColItemConsNo2] = value;
            }
        }

        public object ValStorageNo
        {
            get
            {
                return this[this.Table.ColStorageNo];
            }
            set
            {
                this[this.Table.ColStorageNo] = value;
            }
        }

        public object ValPlaceID
        {
            get
            {
                // The place values that follow are all separate columns and none is derived from
                // ValPlaceID here. Moving an item to another place means setting each of the place
                // columns the caller relies on.
                return this[this.Table.ColPlaceID];
            }
            set
            {
                this[this.Table.ColPlaceID] = value;
            }
        }

        public object ValPlaceCode
        {
            get
            {
                return this[this.Table.ColPlaceCode];
            }
            set
            {
                this[this.Table.ColPlaceCode] = value;
            }
        }

        public object ValPlaceName
        {
            get
            {
                return this[this.Table.ColPlaceName];
            }
            set
            {
                this[this.Table.ColPlaceName] = value;
            }
        }

        public object ValPlaceRef
        {
            get
            {
                return this[this.Table.ColPlaceRef];
            }
            set
            {
                this[this.Table.ColPlaceRef] = value;
            }
        }

        public object ValPlaceSubRef
        {
            get
            {
                return this[this.Table.ColPlaceSubRef];
            }
            set
            {
                this[this.Table.ColPlaceSubRef] = value;
            }
        }

        public object ValPlaceCodeTree
        {
            get
            {
                return this[this.Table.ColPlaceCodeTree];
            }
            set
            {
                this[this.Table.ColPlaceCodeTree] = value;
            }
        }

        public object ValPlaceCoordLatDD
        {
            get
            {
                // Place coordinates are kept separately from both the locality coordinates and the
                // item coordinates. All three pairs can hold different values for the same row.
                return this[this.Table.ColPlaceCoordLatDD];
            }
            set
            {
                this[this.Table.ColPlaceCoordLatDD] = value;
            }
        }
        public object ValPlaceCoordLongDD
        {
            get
            {
                return this[this.Table.ColPlaceCoordLongDD];
            }
            set
            {
                this[this.Table.ColPlaceCoordLongDD] = value;
            }
        }

        public object ValItemCoordLatDD
        {
            get
            {
                return this[this.Table.ColItemCoordLatDD];
            }
            set
            {
                this[this.Table.ColItemCoordLatDD] = value;
            }
        }
        public object ValItemCoordLongDD
        {
            get
            {
                // This column is not derived from or checked against the place or locality
                // coordinates. A DBNull here does not fall back to them.
                return this[this.Table.ColItemCoordLongDD];
            }
            set
            {
                this[this.Table.ColItemCoordLongDD] = value;
            }
        }

        public object ValItemCount
        {
            get
            {
                // The value is returned as stored, with no check that it is positive. DBNull means
                // no count was given, not zero.
                return this[this.Table.ColItemCount];
            }
            set
            {
                this[this.Table.ColItemCount] = value;
            }
        }

        public object ValPublish
        {
            get
            {
                // ValPublish, ValAccPublish and ValTaxPublish are three independent columns. No
                // combined result is computed here, so a caller deciding visibility must read each
                // one it needs.
                return this[this.Table.ColPublish];
            }
            set
            {
                this[this.Table.ColPublish] = value;
            }
        }

        public object ValAccPublish
        {
            get
            {
                return this[this.Table.ColAccPublish];
            }
            set
            {
                this[this.Table.ColAccPublish] = value;
            }
        }

        public object ValTaxPublish
        {
            get
            {
                return this[this.Table.ColTaxPublish];
            }
            set
            {
                this[this.Table.ColTaxPublish] = value;
            }
        }

        public object ValTypeStatus
        {
            get
            {
                return this[this.Table.ColTypeStatus];
            }
            set
            {
                this[this.Table.ColTypeStatus] = value;
            }
        }

        public object ValTypeNameFull
        {
            get
            {
                // The full type name is stored in its own column and is not rebuilt from
                // ValTypeStatus when that column changes.
                return this[this.Table.ColTypeNameFull];
            }
            set
            {
                this[this.Table.ColTypeNameFull] = value;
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
                // Assigning this value does not happen automatically when other properties change.
                // A caller wanting it to reflect an edit must set it itself, before EndEdit if an
                // edit is open.
                this[this.Table.ColModDate] = value;
            }
        }
        #endregion
    }
}
