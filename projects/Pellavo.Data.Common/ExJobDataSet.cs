/*
 * Holds 38 typed DataTables, each reachable through a property backed by a private field. It links
 * 36 of them to the job table by job ID, and links 20 parent and child pairs by a composite of job
 * ID and a key column. A new instance builds its schema in InitClass. The serialization
 * constructor and ReadXmlSerializable instead rebuild the schema from the payload and merge it
 * into freshly added typed tables. The typed fields only cache what sits in Tables, so InitVars
 * must run again whenever Tables is rebuilt or loses a table; SchemaChanged does this on removals,
 * and Clone and the read paths call it directly. Designer and XML serialization hooks keep the
 * tables out of designer code and publish the schema through GetTypedDataSetSchema.
 */
#pragma warning disable 1591

namespace Pellavo.Data.Common {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ExJobDataSet")]
    public class ExJobDataSet : global::System.Data.DataSet {

        [global::System.NonSerialized()]
        public const string BaseDataSetName = "ExJobDataSet";

        /// <summary>
        /// Each private field caches the typed table instance of its own type that sits in Tables,
        /// and the matching public property returns it directly. AddTables assigns the fields as it
        /// creates the tables. InitVars reassigns them by looking up each table by name. After a
        /// table is removed, SchemaChanged reruns InitVars and that table's field becomes null.
        /// </summary>
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollEventTable exCollEventTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollEventEntryTable exCollEventEntryTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollInspTable exCollInspTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollItemTable exCollItemTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollItemAttrTable exCollItemAttrTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollLocationTable exCollLocationTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollObjectTable exCollObjectTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollObjectAttrTable exCollObjectAttrTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollObjectParentageTable exCollObjectParentageTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollObjectPermitTable exCollObjectPermitTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollObjectPublTable exCollObjectPublTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollObjectDocTable exCollObjectDocTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollObjectWebLinkTable exCollObjectWebLinkTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollObjectExtRelationTable exCollObjectExtRelationTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExCollObsTable exCollObsTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExDetHistoryTable exDetHistoryTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExExtContactTable exExtContactTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExImageTable exImageTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExIndividualTable exIndividualTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExJobTable exJobTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExLocalityTable exLocalityTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExPermitTable exPermitTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExPlotTable exPlotTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExPublicationTable exPublicationTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExStockItemTable exStockItemTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExStockLocalityTable exStockLocalityTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExTaxGroupTable exTaxGroupTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExTaxonTable exTaxonTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExTaxonAttrTable exTaxonAttrTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExTaxonNameTable exTaxonNameTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExTaxonCommonNameTable exTaxonCommonNameTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExTaxonParentageTable exTaxonParentageTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExTaxonPublTable exTaxonPublTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExTaxonThemeTable exTaxonThemeTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExTaxonDocTable exTaxonDocTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExTaxonWebLinkTable exTaxonWebLinkTable;

        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExTeamTable exTeamTable;

        /// <summary>
        /// AddTables adds this one to Tables like the others. Apart from the job table, it is the
        /// only table that AddRelations links to nothing.
        /// </summary>
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private ExJobItem01View exJobItem01View;

        /// <summary>
        /// Builds the full schema for a new, empty instance by running InitClass between BeginInit
        /// and EndInit. The handler is attached only after the schema exists. SchemaChanged reacts
        /// only to removals, so the many additions InitClass makes would not trigger InitVars in
        /// any case.
        /// </summary>
        public ExJobDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        /// <summary>
        /// Rebuilds an instance from SerializationInfo data. Passing false to the base constructor
        /// stops the base from constructing the schema itself, so this constructor chooses how the
        /// schema is rebuilt. The two handlers are attached on every path, but only once schema and
        /// data are in place.
        /// </summary>
        protected ExJobDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                base(info, context, false) {
            // In the binary format the base constructor has already restored tables and rows, so
            // only the typed fields need binding by name. No schema string is read and no data is
            // copied on this path.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars();
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The schema travels in the serialization data as an XML schema string under a fixed
            // key. SerializationInfo.GetValue throws rather than returning null when the key is
            // absent, so a payload without it fails here.
            string strSchema = ((string)(info.GetValue(r.ct(-302348138), typeof(string))));
            // With IncludeSchema the payload's own schema is authoritative. It is parsed into a
            // plain DataSet, the typed tables are created empty, and the plain set's settings are
            // copied over. Merge with MissingSchemaAction.Add then brings in columns, tables and
            // relations the typed tables lack. AddRelations is not called, so relations come only
            // from the payload schema.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(CreateSchemaReader(strSchema));
                this.AddTables();
                // These settings are copied from the payload before Merge, so the instance takes
                // the serialized name, namespace, locale, case rule and constraint setting.
                // InitClass does not run on this path.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // ds was filled by ReadXmlSchema and holds schema only, so this merge transfers
                // structure but no rows; GetSerializationData supplies the rows afterwards.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // InitVars runs after Merge so each field points at whatever table actually ended
                // up in Tables under its name.
                this.InitVars();
                this.InitExpressions();
            }
            else {
                // Without IncludeSchema the schema text is read straight into this instance, and
                // InitVars is not called on this path.
                this.ReadXmlSchema(CreateSchemaReader(strSchema));
            }
            // Rows are loaded only after the schema is in place, because the data is applied to
            // the tables and columns that schema defines.
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// Wraps schema text in an XmlTextReader whose XmlResolver is null, so DTDs or external
        /// entities referenced by the text are not fetched or resolved. The constructor uses it for
        /// both of its schema branches.
        /// </summary>
        private static global::System.Xml.XmlReader CreateSchemaReader(string schema) {
            global::System.Xml.XmlTextReader reader = new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(schema));
            reader.XmlResolver = null;
            return reader;
        }

        /// <summary>
        /// Creates the 38 typed tables, adds each to Tables and stores it in its field in the same
        /// statement. The order here fixes each table's index in Tables, and it does not follow the
        /// field order. Tables.Add rejects a second table with the same name, so this must only run
        /// on an instance that lacks these tables. The callers run it after InitClass starts from
        /// an empty set, after Reset, or from the schema-less serialization base.
        /// </summary>
        private void AddTables() {
            base.Tables.Add(this.exJobTable = new ExJobTable());
            base.Tables.Add(this.exLocalityTable = new ExLocalityTable());
            base.Tables.Add(this.exPlotTable = new ExPlotTable());
            base.Tables.Add(this.exTaxGroupTable = new ExTaxGroupTable());
            base.Tables.Add(this.exTaxonTable = new ExTaxonTable());
            base.Tables.Add(this.exTaxonAttrTable = new ExTaxonAttrTable());
            base.Tables.Add(this.exTaxonNameTable = new ExTaxonNameTable());
            base.Tables.Add(this.exTaxonCommonNameTable = new ExTaxonCommonNameTable());
            base.Tables.Add(this.exTaxonParentageTable = new ExTaxonParentageTable());
            base.Tables.Add(this.exTaxonThemeTable = new ExTaxonThemeTable());
            base.Tables.Add(this.exTaxonDocTable = new ExTaxonDocTable());
            base.Tables.Add(this.exTaxonWebLinkTable = new ExTaxonWebLinkTable());
            base.Tables.Add(this.exCollObjectTable = new ExCollObjectTable());
            base.Tables.Add(this.exCollObjectAttrTable = new ExCollObjectAttrTable());
            base.Tables.Add(this.exCollObjectParentageTable = new ExCollObjectParentageTable());
            base.Tables.Add(this.exCollItemTable = new ExCollItemTable());
            base.Tables.Add(this.exCollItemAttrTable = new ExCollItemAttrTable());
            base.Tables.Add(this.exCollObsTable = new ExCollObsTable());
            base.Tables.Add(this.exDetHistoryTable = new ExDetHistoryTable());
            base.Tables.Add(this.exImageTable = new ExImageTable());
            base.Tables.Add(this.exCollEventTable = new ExCollEventTable());
            base.Tables.Add(this.exCollEventEntryTable = new ExCollEventEntryTable());
            base.Tables.Add(this.exCollInspTable = new ExCollInspTable());
            base.Tables.Add(this.exPermitTable = new ExPermitTable());
            base.Tables.Add(this.exCollObjectPermitTable = new ExCollObjectPermitTable());
            base.Tables.Add(this.exPublicationTable = new ExPublicationTable());
            base.Tables.Add(this.exTaxonPublTable = new ExTaxonPublTable());
            base.Tables.Add(this.exCollObjectPublTable = new ExCollObjectPublTable());
            base.Tables.Add(this.exCollObjectWebLinkTable = new ExCollObjectWebLinkTable());
            base.Tables.Add(this.exCollObjectDocTable = new ExCollObjectDocTable());
            base.Tables.Add(this.exCollObjectExtRelationTable = new ExCollObjectExtRelationTable());
            base.Tables.Add(this.exCollLocationTable = new ExCollLocationTable());
            base.Tables.Add(this.exExtContactTable = new ExExtContactTable());
            base.Tables.Add(this.exJobItem01View = new ExJobItem01View());
            base.Tables.Add(this.exStockLocalityTable = new ExStockLocalityTable());
            base.Tables.Add(this.exStockItemTable = new ExStockItemTable());
            base.Tables.Add(this.exIndividualTable = new ExIndividualTable());
            base.Tables.Add(this.exTeamTable = new ExTeamTable());
        }

        /// <summary>
        /// Names each relation as the parent table name, a fixed separator string, then the child
        /// table name. Relations.Add rejects duplicate names, so at most one relation can exist per
        /// parent and child table pair; the 56 relations from AddRelations all use distinct pairs.
        /// The two column arrays must match in length and in column types, or Add throws.
        /// </summary>
        private void AddRelation(global::System.Data.DataTable parentTable, global::System.Data.DataTable childTable, global::System.Data.DataColumn[] parentColumns, global::System.Data.DataColumn[] childColumns, bool createConstraints) {
            base.Relations.Add(parentTable.TableName + r.ct(-302339517) + childTable.TableName, parentColumns, childColumns, createConstraints);
        }

        /// <summary>
        /// Links a child table to the job table on the job ID column alone, with constraints. With
        /// createConstraints true, the framework creates a unique constraint on ExJobTable.ColJobID
        /// the first time and reuses it afterwards. It also adds a foreign key constraint on each
        /// child's job column, so once constraints are enforced every child job ID must match a job
        /// row and job IDs must be unique.
        /// </summary>
        private void AddJobRelation(global::System.Data.DataTable childTable, global::System.Data.DataColumn childJobColumn) {
            this.AddRelation(this.ExJobTable, childTable,
                new global::System.Data.DataColumn[] { this.ExJobTable.ColJobID },
                new global::System.Data.DataColumn[] { childJobColumn }, true);
        }

        /// <summary>
        /// Links two non-job tables on job ID plus a key column, without constraints. Matching both
        /// columns scopes keys to one job. For example, an ExLocalityTable row with job 7 and LocID
        /// 3 relates to ExCollObjectTable rows with job 7 and LocID 3, but not to rows with job 8
        /// and LocID 3. With no constraints, parent keys need not be unique and children may point
        /// at missing parents; these relations serve navigation such as GetChildRows and
        /// GetParentRow.
        /// </summary>
        private void AddKeyRelation(global::System.Data.DataTable parentTable, global::System.Data.DataColumn parentJobColumn, global::System.Data.DataColumn parentKeyColumn, global::System.Data.DataTable childTable, global::System.Data.DataColumn childJobColumn, global::System.Data.DataColumn childKeyColumn) {
            this.AddRelation(parentTable, childTable,
                new global::System.Data.DataColumn[] { parentJobColumn, parentKeyColumn },
                new global::System.Data.DataColumn[] { childJobColumn, childKeyColumn }, false);
        }

        /// <summary>
        /// Job links come first, then key links. Every table named here must already be in Tables
        /// and referenced by its typed field, so this method must run after AddTables.
        /// </summary>
        private void AddRelations() {
            // Every table except the job table itself and ExJobItem01View gets a job relation, 36
            // in all, each adding a foreign key constraint to its child table.
            this.AddJobRelation(this.ExLocalityTable, this.ExLocalityTable.ColJobID);
            this.AddJobRelation(this.ExPlotTable, this.ExPlotTable.ColJobID);
            this.AddJobRelation(this.ExCollObjectTable, this.ExCollObjectTable.ColJobID);
            this.AddJobRelation(this.ExCollObjectAttrTable, this.ExCollObjectAttrTable.ColJobID);
            this.AddJobRelation(this.ExCollObjectParentageTable, this.ExCollObjectParentageTable.ColJobID);
            this.AddJobRelation(this.ExCollItemTable, this.ExCollItemTable.ColJobID);
            this.AddJobRelation(this.ExCollItemAttrTable, this.ExCollItemAttrTable.ColJobID);
            this.AddJobRelation(this.ExCollLocationTable, this.ExCollLocationTable.ColJobID);
            this.AddJobRelation(this.ExTaxonNameTable, this.ExTaxonNameTable.ColJobID);
            this.AddJobRelation(this.ExTaxonCommonNameTable, this.ExTaxonCommonNameTable.ColJobID);
            this.AddJobRelation(this.ExTaxonThemeTable, this.ExTaxonThemeTable.ColJobID);
            this.AddJobRelation(this.ExTaxonDocTable, this.ExTaxonDocTable.ColJobID);
            this.AddJobRelation(this.ExTaxonWebLinkTable, this.ExTaxonWebLinkTable.ColJobID);
            this.AddJobRelation(this.ExTaxGroupTable, this.ExTaxGroupTable.ColJobID);
            this.AddJobRelation(this.ExTaxonTable, this.ExTaxonTable.ColJobID);
            this.AddJobRelation(this.ExTaxonAttrTable, this.ExTaxonAttrTable.ColJobID);
            this.AddJobRelation(this.ExTaxonParentageTable, this.ExTaxonParentageTable.ColJobID);
            this.AddJobRelation(this.ExImageTable, this.ExImageTable.ColJobID);
            this.AddJobRelation(this.ExCollEventTable, this.ExCollEventTable.ColJobID);
            this.AddJobRelation(this.ExCollEventEntryTable, this.ExCollEventEntryTable.ColJobID);
            this.AddJobRelation(this.ExCollInspTable, this.ExCollInspTable.ColJobID);
            this.AddJobRelation(this.ExCollObsTable, this.ExCollObsTable.ColJobID);
            this.AddJobRelation(this.ExDetHistoryTable, this.ExDetHistoryTable.ColJobID);
            this.AddJobRelation(this.ExPublicationTable, this.ExPublicationTable.ColJobID);
            this.AddJobRelation(this.ExTaxonPublTable, this.ExTaxonPublTable.ColJobID);
            this.AddJobRelation(this.ExCollObjectPublTable, this.ExCollObjectPublTable.ColJobID);
            this.AddJobRelation(this.ExCollObjectWebLinkTable, this.ExCollObjectWebLinkTable.ColJobID);
            this.AddJobRelation(this.ExCollObjectDocTable, this.ExCollObjectDocTable.ColJobID);
            this.AddJobRelation(this.ExCollObjectExtRelationTable, this.ExCollObjectExtRelationTable.ColJobID);
            this.AddJobRelation(this.ExPermitTable, this.ExPermitTable.ColJobID);
            this.AddJobRelation(this.ExCollObjectPermitTable, this.ExCollObjectPermitTable.ColJobID);
            this.AddJobRelation(this.ExExtContactTable, this.ExExtContactTable.ColJobID);
            this.AddJobRelation(this.ExStockItemTable, this.ExStockItemTable.ColJobID);
            this.AddJobRelation(this.ExStockLocalityTable, this.ExStockLocalityTable.ColJobID);
            this.AddJobRelation(this.ExIndividualTable, this.ExIndividualTable.ColJobID);
            this.AddJobRelation(this.ExTeamTable, this.ExTeamTable.ColJobID);

            // Key relations follow, 20 in all. Some children have several parents through
            // different key columns. ExCollObjectTable is a child of ExLocalityTable, ExPlotTable
            // and ExTaxonNameTable. ExImageTable is a child of both ExCollObjectTable and
            // ExTaxonNameTable.
            this.AddKeyRelation(this.ExLocalityTable, this.ExLocalityTable.ColJobID, this.ExLocalityTable.ColLocID,
                this.ExCollObjectTable, this.ExCollObjectTable.ColJobID, this.ExCollObjectTable.ColLocID);
            // ExPlotTable is a child of ExLocalityTable here and the parent of ExCollObjectTable
            // in the next call. A collection object row can therefore reach a locality row either
            // through its own LocID or through its plot's row.
            this.AddKeyRelation(this.ExLocalityTable, this.ExLocalityTable.ColJobID, this.ExLocalityTable.ColLocID,
                this.ExPlotTable, this.ExPlotTable.ColJobID, this.ExPlotTable.ColLocID);
            this.AddKeyRelation(this.ExPlotTable, this.ExPlotTable.ColJobID, this.ExPlotTable.ColPlotID,
                this.ExCollObjectTable, this.ExCollObjectTable.ColJobID, this.ExCollObjectTable.ColPlotID);
            this.AddKeyRelation(this.ExCollObjectTable, this.ExCollObjectTable.ColJobID, this.ExCollObjectTable.ColObjectID,
                this.ExCollObjectAttrTable, this.ExCollObjectAttrTable.ColJobID, this.ExCollObjectAttrTable.ColObjectID);
            this.AddKeyRelation(this.ExCollObjectTable, this.ExCollObjectTable.ColJobID, this.ExCollObjectTable.ColObjectID,
                this.ExCollObjectParentageTable, this.ExCollObjectParentageTable.ColJobID, this.ExCollObjectParentageTable.ColObjectID);
            this.AddKeyRelation(this.ExCollObjectTable, this.ExCollObjectTable.ColJobID, this.ExCollObjectTable.ColObjectID,
                this.ExCollItemTable, this.ExCollItemTable.ColJobID, this.ExCollItemTable.ColObjectID);
            this.AddKeyRelation(this.ExCollObjectTable, this.ExCollObjectTable.ColJobID, this.ExCollObjectTable.ColObjectID,
                this.ExImageTable, this.ExImageTable.ColJobID, this.ExImageTable.ColObjectID);
            this.AddKeyRelation(this.ExCollObjectTable, this.ExCollObjectTable.ColJobID, this.ExCollObjectTable.ColObjectID,
                this.ExDetHistoryTable, this.ExDetHistoryTable.ColJobID, this.ExDetHistoryTable.ColObjectID);
            this.AddKeyRelation(this.ExCollItemTable, this.ExCollItemTable.ColJobID, this.ExCollItemTable.ColItemID,
                this.ExCollItemAttrTable, this.ExCollItemAttrTable.ColJobID, this.ExCollItemAttrTable.ColItemID);
            // ExTaxonNameTable, not ExTaxonTable, is the parent for the taxon-keyed children here;
            // ExTaxonTable is parent only of ExTaxonParentageTable.
            this.AddKeyRelation(this.ExTaxonNameTable, this.ExTaxonNameTable.ColJobID, this.ExTaxonNameTable.ColTaxonID,
                this.ExCollObjectTable, this.ExCollObjectTable.ColJobID, this.ExCollObjectTable.ColTaxonID);
            this.AddKeyRelation(this.ExTaxonNameTable, this.ExTaxonNameTable.ColJobID, this.ExTaxonNameTable.ColTaxonID,
                this.ExTaxonAttrTable, this.ExTaxonAttrTable.ColJobID, this.ExTaxonAttrTable.ColTaxonID);
            this.AddKeyRelation(this.ExTaxonNameTable, this.ExTaxonNameTable.ColJobID, this.ExTaxonNameTable.ColTaxonID,
                this.ExImageTable, this.ExImageTable.ColJobID, this.ExImageTable.ColTaxonID);
            this.AddKeyRelation(this.ExTaxonTable, this.ExTaxonTable.ColJobID, this.ExTaxonTable.ColTaxonID,
                this.ExTaxonParentageTable, this.ExTaxonParentageTable.ColJobID, this.ExTaxonParentageTable.ColTaxonID);
            this.AddKeyRelation(this.ExPublicationTable, this.ExPublicationTable.ColJobID, this.ExPublicationTable.ColPublID,
                this.ExTaxonPublTable, this.ExTaxonPublTable.ColJobID, this.ExTaxonPublTable.ColPublID);
            this.AddKeyRelation(this.ExPublicationTable, this.ExPublicationTable.ColJobID, this.ExPublicationTable.ColPublID,
                this.ExCollObjectPublTable, this.ExCollObjectPublTable.ColJobID, this.ExCollObjectPublTable.ColPublID);
            this.AddKeyRelation(this.ExPermitTable, this.ExPermitTable.ColJobID, this.ExPermitTable.ColPermitID,
                this.ExCollObjectPermitTable, this.ExCollObjectPermitTable.ColJobID, this.ExCollObjectPermitTable.ColPermitID);
            this.AddKeyRelation(this.ExCollEventTable, this.ExCollEventTable.ColJobID, this.ExCollEventTable.ColEventID,
                this.ExCollEventEntryTable, this.ExCollEventEntryTable.ColJobID, this.ExCollEventEntryTable.ColEventID);
            this.AddKeyRelation(this.ExCollEventTable, this.ExCollEventTable.ColJobID, this.ExCollEventTable.ColEventID,
                this.ExCollInspTable, this.ExCollInspTable.ColJobID, this.ExCollInspTable.ColEventID);
            this.AddKeyRelation(this.ExCollEventTable, this.ExCollEventTable.ColJobID, this.ExCollEventTable.ColEventID,
                this.ExCollObsTable, this.ExCollObsTable.ColJobID, this.ExCollObsTable.ColEventID);
            // ExStockItemTable's LocID is joined to ExStockLocalityTable, not ExLocalityTable, so
            // stock rows navigate only to stock locality rows.
            this.AddKeyRelation(this.ExStockLocalityTable, this.ExStockLocalityTable.ColJobID, this.ExStockLocalityTable.ColLocID,
                this.ExStockItemTable, this.ExStockItemTable.ColJobID, this.ExStockItemTable.ColLocID);
        }

        /// <summary>
        /// Has no body. It is called after every schema build and every read path, so a computed
        /// column expression set here would be applied on each of those paths.
        /// </summary>
        private void InitExpressions() {
        }

        /// <summary>
        /// Rebinds each typed field to the table of that name currently in Tables. The name indexer
        /// returns null when no table has the name, so a missing table leaves its field null. A
        /// table with the right name but a different class throws InvalidCastException on the cast.
        /// Being internal, it can be called by other code in the assembly after changing Tables.
        /// </summary>
        internal void InitVars() {
            this.exCollEventTable = ((ExCollEventTable)(base.Tables[r.ct(-302341592)]));
            this.exCollEventEntryTable = ((ExCollEventEntryTable)(base.Tables[r.ct(-302341489)]));
            this.exCollInspTable = ((ExCollInspTable)(base.Tables[r.ct(-302341209)]));
            this.exCollItemTable = ((ExCollItemTable)(base.Tables[r.ct(-302341262)]));
            this.exCollItemAttrTable = ((ExCollItemAttrTable)(base.Tables[r.ct(-302341336)]));
            this.exCollLocationTable = ((ExCollLocationTable)(base.Tables[r.ct(-302334906)]));
            this.exCollObjectTable = ((ExCollObjectTable)(base.Tables[r.ct(-302334317)]));
            this.exCollObjectAttrTable = ((ExCollObjectAttrTable)(base.Tables[r.ct(-302334569)]));
            this.exCollObjectParentageTable = ((ExCollObjectParentageTable)(base.Tables[r.ct(-302334500)]));
            this.exCollObjectPermitTable = ((ExCollObjectPermitTable)(base.Tables[r.ct(-302334614)]));
            this.exCollObjectPublTable = ((ExCollObjectPublTable)(base.Tables[r.ct(-302334278)]));
            this.exCollObjectDocTable = ((ExCollObjectDocTable)(base.Tables[r.ct(-302334592)]));
            this.exCollObjectWebLinkTable = ((ExCollObjectWebLinkTable)(base.Tables[r.ct(-302334032)]));
            this.exCollObjectExtRelationTable = ((ExCollObjectExtRelationTable)(base.Tables[r.ct(-302334470)]));
            this.exCollObsTable = ((ExCollObsTable)(base.Tables[r.ct(-302334058)]));
            this.exDetHistoryTable = ((ExDetHistoryTable)(base.Tables[r.ct(-302333964)]));
            this.exExtContactTable = ((ExExtContactTable)(base.Tables[r.ct(-302333983)]));
            this.exImageTable = ((ExImageTable)(base.Tables[r.ct(-302335585)]));
            this.exIndividualTable = ((ExIndividualTable)(base.Tables[r.ct(-302335305)]));
            this.exJobTable = ((ExJobTable)(base.Tables[r.ct(-302335408)]));
            this.exLocalityTable = ((ExLocalityTable)(base.Tables[r.ct(-302335420)]));
            this.exPermitTable = ((ExPermitTable)(base.Tables[r.ct(-302335053)]));
            this.exPlotTable = ((ExPlotTable)(base.Tables[r.ct(-302335068)]));
            this.exPublicationTable = ((ExPublicationTable)(base.Tables[r.ct(-302335081)]));
            this.exStockItemTable = ((ExStockItemTable)(base.Tables[r.ct(-302335101)]));
            this.exStockLocalityTable = ((ExStockLocalityTable)(base.Tables[r.ct(-302334991)]));
            this.exTaxGroupTable = ((ExTaxGroupTable)(base.Tables[r.ct(-302334997)]));
            this.exTaxonTable = ((ExTaxonTable)(base.Tables[r.ct(-302335014)]));
            this.exTaxonAttrTable = ((ExTaxonAttrTable)(base.Tables[r.ct(-302335028)]));
            this.exTaxonNameTable = ((ExTaxonNameTable)(base.Tables[r.ct(-302335174)]));
            this.exTaxonCommonNameTable = ((ExTaxonCommonNameTable)(base.Tables[r.ct(-302335192)]));
            this.exTaxonParentageTable = ((ExTaxonParentageTable)(base.Tables[r.ct(-302335232)]));
            this.exTaxonPublTable = ((ExTaxonPublTable)(base.Tables[r.ct(-302335111)]));
            this.exTaxonThemeTable = ((ExTaxonThemeTable)(base.Tables[r.ct(-302335145)]));
            this.exTaxonDocTable = ((ExTaxonDocTable)(base.Tables[r.ct(-302335164)]));
            this.exTaxonWebLinkTable = ((ExTaxonWebLinkTable)(base.Tables[r.ct(-302336845)]));
            this.exTeamTable = ((ExTeamTable)(base.Tables[r.ct(-302336850)]));
            this.exJobItem01View = ((ExJobItem01View)(base.Tables[r.ct(-302336879)]));
        }

        /// <summary>
        /// Sets up the whole schema from scratch. The order is required: the tables are created
        /// and bound to their fields, then relations are built using those fields.
        /// </summary>
        private void InitClass() {
            // This name and namespace become the root element name and XML namespace used when the
            // set is written to or read from XML.
            this.DataSetName = r.ct(-302336881);
            this.Prefix = string.Empty;
            this.Namespace = r.ct(-302348676);
            // Locale copies the culture of the thread that constructs the instance. Sorting and
            // string comparison in the tables follow that culture and can differ between threads
            // or machines.
            this.Locale = new global::System.Globalization.CultureInfo(global::System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // With CaseSensitive false, string values that differ only in case compare as equal in
            // filters, sorts, Select and key matching.
            this.CaseSensitive = false;
            // The unique and foreign key constraints made by the job relations exist but are not
            // checked as rows change. Setting EnforceConstraints to true later checks all existing
            // rows at once and throws ConstraintException on any violation.
            this.EnforceConstraints = false;
            // IncludeSchema makes serialized output carry the schema, which sends the
            // serialization constructor and ReadXmlSerializable down their merge branches when
            // such output is read back.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.AddTables();
            this.AddRelations();
            this.InitExpressions();
        }

        /// <summary>
        /// base.Clone copies the structure into a new instance of this class without rows. InitVars
        /// binds the clone's fields to the clone's own tables, so its properties never return this
        /// instance's tables. SchemaSerializationMode is copied explicitly.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            ExJobDataSet cln = ((ExJobDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        /// <summary>
        /// The base class calls this when the schema must be built from code rather than from
        /// serialized data. It performs the same InitClass build as the public constructor, but
        /// attaches no SchemaChanged handler.
        /// </summary>
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Scans Tables in index order and stops at the first table holding any row; an instance
        /// whose tables are all empty returns false. Rows marked deleted but not yet accepted still
        /// count, since they remain in Rows until AcceptChanges.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public bool HasData {
            get {
                foreach (global::System.Data.DataTable table in base.Tables) {
                    if (table.Rows.Count > 0) {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Writes the schema to a memory stream and parses it back as an XmlSchema. The rewind to
        /// position 0 is needed because writing leaves the stream at its end, where XmlSchema.Read
        /// would find no content. A null encoding makes the writer use UTF-8.
        /// </summary>
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        /// <summary>
        /// The branch depends on whether the incoming XML carries its own schema. Both branches end
        /// with InitVars, so the typed properties match Tables afterwards.
        /// </summary>
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset drops every table and relation, typed ones included, so the fields do not
                // match Tables until InitVars runs at the end of this branch.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // Unlike the constructor's schema-only read, ds takes both schema and rows from
                // the XML, so the following Merge copies rows into the typed tables.
                ds.ReadXml(reader);
                this.AddTables();
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Rows land in the typed tables created by AddTables wherever names match. Tables
                // found only in the XML are added as plain DataTables, which InitVars does not
                // bind to any field.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
                this.InitExpressions();
            }
            else {
                // Without a schema in the XML, ReadXml fills the tables already defined on this
                // instance, and InitVars then rebinds the fields.
                this.ReadXml(reader);
                this.InitVars();
                this.InitExpressions();
            }
        }

        /// <summary>
        /// Overridden only to change designer attributes: browsable and visible lets the designer
        /// show the setting and persist it in generated code. Reads and writes go straight to the
        /// base property.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return base.SchemaSerializationMode;
            }
            set {
                base.SchemaSerializationMode = value;
            }
        }

        /// <summary>
        /// Hides the base property only to mark it Hidden for designer serialization; it returns
        /// the same collection as base.Tables, and Relations below does the same for relations.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        /// <summary>
        /// Returning false here and in ShouldSerializeRelations keeps designer code from writing
        /// out tables and relations, which InitClass recreates on construction anyway.
        /// </summary>
        protected override bool ShouldSerializeTables() {
            return false;
        }

        protected override bool ShouldSerializeRelations() {
            return false;
        }

        /// <summary>
        /// Each typed table property returns its cached field without a lookup, so it reflects
        /// Tables only as of the last AddTables or InitVars, and is null once its table has been
        /// removed.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollEventTable ExCollEventTable {
            get {
                return this.exCollEventTable;
            }
        }

        /// <summary>
        /// The designer finds ShouldSerialize methods by property name, even private ones.
        /// Returning false for each typed table keeps that table's contents out of generated
        /// designer code, and the same holds for every matching method below.
        /// </summary>
        private bool ShouldSerializeExCollEventTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollEventEntryTable ExCollEventEntryTable {
            get {
                return this.exCollEventEntryTable;
            }
        }

        private bool ShouldSerializeExCollEventEntryTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollInspTable ExCollInspTable {
            get {
                return this.exCollInspTable;
            }
        }

        private bool ShouldSerializeExCollInspTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollItemTable ExCollItemTable {
            get {
                return this.exCollItemTable;
            }
        }

        private bool ShouldSerializeExCollItemTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollItemAttrTable ExCollItemAttrTable {
            get {
                return this.exCollItemAttrTable;
            }
        }

        private bool ShouldSerializeExCollItemAttrTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollLocationTable ExCollLocationTable {
            get {
                return this.exCollLocationTable;
            }
        }

        private bool ShouldSerializeExCollLocationTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollObjectTable ExCollObjectTable {
            get {
                return this.exCollObjectTable;
            }
        }

        private bool ShouldSerializeExCollObjectTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollObjectAttrTable ExCollObjectAttrTable {
            get {
                return this.exCollObjectAttrTable;
            }
        }

        private bool ShouldSerializeExCollObjectAttrTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollObjectParentageTable ExCollObjectParentageTable {
            get {
                return this.exCollObjectParentageTable;
            }
        }

        private bool ShouldSerializeExCollObjectParentageTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollObjectPermitTable ExCollObjectPermitTable {
            get {
                return this.exCollObjectPermitTable;
            }
        }

        private bool ShouldSerializeExCollObjectPermitTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollObjectPublTable ExCollObjectPublTable {
            get {
                return this.exCollObjectPublTable;
            }
        }

        private bool ShouldSerializeExCollObjectPublTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollObjectDocTable ExCollObjectDocTable {
            get {
                return this.exCollObjectDocTable;
            }
        }

        private bool ShouldSerializeExCollObjectDocTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollObjectWebLinkTable ExCollObjectWebLinkTable {
            get {
                return this.exCollObjectWebLinkTable;
            }
        }

        private bool ShouldSerializeExCollObjectWebLinkTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollObjectExtRelationTable ExCollObjectExtRelationTable {
            get {
                return this.exCollObjectExtRelationTable;
            }
        }

        private bool ShouldSerializeExCollObjectExtRelationTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExCollObsTable ExCollObsTable {
            get {
                return this.exCollObsTable;
            }
        }

        private bool ShouldSerializeExCollObsTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExDetHistoryTable ExDetHistoryTable {
            get {
                return this.exDetHistoryTable;
            }
        }

        private bool ShouldSerializeExDetHistoryTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExExtContactTable ExExtContactTable {
            get {
                return this.exExtContactTable;
            }
        }

        private bool ShouldSerializeExExtContactTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExImageTable ExImageTable {
            get {
                return this.exImageTable;
            }
        }

        private bool ShouldSerializeExImageTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExIndividualTable ExIndividualTable {
            get {
                return this.exIndividualTable;
            }
        }

        private bool ShouldSerializeExIndividualTable() {
            return false;
        }

        /// <summary>
        /// ExJobTable is the parent of all 36 job relations. AddJobRelation reads ColJobID through
        /// this property, so the field must be set before AddRelations runs.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExJobTable ExJobTable {
            get {
                return this.exJobTable;
            }
        }

        private bool ShouldSerializeExJobTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExLocalityTable ExLocalityTable {
            get {
                return this.exLocalityTable;
            }
        }

        private bool ShouldSerializeExLocalityTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExPermitTable ExPermitTable {
            get {
                return this.exPermitTable;
            }
        }

        private bool ShouldSerializeExPermitTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExPlotTable ExPlotTable {
            get {
                return this.exPlotTable;
            }
        }

        private bool ShouldSerializeExPlotTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExPublicationTable ExPublicationTable {
            get {
                return this.exPublicationTable;
            }
        }

        private bool ShouldSerializeExPublicationTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExStockItemTable ExStockItemTable {
            get {
                return this.exStockItemTable;
            }
        }

        private bool ShouldSerializeExStockItemTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExStockLocalityTable ExStockLocalityTable {
            get {
                return this.exStockLocalityTable;
            }
        }

        private bool ShouldSerializeExStockLocalityTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExTaxGroupTable ExTaxGroupTable {
            get {
                return this.exTaxGroupTable;
            }
        }

        private bool ShouldSerializeExTaxGroupTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExTaxonTable ExTaxonTable {
            get {
                return this.exTaxonTable;
            }
        }

        private bool ShouldSerializeExTaxonTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExTaxonAttrTable ExTaxonAttrTable {
            get {
                return this.exTaxonAttrTable;
            }
        }

        private bool ShouldSerializeExTaxonAttrTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExTaxonNameTable ExTaxonNameTable {
            get {
                return this.exTaxonNameTable;
            }
        }

        private bool ShouldSerializeExTaxonNameTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExTaxonCommonNameTable ExTaxonCommonNameTable {
            get {
                return this.exTaxonCommonNameTable;
            }
        }

        private bool ShouldSerializeExTaxonCommonNameTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExTaxonParentageTable ExTaxonParentageTable {
            get {
                return this.exTaxonParentageTable;
            }
        }

        private bool ShouldSerializeExTaxonParentageTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExTaxonPublTable ExTaxonPublTable {
            get {
                return this.exTaxonPublTable;
            }
        }

        private bool ShouldSerializeExTaxonPublTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExTaxonThemeTable ExTaxonThemeTable {
            get {
                return this.exTaxonThemeTable;
            }
        }

        private bool ShouldSerializeExTaxonThemeTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExTaxonDocTable ExTaxonDocTable {
            get {
                return this.exTaxonDocTable;
            }
        }

        private bool ShouldSerializeExTaxonDocTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExTaxonWebLinkTable ExTaxonWebLinkTable {
            get {
                return this.exTaxonWebLinkTable;
            }
        }

        private bool ShouldSerializeExTaxonWebLinkTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExTeamTable ExTeamTable {
            get {
                return this.exTeamTable;
            }
        }

        private bool ShouldSerializeExTeamTable() {
            return false;
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ExJobItem01View ExJobItem01View {
            get {
                return this.exJobItem01View;
            }
        }

        private bool ShouldSerializeExJobItem01View() {
            return false;
        }

        /// <summary>
        /// Attached to both the table and relation collections, but it rebinds only on Remove;
        /// other actions, such as additions, are ignored. A table added later by other code is not
        /// bound to a field until InitVars runs, while removing a relation causes a harmless full
        /// rebind.
        /// </summary>
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        /// <summary>
        /// The XmlSchemaProvider attribute on the class names this method, and XML schema export
        /// calls it to describe the type. It builds a full throwaway instance only to obtain its
        /// schema and adds that schema to the set. It returns a complex type whose particle is a
        /// sequence holding one any element limited to the dataset namespace.
        /// </summary>
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            ExJobDataSet ds = new ExJobDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            // The namespace comes from the instance built above, which is the value InitClass
            // assigns, so it matches the schema just added to the set.
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
    }
}

#pragma warning restore 1591
