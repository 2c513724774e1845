/*
 * Defines a typed ADO.NET table with four columns, together with the row type it creates.
 * ConnActive is an int primary key, and ConnName, ConnDbType and ConnSource are strings with
 * length caps. The parameterless constructor builds the schema in InitClass between BeginInit and
 * EndInit. InitVars later rebinds the cached column fields after deserialization or Clone, because
 * those fields are not serialized. Rows come from NewRow as DbConnListTableRow through
 * NewRowFromBuilder, are filled through the row's Val properties, join the table only on AddRow,
 * and are found again with FindByConnActive.
 */
namespace Pellavo.Data.Common
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	


	///<summary>
	///Represents the strongly named DataTable class.
	///</summary>
	[Serializable()]
	[DesignTimeVisible(true)]
	public class DbConnListTable : DataTable, System.Collections.IEnumerable
	{
		[NonSerialized()]
		public const string BaseTableName = "DbConnList";
		
		/// <summary>
		/// These are cached column references behind the ColConn properties. They are
		/// NonSerialized, so InitClass sets them for a new table and InitVars sets them after
		/// deserialization or Clone.
		/// </summary>
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colConnActive;
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colConnName;
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colConnDbType;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colConnSource;

		/// <summary>
		/// The base constructor takes the table name from r.ct. BeginInit and EndInit bracket
		/// InitClass so the columns and key are set up as one initialization.
		/// </summary>
		public DbConnListTable() :
				base(r.ct(-302340292))
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}
		
		/// <summary>
		/// Only table-level settings are copied. Case sensitivity, locale and namespace are taken
		/// only when they differ from the source's DataSet, and the other three are always taken.
		/// The source must belong to a DataSet, since table.DataSet is read directly. No columns
		/// are added and InitVars is not run, so the column fields stay null.
		/// </summary>
		public DbConnListTable(DataTable table) :
				base(table.TableName)
		{
			if ((table.CaseSensitive!=table.DataSet.CaseSensitive))
			{
				this.CaseSensitive = table.CaseSensitive;
			}
			if ((table.Locale.ToString()!=table.DataSet.Locale.ToString()))
			{
				this.Locale = table.Locale;
			}
			if ((table.Namespace!=table.DataSet.Namespace))
			{
				this.Namespace = table.Namespace;
			}
			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}
		
		///<summary>
		///Constructor used during Deserialization
		///</summary>
		protected DbConnListTable(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			// The base constructor restores the columns from the serialized data, but the cached
			// fields are not serialized and must be looked up again.
			this.InitVars();
		}
		
		


		private void InitClass()
		{
			// The locale is fixed to the current thread's culture when the table is built, and it
			// governs string comparison and sorting in this table.
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			// ConnActive rejects DBNull yet defaults to it, so AddRow fails until a value has been
			// assigned.
			this.colConnActive = new DataColumn(r.ct(-302340309), typeof(int), string.Empty, MappingType.Element);
			this.colConnActive.AllowDBNull = false;
			this.colConnActive.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colConnActive);
			this.colConnName = new DataColumn(r.ct(-302340326),typeof(string), string.Empty, MappingType.Element);
			this.colConnName.AllowDBNull = true;
			// A ConnName longer than 100 characters is rejected when assigned. ConnDbType and
			// ConnSource have their own caps of 20 and 255.
			this.colConnName.MaxLength = 100;
			this.colConnName.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colConnName);
			this.colConnDbType = new DataColumn(r.ct(-302340341),typeof(string), string.Empty, MappingType.Element);
			this.colConnDbType.AllowDBNull = true;
			this.colConnDbType.MaxLength = 20;
			this.colConnDbType.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colConnDbType);
			this.colConnSource = new DataColumn(r.ct(-302340230),typeof(string), string.Empty, MappingType.Element);
			this.colConnSource.AllowDBNull = true;
			this.colConnSource.MaxLength = 255;
			this.colConnSource.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colConnSource);
			// The true argument makes this unique constraint the primary key on ConnActive, which
			// Rows.Find in FindByConnActive depends on. Its name is the table name plus an r.ct
			// suffix.
			this.Constraints.Add(this.TableName + r.ct(-302347053), new DataColumn[] {
                        this.colConnActive}, true);
			this.ExtendedProperties.Add(r.ct(-302347047), string.Empty);
		}
		
		internal void InitVars()
		{
			// Each lookup uses the same r.ct argument as the matching column in InitClass. The two
			// lists must change together, or a field ends up null.
			this.colConnActive = Columns[r.ct(-302340309)];
            this.colConnName = Columns[r.ct(-302340326)];
            this.colConnDbType = Columns[r.ct(-302340341)];
			this.colConnSource = Columns[r.ct(-302340230)];
		}
		
		protected override DataTable CreateInstance()
		{
			return new DbConnListTable();
		}
		
		public override DataTable Clone()
		{
			// base.Clone builds the copy through CreateInstance, so the cast holds. InitVars then
			// reads the fields from the clone's own Columns.
			DbConnListTable cln = ((DbConnListTable)(base.Clone()));
			cln.InitVars();
			return cln;
		}

		[Browsable(false)]
		public int Count
		{
			get
			{
				// Rows marked Deleted but not yet accepted are still counted.
				return this.Rows.Count;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColConnActive
		{
			get
			{
				return this.colConnActive;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColConnName
		{
			get
			{
				return this.colConnName;
			}
		}

		[Browsable(false)]
		public DataColumn ColConnDbType
		{
			get
			{
				return this.colConnDbType;
			}
		}

		[Browsable(false)]
		public DataColumn ColConnSource
		{
			get
			{
				return this.colConnSource;
			}
		}

		[Browsable(false)]
		public DataColumn[] PrimaryKey
		{
			get
			{
				return ((DataColumn[]) (base.PrimaryKey));
			}
			set
			{
				base.PrimaryKey = value;
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ConstraintCollection Constraints
		{
			get
			{
				return base.Constraints;
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataColumnCollection Columns
		{
			get
			{
				return base.Columns;
			}
		}
		
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.Rows.GetEnumerator();
		}
		
		public DbConnListTableRow this[int index]
		{
			get
			{
				// Only the upper bound is checked. With 3 rows, index 3 returns null while index 2
				// returns the third row.
				if ((this.Rows.Count <= index))
				{
					return null;
				}
				return ((DbConnListTableRow)(this.Rows[index]));
			}
		}
		
		public void AddRow(DbConnListTableRow row)
		{
			// Adding enforces the constraints, so a row with no ConnActive or a duplicate one
			// throws and is not added.
			this.Rows.Add(row);
		}

		public DbConnListTableRow NewRow()
		{
			// base.NewRow creates the row through NewRowFromBuilder, so this cast holds. The row
			// stays detached until AddRow.
			return ((DbConnListTableRow)(base.NewRow()));
		}
		
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new DbConnListTableRow(builder);
		}
		
		public void RemoveRow(DbConnListTableRow row)
		{
			this.Rows.Remove(row);
		}

		protected override Type GetRowType()
		{
			return typeof(DbConnListTableRow);
		}
		
		public DbConnListTableRow FindByConnActive(int connActive)
		{
			// Returns null when no row has this ConnActive value.
			return ((DbConnListTableRow)(this.Rows.Find(new object[] {
                                connActive})));
		}
	}
}
