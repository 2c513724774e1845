/*
 * Reads and maintains taxon records through the inherited DataSetAccess connection and settings.
 * It covers name-conflict checks, lookups between taxon IDs and scientific-name IDs, a check for
 * whether a taxon can be deleted, a transactional delete or merge of one taxon into another, and
 * two lookup tables that pack each taxon's rows into one string. Every method creates its own
 * command through SqlBuilder and maps logical table names to physical ones with GetSourceTable.
 * Values are bound as parameters whose names match the markers written into the SQL, and each
 * method disposes the command and closes the connection in a finally block. No state is kept
 * between calls beyond the inherited settings. CanDeleteData and DeleteData look at overlapping
 * tables, but neither one calls the other.
 */
using System;
using System.Data;
using System.Text;
using Caltevan.Data.Access;

namespace Pellavo.Data.Access
{
	/*****************************************************************
		TAXONS DATA ACCESS
	*****************************************************************/
	public sealed class TaxonAccess : DataSetAccess
	{
		/// <summary>
		/// All connection, provider and table-mapping settings come from dbSettings through the
		/// base class.
		/// </summary>
		public TaxonAccess(DbSettings dbSettings) : base(dbSettings) {}
	
		/// <summary>
		/// Returns true when another scientific name row has the same SciName under the status rule
		/// below. The row whose SciNameID equals currnameid is excluded, so a name being edited
		/// does not conflict with itself. taxonname and taxonnamefull have ToString called on them,
		/// so they must not be null.
		/// </summary>
		public bool IsTaxonNameInUse(object taxonname, object taxonnamefull, object currnameid, object currnamestatus)
		{
			IDbConnection dbConn = this.DbConnection;
			IDbCommand dbCommand = SqlBuilder.DbCommand(this.DbProviderType);
			dbCommand.CommandType = System.Data.CommandType.Text;
			// Every query in this class uses twice the inherited timeout.
			dbCommand.CommandTimeout = CommandTimeout * 2;
			dbCommand.Connection = dbConn;

			try
			{	
				string sourceTable = SqlBuilder.GetSourceTable("taxa", base.DbTableMappings);

				DataSetAccess.OpenConnection(dbConn);

				// Clearing first ensures the command holds only the parameters bound here. Each
				// name passed to CreateParam must match the name given to the DbParameterMarker
				// call that places it in the SQL.
				dbCommand.Parameters.Clear();
				dbCommand.Parameters.Add(Utility.CreateParam("pSciName", taxonname.ToString(), DbProviderType));
				dbCommand.Parameters.Add(Utility.CreateParam("pSciNameFull", taxonnamefull.ToString(), DbProviderType));
				dbCommand.Parameters.Add(Utility.CreateParam("pSciNameID", currnameid, DbProviderType));
				dbCommand.Parameters.Add(Utility.CreateParam("pCurrStatus", currnamestatus, DbProviderType));

				string opNameText = SqlBuilder.DbParameterMarker(DbProviderType, "pSciName");
				string opNameTextAuthors = SqlBuilder.DbParameterMarker(DbProviderType, "pSciNameFull");
				string opNameCurrStatusValue = SqlBuilder.DbParameterMarker(DbProviderType, "pCurrStatus");
				string opNameCurrStatus = String.Empty;
				// Status 0 also matches rows whose CurrStatus is null. Both branches compare
				// CurrStatus against the pCurrStatus parameter, which holds the status value.
				if (Convert.ToInt32(currnamestatus) == 0) //Pending Name or nullname
				{
					opNameCurrStatus = String.Format(" and (IsNull(CurrStatus, 0) = 0 or CurrStatus = {0}) ", opNameCurrStatusValue);
				}
				else //Approved Name
				{
					opNameCurrStatus = String.Format(" and CurrStatus = {0} ", opNameCurrStatusValue);
				}

				// Example with status 2: the query ends with "Where SciName = <pSciName> And
				// SciNameID <> <pSciNameID> and CurrStatus = <pCurrStatus>".
				dbCommand.CommandText = 
						" Select Count(SciNameID) As NameCount From " + sourceTable + 
						" Where SciName = " + opNameText +
						" And SciNameID <> " + SqlBuilder.DbParameterMarker(DbProviderType, "pSciNameID") +
						opNameCurrStatus;
				
				// Count always returns one row, so ExecuteScalar yields a number here, and any
				// count of 1 or more means the name is in use.
				return Convert.ToInt32(dbCommand.ExecuteScalar()) > 0;
			}
			finally
			{
				dbCommand.Dispose();
				DataSetAccess.CloseConnection(dbConn);
			}
		}

		/// <summary>
		/// Resolves a taxon to its scientific-name ID. It first follows taxa.SciNameID, and if that
		/// finds nothing it follows taxa.SciNameReference. The result is null when neither join
		/// matches, or DBNull if the selected column holds null.
		/// </summary>
		public object GetActiveNameId(object taxonid)
		{
			IDbConnection dbConn = this.DbConnection;
			IDbCommand dbCommand = SqlBuilder.DbCommand(this.DbProviderType);
			dbCommand.CommandType = System.Data.CommandType.Text;
			dbCommand.CommandTimeout = CommandTimeout * 2;
			dbCommand.Connection = dbConn;

			object retVal;
			try
			{
				string sourceTable = SqlBuilder.GetSourceTable("taxa", base.DbTableMappings);

				DataSetAccess.OpenConnection(dbConn);

				dbCommand.CommandText = 
					" Select Top 1 aa.SciNameID From " + sourceTable +
					" As tx Inner Join SciNames as aa On (tx.SciNameID = aa.SciNameID) Where (tx.TaxonID = " + SqlBuilder.DbParameterMarker(DbProviderType, "pTaxonID") + ")";
				dbCommand.Parameters.Clear();
				dbCommand.Parameters.Add(Utility.CreateParam("pTaxonID", taxonid, DbProviderType));

				// ExecuteScalar returns null when the query yields no rows, which happens when the
				// taxon is missing or its SciNameID has no matching SciNames row.
				retVal = dbCommand.ExecuteScalar();

				// The second query reuses the pTaxonID parameter already bound to the command, so
				// only the SQL text changes.
				if (retVal == null) //Take SciNameReference
				{
					dbCommand.CommandText = 
						" Select Top 1 aa.SciNameID From " + sourceTable +
						" As tx Inner Join SciNames as aa On (tx.SciNameReference = aa.SciNameID) Where tx.TaxonID = " + SqlBuilder.DbParameterMarker(DbProviderType, "pTaxonID");
					retVal = dbCommand.ExecuteScalar();
				}
			}
			finally
			{
				dbCommand.Dispose();
				DataSetAccess.CloseConnection(dbConn);
			}

			return retVal;
		}

		/// <summary>
		/// Returns a TaxonID for the name only from taxa rows with TaxonStatus 1 and at least one
		/// specimen. IsNull treats null status or count as 0, so such rows never qualify. Top 1 has
		/// no ordering, so if several rows qualify, which one is returned is up to the database.
		/// With no match the result is null.
		/// </summary>
		public object GetTaxonIdFromNameId(object nameid)
		{
			IDbConnection dbConn = this.DbConnection;
			IDbCommand dbCommand = SqlBuilder.DbCommand(this.DbProviderType);
			dbCommand.CommandType = System.Data.CommandType.Text;
			dbCommand.CommandTimeout = CommandTimeout * 2;
			dbCommand.Connection = dbConn;

			object retVal;
			try
			{
				string sourceTable = SqlBuilder.GetSourceTable("taxa", base.DbTableMappings);

				DataSetAccess.OpenConnection(dbConn);

				dbCommand.CommandText = 
					" Select Top 1 TaxonID From " + sourceTable + 
					" Where (SciNameID = " + SqlBuilder.DbParameterMarker(DbProviderType, "pSciNameID") +
					" And IsNull(TaxonStatus,0) = 1 And IsNull(SpecimenCount,0) > 0)";
				dbCommand.Parameters.Clear();
				dbCommand.Parameters.Add(Utility.CreateParam("pSciNameID", nameid, DbProviderType));

				retVal = dbCommand.ExecuteScalar();
			}
			finally
			{
				dbCommand.Dispose();
				DataSetAccess.CloseConnection(dbConn);
			}

			return retVal;
		}
		
		/// <summary>
		/// Performs the same lookup as the first query in GetActiveNameId, but without the
		/// SciNameReference fallback, so it returns null when taxa.SciNameID has no matching
		/// SciNames row.
		/// </summary>
		public object GetNameIdFromTaxonId(object taxonid)
		{
			IDbConnection dbConn = this.DbConnection;
			IDbCommand dbCommand = SqlBuilder.DbCommand(this.DbProviderType);
			dbCommand.CommandType = System.Data.CommandType.Text;
			dbCommand.CommandTimeout = CommandTimeout * 2;
			dbCommand.Connection = dbConn;

			object retVal;
			try
			{
				string sourceTable = SqlBuilder.GetSourceTable("taxa", base.DbTableMappings);

				DataSetAccess.OpenConnection(dbConn);

				dbCommand.CommandText = 
					" Select Top 1 aa.SciNameID From " + sourceTable +
					" As tx Inner Join SciNames as aa On (tx.SciNameID = aa.SciNameID) Where (tx.TaxonID = " + SqlBuilder.DbParameterMarker(DbProviderType, "pTaxonID") + ")";
				dbCommand.Parameters.Clear();
				dbCommand.Parameters.Add(Utility.CreateParam("pTaxonID", taxonid, DbProviderType));

				retVal = dbCommand.ExecuteScalar();
			}
			finally
			{
				dbCommand.Dispose();
				DataSetAccess.CloseConnection(dbConn);
			}
			return retVal;
		}

		/// <summary>
		/// Returns true only when nothing refers to the taxon. The checks cover specimen names,
		/// taxon names, specimens, other taxa that use it as their checklist or subsidiary
		/// checklist taxon, and images. The checks run in order and stop at the first nonzero
		/// count, so later queries are skipped.
		/// </summary>
		public bool CanDeleteData(object taxonid)
		{
			// A DBNull or zero ID is answered with false without touching the database. Any other
			// value must convert to Int32, or Convert throws.
			if (Convert.IsDBNull(taxonid) || Convert.ToInt32(taxonid) == 0) 
				return false;

			IDbConnection dbConn = this.DbConnection;
			IDbCommand dbCommand = SqlBuilder.DbCommand(this.DbProviderType);
			dbCommand.CommandType = System.Data.CommandType.Text;
			dbCommand.CommandTimeout = CommandTimeout * 2;
			dbCommand.Connection = dbConn;

			int iRecordCount = 0;
			try
			{
				string sourceTableSN        = SqlBuilder.GetSourceTable("specimennames", base.DbTableMappings);
				string sourceTableTN        = SqlBuilder.GetSourceTable("taxonnames", base.DbTableMappings);
				string sourceTableBR        = SqlBuilder.GetSourceTable("basisofrecord", base.DbTableMappings);
				string sourceTableTA        = SqlBuilder.GetSourceTable("taxa", base.DbTableMappings);
				string sourceTableIM        = SqlBuilder.GetSourceTable("images", base.DbTableMappings);

				DataSetAccess.OpenConnection(dbConn);

				dbCommand.Parameters.Clear();
				// All the queries below share this one parameter and change only the command text.
				dbCommand.Parameters.Add(Utility.CreateParam("pTaxonID", taxonid, DbProviderType));
				string opTaxonId = SqlBuilder.DbParameterMarker(DbProviderType, "pTaxonID");

				//Specimen Names
				dbCommand.CommandText = 
					" Select Count(sciNameID) As cntSpecNames From " + sourceTableSN +
					" Where TaxonResolvedID=" + opTaxonId;
				iRecordCount += Convert.ToInt32(dbCommand.ExecuteScalar());
				if (iRecordCount > 0) 
					return false;

				//Taxon Names
				dbCommand.CommandText = 
					" Select Count(TaxonID) As cntTaxonNames From " + sourceTableTN + 
					" Where TaxonID=" + opTaxonId;
				iRecordCount += Convert.ToInt32(dbCommand.ExecuteScalar());
				if (iRecordCount > 0) 
					return false;

				//Specimens
				dbCommand.CommandText = 
					" Select Count(ID) As cntSpecimens From " + sourceTableBR + 
					" Where TaxonID=" + opTaxonId;
				iRecordCount += Convert.ToInt32(dbCommand.ExecuteScalar());
				if (iRecordCount > 0) 
					return false;

				//Taxon(original)
				dbCommand.CommandText = 
					" Select Count(TaxonID) As cntTaxCheckList From " + sourceTableTA + 
					" Where TaxonIDChecklist=" + opTaxonId + " and " + sourceTableTA + ".TaxonID <> " +  opTaxonId;
				// The taxon's own row is excluded, so a taxon whose checklist points at itself
				// does not block its own deletion.
				iRecordCount += Convert.ToInt32(dbCommand.ExecuteScalar());
				if (iRecordCount > 0) 
					return false;

				//Taxon(subsidiary)
				dbCommand.CommandText = 
					" Select Count(TaxonID) As cntTaxCheckList From " + sourceTableTA + 
					" Where TaxonIDChecklistBO=" + opTaxonId + " and " + sourceTableTA + ".TaxonID <> " +  opTaxonId;
				iRecordCount += Convert.ToInt32(dbCommand.ExecuteScalar());
				if (iRecordCount > 0) 
					return false;

				//Image
				try
				{
					// If the image query fails, for example because the images table cannot be
					// queried, the exception is swallowed. The answer then rests on the earlier
					// counts alone.
					dbCommand.CommandText = 
						" Select Count(ImageID) As cntImages From " + sourceTableIM + 
						" Where TaxonID=" + opTaxonId;
					iRecordCount += Convert.ToInt32(dbCommand.ExecuteScalar());
					if (iRecordCount > 0) 
						return false;
				}
				catch{}

				// Every check above returns false on a nonzero count, so reaching this line means
				// every count was zero.
				return iRecordCount == 0;
			}
			finally
			{
				dbCommand.Dispose();
				DataSetAccess.CloseConnection(dbConn);
			}
		}

		/// <summary>
		/// Removes taxon taxonId inside one transaction. With a valid taxonIdTo, dependent rows are
		/// moved to that taxon first. With createSyn also set, the source taxon row is kept as a
		/// synonym that points at the target instead of being deleted. On any failure the
		/// transaction is rolled back and the exception rethrown.
		/// </summary>
		public void DeleteData(object taxonId, object taxonIdTo, bool createSyn)
		{
			// A DBNull source, or a target equal to the source, is rejected before any connection
			// is opened.
			if (Convert.IsDBNull(taxonId) || taxonId.Equals(taxonIdTo)) 
				throw new ArgumentNullException("Source taxonId might be empty.");
			
			// A target counts only if it is non-null, not DBNull and converts to a positive Int32.
			// Zero or a negative value falls through to a plain delete.
			bool bValidTaxonIdTo = taxonIdTo != null && !Convert.IsDBNull(taxonIdTo) && Convert.ToInt32(taxonIdTo) > 0;

			int iRecordCount = 0;
			IDbConnection dbConn = this.DbConnection;
			IDataReader reader = null;
			IDbCommand dbCommand = SqlBuilder.DbCommand(base.DbProviderType);
			dbCommand.CommandType = System.Data.CommandType.Text;
			dbCommand.CommandTimeout = CommandTimeout * 2;
			// The connection is opened before the transaction begins. Serializable isolation is
			// tried first, and if the provider refuses it, the default isolation level is used.
			DataSetAccess.OpenConnection(dbConn);
			IDbTransaction transaction;
			try
			{
				transaction = dbConn.BeginTransaction(IsolationLevel.Serializable);
			}
			catch 
			{
				transaction = dbConn.BeginTransaction();
			}
			dbCommand.Connection = dbConn;
			dbCommand.Transaction = transaction;
			
			try
			{
				string sourceTableSE = SqlBuilder.GetSourceTable("specelements", base.DbTableMappings);
				string sourceTableSN = SqlBuilder.GetSourceTable("specimennames", base.DbTableMappings);
				string sourceTableTN = SqlBuilder.GetSourceTable("taxonnames", base.DbTableMappings);
				string sourceTableRF = SqlBuilder.GetSourceTable("refs", base.DbTableMappings);
				string sourceTableSTA = SqlBuilder.GetSourceTable("stattaxa", base.DbTableMappings);
				string sourceTableTID = SqlBuilder.GetSourceTable("taxonindiv", base.DbTableMappings);
				string sourceTableTA = SqlBuilder.GetSourceTable("taxa", base.DbTableMappings);
				string sourceTableTD = SqlBuilder.GetSourceTable("themedefs", base.DbTableMappings);
				string sourceTableTM = SqlBuilder.GetSourceTable("taxathemes", base.DbTableMappings);
				string sourceTableBR = SqlBuilder.GetSourceTable("basisofrecord", base.DbTableMappings);
				string sourceTableTW = SqlBuilder.GetSourceTable("taxonwebaddress", base.DbTableMappings);
				string sourceTableTV = SqlBuilder.GetSourceTable("tcvernaculars", base.DbTableMappings);
				string sourceTableIM = SqlBuilder.GetSourceTable("images", base.DbTableMappings);

				dbCommand.Parameters.Clear();
				dbCommand.Parameters.Add(Utility.CreateParam("pTaxonID", taxonId, DbProviderType));
				if (bValidTaxonIdTo)
					dbCommand.Parameters.Add(Utility.CreateParam("pTaxonIDTo", taxonIdTo, DbProviderType));
				string opTaxonId = SqlBuilder.DbParameterMarker(DbProviderType, "pTaxonID");
				// The target marker is always built, but it is used only in branches guarded by
				// bValidTaxonIdTo, which is also the only case where pTaxonIDTo is bound.
				string opTaxonIdTo = SqlBuilder.DbParameterMarker(DbProviderType, "pTaxonIDTo");

				//Specimen Elements
				dbCommand.CommandText = 
					" Update " + sourceTableSE +	" Set TaxonResolvedID = 0 " +
					" Where TaxonResolvedID=" + opTaxonId;
				// On every path, specimen elements are detached from the source by setting their
				// resolved taxon to 0 rather than moving them to the target.
				iRecordCount += dbCommand.ExecuteNonQuery();

				// Repoints direct references from the source to the target: specimen names, taxon
				// names, and the basis-of-record taxon, agreeing and disagreeing columns.
				if (bValidTaxonIdTo)
				{
					//Specimen Names
					dbCommand.CommandText = 
						" Update " + sourceTableSN + 
						" Set TaxonResolvedID = " + opTaxonIdTo + 
						" Where TaxonResolvedID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Taxon Names
					dbCommand.CommandText = 
						" Update " + sourceTableTN + 
						" Set TaxonID = " + opTaxonIdTo + 
						" Where TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Basis of Record
					dbCommand.CommandText = 
						" Update " + sourceTableBR + 
						" Set TaxonID = " + opTaxonIdTo + 
						" Where " + sourceTableBR + ".TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Basis of Record
					dbCommand.CommandText = 
						" Update " + sourceTableBR + 
						" Set AgreeingTaxonID1 = " + opTaxonIdTo + 
						" Where AgreeingTaxonID1 = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Basis of Record
					dbCommand.CommandText = 
						" Update " + sourceTableBR + 
						" Set DisagreeingTaxonID1 = " + opTaxonIdTo + 
						" Where DisagreeingTaxonID1 = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					// Without synonym creation, other taxa whose checklist or subsidiary checklist
					// pointed at the source are moved to the target. The target row itself is
					// excluded so it never points at itself.
					if (!createSyn)
					{
						//Checklist
						dbCommand.CommandText = 
							" Update " + sourceTableTA + 
							" Set TaxonIDChecklist = " + opTaxonIdTo + 
							" Where " + sourceTableTA + ".TaxonIDChecklist = " + opTaxonId + 
							" And " + sourceTableTA + ".TaxonID <> " + opTaxonIdTo;
						iRecordCount += dbCommand.ExecuteNonQuery();
					
						dbCommand.CommandText = 
							" Update " + sourceTableTA + 
							" Set TaxonIDChecklistBO = " + opTaxonIdTo + 
							" Where " + sourceTableTA + ".TaxonIDChecklistBO = " + opTaxonId + 
							" And " + sourceTableTA + ".TaxonID <> " + opTaxonIdTo;
						iRecordCount += dbCommand.ExecuteNonQuery();
					}

					// Image moves are best effort: an exception here is swallowed and does not
					// roll back the transaction.
					try
					{
						//Image
						dbCommand.CommandText = 
							" Update " + sourceTableIM + 
							" Set TaxonID = " + opTaxonIdTo + 
							" Where TaxonID = " + opTaxonId;
						iRecordCount += dbCommand.ExecuteNonQuery();
					}
					catch{}
				}
				
				// Synonym path: the source row survives, and its own checklist fields point at the
				// target.
				if (bValidTaxonIdTo != false && createSyn != false)
				{
					//Synonymy
					dbCommand.CommandText = 
						" Update " + sourceTableTA + 
						" Set TaxonIDChecklist = " + opTaxonIdTo +
						" Where TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					dbCommand.CommandText = 
						" Update " + sourceTableTA + 
						" Set TaxonIDChecklistBO = " + opTaxonIdTo + 
						" Where TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Taxon Indiv
					dbCommand.CommandText = 
						" Update " + sourceTableTID + 
						" Set TaxonID = " + opTaxonIdTo + 
						" Where TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Taxon Names
					dbCommand.CommandText = 
						" Update " + sourceTableTN + 
						" Set TaxonID = " + opTaxonIdTo + 
						" Where TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();
					
					//Themes
					StringBuilder synthemes = new StringBuilder();
					// The target's existing theme numbers are gathered into a comma list, for
					// example "3,7". The source's theme rows with those numbers are then left out
					// of the move, so the target does not get duplicate theme numbers.
					int iCountThemes = 0;
					
					dbCommand.CommandText = 
						" Select Distinct ThemeNum From " + sourceTableTD + 
						" Where TaxonID = " + opTaxonIdTo;

					reader = dbCommand.ExecuteReader();
					while (reader.Read()) 
					{
						if (iCountThemes > 0)
							synthemes.Append(",");

						synthemes.Append(reader[0].ToString());
					
						iCountThemes++;
					}
					// The reader is closed before the next command runs on the same connection and
					// transaction.
					reader.Close();

					// With themes 3 and 7 the filter becomes " And ThemeNum Not In (3,7)". With no
					// target themes the filter is empty and every source theme row moves.
					string sSqlThemeFilter = (synthemes.Length > 0) ? 
						" And ThemeNum Not In (" + synthemes.ToString() + ")" : 
						String.Empty;

					dbCommand.CommandText = 
						" Update " + sourceTableTD +
						" Set TaxonID = " + opTaxonIdTo + 
						" Where TaxonID = " + opTaxonId + 
						sSqlThemeFilter;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Taxon Themes
					dbCommand.CommandText = 
						" Update " + sourceTableTM + 
						" Set TaxonID = " + opTaxonIdTo + 
						" Where TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//TaxonOccurence
					dbCommand.CommandText = 
						" Update " + sourceTableTW + 
						" Set TaxonID = " + opTaxonIdTo + 
						" Where TaxonID = " +  opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Vernaculars
					dbCommand.CommandText = 
						" Update " + sourceTableTV + 
						" Set TaxonID = " + opTaxonIdTo + 
						" Where TaxonID = " +  opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Statistical Taxon
					dbCommand.CommandText = 
						" Update " + sourceTableSTA + 
						" Set TaxonID = " + opTaxonIdTo + 
						" Where TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();
				}
				else
				{
					//Taxon
					dbCommand.CommandText = 
						" Delete From " + sourceTableTA + 
						" Where TaxonID = " + opTaxonId;
					// Without a valid target, or without createSyn, the taxon row and its
					// individual, name, web-address, vernacular and statistical rows are deleted
					// outright.
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Taxon Indiv
					dbCommand.CommandText = 
						" Delete From " + sourceTableTID + 
						" Where TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Taxon Names
					dbCommand.CommandText = 
						" Delete From " + sourceTableTN + 
						" Where TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//TaxonOccurence
					dbCommand.CommandText = 
						" Delete From " + sourceTableTW + 
						" Where TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Vernaculars
					dbCommand.CommandText = 
						" Delete From " + sourceTableTV + 
						" Where TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();

					//Statistical Taxon
					dbCommand.CommandText = 
						" Delete From " + sourceTableSTA + 
						" Where TaxonID = " + opTaxonId;
					iRecordCount += dbCommand.ExecuteNonQuery();
				}

				//Themes
				dbCommand.CommandText = 
					" Delete From " + sourceTableTD + 
					" Where TaxonID = " + opTaxonId;
				// These deletes run on every path. On the synonym path they remove only the source
				// theme rows left behind by the ThemeNum filter. Rows already moved to the target
				// no longer match pTaxonID.
				iRecordCount += dbCommand.ExecuteNonQuery();

				//Taxon Themes
				dbCommand.CommandText = 
					" Delete From " + sourceTableTM + 
					" Where TaxonID = " + opTaxonId;
				iRecordCount += dbCommand.ExecuteNonQuery();

				//Basis of Record
				dbCommand.CommandText = 
					" Delete From " + sourceTableBR + 
					" Where TaxonID = " + opTaxonId;
				iRecordCount += dbCommand.ExecuteNonQuery();

				//FK - Taxon References
				dbCommand.CommandText = 
					" Delete From " + sourceTableRF + 
					" Where TaxonID = " + opTaxonId;
				iRecordCount += dbCommand.ExecuteNonQuery();

				// Nothing is committed until every statement above has succeeded.
				transaction.Commit();

			}
			catch
			{
				try
				{	transaction.Rollback();	}
				catch {}
				// A failed rollback is ignored so that the original exception, not the rollback
				// error, reaches the caller.
				throw;
			}
			finally
			{
				dbCommand.Dispose();
				// The transaction is disposed whether it was committed or rolled back, and then
				// the connection is closed.
				transaction.Dispose();

				DataSetAccess.CloseConnection(dbConn);
			}
		}
	
		/// <summary>
		/// Builds one row per TaxonID from the web-address table. Each source row appends
		/// Description, the "&gt; &lt;" separator, AddressDetails, and the separator again. For
		/// example, taxon 5 with rows ("A","x") and ("B","y") gives "A&gt; &lt;x&gt; &lt;B&gt;
		/// &lt;y&gt; &lt;". A taxon with no web addresses gets no row.
		/// </summary>
		public DataTable TaxonWebLinks()
		{
			IDbConnection dbConn = this.DbConnection;
			IDbCommand dbCommand = SqlBuilder.DbCommand(this.DbProviderType);
			dbCommand.CommandType = System.Data.CommandType.Text;
			dbCommand.CommandTimeout = CommandTimeout * 2;

			DataSetAccess.OpenConnection(dbConn);
			dbCommand.Connection = dbConn;

			DataTable tbl = new DataTable("TaxonWebLinks");
			tbl.Columns.Add("TaxonID", typeof(Int32));
			tbl.Columns.Add("AddressDetails", typeof(String));
			// TaxonID is the table's primary key, so each taxon may be added only once. The ORDER
			// BY in the query keeps each taxon's rows together, which makes that hold.
			tbl.Constraints.Add(tbl.TableName + "_PK", new DataColumn[]{tbl.Columns["TaxonID"]}, true);

			DataRow dr = null;
			// Holds the string form of the TaxonID being accumulated. Comparison is done on
			// strings so that it works whatever type the provider returns.
			string taxonid = "-1";
			bool firstpass = true;
			string rt = "> <";

			try
			{
				string sourceTable = SqlBuilder.GetSourceTable("taxonwebaddress", base.DbTableMappings);
			
				dbCommand.CommandText = 
					" Select TaxonID,AddressDetails,Description from " + sourceTable + " ORDER BY TaxonID";

				IDataReader reader = dbCommand.ExecuteReader();
				while (reader.Read())
				{
					// A change of TaxonID closes the previous row and opens a new one. On the
					// first read there is no previous row to add.
					if (reader[0].ToString() != taxonid)
					{
						if (!firstpass)
						{
							tbl.Rows.Add(dr);
						}
						firstpass = false;
						dr = tbl.NewRow();
						dr[0] = reader[0];
						taxonid = reader[0].ToString();
					}

					string s = !Convert.IsDBNull(dr[1]) ? dr[1].ToString() : string.Empty;
					// The reader returns DBNull for a null column, and its ToString is empty, so a
					// missing description or address adds only the separators.
					dr[1] = s + reader[2]?.ToString() + rt + reader[1]?.ToString() + rt;
				}
				// The last accumulated row is added after the loop. If the query returned nothing,
				// dr is still null and the table is returned empty.
				if (dr != null) 
				{
					tbl.Rows.Add(dr);
				}
				reader.Close();
				return tbl;
			}
			finally
			{
				dbCommand.Dispose();
				DataSetAccess.CloseConnection(dbConn);
			}
		}
	
		/// <summary>
		/// Builds one row per TaxonID from the taxon-themes table, using the same grouping as
		/// TaxonWebLinks. Each Theme value is followed by "^", so themes "Birds" and "Coastal" give
		/// "Birds^Coastal^".
		/// </summary>
		public DataTable TaxonThemes()
		{
			IDbConnection dbConn = this.DbConnection;
			IDbCommand dbCommand = SqlBuilder.DbCommand(this.DbProviderType);
			dbCommand.CommandType = System.Data.CommandType.Text;
			dbCommand.CommandTimeout = CommandTimeout * 2;

			DataSetAccess.OpenConnection(dbConn);
			dbCommand.Connection = dbConn;

			DataTable tbl = new DataTable("TaxonThemes");
			tbl.Columns.Add("TaxonID", typeof(Int32));
			tbl.Columns.Add("Theme", typeof(String));
			tbl.Constraints.Add(tbl.TableName + "_PK", new DataColumn[]{tbl.Columns["TaxonID"]}, true);

			DataRow dr = null;
			string taxonid = "-1";
			bool firstpass = true;
			string rt = "^";

			try
			{
				string sourceTable = SqlBuilder.GetSourceTable("taxathemes", base.DbTableMappings);
		
				dbCommand.CommandText = 
					" Select TaxonID, ThemeNum, Theme " + 
					" From " + sourceTable + 
					" ORDER BY TaxonID"; 

				IDataReader reader = dbCommand.ExecuteReader();
				while (reader.Read())
				{
					if (reader[0].ToString() != taxonid)
					{
						if (!firstpass)
						{
							tbl.Rows.Add(dr);
						}
						firstpass = false;
						dr = tbl.NewRow();
						dr[0] = reader[0];
						taxonid = reader[0].ToString();
					}

					string s = !Convert.IsDBNull(dr[1]) ? dr[1].ToString() : string.Empty;
					dr[1] = s + reader[2]?.ToString() + rt;
				}
				if (dr != null) 
				{
					tbl.Rows.Add(dr);
				}
				reader.Close();
				return tbl;	
			}
			finally
			{
				dbCommand.Dispose();
				DataSetAccess.CloseConnection(dbConn);
			}
		}
	}
}
