/*
 * Defines a typed table of named parameters. ParamName is a string primary key of at most 30
 * characters, and ParamValue, DisplayText and XmlAttr are required strings capped at 255, 30 and
 * 20 characters. InitClass builds the schema under BeginInit and EndInit, InitVars rebinds the
 * cached column fields after deserialization or Clone, and NewRow hands out DbConnParamTableRow
 * instances through NewRowFromBuilder. Every column rejects DBNull and defaults to it, so a row
 * needs all four values set before AddRow succeeds.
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
	public class DbConnParamTable : DataTable, System.Collections.IEnumerable
	{
		[NonSerialized()]
		public const string BaseTableName = "DbConnParam";
		
		/// <summary>
		/// These column fields back the ColParamName, ColParamValue, ColDisplayText and ColXmlAttr
		/// properties. They are NonSerialized, so InitClass or InitVars must fill them before those
		/// properties return anything.
		/// </summary>
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colParamName;
        [NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colParamValue;
		[NonSerialized()]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn colDisplayText;
        [NonSerialized()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataColumn colXmlAttr;

		public DbConnParamTable() :
				base(r.ct(-302340247))
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}
		
		/// <summary>
		/// Copies case sensitivity, locale and namespace from the source only where they differ
		/// from its DataSet, and always copies Prefix, MinimumCapacity and DisplayExpression.
		/// Reading table.DataSet requires the source to be in a DataSet. No columns are created and
		/// the fields remain null.
		/// </summary>
		public DbConnParamTable(DataTable table) :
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
		protected DbConnParamTable(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			// Rebinds the non-serialized column fields to the columns the base constructor
			// restored.
			this.InitVars();
		}
		
		


		private void InitClass()
		{
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			this.colParamName = new DataColumn(r.ct(-302340281),typeof(string), string.Empty, MappingType.Element);
			// All four columns disallow DBNull and default to it, so each must be assigned before
			// AddRow.
			this.colParamName.AllowDBNull = false;
			this.colParamName.MaxLength = 30;
			this.colParamName.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colParamName);
			this.colParamValue = new DataColumn(r.ct(-302341961),typeof(string), string.Empty, MappingType.Element);
			this.colParamValue.AllowDBNull = false;
			this.colParamValue.MaxLength = 255;
			this.colParamValue.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colParamValue);
			this.colDisplayText = new DataColumn(r.ct(-302341978),typeof(string), string.Empty, MappingType.Element);
			this.colDisplayText.AllowDBNull = false;
			this.colDisplayText.MaxLength = 30;
			this.colDisplayText.DefaultValue = System.Convert.DBNull;
			Columns.Add(this.colDisplayText);
            this.colXmlAttr = new DataColumn(r.ct(-302341996), typeof(string), string.Empty, MappingType.Element);
            this.colXmlAttr.AllowDBNull = false;
            this.colXmlAttr.MaxLength = 20;
            this.colXmlAttr.DefaultValue = System.Convert.DBNull;
            Columns.Add(this.colXmlAttr);
			// Declares ParamName the primary key. Uniqueness checks and FindByParamName compare
			// strings using the table's CaseSensitive setting, so with it false, "Port" and "port"
			// are the same key.
			this.Constraints.Add(this.TableName + r.ct(-302347053), new DataColumn[] {
                        this.colParamName}, true);
			this.ExtendedProperties.Add(r.ct(-302347047), string.Empty);
		}
		
		internal void InitVars()
		{
			// Looks each column up with the r.ct argument used in InitClass, so adding a column
			// means changing both methods.
			this.colParamName = Columns[r.ct(-302340281)];
			this.colParamValue = Columns[r.ct(-302341961)];
			this.colDisplayText = Columns[r.ct(-302341978)];
            this.colXmlAttr = Columns[r.ct(-302341996)];
		}
		
		protected override DataTable CreateInstance()
		{
			return new DbConnParamTable();
		}
		
		public override DataTable Clone()
		{
			// InitVars reads the fields from the clone's own Columns, so the clone's typed
			// properties refer to its columns and not to this table's.
			DbConnParamTable cln = ((DbConnParamTable)(base.Clone()));
			cln.InitVars();
			return cln;
		}

		[Browsable(false)]
		public int Count
		{
			get
			{
				return this.Rows.Count;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColParamName
		{
			get
			{
				return this.colParamName;
			}
		}
		
		[Browsable(false)]
		public DataColumn ColParamValue
		{
			get
			{
				return this.colParamValue;
			}
		}

		[Browsable(false)]
		public DataColumn ColDisplayText
		{
			get
			{
				return this.colDisplayText;
			}
		}

		[Browsable(false)]
		public DataColumn ColXmlAttr
		{
			get
			{
				return this.colXmlAttr;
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
		
		public DbConnParamTableRow this[int index]
		{
			get
			{
				// With 5 rows, indexes 5 and up return null. Below that, the row at that position
				// is cast to the typed row.
				if ((this.Rows.Count <= index))
				{
					return null;
				}
				return ((DbConnParamTableRow)(this.Rows[index]));
			}
		}
		
		public void AddRow(DbConnParamTableRow row)
		{
			this.Rows.Add(row);
		}

		public DbConnParamTableRow NewRow()
		{
			// NewRowFromBuilder makes base.NewRow produce the typed row, so this cast holds. The
			// result is detached until AddRow.
			return ((DbConnParamTableRow)(base.NewRow()));
		}
		
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new DbConnParamTableRow(builder);
		}
		
		public void RemoveRow(DbConnParamTableRow row)
		{
			// Remove takes the row out of the collection at once instead of marking it Deleted.
			this.Rows.Remove(row);
		}

		protected override Type GetRowType()
		{
			return typeof(DbConnParamTableRow);
		}
		
		public DbConnParamTableRow FindByParamName(string paramName)
		{
			// Returns null when no row has the name. The single-value array matches the one-column
			// key.
			return ((DbConnParamTableRow)(this.Rows.Find(new object[] {
                                paramName})));
		}
	}
}
