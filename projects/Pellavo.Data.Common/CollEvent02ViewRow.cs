/*
 * Typed row for CollEvent02View, created through the table's NewRowFromBuilder because its
 * constructor is internal. Each Val property reads or writes one cell by passing the table's
 * cached DataColumn to the DataRow indexer. It therefore relies on those column fields having been
 * set by InitClass or InitVars.
 */
using System.Data;

namespace Pellavo.Data.Common
{
	public class CollEvent02ViewRow : DataRow
	{
		#region " Class Construction "
		/// <summary>
		/// The builder carries the owning table and record slot. The base constructor does all the
		/// work, and the row keeps no state of its own.
		/// </summary>
		internal CollEvent02ViewRow(DataRowBuilder builder) : base(builder)
		{
		}
		#endregion

		#region " Class Properties "
		/// <summary>
		/// Hides DataRow.Table behind a typed version. The cast holds for rows built by
		/// CollEvent02View's NewRowFromBuilder.
		/// </summary>
		public CollEvent02View Table {
			get {
				return (CollEvent02View)base.Table;
			}
		}

		/// <summary>
		/// Val properties are typed object because every column allows nulls. An empty cell reads
		/// as DBNull.Value, so (int)row.ValEventID throws InvalidCastException when the cell is
		/// empty, and callers test for DBNull before casting. Reading a row in the Deleted state
		/// throws.
		/// </summary>
		public object ValEventID {
			get {
				return this[this.Table.ColEventID];
			}
			set {
				// Writes go through the DataRow indexer. They raise the table's ColumnChanging and
				// ColumnChanged events and turn an Unchanged row already in the table into
				// Modified. Assigning DBNull.Value clears the cell.
				this[this.Table.ColEventID] = value;
			}
		}

		public object ValCollID {
			get {
				return this[this.Table.ColCollID];
			}
			set {
				this[this.Table.ColCollID] = value;
			}
		}

		public object ValEventKind {
			get {
				return this[this.Table.ColEventKind];
			}
			set {
				this[this.Table.ColEventKind] = value;
			}
		}

		public object ValEventNo {
			get {
				return this[this.Table.ColEventNo];
			}
			set {
				this[this.Table.ColEventNo] = value;
			}
		}

		public object ValEventIDRel {
			get {
				return this[this.Table.ColEventIDRel];
			}
			set {
				this[this.Table.ColEventIDRel] = value;
			}
		}

		public object ValEventName {
			get {
				return this[this.Table.ColEventName];
			}
			set {
				this[this.Table.ColEventName] = value;
			}
		}

		public object ValEventNameFull {
			get {
				return this[this.Table.ColEventNameFull];
			}
			set {
				this[this.Table.ColEventNameFull] = value;
			}
		}

		public object ValEventType {
			get {
				return this[this.Table.ColEventType];
			}
			set {
				this[this.Table.ColEventType] = value;
			}
		}

		public object ValEventTypeID {
			get {
				return this[this.Table.ColEventTypeID];
			}
			set {
				this[this.Table.ColEventTypeID] = value;
			}
		}

		public object ValEventStatus {
			get {
				return this[this.Table.ColEventStatus];
			}
			set {
				this[this.Table.ColEventStatus] = value;
			}
		}

		/// <summary>
		/// Values here are strings of at most 10 characters, so assigning a longer string throws
		/// rather than truncating.
		/// </summary>
		public object ValEventStatusDate {
			get {
				return this[this.Table.ColEventStatusDate];
			}
			set {
				this[this.Table.ColEventStatusDate] = value;
			}
		}

		public object ValPriority {
			get {
				return this[this.Table.ColPriority];
			}
			set {
				this[this.Table.ColPriority] = value;
			}
		}

		public object ValOwnerInit {
			get {
				return this[this.Table.ColOwnerInit];
			}
			set {
				this[this.Table.ColOwnerInit] = value;
			}
		}

		public object ValStartDate {
			get {
				return this[this.Table.ColStartDate];
			}
			set {
				this[this.Table.ColStartDate] = value;
			}
		}

		public object ValEndDate {
			get {
				return this[this.Table.ColEndDate];
			}
			set {
				this[this.Table.ColEndDate] = value;
			}
		}

		public object ValOutAction1Date {
			get {
				return this[this.Table.ColOutAction1Date];
			}
			set {
				this[this.Table.ColOutAction1Date] = value;
			}
		}

		public object ValInAction1Date {
			get {
				return this[this.Table.ColInAction1Date];
			}
			set {
				this[this.Table.ColInAction1Date] = value;
			}
		}

		public object ValEntryKind {
			get {
				return this[this.Table.ColEntryKind];
			}
			set {
				this[this.Table.ColEntryKind] = value;
			}
		}

		public object ValEventEntryID {
			get {
				return this[this.Table.ColEventEntryID];
			}
			set {
				this[this.Table.ColEventEntryID] = value;
			}
		}

		public object ValEntryName {
			get {
				return this[this.Table.ColEntryName];
			}
			set {
				this[this.Table.ColEntryName] = value;
			}
		}

		public object ValObjectID {
			get {
				return this[this.Table.ColObjectID];
			}
			set {
				this[this.Table.ColObjectID] = value;
			}
		}

		public object ValItemID {
			get {
				return this[this.Table.ColItemID];
			}
			set {
				this[this.Table.ColItemID] = value;
			}
		}

		public object ValTaxonID {
			get {
				return this[this.Table.ColTaxonID];
			}
			set {
				this[this.Table.ColTaxonID] = value;
			}
		}

		public object ValPlaceID {
			get {
				return this[this.Table.ColPlaceID];
			}
			set {
				this[this.Table.ColPlaceID] = value;
			}
		}

		public object ValEntryInfo1 {
			get {
				return this[this.Table.ColEntryInfo1];
			}
			set {
				this[this.Table.ColEntryInfo1] = value;
			}
		}

		public object ValEntryInfo2 {
			get {
				return this[this.Table.ColEntryInfo2];
			}
			set {
				this[this.Table.ColEntryInfo2] = value;
			}
		}

		public object ValEntryStatus {
			get {
				return this[this.Table.ColEntryStatus];
			}
			set {
				this[this.Table.ColEntryStatus] = value;
			}
		}

		public object ValEntryStatusDate {
			get {
				return this[this.Table.ColEntryStatusDate];
			}
			set {
				this[this.Table.ColEntryStatusDate] = value;
			}
		}

		/// <summary>
		/// The column is Int16, so an assigned value such as 40000 fails conversion instead of
		/// wrapping.
		/// </summary>
		public object ValSortseq {
			get {
				return this[this.Table.ColSortseq];
			}
			set {
				this[this.Table.ColSortseq] = value;
			}
		}
		#endregion
	}
}
