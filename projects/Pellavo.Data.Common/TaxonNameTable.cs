/*
 * Defines a typed DataTable named "TaxonName" with 39 columns. Each column is built once in
 * InitClass and cached in a private DataColumn field, so TaxonNameTableRow can read and write
 * cells by column object instead of by name. The parameterless constructor sets the table name and
 * runs InitClass between BeginInit and EndInit. The serialization constructor lets the base
 * rebuild the columns, then calls InitVars to point the fields at them again by name. Rows come
 * from NewRow, which reaches NewRowFromBuilder and so yields TaxonNameTableRow objects; they are
 * added, removed, indexed and enumerated through thin wrappers over Rows, keyed on ValNameID.
 */
namespace Pellavo.Data.Common {
    using System.Collections;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Runtime.Serialization;
    

    /// <summary>
    ///Represents a strongly typed data table.
    ///</summary>

    [Serializable()]
    [DesignTimeVisible(true)]
    public class TaxonNameTable : System.Data.DataTable, IEnumerable {
        
        /// <summary>
        ///Represents the name of the DataTable.
        ///</summary>

        [NonSerialized()]
        public const string BaseTableName = "TaxonName";

        /// <summary>
        /// Every column field is [NonSerialized], so after deserialization each one is null until
        /// InitVars looks it up again by column name; the row accessors depend on these fields
        /// being set.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colNameID;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colNameIDRef;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonID;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonName;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTaxonNameFull;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colNameStatus;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colGroupID;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colInfraGroupID;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colSpecies;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colSpeciesAuthor;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colInfraType1;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colInfraName1;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colInfraAuthor1;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colInfraType2;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colInfraName2;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colInfraAuthor2;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colCultivar;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colCultivarGroup;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colBreed;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colAuthorValid;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colHybrid;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colNomStatus;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colPublRef;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colNameLink;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colComment;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colRegInit;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colRegDate;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colModInit;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colModDate;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colOrgDescr;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colOrgDistr;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colTradeName;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colInfraType3;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colInfraName3;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colInfraAuthor3;

        /// <summary>
        /// The field order here does not set column order; ordinals follow the Columns.Add calls in
        /// InitClass, where ValNameID2 is added before ValNameID1.
        /// </summary>
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colNameID2;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colNameID1;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colNameSource;

        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colUseTradeName;
        
        /// <summary>
        /// TableName is set before InitClass because the primary-key constraint name is built from
        /// it, giving "TaxonName_PK".
        /// </summary>
        public TaxonNameTable() {
            this.TableName = "TaxonName";
            // BeginInit and EndInit bracket the column and constraint setup so the table treats it
            // as one initialization.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        ///Initializes a new instance of TaxonNameTable class from the specified table.
        ///</summary>

        public TaxonNameTable(System.Data.DataTable table) {
            // Copies only table-level settings from table; no columns are added and InitClass does
            // not run, so the column fields stay null here. Each comparison reads table.DataSet,
            // so a table that belongs to no DataSet throws a NullReferenceException at the first
            // check.
            this.TableName = table.TableName;
            // CaseSensitive, Locale and Namespace are copied only when the source table's value
            // differs from its DataSet's value; otherwise this table's own value is left as it is.
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // Locales are compared by culture name, so a table set to "fi-FI" inside a DataSet set
            // to "en-US" passes its Locale on, while two equal names copy nothing.
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        ///Initializes a new instance of TaxonNameTable class with protected properties for Serialization.
        ///</summary>

        protected TaxonNameTable(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            // The base constructor restores columns and rows from info, but the [NonSerialized]
            // column fields come back null, so InitVars must run before any Col property or row
            // accessor is used.
            this.InitVars();
        }

        private void InitClass() {
            // The culture is taken from the constructing thread at that moment, so string
            // comparison and sorting in this table follow that culture and not later changes to
            // the thread.
            this.Locale = new System.Globalization.CultureInfo(
                    System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // Every column is mapped as an XML element and defaults to DBNull, so a fresh row
            // starts with all cells empty.
            this.colNameID = new DataColumn("ValNameID", typeof(int), null,
                    System.Data.MappingType.Element);
            // Seven columns refuse DBNull: ValNameID, ValTaxonID, ValGroupID, ValRegInit,
            // ValRegDate, ValModInit and ValModDate. Because their default is DBNull, a new row
            // must have all seven filled before Rows.Add accepts it.
            this.colNameID.AllowDBNull = false;
            this.colNameID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colNameID);
            this.colNameIDRef = new DataColumn("ValNameIDRef", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colNameIDRef.AllowDBNull = true;
            this.colNameIDRef.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colNameIDRef);
            this.colTaxonID = new DataColumn("ValTaxonID", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colTaxonID.AllowDBNull = false;
            this.colTaxonID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colTaxonID);
            this.colTaxonName = new DataColumn("ValTaxonName", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colTaxonName.AllowDBNull = true;
            // MaxLength is checked when a value is assigned: a 150-character name is stored, but a
            // 151-character one is rejected with an ArgumentException.
            this.colTaxonName.MaxLength = 150;
            this.colTaxonName.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colTaxonName);
            this.colTaxonNameFull = new DataColumn("ValTaxonNameFull", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colTaxonNameFull.AllowDBNull = true;
            this.colTaxonNameFull.MaxLength = 150;
            this.colTaxonNameFull.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colTaxonNameFull);
            this.colNameStatus = new DataColumn("ValNameStatus", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colNameStatus.AllowDBNull = true;
            this.colNameStatus.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colNameStatus);
            this.colGroupID = new DataColumn("ValGroupID", typeof(string), null,
                    System.Data.MappingType.Element);
            // ValGroupID is both required and short, so a row needs a group value of at most 10
            // characters before it can be added.
            this.colGroupID.AllowDBNull = false;
            this.colGroupID.MaxLength = 10;
            this.colGroupID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colGroupID);
            this.colInfraGroupID = new DataColumn("ValInfraGroupID", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colInfraGroupID.AllowDBNull = true;
            this.colInfraGroupID.MaxLength = 10;
            this.colInfraGroupID.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colInfraGroupID);
            this.colSpecies = new DataColumn("ValSpecies", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colSpecies.AllowDBNull = true;
            // Name parts are capped at 32 characters and author parts at 150; the three
            // InfraType/InfraName/InfraAuthor sets below repeat the 10/32/150 limits.
            this.colSpecies.MaxLength = 32;
            this.colSpecies.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colSpecies);
            this.colSpeciesAuthor = new DataColumn("ValSpeciesAuthor", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colSpeciesAuthor.AllowDBNull = true;
            this.colSpeciesAuthor.MaxLength = 150;
            this.colSpeciesAuthor.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colSpeciesAuthor);
            this.colInfraType1 = new DataColumn("ValInfraType1", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colInfraType1.AllowDBNull = true;
            this.colInfraType1.MaxLength = 10;
            this.colInfraType1.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colInfraType1);
            this.colInfraName1 = new DataColumn("ValInfraName1", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colInfraName1.AllowDBNull = true;
            this.colInfraName1.MaxLength = 32;
            this.colInfraName1.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colInfraName1);
            this.colInfraAuthor1 = new DataColumn("ValInfraAuthor1", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colInfraAuthor1.AllowDBNull = true;
            this.colInfraAuthor1.MaxLength = 150;
            this.colInfraAuthor1.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colInfraAuthor1);
            this.colInfraType2 = new DataColumn("ValInfraType2", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colInfraType2.AllowDBNull = true;
            this.colInfraType2.MaxLength = 10;
            this.colInfraType2.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colInfraType2);
            this.colInfraName2 = new DataColumn("ValInfraName2", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colInfraName2.AllowDBNull = true;
            this.colInfraName2.MaxLength = 32;
            this.colInfraName2.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colInfraName2);
            this.colInfraAuthor2 = new DataColumn("ValInfraAuthor2", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colInfraAuthor2.AllowDBNull = true;
            this.colInfraAuthor2.MaxLength = 150;
            this.colInfraAuthor2.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colInfraAuthor2);
            this.colCultivar = new DataColumn("ValCultivar", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colCultivar.AllowDBNull = true;
            this.colCultivar.MaxLength = 64;
            this.colCultivar.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colCultivar);
            this.colCultivarGroup = new DataColumn("ValCultivarGroup", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colCultivarGroup.AllowDBNull = true;
            this.colCultivarGroup.MaxLength = 32;
            this.colCultivarGroup.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colCultivarGroup);
            this.colBreed = new DataColumn("ValBreed", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colBreed.AllowDBNull = true;
            this.colBreed.MaxLength = 8;
            this.colBreed.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colBreed);
            // The bool columns (ValAuthorValid, ValHybrid, ValUseTradeName) are nullable, so each
            // holds true, false or DBNull.
            this.colAuthorValid = new DataColumn("ValAuthorValid", typeof(bool), null,
                    System.Data.MappingType.Element);
            this.colAuthorValid.AllowDBNull = true;
            this.colAuthorValid.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colAuthorValid);
            this.colHybrid = new DataColumn("ValHybrid", typeof(bool), null,
                    System.Data.MappingType.Element);
            this.colHybrid.AllowDBNull = true;
            this.colHybrid.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colHybrid);
            this.colNomStatus = new DataColumn("ValNomStatus", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colNomStatus.AllowDBNull = true;
            this.colNomStatus.MaxLength = 8;
            this.colNomStatus.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colNomStatus);
            this.colPublRef = new DataColumn("ValPublRef", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colPublRef.AllowDBNull = true;
            // The four text columns ValPublRef, ValNameLink, ValComment, ValOrgDescr and
            // ValOrgDistr each allow up to 512 characters.
            this.colPublRef.MaxLength = 512;
            this.colPublRef.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colPublRef);
            this.colNameLink = new DataColumn("ValNameLink", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colNameLink.AllowDBNull = true;
            this.colNameLink.MaxLength = 512;
            this.colNameLink.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colNameLink);
            this.colComment = new DataColumn("ValComment", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colComment.AllowDBNull = true;
            this.colComment.MaxLength = 512;
            this.colComment.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colComment);
            this.colRegInit = new DataColumn("ValRegInit", typeof(string), null,
                    System.Data.MappingType.Element);
            // The registration and modification initials and dates are all required, so inserting
            // a row means supplying both a creation pair and a modification pair even for a
            // brand-new record.
            this.colRegInit.AllowDBNull = false;
            this.colRegInit.MaxLength = 10;
            this.colRegInit.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colRegInit);
            this.colRegDate = new DataColumn("ValRegDate", typeof(System.DateTime), null,
                    System.Data.MappingType.Element);
            this.colRegDate.AllowDBNull = false;
            this.colRegDate.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colRegDate);
            this.colModInit = new DataColumn("ValModInit", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colModInit.AllowDBNull = false;
            this.colModInit.MaxLength = 10;
            this.colModInit.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colModInit);
            this.colModDate = new DataColumn("ValModDate", typeof(System.DateTime), null,
                    System.Data.MappingType.Element);
            this.colModDate.AllowDBNull = false;
            this.colModDate.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colModDate);
            this.colOrgDescr = new DataColumn("ValOrgDescr", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colOrgDescr.AllowDBNull = true;
            this.colOrgDescr.MaxLength = 512;
            this.colOrgDescr.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colOrgDescr);
            this.colOrgDistr = new DataColumn("ValOrgDistr", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colOrgDistr.AllowDBNull = true;
            this.colOrgDistr.MaxLength = 512;
            this.colOrgDistr.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colOrgDistr);
            this.colTradeName = new DataColumn("ValTradeName", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colTradeName.AllowDBNull = true;
            this.colTradeName.MaxLength = 150;
            this.colTradeName.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colTradeName);
            this.colInfraType3 = new DataColumn("ValInfraType3", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colInfraType3.AllowDBNull = true;
            this.colInfraType3.MaxLength = 10;
            this.colInfraType3.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colInfraType3);
            this.colInfraName3 = new DataColumn("ValInfraName3", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colInfraName3.AllowDBNull = true;
            this.colInfraName3.MaxLength = 32;
            this.colInfraName3.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colInfraName3);
            this.colInfraAuthor3 = new DataColumn("ValInfraAuthor3", typeof(string), null,
                    System.Data.MappingType.Element);
            this.colInfraAuthor3.AllowDBNull = true;
            this.colInfraAuthor3.MaxLength = 150;
            this.colInfraAuthor3.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colInfraAuthor3);
            // ValNameID2 and ValNameID1 are plain nullable ints; no constraint or relation here
            // ties them to ValNameID.
            this.colNameID2 = new DataColumn("ValNameID2", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colNameID2.AllowDBNull = true;
            this.colNameID2.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colNameID2);
            this.colNameID1 = new DataColumn("ValNameID1", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colNameID1.AllowDBNull = true;
            this.colNameID1.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colNameID1);
            this.colNameSource = new DataColumn("ValNameSource", typeof(int), null,
                    System.Data.MappingType.Element);
            this.colNameSource.AllowDBNull = true;
            this.colNameSource.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colNameSource);
            this.colUseTradeName = new DataColumn("ValUseTradeName", typeof(bool), null,
                    System.Data.MappingType.Element);
            this.colUseTradeName.AllowDBNull = true;
            this.colUseTradeName.DefaultValue = Convert.DBNull;
            base.Columns.Add(this.colUseTradeName);
            // Adding the constraint with true makes ValNameID the primary key. Rows.Find then
            // searches on it, and a second row with an existing ValNameID, say two rows with 42,
            // makes Rows.Add throw a ConstraintException.
            this.Constraints.Add(TableName + "_PK", new DataColumn[] {
                            this.colNameID}, true);
            this.ExtendedProperties.Add("TableGenerator", "TYPED_DATASET");
        }

        /// <summary>
        /// Rebinds every cached field by looking its name up in Columns. A name that is not present
        /// yields null for that field, and any Col property or row accessor using it then fails. It
        /// is internal so that code which rebuilds the schema elsewhere in the assembly can call
        /// it.
        /// </summary>
        internal void InitVars() {
            this.colNameID = base.Columns["ValNameID"];
            this.colNameIDRef = base.Columns["ValNameIDRef"];
            this.colTaxonID = base.Columns["ValTaxonID"];
            this.colTaxonName = base.Columns["ValTaxonName"];
            this.colTaxonNameFull = base.Columns["ValTaxonNameFull"];
            this.colNameStatus = base.Columns["ValNameStatus"];
            this.colGroupID = base.Columns["ValGroupID"];
            this.colInfraGroupID = base.Columns["ValInfraGroupID"];
            this.colSpecies = base.Columns["ValSpecies"];
            this.colSpeciesAuthor = base.Columns["ValSpeciesAuthor"];
            this.colInfraType1 = base.Columns["ValInfraType1"];
            this.colInfraName1 = base.Columns["ValInfraName1"];
            this.colInfraAuthor1 = base.Columns["ValInfraAuthor1"];
            this.colInfraType2 = base.Columns["ValInfraType2"];
            this.colInfraName2 = base.Columns["ValInfraName2"];
            this.colInfraAuthor2 = base.Columns["ValInfraAuthor2"];
            this.colCultivar = base.Columns["ValCultivar"];
            this.colCultivarGroup = base.Columns["ValCultivarGroup"];
            this.colBreed = base.Columns["ValBreed"];
            this.colAuthorValid = base.Columns["ValAuthorValid"];
            this.colHybrid = base.Columns["ValHybrid"];
            this.colNomStatus = base.Columns["ValNomStatus"];
            this.colPublRef = base.Columns["ValPublRef"];
            this.colNameLink = base.Columns["ValNameLink"];
            this.colComment = base.Columns["ValComment"];
            this.colRegInit = base.Columns["ValRegInit"];
            this.colRegDate = base.Columns["ValRegDate"];
            this.colModInit = base.Columns["ValModInit"];
            this.colModDate = base.Columns["ValModDate"];
            this.colOrgDescr = base.Columns["ValOrgDescr"];
            this.colOrgDistr = base.Columns["ValOrgDistr"];
            this.colTradeName = base.Columns["ValTradeName"];
            this.colInfraType3 = base.Columns["ValInfraType3"];
            this.colInfraName3 = base.Columns["ValInfraName3"];
            this.colInfraAuthor3 = base.Columns["ValInfraAuthor3"];
            this.colNameID2 = base.Columns["ValNameID2"];
            this.colNameID1 = base.Columns["ValNameID1"];
            this.colNameSource = base.Columns["ValNameSource"];
            this.colUseTradeName = base.Columns["ValUseTradeName"];
        }
        
        /// <summary>
        /// Counts every entry in Rows, which includes rows marked Deleted until AcceptChanges
        /// removes them.
        /// </summary>
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        /// <summary>
        /// The Col properties return the cached fields that TaxonNameTableRow passes to the DataRow
        /// indexer; before InitClass or InitVars has run they return null.
        /// </summary>
        public DataColumn ColNameID {
            get {
                return this.colNameID;
            }
        }
        
        public DataColumn ColNameIDRef {
            get {
                return this.colNameIDRef;
            }
        }
        
        public DataColumn ColTaxonID {
            get {
                return this.colTaxonID;
            }
        }
        
        public DataColumn ColTaxonName {
            get {
                return this.colTaxonName;
            }
        }
        
        public DataColumn ColTaxonNameFull {
            get {
                return this.colTaxonNameFull;
            }
        }
        
        public DataColumn ColNameStatus {
            get {
                return this.colNameStatus;
            }
        }
        
        public DataColumn ColGroupID {
            get {
                return this.colGroupID;
            }
        }
        
        public DataColumn ColInfraGroupID {
            get {
                return this.colInfraGroupID;
            }
        }
        
        public DataColumn ColSpecies {
            get {
                return this.colSpecies;
            }
        }
        
        public DataColumn ColSpeciesAuthor {
            get {
                return this.colSpeciesAuthor;
            }
        }
        
        public DataColumn ColInfraType1 {
            get {
                return this.colInfraType1;
            }
        }
        
        public DataColumn ColInfraName1 {
            get {
                return this.colInfraName1;
            }
        }
        
        public DataColumn ColInfraAuthor1 {
            get {
                return this.colInfraAuthor1;
            }
        }
        
        public DataColumn ColInfraType2 {
            get {
                return this.colInfraType2;
            }
        }
        
        public DataColumn ColInfraName2 {
            get {
                return this.colInfraName2;
            }
        }
        
        public DataColumn ColInfraAuthor2 {
            get {
                return this.colInfraAuthor2;
            }
        }
        
        /// <summary>
        /// ColCultivar and ColCultivarGroup are separate columns with limits of 64 and 32
        /// characters.
        /// </summary>
        public DataColumn ColCultivar {
            get {
                return this.colCultivar;
            }
        }

        public DataColumn ColCultivarGroup {
            get {
                return this.colCultivarGroup;
            }
        }
        
        public DataColumn ColBreed {
            get {
                return this.colBreed;
            }
        }
        
        public DataColumn ColAuthorValid {
            get {
                return this.colAuthorValid;
            }
        }
        
        public DataColumn ColHybrid {
            get {
                return this.colHybrid;
            }
        }
        
        public DataColumn ColNomStatus {
            get {
                return this.colNomStatus;
            }
        }
        
        public DataColumn ColPublRef {
            get {
                return this.colPublRef;
            }
        }
        
        public DataColumn ColNameLink {
            get {
                return this.colNameLink;
            }
        }
        
        public DataColumn ColComment {
            get {
                return this.colComment;
            }
        }
        
        public DataColumn ColRegInit {
            get {
                return this.colRegInit;
            }
        }
        
        public DataColumn ColRegDate {
            get {
                return this.colRegDate;
            }
        }
        
        public DataColumn ColModInit {
            get {
                return this.colModInit;
            }
        }
        
        public DataColumn ColModDate {
            get {
                return this.colModDate;
            }
        }
        
        public DataColumn ColOrgDescr {
            get {
                return this.colOrgDescr;
            }
        }
        
        public DataColumn ColOrgDistr {
            get {
                return this.colOrgDistr;
            }
        }
        
        public DataColumn ColTradeName {
            get {
                return this.colTradeName;
            }
        }
        
        public DataColumn ColInfraType3 {
            get {
                return this.colInfraType3;
            }
        }
        
        public DataColumn ColInfraName3 {
            get {
                return this.colInfraName3;
            }
        }
        
        public DataColumn ColInfraAuthor3 {
            get {
                return this.colInfraAuthor3;
            }
        }
        
        public DataColumn ColNameID2 {
            get {
                return this.colNameID2;
            }
        }
        
        public DataColumn ColNameID1 {
            get {
                return this.colNameID1;
            }
        }
        
        public DataColumn ColNameSource {
            get {
                return this.colNameSource;
            }
        }
        
        public DataColumn ColUseTradeName {
            get {
                return this.colUseTradeName;
            }
        }
        
        /// <summary>
        /// This forwards to the base key, which InitClass sets to ValNameID alone; assigning a
        /// different array changes what Rows.Find matches and which values must be unique.
        /// </summary>
        [Browsable(false)]
        public DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }

        /// <summary>
        /// Constraints and Columns hide the base members and only forward to them; the attributes
        /// keep them out of the property grid and out of designer-generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }

        /// <summary>
        /// Items come out typed as object but are TaxonNameTableRow at runtime; changing Rows
        /// during the loop makes the enumerator throw.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        /// <summary>
        /// An index at or past Count returns null instead of throwing. With Count 3, index 2 gives
        /// the last row and index 3 gives null. A negative index is passed on to Rows and fails
        /// there.
        /// </summary>
        public TaxonNameTableRow this[int index] {
            get {
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                return ((TaxonNameTableRow)(this.Rows[index]));
            }
        }

        /// <summary>
        /// The row must come from this table's NewRow and must not already be attached. Its seven
        /// required columns must be set, and its ValNameID must not match a row already present, or
        /// Rows.Add throws.
        /// </summary>
        public void AddRow(TaxonNameTableRow row) {
            this.Rows.Add(row);
        }

        /// <summary>
        /// Returns a detached row with every cell DBNull; it is not part of Rows until AddRow is
        /// called.
        /// </summary>
        public TaxonNameTableRow NewRow() {
            return ((TaxonNameTableRow)(base.NewRow()));
        }

        /// <summary>
        /// The base NewRow calls this, so every row the table creates is a TaxonNameTableRow, which
        /// is why the casts in NewRow and the indexer succeed.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
            return new TaxonNameTableRow(builder);
        }

        /// <summary>
        /// Rows.Remove takes the row out at once rather than leaving it marked Deleted, so no
        /// pending deletion remains for a later update.
        /// </summary>
        public void RemoveRow(TaxonNameTableRow row) {
            this.Rows.Remove(row);
        }

        /// <summary>
        /// DataTable uses this type when it builds row arrays, such as the result of Select.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(TaxonNameTableRow);
        }
    }
}
