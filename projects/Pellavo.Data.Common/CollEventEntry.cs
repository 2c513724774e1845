/*
 * Defines an in-memory ADO.NET table for event entry records, with a matching row class that
 * exposes every column as an untyped value. The default constructor builds 26 columns, their null
 * and length rules, and a unique key on ColEventEntryID inside one BeginInit/EndInit pair.
 * Deserialization and Clone get their columns another way, and then call InitVars to point the
 * private column fields at those columns by name. A typical flow is NewRow, which produces a
 * CollEventEntryTableRow through NewRowFromBuilder. The caller fills it through the Val
 * properties, commits it with AddRow, and can later look it up with FindByEventEntryID.
 */
namespace Pellavo.Data.Common {
	using System;
	using System.Data;
	using System.Runtime.Serialization;
	using System.Collections;
	using System.Xml.Serialization;
	
	
	/// <summary>
	///Represents the strongly named DataTable class.
	///</summary>
	[Serializable()]
	[System.ComponentModel.DesignTimeVisible(true)]
	public class CollEventEntryTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
		
		/// <summary>
		/// Holds the same text that the default constructor writes as a literal into TableName, so
		/// the two need to be kept equal.
		/// </summary>
		[NonSerialized()]
		public const string BaseTableName = "CollEventEntry";
		
		/// <summary>
		/// The column fields are set by InitClass when the table is built and are looked up again
		/// by name in InitVars. Each column property on the table and each Val property on a row
		/// reads these fields, so they must refer to columns held by this table.
		/// </summary>
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColEventEntryID;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColEventID;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColEntryKind;
		
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn _columnColEntryName;

        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn _columnColObjectID;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColItemID;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColTaxonID;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColPlaceID;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColEntryStatus;
		
        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn _columnColEntryStatusDate;

        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn _columnColEntryInfo1;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColEntryInfo2;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColComment;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColSortseq;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColRegInit;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColRegDate;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColModInit;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColModDate;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColImageFull;
		
		[NonSerialized()]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::System.Data.DataColumn _columnColImageThumb;

        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn _columnColEntryNumber;

        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn _columnColEntryDescr;

        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn _columnColPlaceTypeID;

        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn _columnColDocFileName;

        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn _columnColDocType;

        [NonSerialized()]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn _columnColDocContent;
		
		/// <summary>
		/// Builds the full schema. Rows can be created and added right after this constructor
		/// returns.
		/// </summary>
		public CollEventEntryTable() {
			this.TableName = "CollEventEntry";
			// BeginInit and EndInit bracket the schema setup, so the columns and the key
			// constraint are added as one initialization.
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

        /// <summary>
        ///Initializes a new instance of the CollEventEntryTable class from the settings of the specified table.
        ///</summary>
        public CollEventEntryTable(global::System.Data.DataTable table)
            : base(table.TableName)
        {
            // Reads table.DataSet, so the source table must belong to a DataSet. CaseSensitive,
            // Locale and Namespace are copied only when the source table overrides the DataSet's
            // value; otherwise this table keeps its own default.
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                this.CaseSensitive = table.CaseSensitive;
            // Locales are compared by their culture names. For example, a table in "de-DE" inside
            // a DataSet in "en-US" gets the German locale copied.
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                this.Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                this.Namespace = table.Namespace;
            // Prefix, MinimumCapacity and DisplayExpression are copied without any check. This
            // constructor adds no columns and never calls InitClass or InitVars, so the column
            // fields stay unset here.
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }

        /// <summary>
        /// The base constructor restores the columns from the serialized data. InitVars must
        /// follow, because the column fields are not restored with them.
        /// </summary>
        protected CollEventEntryTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context) {
			this.InitVars();
		}
		
		/// <summary>
		/// Called only from the default constructor. Calling it a second time would add columns
		/// with names that already exist, and a second key to ExtendedProperties.
		/// </summary>
		private void InitClass() {
			// Takes a new CultureInfo built from the name of the current thread's culture when the
			// table is created, so later culture changes on that thread do not affect this table.
			this.Locale = new System.Globalization.CultureInfo(global::System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			// Columns are added in this order, which fixes their ordinals. ColEventEntryID is 0,
			// ColEventID is 1, and so on up to ColDocContent at 25.
			this._columnColEventEntryID = new global::System.Data.DataColumn("ColEventEntryID", typeof(int), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColEventEntryID);
			this._columnColEventID = new global::System.Data.DataColumn("ColEventID", typeof(int), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColEventID);
			// typeof(Int32) is the same type as typeof(int) used for the other integer columns.
			this._columnColEntryKind = new global::System.Data.DataColumn("ColEntryKind", typeof(global::System.Int32), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColEntryKind);
			this._columnColEntryName = new global::System.Data.DataColumn("ColEntryName", typeof(global::System.String), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColEntryName);
			this._columnColObjectID = new global::System.Data.DataColumn("ColObjectID", typeof(int), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColObjectID);
			this._columnColItemID = new global::System.Data.DataColumn("ColItemID", typeof(int), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColItemID);
			this._columnColTaxonID = new global::System.Data.DataColumn("ColTaxonID", typeof(int), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColTaxonID);
			this._columnColPlaceID = new global::System.Data.DataColumn("ColPlaceID", typeof(int), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColPlaceID);
			this._columnColEntryStatus = new global::System.Data.DataColumn("ColEntryStatus", typeof(int), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColEntryStatus);
			this._columnColEntryStatusDate = new global::System.Data.DataColumn("ColEntryStatusDate", typeof(global::System.String), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColEntryStatusDate);
			this._columnColEntryInfo1 = new global::System.Data.DataColumn("ColEntryInfo1", typeof(global::System.String), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColEntryInfo1);
			this._columnColEntryInfo2 = new global::System.Data.DataColumn("ColEntryInfo2", typeof(global::System.String), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColEntryInfo2);
			this._columnColComment = new global::System.Data.DataColumn("ColComment", typeof(global::System.String), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColComment);
			this._columnColSortseq = new global::System.Data.DataColumn("ColSortseq", typeof(global::System.Int16), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColSortseq);
			this._columnColRegInit = new global::System.Data.DataColumn("ColRegInit", typeof(global::System.String), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColRegInit);
			this._columnColRegDate = new global::System.Data.DataColumn("ColRegDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColRegDate);
			this._columnColModInit = new global::System.Data.DataColumn("ColModInit", typeof(global::System.String), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColModInit);
			this._columnColModDate = new global::System.Data.DataColumn("ColModDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColModDate);
			this._columnColImageFull = new global::System.Data.DataColumn("ColImageFull", typeof(global::System.Byte[]), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColImageFull);
			this._columnColImageThumb = new global::System.Data.DataColumn("ColImageThumb", typeof(global::System.Byte[]), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this._columnColImageThumb);
			this._columnColEntryNumber = new DataColumn("ColEntryNumber", typeof(int), null, MappingType.Element);
			base.Columns.Add(this._columnColEntryNumber);
			this._columnColEntryDescr = new DataColumn("ColEntryDescr", typeof(String), null, MappingType.Element);
			base.Columns.Add(this._columnColEntryDescr);
			this._columnColPlaceTypeID = new DataColumn("ColPlaceTypeID", typeof(int), null, MappingType.Element);
			base.Columns.Add(this._columnColPlaceTypeID);
            this._columnColDocFileName = new DataColumn("ColDocFileName", typeof(string), null, MappingType.Element);
            base.Columns.Add(this._columnColDocFileName);
            this._columnColDocType = new DataColumn("ColDocType", typeof(string), null, MappingType.Element);
            base.Columns.Add(this._columnColDocType);
            this._columnColDocContent = new DataColumn("ColDocContent", typeof(Byte[]), null, MappingType.Element);
            base.Columns.Add(this._columnColDocContent);
            // The final argument, true, makes this unique constraint the primary key. The key is
            // named "CollEventEntryConstraint1" from TableName, and FindByEventEntryID depends on
            // it.
            this.Constraints.Add(new global::System.Data.UniqueConstraint(this.TableName + "Constraint1", new global::System.Data.DataColumn[] {
                        this._columnColEventEntryID}, true));
			// Each column that disallows DBNull but has DBNull as its default must get a value
			// before the row is added. Otherwise Rows.Add rejects the row. ColEventEntryID,
			// ColEventID, ColEntryKind, ColEntryName, ColRegInit, ColRegDate, ColModInit and
			// ColModDate follow this rule.
			this._columnColEventEntryID.AllowDBNull = false;
			this._columnColEventEntryID.DefaultValue = global::System.Convert.DBNull;
			this._columnColEventID.AllowDBNull = false;
			this._columnColEventID.DefaultValue = global::System.Convert.DBNull;
			this._columnColEntryKind.AllowDBNull = false;
			this._columnColEntryKind.DefaultValue = global::System.Convert.DBNull;
			this._columnColEntryName.AllowDBNull = false;
			// MaxLength applies to string columns. Assigning a 101-character name to ColEntryName
			// throws instead of cutting the text short.
			this._columnColEntryName.MaxLength = 100;
			this._columnColEntryName.DefaultValue = global::System.Convert.DBNull;
			this._columnColObjectID.AllowDBNull = true;
			this._columnColObjectID.DefaultValue = global::System.Convert.DBNull;
			this._columnColItemID.AllowDBNull = true;
			this._columnColItemID.DefaultValue = global::System.Convert.DBNull;
			this._columnColTaxonID.AllowDBNull = true;
			this._columnColTaxonID.DefaultValue = global::System.Convert.DBNull;
			this._columnColPlaceID.AllowDBNull = true;
			this._columnColPlaceID.DefaultValue = global::System.Convert.DBNull;
			this._columnColEntryStatus.AllowDBNull = true;
			this._columnColEntryStatus.DefaultValue = global::System.Convert.DBNull;
			this._columnColEntryStatusDate.AllowDBNull = true;
			// The status date is kept as text of at most 10 characters, so any format longer than
			// that is refused.
			this._columnColEntryStatusDate.MaxLength = 10;
			this._columnColEntryStatusDate.DefaultValue = global::System.Convert.DBNull;
			this._columnColEntryInfo1.AllowDBNull = true;
			this._columnColEntryInfo1.MaxLength = 100;
			this._columnColEntryInfo1.DefaultValue = global::System.Convert.DBNull;
			this._columnColEntryInfo2.AllowDBNull = true;
			this._columnColEntryInfo2.MaxLength = 100;
			this._columnColEntryInfo2.DefaultValue = global::System.Convert.DBNull;
			this._columnColComment.AllowDBNull = true;
			// ColComment allows up to 4000 characters, which is the largest MaxLength in this
			// table. ColEntryDescr allows 2048 and ColDocFileName allows 255.
			this._columnColComment.MaxLength = 4000;
			this._columnColComment.DefaultValue = global::System.Convert.DBNull;
			// The remaining columns accept DBNull, and new rows leave them at DBNull until they
			// are set.
			this._columnColSortseq.AllowDBNull = true;
			this._columnColSortseq.DefaultValue = global::System.Convert.DBNull;
			this._columnColRegInit.AllowDBNull = false;
			this._columnColRegInit.MaxLength = 10;
			this._columnColRegInit.DefaultValue = global::System.Convert.DBNull;
			this._columnColRegDate.AllowDBNull = false;
			this._columnColRegDate.DefaultValue = global::System.Convert.DBNull;
			this._columnColModInit.AllowDBNull = false;
			this._columnColModInit.MaxLength = 10;
			this._columnColModInit.DefaultValue = global::System.Convert.DBNull;
			this._columnColModDate.AllowDBNull = false;
			this._columnColModDate.DefaultValue = global::System.Convert.DBNull;
			this._columnColImageFull.AllowDBNull = true;
			this._columnColImageFull.DefaultValue = global::System.Convert.DBNull;
			this._columnColImageThumb.AllowDBNull = true;
			this._columnColImageThumb.DefaultValue = global::System.Convert.DBNull;

            this._columnColEntryNumber.AllowDBNull = true;
            this._columnColEntryNumber.DefaultValue = global::System.Convert.DBNull;

            this._columnColEntryDescr.AllowDBNull = true;
            this._columnColEntryDescr.MaxLength = 2048;
            this._columnColEntryDescr.DefaultValue = global::System.Convert.DBNull;

            this._columnColPlaceTypeID.AllowDBNull = true;
            this._columnColPlaceTypeID.DefaultValue = global::System.Convert.DBNull;

            this._columnColDocFileName.AllowDBNull = true;
            this._columnColDocFileName.MaxLength = 255;
            this._columnColDocFileName.DefaultValue = global::System.Convert.DBNull;

            this._columnColDocType.AllowDBNull = true;
            this._columnColDocType.MaxLength = 10;
            this._columnColDocType.DefaultValue = global::System.Convert.DBNull;

            this._columnColDocContent.AllowDBNull = true;
            this._columnColDocContent.DefaultValue = global::System.Convert.DBNull;

            // Adds an empty value under this key in the table's ExtendedProperties. Nothing else
            // in this file reads it.
            ExtendedProperties.Add("Generator_UserColumnName", string.Empty);
        }
		
		/// <summary>
		/// Finds each column again by name in the current Columns collection. If a name is missing,
		/// its field becomes null, and later Val reads or writes on that column fail.
		/// </summary>
		internal void InitVars() {
			this._columnColEventEntryID = base.Columns["ColEventEntryID"];
			this._columnColEventID = base.Columns["ColEventID"];
			this._columnColEntryKind = base.Columns["ColEntryKind"];
			this._columnColEntryName = base.Columns["ColEntryName"];
			this._columnColObjectID = base.Columns["ColObjectID"];
			this._columnColItemID = base.Columns["ColItemID"];
			this._columnColTaxonID = base.Columns["ColTaxonID"];
			this._columnColPlaceID = base.Columns["ColPlaceID"];
			this._columnColEntryStatus = base.Columns["ColEntryStatus"];
			this._columnColEntryStatusDate = base.Columns["ColEntryStatusDate"];
			this._columnColEntryInfo1 = base.Columns["ColEntryInfo1"];
			this._columnColEntryInfo2 = base.Columns["ColEntryInfo2"];
			this._columnColComment = base.Columns["ColComment"];
			this._columnColSortseq = base.Columns["ColSortseq"];
			this._columnColRegInit = base.Columns["ColRegInit"];
			this._columnColRegDate = base.Columns["ColRegDate"];
			this._columnColModInit = base.Columns["ColModInit"];
			this._columnColModDate = base.Columns["ColModDate"];
			this._columnColImageFull = base.Columns["ColImageFull"];
			this._columnColImageThumb = base.Columns["ColImageThumb"];
			this._columnColEntryNumber = base.Columns["ColEntryNumber"];
			this._columnColEntryDescr = base.Columns["ColEntryDescr"];
			this._columnColPlaceTypeID = base.Columns["ColPlaceTypeID"];
			this._columnColDocFileName = base.Columns["ColDocFileName"];
			this._columnColDocType = base.Columns["ColDocType"];
			this._columnColDocContent = base.Columns["ColDocContent"];
		}
		
		/// <summary>
		/// Gives the same result as Rows.Count, so it includes rows that are marked as deleted but
		/// whose changes are not yet accepted.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public int Count {
			get {
				return this.Rows.Count;
			}
		}
		
		/// <summary>
		/// Each column property returns the column object bound by InitClass or InitVars. Callers
		/// use it for indexing rows or building expressions, not for reading data.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColEventEntryID {
			get {
				return this._columnColEventEntryID;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColEventID {
			get {
				return this._columnColEventID;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColEntryKind {
			get {
				return this._columnColEntryKind;
			}
		}
		
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColEntryName {
            get
            {
                return this._columnColEntryName;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColObjectID {
			get {
				return this._columnColObjectID;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColItemID {
			get {
				return this._columnColItemID;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColTaxonID {
			get {
				return this._columnColTaxonID;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColPlaceID {
			get {
				return this._columnColPlaceID;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColEntryStatus {
			get {
				return this._columnColEntryStatus;
			}
		}
		
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColEntryStatusDate {
            get
            {
                return this._columnColEntryStatusDate;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColEntryInfo1 {
			get {
				return this._columnColEntryInfo1;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColEntryInfo2 {
			get {
				return this._columnColEntryInfo2;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColComment {
			get {
				return this._columnColComment;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColSortseq {
			get {
				return this._columnColSortseq;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColRegInit {
			get {
				return this._columnColRegInit;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColRegDate {
			get {
				return this._columnColRegDate;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColModInit {
			get {
				return this._columnColModInit;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColModDate {
			get {
				return this._columnColModDate;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColImageFull {
			get {
				return this._columnColImageFull;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.DataColumn ColImageThumb {
			get {
				return this._columnColImageThumb;
			}
		}

        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColEntryNumber {
            get
            {
                return this._columnColEntryNumber;
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColEntryDescr {
            get
            {
                return this._columnColEntryDescr;
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColPlaceTypeID {
            get
            {
                return this._columnColPlaceTypeID;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDocFileName
        {
            get
            {
                return this._columnColDocFileName;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDocType
        {
            get
            {
                return this._columnColDocType;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDocContent
        {
            get
            {
                return this._columnColDocContent;
            }
        }

        /// <summary>
        /// Passes straight through to DataTable.PrimaryKey. Clearing or changing it affects
        /// FindByEventEntryID, which searches by the key.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public new global::System.Data.DataColumn[] PrimaryKey{
			get {
				return base.PrimaryKey;
			}
			set {
				base.PrimaryKey = value;
            }
		}

        /// <summary>
        /// Returns the base ConstraintCollection, so constraints added through it, including the
        /// key from InitClass, are the table's real constraints.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public ConstraintCollection Constraints
        {
            get
            {
                return base.Constraints;
            }
        }

        /// <summary>
        /// Returns the base collection, so InitVars and the indexing of columns by name see the
        /// same columns.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public DataColumnCollection Columns
        {
            get
            {
                return base.Columns;
            }
        }

        /// <summary>
        /// Lets foreach run over the rows. Each item is a DataRow that can be cast to
        /// CollEventEntryTableRow, because GetRowType and NewRowFromBuilder create that type.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() {
			return this.Rows.GetEnumerator();
		}
		
		/// <summary>
		/// Returns null instead of throwing when the index is past the end. With 3 rows, index 3
		/// gives null.
		/// </summary>
		public CollEventEntryTableRow this[int index] {
			get {
                // Only the upper bound is checked. A negative index still reaches Rows[index],
                // which throws.
                if (this.Rows.Count <= index)
                    return null;
                else 
                    return ((CollEventEntryTableRow)(this.Rows[index]));
			}
		}
		
		/// <summary>
		/// The row must come from this table's NewRow. Rows.Add then checks the non-null columns,
		/// the MaxLength limits and the unique ColEventEntryID, and throws if any of them fails.
		/// </summary>
		public void AddRow(CollEventEntryTableRow row) {
			this.Rows.Add(row);
		}
		
		/// <summary>
		/// base.NewRow builds the row through NewRowFromBuilder, so the cast always succeeds. The
		/// row it returns is detached until it is passed to AddRow.
		/// </summary>
		public CollEventEntryTableRow NewRow() {
			return ((CollEventEntryTableRow)(base.NewRow()));
		}
		
		/// <summary>
		/// DataTable calls this whenever it needs a row object, so every row in this table is a
		/// CollEventEntryTableRow.
		/// </summary>
		protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
			return new CollEventEntryTableRow(builder);
		}
		
		/// <summary>
		/// DataRowCollection.Remove takes the row out of the table at once, instead of marking it
		/// as Deleted. An adapter therefore sees no pending delete for a row removed this way.
		/// </summary>
		public void RemoveRow(CollEventEntryTableRow row) {
            this.Rows.Remove(row);
		}
		
		/// <summary>
		/// Tells DataTable which row type to use when it creates row arrays, in line with
		/// NewRowFromBuilder.
		/// </summary>
		protected override global::System.Type GetRowType() {
			return typeof(CollEventEntryTableRow);
		}
		
		/// <summary>
		/// Rows.Find searches the primary key set up by the unique constraint in InitClass. It
		/// returns null when no row has this ID, and it throws if the primary key has been cleared.
		/// </summary>
		public CollEventEntryTableRow FindByEventEntryID(int eventEntryID) {
            return ((CollEventEntryTableRow)(Rows.Find(new object[] {
                        eventEntryID})));
		}

        /// <summary>
        /// base.Clone makes the new table through CreateInstance and copies the schema into it
        /// without any rows.
        /// </summary>
        public override global::System.Data.DataTable Clone()
        {
            CollEventEntryTable cln = ((CollEventEntryTable)(base.Clone()));
            // Points the copy's column fields at the copy's own columns by name, so its column and
            // Val properties work on the copy.
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Uses the default constructor, so the instance that Clone starts from already has the
        /// full schema from InitClass.
        /// </summary>
        protected override global::System.Data.DataTable CreateInstance()
        {
            return new CollEventEntryTable();
        }

    }

	/// <summary>
	/// Typed row for CollEventEntryTable. Each Val property reads or writes one column through the
	/// table's column objects, so it depends on the table's column fields being bound.
	/// </summary>
	public class CollEventEntryTableRow : global::System.Data.DataRow {
		
		/// <summary>
		/// Internal because rows are created only by the table, through NewRowFromBuilder and the
		/// builder that DataTable passes in.
		/// </summary>
		internal CollEventEntryTableRow(global::System.Data.DataRowBuilder rb) : 
				base(rb) {
		}
		
        /// <summary>
        /// Casts the owning table back to CollEventEntryTable. Every Val property goes through this
        /// to reach its column.
        /// </summary>
        public new CollEventEntryTable Table
        {
            get
            {
                return ((CollEventEntryTable)(base.Table));
            }
        }

        /// <summary>
        /// Values are passed as object. An empty cell reads back as DBNull.Value, not as null, so
        /// callers must check for DBNull before casting to int.
        /// </summary>
        public object ValEventEntryID
        {
            get
            {
                return this[this.Table.ColEventEntryID];
            }
            set
            {
                // The DataRow indexer converts and checks the value against the column's type. A
                // value that cannot be converted to an int is rejected with an exception.
                this[this.Table.ColEventEntryID] = value;
            }
        }

        public object ValEventID
        {
            get
            {
                return this[this.Table.ColEventID];
            }
            set
            {
                this[this.Table.ColEventID] = value;
            }
        }

        public object ValEntryKind
        {
            get
            {
                return this[this.Table.ColEntryKind];
            }
            set
            {
                this[this.Table.ColEntryKind] = value;
            }
        }

        /// <summary>
        /// Reads and writes ColEntryName. On an attached row, DBNull is refused because the column
        /// disallows nulls, and text longer than 100 characters is refused as well.
        /// </summary>
        public object ValEntryName
        {
            get
            {
                return this[this.Table.ColEntryName];
            }
            set
            {
                this[this.Table.ColEntryName] = value;
            }
        }

        public object ValObjectID
        {
            get
            {
                return this[this.Table.ColObjectID];
            }
            set
            {
                this[this.Table.ColObjectID] = value;
            }
        }

        public object ValItemID
        {
            get
            {
                return this[this.Table.ColItemID];
            }
            set
            {
                this[this.Table.ColItemID] = value;
            }
        }

        public object ValTaxonID
        {
            get
            {
                return this[this.Table.ColTaxonID];
            }
            set
            {
                this[this.Table.ColTaxonID] = value;
            }
        }

        public object ValPlaceID
        {
            get
            {
                return this[this.Table.ColPlaceID];
            }
            set
            {
                this[this.Table.ColPlaceID] = value;
            }
        }

        public object ValEntryStatus
        {
            get
            {
                return this[this.Table.ColEntryStatus];
            }
            set
            {
                this[this.Table.ColEntryStatus] = value;
            }
        }

        /// <summary>
        /// ColEntryStatusDate holds up to 10 characters of text, so a DateTime assigned here is
        /// converted to a string and must fit within that length.
        /// </summary>
        public object ValEntryStatusDate
        {
            get
            {
                return this[this.Table.ColEntryStatusDate];
            }
            set
            {
                this[this.Table.ColEntryStatusDate] = value;
            }
        }

        public object ValEntryInfo1
        {
            get
            {
                return this[this.Table.ColEntryInfo1];
            }
            set
            {
                this[this.Table.ColEntryInfo1] = value;
            }
        }

        public object ValEntryInfo2
        {
            get
            {
                return this[this.Table.ColEntryInfo2];
            }
            set
            {
                this[this.Table.ColEntryInfo2] = value;
            }
        }

        public object ValComment
        {
            get
            {
                return this[this.Table.ColComment];
            }
            set
            {
                this[this.Table.ColComment] = value;
            }
        }

        /// <summary>
        /// ColSortseq is Int16, so a value such as 40000 cannot be stored even though the property
        /// takes any object.
        /// </summary>
        public object ValSortseq
        {
            get
            {
                return this[this.Table.ColSortseq];
            }
            set
            {
                this[this.Table.ColSortseq] = value;
            }
        }

        public object ValRegInit
        {
            get
            {
                return this[this.Table.ColRegInit];
            }
            set
            {
                this[this.Table.ColRegInit] = value;
            }
        }

        /// <summary>
        /// ColRegDate is a DateTime column that must be set before the row is added, like
        /// ColModDate.
        /// </summary>
        public object ValRegDate
        {
            get
            {
                return this[this.Table.ColRegDate];
            }
            set
            {
                this[this.Table.ColRegDate] = value;
            }
        }

        public object ValModInit
        {
            get
            {
                return this[this.Table.ColModInit];
            }
            set
            {
                this[this.Table.ColModInit] = value;
            }
        }

        public object ValModDate
        {
            get
            {
                return this[this.Table.ColModDate];
            }
            set
            {
                this[this.Table.ColModDate] = value;
            }
        }

        /// <summary>
        /// The byte array is stored as given. Reading it back gives DBNull.Value when no image was
        /// set.
        /// </summary>
        public object ValImageFull
        {
            get
            {
                return this[this.Table.ColImageFull];
            }
            set
            {
                this[this.Table.ColImageFull] = value;
            }
        }

        public object ValImageThumb
        {
            get
            {
                return this[this.Table.ColImageThumb];
            }
            set
            {
                this[this.Table.ColImageThumb] = value;
            }
        }

        public object ValEntryNumber
        {
            get
            {
                return this[this.Table.ColEntryNumber];
            }
            set
            {
                this[this.Table.ColEntryNumber] = value;
            }
        }

        public object ValEntryDescr
        {
            get
            {
                return this[this.Table.ColEntryDescr];
            }
            set
            {
                this[this.Table.ColEntryDescr] = value;
            }
        }

        public object ValPlaceTypeID
        {
            get
            {
                return this[this.Table.ColPlaceTypeID];
            }
            set
            {
                this[this.Table.ColPlaceTypeID] = value;
            }
        }

        public object ValDocFileName
        {
            get
            {
                return this[this.Table.ColDocFileName];
            }
            set
            {
                this[this.Table.ColDocFileName] = value;
            }
        }

        public object ValDocType
        {
            get
            {
                return this[this.Table.ColDocType];
            }
            set
            {
                this[this.Table.ColDocType] = value;
            }
        }

        /// <summary>
        /// Last of the accessors. It reads and writes ColDocContent, the raw document bytes,
        /// alongside ColDocFileName and ColDocType.
        /// </summary>
        public object ValDocContent
        {
            get
            {
                return this[this.Table.ColDocContent];
            }
            set
            {
                this[this.Table.ColDocContent] = value;
            }
        }
    }
}
