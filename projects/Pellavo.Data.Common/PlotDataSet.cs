/*
 * A typed ADO.NET DataSet, PlotDataSet, holds three typed tables: PlotTable, LocalityTable and
 * Plot01View. Plot01View is defined in full here, along with Plot01ViewRow, its row type. Every
 * construction path ends by creating the typed tables and calling InitVars, which refreshes the
 * cached table references that the public properties return. A fresh instance goes through
 * InitClass, which runs AddTables, then InitVars, then InitRelations. The deserialization and
 * XML-reading paths rebuild the typed tables and then merge schema and data into them.
 * SchemaChanged calls InitVars again whenever a table or relation is removed, so the cached
 * references never point at tables that have left the set.
 */
namespace Pellavo.Data.Common {
    using System.Data;


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("PlotDataSet")]
    public class PlotDataSet : DataSet {

        [global::System.NonSerialized()]
        public const string BaseDataSetName = "PlotDataSet";

        /// <summary>
        /// Cached references to the typed tables. The Tables collection is the real owner, and
        /// InitVars re-reads these fields from it by name. The fields are NonSerialized, so after
        /// binary deserialization or cloning they are null until InitVars runs.
        /// </summary>
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private LocalityTable tableLocalityTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private PlotTable tablePlotTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Plot01View tablePlot01View;

        /// <summary>
        /// BeginInit and EndInit bracket the schema setup. The schema-change handler is attached
        /// only after InitClass has added the tables and the relation, and it reacts only to
        /// removals.
        /// </summary>
        public PlotDataSet() {
            this.BeginInit();
            this.InitClass();
            // One handler is shared by the table and relation collections, so removing either kind
            // of object triggers a fresh InitVars.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        /// <summary>
        /// Passing false to the base constructor leaves schema construction to this method. The
        /// base then fills in tables only for binary-serialized input, which is why that branch
        /// needs nothing beyond InitVars.
        /// </summary>
        protected PlotDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // The base has already restored the tables from the binary payload. Only the
            // NonSerialized table fields must be re-pointed, and the removal handler re-attached.
            if (this.IsBinarySerialized(info, context)) {
                this.InitVars();
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The schema is stored as one XML string under the key "XmlSchema", and it is parsed
            // through an XmlTextReader over a StringReader.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            global::System.Xml.XmlTextReader schemaReader = new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema));
            // DTDs are prohibited and no resolver is set, so reading the schema does not process a
            // DTD and does not resolve external resources.
            schemaReader.DtdProcessing = global::System.Xml.DtdProcessing.Prohibit;
            schemaReader.XmlResolver = null;
            // With IncludeSchema, the incoming schema is first read into a plain DataSet. The
            // typed tables are then created, the set-level properties are copied, and the two are
            // merged. In the other mode, the schema is read straight into this instance.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(schemaReader);
                this.AddTables();
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add makes the merge add any column or table from the
                // incoming schema that the typed tables lack, instead of dropping it. The false
                // argument means no existing changes are preserved over incoming ones.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // No typed tables are added on this path, and InitVars is not called here, so the
                // typed table properties hold whatever the fields contained before.
                this.ReadXmlSchema(schemaReader);
            }
            // Row data is loaded only after the schema is in place on both paths, because the data
            // is read into the existing tables and columns.
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// The three typed tables are created empty. Their names come from each table's own
        /// constructor, and InitVars looks them up by BaseTableName or BaseViewName.
        /// </summary>
        private void AddTables() {
            this.Tables.Add(new PlotTable());
            this.Tables.Add(new LocalityTable());
            this.Tables.Add(new Plot01View());
        }

        /// <summary>
        /// Links LocalityTable.ColLocID as parent to PlotTable.ColLocID as child. The relation is
        /// named by joining the plot table name, an underscore and the locality table name. The
        /// false argument creates no constraints, so a plot row whose LocID matches no locality row
        /// is still accepted. This method reads the typed table properties, so InitVars must run
        /// before it.
        /// </summary>
        private void InitRelations() {
            this.Relations.Add(this.PlotTable.TableName + "_" + this.LocalityTable.TableName, new global::System.Data.DataColumn[] {
                            this.LocalityTable.ColLocID}, new global::System.Data.DataColumn[] {
                            this.PlotTable.ColLocID}, false);
        }

        /// <summary>
        /// Tables are looked up by name. The DataTableCollection indexer returns null for a missing
        /// name, so a removed table leaves its field null instead of keeping a stale reference.
        /// </summary>
        internal void InitVars() {
            this.tableLocalityTable = ((LocalityTable)(this.Tables[LocalityTable.BaseTableName]));
            this.tablePlotTable = ((PlotTable)(this.Tables[PlotTable.BaseTableName]));
            this.tablePlot01View = ((Plot01View)(this.Tables[Plot01View.BaseViewName]));
        }

        /// <summary>
        /// The order matters here. AddTables must create the tables before InitVars can find them,
        /// and InitRelations reads the fields that InitVars sets.
        /// </summary>
        private void InitClass() {
            this.DataSetName = BaseDataSetName;
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/PlotDataSet.xsd";
            // A new CultureInfo is built from the name of the current thread's culture, so the
            // locale depends on the thread that constructs the set.
            this.Locale = new global::System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.CaseSensitive = false;
            // With EnforceConstraints off, constraints inside this set are not checked on edits.
            // This includes the Plot01 primary key on PlotID, so duplicate PlotID rows are only
            // rejected if enforcement is later turned on.
            this.EnforceConstraints = false;
            // IncludeSchema makes serialization carry the full schema. The deserializing
            // constructor and ReadXmlSerializable then take their merge-based branches.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.AddTables();
            this.InitVars();
            this.InitRelations();
        }

        /// <summary>
        /// The base clone copies the structure but not the cached typed-table fields, so InitVars
        /// re-points them on the copy. The serialization mode is copied over explicitly.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            PlotDataSet cln = ((PlotDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        /// <summary>
        /// Called by the DataSet base class when it needs a derived instance set up. It performs
        /// the same schema build as the public constructor, but without attaching the schema-change
        /// handler.
        /// </summary>
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Checks every table in the collection, including any added after construction, and stops
        /// at the first one with at least one row. An empty set, or one with no tables, returns
        /// false.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public bool HasData {
            get {
                foreach (object table in this.Tables) {
                    if ((((global::System.Data.DataTable)(table)).Rows.Count > 0)) {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The schema is written into a memory stream and then parsed back into an XmlSchema
        /// object.
        /// </summary>
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The stream must be rewound after writing. Otherwise the reader would start at the
            // end and find no schema.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        /// <summary>
        /// Reads this set from XML. The path taken depends on whether the incoming document carries
        /// its schema inline.
        /// </summary>
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset clears the existing tables and relations first, so the typed tables added
                // below do not clash with old ones of the same names.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                this.AddTables();
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // The merge brings the XML's schema and rows into the freshly added typed tables.
                // Any missing columns or tables are added rather than discarded.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
                return;
            }
            // Without an inline schema, the XML is read into the current tables as they stand, and
            // InitVars then refreshes the cached references.
            this.ReadXml(reader);
            this.InitVars();
        }

        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return base.SchemaSerializationMode;
            }
            set {
                base.SchemaSerializationMode = value;
            }
        }

        /// <summary>
        /// Tables and Relations hide the base properties only to change how the designer treats
        /// them. Both return the base collections unchanged.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        /// <summary>
        /// Returning false keeps designers from persisting tables and relations, since InitClass
        /// rebuilds them on every construction.
        /// </summary>
        protected override bool ShouldSerializeTables() {
            return false;
        }

        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LocalityTable LocalityTable
        {
            get
            {
                return this.tableLocalityTable;
            }
        }

        /// <summary>
        /// Each typed table property is likewise excluded from designer serialization. The property
        /// only returns the cached field.
        /// </summary>
        private bool ShouldSerializeLocalityTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PlotTable PlotTable {
            get {
                return this.tablePlotTable;
            }
        }

        private bool ShouldSerializePlotTable() {
            return false;
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Plot01View Plot01View
        {
            get
            {
                return this.tablePlot01View;
            }
        }

        private bool ShouldSerializePlot01View() {
            return false;
        }

        /// <summary>
        /// Only removals matter here. Additions made through AddTables are followed by an explicit
        /// InitVars call anyway.
        /// </summary>
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        /// <summary>
        /// This is the schema provider named in the XmlSchemaProvider attribute. It builds a fresh
        /// instance, adds that instance's full schema to the given schema set, and returns a
        /// complex type describing the element.
        /// </summary>
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            PlotDataSet ds = new PlotDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            // The returned type is a sequence holding a single any element in the set's namespace.
            // Any content from that namespace therefore matches the type.
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
    }


    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    [global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [global::System.Serializable()]
    public class Plot01View : global::System.Data.DataTable, global::System.Collections.IEnumerable {

        /// <summary>
        /// The name InitVars in PlotDataSet uses to find this table in the set's Tables collection.
        /// It matches the TableName the parameterless constructor assigns.
        /// </summary>
        [global::System.NonSerialized()]
        public const string BaseViewName = "Plot01";
        
        /// <summary>
        /// Cached column references for the eight columns. InitClass creates them, and InitVars
        /// re-reads them by name after deserialization or cloning.
        /// </summary>
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnPlotID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnPlotFull;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnProjectID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnPlotNo;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnLocID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnLocalityFull;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCollector;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCollDate;
        
        /// <summary>
        /// TableName is set before InitClass because InitConstraints uses it to name the primary
        /// key constraint. Here that name is "Plot01Constraint1".
        /// </summary>
        public Plot01View() {
            this.TableName = "Plot01";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies the name, prefix, capacity and display expression from another table. Case
        /// sensitivity, locale and namespace are copied only when they differ from the source
        /// table's DataSet. The source must belong to a DataSet, because its DataSet properties are
        /// read. No columns are created here, and the column fields stay null.
        /// </summary>
        public Plot01View(global::System.Data.DataTable table) {
            this.TableName = table.TableName;
            // Properties that equal the DataSet's values are not copied, so this table keeps
            // inheriting them from whatever set it joins.
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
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
        /// The base constructor restores the columns, but the NonSerialized column fields are not
        /// restored, so InitVars re-fetches them by name.
        /// </summary>
        protected Plot01View(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }

        /// <summary>
        /// Makes PlotID the primary key through a unique constraint, so PlotID values must be
        /// distinct whenever constraints are enforced.
        /// </summary>
        private void InitConstraints() {
            this.Constraints.Add(this.TableName + "Constraint1", new global::System.Data.DataColumn[] {
                            this.ColPlotID}, true);
        }
        
        /// <summary>
        /// Creates eight columns. Every column allows DBNull and defaults to DBNull, so a new row
        /// starts with all values null. Each string column has its own MaxLength.
        /// </summary>
        private void InitClass() {
            this.Locale = new global::System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.columnPlotID = new global::System.Data.DataColumn("PlotID", typeof(int), null, global::System.Data.MappingType.Element);
            this.columnPlotID.AllowDBNull = true;
            this.columnPlotID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnPlotID);
            this.columnPlotFull = new global::System.Data.DataColumn("PlotFull", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnPlotFull.AllowDBNull = true;
            // Assigning a string longer than MaxLength throws. With a limit of 100, a
            // 101-character PlotFull value is refused.
            this.columnPlotFull.MaxLength = 100;
            this.columnPlotFull.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnPlotFull);
            this.columnProjectID = new global::System.Data.DataColumn("ProjectID", typeof(int), null, global::System.Data.MappingType.Element);
            this.columnProjectID.AllowDBNull = true;
            this.columnProjectID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnProjectID);
            this.columnPlotNo = new global::System.Data.DataColumn("PlotNo", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnPlotNo.AllowDBNull = true;
            this.columnPlotNo.MaxLength = 30;
            this.columnPlotNo.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnPlotNo);
            this.columnLocID = new global::System.Data.DataColumn("LocID", typeof(int), null, global::System.Data.MappingType.Element);
            this.columnLocID.AllowDBNull = true;
            this.columnLocID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnLocID);
            this.columnLocalityFull = new global::System.Data.DataColumn("LocalityFull", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnLocalityFull.AllowDBNull = true;
            this.columnLocalityFull.MaxLength = 1024;
            this.columnLocalityFull.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnLocalityFull);
            this.columnCollector = new global::System.Data.DataColumn("Collector", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnCollector.AllowDBNull = true;
            this.columnCollector.MaxLength = 50;
            this.columnCollector.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnCollector);
            this.columnCollDate = new global::System.Data.DataColumn("CollDate", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnCollDate.AllowDBNull = true;
            this.columnCollDate.MaxLength = 10;
            this.columnCollDate.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnCollDate);
            this.InitConstraints();
            // Stores the table name as an extended property. It travels with the table's schema
            // when that schema is written out.
            this.ExtendedProperties.Add("Generator_UserTableName", "Plot01");
        }
        
        /// <summary>
        /// Each lookup is by column name. If a column is missing, the indexer returns null and the
        /// matching Col property returns null.
        /// </summary>
        internal void InitVars() {
            this.columnPlotID = base.Columns["PlotID"];
            this.columnPlotFull = base.Columns["PlotFull"];
            this.columnProjectID = base.Columns["ProjectID"];
            this.columnPlotNo = base.Columns["PlotNo"];
            this.columnLocID = base.Columns["LocID"];
            this.columnLocalityFull = base.Columns["LocalityFull"];
            this.columnCollector = base.Columns["Collector"];
            this.columnCollDate = base.Columns["CollDate"];
        }

        /// <summary>
        /// The base class calls this when it needs a new table of the same type, so copies made by
        /// the base are Plot01View and not plain DataTable.
        /// </summary>
        protected override global::System.Data.DataTable CreateInstance() {
            return new Plot01View();
        }

        /// <summary>
        /// The base clone copies the columns, but the typed column fields on the copy are unset, so
        /// InitVars binds them.
        /// </summary>
        public override global::System.Data.DataTable Clone() {
            Plot01View cln = ((Plot01View)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Counts every row in the Rows collection, including rows marked deleted but not yet
        /// accepted.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColPlotID {
            get {
                return this.columnPlotID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColPlotFull {
            get {
                return this.columnPlotFull;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColProjectID {
            get {
                return this.columnProjectID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColPlotNo {
            get {
                return this.columnPlotNo;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColLocID {
            get {
                return this.columnLocID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColLocalityFull {
            get {
                return this.columnLocalityFull;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCollector {
            get {
                return this.columnCollector;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCollDate {
            get {
                return this.columnCollDate;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }

        /// <summary>
        /// Enumerates the DataRow objects in the Rows collection. Rows created through this table
        /// come out as Plot01ViewRow, because NewRowFromBuilder builds them.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        /// <summary>
        /// Returns null for any index at or past the row count, instead of throwing.
        /// </summary>
        public Plot01ViewRow this[int index] {
            get {
                // Example: with 3 rows, index 3 returns null, while index 2 returns the last row.
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                return ((Plot01ViewRow)(this.Rows[index]));
            }
        }
        
        /// <summary>
        /// The row must come from this table's NewRow and must not already be attached. Adding it
        /// checks MaxLength, and checks PlotID uniqueness when constraints are enforced.
        /// </summary>
        public void AddRow(Plot01ViewRow row) {
            this.Rows.Add(row);
        }

        /// <summary>
        /// The cast holds because the base builds rows through NewRowFromBuilder below. The new row
        /// stays detached until AddRow is called.
        /// </summary>
        public Plot01ViewRow NewRow() {
            return ((Plot01ViewRow)(base.NewRow()));
        }
        
        /// <summary>
        /// The base class calls this for every new row, so all rows of this table are
        /// Plot01ViewRow.
        /// </summary>
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new Plot01ViewRow(builder);
        }

        /// <summary>
        /// Rows.Remove takes the row out of the collection at once, rather than only marking it
        /// deleted.
        /// </summary>
        public void RemoveRow(Plot01ViewRow row) {
            this.Rows.Remove(row);
        }
        
        /// <summary>
        /// Tells the base class which row type this table holds.
        /// </summary>
        protected override global::System.Type GetRowType() {
            return typeof(Plot01ViewRow);
        }
    }
    


    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class Plot01ViewRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Rows are built only through a DataRowBuilder. In this file that happens in
        /// Plot01View.NewRowFromBuilder.
        /// </summary>
        internal Plot01ViewRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
        
        /// <summary>
        /// Casts the owning table back to Plot01View so the Val properties can reach its typed
        /// column fields.
        /// </summary>
        public Plot01View Table {
            get {
                return ((Plot01View)(base.Table));
            }
        }
        
        /// <summary>
        /// Each Val property reads or writes one column as object. A null value comes back as
        /// DBNull.Value, so callers should test for DBNull before casting, for example to int for
        /// PlotID.
        /// </summary>
        public object ValPlotID {
            get {
                // Indexing by the DataColumn object avoids a name lookup on each access. It
                // depends on the table's column fields having been set by InitClass or InitVars.
                return this[this.Table.ColPlotID];
            }
            set {
                this[this.Table.ColPlotID] = value;
            }
        }
        
        public object ValPlotFull {
            get {
                return this[this.Table.ColPlotFull];
            }
            set {
                this[this.Table.ColPlotFull] = value;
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
        
        public object ValPlotNo {
            get {
                return this[this.Table.ColPlotNo];
            }
            set {
                this[this.Table.ColPlotNo] = value;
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
        
        public object ValLocalityFull {
            get {
                return this[this.Table.ColLocalityFull];
            }
            set {
                this[this.Table.ColLocalityFull] = value;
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
        
        public object ValCollDate {
            get {
                return this[this.Table.ColCollDate];
            }
            set {
                this[this.Table.ColCollDate] = value;
            }
        }
    }
    
}
#pragma warning restore 1591
