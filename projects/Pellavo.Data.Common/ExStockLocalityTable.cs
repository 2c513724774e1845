/*
 * Defines a DataTable with a fixed schema of 34 typed columns and a DataRow subclass whose
 * properties read and write those columns by name. The parameterless constructor builds the schema
 * in InitClass: each column is created, given its nullability, maximum length and a DBNull
 * default, added to Columns and kept in a private field. A unique primary-key constraint on
 * ExItemID is added last. After deserialization or Clone, InitVars re-reads the same fields from
 * Columns by the same name arguments, so the Col properties, the row's Val properties and
 * FindByExItemID keep pointing at this table's own columns.
 */
namespace Pellavo.Data.Common {

    /// <summary>
    ///Represents the strongly named DataTable class.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class ExStockLocalityTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
        
        /// <summary>
        /// A compile-time constant, so its value is copied into any assembly that reads it when
        /// that assembly is built; changing it here requires rebuilding those callers.
        /// </summary>
        [global::System.NonSerialized()]
        public const string BaseTableName = "ExStockLocality";
        
        /// <summary>
        /// Each column field is set by InitClass when the schema is built and again by InitVars
        /// when it must be re-bound to an existing Columns entry. The fields are NonSerialized, so
        /// after binary deserialization they stay null until InitVars runs.
        /// </summary>
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnExItemID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnJobID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnExItemStatus;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnExUpdKind;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnExSourceRow;
        
        /// <summary>
        /// This field and the five above it back the int columns that InitClass marks as not
        /// allowing DBNull; the fields that follow, up to the comment column, back nullable
        /// columns.
        /// </summary>
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnLocID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCountryCode;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCountry;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnOceanID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnOceanCode;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnDiv1ID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnDiv1Name;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnDiv2ID;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnDiv2Name;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnLocality;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAltitudeFrom;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAltitudeTo;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAltitudeUnit;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAltitudeFromText;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnAltitudeToText;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnGeoDatum;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnGeoDatumText;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCoordSource;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCoordFormat;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCoordOrigX;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCoordOrigY;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCoordOk;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCoordPrecision;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnCoordTrueness;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnComment;
        
        /// <summary>
        /// This field and the three after it back required columns again: two strings of at most 10
        /// characters and two DateTime values.
        /// </summary>
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnRegInit;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnRegDate;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModInit;
        
        [global::System.NonSerialized()]
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Data.DataColumn columnModDate;
        
        /// <summary>
        /// Passes r.ct(...) to DataTable(string), which sets TableName; InitClass later uses that
        /// TableName as the start of the primary-key constraint name. The schema is then built
        /// inside one BeginInit/EndInit initialization block.
        /// </summary>
        public ExStockLocalityTable() : 
                base(r.ct(-302334991)) {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Copies table-level settings from table, not its columns, rows or constraints. table must
        /// belong to a DataSet, because that DataSet's CaseSensitive, Locale and Namespace are read
        /// to decide which settings to copy.
        /// </summary>
        public ExStockLocalityTable(global::System.Data.DataTable table) {
            this.TableName = table.TableName;
            // Case sensitivity, locale and namespace are copied only when table overrides its
            // DataSet's value; when they match, this new table keeps its own default.
            if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                this.CaseSensitive = table.CaseSensitive;
            }
            // Locales are compared by their ToString names, so two distinct CultureInfo objects
            // for the same culture, e.g. both "fi-FI", count as equal and nothing is copied.
            if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                this.Locale = table.Locale;
            }
            if ((table.Namespace != table.DataSet.Namespace)) {
                this.Namespace = table.Namespace;
            }
            // Prefix, MinimumCapacity and DisplayExpression are copied whatever the DataSet holds.
            this.Prefix = table.Prefix;
            this.MinimumCapacity = table.MinimumCapacity;
            this.DisplayExpression = table.DisplayExpression;
        }
        
        /// <summary>
        /// base(info, context) restores columns and rows from serialized data. The column fields
        /// are NonSerialized, so InitVars must run next to point them at the restored columns;
        /// otherwise every Col and Val property would work with null.
        /// </summary>
        protected ExStockLocalityTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            this.InitVars();
        }
        
        /// <summary>
        /// Columns are added in a fixed order that sets each one's ordinal, so code using ItemArray
        /// or integer column indexes depends on this order; moving a block here shifts every later
        /// ordinal.
        /// </summary>
        private void InitClass() {
            // Locale is built from the current thread's culture name at construction, so string
            // comparisons in sorting and filtering follow the culture of the thread that created
            // the table.
            this.Locale = new System.Globalization.CultureInfo(global::System.Threading.Thread.CurrentThread.CurrentCulture.Name);
            // string.Empty as the expression makes this a stored, not computed, column, and
            // MappingType.Element writes it as an XML element; every column below uses the same
            // two arguments.
            this.columnExItemID = new global::System.Data.DataColumn(r.ct(-302341384), typeof(int), string.Empty, global::System.Data.MappingType.Element);
            // AllowDBNull false with a DBNull default means a new row fails with
            // NoNullAllowedException when added, until this value is set; the same holds for every
            // column below whose AllowDBNull is false.
            this.columnExItemID.AllowDBNull = false;
            this.columnExItemID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnExItemID);
            // JobID, ExItemStatus, ExUpdKind and ExSourceRow repeat ExItemID's settings: required
            // int columns with no usable default, but without the uniqueness that only ExItemID
            // gets.
            this.columnJobID = new global::System.Data.DataColumn(r.ct(-302341399), typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnJobID.AllowDBNull = false;
            this.columnJobID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnJobID);
            this.columnExItemStatus = new global::System.Data.DataColumn(r.ct(-302341411), typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnExItemStatus.AllowDBNull = false;
            this.columnExItemStatus.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnExItemStatus);
            this.columnExUpdKind = new global::System.Data.DataColumn(r.ct(-302341430), typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnExUpdKind.AllowDBNull = false;
            this.columnExUpdKind.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnExUpdKind);
            this.columnExSourceRow = new global::System.Data.DataColumn(r.ct(-302341574), typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnExSourceRow.AllowDBNull = false;
            this.columnExSourceRow.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnExSourceRow);
            // LocID is the last required int column; from CountryCode on, columns accept DBNull
            // until the RegInit group near the end.
            this.columnLocID = new global::System.Data.DataColumn(r.ct(-302345657), typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnLocID.AllowDBNull = false;
            this.columnLocID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnLocID);
            // MaxLength applies to string columns and makes the row reject any longer value at the
            // moment it is assigned; this one allows at most 3 characters.
            this.columnCountryCode = new global::System.Data.DataColumn(r.ct(-302346264), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnCountryCode.AllowDBNull = true;
            this.columnCountryCode.MaxLength = 3;
            this.columnCountryCode.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnCountryCode);
            // Country, Div1Name, Div2Name and CoordSource share a 50-character limit.
            this.columnCountry = new global::System.Data.DataColumn(r.ct(-302347323), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnCountry.AllowDBNull = true;
            this.columnCountry.MaxLength = 50;
            this.columnCountry.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnCountry);
            // Nullable int columns like this one start as DBNull.Value in a new row and may stay
            // that way when the row is added.
            this.columnOceanID = new global::System.Data.DataColumn(r.ct(-302343637), typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnOceanID.AllowDBNull = true;
            this.columnOceanID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnOceanID);
            // OceanCode and AltitudeUnit allow at most 10 characters.
            this.columnOceanCode = new global::System.Data.DataColumn(r.ct(-302338923), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnOceanCode.AllowDBNull = true;
            this.columnOceanCode.MaxLength = 10;
            this.columnOceanCode.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnOceanCode);
            // Div1ID and Div1Name, like Div2ID and Div2Name, are independent columns; no relation
            // or constraint here keeps an ID and its name in step.
            this.columnDiv1ID = new global::System.Data.DataColumn(r.ct(-302340671), typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnDiv1ID.AllowDBNull = true;
            this.columnDiv1ID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnDiv1ID);
            this.columnDiv1Name = new global::System.Data.DataColumn(r.ct(-302343559), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnDiv1Name.AllowDBNull = true;
            this.columnDiv1Name.MaxLength = 50;
            this.columnDiv1Name.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnDiv1Name);
            this.columnDiv2ID = new global::System.Data.DataColumn(r.ct(-302340763), typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnDiv2ID.AllowDBNull = true;
            this.columnDiv2ID.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnDiv2ID);
            this.columnDiv2Name = new global::System.Data.DataColumn(r.ct(-302343574), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnDiv2Name.AllowDBNull = true;
            this.columnDiv2Name.MaxLength = 50;
            this.columnDiv2Name.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnDiv2Name);
            // Locality and Comment have the widest limit in the table, 512 characters.
            this.columnLocality = new global::System.Data.DataColumn(r.ct(-302343589), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnLocality.AllowDBNull = true;
            this.columnLocality.MaxLength = 512;
            this.columnLocality.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnLocality);
            // AltitudeFrom and AltitudeTo are decimal, while AltitudeFromText and AltitudeToText
            // hold up to 20 characters of text; no constraint here ties a number to its text
            // column.
            this.columnAltitudeFrom = new global::System.Data.DataColumn(r.ct(-302343257), typeof(decimal), string.Empty, global::System.Data.MappingType.Element);
            this.columnAltitudeFrom.AllowDBNull = true;
            this.columnAltitudeFrom.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnAltitudeFrom);
            this.columnAltitudeTo = new global::System.Data.DataColumn(r.ct(-302343276), typeof(decimal), string.Empty, global::System.Data.MappingType.Element);
            this.columnAltitudeTo.AllowDBNull = true;
            this.columnAltitudeTo.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnAltitudeTo);
            this.columnAltitudeUnit = new global::System.Data.DataColumn(r.ct(-302343293), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnAltitudeUnit.AllowDBNull = true;
            this.columnAltitudeUnit.MaxLength = 10;
            this.columnAltitudeUnit.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnAltitudeUnit);
            // Text counterparts of the altitude values, each limited to 20 characters and stored
            // separately from the decimals.
            this.columnAltitudeFromText = new global::System.Data.DataColumn(r.ct(-302336598), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnAltitudeFromText.AllowDBNull = true;
            this.columnAltitudeFromText.MaxLength = 20;
            this.columnAltitudeFromText.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnAltitudeFromText);
            this.columnAltitudeToText = new global::System.Data.DataColumn(r.ct(-302336637), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnAltitudeToText.AllowDBNull = true;
            this.columnAltitudeToText.MaxLength = 20;
            this.columnAltitudeToText.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnAltitudeToText);
            // GeoDatum and CoordFormat are nullable ints; GeoDatumText beside it is a separate
            // 15-character string.
            this.columnGeoDatum = new global::System.Data.DataColumn(r.ct(-302345546), typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnGeoDatum.AllowDBNull = true;
            this.columnGeoDatum.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnGeoDatum);
            this.columnGeoDatumText = new global::System.Data.DataColumn(r.ct(-302336514), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnGeoDatumText.AllowDBNull = true;
            this.columnGeoDatumText.MaxLength = 15;
            this.columnGeoDatumText.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnGeoDatumText);
            this.columnCoordSource = new global::System.Data.DataColumn(r.ct(-302336533), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnCoordSource.AllowDBNull = true;
            this.columnCoordSource.MaxLength = 50;
            this.columnCoordSource.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnCoordSource);
            this.columnCoordFormat = new global::System.Data.DataColumn(r.ct(-302345561), typeof(int), string.Empty, global::System.Data.MappingType.Element);
            this.columnCoordFormat.AllowDBNull = true;
            this.columnCoordFormat.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnCoordFormat);
            // Coordinates are kept as strings of up to 30 characters each, not as numbers; this
            // table does no numeric parsing or range checking on them.
            this.columnCoordOrigX = new global::System.Data.DataColumn(r.ct(-302336551), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnCoordOrigX.AllowDBNull = true;
            this.columnCoordOrigX.MaxLength = 30;
            this.columnCoordOrigX.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnCoordOrigX);
            this.columnCoordOrigY = new global::System.Data.DataColumn(r.ct(-302336568), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnCoordOrigY.AllowDBNull = true;
            this.columnCoordOrigY.MaxLength = 30;
            this.columnCoordOrigY.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnCoordOrigY);
            // A nullable bool has three states in a row: true, false, or DBNull.Value when unset.
            this.columnCoordOk = new global::System.Data.DataColumn(r.ct(-302336729), typeof(bool), string.Empty, global::System.Data.MappingType.Element);
            this.columnCoordOk.AllowDBNull = true;
            this.columnCoordOk.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnCoordOk);
            // float is single precision, about 7 significant digits: assigning 0.1 stores the
            // nearest float, which reads back as 0.1f but compares unequal to the double 0.1.
            this.columnCoordPrecision = new global::System.Data.DataColumn(r.ct(-302344845), typeof(float), string.Empty, global::System.Data.MappingType.Element);
            this.columnCoordPrecision.AllowDBNull = true;
            this.columnCoordPrecision.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnCoordPrecision);
            // CoordTrueness uses the same single-precision type as CoordPrecision, with the same
            // rounding.
            this.columnCoordTrueness = new global::System.Data.DataColumn(r.ct(-302336727), typeof(float), string.Empty, global::System.Data.MappingType.Element);
            this.columnCoordTrueness.AllowDBNull = true;
            this.columnCoordTrueness.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnCoordTrueness);
            this.columnComment = new global::System.Data.DataColumn(r.ct(-302346868), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnComment.AllowDBNull = true;
            this.columnComment.MaxLength = 512;
            this.columnComment.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnComment);
            // RegInit, RegDate, ModInit and ModDate are all required; as with the ID columns at
            // the top, each must be given a value before the row is added.
            this.columnRegInit = new global::System.Data.DataColumn(r.ct(-302346942), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnRegInit.AllowDBNull = false;
            this.columnRegInit.MaxLength = 10;
            this.columnRegInit.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnRegInit);
            // DateTime columns get no default date here, only DBNull, which their AllowDBNull
            // false rejects when the row is added.
            this.columnRegDate = new global::System.Data.DataColumn(r.ct(-302346572), typeof(global::System.DateTime), string.Empty, global::System.Data.MappingType.Element);
            this.columnRegDate.AllowDBNull = false;
            this.columnRegDate.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnRegDate);
            this.columnModInit = new global::System.Data.DataColumn(r.ct(-302346840), typeof(string), string.Empty, global::System.Data.MappingType.Element);
            this.columnModInit.AllowDBNull = false;
            this.columnModInit.MaxLength = 10;
            this.columnModInit.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnModInit);
            this.columnModDate = new global::System.Data.DataColumn(r.ct(-302346854), typeof(global::System.DateTime), string.Empty, global::System.Data.MappingType.Element);
            this.columnModDate.AllowDBNull = false;
            this.columnModDate.DefaultValue = global::System.Convert.DBNull;
            base.Columns.Add(this.columnModDate);
            // isPrimaryKey true makes this constraint forbid duplicate ExItemID values and also
            // set the table's PrimaryKey, which Rows.Find in FindByExItemID needs. Its name is the
            // current TableName followed by a fixed r.ct suffix. For example, adding a second row
            // with ExItemID 7 throws ConstraintException.
            this.Constraints.Add(new global::System.Data.UniqueConstraint((this.TableName + r.ct(-302347053)), new global::System.Data.DataColumn[] {
                            this.columnExItemID}, true));
            // Adds one extended property with an empty string value. PropertyCollection.Add throws
            // on a duplicate key, and InitClass is called only from the parameterless constructor,
            // once per table.
            this.ExtendedProperties.Add(r.ct(-302347047), string.Empty);
        }
        
        /// <summary>
        /// Looks each column up by the same name argument InitClass gave it. DataColumnCollection's
        /// string indexer returns null for a missing name, so a column absent from Columns leaves
        /// its field null rather than throwing.
        /// </summary>
        internal void InitVars() {
            // Keep each argument identical to its counterpart in InitClass; a mismatch leaves the
            // field null without any error here, and the failure shows up later in the matching
            // Col or Val property.
            this.columnExItemID = base.Columns[r.ct(-302341384)];
            this.columnJobID = base.Columns[r.ct(-302341399)];
            this.columnExItemStatus = base.Columns[r.ct(-302341411)];
            this.columnExUpdKind = base.Columns[r.ct(-302341430)];
            this.columnExSourceRow = base.Columns[r.ct(-302341574)];
            this.columnLocID = base.Columns[r.ct(-302345657)];
            this.columnCountryCode = base.Columns[r.ct(-302346264)];
            this.columnCountry = base.Columns[r.ct(-302347323)];
            this.columnOceanID = base.Columns[r.ct(-302343637)];
            this.columnOceanCode = base.Columns[r.ct(-302338923)];
            this.columnDiv1ID = base.Columns[r.ct(-302340671)];
            this.columnDiv1Name = base.Columns[r.ct(-302343559)];
            this.columnDiv2ID = base.Columns[r.ct(-302340763)];
            this.columnDiv2Name = base.Columns[r.ct(-302343574)];
            this.columnLocality = base.Columns[r.ct(-302343589)];
            this.columnAltitudeFrom = base.Columns[r.ct(-302343257)];
            this.columnAltitudeTo = base.Columns[r.ct(-302343276)];
            this.columnAltitudeUnit = base.Columns[r.ct(-302343293)];
            this.columnAltitudeFromText = base.Columns[r.ct(-302336598)];
            this.columnAltitudeToText = base.Columns[r.ct(-302336637)];
            this.columnGeoDatum = base.Columns[r.ct(-302345546)];
            this.columnGeoDatumText = base.Columns[r.ct(-302336514)];
            this.columnCoordSource = base.Columns[r.ct(-302336533)];
            this.columnCoordFormat = base.Columns[r.ct(-302345561)];
            this.columnCoordOrigX = base.Columns[r.ct(-302336551)];
            this.columnCoordOrigY = base.Columns[r.ct(-302336568)];
            this.columnCoordOk = base.Columns[r.ct(-302336729)];
            this.columnCoordPrecision = base.Columns[r.ct(-302344845)];
            this.columnCoordTrueness = base.Columns[r.ct(-302336727)];
            this.columnComment = base.Columns[r.ct(-302346868)];
            this.columnRegInit = base.Columns[r.ct(-302346942)];
            this.columnRegDate = base.Columns[r.ct(-302346572)];
            this.columnModInit = base.Columns[r.ct(-302346840)];
            this.columnModDate = base.Columns[r.ct(-302346854)];
        }
        
        /// <summary>
        /// DataTable calls this when it needs a fresh table of the same type, as Clone does;
        /// returning the typed table is what lets the cast in Clone succeed.
        /// </summary>
        protected override global::System.Data.DataTable CreateInstance() {
            return new ExStockLocalityTable();
        }
        
        /// <summary>
        /// base.Clone copies the schema, not the rows, into the instance from CreateInstance;
        /// InitVars then re-reads the clone's fields from the clone's own Columns so they match the
        /// columns it ends up with.
        /// </summary>
        public override global::System.Data.DataTable Clone() {
            ExStockLocalityTable cln = ((ExStockLocalityTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Counts every entry in Rows, including rows marked Deleted but not yet accepted, so it
        /// can exceed the number of rows whose current values can be read.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        /// <summary>
        /// Each Col property returns the field set by InitClass or InitVars; the row class reads
        /// and writes every value through these, so a field left null breaks the matching Val
        /// property.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColExItemID {
            get {
                return this.columnExItemID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColJobID {
            get {
                return this.columnJobID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColExItemStatus {
            get {
                return this.columnExItemStatus;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColExUpdKind {
            get {
                return this.columnExUpdKind;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColExSourceRow {
            get {
                return this.columnExSourceRow;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColLocID {
            get {
                return this.columnLocID;
            }
        }
        
        /// <summary>
        /// The returned DataColumn is the live column, so changing its MaxLength or AllowDBNull
        /// through it changes the schema for every row in this table.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCountryCode {
            get {
                return this.columnCountryCode;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCountry {
            get {
                return this.columnCountry;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColOceanID {
            get {
                return this.columnOceanID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColOceanCode {
            get {
                return this.columnOceanCode;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDiv1ID {
            get {
                return this.columnDiv1ID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDiv1Name {
            get {
                return this.columnDiv1Name;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDiv2ID {
            get {
                return this.columnDiv2ID;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColDiv2Name {
            get {
                return this.columnDiv2Name;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColLocality {
            get {
                return this.columnLocality;
            }
        }
        
        /// <summary>
        /// Returns a column whose DataType is System.Decimal, the exact type a caller must unbox
        /// from ValAltitudeFrom.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAltitudeFrom {
            get {
                return this.columnAltitudeFrom;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAltitudeTo {
            get {
                return this.columnAltitudeTo;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAltitudeUnit {
            get {
                return this.columnAltitudeUnit;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAltitudeFromText {
            get {
                return this.columnAltitudeFromText;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColAltitudeToText {
            get {
                return this.columnAltitudeToText;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColGeoDatum {
            get {
                return this.columnGeoDatum;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColGeoDatumText {
            get {
                return this.columnGeoDatumText;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCoordSource {
            get {
                return this.columnCoordSource;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCoordFormat {
            get {
                return this.columnCoordFormat;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCoordOrigX {
            get {
                return this.columnCoordOrigX;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCoordOrigY {
            get {
                return this.columnCoordOrigY;
            }
        }
        
        /// <summary>
        /// Pass this column to DataRow.IsNull to test a row for DBNull before unboxing ValCoordOk.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCoordOk {
            get {
                return this.columnCoordOk;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCoordPrecision {
            get {
                return this.columnCoordPrecision;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColCoordTrueness {
            get {
                return this.columnCoordTrueness;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColComment {
            get {
                return this.columnComment;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColRegInit {
            get {
                return this.columnRegInit;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColRegDate {
            get {
                return this.columnRegDate;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColModInit {
            get {
                return this.columnModInit;
            }
        }
        
        /// <summary>
        /// Last of the Col properties; like the others it has no setter, so its field changes only
        /// through InitClass or InitVars.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn ColModDate {
            get {
                return this.columnModDate;
            }
        }
        
        /// <summary>
        /// Forwards to base.PrimaryKey, which InitClass fills with ExItemID through its constraint.
        /// FindByExItemID passes one value, so it needs a key of exactly one column. Setting an
        /// empty array removes the key, and Rows.Find then throws MissingPrimaryKeyException.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.DataColumn[] PrimaryKey {
            get {
                return base.PrimaryKey;
            }
            set {
                base.PrimaryKey = value;
            }
        }
        
        /// <summary>
        /// Returns the base collection, holding the primary-key constraint from InitClass; the
        /// attributes hide it from the property grid and from designer-serialized code.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.ConstraintCollection Constraints {
            get {
                return base.Constraints;
            }
        }
        
        /// <summary>
        /// Returns the base collection; removing or renaming a column through it does not update
        /// the fields, which keep their old DataColumn until InitVars re-reads them.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public global::System.Data.DataColumnCollection Columns {
            get {
                return base.Columns;
            }
        }
        
        /// <summary>
        /// Yields every DataRow in Rows, Deleted ones included, as object. Each one is an
        /// ExStockLocalityTableRow because NewRowFromBuilder creates that type, so a foreach can
        /// declare that row type and let the cast happen there.
        /// </summary>
        public global::System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        /// <summary>
        /// Returns null for an index at or past the end instead of throwing: with 3 rows, this[2]
        /// is the third row and this[3] is null. A negative index passes the check and goes on to
        /// Rows[index], which throws.
        /// </summary>
        public ExStockLocalityTableRow this[int index] {
            get {
                if ((this.Rows.Count <= index)) {
                    return null;
                }
                return ((ExStockLocalityTableRow)(this.Rows[index]));
            }
        }
        
        /// <summary>
        /// The row should come from this table's NewRow. Rows.Add throws if the row belongs to
        /// another table or is already added, NoNullAllowedException if a required column is still
        /// DBNull, and ConstraintException if its ExItemID is already present.
        /// </summary>
        public void AddRow(ExStockLocalityTableRow row) {
            this.Rows.Add(row);
        }
        
        /// <summary>
        /// base.NewRow creates the row through NewRowFromBuilder, so this cast holds. The row stays
        /// Detached and carries each column's default, which InitClass sets to DBNull, until
        /// AddRow.
        /// </summary>
        public ExStockLocalityTableRow NewRow() {
            return ((ExStockLocalityTableRow)(base.NewRow()));
        }
        
        /// <summary>
        /// DataTable calls this for each row it creates, which is why every row in this table is an
        /// ExStockLocalityTableRow.
        /// </summary>
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new ExStockLocalityTableRow(builder);
        }
        
        /// <summary>
        /// Rows.Remove deletes and accepts in one step, so the row leaves the table without a
        /// Deleted state, and a data-adapter update run afterwards has no row to delete.
        /// DataRow.Delete keeps that state instead.
        /// </summary>
        public void RemoveRow(ExStockLocalityTableRow row) {
            this.Rows.Remove(row);
        }
        
        /// <summary>
        /// DataTable uses this type when it makes arrays of rows, e.g. for Select, so those arrays
        /// hold ExStockLocalityTableRow elements.
        /// </summary>
        protected override global::System.Type GetRowType() {
            return typeof(ExStockLocalityTableRow);
        }
        
        /// <summary>
        /// Searches the primary-key index built from the constraint in InitClass; e.g.
        /// FindByExItemID(42) returns the row whose ExItemID is 42, or null when no row has it.
        /// </summary>
        public ExStockLocalityTableRow FindByExItemID(int exItemID) {
            return ((ExStockLocalityTableRow)(this.Rows.Find(new object[] {
                        exItemID})));
        }
    }
}

namespace Pellavo.Data.Common {
    using System;
    
    /// <summary>
    /// Each Val property reads or writes one column of this row through the DataRow indexer, taking
    /// the column from the owning table's Col property. Values are untyped, so callers unbox them
    /// with the column's exact type after checking for DBNull.Value.
    /// </summary>
    public class ExStockLocalityTableRow : global::System.Data.DataRow {
        
        /// <summary>
        /// Internal, so it can only be called from this assembly; the DataRowBuilder comes from the
        /// table creating the row, and base(rb) binds the row to that table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        internal ExStockLocalityTableRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
        }
        
        /// <summary>
        /// Casts base.Table. A row built by ExStockLocalityTable.NewRowFromBuilder reports that
        /// table even while Detached, so the cast holds for such rows and every Val property can
        /// reach its column.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public ExStockLocalityTable Table {
            get {
                return ((ExStockLocalityTable)(base.Table));
            }
        }
        
        /// <summary>
        /// Changing this on a row already in the table is checked against the primary-key
        /// constraint at once and throws ConstraintException on a duplicate; on a Detached row the
        /// check waits until AddRow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValExItemID {
            // Reads the current version of the value; on a row in Deleted state this throws
            // DeletedRowInaccessibleException.
            get {
                return this[this.Table.ColExItemID];
            }
            // The value is converted to the column's int type; one that cannot be converted, such
            // as "abc", raises ArgumentException.
            set {
                this[this.Table.ColExItemID] = value;
            }
        }
        
        /// <summary>
        /// Required column: assigning DBNull.Value on a row already in the table throws
        /// NoNullAllowedException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValJobID {
            get {
                return this[this.Table.ColJobID];
            }
            set {
                this[this.Table.ColJobID] = value;
            }
        }
        
        /// <summary>
        /// Required int like ValJobID; assigning the string "5" stores the int 5, since the indexer
        /// converts to the column type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValExItemStatus {
            get {
                return this[this.Table.ColExItemStatus];
            }
            set {
                this[this.Table.ColExItemStatus] = value;
            }
        }
        
        /// <summary>
        /// Another required int; its value is stored as given, with no check against
        /// ValExItemStatus or any other field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValExUpdKind {
            get {
                return this[this.Table.ColExUpdKind];
            }
            set {
                this[this.Table.ColExUpdKind] = value;
            }
        }
        
        /// <summary>
        /// Also a required int, so it must hold a value before AddRow and reads back as a boxed
        /// int.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValExSourceRow {
            get {
                return this[this.Table.ColExSourceRow];
            }
            set {
                this[this.Table.ColExSourceRow] = value;
            }
        }
        
        /// <summary>
        /// Last required int before the nullable fields; like the others it must be set before
        /// AddRow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValLocID {
            get {
                return this[this.Table.ColLocID];
            }
            set {
                this[this.Table.ColLocID] = value;
            }
        }
        
        /// <summary>
        /// Limited to 3 characters by the column's MaxLength: "ABC" is stored, while "ABCD" throws
        /// ArgumentException on assignment.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValCountryCode {
            get {
                return this[this.Table.ColCountryCode];
            }
            set {
                this[this.Table.ColCountryCode] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValCountry {
            get {
                return this[this.Table.ColCountry];
            }
            set {
                this[this.Table.ColCountry] = value;
            }
        }
        
        /// <summary>
        /// Nullable: reads DBNull.Value when unset, and assigning DBNull.Value clears a stored
        /// number.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValOceanID {
            get {
                return this[this.Table.ColOceanID];
            }
            set {
                this[this.Table.ColOceanID] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValOceanCode {
            get {
                return this[this.Table.ColOceanCode];
            }
            set {
                this[this.Table.ColOceanCode] = value;
            }
        }
        
        /// <summary>
        /// Setting it does not change ValDiv1Name or any other field; the row keeps no link between
        /// them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValDiv1ID {
            get {
                return this[this.Table.ColDiv1ID];
            }
            set {
                this[this.Table.ColDiv1ID] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValDiv1Name {
            get {
                return this[this.Table.ColDiv1Name];
            }
            set {
                this[this.Table.ColDiv1Name] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValDiv2ID {
            get {
                return this[this.Table.ColDiv2ID];
            }
            set {
                this[this.Table.ColDiv2ID] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValDiv2Name {
            get {
                return this[this.Table.ColDiv2Name];
            }
            set {
                this[this.Table.ColDiv2Name] = value;
            }
        }
        
        /// <summary>
        /// Accepts up to 512 characters; a longer string is rejected when assigned, not truncated.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValLocality {
            get {
                return this[this.Table.ColLocality];
            }
            set {
                this[this.Table.ColLocality] = value;
            }
        }
        
        /// <summary>
        /// Holds a boxed decimal: unbox with (decimal) after a DBNull check. An int such as 1200 is
        /// converted on assignment and reads back as 1200m.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValAltitudeFrom {
            get {
                return this[this.Table.ColAltitudeFrom];
            }
            set {
                this[this.Table.ColAltitudeFrom] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValAltitudeTo {
            get {
                return this[this.Table.ColAltitudeTo];
            }
            set {
                this[this.Table.ColAltitudeTo] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValAltitudeUnit {
            get {
                return this[this.Table.ColAltitudeUnit];
            }
            set {
                this[this.Table.ColAltitudeUnit] = value;
            }
        }
        
        /// <summary>
        /// Independent of ValAltitudeFrom; setting one leaves the other unchanged, and this one
        /// accepts any text up to 20 characters.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValAltitudeFromText {
            get {
                return this[this.Table.ColAltitudeFromText];
            }
            set {
                this[this.Table.ColAltitudeFromText] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValAltitudeToText {
            get {
                return this[this.Table.ColAltitudeToText];
            }
            set {
                this[this.Table.ColAltitudeToText] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValGeoDatum {
            get {
                return this[this.Table.ColGeoDatum];
            }
            set {
                this[this.Table.ColGeoDatum] = value;
            }
        }
        
        /// <summary>
        /// Up to 15 characters; kept separately from ValGeoDatum.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValGeoDatumText {
            get {
                return this[this.Table.ColGeoDatumText];
            }
            set {
                this[this.Table.ColGeoDatumText] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValCoordSource {
            get {
                return this[this.Table.ColCoordSource];
            }
            set {
                this[this.Table.ColCoordSource] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValCoordFormat {
            get {
                return this[this.Table.ColCoordFormat];
            }
            set {
                this[this.Table.ColCoordFormat] = value;
            }
        }
        
        /// <summary>
        /// Stored as text, not as a number, so reading it back yields the string exactly as
        /// written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValCoordOrigX {
            get {
                return this[this.Table.ColCoordOrigX];
            }
            set {
                this[this.Table.ColCoordOrigX] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValCoordOrigY {
            get {
                return this[this.Table.ColCoordOrigY];
            }
            set {
                this[this.Table.ColCoordOrigY] = value;
            }
        }
        
        /// <summary>
        /// Boxed bool or DBNull.Value: (bool)row.ValCoordOk throws InvalidCastException on DBNull,
        /// so test first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValCoordOk {
            get {
                return this[this.Table.ColCoordOk];
            }
            set {
                this[this.Table.ColCoordOk] = value;
            }
        }
        
        /// <summary>
        /// Boxed float, not double: (double)row.ValCoordPrecision throws InvalidCastException
        /// because unboxing needs the exact type, so unbox to float and then widen.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValCoordPrecision {
            get {
                return this[this.Table.ColCoordPrecision];
            }
            set {
                this[this.Table.ColCoordPrecision] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValCoordTrueness {
            get {
                return this[this.Table.ColCoordTrueness];
            }
            set {
                this[this.Table.ColCoordTrueness] = value;
            }
        }
        
        /// <summary>
        /// Nullable, up to 512 characters.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValComment {
            get {
                return this[this.Table.ColComment];
            }
            set {
                this[this.Table.ColComment] = value;
            }
        }
        
        /// <summary>
        /// Required string of at most 10 characters; must be set together with ValRegDate,
        /// ValModInit and ValModDate before the row is added.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValRegInit {
            get {
                return this[this.Table.ColRegInit];
            }
            set {
                this[this.Table.ColRegInit] = value;
            }
        }
        
        /// <summary>
        /// Boxed DateTime; this class sets no date itself, so the caller supplies it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValRegDate {
            get {
                return this[this.Table.ColRegDate];
            }
            set {
                this[this.Table.ColRegDate] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValModInit {
            get {
                return this[this.Table.ColModInit];
            }
            set {
                this[this.Table.ColModInit] = value;
            }
        }
        
        /// <summary>
        /// Not refreshed when other values change; nothing in this class writes it apart from this
        /// setter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
        public object ValModDate {
            get {
                return this[this.Table.ColModDate];
            }
            set {
                this[this.Table.ColModDate] = value;
            }
        }
    }
}
