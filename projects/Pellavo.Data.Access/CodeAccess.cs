/*
 * Checks whether code-list rows such as localities, contacts, individuals, teams, projects,
 * publications, permits and attribute rows can be deleted, deletes them, and tests whether a code
 * value is already taken. Each CanDelete method counts referencing rows table by table and returns
 * false at the first nonzero count. The matching Delete method runs in one transaction: it can
 * first repoint those references to a replacement key and then deletes the row and its dependent
 * rows. Each public method builds its own command on the inherited connection and, in finally,
 * disposes it and closes the connection. Integer keys are written into the SQL text through SqlId,
 * while free-text values travel as command parameters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Data;

using Caltevan.Data.Access;

namespace Pellavo.Data.Access
{
 /// <summary>
	/// <c>CodeAccess</c> contains methods to retrieve, update, insert and delete codelist rows
	/// </summary>
	public sealed class CodeAccess : DataSetAccess
	{
		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="dbSettings">db connection data</param>
    public CodeAccess(DbSettings dbSettings) : base(dbSettings)
    {
    }

    /// <summary>
    /// formats a key value as an integer literal for use in sql text
    /// </summary>
    /// <param name="id">key value</param>
    /// <returns></returns>
    private static string SqlId(object id)
    {
      // Every key that is written into SQL text passes through here, so only an integer literal
      // reaches the statement. The invariant culture keeps the digits free of culture-specific
      // formatting. A string such as "42" converts to 42, a null converts to 0, and a value that
      // is not numeric throws before any SQL runs.
      return Convert.ToInt64(id).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
		/// test wether locality to be deleted can be removed without breaking reference integrity
		/// </summary>
		/// <param name="keyid">locality id</param>
		/// <returns></returns>
		public bool CanDeleteLocality(object keyid)
		{
			// A DBNull or zero key can never be deleted. A null key also lands here, because
			// Convert.ToInt32(null) gives 0.
			if (Convert.IsDBNull(keyid) || Convert.ToInt32(keyid) == 0)
			{
				return false;
      }

      // The command is created and configured before the try block, so the finally clause always
      // has a command to dispose.
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandTimeout = CommandTimeout;
      cmd.CommandType = CommandType.Text;
      cmd.Connection = DbConnection;
      int val = 0;
        
      try
      {
        // Table names are resolved through the inherited mappings, so the physical table names can
        // differ from the logical names in TableNames.
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObject, DbTableMappings);
        string sourceTab2 = SqlBuilder.GetSourceTable(TableNames.CollEvent, DbTableMappings);
        OpenConnection(cmd.Connection);
        // The first count covers rows in the collection-object table that still carry this
        // locality number in locatno.
        cmd.CommandText = 
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (locatno = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());
        // Returning here skips the second query once one reference is already known.
        if (val > 0) return false;
      
        cmd.CommandText = 
          string.Format("SELECT count(*) FROM " + sourceTab2 + @" WHERE (locatno = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());
        if (val > 0) return false;
      
        // Execution only reaches this line when both counts were zero, so the result is true.
        return (val == 0);
      }
      finally
      {
        // This cleanup runs on every exit path, including the early returns inside the try block.
        cmd.Dispose();
        CloseConnection(cmd.Connection);
      }
 
    }

    /// <summary>
		/// deletes locality row and performs replacement if required (dupl localities)
		/// </summary>
		/// <param name="keyid">locality to delete</param>
		/// <param name="keyidTo">locality to replace</param>
		public void DeleteLocality(object keyid, object keyidTo)
		{
			// A replacement equal to the key being deleted is rejected, as is a DBNull key.
			// Because Equals is called on keyid, keyid must not be null.
			if (Convert.IsDBNull(keyid) || keyid.Equals(keyidTo))
				throw new ArgumentNullException("Invalid arguments");

			// Replacement only happens for a positive key. For example, a keyidTo of 0, null or
			// DBNull gives a plain delete, while 17 moves the references to 17 first.
			bool req_replace = (keyidTo != null && !Convert.IsDBNull(keyidTo) && Convert.ToInt32(keyidTo) > 0);

			int val = 0;
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
			cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      OpenConnection(cxn);
      IDbTransaction trans;
			try 
			{
				// Serializable isolation is tried first. If the provider refuses it, the
				// transaction is opened at the provider's default level instead, so the delete
				// still runs as one unit.
				trans = cxn.BeginTransaction(IsolationLevel.Serializable);
			}
			catch (Exception)
			{
				trans = cxn.BeginTransaction();
			}

			cmd.Connection = cxn;
			// Every statement below runs on this command, so all of them belong to the same
			// transaction and commit or roll back together.
			cmd.Transaction = trans;

			try 
			{
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObject, DbTableMappings);
        string sourceTab2 = SqlBuilder.GetSourceTable(TableNames.CollEvent, DbTableMappings);
        string sourceTab3 = SqlBuilder.GetSourceTable(TableNames.Locality, DbTableMappings);

        // Both referencing tables are repointed from keyid to keyidTo before the locality row is
        // removed. Without a replacement, referencing rows are left untouched; CanDeleteLocality
        // reports whether any exist.
        if (req_replace) 
				{  
					cmd.CommandText = 
						string.Format("UPDATE " + sourceTab1 + @" SET locatno = {1} WHERE (locatno = {0} )",
						SqlId(keyid), SqlId(keyidTo));
					val += cmd.ExecuteNonQuery();

					cmd.CommandText = 
						string.Format("UPDATE " + sourceTab2 + @" SET locatno = {1} WHERE (locatno = {0} )",
						SqlId(keyid), SqlId(keyidTo));
					val += cmd.ExecuteNonQuery();
				}

        // The locality row itself is deleted last, after any references have moved.
        cmd.CommandText = 
          string.Format("DELETE FROM " + sourceTab3 + @" WHERE (locatno = {0} )",
            SqlId(keyid));
        val += cmd.ExecuteNonQuery();

        trans.Commit();
      }
      catch
      {
        // A failure during rollback is ignored so that the bare throw below rethrows the original
        // exception with its stack trace intact.
        try { trans.Rollback(); }
        catch { }

        throw;
      }
      finally
      {
        // The command and the transaction are disposed and the connection is closed on both
        // success and failure.
        cmd.Dispose();
        trans.Dispose();
        CloseConnection(cxn);
      }
    }

    /// <summary>
    /// test wether contact to be deleted can be removed without breaking reference integrity
    /// </summary>
    /// <param name="keyid">contact id</param>
    /// <returns></returns>
    public bool CanDeleteContact(object keyid)
    {
      // A DBNull, null or zero key returns false without touching the database.
      if (Convert.IsDBNull(keyid) || Convert.ToInt32(keyid) == 0)
      {
        return false;
      }

      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;
      int val = 0;

      try
      {
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObject, DbTableMappings);
        string sourceTab2 = SqlBuilder.GetSourceTable(TableNames.DetHistory, DbTableMappings);
        string sourceTab3 = SqlBuilder.GetSourceTable(TableNames.CollObjectExtRelation, DbTableMappings);
        string sourceTab4 = SqlBuilder.GetSourceTable(TableNames.CollEventEntry, DbTableMappings);
        OpenConnection(cxn);
        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (persno = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());
        
        if (val > 0) return false;

        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab2 + @" WHERE (persno = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());

        if (val > 0) return false;

        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab3 + @" WHERE (persno = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());

        if (val > 0) return false;

        // Any exception from this fourth count is swallowed. The result then depends only on the
        // first three counts, and val stays as they left it.
        try
        {
          cmd.CommandText =
            string.Format("SELECT count(*) FROM " + sourceTab4 + @" WHERE (persno = {0} )",
              SqlId(keyid));
          val += Convert.ToInt32(cmd.ExecuteScalar());

          if (val > 0) return false;
        }
        catch { }
    
        return (val == 0);
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }
  
    }

    /// <summary>
		/// deletes contact row and performs replacement if required (dupl contact)
		/// </summary>
		/// <param name="keyid">contact to delete</param>
		/// <param name="keyidTo">contact to replace</param>
		public void DeleteContact(object keyid, object keyidTo)
		{
			if (Convert.IsDBNull(keyid) || keyid.Equals(keyidTo))
				throw new ArgumentNullException("Invalid arguments");

			// A positive keyidTo selects replacement. Any other value deletes the contact without
			// repointing its references.
			bool req_replace = (keyidTo != null && !Convert.IsDBNull(keyidTo) && Convert.ToInt32(keyidTo) > 0);

      int val = 0;
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
			cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      OpenConnection(cxn);
			IDbTransaction trans; 
			try 
			{
				trans = cxn.BeginTransaction(IsolationLevel.Serializable);
			}
			catch (Exception)
			{
				trans = cxn.BeginTransaction();
			}

			cmd.Connection = cxn;
			cmd.Transaction = trans;
			
			try 
			{
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObject, DbTableMappings);
        string sourceTab2 = SqlBuilder.GetSourceTable(TableNames.DetHistory, DbTableMappings);
        string sourceTab3 = SqlBuilder.GetSourceTable(TableNames.CollObjectExtRelation, DbTableMappings);
        string sourceTab4 = SqlBuilder.GetSourceTable(TableNames.ExtContact, DbTableMappings);
        string sourceTab5 = SqlBuilder.GetSourceTable(TableNames.ExtContactRole, DbTableMappings);
        string sourceTab6 = SqlBuilder.GetSourceTable(TableNames.CollEventEntry, DbTableMappings);
        
        if (req_replace) 
				{  
					// The collection-object, determination-history and external-relation tables
					// are repointed from keyid to keyidTo inside the transaction.
					cmd.CommandText = 
						string.Format("UPDATE " + sourceTab1 + @" SET persno = {1} WHERE (persno = {0} )",
						SqlId(keyid), SqlId(keyidTo));
					val += cmd.ExecuteNonQuery();

					cmd.CommandText = 
						string.Format("UPDATE " + sourceTab2 + @" SET persno = {1} WHERE (persno = {0} )",
						SqlId(keyid), SqlId(keyidTo));
					val += cmd.ExecuteNonQuery();

					cmd.CommandText = 
						string.Format("UPDATE " + sourceTab3 + @" SET persno = {1} WHERE (persno = {0} )",
						SqlId(keyid), SqlId(keyidTo));
          val += cmd.ExecuteNonQuery();

          // The event-entry update runs inside its own catch. If it fails, the rest of the
          // replacement and the delete still proceed and commit.
          try
          {
            cmd.CommandText =
              string.Format("UPDATE " + sourceTab6 + @" SET persno = {1} WHERE (persno = {0} )",
              SqlId(keyid), SqlId(keyidTo));
            val += cmd.ExecuteNonQuery();
          }
          catch { }
        }
 
				// Role rows for the contact are deleted before the contact row itself. This
				// happens whether or not a replacement was requested.
				cmd.CommandText = 
					string.Format("DELETE FROM " + sourceTab5 + @" WHERE (persno = {0} )", SqlId(keyid));
				val += cmd.ExecuteNonQuery();

        // The contact row is removed last. A failure here rolls back every update made above.
        cmd.CommandText =
          string.Format("DELETE FROM " + sourceTab4 + @" WHERE (persno = {0} )", SqlId(keyid));
        val += cmd.ExecuteNonQuery();
  
        trans.Commit();
			}
			catch 
			{ 
				try { trans.Rollback(); }
				catch { }
				
				throw; 
			}
            
			finally 
			{
				cmd.Dispose();
				trans.Dispose();
				CloseConnection(cxn);
			}
		}

    /// <summary>
    /// test wether individual to be deleted can be removed without breaking reference integrity
    /// </summary>
    /// <param name="keyid">individual id</param>
    /// <returns></returns>
    public bool CanDeleteIndividual(object keyid)
    {
      // A DBNull, null or zero key is reported as not deletable.
      if (Convert.IsDBNull(keyid) || Convert.ToInt32(keyid) == 0)
      {
        return false;
      }

      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;
      int val = 0;

      try
      {
        // Only team membership is checked, so the individual is deletable exactly when no
        // team-individual row carries its indivno.
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.TeamIndividual, DbTableMappings);
        OpenConnection(cxn);
        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (indivno = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());
        if (val > 0) return false;

        return (val == 0);
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }

    }

    /// <summary>
		/// deletes individual row and performs replacement if required (dupl individual)
		/// </summary>
		/// <param name="keyid">individual to delete</param>
		/// <param name="keyidTo">individual to replace</param>
		public void DeleteIndividual(object keyid, object keyidTo)
		{
			if (Convert.IsDBNull(keyid) || keyid.Equals(keyidTo))
				throw new ArgumentNullException("Invalid arguments");

			bool req_replace = (keyidTo != null && !Convert.IsDBNull(keyidTo) && Convert.ToInt32(keyidTo) > 0);
            
			int val = 0;
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
			cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      OpenConnection(cxn);
      IDbTransaction trans;
			try 
			{
				trans = cxn.BeginTransaction(IsolationLevel.Serializable);
			}
			catch (Exception)
			{
				trans = cxn.BeginTransaction();
			}

			cmd.Connection = cxn;
			cmd.Transaction = trans;
			
			try 
			{
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.TeamIndividual, DbTableMappings);
        string sourceTabnew1 = SqlBuilder.GetSourceTable(TableNames.IndividualLink, DbTableMappings);
        string sourceTabnew2 = SqlBuilder.GetSourceTable(TableNames.IndividualSyn, DbTableMappings);
        string sourceTabnew3 = SqlBuilder.GetSourceTable(TableNames.Individual, DbTableMappings);
        
        // With a replacement, team-membership rows are moved to keyidTo, so the replacement
        // inherits the teams.
        if (req_replace) 
				{  
					cmd.CommandText = 
						string.Format("UPDATE " + sourceTab1 + @" SET indivno = {1} WHERE (indivno = {0} )",
						SqlId(keyid), SqlId(keyidTo));
					val += cmd.ExecuteNonQuery();
				}

				// Link rows and synonym rows for the individual are deleted before the individual
				// row. These three deletes run with or without a replacement.
				cmd.CommandText = 
					string.Format("DELETE FROM " + sourceTabnew1 + @" WHERE (indivno = {0} )", SqlId(keyid));
				val += cmd.ExecuteNonQuery();

        cmd.CommandText =
          string.Format("DELETE FROM " + sourceTabnew2 + @" WHERE (indivno = {0} )", SqlId(keyid));
        val += cmd.ExecuteNonQuery();

        cmd.CommandText =
          string.Format("DELETE FROM " + sourceTabnew3 + @" WHERE (indivno = {0} )", SqlId(keyid));
        val += cmd.ExecuteNonQuery();
        
        trans.Commit();
			}
			catch 
			{ 
				try { trans.Rollback(); }
				catch { }
				
				throw; 
			}
            
			finally 
			{
				cmd.Dispose();
				trans.Dispose();
				CloseConnection(cxn);
			}
		}

    /// <summary>
    /// test wether team to be deleted can be removed without breaking reference integrity
    /// </summary>
    /// <param name="keyid">team id</param>
    /// <returns></returns>
    public bool CanDeleteTeam(object keyid)
    {
      if (Convert.IsDBNull(keyid) || Convert.ToInt32(keyid) == 0)
      {
        return false;
      }

      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;
      int val = 0;

      try
      {
        // Only collection-object rows whose team column matches the key are counted.
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObject, DbTableMappings);
        OpenConnection(cxn);
        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (team = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());
        if (val > 0) return false;

        return (val == 0);
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }

    }

    /// <summary>
		/// deletes team row and performs replacement if required (dupl teams)
		/// </summary>
		/// <param name="keyid">team to delete</param>
		/// <param name="keyidTo">team to replace</param>
		public void DeleteTeam(object keyid, object keyidTo)
		{
			if (Convert.IsDBNull(keyid) || keyid.Equals(keyidTo))
				throw new ArgumentNullException("Invalid arguments");

			bool req_replace = (keyidTo != null && !Convert.IsDBNull(keyidTo) && Convert.ToInt32(keyidTo) > 0);
            
			int val = 0;
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
			cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      OpenConnection(cxn);
      IDbTransaction trans;
			try 
			{
				trans = cxn.BeginTransaction(IsolationLevel.Serializable);
			}
			catch (Exception)
			{
				trans = cxn.BeginTransaction();
			}

			cmd.Connection = cxn;
			cmd.Transaction = trans;
			
			try 
			{
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObject, DbTableMappings);
        string sourceTabnew1 = SqlBuilder.GetSourceTable(TableNames.Team, DbTableMappings);
        string sourceTabnew2 = SqlBuilder.GetSourceTable(TableNames.TeamIndividual, DbTableMappings);

        // With a replacement, collection-object rows that reference the team are repointed to
        // keyidTo before any delete runs.
        if (req_replace) 
				{  
					cmd.CommandText = 
						string.Format("UPDATE " + sourceTab1 + @" SET team = {1} WHERE (team = {0} )",
						SqlId(keyid), SqlId(keyidTo));
					val += cmd.ExecuteNonQuery();
					
					cmd.CommandText = 
						string.Format("UPDATE " + sourceTab1 + @" SET team = {1} WHERE (team = {0} )",
						SqlId(keyid), SqlId(keyidTo));
                    val += cmd.ExecuteNonQuery();
                }

                
				// Team-membership rows go first and the team row after, so no membership row is
				// left pointing at a removed team.
				cmd.CommandText =
					string.Format("DELETE FROM " + sourceTabnew2 + @" WHERE (team = {0} )", SqlId(keyid));
				val += cmd.ExecuteNonQuery();
				
                cmd.CommandText =
					string.Format("DELETE FROM " + sourceTabnew1 + @" WHERE (team = {0} )", SqlId(keyid));
				val += cmd.ExecuteNonQuery();

                trans.Commit();
			}
			catch 
			{ 
				try { trans.Rollback(); }
				catch { }
				
				throw; 
			}
            
			finally 
			{
				cmd.Dispose();
				trans.Dispose();
				CloseConnection(cxn);
			}
		}

    /// <summary>
    /// Updates team usage
    /// </summary>
    /// <param name="teamID"></param>
    /// <param name="teamInd"></param>
    public void UpdateTeamUsage(object teamID, object teamInd)
    {
      // Only DBNull is rejected here. A null teamID passes this check and is written as 0 by
      // SqlId.
      if (Convert.IsDBNull(teamID))
      {
        throw new ArgumentNullException("Invalid arguments");
      }

      int val = 0;

      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      OpenConnection(cxn);
      IDbTransaction trans;
      try
      {
        trans = cxn.BeginTransaction(IsolationLevel.Serializable);
      }
      catch (Exception)
      {
        trans = cxn.BeginTransaction();
      }

      cmd.Connection = cxn;
      cmd.Transaction = trans;

      try
      {
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObject, DbTableMappings);
        IDataParameter indParam = SqlBuilder.DbParameter(DbProviderType);
        indParam.ParameterName = "@teamInd";
        // A null teamInd becomes DBNull, so both updates below set their column to NULL.
        indParam.Value = teamInd ?? DBNull.Value;
        cmd.Parameters.Add(indParam);
        // The single parameter is added once and its marker is used in both statements, so both
        // updates write the same value.
        string indMarker = SqlBuilder.DbParameterMarker(DbProviderType, "@teamInd");
        // Rows whose team matches teamID get usedasteam set to teamInd.
        cmd.CommandText =
          string.Format("update " + sourceTab1 + " set usedasteam = {1} where team = {0}", SqlId(teamID), indMarker);
        val += cmd.ExecuteNonQuery();
        // The same key is also matched against prosp, and those rows get workedon set to the same
        // value. Both updates share the transaction.
        cmd.CommandText =
          string.Format("update " + sourceTab1 + " set workedon = {1} where prosp = {0}", SqlId(teamID), indMarker);
        val += cmd.ExecuteNonQuery();

        trans.Commit();
      }
      catch
      {
        try { trans.Rollback(); }
        catch { }

        throw;
      }

      finally
      {
        cmd.Dispose();
        trans.Dispose();
        CloseConnection(cxn);
      }
    }

    /// <summary>
    /// test wether project to be deleted can be removed without breaking reference integrity
    /// </summary>
    /// <param name="keyid">project id</param>
    /// <param name="clearallowed">clearref requested</param>
    /// <returns></returns>
    public bool CanDeleteProject(object keyid, out bool clearallowed)
    {
      // clearallowed starts as true, so every return path except the event check leaves it true.
      // This includes the early return for an invalid key.
      clearallowed = true;
      if (Convert.IsDBNull(keyid) || Convert.ToInt32(keyid) == 0)
      {
        return false;
      }

      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;
      int val = 0;
        
      try
      {
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObject, DbTableMappings);
        string sourceTab2 = SqlBuilder.GetSourceTable(TableNames.CollEvent, DbTableMappings);
        string sourceTab3 = SqlBuilder.GetSourceTable(TableNames.CollItem, DbTableMappings);
        OpenConnection(cxn);
        cmd.CommandText = 
          string.Format("SELECT count(*) FROM " + sourceTab2 + @" WHERE (prospno = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());
        // References from the event table are the one case that sets clearallowed to false.
        // DeleteProject with clearref has no statement that clears prospno in that table.
        if (val > 0)
        {
          clearallowed = false;
          return false;
        }
      
        cmd.CommandText = 
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (prospno = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());
        // References from the collection-object or item tables return false but keep clearallowed
        // true. DeleteProject can clear the item references with clearref.
        if (val > 0) return false;
      
        cmd.CommandText = 
          string.Format("SELECT count(*) FROM " + sourceTab3 + @" WHERE (prospno = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());
        if (val > 0) return false;
    
        return (val == 0);
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }
 
    }

    /// <summary>
    /// deletes project row and performs replacement if required (dupl project)
    /// </summary>
    /// <param name="keyid">project to delete</param>
    /// <param name="keyidTo">project to replace</param>
    /// <param name="clearref">clear project references</param>
 		public void DeleteProject(object keyid, object keyidTo, bool clearref)
		{
			if (Convert.IsDBNull(keyid) || keyid.Equals(keyidTo))
				throw new ArgumentNullException("Invalid arguments");

			bool req_replace = (keyidTo != null && !Convert.IsDBNull(keyidTo) && Convert.ToInt32(keyidTo) > 0);
			// Replacement and clearing are exclusive options. Asking for both throws before any
			// connection work starts.
			if (req_replace)
			{
				if (clearref)
					throw new ArgumentException("Possible programming logic error: conflicting parameters");
			}

			int val = 0;
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
			cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      OpenConnection(cxn);
      IDbTransaction trans;
			try 
			{
				trans = cxn.BeginTransaction(IsolationLevel.Serializable);
			}
			catch (Exception)
			{
				trans = cxn.BeginTransaction();
			}

			cmd.Connection = cxn;
			cmd.Transaction = trans;
			
			try 
			{
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObject, DbTableMappings);
        string sourceTab2 = SqlBuilder.GetSourceTable(TableNames.CollEvent, DbTableMappings);
        string sourceTab3 = SqlBuilder.GetSourceTable(TableNames.Project, DbTableMappings);
        string sourceTab4 = SqlBuilder.GetSourceTable(TableNames.CollItem, DbTableMappings);

        if (req_replace) 
				{
          // update joint prospects before replacing project code
          UpdateJointProjects(cmd, keyid.ToString(), keyidTo.ToString());

          // After the joint lists are fixed, event and item rows move from keyid to keyidTo in the
          // same transaction.
          cmd.CommandText = 
						string.Format("UPDATE " + sourceTab2 + @" SET prospno = {1} WHERE (prospno = {0} )",
						SqlId(keyid), SqlId(keyidTo));
					val += cmd.ExecuteNonQuery();

					cmd.CommandText = 
						string.Format("UPDATE " + sourceTab4 + @" SET prospno = {1} WHERE (prospno = {0} )",
						SqlId(keyid), SqlId(keyidTo));
					val += cmd.ExecuteNonQuery();
				}
        else if (clearref)
        {
          // update joint prospects before setting project code to null
          UpdateJointProjects(cmd, keyid.ToString(), null);

          // Clearing sets both the project number and the project note to NULL on item rows that
          // referenced the project.
          cmd.CommandText =
            string.Format("UPDATE " + sourceTab4 + @" SET prospno = null, projnote = null WHERE (prospno = {0} )", SqlId(keyid));
          val += cmd.ExecuteNonQuery();
        }
 
				// The project row is deleted in every case, whether there was a replacement, a
				// clear, or neither.
				cmd.CommandText = 
					string.Format("DELETE FROM " + sourceTab3 + @" WHERE (prospno = {0} )", SqlId(keyid));
				val += cmd.ExecuteNonQuery();

        trans.Commit();
			}
			catch 
			{ 
				try { trans.Rollback(); }
				catch { }
				
				throw; 
			}
            
			finally 
			{
				cmd.Dispose();
				trans.Dispose();
				CloseConnection(cxn);
			}
		}

    /// <summary>
    /// Rewrites the comma-separated jointsjointto lists on collection-object rows that carry
    /// project pk, removing pk and adding pkTo when it is given and not already present. It runs on
    /// the caller's command, so it belongs to the caller's transaction. For example, "17,42,99"
    /// with pk "42" and pkTo "51" becomes "17,99,51", and with a null pkTo it becomes "17,99".
    /// </summary>
    private void UpdateJointProjects(IDbCommand cmd, string pk, string pkTo) 
    {
      IDataReader dr;
      IDataParameter p1;
      IDataParameter p2;
      string newas;
      List<string> newpa;
      FixJointProsp jp;

      string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObject, DbTableMappings);
      List<FixJointProsp> sa = new List<FixJointProsp>();

      // pk is a string here, so SqlId converts it back to an integer literal for the WHERE clause.
      cmd.CommandText =
        string.Format("SELECT jointno, jointsjointto FROM " + sourceTab1 + @" WHERE (prospno = {0} )", SqlId(pk));
      dr = cmd.ExecuteReader();
      // All results are collected into a list first, and the updates run only after the reader is
      // closed, because the same command and connection are reused for them.
      while (dr.Read())
      {
        int joint = dr.GetInt32(0);
        // A NULL list is treated as empty, and rows with an empty list are skipped without being
        // updated.
        newas = dr.IsDBNull(1) ? string.Empty : dr.GetString(1);
        if (newas.Length > 0)
        {
          // RemoveEmptyEntries drops blanks, so "17,,42" yields only the two entries "17" and
          // "42".
          newpa = new List<string>(newas.Split(new char[] { ',' },
            StringSplitOptions.RemoveEmptyEntries));
          // List.Remove takes out only the first matching entry, and it matches the exact text of
          // pk.
          newpa.Remove(pk);
          // The Contains check keeps pkTo from appearing twice. For example, "42,51" with pkTo
          // "51" becomes just "51".
          if (!string.IsNullOrEmpty(pkTo) && !newpa.Contains(pkTo))
            newpa.Add(pkTo);
          // Every row that had a nonempty list is queued for rewriting, even if its list came out
          // unchanged.
          newas = string.Join(",", newpa.ToArray());
          jp = new FixJointProsp();
          jp.jointno = joint;
          jp.jointsjointto = newas;
          sa.Add(jp);
        }
      }
      dr.Close();
      // Parameters left from earlier statements are cleared before the update text and its two
      // parameters are attached.
      cmd.Parameters.Clear();
      cmd.CommandText =
      @"UPDATE " + sourceTab1 + @" SET jointsjointto = " 
      + SqlBuilder.DbParameterMarker(DbProviderType, "@jointsjointto") + @" WHERE jointno = " + 
      SqlBuilder.DbParameterMarker(DbProviderType, "@jointno");
      p1 = SqlBuilder.DbParameter(DbProviderType);
      p1.ParameterName = "@jointsjointto";
      p1.DbType = DbType.String;
      cmd.Parameters.Add(p1);
      p2 = SqlBuilder.DbParameter(DbProviderType);
      p2.ParameterName = "@jointno";
      p2.DbType = DbType.Int32;
      cmd.Parameters.Add(p2);
      // The two parameter objects are reused for each row, with only their values changing, and
      // each row is matched by jointno.
      foreach (FixJointProsp f in sa)
      {
        p2.Value = f.jointno;
        p1.Value = f.jointsjointto;
        cmd.ExecuteNonQuery();
      }
      // Clearing again leaves no parameters on the command for the caller's next statements, which
      // use literal keys.
      cmd.Parameters.Clear();
    }

    /// <summary>
    /// test wether publication to be deleted can be removed without breaking reference integrity
    /// </summary>
    /// <param name="keyid">publication id</param>
    /// <returns></returns>
    public bool CanDeletePublication(object keyid)
    {
      // An invalid key returns false before any query is run.
      if (Convert.IsDBNull(keyid) || Convert.ToInt32(keyid) == 0)
      {
        return false;
      }

      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;
      int val = 0;
        
      try
      {
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObjectPubl, DbTableMappings);
        string sourceTab2 = SqlBuilder.GetSourceTable(TableNames.TaxonPubl, DbTableMappings);
        string sourceTab3 = SqlBuilder.GetSourceTable(TableNames.TaxGroupPubl, DbTableMappings);
        OpenConnection(cxn);
        // Three publication link tables are checked in turn: the collection-object, taxon and
        // taxon-group links. The first nonzero count ends the check.
        cmd.CommandText = 
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (pubno = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());
        if (val > 0) return false;
 
        cmd.CommandText = 
          string.Format("SELECT count(*) FROM " + sourceTab2 + @" WHERE (pubno = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());
        if (val > 0) return false;
    
        cmd.CommandText = 
          string.Format("SELECT count(*) FROM " + sourceTab3 + @" WHERE (pubno = {0} )",
            SqlId(keyid));
        val += Convert.ToInt32(cmd.ExecuteScalar());
        if (val > 0) return false;
    
        return (val == 0);
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }
 
    }

    /// <summary>
    /// deletes publication row and performs replacement if required (dupl publication)
    /// </summary>
    /// <param name="keyid">publication to delete</param>
    /// <param name="keyidTo">publication to replace</param>
		public void DeletePublication(object keyid, object keyidTo)
		{
			if (Convert.IsDBNull(keyid) || keyid.Equals(keyidTo))
				throw new ArgumentNullException("Invalid arguments");

			bool req_replace = (keyidTo != null && !Convert.IsDBNull(keyidTo) && Convert.ToInt32(keyidTo) > 0);

      int val = 0;
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
			cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      OpenConnection(cxn);
      IDbTransaction trans;
			try 
			{
				trans = cxn.BeginTransaction(IsolationLevel.Serializable);
			}
			catch (Exception)
			{
				trans = cxn.BeginTransaction();
			}

			cmd.Connection = cxn;
			cmd.Transaction = trans;
			
			try 
			{
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObjectPubl, DbTableMappings);
        string sourceTab2 = SqlBuilder.GetSourceTable(TableNames.TaxonPubl, DbTableMappings);
        string sourceTab3 = SqlBuilder.GetSourceTable(TableNames.TaxGroupPubl, DbTableMappings);
        string tabnew1 = SqlBuilder.GetSourceTable(TableNames.PublicationTag, DbTableMappings);
        string tabnew2 = SqlBuilder.GetSourceTable(TableNames.Publication, DbTableMappings);

        // With a replacement, links in all three tables move from keyid to keyidTo.
        if (req_replace) 
				{
          cmd.CommandText =
            string.Format("UPDATE " + sourceTab1 + @" SET pubno = {1} WHERE (pubno = {0} )",
            SqlId(keyid), SqlId(keyidTo));
          val += cmd.ExecuteNonQuery();

					cmd.CommandText = 
						string.Format("UPDATE " + sourceTab2 + @" SET pubno = {1} WHERE (pubno = {0} )",
						SqlId(keyid), SqlId(keyidTo));
					val += cmd.ExecuteNonQuery();

          cmd.CommandText =
            string.Format("UPDATE " + sourceTab3 + @" SET pubno = {1} WHERE (pubno = {0} )",
            SqlId(keyid), SqlId(keyidTo));
          val += cmd.ExecuteNonQuery();
        }

        else
        {
          cmd.CommandText =
          string.Format("DELETE FROM " + sourceTab1 + @" WHERE (pubno = {0} )", SqlId(keyid));
          val += cmd.ExecuteNonQuery();

          cmd.CommandText =
            string.Format("DELETE FROM " + sourceTab2 + @" WHERE (pubno = {0} )", SqlId(keyid));
          val += cmd.ExecuteNonQuery();

          cmd.CommandText =
            string.Format("DELETE FROM " + sourceTab3 + @" WHERE (pubno = {0} )", SqlId(keyid));
          val += cmd.ExecuteNonQuery();
        }

        // Tag rows and then the publication row are deleted on both branches, within the same
        // transaction.
        cmd.CommandText =
          string.Format("DELETE FROM " + tabnew1 + @" WHERE (pubno = {0} )", SqlId(keyid));
        val += cmd.ExecuteNonQuery();

        cmd.CommandText =
          string.Format("DELETE FROM " + tabnew2 + @" WHERE (pubno = {0} )", SqlId(keyid));
        val += cmd.ExecuteNonQuery();

        trans.Commit();
			}
			catch 
			{ 
				try { trans.Rollback(); }
				catch { }
				
				throw; 
			}
            
			finally 
			{
				cmd.Dispose();
				trans.Dispose();
				CloseConnection(cxn);
			}
		}

    /// <summary>
    /// test wether permit to be deleted can be removed without breaking reference integrity
    /// </summary>
    /// <param name="keyid">permit id</param>
    /// <returns></returns>
    public bool CanDeletePermit(object keyid)
    {
      if (Convert.IsDBNull(keyid) || Convert.ToInt32(keyid) == 0)
      {
        return false;
      }

      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;
      int val = 0;
        
      try
      {
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObjectPermit, DbTableMappings);
        OpenConnection(cxn);
        cmd.CommandText = 
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (permitno = {0} )",
            SqlId(keyid));
        // With a single table to check, the count decides the result directly. A count of 0 means
        // the permit is deletable.
        val += Convert.ToInt32(cmd.ExecuteScalar());
        return (val == 0);        
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }
 
    }

    /// <summary>
		/// deletes permit row and performs replacement if required (dupl permits)
		/// </summary>
		/// <param name="keyid">permit to delete</param>
		/// <param name="keyidTo">permit to replace</param>
		public void DeletePermit(object keyid, object keyidTo)
		{
			if (Convert.IsDBNull(keyid) || keyid.Equals(keyidTo))
				throw new ArgumentNullException("Invalid arguments");

			bool req_replace = (keyidTo != null && !Convert.IsDBNull(keyidTo) && Convert.ToInt32(keyidTo) > 0);
            
			int val = 0;
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
			cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      OpenConnection(cxn);
      IDbTransaction trans;
			try 
			{
				trans = cxn.BeginTransaction(IsolationLevel.Serializable);
			}
			catch (Exception)
			{
				trans = cxn.BeginTransaction();
			}

			cmd.Connection = cxn;
			cmd.Transaction = trans;
			
			try 
			{
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollObjectPermit, DbTableMappings);
        string sourceTabnew1 = SqlBuilder.GetSourceTable(TableNames.Permit, DbTableMappings);
        string sourceTabnew2 = SqlBuilder.GetSourceTable(TableNames.PermitType, DbTableMappings);
        // With a replacement, collection-object permit links move to keyidTo. Without one, those
        // links are left untouched.
        if (req_replace) 
				{  
					cmd.CommandText = 
						string.Format("UPDATE " + sourceTab1 + @" SET permitno = {1} WHERE (permitno = {0} )",
						SqlId(keyid), SqlId(keyidTo));
					val += cmd.ExecuteNonQuery();
				}
 
				// Permit-type rows are deleted before the permit row. Both deletes run in every
				// case.
				cmd.CommandText = 
					string.Format("DELETE FROM " + sourceTabnew2 + @" WHERE (permitno = {0} )", SqlId(keyid));
				val += cmd.ExecuteNonQuery();

        cmd.CommandText =
          string.Format("DELETE FROM " + sourceTabnew1 + @" WHERE (permitno = {0} )", SqlId(keyid));
        val += cmd.ExecuteNonQuery();

        trans.Commit();
      }
      catch
      {
        try { trans.Rollback(); }
        catch { }

        throw;
      }

      finally
      {
        cmd.Dispose();
        trans.Dispose();
        CloseConnection(cxn);
      }
    }

    /// <summary>
    /// test wether at least one instance of code (code list id) with particular code value exist
    /// </summary>
    /// <param name="codeValue">code value to search for</param>
    /// <param name="codeListTypeId">indicates which code list to refer to</param>
    /// <param name="itemTypeId">indicates attribute items client (for certain code lists)</param>
    /// <param name="currCodeId">the current code PK to be filtered out from the search</param>
    /// <returns></returns>
    public bool IsCodeInUse(object codeValue, object codeListTypeId, object itemTypeId, object currCodeId)
    {
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;
      try
      {
        string sourceTab = SqlBuilder.GetSourceTable(TableNames.CodeList, DbTableMappings);
        // ToString is called on codeValue, so codeValue must not be null.
        string itemValue = codeValue.ToString();
        OpenConnection(cxn);
        cmd.Parameters.Clear();
        // The code value travels as a parameter, and its marker is placed in the text through
        // SqlBuilder.DbParameterMarker.
        cmd.Parameters.Add(Utility.CreateParam("@itemValue", itemValue, DbProviderType));
        // The current code is excluded, so saving an unchanged value does not count as a
        // duplicate. Because of SQL NULL logic, rows whose codeclientid is NULL are not counted.
        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab + ""
          + @" WHERE itemvalue = {0} and codelisttypeid = {1} and not(codeclientid = {2})",
          SqlBuilder.DbParameterMarker(DbProviderType, "@itemValue"), SqlId(codeListTypeId), SqlId(currCodeId));           
        // A DBNull itemTypeId skips the item-type filter. A null itemTypeId is not DBNull, so it
        // goes through SqlId and appends "and itemtypeid = 0".
        if (!Convert.IsDBNull(itemTypeId)) 
          cmd.CommandText += string.Format(" and itemtypeid = {0}", SqlId(itemTypeId));
        var val = Convert.ToInt32(cmd.ExecuteScalar());
        return val > 0;
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }
    }

    /// <summary>
    /// test wether at least one instance of code (code list id) with particular code value exist
    /// used by default code logic
    /// </summary>
    /// <param name="codeListTypeId">indicates which code list to refer to</param>
    /// <param name="itemTypeId">indicates attribute items client (for certain code lists)</param>
    /// <param name="currCodeId">the current code PK to be filtered out from the search</param>
    /// <returns></returns>
    public bool IsDefaultCodeValid(object codeListTypeId, object itemTypeId, object currCodeId)
    {
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;

      bool b = false;
      try
      {
        string sourceTab = SqlBuilder.GetSourceTable(TableNames.CodeList, DbTableMappings);
        OpenConnection(cxn);
        // Counts the other codes of the same list that are flagged with defaultvalue -1, leaving
        // out the current code.
        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab + ""
          + @" WHERE defaultvalue = -1 and codelisttypeid = {0} and not(codeclientid = {1})",
            SqlId(codeListTypeId), SqlId(currCodeId));
        if (!Convert.IsDBNull(itemTypeId))
          cmd.CommandText += string.Format(" and itemtypeid = {0}", SqlId(itemTypeId));
        // A true result means no other code in the list carries that flag, so the current code may
        // take it.
        b = Convert.ToInt32(cmd.ExecuteScalar()) == 0;
      }
      
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }

      return b;

		}

    /// <summary>
    /// test wether at least one instance of template code with particular code value exist
    /// </summary>
    /// <param name="codeValue">code value to search for</param>
    /// <param name="userName">current user</param>
    /// <param name="currTemplateId">the current template PK to be filtered out from the search</param>
    /// <returns></returns>
    public bool IsTemplateCodeInUse(object codeValue, object userName, object currTemplateId)
    {
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;

      bool b;
      try
      {
        string sourceTab = SqlBuilder.GetSourceTable(TableNames.Template, DbTableMappings);
        string itemValue = codeValue.ToString();
        OpenConnection(cxn);
        cmd.Parameters.Clear();
        cmd.Parameters.Add(Utility.CreateParam("@itemValue", itemValue, DbProviderType));
        // userName goes through SqlId and is matched against persno, so it must convert to an
        // integer. The current template is left out of the count.
        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab + ""
          + @" WHERE itemvalue = {0} and persno = {1} and not(templateid = {2})",
            SqlBuilder.DbParameterMarker(DbProviderType, "@itemValue"), SqlId(userName), SqlId(currTemplateId));
        b = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
      }

      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }

      return b;
    }

    /// <summary>
		/// test whether place code is used
		/// </summary>
		/// <param name="placeCode">value of placeCode to check</param>
    /// <param name="collId">indicates which collection to refer to</param>
    /// <param name="currPlaceId">current code PK (when called from codeform), which should be filtered out</param>
    /// <param name="checkLongCode">indicate which code column to check</param>
		/// <returns>true if placeCode is used</returns>
    public bool IsPlaceCodeInUse(object placeCode, object collId, object currPlaceId, bool checkLongCode)
    {
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;

      try
      {
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.CollLocation, DbTableMappings);
        string itemValue = placeCode.ToString();
        OpenConnection(cxn);
        cmd.Parameters.Clear();
        cmd.Parameters.Add(Utility.CreateParam("@itemValue", itemValue, DbProviderType));
        // checkLongCode picks one of two fixed column names for the comparison. For example, true
        // produces "placelongcode = <marker>". Rows where placecode equals placelongcode, and the
        // current place, are not counted, and the search stays within the collection given by
        // collId.
        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE ({0} = {1} and sameascollno = {2} and not(placecode=placelongcode) and not(placeno = {3}))",
            checkLongCode ? "placelongcode" : "placecode",
            SqlBuilder.DbParameterMarker(DbProviderType, "@itemValue"), SqlId(collId), SqlId(currPlaceId));
        return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }
		}

    /// <summary>
    /// test whether ocean code is used
    /// </summary>
    /// <param name="oceanCode">value of oceanCode to check</param>
    /// <param name="currOceanId"></param>
    /// <returns>true if oceanCode is used</returns>
    public bool IsOceanCodeInUse(object oceanCode, object currOceanId)
    {
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;

      try
      {
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.Ocean, DbTableMappings);
        string itemValue = oceanCode.ToString();
        OpenConnection(cxn);
        cmd.Parameters.Clear();
        cmd.Parameters.Add(Utility.CreateParam("@itemValue", itemValue, DbProviderType));
        // The ocean code is matched as a parameter, excluding the ocean being edited. Any
        // remaining match means the code is taken.
        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (oceancode = {0} and not(oceanno = {1}))",
            SqlBuilder.DbParameterMarker(DbProviderType, "@itemValue"), SqlId(currOceanId));
        return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }
    }

    /// <summary>
		/// test whether contact code is used
		/// </summary>
		/// <param name="contactCode">value of contactCode to check</param>
		/// <returns>true if contactCode is used</returns>
		public bool IsContactCodeInUse(object contactCode, object currContactId)
		{
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;

      try
      {
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.ExtContact, DbTableMappings);
        string itemValue = contactCode.ToString();
        OpenConnection(cxn);
        cmd.Parameters.Clear();
        cmd.Parameters.Add(Utility.CreateParam("@itemValue", itemValue, DbProviderType));
        // Contact abbreviations are compared against persabbrev, leaving out the current contact's
        // own row.
        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (persabbrev = {0} and not(persno = {1}))",
            SqlBuilder.DbParameterMarker(DbProviderType, "@itemValue"), SqlId(currContactId));
        return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }
     }

    /// <summary>
		/// test whether project code is used
		/// </summary>
		/// <param name="projectCode">value of projectCode to check</param>
		/// <returns>true if projectCode is used</returns>
		public bool IsProjectCodeInUse(object projectCode, object currProjectId)
		{
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;

      try
      {
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.Project, DbTableMappings);
        string itemValue = projectCode.ToString();
        OpenConnection(cxn);
        cmd.Parameters.Clear();
        cmd.Parameters.Add(Utility.CreateParam("@itemValue", itemValue, DbProviderType));
        // Project codes are compared against the prospect column, excluding the current project
        // number.
        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (prospect = {0} and not(prospno = {1}))",
            SqlBuilder.DbParameterMarker(DbProviderType, "@itemValue"), SqlId(currProjectId));
        return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }
 		}

    /// <summary>
		/// test whether individual abbreviation is used
		/// </summary>
		/// <param name="abbrev">value of abbrev to check</param>
		/// <returns>true if abbrev is used</returns>
		public bool IsIndividualAbbrevInUse(object abbrev, object currInd)
		{
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;

      try
      {
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.Individual, DbTableMappings);
        string itemValue = abbrev.ToString();
        OpenConnection(cxn);
        cmd.Parameters.Clear();
        cmd.Parameters.Add(Utility.CreateParam("@itemValue", itemValue, DbProviderType));
        // Individual abbreviations are matched against indivabbrev, excluding the row of the
        // individual being edited.
        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (indivabbrev = {0} and not(indivno = {1}))",
            SqlBuilder.DbParameterMarker(DbProviderType, "@itemValue"), SqlId(currInd));
        return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }
 		}

    /// <summary>
		/// test whether team abbreviation is used
		/// </summary>
		/// <param name="abbrev">value of abbrev to check</param>
		/// <returns>true if abbrev is used</returns>
		public bool IsTeamAbbrevInUse(object abbrev, object currInd)
    {
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;
        
      try
      {
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.Team, DbTableMappings);
        string itemValue = abbrev.ToString();
        OpenConnection(cxn);
        cmd.Parameters.Clear();
        cmd.Parameters.Add(Utility.CreateParam("@itemValue", itemValue, DbProviderType));
        // currInd is used as the team key to exclude here, and the value is compared against
        // teamabbrev.
        cmd.CommandText =
          string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (teamabbrev = {0} and not(team = {1}))",
            SqlBuilder.DbParameterMarker(DbProviderType, "@itemValue"), SqlId(currInd));
        return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }
    }

    /// <summary>
    /// Maps the attribute type to its table: 1 to taxon attributes, 2 to collection-object
    /// attributes and 3 to item attributes. Any other value yields null.
    /// </summary>
    private string GetAttributeTable(int attrType)
    {
      string sourceTab = null;
      if (attrType == 1)
      {
        sourceTab = SqlBuilder.GetSourceTable(TableNames.TaxonAttr, DbTableMappings);
      }
      else if (attrType == 2)
      {
        sourceTab = SqlBuilder.GetSourceTable(TableNames.CollObjectAttr, DbTableMappings);
      }
      else if (attrType == 3)
      {
        sourceTab = SqlBuilder.GetSourceTable(TableNames.CollItemAttr, DbTableMappings);
      }

      return sourceTab;

    }

    /// <summary>
    /// Checks wether the specified t.i.attribute is used somewhere
    /// </summary>
    /// <param name="columnid">t.i.columnno</param>
    /// <param name="attrType">1=field,2=matrixfield, else dynmatrix</param>
    /// <returns></returns>
    public bool IsAttributeInUse(object columnid, int attrType)
    {
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;
  
      bool b = false;
      try
      {
        string sourceTab2 = GetAttributeTable(attrType);
        // For an unmapped type, no query runs and the method returns false. The finally clause
        // still disposes the command and closes the connection.
        if (sourceTab2 != null)
        {
          OpenConnection(cxn);
          cmd.CommandText =
            string.Format("SELECT count(*) FROM " + sourceTab2 + @" WHERE (columnno = {0} )",
              SqlId(columnid));
          b = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }
      }

      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }

      return b;
    }

    /// <summary>
    /// Deletes specified attribute row
    /// </summary>
    /// <param name="columnId">t.i.columnno</param>
    /// <param name="attrType">1=field,2=matrixfield, else dynmatrix</param>
    public bool DeleteAttribute(object columnId, int attrType)
    {
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      OpenConnection(cxn);
      IDbTransaction trans;
      try
      {
        trans = cxn.BeginTransaction(IsolationLevel.Serializable);
      }
      catch (Exception)
      {
        trans = cxn.BeginTransaction();
      }

      cmd.Connection = cxn;
      cmd.Transaction = trans;
      int val = 0;
      try
      {
        // The attribute type picks the table, and every row carrying this column number is removed
        // in a single statement.
        string sourceTab3 = GetAttributeTable(attrType);
        cmd.CommandText =
          string.Format("DELETE FROM " + sourceTab3 + @" WHERE (columnno = {0} )", SqlId(columnId));
        val = cmd.ExecuteNonQuery();
        trans.Commit();
      }
      catch
      {
        try { trans.Rollback(); }
        catch { }

        throw;
      }

      finally
      {
        cmd.Dispose();
        trans.Dispose();
        CloseConnection(cxn);
      }
      // The result is true when at least one row was deleted. It is set only after the commit has
      // succeeded.
      return val > 0;

    }

    /// <summary>
    /// Returns true when no row in the logon table already carries newLogonInit. Rows whose logon
    /// equals currPersInit are excluded, so keeping the current logon passes; with a null
    /// currPersInit no row is excluded.
    /// </summary>
    public bool CheckUniqueLogon(string newLogonInit, string currPersInit)
    {
      IDbConnection cxn = DbConnection;
      IDbCommand cmd = SqlBuilder.DbCommand(DbProviderType);
      cmd.CommandType = System.Data.CommandType.Text;
      cmd.CommandTimeout = CommandTimeout;
      cmd.Connection = cxn;
      try
      {
        string sourceTab1 = SqlBuilder.GetSourceTable(TableNames.Personnel, DbTableMappings);
        OpenConnection(cxn);
        cmd.Parameters.Clear();
        // Both logon values travel as parameters, never as literal text.
        cmd.Parameters.Add(Utility.CreateParam("@newLogonInit", newLogonInit, DbProviderType));
        if (currPersInit != null)
        {
          cmd.Parameters.Add(Utility.CreateParam("@currPersInit", currPersInit, DbProviderType));
          // When currPersInit differs from newLogonInit, the exclusion has no effect. For example,
          // a new value of "cd" with a current value of "ab" still counts every row whose logon is
          // "cd".
          cmd.CommandText =
            string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (logoninit = {0} and not(logoninit = {1}))",
            SqlBuilder.DbParameterMarker(DbProviderType, "@newLogonInit"),
            SqlBuilder.DbParameterMarker(DbProviderType, "@currPersInit"));
        }
        else
        {
          cmd.CommandText =
            string.Format("SELECT count(*) FROM " + sourceTab1 + @" WHERE (logoninit = {0})",
            SqlBuilder.DbParameterMarker(DbProviderType, "@newLogonInit"));
        }
        // A count of zero means the logon is free. Rows whose logoninit is NULL never match either
        // comparison.
        return Convert.ToInt32(cmd.ExecuteScalar()) == 0;
      }
      finally
      {
        cmd.Dispose();
        CloseConnection(cxn);
      }
    }
}
}
