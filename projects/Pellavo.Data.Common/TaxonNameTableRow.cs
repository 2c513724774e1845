/*
 * Wraps one row of TaxonNameTable with one object-typed property per column. Each getter and
 * setter finds its DataColumn through Table and goes through the DataRow indexer, so type
 * conversion, MaxLength and null checks come from the column settings made in InitClass. An empty
 * cell reads back as DBNull.Value, not null, so callers check for it before casting to int,
 * string, bool or DateTime.
 */
namespace Pellavo.Data.Common {
    using System.Data;

    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>

    public class TaxonNameTableRow : DataRow {
        
        /// <summary>
        /// Rows are built by the table's NewRowFromBuilder, which passes the builder through; the
        /// internal constructor keeps code outside the assembly from creating one directly.
        /// </summary>
        internal TaxonNameTableRow(DataRowBuilder rb) : 
                base(rb) {
        }

        /// <summary>
        /// Hides DataRow.Table with a typed version. The cast succeeds because only TaxonNameTable
        /// builds these rows, and it runs on every property access below.
        /// </summary>
        public new TaxonNameTable Table {
            get {
                return ((TaxonNameTable)(base.Table));
            }
        }

        // NAME
        public object ValNameID {
            // ValNameID is the primary key: setting it to DBNull is refused, and on an attached
            // row, setting a value another row already holds throws a ConstraintException.
            get { return this[this.Table.ColNameID]; }
            set { this[this.Table.ColNameID] = value;}
        }
        /// <summary>
        /// Each setter converts value to the column type. A value that cannot be converted to int,
        /// such as "abc", throws an ArgumentException before anything is stored.
        /// </summary>
        public object ValNameIDRef {
            get {
                return this[this.Table.ColNameIDRef];
            }
            set {
                this[this.Table.ColNameIDRef] = value;
            }
        }
        /// <summary>
        /// ValTaxonID is required, so it must be set before the row is added to the table.
        /// </summary>
        public object ValTaxonID {
            get {
                return this[this.Table.ColTaxonID];
            }
            set {
                this[this.Table.ColTaxonID] = value;
            }
        }
        /// <summary>
        /// ValTaxonName and ValTaxonNameFull take strings of up to 150 characters; a longer string
        /// is rejected when assigned.
        /// </summary>
        public object ValTaxonName {
            get {
                return this[this.Table.ColTaxonName];
            }
            set {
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
        public object ValNameStatus {
            get {
                return this[this.Table.ColNameStatus];
            }
            set {
                this[this.Table.ColNameStatus] = value;
            }
        }
        /// <summary>
        /// ValGroupID is required and capped at 10 characters, so both DBNull and an 11-character
        /// value are refused.
        /// </summary>
        public object ValGroupID {
            get {
                return this[this.Table.ColGroupID];
            }
            set {
                this[this.Table.ColGroupID] = value;
            }
        }
        public object ValInfraGroupID {
            get {
                return this[this.Table.ColInfraGroupID];
            }
            set {
                this[this.Table.ColInfraGroupID] = value;
            }
        }
        /// <summary>
        /// ValSpecies holds at most 32 characters and ValSpeciesAuthor at most 150, matching the
        /// later infra name and author limits.
        /// </summary>
        public object ValSpecies {
            get {
                return this[this.Table.ColSpecies];
            }
            set {
                this[this.Table.ColSpecies] = value;
            }
        }
        public object ValSpeciesAuthor {
            get {
                return this[this.Table.ColSpeciesAuthor];
            }
            set {
                this[this.Table.ColSpeciesAuthor] = value;
            }
        }
        public object ValInfraType1 {
            get {
                return this[this.Table.ColInfraType1];
            }
            set {
                this[this.Table.ColInfraType1] = value;
            }
        }
        public object ValInfraName1 {
            get {
                return this[this.Table.ColInfraName1];
            }
            set {
                this[this.Table.ColInfraName1] = value;
            }
        }
        public object ValInfraAuthor1 {
            get {
                return this[this.Table.ColInfraAuthor1];
            }
            set {
                this[this.Table.ColInfraAuthor1] = value;
            }
        }
        public object ValInfraType2 {
            get {
                return this[this.Table.ColInfraType2];
            }
            set {
                this[this.Table.ColInfraType2] = value;
            }
        }
        public object ValInfraName2 {
            get {
                return this[this.Table.ColInfraName2];
            }
            set {
                this[this.Table.ColInfraName2] = value;
            }
        }
        public object ValInfraAuthor2 {
            get {
                return this[this.Table.ColInfraAuthor2];
            }
            set {
                this[this.Table.ColInfraAuthor2] = value;
            }
        }
        /// <summary>
        /// ValCultivar allows 64 characters, twice the 32 allowed for ValCultivarGroup.
        /// </summary>
        public object ValCultivar {
            get {
                return this[this.Table.ColCultivar];
            }
            set {
                this[this.Table.ColCultivar] = value;
            }
        }
        public object ValCultivarGroup {
            get {
                return this[this.Table.ColCultivarGroup];
            }
            set {
                this[this.Table.ColCultivarGroup] = value;
            }
        }
        public object ValBreed {
            get {
                return this[this.Table.ColBreed];
            }
            set {
                this[this.Table.ColBreed] = value;
            }
        }
        /// <summary>
        /// ValAuthorValid and ValHybrid read back as a boxed bool or DBNull.Value, so a direct cast
        /// to bool throws on an empty cell.
        /// </summary>
        public object ValAuthorValid {
            get {
                return this[this.Table.ColAuthorValid];
            }
            set {
                this[this.Table.ColAuthorValid] = value;
            }
        }
        public object ValHybrid {
            get {
                return this[this.Table.ColHybrid];
            }
            set {
                this[this.Table.ColHybrid] = value;
            }
        }

        // NOMENCL
        public object ValNomStatus {
            get {
                return this[this.Table.ColNomStatus];
            }
            set {
                this[this.Table.ColNomStatus] = value;
            }
        }
        /// <summary>
        /// ValPublRef, ValNameLink and ValComment each accept up to 512 characters.
        /// </summary>
        public object ValPublRef {
            get {
                return this[this.Table.ColPublRef];
            }
            set {
                this[this.Table.ColPublRef] = value;
            }
        }
        public object ValNameLink {
            get {
                return this[this.Table.ColNameLink];
            }
            set {
                this[this.Table.ColNameLink] = value;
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

        // CHANGES
        public object ValRegInit {
            // ValRegInit and ValModInit are required strings of at most 10 characters.
            get {
                return this[this.Table.ColRegInit];
            }
            set {
                this[this.Table.ColRegInit] = value;
            }
        }
        /// <summary>
        /// ValRegDate and ValModDate are required DateTime cells; both must be set before the row
        /// is added.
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

        public object ValOrgDescr {
            get {
                return this[this.Table.ColOrgDescr];
            }
            set {
                this[this.Table.ColOrgDescr] = value;
            }
        }
        public object ValOrgDistr {
            get {
                return this[this.Table.ColOrgDistr];
            }
            set {
                this[this.Table.ColOrgDistr] = value;
            }
        }
        public object ValTradeName {
            get {
                return this[this.Table.ColTradeName];
            }
            set {
                this[this.Table.ColTradeName] = value;
            }
        }

        // BEGIN INFRA
        public object ValInfraType3 {
            get {
                return this[this.Table.ColInfraType3];
            }
            set {
                this[this.Table.ColInfraType3] = value;
            }
        }
        public object ValInfraName3 {
            get {
                return this[this.Table.ColInfraName3];
            }
            set {
                this[this.Table.ColInfraName3] = value;
            }
        }
        public object ValInfraAuthor3 {
            get {
                return this[this.Table.ColInfraAuthor3];
            }
            set {
                this[this.Table.ColInfraAuthor3] = value;
            }
        }
        // END INFRA
        public object ValNameID2 {
            // ValNameID2 and ValNameID1 are nullable ints with no key or uniqueness rule, so
            // several rows may share a value.
            get {
                return this[this.Table.ColNameID2];
            }
            set {
                this[this.Table.ColNameID2] = value;
            }
        }
        public object ValNameID1 {
            get {
                return this[this.Table.ColNameID1];
            }
            set {
                this[this.Table.ColNameID1] = value;
            }
        }
        public object ValNameSource {
            get {
                return this[this.Table.ColNameSource];
            }
            set {
                this[this.Table.ColNameSource] = value;
            }
        }
        /// <summary>
        /// ValUseTradeName is a nullable bool, so an unset cell reads as DBNull.Value rather than
        /// false.
        /// </summary>
        public object ValUseTradeName
        {
            get
            {
                return this[this.Table.ColUseTradeName];
            }
            set
            {
                this[this.Table.ColUseTradeName] = value;
            }
        }
    }
}
