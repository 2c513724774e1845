/*
 * Wraps one row of TaxonParentage01View with one object-typed property per column, each reading or
 * writing the cell through the column cached on Table; empty cells read back as DBNull.Value.
 */
namespace Pellavo.Data.Common {
    using System.Data;

    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>

    public class TaxonParentage01ViewRow : DataRow {
        
        internal TaxonParentage01ViewRow(DataRowBuilder rb) : 
                base(rb) {
        }

        /// <summary>
        /// The cast holds because only TaxonParentage01View builds these rows, through
        /// NewRowFromBuilder.
        /// </summary>
        public new TaxonParentage01View Table {
            get {
                return ((TaxonParentage01View)(base.Table));
            }
        }

        /// <summary>
        /// ValTaxonIDParent and ValTaxonIDChild form the key together, so changing either one so
        /// that the pair matches another row throws a ConstraintException.
        /// </summary>
        public object ValTaxonIDParent {
            get {
                return this[this.Table.ColTaxonIDParent];
            }
            set {
                this[this.Table.ColTaxonIDParent] = value;
            }
        }
        
        public object ValTaxonID1 {
            get {
                return this[this.Table.ColTaxonID1];
            }
            set {
                this[this.Table.ColTaxonID1] = value;
            }
        }
        
        public object ValTaxonID2 {
            get {
                return this[this.Table.ColTaxonID2];
            }
            set {
                this[this.Table.ColTaxonID2] = value;
            }
        }
        
        public object ValTaxonIDChild {
            get {
                return this[this.Table.ColTaxonIDChild];
            }
            set {
                this[this.Table.ColTaxonIDChild] = value;
            }
        }

        /// <summary>
        /// Assigning a string longer than 255 characters to any of the three name properties is
        /// rejected.
        /// </summary>
        public object ValTaxonName1 {
            get {
                return this[this.Table.ColTaxonName1];
            }
            set {
                this[this.Table.ColTaxonName1] = value;
            }
        }
        
        public object ValTaxonName2 {
            get {
                return this[this.Table.ColTaxonName2];
            }
            set {
                this[this.Table.ColTaxonName2] = value;
            }
        }
        
        public object ValTaxonNameChild {
            get {
                return this[this.Table.ColTaxonNameChild];
            }
            set {
                this[this.Table.ColTaxonNameChild] = value;
            }
        }
    }
}
