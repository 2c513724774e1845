/*
 * Gives typed, per-column access to a single row of the TaxonExplView table. Each Val property
 * reads or writes one field by indexing the row with the matching Col member of the owning table.
 * It reaches that member through Table, which casts the row's table back to TaxonExplView on every
 * access. Values travel as object in both directions: reads return the boxed field or
 * DBNull.Value, and DataRow checks and converts writes against that column's settings. The row
 * holds no state of its own beyond what DataRow already keeps.
 */
namespace Pellavo.Data.Common {
    using System.Data;
    
    
    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class TaxonExplViewRow : DataRow {
        /// <summary>
        /// Internal, so code outside this assembly cannot construct rows directly. The framework
        /// supplies the DataRowBuilder when a DataTable creates a row, for example through NewRow,
        /// and that is how each instance is bound to its table and its column storage.
        /// </summary>
        internal TaxonExplViewRow(DataRowBuilder rb) : 
                base(rb) {

        }
        /// <summary>
        /// The table is cast again on each call rather than cached. DataRow sets base.Table when
        /// the row is created and keeps it while the row is detached, so this works before the row
        /// is added. It throws InvalidCastException if the creating table is some other DataTable
        /// type.
        /// </summary>
        public TaxonExplView Table {
            get {
                return ((TaxonExplView)(base.Table));
            }
        }

        /// <summary>
        /// The SuppressMessage attributes on these properties only silence a code-analysis rule;
        /// they change nothing at run time.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValNameID {
            // Every Val getter goes from Table to the column member to the DataRow indexer, so
            // each read repeats the cast. In a loop over many rows, fetching the column once from
            // the table and indexing with it avoids that repeated work.
            get {
                // Reads the Default version: the Proposed value while BeginEdit is open on the
                // row, otherwise the Current one. On a row in the Deleted state the read throws
                // DeletedRowInaccessibleException, because no Current version exists.
                return this[this.Table.ColNameID];
            }
            set {
                // For a row already in the table, a write outside BeginEdit is committed at once,
                // raises the table's RowChanging and RowChanged events and checks its constraints.
                // Inside an edit the write goes to the Proposed version until EndEdit, and
                // CancelEdit discards it.
                this[this.Table.ColNameID] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValTaxonID {
            get {
                // A missing database value reads back as DBNull.Value, never as a null reference,
                // so test with Convert.IsDBNull or "is DBNull" before unboxing. For example, a
                // direct (int) cast of a DBNull field throws InvalidCastException.
                return this[this.Table.ColTaxonID];
            }
            set {
                // The property is typed object, so the compiler accepts any value. DataRow
                // converts it to the column's DataType at run time and throws ArgumentException
                // when it cannot, for example when a non-numeric string is written to a numeric
                // column.
                this[this.Table.ColTaxonID] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValTaxonName {
            get {
                // A read such as row.ValTaxonName as string yields null for a DBNull field, while
                // a (string) cast of the same field throws InvalidCastException.
                return this[this.Table.ColTaxonName];
            }
            set {
                // Writing DBNull.Value clears the field. If the table's column disallows nulls,
                // this throws NoNullAllowedException, and a write to a read-only or expression
                // column is rejected as well.
                this[this.Table.ColTaxonName] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValTaxonNameFull {
            get {
                // If the table gives this column a MaxLength, DataRow refuses a longer string with
                // ArgumentException rather than cutting it: 60 characters against a limit of 50
                // fails outright.
                return this[this.Table.ColTaxonNameFull];
            }
            set {
                this[this.Table.ColTaxonNameFull] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValCommonName {
            get {
                // Nothing is copied or cached here; each read goes straight to the row's storage.
                // Two reads can therefore differ if other code writes the same field between them.
                return this[this.Table.ColCommonName];
            }
            set {
                this[this.Table.ColCommonName] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValCommonNameLang {
            get {
                return this[this.Table.ColCommonNameLang];
            }
            set {
                // RejectChanges on the row restores the value this field had at the last
                // AcceptChanges. That undoes writes made through this setter and through every
                // other Val setter of the row.
                this[this.Table.ColCommonNameLang] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValCommonNameSearch {
            get {
                return this[this.Table.ColCommonNameSearch];
            }
            set {
                this[this.Table.ColCommonNameSearch] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupID {
            get {
                // The same column member keys both the getter and the setter, so replacing or
                // renaming the column on TaxonExplView changes both sides together.
                return this[this.Table.ColGroupID];
            }
            set {
                this[this.Table.ColGroupID] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupTree {
            get {
                return this[this.Table.ColGroupTree];
            }
            set {
                this[this.Table.ColGroupTree] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupName {
            get {
                return this[this.Table.ColGroupName];
            }
            set {
                this[this.Table.ColGroupName] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValCommonNameGroup {
            get {
                return this[this.Table.ColCommonNameGroup];
            }
            set {
                this[this.Table.ColCommonNameGroup] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValAltCommonNameGroup {
            get {
                return this[this.Table.ColAltCommonNameGroup];
            }
            set {
                this[this.Table.ColAltCommonNameGroup] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupIDParent {
            get {
                return this[this.Table.ColGroupIDParent];
            }
            set {
                // Each setter touches only its own field. Writing an ID-like property leaves the
                // related name or text properties unchanged, so the caller has to keep such values
                // consistent.
                this[this.Table.ColGroupIDParent] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupNameParent {
            get {
                return this[this.Table.ColGroupNameParent];
            }
            set {
                this[this.Table.ColGroupNameParent] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValCommonNameParent {
            get {
                return this[this.Table.ColCommonNameParent];
            }
            set {
                this[this.Table.ColCommonNameParent] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValAltCommonNameParent {
            get {
                return this[this.Table.ColAltCommonNameParent];
            }
            set {
                this[this.Table.ColAltCommonNameParent] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupIDOrder {
            get {
                return this[this.Table.ColGroupIDOrder];
            }
            set {
                this[this.Table.ColGroupIDOrder] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValGroupNameOrder {
            get {
                return this[this.Table.ColGroupNameOrder];
            }
            set {
                this[this.Table.ColGroupNameOrder] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValSpecies {
            get {
                // Values come back boxed as object, so comparing two rows' fields with == compares
                // references and is false for equal numbers in separate boxes. Use Equals or
                // object.Equals instead.
                return this[this.Table.ColSpecies];
            }
            set {
                this[this.Table.ColSpecies] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValSpeciesAuthor {
            get {
                // These properties only ever expose the Default version. Reading the Original
                // value of a modified row needs the DataRow indexer overload that takes a
                // DataRowVersion.
                return this[this.Table.ColSpeciesAuthor];
            }
            set {
                this[this.Table.ColSpeciesAuthor] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValInfraType1 {
            get {
                return this[this.Table.ColInfraType1];
            }
            set {
                this[this.Table.ColInfraType1] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValInfraName1 {
            get {
                return this[this.Table.ColInfraName1];
            }
            set {
                this[this.Table.ColInfraName1] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValInfraAuthor1 {
            get {
                return this[this.Table.ColInfraAuthor1];
            }
            set {
                this[this.Table.ColInfraAuthor1] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValInfraType2 {
            get {
                return this[this.Table.ColInfraType2];
            }
            set {
                this[this.Table.ColInfraType2] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValInfraName2 {
            get {
                return this[this.Table.ColInfraName2];
            }
            set {
                this[this.Table.ColInfraName2] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValInfraAuthor2 {
            get {
                return this[this.Table.ColInfraAuthor2];
            }
            set {
                this[this.Table.ColInfraAuthor2] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValNameStatus {
            get {
                // Writing the same field twice inside one BeginEdit keeps only the second value in
                // the Proposed version; the first never reaches Current.
                return this[this.Table.ColNameStatus];
            }
            set {
                this[this.Table.ColNameStatus] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValDistribution {
            get {
                return this[this.Table.ColDistribution];
            }
            set {
                this[this.Table.ColDistribution] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValHabitat {
            get {
                return this[this.Table.ColHabitat];
            }
            set {
                this[this.Table.ColHabitat] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValLifeFormID {
            get {
                return this[this.Table.ColLifeFormID];
            }
            set {
                this[this.Table.ColLifeFormID] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValLifeFormName {
            get {
                return this[this.Table.ColLifeFormName];
            }
            set {
                this[this.Table.ColLifeFormName] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValHardinessID {
            get {
                return this[this.Table.ColHardinessID];
            }
            set {
                this[this.Table.ColHardinessID] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValHardinessName {
            get {
                return this[this.Table.ColHardinessName];
            }
            set {
                this[this.Table.ColHardinessName] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValRedListGlobID {
            get {
                return this[this.Table.ColRedListGlobID];
            }
            set {
                this[this.Table.ColRedListGlobID] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValRedListGlobText {
            get {
                return this[this.Table.ColRedListGlobText];
            }
            set {
                this[this.Table.ColRedListGlobText] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValRedListRegID {
            get {
                return this[this.Table.ColRedListRegID];
            }
            set {
                this[this.Table.ColRedListRegID] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValRedListRegText {
            get {
                return this[this.Table.ColRedListRegText];
            }
            set {
                this[this.Table.ColRedListRegText] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValRedListNatID {
            get {
                return this[this.Table.ColRedListNatID];
            }
            set {
                this[this.Table.ColRedListNatID] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValRedListNatText {
            get {
                return this[this.Table.ColRedListNatText];
            }
            set {
                this[this.Table.ColRedListNatText] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValCitesCatID {
            get {
                return this[this.Table.ColCitesCatID];
            }
            set {
                this[this.Table.ColCitesCatID] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValCitesCatText {
            get {
                return this[this.Table.ColCitesCatText];
            }
            set {
                this[this.Table.ColCitesCatText] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValBlackListRegID {
            get {
                return this[this.Table.ColBlackListRegID];
            }
            set {
                this[this.Table.ColBlackListRegID] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValBlackListRegText {
            get {
                return this[this.Table.ColBlackListRegText];
            }
            set {
                this[this.Table.ColBlackListRegText] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValUsageType {
            get {
                return this[this.Table.ColUsageType];
            }
            set {
                this[this.Table.ColUsageType] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValThemeTypes {
            get {
                return this[this.Table.ColThemeTypes];
            }
            set {
                this[this.Table.ColThemeTypes] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValLabelText {
            get {
                return this[this.Table.ColLabelText];
            }
            set {
                this[this.Table.ColLabelText] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValDescr {
            get {
                return this[this.Table.ColDescr];
            }
            set {
                this[this.Table.ColDescr] = value;
            }
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        public object ValWebLink {
            get {
                // The field is returned exactly as stored; no check or parsing of its content
                // happens in this accessor.
                return this[this.Table.ColWebLink];
            }
            set {
                this[this.Table.ColWebLink] = value;
            }
        }
    }
}
