/*
 * Holds individual records in a typed data table of 23 columns, keyed by an integer IndID; the
 * rows this table builds are IndividualTableRow. The parameterless constructor runs InitClass
 * between BeginInit and EndInit. InitClass creates the columns, keeps a field for each one and
 * adds the primary key. The serialization constructor and Clone let the base class supply the
 * columns, then call InitVars, which binds those fields again by column name. To add a row,
 * callers get a detached row from NewRow, fill it, and attach it with AddRow. Lookups use Count,
 * the indexer, GetEnumerator and FindByIndID.
 */
namespace Pellavo.Data.Common
{
	using System;
	using System.Data;
	using System.Runtime.Serialization;
	using System.Collections;
	using System.ComponentModel;
	using System.Diagnostics;

	[Serializable()]
	[DesignTimeVisible(true)]
	public class IndividualTable : DataTable, IEnumerable
	{
		/// <summary>
		/// The parameterless constructor passes the same text to the base as a literal, so a
		/// default table is named Individual. InitClass builds the key constraint name from
		/// TableName, giving Individual_Constraint1.
		/// </summary>
		[NonSerialized]
		public const string BaseTableName = "Individual";

		/// <summary>
		/// Each column field holds the DataColumn that InitClass created or that InitVars found by
		/// name. The fields are not serialized, so after deserialization or cloning they stay null
		/// until InitVars binds them again.
		/// </summary>
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnIndID;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnLastName;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnFirstName;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnAbbrevName;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnTitle;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnBirthPlace;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnBirthDate;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnDeathDate;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnAddress;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnPostOffice;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnCountryCode;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnEMail;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnInstitution;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnSpeciality;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnAuthorName;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnPersInit;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnComment;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnLinkList;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnSynList;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnRegInit;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnRegDate;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnModInit;
		[NonSerialized]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DataColumn columnModDate;

		/// <summary>
		/// Creates the table named Individual and builds its whole schema through InitClass,
		/// between BeginInit and EndInit.
		/// </summary>
		public IndividualTable() : 
				base("Individual")
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Copies settings from another table but creates no columns and no primary key, so every
		/// column field stays null. The source table must belong to a DataSet, because its
		/// CaseSensitive, Locale and Namespace are compared with that DataSet's values. Each of
		/// these three is copied only when the table's value differs from the DataSet's. Prefix,
		/// MinimumCapacity and DisplayExpression are copied unconditionally.
		/// </summary>
		public IndividualTable(DataTable table) :
			base(table.TableName)
		{				
			if (table.CaseSensitive != table.DataSet.CaseSensitive)
			{
				this.CaseSensitive = table.CaseSensitive;
			}
			// Locales are compared by their culture name strings, not as objects.
			if (table.Locale.ToString() != table.DataSet.Locale.ToString())
			{
				this.Locale = table.Locale;
			}
			if (table.Namespace != table.DataSet.Namespace)
			{
				this.Namespace = table.Namespace;
			}
			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		/// Counts every row in Rows, including rows marked deleted that have not yet been accepted.
		/// </summary>
		[Browsable(false)]
		public int Count
		{
			get
			{
				return this.Rows.Count;
			}
		}

		/// <summary>
		/// The Col* properties return the cached column fields, so rows can index by DataColumn
		/// instead of by name. They are hidden from the designer's property grid.
		/// </summary>
		[Browsable(false)]
		public DataColumn ColIndID
		{
			get
			{
				return this.columnIndID;
			}
		}
		[Browsable(false)]
		public DataColumn ColLastName
		{
			get
			{
				return this.columnLastName;
			}
		}
		[Browsable(false)]
		public DataColumn ColFirstName
		{
			get
			{
				return this.columnFirstName;
			}
		}
		[Browsable(false)]
		public DataColumn ColAbbrevName
		{
			get
			{
				return this.columnAbbrevName;
			}
		}
		[Browsable(false)]
		public DataColumn ColTitle
		{
			get
			{
				return this.columnTitle;
			}
		}
		[Browsable(false)]
		public DataColumn ColBirthPlace
		{
			get
			{
				return this.columnBirthPlace;
			}
		}
		[Browsable(false)]
		public DataColumn ColBirthDate
		{
			get
			{
				return this.columnBirthDate;
			}
		}
		[Browsable(false)]
		public DataColumn ColDeathDate
		{
			get
			{
				return this.columnDeathDate;
			}
		}
		[Browsable(false)]
		public DataColumn ColAddress
		{
			get
			{
				return this.columnAddress;
			}
		}
		[Browsable(false)]
		public DataColumn ColPostOffice
		{
			get
			{
				return this.columnPostOffice;
			}
		}
		[Browsable(false)]
		public DataColumn ColCountryCode
		{
			get
			{
				return this.columnCountryCode;
			}
		}
		[Browsable(false)]
		public DataColumn ColEMail
		{
			get
			{
				return this.columnEMail;
			}
		}
		[Browsable(false)]
		public DataColumn ColInstitution
		{
			get
			{
				return this.columnInstitution;
			}
		}
		[Browsable(false)]
		public DataColumn ColSpeciality
		{
			get
			{
				return this.columnSpeciality;
			}
		}
		[Browsable(false)]
		public DataColumn ColAuthorName
		{
			get
			{
				return this.columnAuthorName;
			}
		}
		[Browsable(false)]
		public DataColumn ColPersInit
		{
			get
			{
				return this.columnPersInit;
			}
		}
		[Browsable(false)]
		public DataColumn ColComment
		{
			get
			{
				return this.columnComment;
			}
		}
		[Browsable(false)]
		public DataColumn ColLinkList
		{
			get
			{
				return this.columnLinkList;
			}
		}
		[Browsable(false)]
		public DataColumn ColSynList
		{
			get
			{
				return this.columnSynList;
			}
		}
		[Browsable(false)]
		public DataColumn ColRegInit
		{
			get
			{
				return this.columnRegInit;
			}
		}
		[Browsable(false)]
		public DataColumn ColRegDate
		{
			get
			{
				return this.columnRegDate;
			}
		}
		[Browsable(false)]
		public DataColumn ColModInit
		{
			get
			{
				return this.columnModInit;
			}
		}
		[Browsable(false)]
		public DataColumn ColModDate
		{
			get
			{
				return this.columnModDate;
			}
		}

		/// <summary>
		/// Redeclares the base PrimaryKey with a designer attribute; get and set pass straight
		/// through. After InitClass, get returns an array holding only the IndID column.
		/// </summary>
		[Browsable(false)]
		public DataColumn[] PrimaryKey
		{
			get
			{
				return base.PrimaryKey;
			}
			set
			{
				base.PrimaryKey = value;
			}
		}

		/// <summary>
		/// Constraints and Columns return the base collections unchanged. Their attributes keep
		/// them out of the property grid and out of designer code serialization.
		/// </summary>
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
		/// <summary>
		/// The base constructor restores the columns and rows. InitVars then binds the
		/// non-serialized column fields by name; without it, every Col* accessor, and so every Val*
		/// property on the rows, would have no column to use.
		/// </summary>
		protected IndividualTable(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			this.InitVars();
		}

		/// <summary>
		/// The base DataTable calls this when it needs a new empty instance of the same type, as
		/// its Clone does.
		/// </summary>
		protected override DataTable CreateInstance()
		{
			return new IndividualTable();
		}

		/// <summary>
		/// The cast holds because base Clone builds the copy through CreateInstance. InitVars then
		/// points the copy's column fields at the columns the copy actually holds, found by name.
		/// </summary>
		public override DataTable Clone()
		{
			IndividualTable individualTable = ((IndividualTable)(base.Clone()));
			individualTable.InitVars();
			return individualTable;
		}

		/// <summary>
		/// Creates the 23 columns in a fixed order, each defaulting to DBNull. IndID, LastName,
		/// AbbrevName, RegInit, RegDate, ModInit and ModDate do not allow DBNull, so a new row
		/// needs values in all seven before it is valid. MaxLength caps the characters a string
		/// value may hold: 3 for CountryCode, 10 for BirthDate, DeathDate and the Init columns, 512
		/// for Comment, LinkList and SynList. RegDate and ModDate are DateTime, while BirthDate and
		/// DeathDate are strings.
		/// </summary>
		private void InitClass()
		{
			// Locale is rebuilt from the name of the culture of the thread that constructs the
			// table.
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			this.columnIndID = new DataColumn("IndID", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			this.columnIndID.AllowDBNull = false;
			this.columnIndID.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnIndID);
			this.columnLastName = new DataColumn("LastName", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnLastName.AllowDBNull = false;
			this.columnLastName.MaxLength = 50;
			this.columnLastName.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnLastName);
			this.columnFirstName = new DataColumn("FirstName", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnFirstName.AllowDBNull = true;
			this.columnFirstName.MaxLength = 50;
			this.columnFirstName.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnFirstName);
			this.columnAbbrevName = new DataColumn("AbbrevName", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnAbbrevName.AllowDBNull = false;
			this.columnAbbrevName.MaxLength = 100;
			this.columnAbbrevName.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnAbbrevName);
			this.columnTitle = new DataColumn("Title", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnTitle.AllowDBNull = true;
			this.columnTitle.MaxLength = 50;
			this.columnTitle.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnTitle);
			this.columnBirthPlace = new DataColumn("BirthPlace", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnBirthPlace.AllowDBNull = true;
			this.columnBirthPlace.MaxLength = 50;
			this.columnBirthPlace.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnBirthPlace);
			this.columnBirthDate = new DataColumn("BirthDate", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnBirthDate.AllowDBNull = true;
			this.columnBirthDate.MaxLength = 10;
			this.columnBirthDate.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnBirthDate);
			this.columnDeathDate = new DataColumn("DeathDate", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnDeathDate.AllowDBNull = true;
			this.columnDeathDate.MaxLength = 10;
			this.columnDeathDate.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnDeathDate);
			this.columnAddress = new DataColumn("Address", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnAddress.AllowDBNull = true;
			this.columnAddress.MaxLength = 100;
			this.columnAddress.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnAddress);
			this.columnPostOffice = new DataColumn("PostOffice", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnPostOffice.AllowDBNull = true;
			this.columnPostOffice.MaxLength = 50;
			this.columnPostOffice.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnPostOffice);
			this.columnCountryCode = new DataColumn("CountryCode", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnCountryCode.AllowDBNull = true;
			this.columnCountryCode.MaxLength = 3;
			this.columnCountryCode.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnCountryCode);
			this.columnEMail = new DataColumn("EMail", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnEMail.AllowDBNull = true;
			this.columnEMail.MaxLength = 50;
			this.columnEMail.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnEMail);
			this.columnInstitution = new DataColumn("Institution", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnInstitution.AllowDBNull = true;
			this.columnInstitution.MaxLength = 100;
			this.columnInstitution.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnInstitution);
			this.columnSpeciality = new DataColumn("Speciality", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnSpeciality.AllowDBNull = true;
			this.columnSpeciality.MaxLength = 100;
			this.columnSpeciality.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnSpeciality);
			this.columnAuthorName = new DataColumn("AuthorName", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnAuthorName.AllowDBNull = true;
			this.columnAuthorName.MaxLength = 50;
			this.columnAuthorName.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnAuthorName);
			this.columnPersInit = new DataColumn("PersInit", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnPersInit.AllowDBNull = true;
			this.columnPersInit.MaxLength = 10;
			this.columnPersInit.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnPersInit);
			this.columnComment = new DataColumn("Comment", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnComment.AllowDBNull = true;
			this.columnComment.MaxLength = 512;
			this.columnComment.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnComment);
			this.columnLinkList = new DataColumn("LinkList", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnLinkList.AllowDBNull = true;
			this.columnLinkList.MaxLength = 512;
			this.columnLinkList.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnLinkList);
			this.columnSynList = new DataColumn("SynList", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnSynList.AllowDBNull = true;
			this.columnSynList.MaxLength = 512;
			this.columnSynList.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnSynList);
			this.columnRegInit = new DataColumn("RegInit", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnRegInit.AllowDBNull = false;
			this.columnRegInit.MaxLength = 10;
			this.columnRegInit.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnRegInit);
			this.columnRegDate = new DataColumn("RegDate", typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
			this.columnRegDate.AllowDBNull = false;
			this.columnRegDate.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnRegDate);
			this.columnModInit = new DataColumn("ModInit", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			this.columnModInit.AllowDBNull = false;
			this.columnModInit.MaxLength = 10;
			this.columnModInit.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnModInit);
			this.columnModDate = new DataColumn("ModDate", typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
			this.columnModDate.AllowDBNull = false;
			this.columnModDate.DefaultValue = System.Convert.DBNull;
			base.Columns.Add(this.columnModDate);
			// Adds a unique constraint on IndID and, through the true argument, makes it the
			// primary key, which Rows.Find in FindByIndID depends on. Two rows with the same IndID
			// break this constraint.
			this.Constraints.Add(this.TableName+"_Constraint1", new DataColumn[] {
																			   this.columnIndID}, true);
			this.ExtendedProperties.Add("Generator_DataPropertyVisibility", string.Empty);
		}

		/// <summary>
		/// Binds each column field to base.Columns by name. A missing name leaves that field null,
		/// because the column collection's string indexer returns null for an unknown name.
		/// </summary>
		internal void InitVars()
		{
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
			this.columnLinkList = base.Columns["LinkList"];
			this.columnSynList = base.Columns["SynList"];
			this.columnRegInit = base.Columns["RegInit"];
			this.columnRegDate = base.Columns["RegDate"];
			this.columnModInit = base.Columns["ModInit"];
			this.columnModDate = base.Columns["ModDate"];
		}
		
		/// <summary>
		/// Enumerates the underlying Rows, so each item is a DataRow; rows created by this table
		/// are IndividualTableRow.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.Rows.GetEnumerator();
		}

		/// <summary>
		/// Checks only the upper bound. With 3 rows, an index of 3 or more returns null instead of
		/// throwing, while 0 to 2 returns that row cast to IndividualTableRow. A negative index
		/// goes straight to Rows.
		/// </summary>
		public IndividualTableRow this[int index]
		{
			get
			{
				if (this.Rows.Count <= index)
					return null;
				return (IndividualTableRow)this.Rows[index];
			}

		}

		/// <summary>
		/// Attaches a row obtained from NewRow. Rows.Add checks the column and key rules, so an
		/// unset non-null column or a duplicate IndID makes the add fail.
		/// </summary>
		public void AddRow(IndividualTableRow row)
		{
			this.Rows.Add(row);
		}

		/// <summary>
		/// The cast holds because base NewRow builds the row through NewRowFromBuilder. The row
		/// stays detached until it is passed to AddRow.
		/// </summary>
		public IndividualTableRow NewRow()
		{
			return (IndividualTableRow)base.NewRow();
		}

		/// <summary>
		/// The base class calls this hook for each new row it creates, which makes those rows
		/// IndividualTableRow.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new IndividualTableRow(builder);
		}
	
		/// <summary>
		/// Rows.Remove takes the row out of the collection entirely rather than marking it deleted,
		/// so no Deleted state is left behind.
		/// </summary>
		public void RemoveRow(IndividualTableRow row)
		{
			this.Rows.Remove(row);
		}

		/// <summary>
		/// Gives the base class the row type it uses when it creates typed row arrays.
		/// </summary>
		protected override System.Type GetRowType()
		{
			return typeof(IndividualTableRow);
		}

		/// <summary>
		/// Looks up a row through the IndID primary key set in InitClass. Rows.Find returns null
		/// when no row matches; for example, FindByIndID(7) on a table holding IDs 1 to 5 returns
		/// null.
		/// </summary>
		public IndividualTableRow FindByIndID(int indID)
		{
			return (IndividualTableRow)this.Rows.Find(new object[] {
																	   indID});
		}

	}
}
