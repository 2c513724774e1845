/*
 * Gives typed read and write access to the columns of a row that belongs to an ExExtContactTable.
 * Each property looks up its DataColumn through the owning table's Col… accessors, then reads or
 * writes the value through the DataRow column indexer. Values go in and come back as object, so
 * the row's DataRow machinery does all the type checking, null handling and change tracking. The
 * row holds no state of its own beyond what DataRow keeps.
 */
using System.Data;

namespace Pellavo.Data.Common {
  public class ExExtContactTableRow : DataRow {
		/// <summary>C#-konstruktor för klassen ExExtContactTableRow. </summary>
		/// <param name="rb">rb: DataRowBuilder-objekt.</param>
		/// <returns> returnvärde: ingen returnerande parameter</returns>
		internal ExExtContactTableRow(DataRowBuilder rb) : base(rb) {}


		/// <summary>
		/// This hides DataRow.Table and casts the base value, so every property below depends on
		/// the row having been created by an ExExtContactTable; a row built for any other table
		/// type makes this cast throw InvalidCastException.
		/// </summary>
		public ExExtContactTable Table { get { return (ExExtContactTable) base.Table; } }

        /// <summary>
        /// Every Val… property follows the same pattern: the getter returns the stored value, which
        /// is DBNull.Value rather than null for an empty column, so callers must test for DBNull
        /// before casting. The setter goes through the DataRow indexer, which converts or rejects
        /// the value against the column's DataType and raises the table's column-change events. On
        /// a deleted row, both directions throw.
        /// </summary>
        public object ValExItemID
        {
            get { return this[Table.ColExItemID]; }
            set { this[Table.ColExItemID] = value; }
        }

        public object ValJobID
        {
            get { return this[Table.ColJobID]; }
            set { this[Table.ColJobID] = value; }
        }

        public object ValExItemStatus
        {
            get { return this[Table.ColExItemStatus]; }
            set { this[Table.ColExItemStatus] = value; }
        }

        public object ValExUpdKind
        {
            get { return this[Table.ColExUpdKind]; }
            set { this[Table.ColExUpdKind] = value; }
        }

        public object ValExSourceRow
        {
            get { return this[Table.ColExSourceRow]; }
            set { this[Table.ColExSourceRow] = value; }
        }

        /// <summary>
        /// The ID and the code of a contact are separate columns. Writing one never updates the
        /// other, so keeping them consistent is the caller's job.
        /// </summary>
        public object ValContactID
        {
            get { return this[Table.ColContactID]; }
            set { this[Table.ColContactID] = value; }
        }

        public object ValContactCode
        {
            get { return this[Table.ColContactCode]; }
            set { this[Table.ColContactCode] = value; }
        }

        public object ValContactName
        {
            get { return this[Table.ColContactName]; }
            set { this[Table.ColContactName] = value; }
        }

        public object ValContactName2
        {
            get { return this[Table.ColContactName2]; }
            set { this[Table.ColContactName2] = value; }
        }

        public object ValAddress
        {
            get { return this[Table.ColAddress]; }
            set { this[Table.ColAddress] = value; }
        }

        public object ValAddress2
        {
            get { return this[Table.ColAddress2]; }
            set { this[Table.ColAddress2] = value; }
        }

        public object ValPostOffice
        {
            get { return this[Table.ColPostOffice]; }
            set { this[Table.ColPostOffice] = value; }
        }

        public object ValCountryCode
        {
            get { return this[Table.ColCountryCode]; }
            set { this[Table.ColCountryCode] = value; }
        }

        public object ValRefPerson
        {
            get { return this[Table.ColRefPerson]; }
            set { this[Table.ColRefPerson] = value; }
        }

        public object ValPhone
        {
            get { return this[Table.ColPhone]; }
            set { this[Table.ColPhone] = value; }
        }

        public object ValFax
        {
            get { return this[Table.ColFax]; }
            set { this[Table.ColFax] = value; }
        }

        /// <summary>
        /// ValEMail and ValEMail2 map to distinct columns. A value written to one is not copied to
        /// the other.
        /// </summary>
        public object ValEMail
        {
            get { return this[Table.ColEMail]; }
            set { this[Table.ColEMail] = value; }
        }

        public object ValUrl
        {
            get { return this[Table.ColUrl]; }
            set { this[Table.ColUrl] = value; }
        }

        public object ValStatus
        {
            get { return this[Table.ColStatus]; }
            set { this[Table.ColStatus] = value; }
        }

        public object ValStatusText
        {
            get { return this[Table.ColStatusText]; }
            set { this[Table.ColStatusText] = value; }
        }

        public object ValComment
        {
            get { return this[Table.ColComment]; }
            set { this[Table.ColComment] = value; }
        }

        public object ValIpenMember
        {
            get { return this[Table.ColIpenMember]; }
            set { this[Table.ColIpenMember] = value; }
        }

        public object ValInstCode
        {
            get { return this[Table.ColInstCode]; }
            set { this[Table.ColInstCode] = value; }
        }

        public object ValEMail2
        {
            get { return this[Table.ColEMail2]; }
            set { this[Table.ColEMail2] = value; }
        }

        public object ValRefPerson2
        {
            get { return this[Table.ColRefPerson2]; }
            set { this[Table.ColRefPerson2] = value; }
        }

        public object ValContactNameShort {
            get { return this[Table.ColContactNameShort]; }
            set { this[Table.ColContactNameShort] = value; }
        }

        public object ValDonorTypeID {
            get { return this[Table.ColDonorTypeID]; }
            set { this[Table.ColDonorTypeID] = value; }
        }

        public object ValDonorTypeCode {
            get { return this[Table.ColDonorTypeCode]; }
            set { this[Table.ColDonorTypeCode] = value; }
        }

        /// <summary>
        /// The Delivery… properties mirror Address, Address2, Address3, PostOffice, CountryCode,
        /// EMail and Phone, but each reads its own column from Table. For example, setting
        /// ValDeliveryAddress leaves ValAddress unchanged, and nothing here falls back from one set
        /// to the other when a value is DBNull.
        /// </summary>
        public object ValDeliveryAddress {
            get { return this[Table.ColDeliveryAddress]; }
            set { this[Table.ColDeliveryAddress] = value; }
        }

        public object ValDeliveryAddress2 {
            get { return this[Table.ColDeliveryAddress2]; }
            set { this[Table.ColDeliveryAddress2] = value; }
        }

        public object ValDeliveryPostOffice {
            get { return this[Table.ColDeliveryPostOffice]; }
            set { this[Table.ColDeliveryPostOffice] = value; }
        }

        public object ValDeliveryCountryCode {
            get { return this[Table.ColDeliveryCountryCode]; }
            set { this[Table.ColDeliveryCountryCode] = value; }
        }

        public object ValAddress3 {
            get { return this[Table.ColAddress3]; }
            set { this[Table.ColAddress3] = value; }
        }

        public object ValDeliveryAddress3 {
            get { return this[Table.ColDeliveryAddress3]; }
            set { this[Table.ColDeliveryAddress3] = value; }
        }

        public object ValDeliveryEMail {
            get { return this[Table.ColDeliveryEMail]; }
            set { this[Table.ColDeliveryEMail] = value; }
        }

        public object ValDeliveryPhone {
            get { return this[Table.ColDeliveryPhone]; }
            set { this[Table.ColDeliveryPhone] = value; }
        }

        public object ValRelationTemplate
        {
            get { return this[Table.ColRelationTemplate]; }
            set { this[Table.ColRelationTemplate] = value; }
        }

        /// <summary>
        /// ValContactTypeCodes and ValContactTypeIDs are independent columns accessed as plain
        /// objects. This class does not parse or cross-check them.
        /// </summary>
        public object ValContactTypeCodes
        {
            get { return this[Table.ColContactTypeCodes]; }
            set { this[Table.ColContactTypeCodes] = value; }
        }

        public object ValContactTypeIDs
        {
            get { return this[Table.ColContactTypeIDs]; }
            set { this[Table.ColContactTypeIDs] = value; }
        }

        /// <summary>
        /// The registration and modification columns are filled only by what callers assign. This
        /// row does not stamp initials or dates on its own when other values change.
        /// </summary>
        public object ValRegInit {
            get { return this[Table.ColRegInit]; }
            set { this[Table.ColRegInit] = value; }
        }

        public object ValRegDate {
            get { return this[Table.ColRegDate]; }
            set { this[Table.ColRegDate] = value; }
        }

        public object ValModInit {
            get { return this[Table.ColModInit]; }
            set { this[Table.ColModInit] = value; }
        }

        public object ValModDate {
            get { return this[Table.ColModDate]; }
            set { this[Table.ColModDate] = value; }
        }
    }
}
