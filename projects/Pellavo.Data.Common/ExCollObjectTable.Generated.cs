/*
 * Gives each row of an ExCollObjectTable one object-typed property per column, so callers reach
 * fields by name instead of by index or column string. Every getter and setter looks up its column
 * through the owning table's matching Col property on each call, then goes through the DataRow
 * indexer. The table's column fields must therefore be bound before any property is used. Values
 * stay boxed: reading an empty field returns DBNull.Value, and callers cast to the column's type
 * themselves. No property reads, checks or updates any column but its own.
 */
namespace Pellavo.Data.Common {
    using System.Data;
    using System.Data.SqlTypes;
    using System.Security.Permissions;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml.XPath;

    /// <summary>
    /// Rows can only be built from a DataRowBuilder, which the base DataTable passes in when it
    /// makes a new row, so code outside this assembly gets instances from the owning table and
    /// cannot construct them directly.
    /// </summary>
    public class ExCollObjectTableRow : DataRow {
        internal ExCollObjectTableRow(DataRowBuilder rb) : base(rb) {
        }

        /// <summary>
        /// The cast holds for rows made by an ExCollObjectTable, because a DataRow stays tied to
        /// the table that created it for its whole life. Every Val property depends on this cast to
        /// find its column.
        /// </summary>
        public ExCollObjectTable Table {
          get {
            return ((ExCollObjectTable)(base.Table));
          }
        }


        /// <summary>
        /// Like every Val getter, this reads the row's default version. On a row marked Deleted it
        /// throws DeletedRowInaccessibleException instead of returning the old value; read through
        /// the indexer with DataRowVersion.Original in that case.
        /// </summary>
        public object ValExItemID {
          get {
            return this[this.Table.ColExItemID];
          }
          // Outside BeginEdit/EndEdit each assignment takes effect at once, raises the table's
          // ColumnChanging and ColumnChanged events, and moves an attached Unchanged row to
          // Modified. Inside an edit the value stays proposed until EndEdit.
          set {
            this[this.Table.ColExItemID] = value;
          }
        }

        /// <summary>
        /// ValExItemID through ValExSourceRow are the same five leading properties the web-link row
        /// type has, so code that fills both row types can set them the same way. Each row type
        /// still resolves them against its own table's columns.
        /// </summary>
        public object ValJobID {
          get {
            return this[this.Table.ColJobID];
          }
          set {
            this[this.Table.ColJobID] = value;
          }
        }

        public object ValExItemStatus {
          get {
            return this[this.Table.ColExItemStatus];
          }
          set {
            this[this.Table.ColExItemStatus] = value;
          }
        }

        public object ValExUpdKind {
          get {
            return this[this.Table.ColExUpdKind];
          }
          set {
            this[this.Table.ColExUpdKind] = value;
          }
        }

        /// <summary>
        /// Like the other Val properties, this only mirrors one stored field. Nothing in the row
        /// checks the value against other rows or other columns.
        /// </summary>
        public object ValExSourceRow {
          get {
            return this[this.Table.ColExSourceRow];
          }
          set {
            this[this.Table.ColExSourceRow] = value;
          }
        }

        /// <summary>
        /// ValObjectID and ValObjectIDRef are separate columns. Writing one never changes the
        /// other, so keeping them in step is up to the caller.
        /// </summary>
        public object ValObjectID {
          get {
            return this[this.Table.ColObjectID];
          }
          set {
            this[this.Table.ColObjectID] = value;
          }
        }

        public object ValObjectIDRef {
          get {
            return this[this.Table.ColObjectIDRef];
          }
          set {
            this[this.Table.ColObjectIDRef] = value;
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

        public object ValTaxonID {
          get {
            return this[this.Table.ColTaxonID];
          }
          set {
            this[this.Table.ColTaxonID] = value;
          }
        }

        /// <summary>
        /// ValDetTypeID and ValDetTypeText are stored independently, and the row does no lookup
        /// between an ID and its text.
        /// </summary>
        public object ValDetTypeID {
          get {
            return this[this.Table.ColDetTypeID];
          }
          set {
            this[this.Table.ColDetTypeID] = value;
          }
        }

        public object ValDetTypeText {
          get {
            return this[this.Table.ColDetTypeText];
          }
          set {
            this[this.Table.ColDetTypeText] = value;
          }
        }

        public object ValAccYear {
          get {
            return this[this.Table.ColAccYear];
          }
          set {
            this[this.Table.ColAccYear] = value;
          }
        }

        public object ValAccNo {
          get {
            return this[this.Table.ColAccNo];
          }
          set {
            this[this.Table.ColAccNo] = value;
          }
        }

        /// <summary>
        /// ValAccTypeID and ValAccTypeCode, like the other ID and Code pairs below, are two
        /// separate fields. Changing only the ID, for example from 3 to 4, leaves the code that was
        /// stored beside 3 in place.
        /// </summary>
        public object ValAccTypeID {
          get {
            return this[this.Table.ColAccTypeID];
          }
          set {
            this[this.Table.ColAccTypeID] = value;
          }
        }

        /// <summary>
        /// A Code value is written as given. Nothing here derives it from, or checks it against,
        /// the matching ID.
        /// </summary>
        public object ValAccTypeCode {
          get {
            return this[this.Table.ColAccTypeCode];
          }
          set {
            this[this.Table.ColAccTypeCode] = value;
          }
        }

        public object ValPlotID {
          get {
            return this[this.Table.ColPlotID];
          }
          set {
            this[this.Table.ColPlotID] = value;
          }
        }

        public object ValLocID {
          get {
            return this[this.Table.ColLocID];
          }
          set {
            this[this.Table.ColLocID] = value;
          }
        }

        public object ValHabitat {
          get {
            return this[this.Table.ColHabitat];
          }
          set {
            this[this.Table.ColHabitat] = value;
          }
        }

        public object ValAspect {
          get {
            return this[this.Table.ColAspect];
          }
          set {
            this[this.Table.ColAspect] = value;
          }
        }

        public object ValSlope {
          get {
            return this[this.Table.ColSlope];
          }
          set {
            this[this.Table.ColSlope] = value;
          }
        }

        /// <summary>
        /// The contact pair follows the same rule: ValContactID and ValContactCode are set one at a
        /// time and are never reconciled by the row.
        /// </summary>
        public object ValContactID {
          get {
            return this[this.Table.ColContactID];
          }
          set {
            this[this.Table.ColContactID] = value;
          }
        }

        public object ValContactCode {
          get {
            return this[this.Table.ColContactCode];
          }
          set {
            this[this.Table.ColContactCode] = value;
          }
        }

        public object ValOriginName {
          get {
            return this[this.Table.ColOriginName];
          }
          set {
            this[this.Table.ColOriginName] = value;
          }
        }

        public object ValOriginRef {
          get {
            return this[this.Table.ColOriginRef];
          }
          set {
            this[this.Table.ColOriginRef] = value;
          }
        }

        public object ValProjectID {
          get {
            return this[this.Table.ColProjectID];
          }
          set {
            this[this.Table.ColProjectID] = value;
          }
        }

        public object ValProjectCode {
          get {
            return this[this.Table.ColProjectCode];
          }
          set {
            this[this.Table.ColProjectCode] = value;
          }
        }

        public object ValDonorTypeID {
          get {
            return this[this.Table.ColDonorTypeID];
          }
          set {
            this[this.Table.ColDonorTypeID] = value;
          }
        }

        public object ValDonorTypeCode {
          get {
            return this[this.Table.ColDonorTypeCode];
          }
          set {
            this[this.Table.ColDonorTypeCode] = value;
          }
        }

        public object ValProvenanceID {
          get {
            return this[this.Table.ColProvenanceID];
          }
          set {
            this[this.Table.ColProvenanceID] = value;
          }
        }

        public object ValProvenanceCode {
          get {
            return this[this.Table.ColProvenanceCode];
          }
          set {
            this[this.Table.ColProvenanceCode] = value;
          }
        }

        public object ValPropHistID {
          get {
            return this[this.Table.ColPropHistID];
          }
          set {
            this[this.Table.ColPropHistID] = value;
          }
        }

        public object ValPropHistCode {
          get {
            return this[this.Table.ColPropHistCode];
          }
          set {
            this[this.Table.ColPropHistCode] = value;
          }
        }

        public object ValPopNo {
          get {
            return this[this.Table.ColPopNo];
          }
          set {
            this[this.Table.ColPopNo] = value;
          }
        }

        public object ValPopSpecNo {
          get {
            return this[this.Table.ColPopSpecNo];
          }
          set {
            this[this.Table.ColPopSpecNo] = value;
          }
        }

        public object ValCollector {
          get {
            return this[this.Table.ColCollector];
          }
          set {
            this[this.Table.ColCollector] = value;
          }
        }

        /// <summary>
        /// ValCollDate and ValCollDateEnd are separate fields, and the row compares neither one
        /// with the other, so both are stored exactly as assigned.
        /// </summary>
        public object ValCollDate {
          get {
            return this[this.Table.ColCollDate];
          }
          set {
            this[this.Table.ColCollDate] = value;
          }
        }

        public object ValCollNo {
          get {
            return this[this.Table.ColCollNo];
          }
          set {
            this[this.Table.ColCollNo] = value;
          }
        }

        /// <summary>
        /// Because the property is typed object, conversion to the column's data type happens
        /// inside the DataRow indexer. A value that cannot be converted makes the setter throw
        /// ArgumentException, and the old value stays.
        /// </summary>
        public object ValSpecCount {
          get {
            return this[this.Table.ColSpecCount];
          }
          set {
            this[this.Table.ColSpecCount] = value;
          }
        }

        public object ValMatTypeID {
          get {
            return this[this.Table.ColMatTypeID];
          }
          set {
            this[this.Table.ColMatTypeID] = value;
          }
        }

        public object ValMatTypeCode {
          get {
            return this[this.Table.ColMatTypeCode];
          }
          set {
            this[this.Table.ColMatTypeCode] = value;
          }
        }

        public object ValLifeStageID {
          get {
            return this[this.Table.ColLifeStageID];
          }
          set {
            this[this.Table.ColLifeStageID] = value;
          }
        }

        public object ValLifeStageCode {
          get {
            return this[this.Table.ColLifeStageCode];
          }
          set {
            this[this.Table.ColLifeStageCode] = value;
          }
        }

        public object ValSexTypeID {
          get {
            return this[this.Table.ColSexTypeID];
          }
          set {
            this[this.Table.ColSexTypeID] = value;
          }
        }

        public object ValSexTypeCode {
          get {
            return this[this.Table.ColSexTypeCode];
          }
          set {
            this[this.Table.ColSexTypeCode] = value;
          }
        }

        public object ValReceivedDate {
          get {
            return this[this.Table.ColReceivedDate];
          }
          set {
            this[this.Table.ColReceivedDate] = value;
          }
        }

        public object ValReceivedRef {
          get {
            return this[this.Table.ColReceivedRef];
          }
          set {
            this[this.Table.ColReceivedRef] = value;
          }
        }

        public object ValRefPersInit {
          get {
            return this[this.Table.ColRefPersInit];
          }
          set {
            this[this.Table.ColRefPersInit] = value;
          }
        }

        public object ValIpenNumber {
          get {
            return this[this.Table.ColIpenNumber];
          }
          set {
            this[this.Table.ColIpenNumber] = value;
          }
        }

        public object ValExternalMat {
          get {
            return this[this.Table.ColExternalMat];
          }
          set {
            this[this.Table.ColExternalMat] = value;
          }
        }

        public object ValLabelText {
          get {
            return this[this.Table.ColLabelText];
          }
          set {
            this[this.Table.ColLabelText] = value;
          }
        }

        public object ValComment {
          get {
            return this[this.Table.ColComment];
          }
          set {
            this[this.Table.ColComment] = value;
          }
        }

        public object ValRegInit {
          get {
            return this[this.Table.ColRegInit];
          }
          set {
            this[this.Table.ColRegInit] = value;
          }
        }

        /// <summary>
        /// The row never stamps ValRegDate, ValRegInit, ValModDate or ValModInit when other fields
        /// change. Callers must set them explicitly.
        /// </summary>
        public object ValRegDate {
          get {
            return this[this.Table.ColRegDate];
          }
          set {
            this[this.Table.ColRegDate] = value;
          }
        }

        public object ValModInit {
          get {
            return this[this.Table.ColModInit];
          }
          set {
            this[this.Table.ColModInit] = value;
          }
        }

        public object ValModDate {
          get {
            return this[this.Table.ColModDate];
          }
          set {
            this[this.Table.ColModDate] = value;
          }
        }

        public object ValDetPerson {
          get {
            return this[this.Table.ColDetPerson];
          }
          set {
            this[this.Table.ColDetPerson] = value;
          }
        }

        public object ValDetDate {
          get {
            return this[this.Table.ColDetDate];
          }
          set {
            this[this.Table.ColDetDate] = value;
          }
        }

        public object ValDetLevelID {
          get {
            return this[this.Table.ColDetLevelID];
          }
          set {
            this[this.Table.ColDetLevelID] = value;
          }
        }

        public object ValDetLevelCode {
          get {
            return this[this.Table.ColDetLevelCode];
          }
          set {
            this[this.Table.ColDetLevelCode] = value;
          }
        }

        public object ValDetRefPubl {
          get {
            return this[this.Table.ColDetRefPubl];
          }
          set {
            this[this.Table.ColDetRefPubl] = value;
          }
        }

        public object ValDetComment {
          get {
            return this[this.Table.ColDetComment];
          }
          set {
            this[this.Table.ColDetComment] = value;
          }
        }

        public object ValDetNameID {
          get {
            return this[this.Table.ColDetNameID];
          }
          set {
            this[this.Table.ColDetNameID] = value;
          }
        }

        /// <summary>
        /// ValAccNoCons is a field of its own. Setting ValAccYear or ValAccNo does not recompute
        /// it.
        /// </summary>
        public object ValAccNoCons {
          get {
            return this[this.Table.ColAccNoCons];
          }
          set {
            this[this.Table.ColAccNoCons] = value;
          }
        }

        public object ValCollDescr {
          get {
            return this[this.Table.ColCollDescr];
          }
          set {
            this[this.Table.ColCollDescr] = value;
          }
        }

        public object ValPurpose {
          get {
            return this[this.Table.ColPurpose];
          }
          set {
            this[this.Table.ColPurpose] = value;
          }
        }

        public object ValIndividualId {
          get {
            return this[this.Table.ColIndividualId];
          }
          set {
            this[this.Table.ColIndividualId] = value;
          }
        }

        public object ValRestrictID {
          get {
            return this[this.Table.ColRestrictID];
          }
          set {
            this[this.Table.ColRestrictID] = value;
          }
        }

        public object ValRestrictCode {
          get {
            return this[this.Table.ColRestrictCode];
          }
          set {
            this[this.Table.ColRestrictCode] = value;
          }
        }

        /// <summary>
        /// The value comes back boxed exactly as the column stores it. A field never set reads as
        /// DBNull.Value, not null, so test with Convert.IsDBNull or "is DBNull" before casting.
        /// </summary>
        public object ValAccUuid {
          get {
            return this[this.Table.ColAccUuid];
          }
          set {
            this[this.Table.ColAccUuid] = value;
          }
        }

        public object ValAgeID {
          get {
            return this[this.Table.ColAgeID];
          }
          set {
            this[this.Table.ColAgeID] = value;
          }
        }

        public object ValAgeCode {
          get {
            return this[this.Table.ColAgeCode];
          }
          set {
            this[this.Table.ColAgeCode] = value;
          }
        }

        public object ValCollMethodID {
          get {
            return this[this.Table.ColCollMethodID];
          }
          set {
            this[this.Table.ColCollMethodID] = value;
          }
        }

        public object ValCollMethodCode {
          get {
            return this[this.Table.ColCollMethodCode];
          }
          set {
            this[this.Table.ColCollMethodCode] = value;
          }
        }

        public object ValCollDateEnd {
          get {
            return this[this.Table.ColCollDateEnd];
          }
          set {
            this[this.Table.ColCollDateEnd] = value;
          }
        }

        public object ValIncomingNo {
          get {
            return this[this.Table.ColIncomingNo];
          }
          set {
            this[this.Table.ColIncomingNo] = value;
          }
        }

        public object ValDetReceivedAs {
          get {
            return this[this.Table.ColDetReceivedAs];
          }
          set {
            this[this.Table.ColDetReceivedAs] = value;
          }
        }

        /// <summary>
        /// ValCollTeamID and ValCollTeamAbbrev, like the determination team pair that follows, are
        /// independent fields with no lookup between ID and abbreviation.
        /// </summary>
        public object ValCollTeamID {
          get {
            return this[this.Table.ColCollTeamID];
          }
          set {
            this[this.Table.ColCollTeamID] = value;
          }
        }

        public object ValCollTeamAbbrev {
          get {
            return this[this.Table.ColCollTeamAbbrev];
          }
          set {
            this[this.Table.ColCollTeamAbbrev] = value;
          }
        }

        public object ValDetTeamID {
          get {
            return this[this.Table.ColDetTeamID];
          }
          set {
            this[this.Table.ColDetTeamID] = value;
          }
        }

        public object ValDetTeamAbbrev {
          get {
            return this[this.Table.ColDetTeamAbbrev];
          }
          set {
            this[this.Table.ColDetTeamAbbrev] = value;
          }
        }

        public object ValCollComment {
          get {
            return this[this.Table.ColCollComment];
          }
          set {
            this[this.Table.ColCollComment] = value;
          }
        }

        /// <summary>
        /// As the last property, this closes the row's column set. A column added to the table
        /// needs its own property here, because rows expose no other named access.
        /// </summary>
        public object ValLocalityVerbatim {
          get {
            return this[this.Table.ColLocalityVerbatim];
          }
          set {
            this[this.Table.ColLocalityVerbatim] = value;
          }
        }
    }
}
