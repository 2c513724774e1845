/*
 * Gives typed access to one inspection record held in a DataRow: each property reads or writes a
 * single cell through the DataRow indexer, taking the DataColumn from the matching accessor on the
 * owning CollInspTable. Rows cannot be built directly, because DataTable only hands out a
 * DataRowBuilder while it is creating a row. Values travel as object, so callers cast them and
 * check for DBNull.Value themselves, and any conversion or constraint check is left to DataRow and
 * the table schema.
 */
using System.Data;
using Pellavo.Data.Common;

namespace Pellavo.Data.Common {
	/// <summary>
	/// Holds no state of its own; row state, value versions and change tracking all come from the
	/// base DataRow.
	/// </summary>
	public class CollInspTableRow : DataRow {

		/// <summary>
		/// Internal because a DataRowBuilder only exists while a DataTable is creating a row, so
		/// callers get new rows from the table instead of constructing them.
		/// </summary>
		internal CollInspTableRow(DataRowBuilder rb) : 
				base(rb) {
		}

		/// <summary>
		/// Recasts the base table so the properties below can reach its typed column accessors; a
		/// detached row still reports the table that created it, and the cast throws
		/// InvalidCastException if that table is not a CollInspTable.
		/// </summary>
		public CollInspTable Table {
			get {
				return ((CollInspTable)(base.Table));
			}
		}
		/// <summary>
		/// Indexing by DataColumn avoids a name lookup on each access and throws ArgumentException
		/// if the column belongs to another table; the getter returns the Default version, which is
		/// the proposed value during BeginEdit and the current value otherwise.
		/// </summary>
		public object ValInspID {
			get {
				return this[Table.ColInspID];
			}
			// The setter throws ArgumentException when the value cannot be converted to the column
			// type, and it raises the table's ColumnChanging and ColumnChanged events around the
			// change.
			set {
				this[Table.ColInspID] = value;
			}
		}
		public object ValEventID {
			get {
				return this[Table.ColEventID];
			}
			set {
				this[Table.ColEventID] = value;
			}
		}
		public object ValEntryKind {
			get {
				return this[Table.ColEntryKind];
			}
			set {
				this[Table.ColEntryKind] = value;
			}
		}
		public object ValEntryName {
			get {
				return this[Table.ColEntryName];
			}
			set {
				this[Table.ColEntryName] = value;
			}
		}
		public object ValObjectID {
			get {
				return this[Table.ColObjectID];
			}
			set {
				this[Table.ColObjectID] = value;
			}
		}
		public object ValItemID {
			get {
				return this[Table.ColItemID];
			}
			set {
				this[Table.ColItemID] = value;
			}
		}
		public object ValEntryStatus {
			get {
				return this[Table.ColEntryStatus];
			}
			set {
				this[Table.ColEntryStatus] = value;
			}
		}
		public object ValEntryStatusDate {
			get {
				return this[Table.ColEntryStatusDate];
			}
			set {
				this[Table.ColEntryStatusDate] = value;
			}
		}
		public object ValEntryInfo1 {
			get {
				return this[Table.ColEntryInfo1];
			}
			set {
				this[Table.ColEntryInfo1] = value;
			}
		}
		public object ValEntryInfo2 {
			get {
				return this[Table.ColEntryInfo2];
			}
			set {
				this[Table.ColEntryInfo2] = value;
			}
		}
		public object ValInspDate {
			get {
				return this[Table.ColInspDate];
			}
			set {
				this[Table.ColInspDate] = value;
			}
		}
		public object ValOverallCondID {
			get {
				return this[Table.ColOverallCondID];
			}
			set {
				this[Table.ColOverallCondID] = value;
			}
		}
		public object ValOverallValueID {
			get {
				return this[Table.ColOverallValueID];
			}
			set {
				this[Table.ColOverallValueID] = value;
			}
		}
		public object ValAgeClassID {
			get {
				return this[Table.ColAgeClassID];
			}
			set {
				this[Table.ColAgeClassID] = value;
			}
		}
		public object ValLifeTimeID {
			get {
				return this[Table.ColLifeTimeID];
			}
			set {
				this[Table.ColLifeTimeID] = value;
			}
		}
		public object ValPhysCond {
			get {
				return this[Table.ColPhysCond];
			}
			set {
				this[Table.ColPhysCond] = value;
			}
		}
		public object ValStructCond {
			get {
				return this[Table.ColStructCond];
			}
			set {
				this[Table.ColStructCond] = value;
			}
		}
		/// <summary>
		/// Returns whatever single value the column holds; nothing here splits it into separate IDs
		/// or joins them.
		/// </summary>
		public object ValWorkTypeIDs {
			get {
				return this[Table.ColWorkTypeIDs];
			}
			set {
				this[Table.ColWorkTypeIDs] = value;
			}
		}
		public object ValWorkPriority {
			get {
				return this[Table.ColWorkPriority];
			}
			set {
				this[Table.ColWorkPriority] = value;
			}
		}
		public object ValSafetyRisk {
			get {
				return this[Table.ColSafetyRisk];
			}
			set {
				this[Table.ColSafetyRisk] = value;
			}
		}
		public object ValManagement {
			get {
				return this[Table.ColManagement];
			}
			set {
				this[Table.ColManagement] = value;
			}
		}
		public object ValRootDamage {
			get {
				return this[Table.ColRootDamage];
			}
			set {
				this[Table.ColRootDamage] = value;
			}
		}
		public object ValStemDamage {
			get {
				return this[Table.ColStemDamage];
			}
			set {
				this[Table.ColStemDamage] = value;
			}
		}
		public object ValBranchDamage {
			get {
				return this[Table.ColBranchDamage];
			}
			set {
				this[Table.ColBranchDamage] = value;
			}
		}
		public object ValDecayDamage {
			get {
				return this[Table.ColDecayDamage];
			}
			set {
				this[Table.ColDecayDamage] = value;
			}
		}
		public object ValDiseaseDamage {
			get {
				return this[Table.ColDiseaseDamage];
			}
			set {
				this[Table.ColDiseaseDamage] = value;
			}
		}
		public object ValPestDamage {
			get {
				return this[Table.ColPestDamage];
			}
			set {
				this[Table.ColPestDamage] = value;
			}
		}
		public object ValHeight {
			get {
				return this[Table.ColHeight];
			}
			set {
				this[Table.ColHeight] = value;
			}
		}
		public object ValTrunks {
			get {
				return this[Table.ColTrunks];
			}
			set {
				this[Table.ColTrunks] = value;
			}
		}
		public object ValStemDiam {
			get {
				return this[Table.ColStemDiam];
			}
			set {
				this[Table.ColStemDiam] = value;
			}
		}
		public object ValStemGirth {
			get {
				return this[Table.ColStemGirth];
			}
			set {
				this[Table.ColStemGirth] = value;
			}
		}
		public object ValCrownN {
			get {
				return this[Table.ColCrownN];
			}
			set {
				this[Table.ColCrownN] = value;
			}
		}
		public object ValCrownS {
			get {
				return this[Table.ColCrownS];
			}
			set {
				this[Table.ColCrownS] = value;
			}
		}
		public object ValCrownE {
			get {
				return this[Table.ColCrownE];
			}
			set {
				this[Table.ColCrownE] = value;
			}
		}
		public object ValCrownW {
			get {
				return this[Table.ColCrownW];
			}
			set {
				this[Table.ColCrownW] = value;
			}
		}
		public object ValComment {
			get {
				return this[Table.ColComment];
			}
			set {
				this[Table.ColComment] = value;
			}
		}
		/// <summary>
		/// Registration and modification stamps are plain columns: nothing in this row fills them
		/// in when other values change, so code that keeps them current must set them itself.
		/// </summary>
		public object ValRegInit {
			get {
				return this[Table.ColRegInit];
			}
			set {
				this[Table.ColRegInit] = value;
			}
		}
		public object ValRegDate {
			get {
				return this[Table.ColRegDate];
			}
			set {
				this[Table.ColRegDate] = value;
			}
		}
		public object ValModInit {
			get {
				return this[Table.ColModInit];
			}
			set {
				this[Table.ColModInit] = value;
			}
		}
		public object ValModDate {
			get {
				return this[Table.ColModDate];
			}
			set {
				this[Table.ColModDate] = value;
			}
		}
		public object ValSortseq {
			get {
				return this[Table.ColSortseq];
			}
			set {
				this[Table.ColSortseq] = value;
			}
		}
		public object ValImageFull {
			get {
				return this[Table.ColImageFull];
			}
			set {
				this[Table.ColImageFull] = value;
			}
		}
		public object ValImageThumb {
			get {
				return this[Table.ColImageThumb];
			}
			set {
				this[Table.ColImageThumb] = value;
			}
		}
		public object ValDamageRisk {
			get {
				return this[Table.ColDamageRisk];
			}
			set {
				this[Table.ColDamageRisk] = value;
			}
		}
		public object ValOccupancyRisk {
			get {
				return this[Table.ColOccupancyRisk];
			}
			set {
				this[Table.ColOccupancyRisk] = value;
			}
		}
		/// <summary>
		/// Read and written as stored; the row does not derive it from the damage or occupancy risk
		/// values.
		/// </summary>
		public object ValRiskScore {
			get {
				return this[Table.ColRiskScore];
			}
			set {
				this[Table.ColRiskScore] = value;
			}
		}
		public object ValRiskComment {
			get {
				return this[Table.ColRiskComment];
			}
			set {
				this[Table.ColRiskComment] = value;
			}
		}
		/// <summary>
		/// The diameter type and measuring height are independent columns, and the row does not
		/// require one to be set when the other is.
		/// </summary>
		public object ValStemDiamTypeID {
			get {
				return this[Table.ColStemDiamTypeID];
			}
			set {
				this[Table.ColStemDiamTypeID] = value;
			}
		}
		public object ValStemDiamHeight {
			get {
				return this[Table.ColStemDiamHeight];
			}
			set {
				this[Table.ColStemDiamHeight] = value;
			}
		}
	}
}
