/*
 * Defines a typed DataTable for image data: a fixed set of typed columns, a primary key on
 * ExItemID, and rows created as ExImageTableRow. The default constructor builds the schema once
 * through InitClass. The deserialization constructor and Clone rebuild the cached column fields
 * through InitVars, which finds each column by name. NewRowFromBuilder and GetRowType make the
 * base DataTable produce ExImageTableRow objects, so the typed indexer, NewRow and FindByExItemID
 * can cast safely. The key constraint is what lets FindByExItemID use Rows.Find.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Threading;
using System.Globalization;

namespace Pellavo.Data.Common
{
  /// <summary>DataTable för tabellen ExImage.</summary>
  [Serializable()]
  [DesignTimeVisible(true)]
  public partial class ExImageTable : DataTable, IEnumerable {
    /// <summary>namn på tabellen i databasen (plus MASTERSUFFIX i C#-koden).
    /// </summary>
    [NonSerialized()] public const String BaseTableName = "ExImage";

    /// <summary>
    /// The column fields are NonSerialized caches of entries in Columns. After deserialization or
    /// cloning they are valid only once InitVars has rebound them by name.
    /// </summary>
    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colExItemID;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colJobID;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colExItemStatus;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colExUpdKind;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colExSourceRow;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colImageID;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colObjectID;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colItemID;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colTaxonID;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colImageType;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colStatusType;

    /// <summary>
    /// ImageFull and ImageThumb hold raw byte arrays. Both are declared non-nullable in InitClass,
    /// so a row needs both before it can be added.
    /// </summary>
    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colImageFull;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colImageThumb;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colOrigin;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colProvider;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colImageSizePix;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colImageSizeByte;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colImageDate;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colOrigFilename;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colImageProps;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colComment;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colRegInit;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colRegDate;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colModInit;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colModDate;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colImageFile;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colImageLibId;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colImageURL;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colImageUuid;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colLicenseID;

    [NonSerialized()] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private DataColumn _colLicenseCode;

// ---------------- Konstruktorer -------------------
    
    public ExImageTable() : base("ExImage") {
      // InitClass runs inside the ISupportInitialize pair that DataTable implements. It must run
      // only once per instance: a second Columns.Add of the same name throws
      // DuplicateNameException, and a second ExtendedProperties.Add of the same key throws
      // ArgumentException.
      BeginInit();
      InitClass();
      EndInit();
    }

    /// <summary>
    /// This constructor copies only table-level settings from another table; it creates no columns
    /// and does not set the column fields. The source table must belong to a DataSet, because each
    /// comparison below reads table.DataSet.
    /// </summary>
    public ExImageTable(DataTable table) : base(table.TableName) 
    {
      // A setting is copied only when the source table differs from its DataSet. Otherwise the
      // property is left untouched, so this table keeps following the defaults of whatever DataSet
      // it joins.
      if (table.CaseSensitive != table.DataSet.CaseSensitive) {
        CaseSensitive = table.CaseSensitive;
      }
      // Cultures are compared by their ToString names. For example, two CultureInfo objects both
      // named "sv-SE" count as equal even if they are different instances.
      if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
        Locale = table.Locale;
      }
      if (table.Namespace != table.DataSet.Namespace) {
        Namespace = table.Namespace;
      }
      
      Prefix               = table.Prefix;
      MinimumCapacity      = table.MinimumCapacity;
      DisplayExpression    = table.DisplayExpression;
    }

    /// <summary>
    /// Base deserialization restores the columns and rows but not the NonSerialized fields, so
    /// InitVars must run here or every Col… property would return null.
    /// </summary>
    protected ExImageTable(SerializationInfo info, StreamingContext context) : base(info, context) {
      InitVars();
    }

    private void InitClass()
    {
      // The table locale is taken from the calling thread's culture at construction time. String
      // comparisons in this table, including case-insensitive matching, follow that culture rather
      // than any later change to the thread.
      Locale = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.Name);

      // Non-nullable columns such as this one still default to DBNull. A new row therefore starts
      // empty, and each such column must be assigned before AddRow, or Rows.Add throws
      // NoNullAllowedException.
      _colExItemID = new DataColumn("ExItemID", typeof(System.Int32), String.Empty,
                    MappingType.Element);
      _colExItemID.AllowDBNull = false;
      _colExItemID.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colExItemID);

      _colJobID = new DataColumn("JobID", typeof(System.Int32), String.Empty, MappingType.Element);
      _colJobID.AllowDBNull = false;
      _colJobID.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colJobID);

      _colExItemStatus = new DataColumn("ExItemStatus", typeof(System.Int32), String.Empty,
                     MappingType.Element);
      _colExItemStatus.AllowDBNull = false;
      _colExItemStatus.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colExItemStatus);

      _colExUpdKind = new DataColumn("ExUpdKind", typeof(Int32), String.Empty, MappingType.Element);
      _colExUpdKind.AllowDBNull = false;
      _colExUpdKind.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colExUpdKind);

      _colExSourceRow = new DataColumn("ExSourceRow", typeof(System.Int32), String.Empty,
                MappingType.Element);
      _colExSourceRow.AllowDBNull = false;
      _colExSourceRow.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colExSourceRow);

      _colImageID = new DataColumn("ImageID", typeof(System.Int32), String.Empty, MappingType.Element);
      _colImageID.AllowDBNull = false;
      _colImageID.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colImageID);

      _colObjectID = new DataColumn("ObjectID", typeof(System.Int32), String.Empty, MappingType.Element);
      _colObjectID.AllowDBNull = true;
      _colObjectID.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colObjectID);

      _colItemID = new DataColumn("ItemID", typeof(System.Int32), String.Empty, MappingType.Element);
      _colItemID.AllowDBNull = true;
      _colItemID.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colItemID);

      _colTaxonID = new DataColumn("TaxonID", typeof(System.Int32), String.Empty, MappingType.Element);
      _colTaxonID.AllowDBNull = false;
      _colTaxonID.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colTaxonID);

      // MaxLength is enforced when a value is assigned. For example, an 11-character string put
      // into ImageType, whose limit is 10, throws ArgumentException instead of being truncated.
      _colImageType = new DataColumn("ImageType", typeof(System.String), String.Empty, MappingType.Element);
      _colImageType.AllowDBNull = false;
      _colImageType.MaxLength = 10;
      _colImageType.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colImageType);

      _colStatusType = new DataColumn("StatusType", typeof(System.Int32), String.Empty, MappingType.Element);
      _colStatusType.AllowDBNull = true;
      _colStatusType.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colStatusType);

      _colImageFull = new DataColumn("ImageFull", typeof(System.Byte[]), String.Empty, MappingType.Element);
      _colImageFull.AllowDBNull = false;
      _colImageFull.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colImageFull);

      _colImageThumb = new DataColumn("ImageThumb", typeof(System.Byte[]), String.Empty, MappingType.Element);
      _colImageThumb.AllowDBNull = false;
      _colImageThumb.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colImageThumb);

      _colOrigin = new DataColumn("Origin", typeof(System.String), String.Empty, MappingType.Element);
      _colOrigin.AllowDBNull = true;
      _colOrigin.MaxLength = 100;
      _colOrigin.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colOrigin);

      _colProvider = new DataColumn("Provider", typeof(System.String), String.Empty, MappingType.Element);
      _colProvider.AllowDBNull = true;
      _colProvider.MaxLength = 100;
      _colProvider.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colProvider);

      _colImageSizePix = new DataColumn("ImageSizePix", typeof(System.Int32), String.Empty, MappingType.Element);
      _colImageSizePix.AllowDBNull = false;
      _colImageSizePix.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colImageSizePix);

      _colImageSizeByte = new DataColumn("ImageSizeByte", typeof(System.Int32), String.Empty, MappingType.Element);
      _colImageSizeByte.AllowDBNull = false;
      _colImageSizeByte.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colImageSizeByte);

      // ImageDate is stored as a string of at most 10 characters, not as a DateTime. Nothing here
      // validates its format.
      _colImageDate = new DataColumn("ImageDate", typeof(System.String), String.Empty, MappingType.Element);
      _colImageDate.AllowDBNull = true;
      _colImageDate.MaxLength = 10;
      _colImageDate.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colImageDate);

      _colOrigFilename = new DataColumn("OrigFilename", typeof(System.String), String.Empty, MappingType.Element);
      _colOrigFilename.AllowDBNull = true;
      _colOrigFilename.MaxLength = 100;
      _colOrigFilename.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colOrigFilename);

      _colImageProps = new DataColumn("ImageProps", typeof(System.String), String.Empty, MappingType.Element);
      _colImageProps.AllowDBNull = true;
      _colImageProps.MaxLength = 2048;
      _colImageProps.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colImageProps);

      _colComment = new DataColumn("Comment", typeof(System.String), String.Empty, MappingType.Element);
      _colComment.AllowDBNull = true;
      _colComment.MaxLength = 1024;
      _colComment.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colComment);

      _colRegInit = new DataColumn("RegInit", typeof(System.String), String.Empty, MappingType.Element);
      _colRegInit.AllowDBNull = false;
      _colRegInit.MaxLength = 10;
      _colRegInit.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colRegInit);
      
      _colRegDate = new DataColumn("RegDate", typeof(System.DateTime), String.Empty, MappingType.Element);
      _colRegDate.AllowDBNull = false;
      _colRegDate.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colRegDate);

      _colModInit = new DataColumn("ModInit", typeof(System.String), String.Empty, MappingType.Element);
      _colModInit.AllowDBNull = false;
      _colModInit.MaxLength = 10;
      _colModInit.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colModInit);

      _colModDate = new DataColumn("ModDate", typeof(System.DateTime), String.Empty, MappingType.Element);
      _colModDate.AllowDBNull = false;
      _colModDate.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colModDate);

      _colImageFile = new DataColumn("ImageFile", typeof(System.String), String.Empty, MappingType.Element);
      _colImageFile.AllowDBNull = true;
      _colImageFile.MaxLength = 100;
      _colImageFile.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colImageFile);

      _colImageLibId = new DataColumn("ImageLibId", typeof(System.String), String.Empty, MappingType.Element);
      _colImageLibId.AllowDBNull = true;
      _colImageLibId.MaxLength = 50;
      _colImageLibId.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colImageLibId);

      _colImageURL = new DataColumn("ImageURL", typeof(System.String), String.Empty, MappingType.Element);
      _colImageURL.AllowDBNull = true;
      _colImageURL.MaxLength = 255;
      _colImageURL.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colImageURL);

      _colImageUuid = new DataColumn("ImageUuid", typeof(System.String), String.Empty, MappingType.Element);
      _colImageUuid.AllowDBNull = true;
      _colImageUuid.MaxLength = 36;
      _colImageUuid.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colImageUuid);

      _colLicenseID = new DataColumn("LicenseID", typeof(System.Int32), String.Empty, MappingType.Element);
      _colLicenseID.AllowDBNull = true;
      _colLicenseID.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colLicenseID);

      _colLicenseCode = new DataColumn("LicenseCode", typeof(System.String), String.Empty, MappingType.Element);
      _colLicenseCode.AllowDBNull = true;
      _colLicenseCode.MaxLength = 20;
      _colLicenseCode.DefaultValue = System.Convert.DBNull;
      Columns.Add(_colLicenseCode);

      // Passing true makes this unique constraint the table's primary key. That key is what
      // Rows.Find in FindByExItemID relies on, and it makes AddRow reject a second row with the
      // same ExItemID.
      Constraints.Add(TableName + MASTERSUFFIX, new DataColumn[] {_colExItemID}, true);
      ExtendedProperties.Add("Generator_UserTableName", String.Empty);
    }

    internal void InitVars()
    {
      // Each lookup is by name and must match the names used in InitClass exactly. If a name is
      // absent from Columns, the string indexer returns null and the matching Col… property
      // returns null.
      _colExItemID = Columns["ExItemID"];
      _colJobID = Columns["JobID"];
      _colExItemStatus = Columns["ExItemStatus"];
      _colExUpdKind = Columns["ExUpdKind"];
      _colExSourceRow = Columns["ExSourceRow"];
      _colImageID = Columns["ImageID"];
      _colObjectID = Columns["ObjectID"];
      _colItemID = Columns["ItemID"];
      _colTaxonID = Columns["TaxonID"];
      _colImageType = Columns["ImageType"];
      _colStatusType = Columns["StatusType"];
      _colImageFull = Columns["ImageFull"];
      _colImageThumb = Columns["ImageThumb"];
      _colOrigin = Columns["Origin"];
      _colProvider = Columns["Provider"];
      _colImageSizePix = Columns["ImageSizePix"];
      _colImageSizeByte = Columns["ImageSizeByte"];
      _colImageDate = Columns["ImageDate"];
      _colOrigFilename = Columns["OrigFilename"];
      _colImageProps = Columns["ImageProps"];
      _colComment = Columns["Comment"];
      _colRegInit = Columns["RegInit"];
      _colRegDate = Columns["RegDate"];
      _colModInit = Columns["ModInit"];
      _colModDate = Columns["ModDate"];
      _colImageFile = Columns["ImageFile"];
      _colImageLibId = Columns["ImageLibId"];
      _colImageURL = Columns["ImageURL"];
      _colImageUuid = Columns["ImageUuid"];
      _colLicenseID = Columns["LicenseID"];
      _colLicenseCode = Columns["LicenseCode"];
    }
    
    protected override DataTable CreateInstance()
    {
      // The base DataTable calls this when it needs a new empty instance of the same type, for
      // example during Clone. It runs the default constructor, so that instance starts with the
      // full schema.
      return (new ExImageTable());
    }
    
    public override DataTable Clone()
    {
      // After the base clone is built, InitVars points the copy's fields at the copy's own
      // columns, so its Col… properties never refer to this table's columns.
      ExImageTable entClone = (ExImageTable) base.Clone();
      entClone.InitVars();
      return entClone;
    }

// ---------------- Properties -------------------

    [Browsable(false)]
    public Int32 Count
    {
      // Rows.Count includes rows in every state still held by Rows, including rows marked Deleted
      // that have not yet been accepted.
      get { return Rows.Count; }
    }

    [Browsable(false)]
      public DataColumn ColExItemID
        { get { return _colExItemID; } }

    [Browsable(false)]
      public DataColumn ColJobID
        { get { return _colJobID; } }

    [Browsable(false)]
      public DataColumn ColExItemStatus
        { get { return _colExItemStatus; } }

    [Browsable(false)]
      public DataColumn ColExUpdKind
        { get { return _colExUpdKind; } }

    [Browsable(false)]
      public DataColumn ColExSourceRow
        { get { return _colExSourceRow; } }

    [Browsable(false)]
      public DataColumn ColImageID
        { get { return _colImageID; } }

    [Browsable(false)]
      public DataColumn ColObjectID
        { get { return _colObjectID; } }

    [Browsable(false)]
      public DataColumn ColItemID
        { get { return _colItemID; } }

    [Browsable(false)]
      public DataColumn ColTaxonID
        { get { return _colTaxonID; } }

    [Browsable(false)]
      public DataColumn ColImageType
        { get { return _colImageType; } }

    [Browsable(false)]
      public DataColumn ColStatusType
        { get { return _colStatusType; } }

    [Browsable(false)]
      public DataColumn ColImageFull
        { get { return _colImageFull; } }

    [Browsable(false)]
      public DataColumn ColImageThumb
        { get { return _colImageThumb; } }

    [Browsable(false)]
      public DataColumn ColOrigin
        { get { return _colOrigin; } }

    [Browsable(false)]
      public DataColumn ColProvider
        { get { return _colProvider; } }

    [Browsable(false)]
      public DataColumn ColImageSizePix
        { get { return _colImageSizePix; } }

    [Browsable(false)]
      public DataColumn ColImageSizeByte
        { get { return _colImageSizeByte; } }

    [Browsable(false)]
      public DataColumn ColImageDate
        { get { return _colImageDate; } }

    [Browsable(false)]
      public DataColumn ColOrigFilename
        { get { return _colOrigFilename; } }

    [Browsable(false)]
      public DataColumn ColImageProps
        { get { return _colImageProps; } }

    [Browsable(false)]
      public DataColumn ColComment
        { get { return _colComment; } }

    [Browsable(false)]
      public DataColumn ColRegInit
        { get { return _colRegInit; } }

    [Browsable(false)]
      public DataColumn ColRegDate
        { get { return _colRegDate; } }

    [Browsable(false)]
      public DataColumn ColModInit
        { get { return _colModInit; } }

    [Browsable(false)]
      public DataColumn ColModDate
        { get { return _colModDate; } }

    [Browsable(false)]
      public DataColumn ColImageFile
        { get { return _colImageFile; } }

    [Browsable(false)]
      public DataColumn ColImageLibId
        { get { return _colImageLibId; } }

    [Browsable(false)]
      public DataColumn ColImageURL
        { get { return _colImageURL; } }

    [Browsable(false)]
      public DataColumn ColImageUuid
        { get { return _colImageUuid; } }

    [Browsable(false)]
      public DataColumn ColLicenseID
        { get { return _colLicenseID; } }

    [Browsable(false)]
      public DataColumn ColLicenseCode
        { get { return _colLicenseCode; } }

    /// <summary>
    /// PrimaryKey, Constraints and Columns only forward to the base members. Hiding them with new
    /// keeps them out of property browsers and designer serialization without changing behavior.
    /// </summary>
    [Browsable(false)]
    public new DataColumn[] PrimaryKey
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

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new ConstraintCollection Constraints
    {
      get
      {
        return base.Constraints;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new DataColumnCollection Columns
    {
      get
      {
        return base.Columns;
      }
    }

    // ---------------- Indexerare -------------------

    /// <summary>Indexerare till listan med rader i tabellen.</summary>
    ///            
    /// <param name="index">Index på raden som ska hämtas.</param>
    /// <returns>En datarad i form av ett entitetsobjekt av typen ExImageTableRow.</returns>    
    /// <remarks>Om det efterfrågade objektet saknas returneras null.</remarks>
    /// 
    public ExImageTableRow this[int index]
    {
      get 
      {
        // Only indexes past the end are mapped to null. For example, with 3 rows, index 3 returns
        // null, while index -1 falls through to Rows[index] and throws IndexOutOfRangeException.
        if (Rows.Count <= index)
        {
          return null;
        }
        // The cast holds because NewRowFromBuilder creates every row of this table as
        // ExImageTableRow.
        return (ExImageTableRow)Rows[index];
      }
    }

    // ---------------- ADD-metod -------------------

    /// <summary>Metod för att lägga till ett befintligt objekt i raden (object) till tabell-objektet.
    /// </summary>
    /// <param name="row">Instansen av entitetsobjektet som läggs till i tabellen.</param>
    /// <returns>Inget returvärde.</returns>
    public void AddRow(ExImageTableRow row)
    {
      // Rows.Add enforces the schema. A duplicate ExItemID throws ConstraintException, DBNull in a
      // non-nullable column throws NoNullAllowedException, and a row that belongs to another table
      // throws ArgumentException.
      Rows.Add(row);
    }

    /// <summary>Metod för att skapa och lägga till ett nytt objekt i raden (object) till tabell-objektet.
    /// </summary>
    /// <returns>En instans av det nya entitetsobjektet som lagts till i tabellen.</returns>
    public ExImageTableRow NewRow()
    {
      // base.NewRow only creates a detached row filled with column defaults, which are DBNull
      // here. The row joins Rows only when it is passed to AddRow.
      return (ExImageTableRow) base.NewRow();
    }

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
    {
      // DataTable calls this override for every row it creates, including rows loaded by Load,
      // Merge or deserialization. That is why all rows of this table are ExImageTableRow.
      return new ExImageTableRow(builder);
    }

    public void RemoveRow(ExImageTableRow row)
    {
      // Rows.Remove deletes the row and accepts the change at once. The row therefore leaves no
      // Deleted state for a later database update to see.
      Rows.Remove(row);
    }

    protected override Type GetRowType()
    {
      // DataTable uses this type when it builds row arrays, for example in Select. Those arrays
      // then hold ExImageTableRow elements.
      return typeof(ExImageTableRow);
    }

    public ExImageTableRow FindByExItemID(int exItemID) 
    {
      // Rows.Find searches by the primary key set in InitClass and returns null when no row has
      // the given ExItemID. The result is cast like the indexer's result.
      return (ExImageTableRow) Rows.Find(new object[] {exItemID});
    }
    
    // ------------------- Icke genererade metoder -------------------
    public IEnumerator GetEnumerator()
    {
      // The enumerator yields the rows in Rows order as object. Adding or removing rows while a
      // foreach over this table is running throws InvalidOperationException.
      return Rows.GetEnumerator();
    }
  }
}
