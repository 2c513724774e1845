/*
 * Gives each column of a CollInspPdaView table a named, untyped property on its rows. Every getter
 * and setter goes through the DataRow indexer keyed by the DataColumn that the owning table
 * exposes, so values live in the table's own row storage. Edits made this way follow normal
 * DataRow behaviour for change events, row versions and RowState. Nothing here converts, checks or
 * derives values: callers get back plain objects, which can be DBNull.Value for null cells, and
 * must cast them to the column's type.
 */
namespace Pellavo.Data.Common
{
	public class CollInspPdaViewRow : System.Data.DataRow
	{
		/// <summary>
		/// DataRowBuilder instances are handed out only by DataTable during row creation, so rows
		/// of this type come from their table rather than from outside code.
		/// </summary>
		internal CollInspPdaViewRow(System.Data.DataRowBuilder rb) : base(rb) {}
		/// <summary>
		/// Hides DataRow.Table so the column accessors below can reach the typed column properties.
		/// The cast succeeds only while the owning table is a CollInspPdaView or derived from it,
		/// and otherwise throws InvalidCastException.
		/// </summary>
		public new CollInspPdaView Table {
			get {
				return (CollInspPdaView)base.Table;
			}
		}

		/// <summary>
		/// Each accessor fetches the column from the table on every call. Indexing by a DataColumn
		/// from another table throws ArgumentException, reading a deleted row throws
		/// DeletedRowInaccessibleException, and a set value is converted to the column's DataType,
		/// throwing if it can't be.
		/// </summary>
		public object ValCollID 							{get{return this[this.Table.ColCollID];}							set{this[this.Table.ColCollID] = value;}}
		public object ValInspID 							{get{return this[this.Table.ColInspID];}							set{this[this.Table.ColInspID] = value;}}
		public object ValEventID 							{get{return this[this.Table.ColEventID];}							set{this[this.Table.ColEventID] = value;}}
		public object ValEntryKind 							{get{return this[this.Table.ColEntryKind];}							set{this[this.Table.ColEntryKind] = value;}}
		public object ValEntryName 							{get{return this[this.Table.ColEntryName];}							set{this[this.Table.ColEntryName] = value;}}
		public object ValObjectID 							{get{return this[this.Table.ColObjectID];}							set{this[this.Table.ColObjectID] = value;}}
		public object ValItemID 							{get{return this[this.Table.ColItemID];}							set{this[this.Table.ColItemID] = value;}}
		public object ValEntryStatus 						{get{return this[this.Table.ColEntryStatus];}						set{this[this.Table.ColEntryStatus] = value;}}
		/// <summary>
		/// Kept as object like the other values, so the setter doesn't turn strings or other values
		/// into dates; any conversion happens in the column.
		/// </summary>
		public object ValEntryStatusDate					{get{return this[this.Table.ColEntryStatusDate];}					set{this[this.Table.ColEntryStatusDate] = value;}}
		public object ValEntryInfo1 						{get{return this[this.Table.ColEntryInfo1];}						set{this[this.Table.ColEntryInfo1] = value;}}
		public object ValEntryInfo2 						{get{return this[this.Table.ColEntryInfo2];}						set{this[this.Table.ColEntryInfo2] = value;}}
		public object ValInspDate 							{get{return this[this.Table.ColInspDate];}							set{this[this.Table.ColInspDate] = value;}}
		public object ValOverallCondID 						{get{return this[this.Table.ColOverallCondID];}						set{this[this.Table.ColOverallCondID] = value;}}
		public object ValOverallValueID 					{get{return this[this.Table.ColOverallValueID];}					set{this[this.Table.ColOverallValueID] = value;}}
		public object ValAgeClassID 						{get{return this[this.Table.ColAgeClassID];}						set{this[this.Table.ColAgeClassID] = value;}}
		public object ValLifeTimeID 						{get{return this[this.Table.ColLifeTimeID];}						set{this[this.Table.ColLifeTimeID] = value;}}
		public object ValPhysCond 							{get{return this[this.Table.ColPhysCond];}							set{this[this.Table.ColPhysCond] = value;}}
		public object ValStructCond 						{get{return this[this.Table.ColStructCond];}						set{this[this.Table.ColStructCond] = value;}}
		/// <summary>
		/// The value is stored whole, exactly as given, and the plural name isn't split or parsed
		/// here.
		/// </summary>
		public object ValWorkTypeIDs 						{get{return this[this.Table.ColWorkTypeIDs];}						set{this[this.Table.ColWorkTypeIDs] = value;}}
		public object ValWorkPriority 						{get{return this[this.Table.ColWorkPriority];}						set{this[this.Table.ColWorkPriority] = value;}}
		public object ValSafetyRisk 						{get{return this[this.Table.ColSafetyRisk];}						set{this[this.Table.ColSafetyRisk] = value;}}
		public object ValDamageRisk 						{get{return this[this.Table.ColDamageRisk];}						set{this[this.Table.ColDamageRisk] = value;}}
		public object ValOccupancyRisk 						{get{return this[this.Table.ColOccupancyRisk];}						set{this[this.Table.ColOccupancyRisk] = value;}}
		/// <summary>
		/// Stored as set; it isn't computed from the safety, damage or occupancy risk values by
		/// this row.
		/// </summary>
		public object ValRiskScore 							{get{return this[this.Table.ColRiskScore];}							set{this[this.Table.ColRiskScore] = value;}}
		public object ValRiskComment 						{get{return this[this.Table.ColRiskComment];}						set{this[this.Table.ColRiskComment] = value;}}
		public object ValManagement 						{get{return this[this.Table.ColManagement];}						set{this[this.Table.ColManagement] = value;}}
		public object ValRootDamage 						{get{return this[this.Table.ColRootDamage];}						set{this[this.Table.ColRootDamage] = value;}}
		public object ValStemDamage 						{get{return this[this.Table.ColStemDamage];}						set{this[this.Table.ColStemDamage] = value;}}
		public object ValBranchDamage 						{get{return this[this.Table.ColBranchDamage];}						set{this[this.Table.ColBranchDamage] = value;}}
		public object ValDecayDamage 						{get{return this[this.Table.ColDecayDamage];}						set{this[this.Table.ColDecayDamage] = value;}}
		public object ValDiseaseDamage 						{get{return this[this.Table.ColDiseaseDamage];}						set{this[this.Table.ColDiseaseDamage] = value;}}
		public object ValPestDamage 						{get{return this[this.Table.ColPestDamage];}						set{this[this.Table.ColPestDamage] = value;}}
		public object ValHeight 							{get{return this[this.Table.ColHeight];}							set{this[this.Table.ColHeight] = value;}}
		public object ValTrunks 							{get{return this[this.Table.ColTrunks];}							set{this[this.Table.ColTrunks] = value;}}
		/// <summary>
		/// Diameter and girth are separate cells, and setting one leaves the other unchanged.
		/// </summary>
		public object ValStemDiam 							{get{return this[this.Table.ColStemDiam];}							set{this[this.Table.ColStemDiam] = value;}}
		public object ValStemGirth 							{get{return this[this.Table.ColStemGirth];}							set{this[this.Table.ColStemGirth] = value;}}
		/// <summary>
		/// Each crown direction is its own column, with no combined crown value kept in step.
		/// </summary>
		public object ValCrownN 							{get{return this[this.Table.ColCrownN];}							set{this[this.Table.ColCrownN] = value;}}
		public object ValCrownS 							{get{return this[this.Table.ColCrownS];}							set{this[this.Table.ColCrownS] = value;}}
		public object ValCrownE 							{get{return this[this.Table.ColCrownE];}							set{this[this.Table.ColCrownE] = value;}}
		public object ValCrownW 							{get{return this[this.Table.ColCrownW];}							set{this[this.Table.ColCrownW] = value;}}
		public object ValComment 							{get{return this[this.Table.ColComment];}							set{this[this.Table.ColComment] = value;}}
		/// <summary>
		/// Whatever the column's type, the value goes through as object, so callers must cast it to
		/// use it.
		/// </summary>
		public object ValImageFull 							{get{return this[this.Table.ColImageFull];}							set{this[this.Table.ColImageFull] = value;}}
		/// <summary>
		/// The registration and modification values aren't filled in automatically by these
		/// setters, and callers must write them explicitly.
		/// </summary>
		public object ValRegInit 							{get{return this[this.Table.ColRegInit];}							set{this[this.Table.ColRegInit] = value;}}
		public object ValRegDate 							{get{return this[this.Table.ColRegDate];}							set{this[this.Table.ColRegDate] = value;}}
		public object ValModInit 							{get{return this[this.Table.ColModInit];}							set{this[this.Table.ColModInit] = value;}}
		/// <summary>
		/// As with the other accessors, setting a value on a detached or unchanged row follows the
		/// standard DataRow rules for versions and RowState.
		/// </summary>
		public object ValModDate 							{get{return this[this.Table.ColModDate];}							set{this[this.Table.ColModDate] = value;}}
	}
}
