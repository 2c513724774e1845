/*
 * Applies the taxon business rules to a typed TaxonDataSet and runs the taxon-level database
 * queries around it. The constructor registers a rules object for each table. PrepareData then
 * makes sure the header tables each hold a row. OnSyncRow pushes key values from cascading parent
 * rows into child rows and stamps the user on both the row and its Taxon row. StoreData runs the
 * hybrid-name update after a successful store, and TransferSynonym composes lookups, direct stores
 * and full stores to move a synonym name between taxa. The static methods open their own
 * connection and return lists or pivoted tables, one row per taxon, filtered by an optional
 * IN-list of taxon ids.
 */
using System;
using System.Data;
using System.Globalization;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public class TaxonDataSetRules : DataSetRules
	{
		/// <summary>
		/// Backing value for LockModified, passed to every Misc.SetModified call made by OnSyncRow.
		/// </summary>
		private bool bLockModified;

		#region Constructor
		/// <summary>
		/// Each table name is paired with the rules object for that table of the TaxonDataSet, so
		/// the base class can find table rules by name.
		/// </summary>
		public TaxonDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
			: base(dbSettings, lookupDataSet)
		{
			this.AddTableRules("Taxon", new TaxonTableRules());
			this.AddTableRules("TaxonName", new TaxonNameTableRules());
			this.AddTableRules("TaxonCommonName", new TaxonCommonNameTableRules());
			this.AddTableRules("TaxonAttr", new TaxonAttrTableRules());
			this.AddTableRules("TaxonParentage", new TaxonParentageTableRules());
			this.AddTableRules("TaxonDoc", new TaxonDocTableRules());
			this.AddTableRules("TaxonPubl", new TaxonPublTableRules());
			this.AddTableRules("TaxonTheme", new TaxonThemeTableRules());
			this.AddTableRules("TaxonWebLink", new TaxonWebLinkTableRules());
			this.AddTableRules("Image", new ImageTableRules());
		}
		#endregion

		#region PrepareData
		/// <summary>
		/// Runs the base preparation first and then guarantees one row in each of Taxon, TaxonName
		/// and TaxonParentage, so editors and OnSyncRow can always read row 0 of the Taxon table.
		/// </summary>
		public override void PrepareData(DataSet dsBase, bool clear)
		{
			// Call base rules
			base.PrepareData(dsBase, clear);

			TaxonDataSet ds = (TaxonDataSet)dsBase;

			if (ds.TaxonTable.Rows.Count == 0)
			{
				ds.TaxonTable.AddRow(ds.TaxonTable.NewRow());
			}
			if (ds.TaxonNameTable.Rows.Count == 0)
			{
				// The placeholder name row gets -1 for both ValNameID and ValNameIDRef, and 0 for
				// ValTaxonID and ValNameStatus. Status 0 is also what GetTaxonName filters on for
				// a taxon's name.
				TaxonNameTableRow rwN = ds.TaxonNameTable.NewRow();
				rwN.ValNameID    = -1;
				rwN.ValNameIDRef = -1;
				rwN.ValTaxonID   = 0;
				rwN.ValNameStatus = 0;
				ds.TaxonNameTable.AddRow(rwN);
			}
			if (ds.TaxonParentageTable.Rows.Count == 0)
			{
				ds.TaxonParentageTable.AddRow(ds.TaxonParentageTable.NewRow());
			}
		}
		#endregion
		#region Sync
		protected override void OnSyncTable(DataTable tbl, EventArgs e)
		{
		}
		/// <summary>
		/// Called per changed row. It stamps the row with the current user's initials, then copies
		/// key values from every parent relation whose update rule is Cascade into the child
		/// columns. Where the row has no parent row yet, the first Taxon row is used as the parent,
		/// so new child rows pick up the taxon's keys. Example: a new TaxonName row with no parent
		/// link gets ValTaxonID copied from TaxonTable[0].
		/// </summary>
		protected override void OnSyncRow(DataRow rw, EventArgs e)
		{
			int i;
			TaxonTableRow rwTaxon;
			DataRow rwParent;
			string strUser = UserCredDataSetRules.UserInit(
				(UserCredDataSet)LookupDataSet.GetDataSet("UserCred"));
			// LockModified is passed through so the helper can decide whether existing modified
			// stamps may be overwritten.
			Misc.SetModified(rw, strUser, LockModified);
			rwTaxon = ((TaxonDataSet)rw.Table.DataSet).TaxonTable[0];
			foreach (DataRelation r in rw.Table.ParentRelations)
			{
				if (r.ChildKeyConstraint != null && r.ChildKeyConstraint.UpdateRule == Rule.Cascade)
				{
					rwParent = rw.GetParentRow(r);
					if (rwParent == null)
					{
						rwParent = rwTaxon;
					}
					for (i = 0; i < r.ParentColumns.Length; i++)
					{
						// Values are compared before assigning so an equal key does not change the
						// row state.
						if (!rw[r.ChildColumns[i]].Equals(rwParent[r.ParentColumns[i]]))
						{
							rw[r.ChildColumns[i]] = rwParent[r.ParentColumns[i]];
						}
					}
					// After the loop, rwTaxon holds the last cascading parent, taken as a Taxon
					// row, and that row is the one marked below.
					rwTaxon = rwParent as TaxonTableRow;
				}
			}
			// A change in any child table also marks an unchanged Taxon row modified and stamps
			// it, so storing the set records the edit on the taxon itself. A Taxon row that is
			// already Added or Modified is left as it is.
			if (rwTaxon.RowState == DataRowState.Unchanged && rw.RowState != DataRowState.Unchanged)
			{
				rwTaxon.SetModified();
				Misc.SetModified(rwTaxon, strUser, LockModified);
			}
		}
		#endregion

		#region LockModified
		public bool LockModified
		{
			get { return bLockModified; }
			set { bLockModified = value; }
		}
		#endregion
		#region GetHigherTaxonName/GetInfraGroupName
		/// <summary>
		/// Looks up one TaxGroup01View row by group id and returns its parent-exclusive group name.
		/// It returns an empty string when groupid has no value, without querying.
		/// </summary>
		public string GetHigherTaxonName(object groupid)
		{
			if (!Field.HasValue(groupid)) { return string.Empty; }
			TaxGroup01View tw = new TaxGroup01View();
			TaxGroup01ViewRow row = tw.NewRow();
			DataTableRules.LookupData(DbSettings, tw, groupid, row);
			return Field.ToString(row.ValGroupNameExParent);
		}
		/// <summary>
		/// Same lookup as GetHigherTaxonName but returns the infra-group name column.
		/// </summary>
		public string GetInfraGroupName(object groupid)
		{
			if (!Field.HasValue(groupid)) { return string.Empty; }
			TaxGroup01View tw = new TaxGroup01View();
			TaxGroup01ViewRow row = tw.NewRow();
			DataTableRules.LookupData(DbSettings, tw, groupid, row);
			return Field.ToString(row.ValGroupNameInfra);
		}
		#endregion

		#region FillData
		public override void FillData(DataSet dsBase)
		{
			TaxonDataSet ds = (TaxonDataSet)dsBase;
			base.FillData(ds);
		}
		#endregion
		#region StoreData(ds)
		/// <summary>
		/// StoreData(ds) and then update taxon hybrid names using trigger emulation since it's not
		/// possible to trigger on join
		/// </summary>
		public override bool StoreData(DataSet ds)
		{
			// The hybrid-name update runs only when the base store reports success. The value the
			// base returned is passed back unchanged.
			bool b = base.StoreData(ds);
			if (b)
			{
				UserCredDataSet dsUser =
					(UserCredDataSet)LookupDataSet.GetDataSet("UserCred");
				CodeDataSet dsCode =
					(CodeDataSet)LookupDataSet.GetDataSet("Code");
				// The current user's collection id selects the Collection row from the code lookup
				// set, and that row is handed to the hybrid-name update.
				object usercollid = UserCredDataSetRules.CollID(dsUser);
				CollectionTableRow rwC =
					CollectionTableRules.GetCollData(dsCode.CollectionTable, usercollid);
				TaxonTableRow rwT = ((TaxonDataSet)ds).TaxonTable[0];
				
				// Only the taxon in row 0 of the Taxon table is updated.
				TaxonNameTableRules.UpdateHybridNames(DbSettings, rwT == null ? null : rwT.ValTaxonID, rwC);
			}
			return b;
		}
		#endregion
		#region DeleteData
		/// <summary>
		/// Deletes the taxon through TaxonAccess. taxonidTo and createSyn are passed on unchanged.
		/// The dataset is then cleared and re-prepared, so afterwards it holds only the placeholder
		/// rows. An exception from the access layer propagates after the connection is disposed;
		/// otherwise the result is true.
		/// </summary>
		public bool DeleteData(TaxonDataSet ds, TaxonTableRow rw, object taxonidTo, bool createSyn)
		{
			TaxonAccess db = new TaxonAccess(DbSettings);
			try
			{
				db.DeleteData(rw.ValTaxonID, taxonidTo, createSyn);
			}
			finally
			{
				db.Dispose();
			}
			this.PrepareData(ds, true);
			return true;
		}
		#endregion

		#region CanDeleteData
		/// <summary>
		/// Asks the access layer whether the taxon may be deleted. The access object is disposed
		/// even if the call throws.
		/// </summary>
		public bool CanDeleteData(object taxonid)
		{
			TaxonAccess db = new TaxonAccess(DbSettings);
			try
			{
				return db.CanDeleteData(taxonid);
			}
			finally
			{
				db.Dispose();
			}
		}
		#endregion
		#region GetActiveNameId/GetTaxonIdFromNameId/GetNameIdFromTaxonId
		/// <summary>
		/// This lookup and the two below return null without opening a connection when the id has
		/// no value. Otherwise they return whatever TaxonAccess returns.
		/// </summary>
		public object GetActiveNameId(object taxonid)
		{
			if (!Field.HasValue(taxonid)) { return null; }
			TaxonAccess db = new TaxonAccess(DbSettings);
			try
			{
				return db.GetActiveNameId(taxonid);
			}
			finally
			{
				db.Dispose();
			}
		}
		public object GetTaxonIdFromNameId(object nameid)
		{
			if (!Field.HasValue(nameid)) { return null; }
			TaxonAccess db = new TaxonAccess(DbSettings);
			try
			{
				return db.GetTaxonIdFromNameId(nameid);
			}
			finally
			{
				db.Dispose();
			}
		}
		public object GetNameIdFromTaxonId(object taxonid)
		{
			if (!Field.HasValue(taxonid)) { return null; }
			TaxonAccess db = new TaxonAccess(DbSettings);
			try
			{
				return db.GetNameIdFromTaxonId(taxonid);
			}
			finally
			{
				db.Dispose();
			}
		}
		/// <summary>
		/// Has no empty-value guard and always queries, passing the current name id and status
		/// through, so the access layer can tell an existing name apart from the row being edited.
		/// </summary>
		public bool IsTaxonNameInUse(object taxonname, object taxonnamefull, object currnameid, object currnamestatus)
		{
			TaxonAccess db = new TaxonAccess(DbSettings);
			try
			{
				return db.IsTaxonNameInUse(taxonname, taxonnamefull, currnameid, currnamestatus);
			}
			finally
			{
				db.Dispose();
			}
		}
		#endregion
		#region TransferSynonym
		/// <summary>
		/// Moves a synonym name to another taxon. treatment 0 reattaches it to toTaxonID as a
		/// synonym. Treatment 1 makes it the accepted name of a new taxon. Treatment 2 makes it the
		/// accepted name of toTaxonID and demotes that taxon's current accepted names. Returns
		/// false whenever a guard or lookup fails.
		/// </summary>
		public bool TransferSynonym(TaxonNameTableRow rwSyn, int toTaxonID, int treatment)
		{
			// fromTaxonID=taxonid for synonym rwSyn
			if (rwSyn == null || rwSyn.ValTaxonID.Equals(toTaxonID) || rwSyn.ValNameStatus.Equals(0))
			{
				return false;
			}
			// toTaxonID is the valuekey on higher taxon (which taxon to move to), if treatment is 1, toTaxonID is 0,
			if (toTaxonID < 0 || (toTaxonID == 0 && treatment != 1) || (treatment < 0 || treatment > 2))
			{
				return false;
			}
			// New dataset 
			TaxonDataSet ds = new TaxonDataSet();
			// Get the synonym data in the new dataset
			TaxonNameTableRow rwT = ds.TaxonNameTable.NewRow();
			// The name is reloaded into a fresh dataset, so later edits do not touch the caller's
			// rwSyn or its dataset.
			if (!DataTableRules.LookupData(DbSettings, ds.TaxonNameTable, rwSyn.ValNameID, rwT))
			{
				return false;
			}
			rwT = ds.TaxonNameTable[0];
			if (treatment == 0) // Keep old higher taxon
			{
				// For status 3 the name row references itself through ValNameIDRef.
				// StoreDataDirect writes only the TaxonName table, bypassing this class's
				// StoreData and its hybrid-name step.
				rwT.ValTaxonID = toTaxonID;
				rwT.ValNameStatus = 3;
				rwT.ValNameIDRef = rwT.ValNameID;
				DataSetRules.StoreDataDirect(DbSettings, ds, ds.TaxonNameTable);
				return true;
			}
			// Check new higher taxon
			if (this.IsTaxonNameInUse(rwSyn.ValTaxonName, rwSyn.ValTaxonName, rwSyn.ValNameID, 0))
			{
				return false;
			}
			if (treatment == 1) // New higher taxon (valid)
			{
				// An empty Taxon row is added and the name's taxon id is cleared to DBNull.
				// Storing through this class's StoreData then also runs the hybrid-name update for
				// the new taxon.
				ds.TaxonTable.AddRow(ds.TaxonTable.NewRow());
				rwT.ValTaxonID = System.Convert.DBNull;
				rwT.ValNameStatus = 0;
				rwT.ValNameIDRef = rwT.ValNameID;
				return this.StoreData(ds);
			}
			else if (treatment == 2) // New higher taxon (synonym)
			{
				rwT.ValTaxonID = toTaxonID;
				rwT.ValNameStatus = 3;
				rwT.ValNameIDRef = rwT.ValNameID;
				// The name is first written under the target as a synonym. The target taxon is
				// then loaded into the same dataset, so the moved name appears among its names.
				DataSetRules.StoreDataDirect(DbSettings, ds, ds.TaxonNameTable);
				// Load target taxon
				TaxonTableRow rwM = ds.TaxonTable.NewRow();
				rwM.ValTaxonID = toTaxonID;
				this.GetData(ds, rwM);
				// The moved name becomes status 0, and every other name that was status 0 becomes
				// status 3. This leaves the moved name as the only status-0 name loaded for the
				// target.
				foreach (TaxonNameTableRow rw in ds.TaxonNameTable)
				{
					if (rw.ValNameID.Equals(rwSyn.ValNameID))
					{
						rw.ValNameStatus = 0;
					}
					else if (rw.ValNameStatus.Equals(0))
					{
						rw.ValNameStatus = 3;
					}
				}
				return this.StoreData(ds);
			}
			return false;
		}
		#endregion
		#region HasChanges
		/// <summary>
		/// Checks tables in dataset order and stops at the first one with changes. TaxonName,
		/// TaxonParentage, Image and TaxonAttr use their own rules' change checks, and every other
		/// table uses the generic check.
		/// </summary>
		public bool HasChanges(TaxonDataSet ds)
		{
			bool b = false;
			foreach (DataTable tbl in ds.Tables)
			{
				if (tbl.Equals(ds.TaxonNameTable))
				{
					b = TaxonNameTableRules.HasChanges(tbl as TaxonNameTable);
				}
				else if (tbl.Equals(ds.TaxonParentageTable))
				{
					b = TaxonParentageTableRules.HasChanges(tbl as TaxonParentageTable);
				}
				else if (tbl.Equals(ds.ImageTable))
				{
					b = ImageTableRules.HasChanges(tbl as ImageTable);
				}
				else if (tbl.Equals(ds.TaxonAttrTable))
				{
					b = TaxonAttrTableRules.HasChanges(tbl as TaxonAttrTable);
				}
				else
				{
					b = DataSetRules.HasChanges(tbl, true);
				}
				if (b) { break; }
			}
			return b;
		}
		#endregion
		#region Query collections
		/// <summary>
		/// Returns the web-link list table from TaxonAccess. The access object is disposed before
		/// returning.
		/// </summary>
		public static DataTable TaxonWebLinks(DbSettings dbSettings)
		{
			DataTable tbl = null;
			TaxonAccess db = new TaxonAccess(dbSettings);
			try
			{
				tbl = db.TaxonWebLinks();
			}
			finally
			{
				db.Dispose();
			}
			return tbl;
		}
		/// <summary>
		/// List of themes from TaxonAccess. The overload taking an IN-clause further down returns a
		/// pivoted table instead.
		/// </summary>
		public static DataTable TaxonThemes(DbSettings dbSettings)
		{
			DataTable tbl = null;
			TaxonAccess db = new TaxonAccess(dbSettings);
			try
			{
				tbl = db.TaxonThemes();
			}
			finally
			{
				db.Dispose();
			}
			return tbl;
		}
		#endregion
		#region Typecheck
		/// <summary>
		/// Casts the dataset to TaxonDataSet, so any other DataSet type throws InvalidCastException
		/// here.
		/// </summary>
		protected override void Typecheck(DataSet dsBase)
		{
			TaxonDataSet ds = (TaxonDataSet)dsBase;
		}
		#endregion

		/// <summary>
		/// Returns the ValTaxonName of the first status-0 name row for the taxon, or an empty
		/// string when there is none.
		/// </summary>
		public static string GetTaxonName(DbSettings dbSettings, object taxonid)
		{
			IDbCommand cmd = null;
			IDbConnection conn;
			DataSetAccess dba;
			IDataReader dr;
			int rows;

			string t = string.Empty;

			dba = new DataSetAccess(dbSettings);
			try
			{
				conn = dba.DbConnection;
				cmd = conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandTimeout = dbSettings.CommandTimeout;

				DataSetAccess.OpenConnection(conn);
				cmd.Connection = conn;

				try
				{
					string tblN = SqlBuilder.GetSourceTable("TaxonName", dba.DbTableMappings);
					// The id is parsed as an invariant integer and written back with invariant
					// formatting, so only digits reach the SQL text. A non-numeric id throws
					// inside the inner try and ends as an empty result.
					long id = long.Parse(Field.ToString(taxonid), NumberStyles.Integer, CultureInfo.InvariantCulture);
					cmd.CommandText = "SELECT ValTaxonName FROM " + tblN + " WHERE ValTaxonID = " + id.ToString(CultureInfo.InvariantCulture) + " AND ValNameStatus = 0";
					dr = cmd.ExecuteReader();
					rows = 0;
					while (dr.Read())
					{
						// Only the first row's name is kept. The reader is still read to the end,
						// counting rows.
						if (rows == 0)
						{
							t = dr[0].ToString();
						}
						rows++;
					}
					dr.Close();
				}
				catch
				{
				}
				finally
				{
					cmd.Dispose();
					DataSetAccess.CloseConnection(conn);
				}
			}
			finally
			{
				dba.Dispose();
			}

			return t;
		}

		#region Pivot Attr
		/// <summary>
		/// Builds one table of attribute values per taxon. The rows are gathered by a three-branch
		/// UNION and pivoted, and then a column is added for every defined variable, including
		/// variables no selected taxon has a value for.
		/// </summary>
		public static DataTable TaxonAttr(DbSettings dbSettings, string inClause)
		{
			IDbCommand cmd;
			IDataReader dr;

			DataSetAccess dba = new DataSetAccess(dbSettings);
			try
			{
				IDbConnection conn = dba.DbConnection;
				cmd = conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandTimeout = dbSettings.CommandTimeout;

				DataSetAccess.OpenConnection(conn);
				cmd.Connection = conn;

				try
				{
					string tblS;
					DataTable tblA2;
					string inFilter, tblA;
					int varType;
					string tblCT, valName;
					string defaultValue = string.Empty;

					// inClause is inserted as-is inside IN (...), and an empty or null clause
					// selects all taxa.
					inFilter = !string.IsNullOrEmpty(inClause) ? " WHERE ValTaxonID IN (" + inClause + ")" : string.Empty;
					// The integer cast keyword in the second branch depends on the provider type:
					// SIGNED for ODBC, otherwise INTEGER.
					string castType = dbSettings.ConnType == DataProviderType.ODBC ? "SIGNED" : "INTEGER";
					tblA = SqlBuilder.GetSourceTable("TaxonAttr", dba.DbTableMappings);
					tblS = SqlBuilder.GetSourceTable("Variable", dba.DbTableMappings);
					tblCT = SqlBuilder.GetSourceTable("CoreTable", dba.DbTableMappings);
					string[] parts = new string[33];
					// Branch one returns ValVarStr for variables whose ValVarType is 99.
					parts[0] = "SELECT A.ValTaxonID, A.ValVariableName, S.ValVarStr, A.ValVarTxt FROM ";
					parts[1] = tblA;
					parts[2] = " A INNER JOIN ";
					parts[3] = tblS;
					parts[4] = " S ON A.ValVariableName = S.ValVariableName INNER JOIN ";
					parts[5] = tblCT;
					parts[6] = " T ON A.ValCoreID = T.ValValueKey AND T.ValCoreTable = 'Taxon' AND S.ValVarType = ";
					varType = 99;
					parts[7] = varType.ToString();
					parts[8] = " ";
					parts[9] = inFilter;
					// Branch two converts ValVarInt to text for variables whose type, cast to an
					// integer, is 101. This gives all three branches a text third column.
					parts[10] = " UNION SELECT A.ValTaxonID, A.ValVariableName, CAST(A.ValVarInt AS VARCHAR(32)), A.ValVarTxt FROM ";
					parts[11] = tblA;
					parts[12] = " A INNER JOIN ";
					parts[13] = tblS;
					parts[14] = " S ON A.ValVariableName = S.ValVariableName INNER JOIN ";
					parts[15] = tblCT;
					parts[16] = " T ON A.ValCoreID = T.ValValueKey AND T.ValCoreTable = 'Taxon' AND CAST(S.ValVarType AS ";
					parts[17] = castType;
					parts[18] = ") = ";
					varType = 101;
					parts[19] = varType.ToString();
					parts[20] = " ";
					parts[21] = inFilter;
					// Branch three covers every other variable type, taking the float value or,
					// when that is null, the double value as text. Unlike the first two branches
					// it does not join CoreTable.
					parts[22] = " UNION SELECT A.ValTaxonID, A.ValVariableName, COALESCE(CAST(A.ValVarFloat AS VARCHAR(32)), CAST(A.ValVarDouble AS VARCHAR(32))), A.ValVarTxt FROM ";
					parts[23] = tblA;
					parts[24] = " A INNER JOIN ";
					parts[25] = tblS;
					parts[26] = " S ON A.ValVariableName = S.ValVariableName AND S.ValVarType NOT IN (";
					varType = 99;
					parts[27] = varType.ToString();
					parts[28] = ", ";
					varType = 101;
					parts[29] = varType.ToString();
					parts[30] = ")";
					parts[31] = inFilter;
					// Ordering by taxon id and then variable name hands the pivot its rows grouped
					// by taxon.
					parts[32] = " ORDER BY 1, 2";
					cmd.CommandText = string.Concat(parts);
					dr = cmd.ExecuteReader();
					tblA2 = DataColumnTableRules.PivotData(dr, "ValTaxonID", "ValVarStr", "ValVariableName", "ValVarTxt", "", defaultValue);
					dr.Close();

					cmd.CommandText = "SELECT DISTINCT ValVariableName FROM " + tblS + " ORDER BY ValVariableName";
					dr = cmd.ExecuteReader();
					while (dr.Read())
					{
						valName = dr[0].ToString();
						// Columns the pivot already created are skipped, and the missing ones take
						// the CLR type of the reader's name column.
						if (!tblA2.Columns.Contains(valName))
						{
							tblA2.Columns.Add(valName, dr.GetFieldType(0));
						}
					}
					dr.Close();

					tblA2.TableName = "TaxonAttr";
					return tblA2;
				}
				finally
				{
					cmd.Dispose();
					DataSetAccess.CloseConnection(conn);
				}
			}
			finally
			{
				dba.Dispose();
			}
		}
		#endregion

		#region Pivot CommonNames
		/// <summary>
		/// Builds one row per taxon of common names pivoted by language. It then adds a Lang_
		/// column for every language code in the Variable table, so the column set does not depend
		/// on which taxa were selected.
		/// </summary>
		public static DataTable TaxonCommonNames(DbSettings dbSettings, string inClause)
		{
			const string cLang = "Lang_";

			IDbCommand cmd;
			IDataReader dr;
			DataSetAccess dba = new DataSetAccess(dbSettings);
			try
			{
				IDbConnection conn = dba.DbConnection;
				cmd = conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandTimeout = dbSettings.CommandTimeout;

				DataSetAccess.OpenConnection(conn);
				cmd.Connection = conn;

				try
				{
					DataTable tblC;
					string tblV, valName;
					// These two values are passed to the common-name pivot along with the column
					// names.
					string s0 = CommonNameTable.FirstName;
					string s1 = CommonNameTable.RestName;
					string inFilter = !string.IsNullOrEmpty(inClause) ? " WHERE ValTaxonID IN (" + inClause + ")" : string.Empty;
					string tblCN = SqlBuilder.GetSourceTable("TaxonCommonName", dba.DbTableMappings);
					tblV = SqlBuilder.GetSourceTable("Variable", dba.DbTableMappings);
					// DISTINCT drops duplicate common-name rows that the join to Variable would
					// otherwise produce.
					cmd.CommandText =
						"SELECT DISTINCT A.* FROM " + tblCN + " A INNER JOIN " + tblV + " S ON A.ValVariableName = S.ValVariableName"
						+ inFilter
						+ " ORDER BY ValTaxonID";
					dr = cmd.ExecuteReader();
					tblC = TaxonCommonNameTableRules.PivotData(dr,
						"ValTaxonID", "ValCommName", "", "ValLanguageCode", "ValDescription", string.Empty, string.Empty, s0, s1);
					dr.Close();

					cmd.CommandText = "SELECT ValLanguageCode FROM " + tblV + " ORDER BY ValLanguageCode";
					dr = cmd.ExecuteReader();
					while (dr.Read())
					{
						// The column name is derived from the code: for example "en-GB" becomes
						// "Lang_en_GB", with spaces and hyphens both turned into underscores.
						valName = cLang + dr[0].ToString().Replace(' ', '_').Replace('-', '_');
						if (!tblC.Columns.Contains(valName))
						{
							tblC.Columns.Add(valName, dr.GetFieldType(0));
						}
					}
					dr.Close();
					tblC.TableName = "TaxonCommonName";
					return tblC;
				}
				finally
				{
					cmd.Dispose();
					DataSetAccess.CloseConnection(conn);
				}
			}
			finally
			{
				dba.Dispose();
			}
		}
		#endregion
		#region Pivot TaxonPubl/TaxonLibRef
		/// <summary>
		/// Pivots publication links per taxon using the web publication type. TaxonLibRef runs the
		/// same query with the web reference type instead.
		/// </summary>
		public static DataTable TaxonPubl(DbSettings dbSettings, string inClause)
		{
			string tbl;
			IDbCommand cmd;
			DataSetAccess dba = new DataSetAccess(dbSettings);
			try
			{
				IDbConnection conn = dba.DbConnection;
				cmd = conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandTimeout = dbSettings.CommandTimeout;

				DataSetAccess.OpenConnection(conn);
				cmd.Connection = conn;

				try
				{
					string webpublicationtype = TaxonPublTableRules.WebPublicationType;
					string inFilter = !string.IsNullOrEmpty(inClause) ? " WHERE ValTaxonID IN (" + inClause + ")" : string.Empty;
					tbl = SqlBuilder.GetSourceTable("TaxonPubl", dba.DbTableMappings);
					string tblP = SqlBuilder.GetSourceTable("Public", dba.DbTableMappings);
					cmd.CommandText =
						"SELECT A.* FROM " + tbl + " A INNER JOIN " + tblP + " P ON A.ValPublID = P.ValPublID"
						+ inFilter
						+ " ORDER BY ValTaxonID";
					IDataReader dr = cmd.ExecuteReader();
					// The last argument selects which reference type the pivot uses, and this is
					// the only difference from TaxonLibRef apart from the table name.
					DataTable dt = TaxonPublTableRules.PivotData(dr,
						"ValTaxonID", "ValPubl", "ValPublDate", "ValWebReferenceType", "ValWebStr", "", webpublicationtype);
					dr.Close();
					dt.TableName = "TaxonPubl";
					return dt;
				}
				finally
				{
					cmd.Dispose();
					DataSetAccess.CloseConnection(conn);
				}
			}
			finally
			{
				dba.Dispose();
			}
		}
		/// <summary>
		/// Same query and pivot as TaxonPubl, but keyed to TaxonPublTableRules.WebReferenceType.
		/// The result is named TaxonLibRef.
		/// </summary>
		public static DataTable TaxonLibRef(DbSettings dbSettings, string inClause)
		{
			string tbl;
			IDbCommand cmd;
			DataSetAccess dba = new DataSetAccess(dbSettings);
			try
			{
				IDbConnection conn = dba.DbConnection;
				cmd = conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandTimeout = dbSettings.CommandTimeout;

				DataSetAccess.OpenConnection(conn);
				cmd.Connection = conn;

				try
				{
					string webreferenceid = TaxonPublTableRules.WebReferenceType;
					string inFilter = !string.IsNullOrEmpty(inClause) ? " WHERE ValTaxonID IN (" + inClause + ")" : string.Empty;
					tbl = SqlBuilder.GetSourceTable("TaxonPubl", dba.DbTableMappings);
					string tblP = SqlBuilder.GetSourceTable("Public", dba.DbTableMappings);
					cmd.CommandText =
						"SELECT A.* FROM " + tbl + " A INNER JOIN " + tblP + " P ON A.ValPublID = P.ValPublID"
						+ inFilter
						+ " ORDER BY ValTaxonID";
					IDataReader dr = cmd.ExecuteReader();
					DataTable dt = TaxonPublTableRules.PivotData(dr,
						"ValTaxonID", "ValPubl", "ValPublDate", "ValWebReferenceType", "ValWebStr", "", webreferenceid);
					dr.Close();
					dt.TableName = "TaxonLibRef";
					return dt;
				}
				finally
				{
					cmd.Dispose();
					DataSetAccess.CloseConnection(conn);
				}
			}
			finally
			{
				dba.Dispose();
			}
		}
		#endregion
		#region Pivot TaxonWebRef/TaxonThemes

		/// <summary>
		/// Pivots web-link URLs per taxon by reference type, reading only rows whose
		/// ValWebReferenceType is not an empty string.
		/// </summary>
		public static DataTable TaxonWebRef(DbSettings dbSettings, string inClause)
		{
			string tbl;
			IDbCommand cmd;
			DataSetAccess dba = new DataSetAccess(dbSettings);
			try
			{
				IDbConnection conn = dba.DbConnection;
				cmd = conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandTimeout = dbSettings.CommandTimeout;

				DataSetAccess.OpenConnection(conn);
				cmd.Connection = conn;

				try
				{
					string webreferenceid = TaxonPublTableRules.WebReferenceType;
					// The filter starts with AND because the query below already has a WHERE
					// clause.
					string inFilter = !string.IsNullOrEmpty(inClause) ? " AND ValTaxonID IN (" + inClause + ")" : string.Empty;
					tbl = SqlBuilder.GetSourceTable("TaxonWebLink", dba.DbTableMappings);
					cmd.CommandText =
						"SELECT * FROM " + tbl + " WHERE ValWebReferenceType <> ''" + inFilter
						 + " ORDER BY ValTaxonID";
					IDataReader dr = cmd.ExecuteReader();
					DataTable dt = TaxonWebLinkTableRules.PivotData(dr,
						"ValTaxonID", "ValWebReferenceType", "ValWebURL", webreferenceid);
					dr.Close();
					dt.TableName = "TaxonWebRef";
					return dt;
				}
				finally
				{
					cmd.Dispose();
					DataSetAccess.CloseConnection(conn);
				}
			}
			finally
			{
				dba.Dispose();
			}
		}
		/// <summary>
		/// Pivots themes per taxon, joining CoreTable so only theme rows attached to Taxon core
		/// records are read.
		/// </summary>
		public static DataTable TaxonThemes(DbSettings dbSettings, string inClause)
		{
			string tbl;
			IDbCommand cmd;
			DataSetAccess dba = new DataSetAccess(dbSettings);
			try
			{
				IDbConnection conn = dba.DbConnection;
				cmd = conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandTimeout = dbSettings.CommandTimeout;

				DataSetAccess.OpenConnection(conn);
				cmd.Connection = conn;

				try
				{
					string webreferenceid = TaxonPublTableRules.WebReferenceType;
					// Here the filter starts with WHERE, since the query before it ends in a join
					// condition.
					string inFilter = !string.IsNullOrEmpty(inClause) ? " WHERE ValTaxonID IN (" + inClause + ")" : string.Empty;
					tbl = SqlBuilder.GetSourceTable("TaxonTheme", dba.DbTableMappings);
					string tblCT = SqlBuilder.GetSourceTable("CoreTable", dba.DbTableMappings);
					cmd.CommandText =
						"SELECT * FROM " + tbl + " A INNER JOIN " + tblCT + " T ON A.ValCoreID = T.ValValueKey AND T.ValCoreTable = 'Taxon'" + inFilter
						 + " ORDER BY ValTaxonID";
					IDataReader dr = cmd.ExecuteReader();
					DataTable dt = TaxonThemeTableRules.PivotData(dr,
						"ValTaxonID", "ValThemeID", "", "ValThemeName", webreferenceid);
					dr.Close();
					dt.TableName = "TaxonTheme";
					return dt;
				}
				finally
				{
					cmd.Dispose();
					DataSetAccess.CloseConnection(conn);
				}
			}
			finally
			{
				dba.Dispose();
			}
		}
		#endregion
		#region Pivot TaxonSynonymNames

		/// <summary>
		/// Pivots synonym names per taxon from TaxonName rows with status 3, which is the status
		/// TransferSynonym gives to names it attaches as synonyms.
		/// </summary>
		public static DataTable TaxonSynonymNames(DbSettings dbSettings, string inClause)
		{
			string tblN;
			IDbCommand cmd;
			DataSetAccess dba = new DataSetAccess(dbSettings);
			try
			{
				IDbConnection conn = dba.DbConnection;
				cmd = conn.CreateCommand();
				cmd.CommandType = CommandType.Text;
				cmd.CommandTimeout = dbSettings.CommandTimeout;

				DataSetAccess.OpenConnection(conn);
				cmd.Connection = conn;

				try
				{
					string webreferenceid = TaxonPublTableRules.WebReferenceType;
					// AND is used because the status condition already opens the WHERE clause.
					string inFilter = !string.IsNullOrEmpty(inClause) ? " AND ValTaxonID IN (" + inClause + ")" : string.Empty;
					tblN = SqlBuilder.GetSourceTable("TaxonName", dba.DbTableMappings);
					cmd.CommandText =
						"SELECT * FROM " + tblN
						+ " WHERE ValNameStatus = 3" + inFilter
						+ " ORDER BY ValTaxonID";
					IDataReader dr = cmd.ExecuteReader();
					DataTable dt = TaxonNameTableRules.PivotSynonymNames(dr,
						"ValTaxonID", "ValTaxonName", webreferenceid);
					dr.Close();
					dt.TableName = "TaxonSynonymName";
					return dt;
				}
				finally
				{
					cmd.Dispose();
					DataSetAccess.CloseConnection(conn);
				}
			}
			finally
			{
				dba.Dispose();
			}
		}
		#endregion
	}
}
