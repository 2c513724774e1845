/*
 * Applies a set of rules to a collection data set. The constructor registers one table-rules
 * object for each member table. PrepareData adds empty root rows for new input. OnSyncRow keeps
 * each changed row's modified stamp, its cascaded key values and some dependent fields in line
 * with the collection object row at index 0. StoreData adds a determination-history row whenever
 * the object row needs one, and only then calls the base store. The static readers open their own
 * connections, build SQL text from mapped table names and an optional IN list, and return pivoted
 * attribute or permit tables or formatted items for a place. The two private fields are shared
 * state: LockModified, LockModDate and UnlockModDate set them, and OnSyncRow reads them for every
 * row it stamps.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;


namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Description of the methods to be performed by a CollectionDataSetRules object 
    /// </summary>
    public class CollectionDataSetRules : Caltevan.Data.Rules.DataSetRules
    {
        /// <summary>
        /// Passed to Misc.SetModified for each synchronized row and for the object row; it is set
        /// through the LockModified property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool			mLockModified=false;
        /// <summary>
        /// DateTime.MinValue means no date is locked, and OnSyncRow then stamps rows with
        /// DateTime.Now. Any other value stored by LockModDate is used for every row until
        /// UnlockModDate resets it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime		mLockModDate=DateTime.MinValue;
        #region Constructors


        /// <summary>
        /// Each rules object is registered under a key from __.SH. The same keys come back in the
        /// readers: the key used for the object-attribute table here is also the source-table key
        /// and the returned table name in CollObjectAttr.
        /// </summary>
        public CollectionDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet): base (dbSettings, lookupDataSet)
        {
            AddTableRules(__.SH[611163856],new CollObjectTableRules());
            AddTableRules(__.SH[611161739],new CollObjectAttrTableRules());
            AddTableRules(__.SH[611161764],new CollObjectDocTableRules());
			AddTableRules(__.SH[611161776],new CollObjectExtRelationTableRules());
            AddTableRules(__.SH[611161428],new CollObjectParentageTableRules());
            AddTableRules(__.SH[611161450],new CollObjectPermitTableRules());
            AddTableRules(__.SH[611161349],new CollObjectPublTableRules());
			AddTableRules(__.SH[611161374], new CollObjectWebLinkTableRules());
			AddTableRules(__.SH[611163873],new CollItemTableRules());
            AddTableRules(__.SH[611161398], new CollItemAttrTableRules());
            AddTableRules(__.SH[611161541], new DetHistoryTableRules());
            AddTableRules(__.SH[611161554], new ImageTableRules());
        }


        #endregion // Constructors

		/// <summary>
		/// Prepare dataset for input of new records. If necessary add an empty root row etc.
		/// </summary>
		/// <param name="dsBase"></param>
		/// <param name="clear"></param>
		public override void PrepareData(DataSet dsBase, bool clear)
		{
			// The base preparation runs first, so the row counts checked below show the state
			// after it.
			base.PrepareData (dsBase, clear);
			// The cast throws InvalidCastException unless the data set is a CollectionDataSet.
			CollectionDataSet	ds			=(CollectionDataSet) dsBase;

			// if parent coll object already in dataset do nothing
			if (ds.CollObjectTable.Rows.Count>1)
				return;

			// insert collObject row
			if (ds.CollObjectTable.Rows.Count==0)
			{
				// Runs only when the object table is empty. With exactly one object row, that row
				// is kept and only the missing item and parentage root rows are added.
				ds.CollObjectTable.AddRow(ds.CollObjectTable.NewRow());
			}
			// insert root collItem row
			if (ds.CollItemTable.Rows.Count==0)
			{
				// The root item row gets item ID -1, main item ID -1 and object ID 0, so it names
				// itself as its own main item, and it is marked current.
				CollItemTableRow		rw			=ds.CollItemTable.NewRow();
				rw.ValItemID				=-1;
				rw.ValItemIDMain			=-1;
				rw.ValObjectID			=0;
				rw.ValIsCurrent			=true;
				ds.CollItemTable.AddRow(rw);
			}
			// insert root parent row
			if (ds.CollObjectParentageTable.Rows.Count==0)
			{
				// The parentage root row is added with the table's default values.
				ds.CollObjectParentageTable.AddRow(ds.CollObjectParentageTable.NewRow());
			}
		}


		#region Row and table rules

		/// <summary>
		/// Table-level synchronization does nothing; all the work happens per row in OnSyncRow.
		/// </summary>
		protected override void OnSyncTable(System.Data.DataTable tbl, System.EventArgs e)
		{
		}

		/// <summary>
		/// Reads row 0 of the object table, so that table must hold at least one row, which
		/// PrepareData ensures.
		/// </summary>
		protected override void OnSyncRow(System.Data.DataRow rw, System.EventArgs e)
        {
            CollObjectTableRow		collObjectRow=((CollectionDataSet)rw.Table.DataSet).CollObjectTable[0];
			// The user initials for the stamp come from the user-credential data set held by the
			// lookup data set.
			string					userID			=UserCredDataSetRules.UserInit((UserCredDataSet)LookupDataSet.GetDataSet(__.SH[611162452]));
			// Example: after LockModDate(d) every row synchronized here is stamped with d. After
			// UnlockModDate each row gets the current time.
			DateTime				dateModified	=(mLockModDate!=DateTime.MinValue?mLockModDate:DateTime.Now);

			Misc.SetModified (rw, userID, dateModified, mLockModified);

			// synchronize with immediate parent rows with common key-values
			foreach (DataRelation rel in rw.Table.ParentRelations)
			{
				// Only relations whose child key constraint cascades updates are synchronized.
				// When a row has no parent row in a relation, the collection object row supplies
				// the key values instead.
				if (rel.ChildKeyConstraint!=null && rel.ChildKeyConstraint.UpdateRule==Rule.Cascade)
				{
					DataRow		parRow		=rw.GetParentRow(rel);
					if (parRow==null)
						parRow	= collObjectRow;

                    // Each child column is compared first and written only when it differs, so
                    // rows whose keys already match are not assigned again.
                    for (int i = 0; i < rel.ParentColumns.Length; i++)
                        if (!rw[rel.ChildColumns[i]].Equals(parRow[rel.ParentColumns[i]]))
                            rw[rel.ChildColumns[i]] = parRow[rel.ParentColumns[i]];
                }
            }

            // some tables are also synchronized, but uni-directionally in Childrul
            if (rw is CollItemTableRow)
            {
				// If the object's full accession number has changed, an unchanged item row is
				// marked modified so it is stored along with the object. A type name is filled in
				// only when a type spec is set and the name is still empty.
				CollItemTableRow	rwItem	=rw as CollItemTableRow;
                if (Field.HasChanged(collObjectRow, collObjectRow.Table.ColAccNoFull) && rwItem.RowState == DataRowState.Unchanged)
                    rwItem.SetModified();
				// Moved from CollObjectRow to CollItemRow
				if (Field.HasValue (rwItem.ValTypeSpecID) && !Field.HasValue (rwItem.ValTypeNameID))
					rwItem.ValTypeNameID		=GetTypeName (DbSettings, collObjectRow);
            }
			else if (rw is ImageTableRow)
			{
				// Image rows always take the object row's taxon ID, copied only when it differs.
				ImageTableRow		rwImage=rw as ImageTableRow;
				if (!rwImage.ValTaxonID.Equals (collObjectRow.ValTaxonID))
					rwImage.ValTaxonID=collObjectRow.ValTaxonID;
			}

			// if collItem or detDate changes
			// (and collObj not in modification) modify collObject
			if (collObjectRow != null &&
				collObjectRow.RowState == DataRowState.Unchanged &&
				rw.RowState != DataRowState.Unchanged)
			{
				// Marks the object row modified and stamps it whenever another row changed while
				// the object row was unchanged. When rw is the object row itself, the two
				// row-state tests exclude each other, so nothing happens.
				collObjectRow.SetModified();
				Misc.SetModified(collObjectRow, userID, dateModified, LockModified);
			}
		}

		/// <summary>
		/// Backs mLockModified; the value is passed on to Misc.SetModified.
		/// </summary>
		public bool LockModified
		{
			get
			{
				return mLockModified;
			}
			set
			{
				mLockModified	=value;
			}
		}

		/// <summary>
		/// Returns its argument so a caller can lock the date and use it in the same expression.
		/// </summary>
		public DateTime LockModDate (DateTime dt)
		{
			mLockModDate	=dt;
			return dt;
		}

		/// <summary>
		/// Resets the locked date to DateTime.MinValue, so OnSyncRow goes back to DateTime.Now.
		/// </summary>
		public void UnlockModDate ()
		{
			mLockModDate	=DateTime.MinValue;
		}

		/// <summary>
		/// A null row gives String.Empty; otherwise the work is passed to the table rules with this
		/// instance's DbSettings.
		/// </summary>
		public string CreateObjectOrigin (CollObjectTableRow rw, bool protect)
		{
			if (rw==null)
				return String.Empty;

			return CollObjectTableRules.CreateObjectOrigin (DbSettings, rw, protect);
		}


		/// <summary>
		/// Finds name assigned to taxonID. This function is used to update typeNameID in the ObjectTable
		/// with the valid name ID for the current taxonID.
		/// </summary>
		/// <param name="dbSettings"></param>
		/// <param name="rw"></param>
		/// <returns></returns>
		private static object GetTypeName (DbSettings dbSettings, CollObjectTableRow rw)
		{
			// Returns DBNull when the object row has no taxon ID, when no matching view row is
			// found, or when the found row is not a TaxonName02ViewRow.
			CollectionDataSet		ds		=rw.Table.DataSet as CollectionDataSet;
			if (!Field.HasValue (rw.ValTaxonID))
				return Convert.DBNull;

			// The new row is only the search row handed to SeekDataDirect, filled with the taxon
			// ID and the Accepted name status.
			TaxonName02ViewRow		rNameStatus	=ds.TaxonName02View.NewRow();
			rNameStatus.ValTaxonID				=rw.ValTaxonID;
			rNameStatus.ValNameStatus			=(int)NameStatusType.Accepted;		// accepted name
			SeekDataDirect (dbSettings, ds.TaxonName02View, rNameStatus, null);
			DataView		dv			=new DataView(ds.TaxonName02View);
			dv.Sort						=ds.TaxonName02View.ColTaxonID.ColumnName+","+ds.TaxonName02View.ColNameStatus.ColumnName;
			// Find takes one value per sort key in sort order, here the taxon ID then name status
			// 0, and returns -1 when nothing matches.
			int				ieNameStatus=dv.Find (new object[] {rw.ValTaxonID, 0});
			DataRowView		rvNameStatus=(ieNameStatus>=0 ? dv[ieNameStatus] : null);
			if (rvNameStatus == null)
				return Convert.DBNull;

			// The as-cast yields null for a row of any other type, which then returns DBNull.
			rNameStatus	=(rvNameStatus.Row as TaxonName02ViewRow);
			if (rNameStatus==null)
				return Convert.DBNull;

			return rNameStatus.ValNameID;
		}


		#endregion // Row and table rules

		/// <summary>
		/// The cast only checks the type; the loading itself is done by the base class.
		/// </summary>
		public override void FillData(DataSet dsBase)
		{
			CollectionDataSet	ds	=(CollectionDataSet) dsBase;
			base.FillData (ds);
		}

		/// <summary>
		/// History rows are created here, before the base store, so they are saved in the same pass
		/// as their object rows.
		/// </summary>
		public override bool StoreData(DataSet dsBase)
		{
			CollectionDataSet	ds	=(CollectionDataSet) dsBase;
			DetHistoryTable	    tbl	=ds.DetHistoryTable;

			// update tbl -- auto generate det history rows if needed (select what is needed and not)
			DataRelation		relChild	=null;
			// The history table's first parent relation is used only if it cascades updates.
			// Otherwise cntHistory is the total row count of the history table, the same for every
			// object row.
			if (tbl.ParentRelations.Count>0)
			{
				relChild	=tbl.ParentRelations[0];
				if (relChild.ChildKeyConstraint==null || relChild.ChildKeyConstraint.UpdateRule!=Rule.Cascade)
					relChild	=null;
			}

			foreach (CollObjectTableRow rwCollObject in ds.CollObjectTable)
			{
				int							cntHistory	=(relChild!=null ? rwCollObject.GetChildRows (relChild).Length : tbl.Count);
				// IsNewDetHistory decides from the object row and its history count whether to add
				// a row.
				if (CollObjectTableRules.IsNewDetHistory (rwCollObject, cntHistory))
				{
                    TaxonName01View taxon = ds.TaxonName01View;
                    // Looks up the name by taxon ID and determination name ID. If it is not in
                    // memory, the view is loaded from the database by taxon ID and searched again,
                    // and last by taxon ID with name status 0. If all three fail, TaxonNameFull is
                    // left unset.
                    TaxonName01ViewRow rwName = DataTableRules.FindRowByField(taxon,
                        new DataColumn[] { taxon.ColTaxonID, taxon.ColNameID },
                        new string[] { Field.ToString(rwCollObject.ValTaxonID), Field.ToString(rwCollObject.ValDetNameID) })
                        as TaxonName01ViewRow;

                    if (rwName == null)
                    {
                        // if not present pull name-data from DB
                        rwName = taxon.NewRow();
                        rwName.ValTaxonID = rwCollObject.ValTaxonID;
                        SeekDataDirect(DbSettings, taxon, rwName, null);
                        rwName = DataTableRules.FindRowByField(taxon, new DataColumn[] { taxon.ColTaxonID, 
                        taxon.ColNameID }, new string[] { Field.ToString(rwCollObject.ValTaxonID), 
                        Field.ToString(rwCollObject.ValDetNameID) }) as TaxonName01ViewRow;
                        if (rwName == null)
                        {
                            rwName = DataTableRules.FindRowByField(taxon,
                                new DataColumn[] { taxon.ColTaxonID, taxon.ColNameStatus },
                                new string[] { Field.ToString(rwCollObject.ValTaxonID), Field.ToString(0) })
                                as TaxonName01ViewRow;
                        }
                    }
					DetHistoryTableRow		rw	=tbl.NewRow();
					// Only for object rows that have no original version: an empty determination
					// date or person is filled from the collection date or collector before being
					// copied.
					if (!rwCollObject.HasVersion (DataRowVersion.Original))
					{
						if (!Field.HasValue (rwCollObject.ValDetDate))
							rwCollObject.ValDetDate	=rwCollObject.ValCollDate;			// propagate from object-level
						if (!Field.HasValue (rwCollObject.ValDetPerson))
							rwCollObject.ValDetPerson	=rwCollObject.ValCollector;			// propagate from object-level
					}
					// Copies the object row's current determination fields into the new history
					// row.
					rw.ValObjectID		=rwCollObject.ValObjectID;
					rw.ValTaxonID		=rwCollObject.ValTaxonID;
					rw.ValNameID		=rwCollObject.ValDetNameID;
					rw.ValDetTypeID		=rwCollObject.ValDetTypeID;
					rw.ValDetPerson		=rwCollObject.ValDetPerson;
					rw.ValDetDate		=rwCollObject.ValDetDate;
					rw.ValDetLevelID	=rwCollObject.ValDetLevelID;
					rw.ValRefPubl		=rwCollObject.ValDetRefPubl;
					rw.ValComment		=rwCollObject.ValDetComment;
					rw.ValReceivedAs	=rwCollObject.ValDetReceivedAs;
					if (rwName!=null)
						rw.ValTaxonNameFull	=rwName.ValTaxonName;

                    // The row is added to the history table, so the base StoreData call below
                    // saves it.
                    tbl.AddRow(rw);
				}
        	}

			return base.StoreData (ds);
		}


		/// <summary>
		/// Checks each table with its own rules for the five listed tables and with the generic
		/// check for all others, stopping at the first table that has changes. A data set with no
		/// tables gives false.
		/// </summary>
		public bool HasChanges (CollectionDataSet ds)
		{
			bool	hasChanges	=false;

			foreach (DataTable tblChanged in ds.Tables)
			{
				if (tblChanged.Equals (ds.CollItemTable))
					hasChanges	=CollItemTableRules.HasChanges ((CollItemTable) tblChanged);
				else if (tblChanged.Equals (ds.ImageTable))
					hasChanges	=ImageTableRules.HasChanges ((ImageTable) tblChanged);
				else if (tblChanged.Equals (ds.CollObjectParentageTable))
					hasChanges	=CollObjectParentageTableRules.HasChanges ((CollObjectParentageTable) tblChanged);
				else if (tblChanged.Equals (ds.CollObjectAttrTable))
					hasChanges	=CollObjectAttrTableRules.HasChanges ((CollObjectAttrTable) tblChanged);
				else if (tblChanged.Equals (ds.CollItemAttrTable))
					hasChanges	=CollItemAttrTableRules.HasChanges ((CollItemAttrTable) tblChanged);
				else
					hasChanges	=DataSetRules.HasChanges (tblChanged, true);

				if (hasChanges)
					break;
			}

			return hasChanges;
		}
		/// <summary>
		/// Only casts, so its one effect is an InvalidCastException when handed another DataSet
		/// type.
		/// </summary>
		protected override void Typecheck(DataSet dsBase)
		{
			CollectionDataSet	ds				=(CollectionDataSet) dsBase;
		}

		#region Readers


		/// <summary>
		/// The command runs on a connection opened for this call and closed in the finally block,
		/// together with the command, on both success and exception.
		/// </summary>
		public static DataTable CollObjectAttr (DbSettings dbSettings, string inClause)
		{
			const string		COLATTR				="collAttr";
			using (DataSetAccess dsa				=new DataSetAccess (dbSettings))
			{
				IDbConnection		dbConCollAttr		=dsa.DbConnection;
				IDbCommand			cmdCollAttr			=dbConCollAttr.CreateCommand();
				cmdCollAttr.CommandType					=CommandType.Text;
				cmdCollAttr.CommandTimeout				=dbSettings.CommandTimeout;
				// The connection is opened before the try block, so a failure to open skips the
				// finally block and only the using statement disposes the access object.
				DataSetAccess.OpenConnection(dbConCollAttr);
				cmdCollAttr.Connection					=dbConCollAttr;

				try
				{
					// use below when GROUP-BY is not accepted
					string					sqlClause;

					// A null or empty inClause means no filter. Any other text is inserted as
					// given after IN, so it must already be a complete list such as (1,2,3).
					sqlClause								=(!String.IsNullOrEmpty (inClause)
																?" AND collAttr." + CollObjectAttrTable.CcColObjectID + " IN "+ inClause+" \r\n"
																:String.Empty);

					// The join keyword depends on the provider: INNER JOIN for the SQL provider,
					// plain JOIN for the others.
					string					inner				=(dbSettings.ConnType==DataProviderType.SQL ? " INNER JOIN" : " JOIN");
					string					attrTable			=SqlBuilder.GetSourceTable (__.SH[611161739],dsa.DbTableMappings);
					string					attrTypeTable		=SqlBuilder.GetSourceTable (__.SH[611157155],dsa.DbTableMappings);
					string					attrClassTable		=SqlBuilder.GetSourceTable (__.SH[611157004],dsa.DbTableMappings);

					// The command text has three sections, each naming the attribute, type and
					// class tables and each followed by the same sqlClause, so the IN filter
					// applies to every section.
					cmdCollAttr.CommandText					= 
						__.SH[611161137] + attrTable +
						__.SH[611166978] + attrTypeTable +
						__.SH[611167004] + attrClassTable +
						__.SH[611167178] + 99 +
						__.SH[611157328] + sqlClause +
						__.SH[611167155] + attrTable +
						__.SH[611166978] + attrTypeTable +
						__.SH[611167004] + attrClassTable +
						__.SH[611166862] + inner + 
						__.SH[611166534] + 101 +
						__.SH[611157328] + sqlClause +
						__.SH[611166555] +	attrTable +
						__.SH[611166978] + attrTypeTable +
						__.SH[611166629] + 99 +
						__.SH[611156107] + 101 +
						__.SH[611157693] + sqlClause +
						__.SH[611166305];

					IDataReader					rdr					=cmdCollAttr.ExecuteReader ();
					// PivotData builds the returned table from the reader using the named value,
					// class, numeric-flag, language and dot-value fields.
					DataTable					tblAttr				=DataColumnTableRules.PivotData (rdr, CollObjectAttrTable.CcFldValue, 
																					CollObjectAttrTable.CcFldClass, CollObjectAttrTable.CcFldIsNumeric, 
																					CollObjectAttrTable.CcFldLangCode, CollObjectAttrTable.CcFldDotValue,
																					COLATTR);
					// The reader is closed before the command is reused for the second query.
					rdr.Close ();

					// add columns for value-classes with no values
					cmdCollAttr.CommandText					=__.SH[611166348] + attrTypeTable + __.SH[611166369];
					// Adds a column for each name returned that is not already present, typed from
					// the reader's first field, so classes with no values still get a column.
					rdr									=cmdCollAttr.ExecuteReader ();
					while (rdr.Read ())
					{
						string							addCol			=rdr[0].ToString ();
						if (!tblAttr.Columns.Contains (addCol))
							tblAttr.Columns.Add (addCol, rdr.GetFieldType (0));
					}
					rdr.Close ();

					// return collected data
					tblAttr.TableName					=__.SH[611161739];
					return tblAttr;
				}
				finally
				{
					cmdCollAttr.Dispose ();
					DataSetAccess.CloseConnection (dbConCollAttr);
				}
			}
		}

		/// <summary>
		/// Follows the same steps as CollObjectAttr, but filters by item ID over the item-attribute
		/// table.
		/// </summary>
		public static DataTable CollItemAttr (DbSettings dbSettings, string inClause)
		{
			const string		COLITEMATTR			="collAttr";
			using (DataSetAccess dsa				=new DataSetAccess (dbSettings))
			{
				IDbConnection		dbConIA				=dsa.DbConnection;
				IDbCommand			cmdIA				=dbConIA.CreateCommand();
				cmdIA.CommandType						=CommandType.Text;
				cmdIA.CommandTimeout					=dbSettings.CommandTimeout;
				DataSetAccess.OpenConnection(dbConIA);
				cmdIA.Connection						=dbConIA;

				try
				{
					// use below when GROUP-BY is not accepted
					string					sqlClause;

					sqlClause								=(!String.IsNullOrEmpty (inClause)
																	?" AND collItemAttr." + CollItemAttrTable.CcColItemID + " IN "+ inClause+" \r\n"
																	:String.Empty);

					string					inner				=(dbSettings.ConnType==DataProviderType.SQL ? " INNER JOIN" : " JOIN");
					string					attrTable			=SqlBuilder.GetSourceTable (__.SH[611161398],dsa.DbTableMappings);
					string					attrTypeTable		=SqlBuilder.GetSourceTable (__.SH[611157155],dsa.DbTableMappings);
					string					attrClassTable		=SqlBuilder.GetSourceTable (__.SH[611157004],dsa.DbTableMappings);

					cmdIA.CommandText					= 
						__.SH[611168089] +	attrTable +
						__.SH[611166978] +	attrTypeTable +
						__.SH[611167004] +	attrClassTable +
						__.SH[611167178] +	99 +
						__.SH[611157328] +	sqlClause +
						__.SH[611168174] +	attrTable +	__.SH[611166978] + attrTypeTable +
						__.SH[611167004] +	attrClassTable +
						__.SH[611166862] +	inner + 
						__.SH[611166534] +	101 +
						__.SH[611157328] +	sqlClause +
						__.SH[611167999] +	attrTable +	__.SH[611166978] + attrTypeTable + 
						__.SH[611166629] +	99 +
						__.SH[611156107] +	101 +
						__.SH[611157693] +	sqlClause +
						__.SH[611167547];

					IDataReader					rdr					=cmdIA.ExecuteReader ();
					// The value field name comes from __.SH here, not from
					// CollObjectAttrTable.CcFldValue.
					DataTable					tblAttr				=DataColumnTableRules.PivotData (rdr, __.SH[611167627], 
																					CollObjectAttrTable.CcFldClass, CollObjectAttrTable.CcFldIsNumeric, 
																					CollObjectAttrTable.CcFldLangCode, CollObjectAttrTable.CcFldDotValue,
																					COLITEMATTR);
					rdr.Close ();

					// add columns for value-classes with no values
					cmdIA.CommandText					= __.SH[611166348] +	attrTypeTable +  __.SH[611167644];
					// As in CollObjectAttr, empty value classes are added as columns.
					rdr									=cmdIA.ExecuteReader ();
					while (rdr.Read ())
					{
						string							addCol			=rdr[0].ToString ();
						if (!tblAttr.Columns.Contains (addCol))
							tblAttr.Columns.Add (addCol, rdr.GetFieldType (0));
					}
					rdr.Close ();

					// return collected data
					tblAttr.TableName					=__.SH[611161398];
					return tblAttr;
				}
				finally
				{
					cmdIA.Dispose ();
					DataSetAccess.CloseConnection (dbConIA);
				}
			}
		}


		/// <summary>
		/// Queries and compose data for permit info (to be accessed in pivot way). 
		/// </summary>
		/// <param name="dbSettings"></param>
		/// <param name="inClause"></param>
		/// <returns></returns>
		public static DataTable CollObjectPermit (DbSettings dbSettings, string inClause)
		{
			// Runs one query over the permit and permit-class tables, optionally filtered by
			// inClause, and pivots it with the permit-specific PivotData.
			const string		COLPERMIT			="collPermit";
			using (DataSetAccess dsa				=new DataSetAccess (dbSettings))
			{
				IDbConnection		dbPermit			=dsa.DbConnection;
				IDbCommand			cmdPermit			=dbPermit.CreateCommand();
				cmdPermit.CommandType					=CommandType.Text;
				cmdPermit.CommandTimeout				=dbSettings.CommandTimeout;
				DataSetAccess.OpenConnection(dbPermit);
				cmdPermit.Connection					=dbPermit;

				try
				{
					// use below when GROUP-BY is not accepted
					string					sqlClause;

					// The filter wraps inClause in text from __.SH, and a null or empty inClause
					// leaves the query unfiltered.
					sqlClause								=(!String.IsNullOrEmpty (inClause)
													? __.SH[611161580] + inClause + __.SH[611157693]
													: String.Empty);

					string					permitTable			=SqlBuilder.GetSourceTable (__.SH[611161450],dsa.DbTableMappings);
					string					permitClassTable	=SqlBuilder.GetSourceTable (__.SH[611167300],dsa.DbTableMappings);

					cmdPermit.CommandText				=	
					__.SH[611167305] + permitTable +
					__.SH[611167459] + permitClassTable +
					__.SH[611167484] + sqlClause +
					__.SH[611167396];

					IDataReader					rdr						=cmdPermit.ExecuteReader ();
					DataTable					tblPermit				=CollObjectPermitTableRules.PivotData (rdr, CollObjectPermitTable.CcFldValue, 
																			CollObjectPermitTable.CcFldPermitDate, CollObjectPermitTable.CcFldNumbering, 
																			CollObjectPermitTable.CcFldIsDelivered, CollObjectPermitTable.CcFldRemark, 
																			COLPERMIT);
					rdr.Close ();

					// return collected data
					tblPermit.TableName					=__.SH[611161450];
					return tblPermit;
				}
				finally
				{
					cmdPermit.Dispose ();
					DataSetAccess.CloseConnection (dbPermit);
				}
			}
		}
		/// <summary>
		/// Returns null when placeID has no value, when the query finds no rows, or when any
		/// exception is thrown and logged.
		/// </summary>
		public static DataSet GetLocationItems (DbSettings dbSettings, object collID, object placeID, object exclItemID)
		{
			if (!Field.HasValue (placeID))
				return null;

			DataSet				locationItems;
			locationItems				=new DataSet();
			// The single result table is created under a key name and filled by SeekData.
			locationItems.Tables.Add (__.SH[611162610]);
			try 
			{
				using (DataSetAccess dsa=new DataSetAccess(dbSettings, true))
				{
					string							collObjectTable	= SqlBuilder.GetSourceTable (__.SH[611163856],dsa.DbTableMappings);
					string							collItemTable	=SqlBuilder.GetSourceTable (__.SH[611163873],dsa.DbTableMappings);
					string							locPlace		=SqlBuilder.GetSourceTable (__.SH[611163888],dsa.DbTableMappings);				
					string							accnoFullTable	=SqlBuilder.GetSourceTable (__.SH[611163075],dsa.DbTableMappings);				
					string							accessnoTable	=SqlBuilder.GetSourceTable (__.SH[611157209],dsa.DbTableMappings);

					// The place and collection IDs are written into the SQL text with
					// Field.ToString.
					string							str				=__.SH[611165136] + 1 + __.SH[611165154]  + collObjectTable + __.SH[611164923] + 
																		collItemTable+__.SH[611164507] + locPlace + __.SH[611164449] + accnoFullTable + 
																		__.SH[611164663] + accessnoTable + __.SH[611164603] + Field.ToString(placeID) + __.SH[611164306] + 
																		Field.ToString(collID)+__.SH[611157328];
					
					// When an item ID to exclude has a value, one more condition with that ID is
					// appended.
					if (Field.HasValue (exclItemID))
						str	+=__.SH[611164338]+Field.ToString(exclItemID)+__.SH[611157328];
				                                 
 
					IDbCommand					cmdLocItem		=SqlBuilder.DbCommand(dsa.DbProviderType);
					cmdLocItem.CommandText		=str;
					dsa.SeekData (locationItems.Tables[0], cmdLocItem);

					// An empty result disposes the data set and yields null, so callers never get
					// an empty table.
					if (locationItems.Tables[0].Rows.Count==0)
					{
						locationItems.Dispose();
						locationItems			=null;
					}
				}

				if (locationItems==null)
					return null;

                // Columns are located by name. A missing column makes Columns[name] return null,
                // and the exception this raises is caught below, giving null.
                int         text            = locationItems.Tables[0].Columns[__.SH[611164052]].Ordinal;
				int         textOnly        = locationItems.Tables[0].Columns[__.SH[611164069]].Ordinal;
				int         textOnlyNoBreak = locationItems.Tables[0].Columns[__.SH[611164092]].Ordinal;

				int         collDate		= locationItems.Tables[0].Columns[__.SH[611160430]].Ordinal;
				int         detDate			= locationItems.Tables[0].Columns[__.SH[611166036]].Ordinal;
				int         collector		= locationItems.Tables[0].Columns[__.SH[611163888]].Ordinal;
				int         taxon			= locationItems.Tables[0].Columns[__.SH[611163734]].Ordinal;
				int         finId			= locationItems.Tables[0].Columns[__.SH[611163749]].Ordinal;
                int			accessNo		= locationItems.Tables[0].Columns[__.SH[611160332]].Ordinal;

				foreach (DataRow row in locationItems.Tables[0].Rows)
				{
					// BeginEdit and EndEdit group the rewrites of the text columns for each row.
					row.BeginEdit();
					// text items may contain separators (source data can be eg 2001;2002-09-28) -- adjust
					row[finId]					= LangHandler.GetDefaultText (row[finId]);

					// Example: txt is the taxon, a separator and finId, plus a separator and the
					// access number when that is present.
					string					txt	= Field.ToString(row[taxon]) + __.SH[611163678] + Field.ToString(row[finId]);
					string					detDateTxt =(!Field.HasValue (row[detDate]) ? String.Empty
														 : __.SH[611166053] + Field.ToString(row[detDate]) + __.SH[611166058]);

					if (Field.HasValue (row[accessNo]))
						txt											=txt + __.SH[611160374] + Field.ToString(row[accessNo]);

                    // text is txt, a new line, then the collection date, the bracketed
                    // determination date and the collector. textOnly drops the first line, and
                    // textOnlyNoBreak keeps only the two dates.
                    row[text]       = txt + Environment.NewLine +
                        Field.ToString(row[collDate])+detDateTxt + __.SH[611160374] + Field.ToString(row[collector]);
					row[textOnly]			=Field.ToString(row[collDate])+detDateTxt + __.SH[611160374] + Field.ToString(row[collector]);
					row[textOnlyNoBreak]	=Field.ToString(row[collDate])+detDateTxt;

					row.EndEdit();
				}

				// The default view is sorted by the locationText column.
				locationItems.Tables[0].DefaultView.Sort	="locationText";
			}
			catch (Exception ex)
			{
				// A failed lookup gives no items, as the callers expect, and is logged.
				Caltevan.Common.Logger.LogError(ex);
				// Any failure is logged and turned into a null result, the same as finding no
				// items.
				return null;
			}

			return locationItems;
		}


		#endregion // readers
	}
}
