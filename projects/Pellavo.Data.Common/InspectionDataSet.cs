/*
 * Holds the CollEvent and CollInsp tables in a typed data set, linked by a relation on their
 * EventID columns, and supports binary, XML and designer serialization. The parameterless path
 * builds the tables, binds the two table fields and then adds the relation, in that order, inside
 * InitClass. The XML-with-schema paths create the typed tables, merge in the schema they read, and
 * call InitVars. SchemaChanged binds the fields again whenever a table or relation is removed.
 * Constraints start unenforced.
 */
namespace Pellavo.Data.Common
{
	using System;
	using System.Data;
	using System.Runtime.Serialization;
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Diagnostics;

	[Serializable()]
	[System.ComponentModel.ToolboxItem(true)]
	[XmlSchemaProvider("GetTypedDataSetSchema")]
	[XmlRoot("InspectionDataSet")]
	public class InspectionDataSet : DataSet
	{
		[NonSerialized]
		public const string BaseDataSetName = "InspectionDataSet";

		/// <summary>
		/// Cached typed tables, bound by InitVars from Tables by name. They are not serialized and
		/// are null when no table of that name is present.
		/// </summary>
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private CollEventTable tableCollEventTable;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private CollInspTable tableCollInspTable;

		/// <summary>
		/// Builds the schema through InitClass, then subscribes SchemaChanged to both collections
		/// so that later removals bind the table fields again.
		/// </summary>
		public InspectionDataSet()
		{
			this.BeginInit();
			this.InitClass();
			CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
			this.Tables.CollectionChanged += schemaChangedHandler1;
			this.Relations.CollectionChanged += schemaChangedHandler1;
			this.EndInit();
		}

		/// <summary>
		/// For binary data, the base class supplies the tables, so only the fields and handlers are
		/// set up here. Otherwise the schema arrives as an XML string. Its reader resolves no
		/// external references and rejects DTDs, so a schema containing a DTD fails to load.
		/// </summary>
		protected InspectionDataSet(SerializationInfo info, StreamingContext context) : 
				base(info, context, false)
		{
			if ((this.IsBinarySerialized(info, context) == true))
			{
				this.InitVars();
				CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
				this.Tables.CollectionChanged += schemaChangedHandler1;
				this.Relations.CollectionChanged += schemaChangedHandler1;
				return;
			}
			string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
			// The schema is read into a plain DataSet and the typed tables are created. The set's
			// settings are copied, then Merge with MissingSchemaAction.Add brings in relations and
			// any tables or columns the typed schema lacks.
			if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema))
			{
				DataSet ds = new DataSet();
				ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)) { XmlResolver = null, DtdProcessing = DtdProcessing.Prohibit });
				this.InitTables();
				this.DataSetName = ds.DataSetName;
				this.Prefix = ds.Prefix;
				this.Namespace = ds.Namespace;
				this.Locale = ds.Locale;
				this.CaseSensitive = ds.CaseSensitive;
				this.EnforceConstraints = ds.EnforceConstraints;
				this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
				this.InitVars();
			}
			else
			{
				this.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)) { XmlResolver = null, DtdProcessing = DtdProcessing.Prohibit });
			}
			// Loads the serialized data only after the schema is in place.
			this.GetSerializationData(info, context);
			CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
			this.Tables.CollectionChanged += schemaChangedHandler;
			this.Relations.CollectionChanged += schemaChangedHandler;
		}

		private void InitTables()
		{
			this.Tables.Add(new CollEventTable());
			this.Tables.Add(new CollInspTable());
		}

		/// <summary>
		/// The parent column is CollEvent's EventID and the child is CollInsp's. The relation reads
		/// the cached table fields, so InitVars must run first, as InitClass ensures.
		/// </summary>
		private void InitRelations()
		{
			this.Relations.Add(this.CollEventTable.TableName + "_" + this.CollInspTable.TableName, new DataColumn[] {
																			   this.CollEventTable.ColEventID}, new DataColumn[] {
																			   this.CollInspTable.ColEventID});
		}

		internal void InitVars()
		{
			this.tableCollEventTable = ((CollEventTable)(this.Tables["CollEvent"]));
			this.tableCollInspTable = ((CollInspTable)(this.Tables["CollInsp"]));
		}

		/// <summary>
		/// With EnforceConstraints false, the constraints the relation creates are not checked
		/// until a caller turns enforcement on.
		/// </summary>
		private void InitClass()
		{
			this.DataSetName = BaseDataSetName;
			this.Prefix = string.Empty;
			this.Namespace = "http://schemas.example/InspectionDataSet.xsd";
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			this.CaseSensitive = false;
			this.EnforceConstraints = false;
			this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			this.InitTables();
			this.InitVars();
			this.InitRelations();
		}

		/// <summary>
		/// The clone's table fields must point at the clone's own tables, and its serialization
		/// mode is copied from this set.
		/// </summary>
		public override DataSet Clone()
		{
			InspectionDataSet cln = ((InspectionDataSet)(base.Clone()));
			cln.InitVars();
			cln.SchemaSerializationMode = this.SchemaSerializationMode;
			return cln;
		}

		protected override void InitializeDerivedDataSet()
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}
		
		/// <summary>
		/// True as soon as any table has a row, counting rows marked deleted; a set with no rows
		/// returns false.
		/// </summary>
		[Browsable(false)]
		public bool HasData
		{
			get
			{
				foreach (object obj in this.Tables)
				{
					if (((DataTable)(obj)).Rows.Count > 0)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// The stream must be rewound to position 0 before parsing, because the writer leaves it at
		/// its end.
		/// </summary>
		protected override XmlSchema GetSchemaSerializable()
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			this.WriteXmlSchema(new XmlTextWriter(stream, null));
			stream.Position = 0;
			return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
		}

		/// <summary>
		/// Reset clears the existing tables and relations before the typed tables are rebuilt. On
		/// this path the relation comes only from the merged input, not from InitRelations.
		/// </summary>
		protected override void ReadXmlSerializable(XmlReader reader)
		{
			if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema))
			{
				this.Reset();
				DataSet ds = new DataSet();
				ds.ReadXml(reader);
				this.InitTables();
				this.DataSetName = ds.DataSetName;
				this.Prefix = ds.Prefix;
				this.Namespace = ds.Namespace;
				this.Locale = ds.Locale;
				this.CaseSensitive = ds.CaseSensitive;
				this.EnforceConstraints = ds.EnforceConstraints;
				this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
				this.InitVars();
			}
			else
			{
				this.ReadXml(reader);
				this.InitVars();
			}
		}
		
		[Browsable(true)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
		public override System.Data.SchemaSerializationMode SchemaSerializationMode
		{
			get
			{
				return base.SchemaSerializationMode;
			}
			set
			{
				base.SchemaSerializationMode = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataTableCollection Tables
		{
			get
			{
				return base.Tables;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataRelationCollection Relations
		{
			get
			{
				return base.Relations;
			}
		}
		
		/// <summary>
		/// Returning false keeps the designer from writing Tables, Relations and the two table
		/// properties into generated code.
		/// </summary>
		protected override bool ShouldSerializeTables()
		{
			return false;
		}
		
		protected override bool ShouldSerializeRelations()
		{
			return false;
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CollEventTable CollEventTable
		{
			get
			{
				return this.tableCollEventTable;
			}
		}
		
		private bool ShouldSerializeCollEventTable()
		{
			return false;
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CollInspTable CollInspTable
		{
			get
			{
				return this.tableCollInspTable;
			}
		}
		
		private bool ShouldSerializeCollInspTable()
		{
			return false;
		}

		/// <summary>
		/// Only removals trigger rebinding, which leaves the field of a removed table null;
		/// additions leave the fields unchanged.
		/// </summary>
		private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
		{
			if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove))
			{
				this.InitVars();
			}
		}

		/// <summary>
		/// Used through XmlSchemaProvider. It builds a fresh instance, adds that instance's whole
		/// schema to xs, and returns a type whose sequence accepts any element in the set's
		/// namespace.
		/// </summary>
		public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs)
		{
			InspectionDataSet ds = new InspectionDataSet();
			XmlSchemaComplexType type = new XmlSchemaComplexType();
			XmlSchemaSequence sequence = new XmlSchemaSequence();
			xs.Add(ds.GetSchemaSerializable());
			XmlSchemaAny any = new XmlSchemaAny();
			any.Namespace = ds.Namespace;
			sequence.Items.Add(any);
			type.Particle = sequence;
			return type;
		}
	}
}
