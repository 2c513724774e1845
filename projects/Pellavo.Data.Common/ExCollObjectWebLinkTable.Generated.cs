/*
 * Gives each row of an ExCollObjectWebLinkTable one object-typed property per column. Each
 * property resolves its column through the table's Col property and reads or writes it through the
 * DataRow indexer. The table's column settings apply to every assignment: a value that breaks them
 * makes the setter throw.
 */
namespace Pellavo.Data.Common {
    using System.Data;
    using System.Data.SqlTypes;
    using System.Security.Permissions;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml.XPath;

    public class ExCollObjectWebLinkTableRow : DataRow {
        internal ExCollObjectWebLinkTableRow(DataRowBuilder rb) : base(rb) {
        }

        public ExCollObjectWebLinkTable Table {
          get {
            return ((ExCollObjectWebLinkTable)(base.Table));
          }
        }


        /// <summary>
        /// ExItemID is the table's primary key. Giving an attached row an ExItemID another row
        /// already has throws ConstraintException.
        /// </summary>
        public object ValExItemID {
          get {
            return this[this.Table.ColExItemID];
          }
          set {
            this[this.Table.ColExItemID] = value;
          }
        }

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

        public object ValExSourceRow {
          get {
            return this[this.Table.ColExSourceRow];
          }
          set {
            this[this.Table.ColExSourceRow] = value;
          }
        }

        public object ValCollObjectLinkID {
          get {
            return this[this.Table.ColCollObjectLinkID];
          }
          set {
            this[this.Table.ColCollObjectLinkID] = value;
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

        /// <summary>
        /// The URL column rejects DBNull.Value and strings longer than 512 characters. Either one
        /// makes this setter throw.
        /// </summary>
        public object ValUrl {
          get {
            return this[this.Table.ColUrl];
          }
          set {
            this[this.Table.ColUrl] = value;
          }
        }

        public object ValUrlDescr {
          get {
            return this[this.Table.ColUrlDescr];
          }
          set {
            this[this.Table.ColUrlDescr] = value;
          }
        }

        /// <summary>
        /// Comment is one of the three nullable columns, along with ItemID and UrlRank, so
        /// assigning DBNull.Value here is accepted.
        /// </summary>
        public object ValComment {
          get {
            return this[this.Table.ColComment];
          }
          set {
            this[this.Table.ColComment] = value;
          }
        }

        public object ValUrlRank {
          get {
            return this[this.Table.ColUrlRank];
          }
          set {
            this[this.Table.ColUrlRank] = value;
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
    }
}
