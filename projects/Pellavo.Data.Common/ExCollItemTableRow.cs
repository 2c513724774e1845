/*
 * Gives typed access to one record of ExCollItemTable, a DataTable whose column handles
 * (ColExItemID, ColJobID and the rest) the row reads and writes through. The constructor only
 * passes the DataRowBuilder to DataRow, and the Table property turns the base table into
 * ExCollItemTable. Each ValXxx property looks up its column handle on that table at call time and
 * reads or writes the row through the DataRow indexer. So the row holds no state of its own: every
 * value lives in the table's column storage, and each read or write follows DataRow's rules on
 * conversion, row versions and null values.
 */
using System.Data;

namespace Pellavo.Data.Common {
	/// <summary>
	/// A strongly typed row. Values stay as object, so callers still have to cast them and check
	/// for DBNull themselves.
	/// </summary>
	public class ExCollItemTableRow : DataRow {
		/// <summary>
		/// DataRowBuilder objects come from DataTable when it creates rows. Rows of this type are
		/// therefore made through a table's NewRow, not built by callers on their own.
		/// </summary>
		internal ExCollItemTableRow(DataRowBuilder builder) : base(builder) {
		}
		/// <summary>
		/// The property has the same name as DataRow.Table, so it hides that member. Code holding
		/// the row as ExCollItemTableRow gets the typed table, while code holding it as DataRow
		/// gets the plain DataTable.
		/// </summary>
		public ExCollItemTable Table {
			get {
				// The cast runs on every access and every ValXxx call. It throws
				// InvalidCastException if the row belongs to a table that is not an
				// ExCollItemTable.
				return (ExCollItemTable) base.Table;
			}
		}
		/// <summary>
		/// Every ValXxx property below follows this same pattern: it resolves the column handle
		/// through Table on each call and uses the DataRow indexer with no caching or checks of its
		/// own. Each getter and setter therefore behaves as these first two do.
		/// </summary>
		public object ValExItemID {
			get {
				// A missing value reads as DBNull.Value, not as null. On a deleted row this throws
				// DeletedRowInaccessibleException. During BeginEdit it returns the proposed value;
				// otherwise it returns the current one.
				return this[Table.ColExItemID];
			}
			set {
				// DataRow converts the value to the column's DataType. It throws if the value
				// can't be converted, if the column is read-only, or if DBNull is given where the
				// column disallows nulls. It also raises ColumnChanging and ColumnChanged on the
				// table.
				this[Table.ColExItemID] = value;
			}
		}
		public object ValJobID {
			get {
				return this[Table.ColJobID];
			}
			set {
				// Assigning changes the RowState of an Unchanged row to Modified. The change then
				// counts as pending until AcceptChanges or RejectChanges is called.
				this[Table.ColJobID] = value;
			}
		}
		public object ValExItemStatus {
			get {
				return this[Table.ColExItemStatus];
			}
			set {
				this[Table.ColExItemStatus] = value;
			}
		}
		public object ValExUpdKind {
			get {
				return this[Table.ColExUpdKind];
			}
			set {
				this[Table.ColExUpdKind] = value;
			}
		}
		/// <summary>
		/// The stored object goes through the same column conversion as any other value. A value
		/// the column type can't hold fails at assignment, not later.
		/// </summary>
		public object ValExSourceRow {
			get {
				return this[Table.ColExSourceRow];
			}
			set {
				this[Table.ColExSourceRow] = value;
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
		public object ValItemIDMain {
			get {
				return this[Table.ColItemIDMain];
			}
			set {
				this[Table.ColItemIDMain] = value;
			}
		}
		/// <summary>
		/// The ID here and ValItemTypeCode are separate columns. Setting one never updates the
		/// other, so callers must keep the pair consistent themselves.
		/// </summary>
		public object ValItemTypeID {
			get {
				return this[Table.ColItemTypeID];
			}
			set {
				this[Table.ColItemTypeID] = value;
			}
		}
		public object ValItemTypeCode {
			get {
				return this[Table.ColItemTypeCode];
			}
			set {
				this[Table.ColItemTypeCode] = value;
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
		/// <summary>
		/// Because the value is an object that may be DBNull, a boolean test must check for DBNull
		/// before casting. A direct (bool) cast on DBNull.Value throws InvalidCastException.
		/// </summary>
		public object ValIsCurrent {
			get {
				return this[Table.ColIsCurrent];
			}
			set {
				this[Table.ColIsCurrent] = value;
			}
		}
		public object ValItemNo {
			get {
				return this[Table.ColItemNo];
			}
			set {
				this[Table.ColItemNo] = value;
			}
		}
		/// <summary>
		/// ValPlaceID, ValPlaceCode and ValPlaceRef are three independent columns. Writing one
		/// leaves the other two as they were.
		/// </summary>
		public object ValPlaceID {
			get {
				return this[Table.ColPlaceID];
			}
			set {
				this[Table.ColPlaceID] = value;
			}
		}
		public object ValPlaceCode {
			get {
				return this[Table.ColPlaceCode];
			}
			set {
				this[Table.ColPlaceCode] = value;
			}
		}
		public object ValPlaceRef {
			get {
				return this[Table.ColPlaceRef];
			}
			set {
				this[Table.ColPlaceRef] = value;
			}
		}
		public object ValStatusID {
			get {
				return this[Table.ColStatusID];
			}
			set {
				this[Table.ColStatusID] = value;
			}
		}
		public object ValStatusText {
			get {
				return this[Table.ColStatusText];
			}
			set {
				this[Table.ColStatusText] = value;
			}
		}
		/// <summary>
		/// Nothing in the row stamps this date. It changes only when a caller assigns it, and it
		/// reads back as DBNull until then.
		/// </summary>
		public object ValStatusDate {
			get {
				return this[Table.ColStatusDate];
			}
			set {
				this[Table.ColStatusDate] = value;
			}
		}
		public object ValStatusPerson {
			get {
				return this[Table.ColStatusPerson];
			}
			set {
				this[Table.ColStatusPerson] = value;
			}
		}
		public object ValRestrictID {
			get {
				return this[Table.ColRestrictID];
			}
			set {
				this[Table.ColRestrictID] = value;
			}
		}
		public object ValRestrictCode {
			get {
				return this[Table.ColRestrictCode];
			}
			set {
				this[Table.ColRestrictCode] = value;
			}
		}
		public object ValPrepTypeID {
			get {
				return this[Table.ColPrepTypeID];
			}
			set {
				this[Table.ColPrepTypeID] = value;
			}
		}
		public object ValPrepTypeCode {
			get {
				return this[Table.ColPrepTypeCode];
			}
			set {
				this[Table.ColPrepTypeCode] = value;
			}
		}
		public object ValContent {
			get {
				return this[Table.ColContent];
			}
			set {
				this[Table.ColContent] = value;
			}
		}
		public object ValSpecimenCount {
			get {
				return this[Table.ColSpecimenCount];
			}
			set {
				this[Table.ColSpecimenCount] = value;
			}
		}
		public object ValLabelTypeID {
			get {
				return this[Table.ColLabelTypeID];
			}
			set {
				this[Table.ColLabelTypeID] = value;
			}
		}
		public object ValLabelTypeCode {
			get {
				return this[Table.ColLabelTypeCode];
			}
			set {
				this[Table.ColLabelTypeCode] = value;
			}
		}
		public object ValLabelCount {
			get {
				return this[Table.ColLabelCount];
			}
			set {
				this[Table.ColLabelCount] = value;
			}
		}
		/// <summary>
		/// X and Y are stored in separate columns and are assigned one at a time. Between the two
		/// writes, a ColumnChanged handler can see a row with the new X and the old Y.
		/// </summary>
		public object ValMapCoordX {
			get {
				return this[Table.ColMapCoordX];
			}
			set {
				this[Table.ColMapCoordX] = value;
			}
		}
		public object ValMapCoordY {
			get {
				return this[Table.ColMapCoordY];
			}
			set {
				this[Table.ColMapCoordY] = value;
			}
		}
		/// <summary>
		/// Latitude and longitude sit in their own columns next to ValMapCoordX and ValMapCoordY.
		/// The row derives neither pair from the other.
		/// </summary>
		public object ValCoordLatDD {
			get {
				return this[Table.ColCoordLatDD];
			}
			set {
				this[Table.ColCoordLatDD] = value;
			}
		}
		public object ValCoordLongDD {
			get {
				return this[Table.ColCoordLongDD];
			}
			set {
				this[Table.ColCoordLongDD] = value;
			}
		}
		public object ValTypeSpecID {
			get {
				return this[Table.ColTypeSpecID];
			}
			set {
				this[Table.ColTypeSpecID] = value;
			}
		}
		public object ValTypeNameID {
			get {
				return this[Table.ColTypeNameID];
			}
			set {
				this[Table.ColTypeNameID] = value;
			}
		}
		public object ValExternalRef {
			get {
				return this[Table.ColExternalRef];
			}
			set {
				this[Table.ColExternalRef] = value;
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
		public object ValRegInit {
			get {
				return this[Table.ColRegInit];
			}
			set {
				this[Table.ColRegInit] = value;
			}
		}
		/// <summary>
		/// Like the other date columns, this is only written when assigned. Setting ValModDate does
		/// not change ValRegDate, and the reverse also holds.
		/// </summary>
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
		/// <summary>
		/// The four crown values N, S, E and W are separate columns with no combined value. Each
		/// must be read and checked for DBNull on its own.
		/// </summary>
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
		public object ValCoordPrecision {
			get {
				return this[Table.ColCoordPrecision];
			}
			set {
				this[Table.ColCoordPrecision] = value;
			}
		}
		public object ValAltitude {
			get {
				return this[Table.ColAltitude];
			}
			set {
				this[Table.ColAltitude] = value;
			}
		}
		public object ValItemConsNo {
			get {
				return this[Table.ColItemConsNo];
			}
			set {
				this[Table.ColItemConsNo] = value;
			}
		}
		public object ValCondition {
			get {
				return this[Table.ColCondition];
			}
			set {
				this[Table.ColCondition] = value;
			}
		}
		public object ValConditionText {
			get {
				return this[Table.ColConditionText];
			}
			set {
				this[Table.ColConditionText] = value;
			}
		}
		public object ValPropEnvironment {
			get {
				return this[Table.ColPropEnvironment];
			}
			set {
				this[Table.ColPropEnvironment] = value;
			}
		}
		public object ValPropTreatment {
			get {
				return this[Table.ColPropTreatment];
			}
			set {
				this[Table.ColPropTreatment] = value;
			}
		}
		public object ValPropMedium {
			get {
				return this[Table.ColPropMedium];
			}
			set {
				this[Table.ColPropMedium] = value;
			}
		}
		public object ValPropContainer {
			get {
				return this[Table.ColPropContainer];
			}
			set {
				this[Table.ColPropContainer] = value;
			}
		}
		public object ValPropDuration {
			get {
				return this[Table.ColPropDuration];
			}
			set {
				this[Table.ColPropDuration] = value;
			}
		}
		public object ValStatusCode {
			get {
				return this[Table.ColStatusCode];
			}
			set {
				this[Table.ColStatusCode] = value;
			}
		}
		public object ValPropMaterial {
			get {
				return this[Table.ColPropMaterial];
			}
			set {
				this[Table.ColPropMaterial] = value;
			}
		}
		/// <summary>
		/// The container ID and ValStoreContainerCode are separate columns. Changing the ID leaves
		/// the stored code as it was unless the caller also sets it.
		/// </summary>
		public object ValStoreContainerID {
			get {
				return this[Table.ColStoreContainerID];
			}
			set {
				this[Table.ColStoreContainerID] = value;
			}
		}
		public object ValStoreContainerCode {
			get {
				return this[Table.ColStoreContainerCode];
			}
			set {
				this[Table.ColStoreContainerCode] = value;
			}
		}
		public object ValStoreMediumID {
			get {
				return this[Table.ColStoreMediumID];
			}
			set {
				this[Table.ColStoreMediumID] = value;
			}
		}
		public object ValStoreMediumCode {
			get {
				return this[Table.ColStoreMediumCode];
			}
			set {
				this[Table.ColStoreMediumCode] = value;
			}
		}
		public object ValPrepQuality {
			get {
				return this[Table.ColPrepQuality];
			}
			set {
				this[Table.ColPrepQuality] = value;
			}
		}
		public object ValCreatedDate {
			get {
				return this[Table.ColCreatedDate];
			}
			set {
				this[Table.ColCreatedDate] = value;
			}
		}
		public object ValCreatedPerson {
			get {
				return this[Table.ColCreatedPerson];
			}
			set {
				this[Table.ColCreatedPerson] = value;
			}
		}
		public object ValStorageNo {
			get {
				return this[Table.ColStorageNo];
			}
			set {
				this[Table.ColStorageNo] = value;
			}
		}
		public object ValItemIDRef {
			get {
				return this[Table.ColItemIDRef];
			}
			set {
				this[Table.ColItemIDRef] = value;
			}
		}
		public object ValItemNoRef {
			get {
				return this[Table.ColItemNoRef];
			}
			set {
				this[Table.ColItemNoRef] = value;
			}
		}
		public object ValItemUuid {
			get {
				return this[Table.ColItemUuid];
			}
			set {
				this[Table.ColItemUuid] = value;
			}
		}
		public object ValPlaceSubRef {
			get {
				return this[Table.ColPlaceSubRef];
			}
			set {
				this[Table.ColPlaceSubRef] = value;
			}
		}
		public object ValPrepTreatmentID {
			get {
				return this[Table.ColPrepTreatmentID];
			}
			set {
				this[Table.ColPrepTreatmentID] = value;
			}
		}
		public object ValPrepTreatmentCode {
			get {
				return this[Table.ColPrepTreatmentCode];
			}
			set {
				this[Table.ColPrepTreatmentCode] = value;
			}
		}
		public object ValLabelStatusID {
			get {
				return this[Table.ColLabelStatusID];
			}
			set {
				this[Table.ColLabelStatusID] = value;
			}
		}
		/// <summary>
		/// The suffix 2 marks a second, independent column beside ValLabelTypeID. Reading or
		/// writing one never touches the other.
		/// </summary>
		public object ValLabelTypeID2 {
			get {
				return this[Table.ColLabelTypeID2];
			}
			set {
				this[Table.ColLabelTypeID2] = value;
			}
		}
		public object ValLabelCount2 {
			get {
				return this[Table.ColLabelCount2];
			}
			set {
				this[Table.ColLabelCount2] = value;
			}
		}
		public object ValLabelStatusID2 {
			get {
				return this[Table.ColLabelStatusID2];
			}
			set {
				this[Table.ColLabelStatusID2] = value;
			}
		}
		/// <summary>
		/// The status code and ValLabelStatusID are stored apart. The same holds for the ...2
		/// variants, so four columns must be kept in step by the caller.
		/// </summary>
		public object ValLabelStatusCode {
			get {
				return this[Table.ColLabelStatusCode];
			}
			set {
				this[Table.ColLabelStatusCode] = value;
			}
		}
		public object ValLabelStatusCode2 {
			get {
				return this[Table.ColLabelStatusCode2];
			}
			set {
				this[Table.ColLabelStatusCode2] = value;
			}
		}
		public object ValLabelTypeCode2 {
			get {
				return this[Table.ColLabelTypeCode2];
			}
			set {
				this[Table.ColLabelTypeCode2] = value;
			}
		}
		public object ValPropQuantity {
			get {
				return this[Table.ColPropQuantity];
			}
			set {
				this[Table.ColPropQuantity] = value;
			}
		}
		public object ValPropFailure {
			get {
				return this[Table.ColPropFailure];
			}
			set {
				this[Table.ColPropFailure] = value;
			}
		}
		public object ValPropComment {
			get {
				return this[Table.ColPropComment];
			}
			set {
				this[Table.ColPropComment] = value;
			}
		}
		public object ValPlaceCodeTree {
			get {
				return this[Table.ColPlaceCodeTree];
			}
			set {
				this[Table.ColPlaceCodeTree] = value;
			}
		}
		public object ValItemConsNo2 {
			get {
				return this[Table.ColItemConsNo2];
			}
			set {
				this[Table.ColItemConsNo2] = value;
			}
		}
		public object ValSexTypeID {
			get {
				return this[Table.ColSexTypeID];
			}
			set {
				this[Table.ColSexTypeID] = value;
			}
		}
		public object ValSexTypeCode {
			get {
				return this[Table.ColSexTypeCode];
			}
			set {
				this[Table.ColSexTypeCode] = value;
			}
		}
		public object ValStemDiamTypeID {
			get {
				return this[Table.ColStemDiamTypeID];
			}
			set {
				this[Table.ColStemDiamTypeID] = value;
			}
		}
		/// <summary>
		/// The height and ValStemDiamTypeID are separate from ValStemDiam itself. Setting the
		/// diameter alone leaves both of them unchanged.
		/// </summary>
		public object ValStemDiamHeight {
			get {
				return this[Table.ColStemDiamHeight];
			}
			set {
				this[Table.ColStemDiamHeight] = value;
			}
		}
		public object ValStemDiamTypeCode {
			get {
				return this[Table.ColStemDiamTypeCode];
			}
			set {
				this[Table.ColStemDiamTypeCode] = value;
			}
		}
		public object ValPlaceComment {
			get {
				return this[Table.ColPlaceComment];
			}
			set {
				this[Table.ColPlaceComment] = value;
			}
		}
		public object ValMatrilines {
			get {
				return this[Table.ColMatrilines];
			}
			set {
				this[Table.ColMatrilines] = value;
			}
		}
		public object ValDescr {
			get {
				return this[Table.ColDescr];
			}
			set {
				this[Table.ColDescr] = value;
			}
		}
		public object ValStatusComment {
			get {
				return this[Table.ColStatusComment];
			}
			set {
				this[Table.ColStatusComment] = value;
			}
		}
		public object ValPropNeedDate {
			get {
				return this[Table.ColPropNeedDate];
			}
			set {
				this[Table.ColPropNeedDate] = value;
			}
		}
		public object ValPropGermCount {
			get {
				return this[Table.ColPropGermCount];
			}
			set {
				this[Table.ColPropGermCount] = value;
			}
		}
		/// <summary>
		/// This property and ValPropGermCount are independent columns. The row computes neither one
		/// from the other, so any relation between them is up to the caller.
		/// </summary>
		public object ValPropGermRate {
			get {
				return this[Table.ColPropGermRate];
			}
			set {
				this[Table.ColPropGermRate] = value;
			}
		}
	}
}
