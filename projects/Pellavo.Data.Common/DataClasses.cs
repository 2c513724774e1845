/*
 * Defines two typed ADO.NET table schemas for order items, each with a matching DataRow subclass
 * that exposes every column as an object-valued property. OrderItem01View has 24 columns and
 * OrderItemTable has 8, with the same names and types. The parameterless constructors build the
 * columns in InitClass inside BeginInit/EndInit and store them in NonSerialized DataColumn fields.
 * InitVars re-reads those fields by name after deserialization or Clone. Row properties resolve
 * their column through the owning table's fields, so those fields must be set before any row value
 * is read or written.
 */
using System;
using System.Xml.Schema;
using System.Data;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Pellavo.Data.Common
{
	/// <summary>
	/// Typed table whose first eight columns mirror OrderItemTable and whose remaining sixteen are
	/// extra lookup columns. After default construction only those first eight stay writable and
	/// every column accepts DBNull until the primary key applies.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(true)]
	public class OrderItem01View : DataTable, System.Collections.IEnumerable
	{
		
		/// <summary>
		/// The table name given to base(...) by the parameterless constructor. It is a const, so
		/// the NonSerialized attribute has no effect on it.
		/// </summary>
		[NonSerialized]
		public const string BaseViewName = "OrderItem01";
		
		#region private class members
		
		/// <summary>
		/// The column fields are only references into Columns and are excluded from serialization.
		/// After a round trip they stay null until InitVars looks them up again.
		/// </summary>
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colOrderItemID;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colOrderID;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colCatNo;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colCatItemID;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colAltCatItem;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colItemStatus;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colModInit;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colModDate;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colCatID;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colStoreID;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colAltCatItemID;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colStockNo;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colTaxonName;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colTaxonNameFull;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colTypeName;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colLocalityFull;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colCollector;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colCollDate;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colAccNoFull;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colAccInfo;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colIpenNumber;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colStatus;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colProvenanceID;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colDetLevelID;
		#endregion private class members
		
		#region Constructors
		/// <summary>
		/// Columns, the key and the read-only flags are all created here. Only this path and
		/// CreateInstance, which calls it, produce a fully built schema.
		/// </summary>
		public OrderItem01View() : 
				base(BaseViewName)
		{
			// BeginInit/EndInit bracket the whole schema build so the table treats it as one
			// initialization rather than a series of separate edits.
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		/// <summary>
		/// Copies table-level settings from another table. It does not call InitClass, so no
		/// columns are added and the column fields stay null on this path. The source table must
		/// belong to a DataSet, because each setting is compared with that DataSet's value.
		/// </summary>
		public OrderItem01View(DataTable table) :
				base(table.TableName)
		{
			// A setting is assigned only when the source table differs from its DataSet. Values
			// that match the DataSet are left at this table's defaults.
			if(table.CaseSensitive != table.DataSet.CaseSensitive)
			{
				this.CaseSensitive = table.CaseSensitive;
			}
			
			// Cultures are compared by their ToString text, which is the culture name. Two
			// CultureInfo objects named "en-US" therefore count as equal even when they are
			// different instances.
			if(table.Locale.ToString() != table.DataSet.Locale.ToString())
			{
				this.Locale = table.Locale;
			}
			
			if(table.Namespace != table.DataSet.Namespace)
			{
				this.Namespace = table.Namespace;
			}

			// Prefix, MinimumCapacity and DisplayExpression are copied unconditionally, because
			// they have no DataSet-level counterpart to compare with.
			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
}
		
		/// <summary>
		/// Deserialization constructor. The base class restores the columns from the stream, but
		/// the NonSerialized fields come back null.
		/// </summary>
		protected OrderItem01View(SerializationInfo info, StreamingContext context) :
			base(info, context)
		{
			// Rebinds the column fields by name. Without this call every ColX property and every
			// row Val property would dereference null.
			this.InitVars();
		}
		
		/// <summary>
		/// Adds a unique constraint on OrderItemID flagged as the primary key, named from the table
		/// name, for example "OrderItem01PrimaryKey". A second row with the same OrderItemID is
		/// rejected when it is added.
		/// </summary>
		private void InitPrimaryKeys()
		{
			//Primary Key
			Constraints.Add(this.TableName + "PrimaryKey", new DataColumn[1]{this._colOrderItemID}, true);
		}
		
		/// <summary>
		/// Runs last in InitClass because SetReadOnly walks Columns and needs every column already
		/// added. The "PluralName" extended property holds OrderItemTable's name, "OrderItem".
		/// </summary>
		private void SetPropertiesForDefaultView()
		{
			//extended properties
			this.ExtendedProperties.Add("PluralName", OrderItemTable.BaseTableName);
			this.SetReadOnly(true);
		}
		
		/// <summary>
		/// With enable true it first locks every column, then unlocks the eight columns the view
		/// shares with OrderItemTable. This leaves 16 of the 24 columns locked. With false it
		/// unlocks all of them.
		/// </summary>
		public void SetReadOnly(System.Boolean enable)
		{
			if(enable)
			{
				// Locking everything first means a column added later through Columns is locked by
				// default when this runs again.
				foreach (DataColumn dataColumn in Columns)
					dataColumn.ReadOnly = true;
			
				// The eight columns unlocked here must be fields set by InitClass or InitVars.
				// Otherwise these assignments throw NullReferenceException.
				this._colOrderItemID.ReadOnly = false;
				this._colOrderID.ReadOnly = false;
				this._colCatNo.ReadOnly = false;
				this._colCatItemID.ReadOnly = false;
				this._colAltCatItem.ReadOnly = false;
				this._colItemStatus.ReadOnly = false;
				this._colModInit.ReadOnly = false;
				this._colModDate.ReadOnly = false;
			}
			
			else
				foreach (DataColumn dataColumn in Columns)
					dataColumn.ReadOnly = false;
			
		}
		
		/// <summary>
		/// Builds the 24 columns in a fixed order, then the key and the view settings. Column names
		/// here must match the strings in InitVars exactly, including "Cat_No" and "CatItemId", or
		/// rebinding after a clone or deserialization yields null fields.
		/// </summary>
		private void InitClass()
		{
			// The locale, which governs string comparison and sorting in the table, is taken from
			// the culture of the thread that constructs the table.
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			// Each column uses MappingType.Element, so it is written as a child XML element when
			// the table is serialized to XML.
			this._colOrderItemID = new DataColumn("OrderItemID", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			// AllowDBNull true together with a DBNull default means a new row starts with every
			// cell empty.
			this._colOrderItemID.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colOrderItemID.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colOrderItemID);

			this._colOrderID = new DataColumn("OrderID", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colOrderID.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colOrderID.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colOrderID);

			this._colCatNo = new DataColumn("Cat_No", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colCatNo.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colCatNo.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colCatNo);

			this._colCatItemID = new DataColumn("CatItemId", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colCatItemID.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colCatItemID.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colCatItemID);

			// AltCatItem is the only Boolean column. Its Val property still returns object, so
			// callers must handle DBNull.Value as well as true and false.
			this._colAltCatItem = new DataColumn("AltCatItem", typeof(System.Boolean), string.Empty, System.Data.MappingType.Element);
			
			this._colAltCatItem.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colAltCatItem.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colAltCatItem);

			this._colItemStatus = new DataColumn("ItemStatus", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colItemStatus.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colItemStatus.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colItemStatus);

			this._colModInit = new DataColumn("ModInit", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			
			this._colModInit.AllowDBNull = true;
			// A string longer than MaxLength is rejected on assignment. For example, an
			// 11-character ModInit value fails against this limit of 10.
			this._colModInit.MaxLength = 10;
			
			//Default the column to DBNull
			this._colModInit.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colModInit);

			// ModDate is a DateTime column, while CollDate below is a string of at most 10
			// characters. Only ModDate can be compared as a date inside table expressions.
			this._colModDate = new DataColumn("ModDate", typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
			
			this._colModDate.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colModDate.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colModDate);

			this._colCatID = new DataColumn("CatID", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colCatID.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colCatID.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colCatID);

			this._colStoreID = new DataColumn("StoreID", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colStoreID.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colStoreID.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colStoreID);

			this._colAltCatItemID = new DataColumn("AltCatItemID", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colAltCatItemID.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colAltCatItemID.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colAltCatItemID);

			this._colStockNo = new DataColumn("StockNo", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colStockNo.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colStockNo.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colStockNo);

			this._colTaxonName = new DataColumn("TaxonName", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			
			this._colTaxonName.AllowDBNull = true;
			this._colTaxonName.MaxLength = 255;
			
			//Default the column to DBNull
			this._colTaxonName.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colTaxonName);

			this._colTaxonNameFull = new DataColumn("TaxonNameFull", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			
			this._colTaxonNameFull.AllowDBNull = true;
			this._colTaxonNameFull.MaxLength = 255;
			
			//Default the column to DBNull
			this._colTaxonNameFull.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colTaxonNameFull);

			this._colTypeName = new DataColumn("TypeName", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			
			this._colTypeName.AllowDBNull = true;
			this._colTypeName.MaxLength = 20;
			
			//Default the column to DBNull
			this._colTypeName.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colTypeName);

			this._colLocalityFull = new DataColumn("LocalityFull", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			
			this._colLocalityFull.AllowDBNull = true;
			this._colLocalityFull.MaxLength = 1024;
			
			//Default the column to DBNull
			this._colLocalityFull.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colLocalityFull);

			this._colCollector = new DataColumn("Collector", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			
			this._colCollector.AllowDBNull = true;
			this._colCollector.MaxLength = 255;
			
			//Default the column to DBNull
			this._colCollector.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colCollector);

			// Stored as text, so sorting on CollDate orders values character by character rather
			// than by date.
			this._colCollDate = new DataColumn("CollDate", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			
			this._colCollDate.AllowDBNull = true;
			this._colCollDate.MaxLength = 10;
			
			//Default the column to DBNull
			this._colCollDate.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colCollDate);

			this._colAccNoFull = new DataColumn("AccNoFull", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			
			this._colAccNoFull.AllowDBNull = true;
			this._colAccNoFull.MaxLength = 30;
			
			//Default the column to DBNull
			this._colAccNoFull.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colAccNoFull);

			this._colAccInfo = new DataColumn("AccInfo", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			
			this._colAccInfo.AllowDBNull = true;
			this._colAccInfo.MaxLength = 512;
			
			//Default the column to DBNull
			this._colAccInfo.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colAccInfo);

			this._colIpenNumber = new DataColumn("IpenNumber", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			
			this._colIpenNumber.AllowDBNull = true;
			this._colIpenNumber.MaxLength = 50;
			
			//Default the column to DBNull
			this._colIpenNumber.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colIpenNumber);

			this._colStatus = new DataColumn("Status", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colStatus.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colStatus.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colStatus);

			this._colProvenanceID = new DataColumn("ProvenanceID", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colProvenanceID.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colProvenanceID.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colProvenanceID);

			this._colDetLevelID = new DataColumn("DetLevelID", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colDetLevelID.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colDetLevelID.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colDetLevelID);

			// The key is added only after every column exists, because the constraint needs the
			// _colOrderItemID instance already in Columns.
			this.InitPrimaryKeys();
			// Must follow InitPrimaryKeys and all Columns.Add calls so that SetReadOnly sees the
			// complete column set.
			this.SetPropertiesForDefaultView();
}
		
		/// <summary>
		/// Looks columns up by name in the existing collection instead of creating them. A name
		/// that is missing returns null for that field. It is called after deserialization and
		/// after Clone.
		/// </summary>
		internal void InitVars()
		{
			this._colOrderItemID = base.Columns["OrderItemID"];
			this._colOrderID = base.Columns["OrderID"];
			this._colCatNo = base.Columns["Cat_No"];
			this._colCatItemID = base.Columns["CatItemId"];
			this._colAltCatItem = base.Columns["AltCatItem"];
			this._colItemStatus = base.Columns["ItemStatus"];
			this._colModInit = base.Columns["ModInit"];
			this._colModDate = base.Columns["ModDate"];
			this._colCatID = base.Columns["CatID"];
			this._colStoreID = base.Columns["StoreID"];
			this._colAltCatItemID = base.Columns["AltCatItemID"];
			this._colStockNo = base.Columns["StockNo"];
			this._colTaxonName = base.Columns["TaxonName"];
			this._colTaxonNameFull = base.Columns["TaxonNameFull"];
			this._colTypeName = base.Columns["TypeName"];
			this._colLocalityFull = base.Columns["LocalityFull"];
			this._colCollector = base.Columns["Collector"];
			this._colCollDate = base.Columns["CollDate"];
			this._colAccNoFull = base.Columns["AccNoFull"];
			this._colAccInfo = base.Columns["AccInfo"];
			this._colIpenNumber = base.Columns["IpenNumber"];
			this._colStatus = base.Columns["Status"];
			this._colProvenanceID = base.Columns["ProvenanceID"];
			this._colDetLevelID = base.Columns["DetLevelID"];
		}
		
		#endregion Constructors
		
		/// <summary>
		/// The base class calls this when it needs a fresh empty instance, as in Clone. It returns
		/// the typed view so that copies keep their row type.
		/// </summary>
		protected override DataTable CreateInstance()
		{
			return new OrderItem01View();
		}
		
		/// <summary>
		/// The base Clone builds the copy from CreateInstance. Its fields are then re-read by name
		/// so the ColX properties point at the clone's own columns, not the source's.
		/// </summary>
		public override DataTable Clone()
		{
			OrderItem01View cln = (OrderItem01View)base.Clone();
			// Skipping this call would leave the clone's typed accessors bound to whatever columns
			// the constructor path left in its fields.
			cln.InitVars();
			return cln;
		}

		/// <summary>
		/// Same value as Rows.Count. Browsable(false) keeps it out of designer property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.Int32 Count
		{
			get { return this.Rows.Count; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColOrderItemID
		{
			get { return this._colOrderItemID; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColOrderID
		{
			get { return this._colOrderID; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColCatNo
		{
			get { return this._colCatNo; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColCatItemID
		{
			get { return this._colCatItemID; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColAltCatItem
		{
			get { return this._colAltCatItem; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColItemStatus
		{
			get { return this._colItemStatus; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColModInit
		{
			get { return this._colModInit; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColModDate
		{
			get { return this._colModDate; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColCatID
		{
			get { return this._colCatID; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColStoreID
		{
			get { return this._colStoreID; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColAltCatItemID
		{
			get { return this._colAltCatItemID; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColStockNo
		{
			get { return this._colStockNo; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColTaxonName
		{
			get { return this._colTaxonName; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColTaxonNameFull
		{
			get { return this._colTaxonNameFull; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColTypeName
		{
			get { return this._colTypeName; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColLocalityFull
		{
			get { return this._colLocalityFull; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColCollector
		{
			get { return this._colCollector; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColCollDate
		{
			get { return this._colCollDate; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColAccNoFull
		{
			get { return this._colAccNoFull; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColAccInfo
		{
			get { return this._colAccInfo; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColIpenNumber
		{
			get { return this._colIpenNumber; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColStatus
		{
			get { return this._colStatus; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColProvenanceID
		{
			get { return this._colProvenanceID; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColDetLevelID
		{
			get { return this._colDetLevelID; }
		}

		/// <summary>
		/// Same storage as the base PrimaryKey, but hidden from property grids. Assigning it
		/// replaces the key that InitPrimaryKeys created.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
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
		/// Exposes the base collection, hidden from the designer grid and from designer code
		/// generation, so that generated code does not re-emit the constraints InitClass already
		/// adds.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Data.ConstraintCollection Constraints
		{
			get
			{
				return base.Constraints;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataColumnCollection Columns
		{
			get
			{
				return base.Columns;
			}
		}

		/// <summary>
		/// Enumerates Rows, so foreach over the table yields its rows in order. Each row can be
		/// cast to OrderItem01ViewRow because NewRowFromBuilder creates that type.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.Rows.GetEnumerator();
		}
		
		/// <summary>
		/// Typed positional access. Index 3 on a table of three rows returns null instead of
		/// throwing, while a negative index is passed to Rows and raises its out-of-range
		/// exception.
		/// </summary>
		public OrderItem01ViewRow this[int index]
		{
			get
			{
				// Indexes at or past the end return null, so callers must null-check rather than
				// rely on an exception.
				if(this.Rows.Count <= index)
					return null;
				return (OrderItem01ViewRow)this.Rows[index];
			}
		}
		
		/// <summary>
		/// Rows.Add enforces the primary key and the column rules. A row built by another table's
		/// NewRow, or one already in a table, is refused.
		/// </summary>
		public void AddRow(OrderItem01ViewRow row)
		{
			this.Rows.Add(row);
		}

		/// <summary>
		/// This is an overloaded member function, provided for convenience. It takes no parameters.
		/// </summary>
		public OrderItem01ViewRow NewRow()
		{
			// base.NewRow goes through NewRowFromBuilder below, which is why this cast to the
			// typed row always succeeds.
			return (OrderItem01ViewRow)base.NewRow();
		}
		
		/// <summary>
		/// Creates a new instance of the Row class.
		/// </summary>
		/// <returns>
		/// A OrderItem01ViewRow with a schema that matches the schema for the table
		/// </returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			// The only place typed rows are created, since the row constructor is internal and
			// needs the builder that DataTable supplies.
			return new OrderItem01ViewRow(builder);
		}
		
		/// <summary>
		/// Returns the data row type
		/// </summary>
		/// <returns>
		/// A Type object of the OrderItem01ViewRow object
		/// </returns>
		protected override Type GetRowType()
		{
			// Tells DataTable which row class to use when it allocates typed row arrays, for
			// example in Select results.
			return typeof(OrderItem01ViewRow);
		}
		
		/// <summary>
		/// Rows.Remove takes the row out of the collection immediately instead of marking it
		/// Deleted, so no deletion remains to be sent to a data adapter.
		/// </summary>
		public void RemoveRow(OrderItem01ViewRow row)
		{
			this.Rows.Remove(row);
		}
	}
	
	/// <summary>
	/// Row type for OrderItem01View. Each property reads or writes through the owning table's
	/// column fields, so it only works when the row belongs to a fully initialized OrderItem01View.
	/// </summary>
	public class OrderItem01ViewRow : DataRow
	{
		#region Private Members
		#endregion Private Members
		
		// internal implementation only - do not use
		
		#region Constructors
		internal OrderItem01ViewRow(DataRowBuilder rb) : 
				base(rb)
		{
		}
		#endregion Constructors
		
		#region Public Properties
		
		/// <summary>
		/// Casts the base Table. A row attached to a table of any other type makes this cast, and
		/// so every Val property, throw InvalidCastException.
		/// </summary>
		public OrderItem01View Table
		{
			get
			{
				return (OrderItem01View)base.Table;
			}
		}
		
		/// <summary>
		/// Values are object, so an empty cell comes back as DBNull.Value rather than null. Writes
		/// to a column that SetReadOnly has locked are refused by the DataRow indexer.
		/// </summary>
		public System.Object ValOrderItemID
		{
			get { return this[this.Table.ColOrderItemID]; }
			set { this[this.Table.ColOrderItemID] = value;}
		}
		
		public System.Object ValOrderID
		{
			get { return this[this.Table.ColOrderID]; }
			set { this[this.Table.ColOrderID] = value;}
		}
		
		public System.Object ValCatNo
		{
			get { return this[this.Table.ColCatNo]; }
			set { this[this.Table.ColCatNo] = value;}
		}
		
		public System.Object ValCatItemID
		{
			get { return this[this.Table.ColCatItemID]; }
			set { this[this.Table.ColCatItemID] = value;}
		}
		
		public System.Object ValAltCatItem
		{
			get { return this[this.Table.ColAltCatItem]; }
			set { this[this.Table.ColAltCatItem] = value;}
		}
		
		public System.Object ValItemStatus
		{
			get { return this[this.Table.ColItemStatus]; }
			set { this[this.Table.ColItemStatus] = value;}
		}
		
		public System.Object ValModInit
		{
			get { return this[this.Table.ColModInit]; }
			set { this[this.Table.ColModInit] = value;}
		}
		
		public System.Object ValModDate
		{
			get { return this[this.Table.ColModDate]; }
			set { this[this.Table.ColModDate] = value;}
		}
		
		public System.Object ValCatID
		{
			get { return this[this.Table.ColCatID]; }
			set { this[this.Table.ColCatID] = value;}
		}
		
		public System.Object ValStoreID
		{
			get { return this[this.Table.ColStoreID]; }
			set { this[this.Table.ColStoreID] = value;}
		}
		
		public System.Object ValAltCatItemID
		{
			get { return this[this.Table.ColAltCatItemID]; }
			set { this[this.Table.ColAltCatItemID] = value;}
		}
		
		public System.Object ValStockNo
		{
			get { return this[this.Table.ColStockNo]; }
			set { this[this.Table.ColStockNo] = value;}
		}
		
		public System.Object ValTaxonName
		{
			get { return this[this.Table.ColTaxonName]; }
			set { this[this.Table.ColTaxonName] = value;}
		}
		
		public System.Object ValTaxonNameFull
		{
			get { return this[this.Table.ColTaxonNameFull]; }
			set { this[this.Table.ColTaxonNameFull] = value;}
		}
		
		public System.Object ValTypeName
		{
			get { return this[this.Table.ColTypeName]; }
			set { this[this.Table.ColTypeName] = value;}
		}
		
		public System.Object ValLocalityFull
		{
			get { return this[this.Table.ColLocalityFull]; }
			set { this[this.Table.ColLocalityFull] = value;}
		}
		
		public System.Object ValCollector
		{
			get { return this[this.Table.ColCollector]; }
			set { this[this.Table.ColCollector] = value;}
		}
		
		public System.Object ValCollDate
		{
			get { return this[this.Table.ColCollDate]; }
			set { this[this.Table.ColCollDate] = value;}
		}
		
		public System.Object ValAccNoFull
		{
			get { return this[this.Table.ColAccNoFull]; }
			set { this[this.Table.ColAccNoFull] = value;}
		}
		
		public System.Object ValAccInfo
		{
			get { return this[this.Table.ColAccInfo]; }
			set { this[this.Table.ColAccInfo] = value;}
		}
		
		public System.Object ValIpenNumber
		{
			get { return this[this.Table.ColIpenNumber]; }
			set { this[this.Table.ColIpenNumber] = value;}
		}
		
		public System.Object ValStatus
		{
			get { return this[this.Table.ColStatus]; }
			set { this[this.Table.ColStatus] = value;}
		}
		
		public System.Object ValProvenanceID
		{
			get { return this[this.Table.ColProvenanceID]; }
			set { this[this.Table.ColProvenanceID] = value;}
		}
		
		public System.Object ValDetLevelID
		{
			get { return this[this.Table.ColDetLevelID]; }
			set { this[this.Table.ColDetLevelID] = value;}
		}
		#endregion Public Properties
	}
	
	/// <summary>
	/// Typed table with the eight writable order-item columns. Here AltCatItem is the only nullable
	/// column, and rows can be looked up by OrderItemID.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(true)]
	public class OrderItemTable : DataTable, System.Collections.IEnumerable
	{
		
		/// <summary>
		/// Name used by the parameterless constructor. OrderItem01View also stores it as its
		/// "PluralName" extended property.
		/// </summary>
		[NonSerialized]
		public const string BaseTableName = "OrderItem";
		
		#region private class members
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colOrderItemID;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colOrderID;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colCatNo;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colCatItemID;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colAltCatItem;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colItemStatus;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colModInit;
		
		[NonSerialized]
		[DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DataColumn _colModDate;
		#endregion private class members
		
		#region Constructors
		/// <summary>
		/// Builds the full schema. CreateInstance uses this path, so clones start from the same
		/// column set.
		/// </summary>
		public OrderItemTable() : 
				base(BaseTableName)
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}
		
		/// <summary>
		/// Copies settings only, as in the view. The source table must belong to a DataSet, and no
		/// columns are created here.
		/// </summary>
		public OrderItemTable(DataTable table) :
				base(table.TableName)
		{
			if(table.CaseSensitive != table.DataSet.CaseSensitive)
			{
				this.CaseSensitive = table.CaseSensitive;
			}
			
			if(table.Locale.ToString() != table.DataSet.Locale.ToString())
			{
				this.Locale = table.Locale;
			}
			
			if(table.Namespace != table.DataSet.Namespace)
			{
				this.Namespace = table.Namespace;
			}

			this.Prefix = table.Prefix;
			this.MinimumCapacity = table.MinimumCapacity;
			this.DisplayExpression = table.DisplayExpression;
}
		
		/// <summary>
		/// Restores the table from serialized data, then rebinds the NonSerialized column fields by
		/// name.
		/// </summary>
		protected OrderItemTable(SerializationInfo info, StreamingContext context) :
			base(info, context)
		{
			this.InitVars();
		}
		
		/// <summary>
		/// Creates the eight columns, then the primary key and an extended property. Unlike the
		/// view, no SetReadOnly call is made, so every column stays writable.
		/// </summary>
		private void InitClass()
		{
			this.Locale = new System.Globalization.CultureInfo(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			this._colOrderItemID = new DataColumn("OrderItemID", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			// AllowDBNull false with a DBNull default means each new row starts empty in this
			// column. It must be given a value before Rows.Add, or the add fails with
			// NoNullAllowedException.
			this._colOrderItemID.AllowDBNull = false;
			
			//Default the column to DBNull
			this._colOrderItemID.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colOrderItemID);

			this._colOrderID = new DataColumn("OrderID", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colOrderID.AllowDBNull = false;
			
			//Default the column to DBNull
			this._colOrderID.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colOrderID);

			this._colCatNo = new DataColumn("Cat_No", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colCatNo.AllowDBNull = false;
			
			//Default the column to DBNull
			this._colCatNo.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colCatNo);

			this._colCatItemID = new DataColumn("CatItemId", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colCatItemID.AllowDBNull = false;
			
			//Default the column to DBNull
			this._colCatItemID.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colCatItemID);

			this._colAltCatItem = new DataColumn("AltCatItem", typeof(System.Boolean), string.Empty, System.Data.MappingType.Element);
			
			// AltCatItem is the one column left nullable, so a row may be added without setting
			// it.
			this._colAltCatItem.AllowDBNull = true;
			
			//Default the column to DBNull
			this._colAltCatItem.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colAltCatItem);

			this._colItemStatus = new DataColumn("ItemStatus", typeof(System.Int32), string.Empty, System.Data.MappingType.Element);
			
			this._colItemStatus.AllowDBNull = false;
			
			//Default the column to DBNull
			this._colItemStatus.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colItemStatus);

			this._colModInit = new DataColumn("ModInit", typeof(System.String), string.Empty, System.Data.MappingType.Element);
			
			this._colModInit.AllowDBNull = false;
			// Same 10-character limit as the view's ModInit, so values copied between the two
			// tables fit both.
			this._colModInit.MaxLength = 10;
			
			//Default the column to DBNull
			this._colModInit.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colModInit);

			this._colModDate = new DataColumn("ModDate", typeof(System.DateTime), string.Empty, System.Data.MappingType.Element);
			
			this._colModDate.AllowDBNull = false;
			
			//Default the column to DBNull
			this._colModDate.DefaultValue = System.Convert.DBNull;
			
			this.Columns.Add(this._colModDate);

			//Primary Key
			Constraints.Add(this.TableName + "PrimaryKey", new DataColumn[1]{this._colOrderItemID}, true);
			//extended properties
			this.ExtendedProperties.Add("TableForeignName", string.Empty);
}
		
		/// <summary>
		/// Rebinds the eight fields by name for the deserialization constructor and Clone. The
		/// names must match InitClass, including "Cat_No" and "CatItemId".
		/// </summary>
		internal void InitVars()
		{
			this._colOrderItemID = base.Columns["OrderItemID"];
			this._colOrderID = base.Columns["OrderID"];
			this._colCatNo = base.Columns["Cat_No"];
			this._colCatItemID = base.Columns["CatItemId"];
			this._colAltCatItem = base.Columns["AltCatItem"];
			this._colItemStatus = base.Columns["ItemStatus"];
			this._colModInit = base.Columns["ModInit"];
			this._colModDate = base.Columns["ModDate"];
		}
		
		#endregion Constructors
		
		protected override DataTable CreateInstance()
		{
			return new OrderItemTable();
		}
		
		/// <summary>
		/// Copies the schema through CreateInstance, then points the clone's fields at its own
		/// columns so the typed accessors and FindByOrderItemID's key work on the clone.
		/// </summary>
		public override DataTable Clone()
		{
			OrderItemTable cln = (OrderItemTable)base.Clone();
			cln.InitVars();
			return cln;
		}

		[System.ComponentModel.Browsable(false)]
		public System.Int32 Count
		{
			get { return this.Rows.Count; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColOrderItemID
		{
			get { return this._colOrderItemID; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColOrderID
		{
			get { return this._colOrderID; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColCatNo
		{
			get { return this._colCatNo; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColCatItemID
		{
			get { return this._colCatItemID; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColAltCatItem
		{
			get { return this._colAltCatItem; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColItemStatus
		{
			get { return this._colItemStatus; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColModInit
		{
			get { return this._colModInit; }
		}

		[System.ComponentModel.Browsable(false)]
		public DataColumn ColModDate
		{
			get { return this._colModDate; }
		}

		[System.ComponentModel.Browsable(false)]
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

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Data.ConstraintCollection Constraints
		{
			get
			{
				return base.Constraints;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		
		/// <summary>
		/// Returns null for an index at or past Count. Negative indexes still reach Rows and throw.
		/// </summary>
		public OrderItemTableRow this[int index]
		{
			get
			{
				if(this.Rows.Count <= index)
					return null;
				return (OrderItemTableRow)this.Rows[index];
			}
		}
		
		/// <summary>
		/// Enforces the primary key and the non-null columns at the moment of adding. A duplicate
		/// OrderItemID or an unset required column makes the add fail.
		/// </summary>
		public void AddRow(OrderItemTableRow row)
		{
			this.Rows.Add(row);
		}

		/// <summary>
		/// This is an overloaded member function, provided for convenience. It takes no parameters.
		/// </summary>
		public OrderItemTableRow NewRow()
		{
			return (OrderItemTableRow)base.NewRow();
		}
		
		/// <summary>
		/// Creates a new instance of the Row class.
		/// </summary>
		/// <returns>
		/// A OrderItemTableRow with a schema that matches the schema for the table
		/// </returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return new OrderItemTableRow(builder);
		}
		
		/// <summary>
		/// Returns the data row type
		/// </summary>
		/// <returns>
		/// A Type object of the OrderItemTableRow object
		/// </returns>
		protected override Type GetRowType()
		{
			return typeof(OrderItemTableRow);
		}
		
		/// <summary>
		/// Removes the row outright rather than marking it Deleted, so no change record remains for
		/// this row.
		/// </summary>
		public void RemoveRow(OrderItemTableRow row)
		{
			this.Rows.Remove(row);
		}
		
		#region Index
		/// <summary>
		/// Finds and returns a OrderItemTableRow by its Index
		/// </summary>
		/// <returns>
		/// A OrderItemTableRow object
		/// </returns>
		public OrderItemTableRow FindByOrderItemID(int orderItemID)
		{
			// Rows.Find searches on the primary key set in InitClass and returns null when no row
			// has that OrderItemID. Replacing PrimaryKey with a different column changes what this
			// searches on.
			return (OrderItemTableRow)this.Rows.Find(new object[] {
						orderItemID});
		}
		#endregion
	}
}
