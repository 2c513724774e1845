/*
 * Holds a typed DataSet built around one CollInsp01View table, with a private field that caches
 * that table so the CollInsp01View property can return it without a name lookup. The public
 * constructor and InitializeDerivedDataSet both run InitClass, which sets the dataset-wide
 * settings, adds the table and then binds the field. The serialization constructor, Clone,
 * ReadXmlSerializable and the SchemaChanged handler each call InitVars again after the table set
 * may have changed. Schema output goes through GetSchemaSerializable, which GetTypedDataSetSchema
 * also uses to publish the schema to XML serializers.
 */
namespace Pellavo.Data.Common {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("InspectionSeekDataSet")]
    public class InspectionSeekDataSet : global::System.Data.DataSet {
        /// <summary>
        /// Kept equal to the DataSetName that InitClass assigns.
        /// </summary>
        [global::System.NonSerialized()]
        public const string BaseDataSetName = "InspectionSeekDataSet";
        
        /// <summary>
        /// Not serialized, so every path that rebuilds or swaps the tables must call InitVars to
        /// look the table up again by name; it is null whenever no table of that name is present.
        /// </summary>
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private CollInsp01View _collInsp01View;
        
        /// <summary>
        /// The SchemaChanged handler is attached only after InitClass has added the table, so the
        /// field it maintains is already bound before removals start being tracked.
        /// </summary>
        public InspectionSeekDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Passing false to the base constructor leaves building the schema to this constructor. A
        /// binary payload arrives with its tables already restored, so only the field and the
        /// handlers need setting up; otherwise the schema is read from the "XmlSchema" entry before
        /// any rows are loaded.
        /// </summary>
        protected InspectionSeekDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars();
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema the incoming schema goes into a plain DataSet first, so the typed
            // table from InitTables is in place before the incoming schema is merged on top;
            // MissingSchemaAction.Add adds any tables or columns the typed schema lacks instead of
            // dropping them.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // Clearing XmlResolver stops references inside the schema text from being fetched
                // from outside resources.
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)) { XmlResolver = null });
                this.InitTables();
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Rebinds only after Merge, when the final set of tables is known.
                this.InitVars();
            }
            else {
                // ExcludeSchema: the schema is read straight into this instance instead of going
                // through a temporary DataSet.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)) { XmlResolver = null });
            }
            // Rows are loaded only after the schema exists, because they need matching tables and
            // columns to go into.
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Adds a new, empty CollInsp01View; InitVars must follow to refresh the cached field.
        /// </summary>
        private void InitTables() {
            this.Tables.Add(new CollInsp01View());
        }
        
        /// <summary>
        /// Finds the table by name, so renaming it breaks the binding; a missing table leaves the
        /// field null, and a table of that name with another type makes the cast throw.
        /// </summary>
        internal void InitVars() {
            this._collInsp01View = ((CollInsp01View)(this.Tables["CollInsp01View"]));
        }
        
        /// <summary>
        /// InitTables has to run before InitVars, which finds the table by name. Locale copies the
        /// current thread's culture by name at construction, so instances built on threads with
        /// different cultures can compare and sort text differently. EnforceConstraints is false,
        /// so constraints are not checked while it stays so.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "InspectionSeekDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/InspectionSeekDataSet.xsd";
            this.Locale = new global::System.Globalization.CultureInfo(global::System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.CaseSensitive = false;
            this.EnforceConstraints = false;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.InitTables();
            this.InitVars();
        }
        
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.DataSet Clone() {
            // The base makes the copy; InitVars then binds the clone's field to the clone's own
            // table, and the serialization mode is copied across explicitly.
            InspectionSeekDataSet cln = ((InspectionSeekDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Runs the same setup as the public constructor but attaches no SchemaChanged handler.
        /// </summary>
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        ///Gets a value indicating whether any data has been written to the DataSet.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public bool HasData {
            // Stops at the first table that has a row: with tables holding 0, 0 and 3 rows it
            // returns true on the third check, while a dataset with no tables, or only empty ones,
            // gives false.
            get {
                    int i = 0;
                    while (true) {
                        if ((i < this.Tables.Count))
                        {
                            if ((((global::System.Data.DataTable)(this.Tables[i])).Rows.Count > 0))
{
                                return true;
                            }
                            else {
                                i = (i + 1);
                            }
                        }
                        else {
                            return false;
                        }
                    }
                }
        }

        /// <summary>
        /// The schema is written to memory and read back; the stream has to be rewound to 0 first,
        /// or the reader would start at the end and find nothing.
        /// </summary>
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        /// <summary>
        /// Reset drops the current tables and relations before reading; that removal fires
        /// SchemaChanged, and the InitVars at the end binds the field to the table created here.
        /// </summary>
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                this.InitTables();
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // ExcludeSchema: data is read into the existing schema, then the field is rebound.
                this.ReadXml(reader);
                this.InitVars();
            }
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
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Returning false keeps Tables and Relations out of the designer's code output.
        /// </summary>
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CollInsp01View CollInsp01View {
            get {
                return this._collInsp01View;
            }
        }
        /// <summary>
        /// Matched by name to the CollInsp01View property by designer serialization; false keeps
        /// that property out of designer output.
        /// </summary>
        private bool ShouldSerializeCollInsp01View() {
            return false;
        }

        /// <summary>
        /// Only removals trigger a rebind: the field is refreshed and becomes null if the
        /// CollInsp01View table itself was removed, while additions leave it unchanged.
        /// </summary>
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Reached through the XmlSchemaProvider attribute. It builds a throwaway instance, adds
        /// that instance's full schema to xs and returns a complex type whose content is a single
        /// xs:any limited to the dataset's namespace, so the actual element shapes come from the
        /// added schema.
        /// </summary>
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            InspectionSeekDataSet ds = new InspectionSeekDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
            any1.Namespace = ds.Namespace;
            sequence.Items.Add(any1);
            type.Particle = sequence;
            return type;
        }
    }
}
