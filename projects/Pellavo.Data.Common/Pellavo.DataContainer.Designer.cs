namespace Pellavo.Data.Common {
    /// <summary>
    ///Represents the strongly typed CollObjectPda table.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class CollObjectPdaView : global::System.Data.DataTable, global::System.Collections.IEnumerable {
        
        [global::System.NonSerialized()]
        public const string BaseViewName = "CollObjectPda";
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCollID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnObjectID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnTaxonID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnTaxonName;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnGroupID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnGroupIDParent;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAccYear;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAccNo;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAccTypeID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAccNoFull;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnDetTypeID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnDetLevelID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnDetDate;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnDetPerson;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnDetComment;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnProvenanceID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnPropHistID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnMatTypeID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnSpecCount;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnSexTypeID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnComment;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnRegInit;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnRegDate;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModDate;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModInit;
        
        public CollObjectPdaView() {
            this.TableName = "CollObjectPda";
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

		public CollObjectPdaView(global::System.Data.DataTable table) {
			this.TableName = table.TableName;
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

        protected CollObjectPdaView(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        private void InitConstraints() {
            this.Constraints.Add(new global::System.Data.UniqueConstraint(this.TableName + "Constraint2", new global::System.Data.DataColumn[] {
                            this.ColObjectID}, true));
        }
        
        private void InitClass() {
            this.Locale = new global::System.Globalization.CultureInfo(global::System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            this.columnCollID = new global::System.Data.DataColumn("ColCollID", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnCollID);
            this.columnObjectID = new global::System.Data.DataColumn("ColObjectID", typeof(int), null, global::System.Data.MappingType.Element);
            this.columnObjectID.AllowDBNull = true;
            base.Columns.Add(this.columnObjectID);
            this.columnTaxonID = new global::System.Data.DataColumn("ColTaxonID", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnTaxonID);
            this.columnTaxonName = new global::System.Data.DataColumn("ColTaxonName", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnTaxonName.MaxLength = 255;
            base.Columns.Add(this.columnTaxonName);
            this.columnGroupID = new global::System.Data.DataColumn("ColGroupID", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnGroupID);
            this.columnGroupIDParent = new global::System.Data.DataColumn("ColGroupIDParent", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnGroupIDParent);
            this.columnAccYear = new global::System.Data.DataColumn("ColAccYear", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnAccYear.MaxLength = 4;
            base.Columns.Add(this.columnAccYear);
            this.columnAccNo = new global::System.Data.DataColumn("ColAccNo", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnAccNo);
            this.columnAccTypeID = new global::System.Data.DataColumn("ColAccTypeID", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnAccTypeID);
            this.columnAccNoFull = new global::System.Data.DataColumn("ColAccNoFull", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnAccNoFull.MaxLength = 30;
            base.Columns.Add(this.columnAccNoFull);
            this.columnDetTypeID = new global::System.Data.DataColumn("ColDetTypeID", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnDetTypeID);
            this.columnDetLevelID = new global::System.Data.DataColumn("ColDetLevelID", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnDetLevelID);
            this.columnDetDate = new global::System.Data.DataColumn("ColDetDate", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnDetDate.MaxLength = 10;
            base.Columns.Add(this.columnDetDate);
            this.columnDetPerson = new global::System.Data.DataColumn("ColDetPerson", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnDetPerson.MaxLength = 255;
            base.Columns.Add(this.columnDetPerson);
            this.columnDetComment = new global::System.Data.DataColumn("ColDetComment", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnDetComment.MaxLength = 2048;
            base.Columns.Add(this.columnDetComment);
            this.columnProvenanceID = new global::System.Data.DataColumn("ColProvenanceID", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnProvenanceID);
            this.columnPropHistID = new global::System.Data.DataColumn("ColPropHistID", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnPropHistID);
            this.columnMatTypeID = new global::System.Data.DataColumn("ColMatTypeID", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnMatTypeID);
            this.columnSpecCount = new global::System.Data.DataColumn("ColSpecCount", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnSpecCount.MaxLength = 50;
            base.Columns.Add(this.columnSpecCount);
            this.columnSexTypeID = new global::System.Data.DataColumn("ColSexTypeID", typeof(int), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnSexTypeID);
            this.columnComment = new global::System.Data.DataColumn("ColComment", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnComment.MaxLength = 2048;
            base.Columns.Add(this.columnComment);
            this.columnRegInit = new global::System.Data.DataColumn("ColRegInit", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnRegInit.MaxLength = 10;
            base.Columns.Add(this.columnRegInit);
            this.columnRegDate = new global::System.Data.DataColumn("ColRegDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnRegDate);
            this.columnModDate = new global::System.Data.DataColumn("ColModDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
            base.Columns.Add(this.columnModDate);
            this.columnModInit = new global::System.Data.DataColumn("ColModInit", typeof(string), null, global::System.Data.MappingType.Element);
            this.columnModInit.MaxLength = 10;
            base.Columns.Add(this.columnModInit);
            this.InitConstraints();
            this.ExtendedProperties.Add("Generator_DataSetName", "Pellavo_System_DataSet");
        }

        internal void InitVars() {
            this.columnCollID = base.Columns["ColCollID"];
            this.columnObjectID = base.Columns["ColObjectID"];
            this.columnTaxonID = base.Columns["ColTaxonID"];
            this.columnTaxonName = base.Columns["ColTaxonName"];
            this.columnGroupID = base.Columns["ColGroupID"];
            this.columnGroupIDParent = base.Columns["ColGroupIDParent"];
            this.columnAccYear = base.Columns["ColAccYear"];
            this.columnAccNo = base.Columns["ColAccNo"];
            this.columnAccTypeID = base.Columns["ColAccTypeID"];
            this.columnAccNoFull = base.Columns["ColAccNoFull"];
            this.columnDetTypeID = base.Columns["ColDetTypeID"];
            this.columnDetLevelID = base.Columns["ColDetLevelID"];
            this.columnDetDate = base.Columns["ColDetDate"];
            this.columnDetPerson = base.Columns["ColDetPerson"];
            this.columnDetComment = base.Columns["ColDetComment"];
            this.columnProvenanceID = base.Columns["ColProvenanceID"];
            this.columnPropHistID = base.Columns["ColPropHistID"];
            this.columnMatTypeID = base.Columns["ColMatTypeID"];
            this.columnSpecCount = base.Columns["ColSpecCount"];
            this.columnSexTypeID = base.Columns["ColSexTypeID"];
            this.columnComment = base.Columns["ColComment"];
            this.columnRegInit = base.Columns["ColRegInit"];
            this.columnRegDate = base.Columns["ColRegDate"];
            this.columnModDate = base.Columns["ColModDate"];
            this.columnModInit = base.Columns["ColModInit"];
        }
        
		/// <summary>
		/// Allows a custom version of the Clone() method to be created.
		/// </summary>
		/// <returns>
		/// The cloned <see cref="T:System.Data.DataTable"/>.
		/// </returns>
        protected override global::System.Data.DataTable CreateInstance() {
            return new CollObjectPdaView();
        }

		/// <summary>
		/// Clones the table's structure and the constraints.
		/// </summary>
		/// <returns>
		/// The cloned <see cref="T:System.Data.DataTable"/>.
		/// </returns>
        public override global::System.Data.DataTable Clone() {
			var cln = (CollObjectPdaView)base.Clone();
            cln.InitVars();
			return cln;
		}

        /// <summary>
        ///Gets the count of the number of <see cref="CollObjectPdaViewRow"/>  objects in this <see cref="CollObjectPdaView"/> .
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColCollID'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCollID {
            get {
                return this.columnCollID;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColObjectID'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColObjectID {
            get {
                return this.columnObjectID;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColTaxonID'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColTaxonID {
            get {
                return this.columnTaxonID;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColTaxonName'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColTaxonName {
            get {
                return this.columnTaxonName;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColGroupID'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColGroupID {
            get {
                return this.columnGroupID;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColGroupIDParent'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColGroupIDParent {
            get {
                return this.columnGroupIDParent;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColAccYear'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAccYear {
            get {
                return this.columnAccYear;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColAccNo'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAccNo {
            get {
                return this.columnAccNo;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColAccTypeID'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAccTypeID {
            get {
                return this.columnAccTypeID;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColAccNoFull'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAccNoFull {
            get {
                return this.columnAccNoFull;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColDetTypeID'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDetTypeID {
            get {
                return this.columnDetTypeID;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColDetLevelID'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDetLevelID {
            get {
                return this.columnDetLevelID;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColDetDate'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDetDate {
            get {
                return this.columnDetDate;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColDetPerson'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDetPerson {
            get {
                return this.columnDetPerson;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColDetComment'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDetComment {
            get {
                return this.columnDetComment;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColProvenanceID'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColProvenanceID {
            get {
                return this.columnProvenanceID;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColPropHistID'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColPropHistID {
            get {
                return this.columnPropHistID;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColMatTypeID'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColMatTypeID {
            get {
                return this.columnMatTypeID;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColSpecCount'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColSpecCount {
            get {
                return this.columnSpecCount;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColSexTypeID'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColSexTypeID {
            get {
                return this.columnSexTypeID;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColComment'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColComment {
            get {
                return this.columnComment;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColRegInit'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColRegInit {
            get {
                return this.columnRegInit;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColRegDate'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColRegDate {
            get {
                return this.columnRegDate;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColModDate'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColModDate {
            get {
                return this.columnModDate;
            }
        }

        /// <summary>
        ///Gets the <see cref="global::System.Data.DataColumn"/>  that holds the values for the column 'ColModInit'.
        ///</summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColModInit {
            get {
                return this.columnModInit;
            }
        }
        /// <summary>
        ///Gets the <see cref="global::Pellavo.Data.Common.CollObjectPdaViewRow"/>	at the specified index.
        /// </summary>
        /// <returns>
        /// The <see cref="global::Pellavo.Data.Common.CollObjectPdaViewRow"/>, or null if the index lies beyond the last row.
        /// </returns>
        public CollObjectPdaViewRow this[int index] {
            get {
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                return ((CollObjectPdaViewRow)(this.Rows[index]));
            }
        }

		/// <summary>
		/// Adds the given value.
		/// </summary>
		/// <param name="row">
		/// The added <see cref="global::Pellavo.Data.Common.CollObjectPdaViewRow"/> .
		/// </param>
        public void AddRow(CollObjectPdaViewRow row) {
            this.Rows.Add(row);
        }

		/// <summary>
		/// Creates a new object of type <see cref="global::Pellavo.Data.Common.CollObjectPdaViewRow"/> .
		/// </summary>
		/// <returns>
		/// <see cref="global::Pellavo.Data.Common.CollObjectPdaViewRow"/> 
		/// </returns>
        public CollObjectPdaViewRow NewRow() {
            return ((CollObjectPdaViewRow)(base.NewRow()));
        }

		/// <summary>
		/// Creates a new <see cref="CollObjectPdaViewRow"/> from the given <paramref name="builder"/>.
		/// </summary>
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new CollObjectPdaViewRow(builder);
        }
        
        /// <summary>
        ///Removes the specified <see cref="CollObjectPdaViewRow"/> .
        /// </summary>
		/// <param name="row">
		/// The removed <see cref="global::Pellavo.Data.Common.CollObjectPdaViewRow"/> .
		/// </param>
        public void RemoveRow(CollObjectPdaViewRow row) {
            this.Rows.Remove(row);
        }

        /// <summary>
		/// Gets the type of the row.
        /// </summary>
        protected override global::System.Type GetRowType() {
            return typeof(CollObjectPdaViewRow);
        }

		/// <summary>
		/// Gets the <see cref="CollObjectPdaViewRow"/> enumerator.
		/// </summary>
		/// <returns>
		/// The <see cref="global::System.Collections.IEnumerator"/> .
		/// </returns>
        public global::System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public new global::System.Data.DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }
    }

    /// <summary>
    ///Represents strongly named DataRow class.
    ///</summary>
    public class CollObjectPdaViewRow : global::System.Data.DataRow {
        internal CollObjectPdaViewRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
        
        public CollObjectPdaView Table {
            get {
                return ((CollObjectPdaView)(base.Table));
            }
        }
        
        public object ValCollID {
            get {
                return this[this.Table.ColCollID];
            }
            set {
                this[this.Table.ColCollID] = value;
            }
        }
        
        public object ValObjectID {
            get {
                return this[this.Table.ColObjectID];
            }
            set {
                this[this.Table.ColObjectID] = value;
            }
        }
        
        public object ValTaxonID {
            get {
                return this[this.Table.ColTaxonID];
            }
            set {
                this[this.Table.ColTaxonID] = value;
            }
        }
        
        public object ValTaxonName {
            get {
                return this[this.Table.ColTaxonName];
            }
            set {
                this[this.Table.ColTaxonName] = value;
            }
        }
        
        public object ValGroupID {
            get {
                return this[this.Table.ColGroupID];
            }
            set {
                this[this.Table.ColGroupID] = value;
            }
        }
        
        public object ValGroupIDParent {
            get {
                return this[this.Table.ColGroupIDParent];
            }
            set {
                this[this.Table.ColGroupIDParent] = value;
            }
        }
        
        public object ValAccYear {
            get {
                return this[this.Table.ColAccYear];
            }
            set {
                this[this.Table.ColAccYear] = value;
            }
        }
        
        public object ValAccNo {
            get {
                return this[this.Table.ColAccNo];
            }
            set {
                this[this.Table.ColAccNo] = value;
            }
        }
        
        public object ValAccTypeID {
            get {
                return this[this.Table.ColAccTypeID];
            }
            set {
                this[this.Table.ColAccTypeID] = value;
            }
        }
        
        public object ValAccNoFull {
            get {
                return this[this.Table.ColAccNoFull];
            }
            set {
                this[this.Table.ColAccNoFull] = value;
            }
        }
        
        public object ValDetTypeID {
            get {
                return this[this.Table.ColDetTypeID];
            }
            set {
                this[this.Table.ColDetTypeID] = value;
            }
        }
        
        public object ValDetLevelID {
            get {
                return this[this.Table.ColDetLevelID];
            }
            set {
                this[this.Table.ColDetLevelID] = value;
            }
        }
        
        public object ValDetDate {
            get {
                return this[this.Table.ColDetDate];
            }
            set {
                this[this.Table.ColDetDate] = value;
            }
        }
        
        public object ValDetPerson {
            get {
                return this[this.Table.ColDetPerson];
            }
            set {
                this[this.Table.ColDetPerson] = value;
            }
        }
        
        public object ValDetComment {
            get {
                return this[this.Table.ColDetComment];
            }
            set {
                this[this.Table.ColDetComment] = value;
            }
        }
        
        public object ValProvenanceID {
            get {
                return this[this.Table.ColProvenanceID];
            }
            set {
                this[this.Table.ColProvenanceID] = value;
            }
        }
        
        public object ValPropHistID {
            get {
                return this[this.Table.ColPropHistID];
            }
            set {
                this[this.Table.ColPropHistID] = value;
            }
        }
        
        public object ValMatTypeID {
            get {
                return this[this.Table.ColMatTypeID];
            }
            set {
                this[this.Table.ColMatTypeID] = value;
            }
        }
        
        public object ValSpecCount {
            get {
                return this[this.Table.ColSpecCount];
            }
            set {
                this[this.Table.ColSpecCount] = value;
            }
        }
        
        public object ValSexTypeID {
            get {
                return this[this.Table.ColSexTypeID];
            }
            set {
                this[this.Table.ColSexTypeID] = value;
            }
        }
        
        public object ValComment {
            get {
                return this[this.Table.ColComment];
            }
            set {
                this[this.Table.ColComment] = value;
            }
        }
        
        public object ValRegInit {
            get {
                return this[this.Table.ColRegInit];
            }
            set {
                this[this.Table.ColRegInit] = value;
            }
        }
        
        public object ValRegDate {
            get {
                return this[this.Table.ColRegDate];
            }
            set {
                this[this.Table.ColRegDate] = value;
            }
        }
        
        public object ValModDate {
            get {
                return this[this.Table.ColModDate];
            }
            set {
                this[this.Table.ColModDate] = value;
            }
        }
        
        public object ValModInit {
            get {
                return this[this.Table.ColModInit];
            }
            set {
                this[this.Table.ColModInit] = value;
            }
        }
    }
}
