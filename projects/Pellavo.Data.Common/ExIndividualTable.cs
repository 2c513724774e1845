/*
 * Defines a typed DataTable of individual records keyed on an integer ExItemID. The parameterless
 * constructor builds the schema once, inside BeginInit/EndInit, via InitClass. InitClass creates
 * each column, caches it in a private field and adds a primary-key constraint on ExItemID. The
 * serialization constructor and Clone let the base class rebuild the columns, then call InitVars
 * to re-read those fields by column name. The Col properties hand the cached columns to
 * ExIndividualTableRow, whose Val properties use them as indexer keys. Rows are made by NewRow
 * through NewRowFromBuilder, stored with AddRow, and found by position or by FindByExItemID.
 */
namespace Pellavo.Data.Common {
    using System.Diagnostics;
    
    
    /// <summary>
    /// Serializable so the table can pass through binary serialization. The column fields below are
    /// NonSerialized, which is why the serialization constructor has to rebind them with InitVars.
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignTimeVisible(true)]
    public class ExIndividualTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
        
        /// <summary>
        /// Holds the same text the parameterless constructor assigns as TableName. That constructor
        /// uses its own literal, so changing only this constant does not rename the table.
        /// </summary>
        [global::System.NonSerialized()]
        public const string BaseTableName = "ExIndividual";
        
        /// <summary>
        /// Each column field caches the DataColumn that InitClass creates or that InitVars finds by
        /// name. The fields are hidden from the debugger and are not serialized. After
        /// deserialization or cloning they refer to this instance's columns only once InitVars has
        /// run.
        /// </summary>
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnExItemID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnJobID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnExItemStatus;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnExUpdKind;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnExSourceRow;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnIndID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnLastName;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnFirstName;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAbbrevName;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnTitle;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnBirthPlace;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnBirthDate;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnDeathDate;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAddress;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnPostOffice;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCountryCode;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnEMail;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnInstitution;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnSpeciality;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAuthorName;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnPersInit;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnComment;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnIndividualLinks;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnIndividualSyn;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnRegInit;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnRegDate;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModInit;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModDate;
        
        /// <summary>
        /// TableName is set before InitClass because InitClass builds the primary-key constraint
        /// name from it. BeginInit and EndInit bracket the whole schema setup as one
        /// ISupportInitialize initialization.
        /// </summary>
        public ExIndividualTable() {
            this.TableName = "ExIndividual";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies table-level settings from an existing table but no columns, rows or constraints.
        /// InitClass is not called, so the column fields stay null and every Col property returns
        /// null until columns with the expected names exist and InitVars has run. The table passed
        /// in must belong to a DataSet, because its DataSet's settings are read without a null
        /// check.
        /// </summary>
        public ExIndividualTable(global::System.Data.DataTable table) {
            this.TableName = table.TableName;
            // CaseSensitive, Locale and Namespace are copied only where the source table differs
            // from its DataSet. Where they match, they stay unset here, so this table follows the
            // DataSet it later joins.
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // Cultures are compared by their names. For example, a source table with fi-FI in a
            // DataSet with en-US differs, so fi-FI is copied, while two en-US cultures skip the
            // assignment.
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            // Prefix, MinimumCapacity and DisplayExpression are copied whatever the DataSet holds.
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }
        
        /// <summary>
        /// The base constructor restores schema and data from the serialization info. The
        /// NonSerialized column fields come back null, so InitVars re-reads them by name. A column
        /// missing from the stream leaves its field null.
        /// </summary>
        protected ExIndividualTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        private void InitClass() {
            // The Locale comes from the culture of the thread that runs the constructor. Two
            // instances built on threads with different cultures can therefore compare, sort and
            // filter strings differently.
            this.Locale = new global::System.Globalization.CultureInfo(global::System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // The order of the Columns.Add calls fixes each column's ordinal, which is the order
            // of ItemArray and of positional access; ExItemID is ordinal 0. Every integer column,
            // from ExItemID through IndID, is required.
            this.columnExItemID = new global::System.Data.DataColumn("ExItemID", typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnExItemID.AllowDBNull = false;
            // DefaultValue is DBNull in every column, so a row fresh from NewRow holds DBNull even
            // where AllowDBNull is false. Those columns must be assigned before AddRow, or
            // Rows.Add throws NoNullAllowedException.
            this.columnExItemID.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnExItemID);
            this.columnJobID = new global::System.Data.DataColumn("JobID", typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnJobID.AllowDBNull = false;
            this.columnJobID.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnJobID);
            this.columnExItemStatus = new global::System.Data.DataColumn("ExItemStatus", typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnExItemStatus.AllowDBNull = false;
            this.columnExItemStatus.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnExItemStatus);
            this.columnExUpdKind = new global::System.Data.DataColumn("ExUpdKind", typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnExUpdKind.AllowDBNull = false;
            this.columnExUpdKind.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnExUpdKind);
            this.columnExSourceRow = new global::System.Data.DataColumn("ExSourceRow", typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnExSourceRow.AllowDBNull = false;
            this.columnExSourceRow.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnExSourceRow);
            this.columnIndID = new global::System.Data.DataColumn("IndID", typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnIndID.AllowDBNull = false;
            this.columnIndID.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnIndID);
            // MaxLength makes the row reject a string longer than 50 characters when it is
            // assigned, so overlong input has to be shortened before it reaches the row.
            this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnLastName.AllowDBNull = false;
            this.columnLastName.MaxLength = 50;
            this.columnLastName.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnLastName);
            // FirstName leaves AllowDBNull at its default of true. Of all the text columns, only
            // LastName, AbbrevName, RegInit and ModInit are required.
            this.columnFirstName = new global::System.Data.DataColumn("FirstName", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnFirstName.MaxLength = 50;
            this.columnFirstName.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnFirstName);
            this.columnAbbrevName = new global::System.Data.DataColumn("AbbrevName", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnAbbrevName.AllowDBNull = false;
            this.columnAbbrevName.MaxLength = 100;
            this.columnAbbrevName.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnAbbrevName);
            this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnTitle.MaxLength = 50;
            this.columnTitle.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnTitle);
            this.columnBirthPlace = new global::System.Data.DataColumn("BirthPlace", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnBirthPlace.MaxLength = 50;
            this.columnBirthPlace.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnBirthPlace);
            // BirthDate and DeathDate are string columns of at most 10 characters, so no date
            // parsing or range check happens for them. Only RegDate and ModDate are typed
            // DateTime.
            this.columnBirthDate = new global::System.Data.DataColumn("BirthDate", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnBirthDate.MaxLength = 10;
            this.columnBirthDate.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnBirthDate);
            this.columnDeathDate = new global::System.Data.DataColumn("DeathDate", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnDeathDate.MaxLength = 10;
            this.columnDeathDate.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnDeathDate);
            this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnAddress.MaxLength = 100;
            this.columnAddress.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnAddress);
            this.columnPostOffice = new global::System.Data.DataColumn("PostOffice", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnPostOffice.MaxLength = 50;
            this.columnPostOffice.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnPostOffice);
            // CountryCode accepts at most 3 characters, the tightest text limit in the table.
            this.columnCountryCode = new global::System.Data.DataColumn("CountryCode", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnCountryCode.MaxLength = 3;
            this.columnCountryCode.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnCountryCode);
            this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnEMail.MaxLength = 50;
            this.columnEMail.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnEMail);
            this.columnInstitution = new global::System.Data.DataColumn("Institution", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnInstitution.MaxLength = 100;
            this.columnInstitution.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnInstitution);
            this.columnSpeciality = new global::System.Data.DataColumn("Speciality", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnSpeciality.MaxLength = 100;
            this.columnSpeciality.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnSpeciality);
            this.columnAuthorName = new global::System.Data.DataColumn("AuthorName", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnAuthorName.MaxLength = 50;
            this.columnAuthorName.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnAuthorName);
            this.columnPersInit = new global::System.Data.DataColumn("PersInit", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnPersInit.MaxLength = 10;
            this.columnPersInit.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnPersInit);
            // Comment allows 512 characters. The two longest text columns, IndividualLinks and
            // IndividualSyn, follow with limits of 2048 and 1024.
            this.columnComment = new global::System.Data.DataColumn("Comment", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnComment.MaxLength = 512;
            this.columnComment.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnComment);
            this.columnIndividualLinks = new global::System.Data.DataColumn("IndividualLinks", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnIndividualLinks.MaxLength = 2048;
            this.columnIndividualLinks.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnIndividualLinks);
            this.columnIndividualSyn = new global::System.Data.DataColumn("IndividualSyn", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnIndividualSyn.MaxLength = 1024;
            this.columnIndividualSyn.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnIndividualSyn);
            this.columnRegInit = new global::System.Data.DataColumn("RegInit", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnRegInit.AllowDBNull = false;
            this.columnRegInit.MaxLength = 10;
            this.columnRegInit.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnRegInit);
            // RegDate and ModDate, like RegInit and ModInit, are required. A value assigned to
            // these DateTime columns is converted by the column, and a value that cannot be
            // converted to a DateTime throws.
            this.columnRegDate = new global::System.Data.DataColumn("RegDate", typeof(global::System.DateTime), string.Empty, global::System.Data.MappingType.Element);
            this.columnRegDate.AllowDBNull = false;
            this.columnRegDate.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnRegDate);
            this.columnModInit = new global::System.Data.DataColumn("ModInit", typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.MaxLength = 10;
            this.columnModInit.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnModInit);
            this.columnModDate = new global::System.Data.DataColumn("ModDate", typeof(global::System.DateTime), string.Empty, global::System.Data.MappingType.Element);
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = global::System.DBNull.Value;
            base.Columns.Add(this.columnModDate);
            // Marking the unique constraint as the primary key sets PrimaryKey to ExItemID, which
            // is the key Rows.Find searches in FindByExItemID. It also makes Rows.Add throw
            // ConstraintException for a duplicate ExItemID. The constraint name follows TableName,
            // so the default table gets ExIndividual_PK.
            this.Constraints.Add(new global::System.Data.UniqueConstraint(this.TableName + "_PK", new global::System.Data.DataColumn[] {
                            this.columnExItemID}, true));
            // ExtendedProperties is a Hashtable-based collection whose Add throws on an existing
            // key, so InitClass must run only once per instance.
            this.ExtendedProperties.Add("TypedTableId", string.Empty);
        }
        
        /// <summary>
        /// Rebinds every column field by name after the base class has built the columns itself, as
        /// in deserialization and Clone, so the Col properties return this instance's own columns.
        /// A name that is not found yields null, because the string indexer of DataColumnCollection
        /// returns null rather than throwing. Call it again after columns are added or replaced
        /// through Columns.
        /// </summary>
        internal void InitVars() {
            this.columnExItemID = base.Columns["ExItemID"];
            this.columnJobID = base.Columns["JobID"];
            this.columnExItemStatus = base.Columns["ExItemStatus"];
            this.columnExUpdKind = base.Columns["ExUpdKind"];
            this.columnExSourceRow = base.Columns["ExSourceRow"];
            this.columnIndID = base.Columns["IndID"];
            this.columnLastName = base.Columns["LastName"];
            this.columnFirstName = base.Columns["FirstName"];
            this.columnAbbrevName = base.Columns["AbbrevName"];
            this.columnTitle = base.Columns["Title"];
            this.columnBirthPlace = base.Columns["BirthPlace"];
            this.columnBirthDate = base.Columns["BirthDate"];
            this.columnDeathDate = base.Columns["DeathDate"];
            this.columnAddress = base.Columns["Address"];
            this.columnPostOffice = base.Columns["PostOffice"];
            this.columnCountryCode = base.Columns["CountryCode"];
            this.columnEMail = base.Columns["EMail"];
            this.columnInstitution = base.Columns["Institution"];
            this.columnSpeciality = base.Columns["Speciality"];
            this.columnAuthorName = base.Columns["AuthorName"];
            this.columnPersInit = base.Columns["PersInit"];
            this.columnComment = base.Columns["Comment"];
            this.columnIndividualLinks = base.Columns["IndividualLinks"];
            this.columnIndividualSyn = base.Columns["IndividualSyn"];
            this.columnRegInit = base.Columns["RegInit"];
            this.columnRegDate = base.Columns["RegDate"];
            this.columnModInit = base.Columns["ModInit"];
            this.columnModDate = base.Columns["ModDate"];
        }
        
        /// <summary>
        /// The base DataTable calls this when it needs an empty table of the same type, as Clone
        /// does, so copies are ExIndividualTable instances. The new instance runs the full
        /// parameterless constructor, including InitClass.
        /// </summary>
        protected override global::System.Data.DataTable CreateInstance() {
            return new ExIndividualTable();
        }
        
        /// <summary>
        /// The cast holds because base.Clone starts from CreateInstance. InitVars then re-reads the
        /// copy's column fields from its own Columns collection, so the clone's Col properties
        /// refer to the clone's schema and not the original's.
        /// </summary>
        public override global::System.Data.DataTable Clone() {
            ExIndividualTable cln = ((ExIndividualTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Equals Rows.Count, which includes rows still present in the Deleted state until changes
        /// are accepted.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        /// <summary>
        /// Each Col property returns its cached field without a name lookup, so it is null whenever
        /// that field was never bound, for example after the copy constructor.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColExItemID {
            get {
                return this.columnExItemID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColJobID {
            get {
                return this.columnJobID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColExItemStatus {
            get {
                return this.columnExItemStatus;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColExUpdKind {
            get {
                return this.columnExUpdKind;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColExSourceRow {
            get {
                return this.columnExSourceRow;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColIndID {
            get {
                return this.columnIndID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColLastName {
            get {
                return this.columnLastName;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColFirstName {
            get {
                return this.columnFirstName;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAbbrevName {
            get {
                return this.columnAbbrevName;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColTitle {
            get {
                return this.columnTitle;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColBirthPlace {
            get {
                return this.columnBirthPlace;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColBirthDate {
            get {
                return this.columnBirthDate;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDeathDate {
            get {
                return this.columnDeathDate;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAddress {
            get {
                return this.columnAddress;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColPostOffice {
            get {
                return this.columnPostOffice;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCountryCode {
            get {
                return this.columnCountryCode;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColEMail {
            get {
                return this.columnEMail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColInstitution {
            get {
                return this.columnInstitution;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColSpeciality {
            get {
                return this.columnSpeciality;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAuthorName {
            get {
                return this.columnAuthorName;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColPersInit {
            get {
                return this.columnPersInit;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColComment {
            get {
                return this.columnComment;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColIndividualLinks {
            get {
                return this.columnIndividualLinks;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColIndividualSyn {
            get {
                return this.columnIndividualSyn;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColRegInit {
            get {
                return this.columnRegInit;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColRegDate {
            get {
                return this.columnRegDate;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColModInit {
            get {
                return this.columnModInit;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColModDate {
            get {
                return this.columnModDate;
            }
        }
        
        /// <summary>
        /// After InitClass this holds ExItemID alone. Assigning a different key array changes what
        /// FindByExItemID searches, and assigning null or an empty array removes the key, after
        /// which Find throws MissingPrimaryKeyException.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }
        
        /// <summary>
        /// Forwards to the base collection, which after InitClass contains the primary-key
        /// constraint on ExItemID. Removing that constraint also removes the primary key that
        /// FindByExItemID depends on.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        /// <summary>
        /// Forwards to the base collection. Adding, removing or replacing columns here does not
        /// update the cached fields, so InitVars must run before the Col and Val properties are
        /// used again.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }
        
        /// <summary>
        /// Enumerates the Rows collection, whose items are ExIndividualTableRow objects made by
        /// NewRowFromBuilder, including rows in the Deleted state. Adding or removing rows during
        /// enumeration makes the enumerator throw InvalidOperationException.
        /// </summary>
        public global::System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        public ExIndividualTableRow this[int index] {
            get {
                // Only the upper bound is checked. With 3 rows, this[3] returns null and this[2]
                // returns the last row, while a negative index is passed on to Rows and throws
                // there.
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                return ((ExIndividualTableRow)(this.Rows[index]));
            }
        }
        
        /// <summary>
        /// The row must come from this table's NewRow and must not already be in the table.
        /// Rows.Add then checks required columns, string lengths and ExItemID uniqueness, throwing
        /// without adding the row if any check fails.
        /// </summary>
        public void AddRow(ExIndividualTableRow row) {
            this.Rows.Add(row);
        }
        
        /// <summary>
        /// Returns a detached row with DBNull in every column. It does not appear in Count, the
        /// indexer or FindByExItemID until it is passed to AddRow.
        /// </summary>
        public ExIndividualTableRow NewRow() {
            return ((ExIndividualTableRow)(base.NewRow()));
        }
        
        /// <summary>
        /// The base DataTable calls this for every row the table creates, whether through NewRow or
        /// inside its own methods. Every row of this table is therefore an ExIndividualTableRow,
        /// which is what makes the casts in the indexer, NewRow and FindByExItemID valid.
        /// </summary>
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new ExIndividualTableRow(builder);
        }
        
        /// <summary>
        /// Rows.Remove takes the row out of the collection entirely instead of marking it Deleted,
        /// so no Deleted row remains to record the removal in the table's changes.
        /// </summary>
        public void RemoveRow(ExIndividualTableRow row) {
            this.Rows.Remove(row);
        }
        
        /// <summary>
        /// Reports ExIndividualTableRow to the base DataTable as the row type, matching what
        /// NewRowFromBuilder creates.
        /// </summary>
        protected override global::System.Type GetRowType() {
            return typeof(ExIndividualTableRow);
        }
        
        /// <summary>
        /// Searches the primary-key index with the given value and returns null when no row
        /// matches. For example, FindByExItemID(42) returns the row whose ExItemID is 42. If the
        /// primary key has been removed, Find throws MissingPrimaryKeyException instead.
        /// </summary>
        public ExIndividualTableRow FindByExItemID(int exItemID) {
            return ((ExIndividualTableRow)(this.Rows.Find(new object[] {
                        exItemID})));
        }
    }
}
