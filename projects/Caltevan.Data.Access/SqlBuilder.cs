using System; 
using System.IO; 
using System.Data;
using System.Text;
using System.Data.Common;
using System.Collections.Generic;
using System.Reflection;

namespace Caltevan.Data.Access {
  public sealed class SqlBuilder
  {
    private SqlBuilder()
    {
    }

    #region Database Provider Methods

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
    private static Dictionary<string, Assembly> providerAssemblies = new Dictionary<string, Assembly>();

    /// <summary>
    /// Dynamically loads the reference to the specified assembly and creates an instance
    /// of the specified type
    /// </summary>
    /// <param name="assemblyFile">Assembly file name</param>
    /// <param name="typeName">Full name of the type to create</param>
    /// <returns>Instance of the specified type</returns>
    private static object CreateProviderObject(string assemblyFile, string typeName)
    {
      Assembly assy = null;

      if(!providerAssemblies.TryGetValue(assemblyFile, out assy))
      {
        // Attempt to load a reference to the required assembly.
        
        // Firstly, check loaded assemblies.
        foreach(Assembly cas in AppDomain.CurrentDomain.GetAssemblies())
        {
          if(cas.GetType(typeName, false, true) != null)
          {
            assy = cas;
            break;
          }
        }

        // Finally, load the assembly from file.
        if(assy == null)
        {
          assy = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), assemblyFile));
        }

        providerAssemblies.Add(assemblyFile, assy);
      }
      
      // Create an instance of the required object.
      return assy.CreateInstance(typeName);
    }

    /// <summary>
    /// Creates a new provider specific connection object.
    /// </summary>
    /// <param name="dpType">Database provider type (MS SQL, OleDB, ODBC, SQLite, Oracle)</param>
    /// <returns>Provider specific connection object</returns>
    public static IDbConnection DbConnection(DataProviderType dpType)
    {
      switch(dpType)
      {
        case DataProviderType.SQL:
          return new System.Data.SqlClient.SqlConnection();
        case DataProviderType.OLEDB:
          return new System.Data.OleDb.OleDbConnection();
        case DataProviderType.ODBC:
          return new System.Data.Odbc.OdbcConnection();
        case DataProviderType.SQLite:
          return CreateProviderObject("System.Data.SQLite.dll", "System.Data.SQLite.SQLiteConnection") as IDbConnection;
        case DataProviderType.ORACLE:
          return new System.Data.OracleClient.OracleConnection();
        default: 
          return null;
      }
    }
        
    /// <summary>
    /// Creates a new provider specific command object.
    /// </summary>
    /// <param name="dpType">Database provider type (MS SQL, OleDB, ODBC, SQLite, Oracle)</param>
    /// <returns>Provider specific command object</returns>
    public static IDbCommand DbCommand(DataProviderType dpType)
    {
      IDbCommand cmd = null;
      switch(dpType)
      {
        case DataProviderType.SQL:
          cmd = new System.Data.SqlClient.SqlCommand();
          break;
        case DataProviderType.OLEDB:
          cmd = new System.Data.OleDb.OleDbCommand();
          break;
        case DataProviderType.ODBC:
          cmd = new System.Data.Odbc.OdbcCommand();
          break;
        case DataProviderType.SQLite:
          cmd = CreateProviderObject("System.Data.SQLite.dll", "System.Data.SQLite.SQLiteCommand") as IDbCommand;
          break;
        case DataProviderType.ORACLE:
          cmd = new System.Data.OracleClient.OracleCommand();
          break;
      }
      return cmd; 
    }

    /// <summary>
    /// Creates a new provider specific database adapter object.
    /// </summary>
    /// <param name="dpType">Database provider type (MS SQL, OleDB, ODBC, SQLite, Oracle)</param>
    /// <param name="batchSize">Batch size to be used in batch updates</param>
    /// <returns>Provider specific database adapter object</returns>
    public static IDbDataAdapter DbAdapter(DataProviderType dpType, int batchSize)
    {
      switch(dpType)
      {
        case DataProviderType.SQL:
          System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
          if (batchSize > 1)
          {
            da.UpdateBatchSize = batchSize;
          }
          return da; 
        case DataProviderType.OLEDB:
          return new System.Data.OleDb.OleDbDataAdapter(); 
        case DataProviderType.ODBC:
          return new System.Data.Odbc.OdbcDataAdapter(); 
        case DataProviderType.SQLite:
          return CreateProviderObject("System.Data.SQLite.dll", "System.Data.SQLite.SQLiteDataAdapter") as IDbDataAdapter;
        case DataProviderType.ORACLE:
          return new System.Data.OracleClient.OracleDataAdapter();
        default:
          return null;
      }
    }

    /// <summary>
    /// Creates a new provider specific database adapter object.
    /// </summary>
    /// <param name="dpType">Database provider type (MS SQL, OleDB, ODBC, SQLite, Oracle)</param>
    /// <returns>Provider specific database adapter object</returns>
    public static IDbDataAdapter DbAdapter(DataProviderType dpType)
    {
      return DbAdapter(dpType, 1);
    }

    /// <summary>
    /// Creates a new provider specific data parameter object.
    /// </summary>
    /// <param name="dpType">Database provider type (MS SQL, OleDB, ODBC, SQLite, Oracle)</param>
    /// <returns>Provider specific data parameter object</returns>
    public static IDataParameter DbParameter(DataProviderType dpType)
    {
      switch(dpType)
      {
        case DataProviderType.SQL:
          return new System.Data.SqlClient.SqlParameter();
        case DataProviderType.OLEDB:
          return new System.Data.OleDb.OleDbParameter();
        case DataProviderType.ODBC:
          return new System.Data.Odbc.OdbcParameter();
        case DataProviderType.SQLite:
          return CreateProviderObject("System.Data.SQLite.dll", "System.Data.SQLite.SQLiteParameter") as IDataParameter;
        case DataProviderType.ORACLE:
          return new System.Data.OracleClient.OracleParameter();
        default:
          return null;
      }
    }

    /// <summary>
    /// Returns the provider specific data parameter marker.
    /// </summary>
    /// <param name="dpType">Database provider type</param>
    /// <param name="ParamName">Data parameter name</param>
    /// <param name="Suffix">Parameter name suffix</param>
    /// <returns></returns>
    public static string DbParameterMarker(DataProviderType dpType, string ParamName, string Suffix)
    {
      ParamName = ParamName.TrimStart('@');
      switch(dpType)
      {
        case DataProviderType.SQL:
          return "@" + ParamName + Suffix;
        case DataProviderType.OLEDB:
          return "?";
        case DataProviderType.ODBC:
          return "?";
        case DataProviderType.SQLite:
          return "@" + ParamName + Suffix;
        case DataProviderType.ORACLE:
          return ":" + ParamName + Suffix;
        default:
          return string.Empty;
      }
    }
    
    /// <summary>
    /// Returns the provider specific data parameter marker.
    /// </summary>
    /// <param name="dpType">Database provider type</param>
    /// <param name="ParamName">Data parameter name</param>
    /// <returns></returns>
    public static string DbParameterMarker(DataProviderType dpType, string ParamName)
    {
      return DbParameterMarker(dpType, ParamName, string.Empty);
    }
    
    /// <summary>
    /// Prepares the data parameter to handle Image data of the provider specific database.
    /// </summary>
    /// <param name="dpType">Provider type</param>
    /// <param name="par">Data parameter object to prepare</param>
    /// <returns>data parameter object</returns>
    public static IDataParameter ImageParameter(DataProviderType dpType, IDataParameter par)
    {
      switch (dpType)
      {
        case DataProviderType.SQL:
          ((System.Data.SqlClient.SqlParameter) par).SqlDbType = SqlDbType.Image;
          break;
        case DataProviderType.OLEDB:
          ((System.Data.OleDb.OleDbParameter) par).OleDbType = System.Data.OleDb.OleDbType.LongVarBinary;
          break;
        case DataProviderType.ODBC:
          ((System.Data.Odbc.OdbcParameter) par).OdbcType = System.Data.Odbc.OdbcType.Image;
          break;
        case DataProviderType.ORACLE:
          ((System.Data.OracleClient.OracleParameter) par).OracleType = System.Data.OracleClient.OracleType.Blob;
          break;
      }
      return par;
    }

    /// <summary>
    /// Returns wildcard string used by the database provider in LIKE queries
    /// </summary>
    /// <param name="dpType">Database provider type (MS SQL, OleDB, ODBC, SQLite, Oracle)</param>
    /// <returns>Provider specific wildcard string </returns>
    public static string DbWildcardString(DataProviderType dpType)
    {
        switch(dpType)
        {
        case DataProviderType.SQL:
          return "%";
        case DataProviderType.OLEDB:
          return "%";
        case DataProviderType.ODBC:
          return "%";
        case DataProviderType.SQLite:
          return "%";
        case DataProviderType.ORACLE:
          return "%";
        default:
          return string.Empty;
      }
    }
    
    /// <summary>
    /// Returns wildcard character used by the database provider in single character LIKE queries that
    /// match only one character.
    /// </summary>
    /// <param name="dpType">Database provider type (MS SQL, OleDB, ODBC, SQLite, Oracle)</param>
    /// <returns>Provider specific wildcard character </returns>
    public static string DbWildcardChar(DataProviderType dpType)
    {
      switch (dpType)
      {
        case DataProviderType.SQL:
          return "_";
        case DataProviderType.OLEDB:
          return "_";
        case DataProviderType.ODBC:
          return "_";
        case DataProviderType.SQLite:
          return "_";
        case DataProviderType.ORACLE:
          return "_";
        default:
          return string.Empty;
      }
    }
    #endregion

    #region Helper Methods to Get/Set DataTable Properties

    #region Command Generation Helpers
    /// <summary>
    /// Returns the name of the source table associated with the specified DataTable name using 
    /// the specified DataTableMappingCollection or the DataTable name if no TableMapping found.
    /// </summary>
    /// <param name="tablename">DataTable name</param>
    /// <param name="tablemap">DataTableMappingCollection</param>
    /// <returns></returns>
    public static string GetSourceTable(string tablename, DataTableMappingCollection tablemap)
    {
      if (tablemap == null || tablemap.Count == 0)
      {
        return tablename;
      }

      int tmind = tablemap.IndexOfDataSetTable(tablename);
      if (tmind >= 0)
      {
        DataTableMapping tm = tablemap[tmind];

        if (!string.IsNullOrEmpty(tm.SourceTable))
        {
          return tm.SourceTable;
        }
        else
        {
          return tablename;
        }
      }
      return tablename;
    }

    /// <summary>
    /// Verifies the specified connection string by opening a connection to database
    /// </summary>
    /// <param name="dpType">Database provider type</param>
    /// <param name="ConnString">Connection string to verify</param>
    public static void VerifyConnString(DataProviderType dpType, string ConnString)
    {
      IDbConnection conn = DbConnection(dpType);
      try
      {
        conn.ConnectionString = ConnString;
        DataSetAccess.OpenConnection(conn);
      }
      catch
      {
        throw;
      }
      finally
      {
        DataSetAccess.CloseConnection(conn);
      }
    }

    #endregion

    #region DataTable Properties

    /// <summary>
    /// Clears the DataTable properties (extended)
    /// </summary>
    /// <param name="dt">DataTable</param>
    public static void ClearTableProps(DataTable dt)
    {
      // Save Update table name
      string tn = GetUpdateTable(dt);
      dt.ExtendedProperties.Clear();
      
      // Restore update table name
      if (!string.IsNullOrEmpty(tn))
      {
        SetUpdateTable(dt, tn);
      }    
    }
    
    /// <summary>
    /// Sets if the SELECT Command should use DISTINCT clause or not
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <param name="distinct">True or False</param>
    public static void SetSelectDistinct(DataTable dt, bool distinct)
    {
      SetTableExPropString(dt, "SelectDistinct", distinct ? "True" : "False");   
    }

    /// <summary>
    /// Returns if the SELECT Command should use DISTINCT clause
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <returns>True or False</returns>
    public static bool GetSelectDistinct(DataTable dt)
    {
      string propName = "SelectDistinct";

      if (!dt.ExtendedProperties.ContainsKey(propName))
      {
        return false;      
      }
      
      string exprval = (string) dt.ExtendedProperties[propName];
      if (!string.IsNullOrEmpty(exprval) && exprval == "True")
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Sets the Select Max Row Count
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <param name="maxrows">Maximum row count</param>
    public static void SetSelectMaxRows(DataTable dt, int maxrows)
    {
      string propName = "SelectMaxRows";
      
      if (dt.ExtendedProperties.ContainsKey(propName))
      {
        dt.ExtendedProperties.Remove(propName);
      }
      if (maxrows > 0)
      {
        dt.ExtendedProperties.Add(propName, maxrows);
      }
    }
    
    /// <summary>
    /// Gets the Select Max Row Count
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <returns>Maximum row count</returns>
    public static int GetSelectMaxRows(DataTable dt)
    {
      string propName = "SelectMaxRows";

      if (!dt.ExtendedProperties.ContainsKey(propName))
      {
        return 0;      
      }
      
      int exprval = (int) dt.ExtendedProperties[propName];
      if (exprval > 0)
      {
        return exprval;
      }
      return 0;
    }
    
    /// <summary>
    /// Sets if the DataTable is filled with the SELECT statement
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <param name="fill">True or False</param>
    public static void SetTableFill(DataTable dt, bool fill)
    {
      SetTableExPropString(dt, "Fill", fill ? "True" : "False");   
    }

    /// <summary>
    /// Returns if the DataTable should be filled with the SELECT Statement
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <returns>True or False</returns>
    public static bool GetTableFill(DataTable dt)
    {
      string propName = "Fill";

      if(!dt.ExtendedProperties.ContainsKey(propName))
      {
        return true;      
      }
      
      string exprval = (string) dt.ExtendedProperties[propName];
      if(!string.IsNullOrEmpty(exprval) && exprval == "False")
      {
        return false;
      }  
      return true;
    }
    
    /// <summary>
    /// Sets if the DataTable is cleared before filling with the SELECT statement
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <param name="fill">True or False DataTable is cleared before filling</param>
    public static void SetTableClear(DataTable dt, bool fill)
    {
      SetTableExPropString(dt, "Clear", fill ? "True" : "False");   
    }

    /// <summary>
    /// Returns if the DataTable should be cleared before filling with the SELECT Statement
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <returns>True or False True Clears the DataTable before filling</returns>
    public static bool GetTableClear(DataTable dt)
    {
      string propName = "Clear";

      if (!dt.ExtendedProperties.ContainsKey(propName))
      {
        return true;      
      }
      
      string exprval = (string) dt.ExtendedProperties[propName];
      if (!string.IsNullOrEmpty(exprval) && exprval == "False")
      {
        return false;
      }  
      return true;
    }
    
    /// <summary>
    /// Sets the DataTable name that will be used to save the DataTable (UPDATE or INSERT)
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <param name="tablename">Table name for Update or Insert command</param>
    public static void SetUpdateTable(DataTable dt, string tablename)
    {
      SetTableExPropString(dt, "UpdateTable", tablename);   
    }

    /// <summary>
    /// Returns the name of the DataTable that will be used to save the DataTable (UPDATE or INSERT)
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <returns></returns>
    public static string GetUpdateTable(DataTable dt)
    {
      return GetTableExPropString(dt, "UpdateTable");  
    }

    /// <summary>
    /// Sets a authorization/additional (AND) where clause string that is added to the SELECT statements
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <param name="auth">Authorization/Additional where clause</param>
    public static void SetTableAuth(DataTable dt, string auth)
    {
      SetTableExPropString(dt, "Auth", auth);   
    }

    /// <summary>
    /// Returns authorization/additional (AND) where clause string that is added to the SELECT statements
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <returns>Authorization/Additional where clause</returns>
    public static string GetTableAuth(DataTable dt)
    {
      string propName = "Auth";

      if (!dt.ExtendedProperties.ContainsKey(propName))
      {
        return string.Empty;
      }
      
      string exprval = (string) dt.ExtendedProperties[propName];
      if (!string.IsNullOrEmpty(exprval))
      {
        return exprval;
      }
      return string.Empty;
    }
    
    /// <summary>
    /// Sets a string for a specified key for the DataTable
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <param name="key">Key</param>
    /// <param name="value">Value</param>
    public static void SetTableExPropString(DataTable dt, string key, string value)
    {
      if (dt.ExtendedProperties.ContainsKey(key))
      {
        dt.ExtendedProperties.Remove(key);
      }
      dt.ExtendedProperties.Add(key, value.Trim());   
    }

    /// <summary>
    /// Returns a string for the specified key for the DataTable
    /// </summary>
    /// <param name="dt">DataTable</param>
    /// <param name="key">Key</param>
    /// <returns>Value</returns>
    public static string GetTableExPropString(DataTable dt, string key)
    {
      if (!dt.ExtendedProperties.ContainsKey(key))
      {
        return string.Empty;
      }
      
      string strval = (string) dt.ExtendedProperties[key];
      if (!string.IsNullOrEmpty(strval))
      {
        return strval.Trim();
      }
      return string.Empty;
    }
    #endregion

    #region DataColumn Properties

    /// <summary>
    /// Clears the DataColumn properties (extended)
    /// </summary>
    /// <param name="c">DataColumn</param>
    public static void ClearColProps(DataColumn c)
    {
      c.ExtendedProperties.Clear();
    }
    
    /// <summary>
    /// Sets whether the DataColumn is included in the column list of filtered SELECT statements 
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <param name="include">True or False</param>
    public static void SetColSelect(DataColumn c, bool include)
    {
      SetColExProp(c, "Select", include);
    }

    /// <summary>
    /// Returns whether the DataColumn is included in the column list of filtered SELECT statements 
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <returns>True or False</returns>
    public static bool GetColSelect(DataColumn c)
    {
      return GetColExProp(c, "Select");
    }

    /// <summary>
    /// Sets whether the DataColumn is fetched by SELECT statements 
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <param name="include">True or False</param>
    public static void SetColGet(DataColumn c, bool include)
    {
      SetColExProp(c, "Get", include);
    }

    /// <summary>
    /// Returns whether the DataColumn is fetched by SELECT statements 
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <returns>True or False</returns>
    public static bool GetColGet(DataColumn c)
    {
      return GetColExProp(c, "Get"); 
    }

    /// <summary>
    /// Sets whether the DataColumn is included in the UPDATE statement 
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <param name="include">True or False</param>
    public static void SetColUpdate(DataColumn c, bool include)
    {
      SetColExProp(c, "Update", include);
    }

    /// <summary>
    /// Returns whether the DataColumn is included in the UPDATE statement 
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <returns>True or False</returns>
    public static bool GetColUpdate(DataColumn c)
    {
      return GetColExProp(c, "Update");
    }

    /// <summary>
    /// Sets whether the DataColumn is included in the INSERT statement 
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <param name="include">True or False</param>
    public static void SetColInsert(DataColumn c, bool include)
    {
      SetColExProp(c, "Insert", include);
    }

    /// <summary>
    /// Returns whether the DataColumn is included in the INSERT statement 
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <returns>True or False</returns>
    public static bool GetColInsert(DataColumn c)
    {
      return GetColExProp(c, "Insert");
    }

    /// <summary>
    /// Sets the relation operator that is used in WHERE clause
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <param name="relation">Relational operator (like '=', '&lt;', '>', '%LIKE%', 'LIKE%','%LIKE')</param>
    public static void SetColRel(DataColumn c, string relation)
    {
      SetColExPropString(c, "Relation", relation);
    }

    /// <summary>
    /// Returns the relation operator that is used in WHERE clause
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <returns>Relational operator</returns>
    public static string GetColRel(DataColumn c)
    {
      return GetColExPropString(c, "Relation");    
    }

    /// <summary>
    /// Sets the full relation expression for the DataColumn that is used in WHERE clause
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <param name="relationexpr">Full relational expression including parameters</param>
    public static void SetColRelExpr(DataColumn c, string relationexpr)
    {
      SetColExPropString(c, "RelationExpr", relationexpr);
    }

    /// <summary>
    /// Returns the full relation expression for the DataColumn that is used in WHERE clause
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <returns>Full relational expression</returns>
    public static string GetColRelExpr(DataColumn c)
    {
      return GetColExPropString(c, "RelationExpr");  
    }
    
    /// <summary>
    /// Sets a Boolean value for the specified key for the DataColumn
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <param name="key">Key</param>
    /// <param name="include">Value True or False</param>
    public static void SetColExProp(DataColumn c, string key, bool include)
    {
      if (c.ExtendedProperties.ContainsKey(key))
      {
        c.ExtendedProperties.Remove(key);
      }

      c.ExtendedProperties.Add(key, include ? "True" : "False");
    }

    /// <summary>
    /// Returns a Boolean value for the specified key for the DataColumn
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <param name="key">Key</param>
    /// <returns>True or False</returns>
    public static bool GetColExProp(DataColumn c, string key)
    {
      if (!c.ExtendedProperties.ContainsKey(key))
      {
        return true;
      }
      
      string exprval = (string) c.ExtendedProperties[key];
      if (!string.IsNullOrEmpty(exprval) && exprval == "False")
      {
        return false;
      }  
      return true;
    }
    
    /// <summary>
    /// Sets a string for a specified key for the DataColumn
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <param name="key">Key</param>
    /// <param name="value">String value</param>
    public static void SetColExPropString(DataColumn c, string key, string value)
    {
      if (c.ExtendedProperties.ContainsKey(key))
      {
        c.ExtendedProperties.Remove(key);
      }
      c.ExtendedProperties.Add(key, value.Trim());   
    }

    /// <summary>
    /// Returns a string for a specified key for the DataColumn
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <param name="key">Key</param>
    /// <returns>String value</returns>
    public static string GetColExPropString(DataColumn c, string key)
    {
      if (!c.ExtendedProperties.ContainsKey(key))
      {
        return string.Empty;
      }
      
      string strval = (string) c.ExtendedProperties[key];
      if (!string.IsNullOrEmpty(strval))
      {
        return strval.Trim();
      }  
      return string.Empty;
    }
    #endregion
    
    #region Command Parameter Generation Helpers

    /// <summary>
    /// Prepares the data parameters and adds the conditional expression (e.g. ' =', ' &gt;', ' LIKE', ' LIKE%')
    /// to the command text for the specified DataColumn.
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="cmd">IDbCommand object that holds all data parameters</param>
    /// <param name="c">DataColumn</param>
    /// <param name="rel">Conditional operator like ' =', ' &gt;', ' LIKE', ' LIKE%'</param>
    /// <param name="val">Value to assign to the relational expression</param>
    /// <returns></returns>
    public static IDbCommand PrepColRel(DataProviderType dpType, IDbCommand cmd, DataColumn c, string rel, object val)
    {
      IDataParameter prm;

      StringBuilder sb = new StringBuilder();
      int prmIndex = cmd.Parameters.Count + 1;
      string originalRel = null;

      // Append Column Name
      sb.Append(c.ColumnName);

      if (!string.IsNullOrEmpty(rel))
      {
        originalRel = (string)c.ExtendedProperties["Relation"];
        c.ExtendedProperties.Remove("Relation");
        c.ExtendedProperties.Add("Relation", rel);
      }
      
      // Prepare data parameter and the conditional expression
      if (!PrepareDataParameter(c, sb, val))
      {
        // Append Data Parameter
        sb.Append(DbParameterMarker(dpType, c.ColumnName, prmIndex.ToString())); 
        // Create parameter
        prm = DbParameter(dpType);
        prm.ParameterName = "@" + c.ColumnName + prmIndex.ToString();
        prm.Value = LikeValue(c, val);
        cmd.Parameters.Add(prm);
      }

      cmd.CommandText += sb.ToString();
      
      // Restore the relational expression of the DataColumn
      if (!string.IsNullOrEmpty(originalRel))
      {
        c.ExtendedProperties.Remove("Relation");
        c.ExtendedProperties.Add("Relation", originalRel);
      }
      else if (!string.IsNullOrEmpty(rel))
      {
        c.ExtendedProperties.Remove("Relation");
      }

      return cmd;
    }

    /// <summary>
    /// Prepares WHERE..AND clause of the command and adds data parameters to the command (e.g. WHERE [col] = [value])
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="cmd">IDbCommand object</param>
    /// <param name="rw">DataRow to use as the WHERE.AND clause</param>
    /// <param name="fieldPrefix">Provider specific delimiter add as the DataColumn name prefix</param>
    /// <returns></returns> 
    public static IDbCommand PrepWhereCmd(DataProviderType dpType, IDbCommand cmd, DataRow rw, string fieldPrefix)
    {
      int ind;

      StringBuilder sb = new StringBuilder();
      
      // Append WHERE clause
      if (cmd.CommandText.IndexOf(" WHERE ", StringComparison.InvariantCultureIgnoreCase) == -1)
      {
        sb.Append(" WHERE ");
      }
      else
      {
        sb.Append(" AND ");
      }
          
      ind = 0;
      // Append all the columns effected
      foreach(DataColumn c in rw.Table.Columns)
      {
        if (HasCriteria(c, rw[c]))
        {
          if (ind > 0)
          {
            sb.Append(" AND ");
          }

          sb.Append(fieldPrefix + c.ColumnName);

          // Prepare data parameter and the conditional expression (like '=','&lt','&gt','LIKE','%LIKE%', etc. )
          if (!PrepareDataParameter(c, sb, rw[c]))
          {
            // Append Data Parameter
            sb.Append(DbParameterMarker(dpType, c.ColumnName, (ind + 1).ToString())); 
          
            // Create parameter
            IDataParameter prm = DbParameter(dpType);
                    
            prm.ParameterName = "@" + c.ColumnName + (ind + 1).ToString();
            prm.Value = LikeValue(c, rw[c]);
            cmd.Parameters.Add(prm);
          }
          ind++;
        }
      }
      
      // Append authorization criteria from the DataTable if any
      string auth = GetTableAuth(rw.Table);
      if (!string.IsNullOrEmpty(auth))
      {
        if (ind > 0)
        {
          sb.Append(" AND ");
        }
        sb.Append(auth); 
        ind++;
      }
       
      if (ind > 0)
      {
        cmd.CommandText += sb.ToString();
      }
      return cmd;
    }
    
    /// <summary>
    /// Prepares SELECT FROM clause of the Command object for DataTable filling. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="dt">DataTable to fill</param>
    /// <param name="order">ORDER BY clause of the SELECT command</param>
    /// <param name="tableMap">TableMapping collection for the SELECT clause</param>
    /// <returns>IDbCommand object with prepared clauses for the specified DataTable</returns>
    public static IDbCommand PrepFillCmd(DataProviderType dpType, DataTable dt, string order, DataTableMappingCollection tablemap)
    {
      IDbCommand cmd = DbCommand(dpType);
      cmd.CommandType = System.Data.CommandType.Text;

      return PrepFillCmd(dpType, cmd, dt, order, tablemap);
    }
    
    /// <summary>
    /// Prepares SELECT FROM clause of the Command object for DataTable filling. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="cmd">IDbCommand object to prepare</param>
    /// <param name="dt">DataTable to fill</param>
    /// <param name="order">ORDER BY clause of the SELECT command</param>
    /// <param name="tableMap">TableMapping collection for the SELECT clause</param>
    /// <returns>IDbCommand object with prepared SELECT FROM clauses</returns>
    public static IDbCommand PrepFillCmd(DataProviderType dpType, IDbCommand cmd, DataTable dt, string order, DataTableMappingCollection tablemap)
    {
      StringBuilder sb = new StringBuilder("SELECT ");
      int ind = 0;

      // Append all the columns
      foreach(DataColumn c in dt.Columns)
      {
        if (c.Expression.Trim().Length == 0 && SqlBuilder.GetColGet(c))
        {
          if (ind > 0) 
          {
            sb.Append(",");
          }
          
          sb.Append(c.ColumnName);
          ind++;
        }
      }

      sb.Append(" FROM " + SqlBuilder.GetSourceTable(dt.TableName, tablemap));
             
      // Append authorization criteria from the DataTable if any
      string auth = SqlBuilder.GetTableAuth(dt);
      if (!string.IsNullOrEmpty(auth))
      {
        sb.Append(" WHERE " + auth);
      }
      
      // Append ORDER BY clause
      if (!string.IsNullOrEmpty(order))
      {
        sb.Append(" ORDER BY ");
        sb.Append(order);
      }

      cmd.CommandText += sb.ToString();
      return cmd;
    }
    
    /// <summary>
    /// Prepares SELECT FROM WHERE clause of the Command object using DataRow. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="rw">DataRow holding the criteria</param>
    /// <param name="order">ORDER BY clause of the SELECT command</param>
    /// <param name="tableMap">TableMapping collection for the SELECT clause</param>
    /// <returns>IDbCommand object with prepared clauses for the specified DataRow</returns>
    public static IDbCommand PrepSelectCmd(DataProviderType dpType, DataRow rw, string order, DataTableMappingCollection tablemap)
    {
      IDbCommand cmd = DbCommand(dpType);
      cmd.CommandType = System.Data.CommandType.Text;

      return SqlBuilder.PrepSelectCmd(dpType, cmd, rw, order, tablemap);
    }

    /// <summary>
    /// Prepares SELECT FROM WHERE clause of the Command object using DataRow. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="cmd">IDbCommand object to prepare</param>
    /// <param name="rw">DataRow holding the criteria</param>
    /// <param name="order">ORDER BY clause of the SELECT command</param>
    /// <param name="tableMap">TableMapping collection for the SELECT clause</param>
    /// <returns>IDbCommand object with prepared SELECT FROM WHERE clauses</returns>
    public static IDbCommand PrepSelectCmd(DataProviderType dpType, IDbCommand cmd, DataRow rw, string order, DataTableMappingCollection tablemap)
    {
      StringBuilder sb = new StringBuilder();
      StringBuilder whereSB = new StringBuilder();

      // Append SELECT
      sb.Append("SELECT ");

      if (GetSelectDistinct(rw.Table))
      {
        sb.Append(" DISTINCT ");
      }

      int specificCount = GetSelectMaxRows(rw.Table);
      if ((dpType == DataProviderType.SQL || dpType == DataProviderType.OLEDB) && specificCount > 0)
      {
        sb.Append(" TOP " + specificCount.ToString() + " ");
      }

      int ind = 0;
      // Append columns that are allowed to be included in SELECT
      foreach (DataColumn c in rw.Table.Columns)
      {
        if (c.Expression.Trim().Length == 0 && GetColGet(c) && GetColSelect(c))
        {
          if (ind > 0) 
          {
            sb.Append(",");
          }
          
          sb.Append(c.ColumnName);
          ind++;
        }
      }
      
      // Append FROM
      sb.Append(" FROM " + SqlBuilder.GetSourceTable(rw.Table.TableName, tablemap));
     
      // Append WHERE
      whereSB.Append(" WHERE ");
      
      ind = 0;
      // Append WHERE constrains
      foreach (DataColumn c in rw.Table.Columns)
      {
        if (HasCriteria(c, rw[c]))
        {
          if (ind > 0)
          {
            whereSB.Append(" AND ");
          }
          
          whereSB.Append(c.ColumnName);

          if (!PrepareDataParameter(c, whereSB, rw[c]))
          {
            // Append Data Parameter
            whereSB.Append(DbParameterMarker(dpType, c.ColumnName, (ind + 1).ToString())); 
          
            // Create parameter
            IDataParameter prm = DbParameter(dpType);
                    
            prm.ParameterName = "@" + c.ColumnName + (ind + 1).ToString();
            prm.Value = LikeValue(c, rw[c]);
            cmd.Parameters.Add(prm);
          }
          
          ind++;
        }
      }
      
      // Append authorization criteria from the DataTable if any
      string auth = GetTableAuth(rw.Table);
      if (!string.IsNullOrEmpty(auth))
      {
        if (ind > 0)
        {
          whereSB.Append(" AND ");
        }
        whereSB.Append(auth); 
        ind++;
      }
      
      // Append conditions if any
      if (ind > 0)
      {
        sb.Append(whereSB);
      }

      // Append ORDER BY
      if (!string.IsNullOrEmpty(order))
      {
        sb.Append(" ORDER BY ");
        sb.Append(order);
      }

      
      if ((dpType == DataProviderType.SQLite || dpType == DataProviderType.ODBC) && specificCount > 0)
      {
        sb.Append(" LIMIT " + specificCount.ToString() + " ");
      }
      else if (dpType == DataProviderType.ORACLE && specificCount > 0)
      {
        sb.Append(" FETCH FIRST " + specificCount.ToString() + " ROWS ONLY ");
      }

      cmd.CommandText += sb.ToString();
      return cmd;   
    }
        
    /// <summary>
    /// Prepares SELECT FROM WHERE clause of the Command object for the specified DataTable and the
    /// WHERE string.
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="dt">DataTable</param>
    /// <param name="where">WHERE clause of the SELECT command</param>
    /// <param name="tablemap">TableMapping collection for the SELECT clause</param>
    /// <returns>IDbCommand object with prepared clauses for the specified DataTable</returns>
    public static IDbCommand PrepSelectCmd(DataProviderType dpType, DataTable dt, string where, DataTableMappingCollection tablemap)
    {
      IDbCommand cmd = DbCommand(dpType);
      cmd.CommandType = System.Data.CommandType.Text;

      return PrepSelectCmd(dpType, cmd, dt, where, tablemap);
    }
    
    /// <summary>
    /// Prepares SELECT FROM WHERE clause of the Command object for the specified DataTable and the
    /// WHERE string.
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="cmd">IDbCommand object</param>
    /// <param name="dt">DataTable</param>
    /// <param name="where">WHERE clause of the SELECT command</param>
    /// <param name="tablemap">TableMapping collection for the SELECT clause</param>
    /// <returns>IDbCommand object with prepared SELECT FROM WHERE clauses</returns>
    public static IDbCommand PrepSelectCmd(DataProviderType dpType, IDbCommand cmd, DataTable dt, string where, DataTableMappingCollection tablemap)
    {
      StringBuilder sb = new StringBuilder("SELECT ");

      if (GetSelectDistinct(dt))
      {
        sb.Append(" DISTINCT ");
      }

      int specificCount = GetSelectMaxRows(dt);
      if ((dpType == DataProviderType.SQL || dpType == DataProviderType.OLEDB) && specificCount > 0)
      {
        sb.Append(" TOP " + specificCount.ToString() + " ");
      }

      int ind = 0;
      // Append select columns
      foreach (DataColumn c in dt.Columns)
      {
        if (c.Expression.Trim().Length == 0 && GetColGet(c) && GetColSelect(c))
        {
          if (ind > 0) 
          {
            sb.Append(",");
          }
          
          sb.Append(c.ColumnName);
          ind++;
        }
      }
      
      // Append FROM
      sb.Append(" FROM " + SqlBuilder.GetSourceTable(dt.TableName, tablemap));
     
      // Append authorization criteria from the DataTable if any
      string auth = GetTableAuth(dt);
      if (!string.IsNullOrEmpty(auth))
      {
        if (!string.IsNullOrEmpty(where))
        {
          sb.Append(" " + where.Insert(where.IndexOf(" "), " (" + auth + ") AND (") + ")");
        }
        else
        {
          sb.Append(" WHERE " + auth); 
        }
      }
      else if (!string.IsNullOrEmpty(where))
      {
        sb.Append(" " + where);
      }

      if ((dpType == DataProviderType.SQLite || dpType == DataProviderType.ODBC) && specificCount > 0)
      {
        sb.Append(" LIMIT " + specificCount.ToString() + " ");
      }
      else if (dpType == DataProviderType.ORACLE && specificCount > 0)
      {
        sb.Append(" FETCH FIRST " + specificCount.ToString() + " ROWS ONLY ");
      }
      cmd.CommandText += sb.ToString();
      return cmd;
    }

    /// <summary>
    /// Prepares SELECT FROM WHERE clause of the Command object for the specified DataTable and the
    /// WHERE clause held by the specified command.
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="dt">DataTable</param>
    /// <param name="whereCommand">Command holding the WHERE clause of the SELECT command</param>
    /// <param name="order">ORDER BY clause of the SELECT command</param>
    /// <param name="tablemap">TableMapping collection for the SELECT clause</param>
    /// <returns>IDbCommand object with prepared SELECT FROM WHERE clauses</returns>
    public static IDbCommand PrepSelectCmd(DataProviderType dpType, DataTable dt, IDbCommand whereCommand, string order, DataTableMappingCollection tablemap)
    {
      StringBuilder sb = new StringBuilder("SELECT ");
      
      if (GetSelectDistinct(dt))
      {
        sb.Append(" DISTINCT ");
      }
      
      int specificCount = GetSelectMaxRows(dt);
      if ((dpType == DataProviderType.SQL || dpType == DataProviderType.OLEDB) && specificCount > 0)
      {
        sb.Append(" TOP " + specificCount.ToString() + " ");
      }

      int ind = 0;
      // Append selection
      foreach (DataColumn c in dt.Columns)
      {
        if (c.Expression.Trim().Length == 0 && GetColGet(c) && GetColSelect(c))
        {
          if (ind > 0) 
          {
            sb.Append(",");
          }
          
          sb.Append(c.ColumnName);
          ind++;
        }
      }
      
      // Append FROM
      sb.Append(" FROM " + SqlBuilder.GetSourceTable(dt.TableName, tablemap));
      
      // Append WHERE
      string where = whereCommand.CommandText.Trim();

      // Append authorization criteria from the DataTable if any
      string auth = GetTableAuth(dt);
      if (!string.IsNullOrEmpty(auth))
      {
        if (!string.IsNullOrEmpty(where))
        {
          sb.Append(" " + where.Insert(where.IndexOf(" "), " (" + auth + ") AND (") + ")");
        }
        else
        {
          sb.Append(" WHERE " + auth); 
        }
      }
      else if (!string.IsNullOrEmpty(where))
      {
        sb.Append(" " + where);
      }

      // Append ORDER BY
      if (!string.IsNullOrEmpty(order))
      {
        sb.Append(" ORDER BY ");
        sb.Append(order);
      }

      if ((dpType == DataProviderType.SQLite || dpType == DataProviderType.ODBC) && specificCount > 0)
      {
        sb.Append(" LIMIT " + specificCount.ToString() + " ");
      }
      else if (dpType == DataProviderType.ORACLE && specificCount > 0)
      {
        sb.Append(" FETCH FIRST " + specificCount.ToString() + " ROWS ONLY ");
      }

      whereCommand.CommandText = sb.ToString();
      return whereCommand;
    }

    /// <summary>
    /// Prepares SELECT FROM WHERE clause of the Command object using DataRow. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="rw">DataRow whose primary key is used</param>
    /// <param name="tableMap">TableMapping collection for the SELECT clause</param>
    /// <returns>IDbCommand object with prepared clauses for the specified DataRow</returns>
    public static IDbCommand PrepGetCmd(DataProviderType dpType, DataRow rw, DataTableMappingCollection tablemap)
    {
      IDbCommand cmd = DbCommand(dpType);
      cmd.CommandType = System.Data.CommandType.Text;

      return SqlBuilder.PrepGetCmd(dpType, cmd, rw, tablemap);
    }
    
    /// <summary>
    /// Prepares SELECT FROM WHERE clause of the Command object using DataRow. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="cmd">IDbCommand object to prepare</param>
    /// <param name="rw">DataRow whose primary key is used</param>
    /// <param name="tableMap">TableMapping collection for the SELECT clause</param>  
    /// <returns>IDbCommand object with prepared SELECT FROM WHERE clauses</returns>
    public static IDbCommand PrepGetCmd(DataProviderType dpType, IDbCommand cmd, DataRow rw, DataTableMappingCollection tablemap)
    {
      StringBuilder sb = new StringBuilder();
      StringBuilder whereSB;

      // Append SELECT
      sb.Append("SELECT ");
      int ind = 0;
      // Append select columns
      foreach (DataColumn c in rw.Table.Columns)
      {
        if (c.Expression.Trim().Length == 0 && GetColGet(c))
        {
          if (ind > 0) 
          {
            sb.Append(",");
          }
          
          sb.Append(c.ColumnName);
          ind++;
        }
      }
        
      // Append FROM
      sb.Append(" FROM " + SqlBuilder.GetSourceTable(rw.Table.TableName, tablemap));
      
      // Append WHERE
      whereSB = new StringBuilder(" WHERE ");
      ind = 0;
      // Append the columns in the primary key
      foreach (DataColumn c in rw.Table.PrimaryKey)
      {
        if (ind > 0)
        {
          whereSB.Append(" AND ");
        } 
        whereSB.Append(c.ColumnName + "=");
        whereSB.Append(DbParameterMarker(dpType, c.ColumnName, (ind + 1).ToString())); // Append Data Parameter
        
        // Create parameter
        IDataParameter prm = DbParameter(dpType);

        prm.ParameterName = "@" + c.ColumnName + (ind + 1).ToString();
        prm.Value = rw[c];
        cmd.Parameters.Add(prm);
          
        ind++;
      }
      
      // Append authorization criteria from the DataTable if any
      string auth = GetTableAuth(rw.Table);
      if (!string.IsNullOrEmpty(auth))
      {
        if (ind > 0)
        {
          whereSB.Append(" AND ");
        }
        whereSB.Append(auth); 
        ind++;
      }

      if (ind > 0)
      {
        sb.Append(whereSB);
      }

      cmd.CommandText += sb.ToString();
      return cmd;   
    }
    
    /// <summary>
    /// Prepares INSERT INTO VALUES clause of the Command object. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="dt">DataTable used to insert new records</param>
    /// <param name="tableMap">TableMapping collection for the INSERT clause</param>
    /// <returns>IDbCommand object with prepared clauses for the specified DataTable</returns>
    public static IDbCommand PrepInsertCmd(DataProviderType dpType, DataTable dt, DataTableMappingCollection tablemap)
    {
      // Prepare the provider specific command object 
      StringBuilder sb = new StringBuilder();

      IDataParameter prm;
      IDbCommand cmd = DbCommand(dpType);
      cmd.UpdatedRowSource = UpdateRowSource.None; 

      // Insert into
      sb.Append("INSERT INTO " + SqlBuilder.GetSourceTable(SqlBuilder.TableNameEx(dt), tablemap) + " (");

      int ind;
      ind = 0;
      // Column names
      foreach(DataColumn c in dt.Columns)
      {
        // Only include non expression, non read-only columns
        if (c.Expression.Trim().Length == 0 && !c.ReadOnly && SqlBuilder.GetColInsert(c))
        {
          if (ind > 0) 
          {
            sb.Append(",");
          }
          sb.Append(c.ColumnName);
          ind++;
        }
      }
      
      // Values
      sb.Append(") VALUES (");
      
      ind = 0;
      // Param Values
      foreach(DataColumn c in dt.Columns)
      {
        // Only include non expression, non read-only columns
        if (c.Expression.Trim().Length == 0 && !c.ReadOnly && SqlBuilder.GetColInsert(c))
        {
          if (ind > 0) 
          {
            sb.Append(",");
          }
          
          sb.Append(SqlBuilder.DbParameterMarker(dpType, c.ColumnName, (ind + 1).ToString()));
          
          prm = SqlBuilder.DbParameter(dpType);
          prm.ParameterName = "@" + c.ColumnName + (ind + 1).ToString();
          prm.SourceColumn = c.ColumnName;
          prm.SourceVersion = DataRowVersion.Current;
          
          if(c.DataType == typeof(byte[]))
          {
            prm = SqlBuilder.ImageParameter(dpType, prm);
          }
          cmd.Parameters.Add(prm);
          ind++;
        }
      }
      sb.Append(')');
      
      cmd.CommandText = sb.ToString();
      cmd.CommandType = System.Data.CommandType.Text;
      return cmd;
    }

    /// <summary>
    /// Prepares UPDATE WHERE clause of the Command object. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="dt">DataTable to update</param>
    /// <param name="tableMap">TableMapping collection for the UPDATE clause</param>
    /// <returns>IDbCommand object with prepared clauses for the specified DataTable</returns> 
    public static IDbCommand PrepUpdateCmd(DataProviderType dpType, DataTable dt, DataTableMappingCollection tablemap)
    {
      IDataParameter prm;
      int ind;

      // Prepare the provider specific command object 
      StringBuilder sb = new StringBuilder();
      IDbCommand cmd = DbCommand(dpType);
      cmd.UpdatedRowSource = UpdateRowSource.None; 

      // Update
      sb.Append("UPDATE " + SqlBuilder.GetSourceTable(SqlBuilder.TableNameEx(dt), tablemap) + " SET ");
      
      ind = 0;
      // Param Values
      foreach(DataColumn c in dt.Columns)
      {
        // Only include non primary key, non expression, non read-only columns
        if (!IsPrimaryKey(c) && c.Expression.Trim().Length == 0 && !c.ReadOnly && SqlBuilder.GetColUpdate(c))
        {
          if (ind > 0) 
          {
            sb.Append(",");
          }
          
          // Generated param
          sb.Append(c.ColumnName + "=");
          sb.Append(SqlBuilder.DbParameterMarker(dpType, c.ColumnName, (ind + 1).ToString()));
          
          prm = SqlBuilder.DbParameter(dpType);
          prm.ParameterName = "@" + c.ColumnName + (ind + 1).ToString();
          prm.SourceColumn = c.ColumnName;
          prm.SourceVersion = DataRowVersion.Current;
          
          if(c.DataType == typeof(byte[]))
          {
            prm = SqlBuilder.ImageParameter(dpType, prm);
          }

          cmd.Parameters.Add(prm);

          ind++;
        }
      }

      // Where
      sb.Append(" WHERE ");

      int ind2 = ind;
      ind = 0;
      // Param Values
      foreach(DataColumn c in dt.PrimaryKey)
      {
        if (ind > 0)
        {
          sb.Append(" AND ");
        }
        sb.Append(c.ColumnName + "=");

        sb.Append(SqlBuilder.DbParameterMarker(dpType, c.ColumnName, (ind2 + 1).ToString()));
        
        // Create parameter
        prm = SqlBuilder.DbParameter(dpType);

        prm.ParameterName = "@" + c.ColumnName + (ind2 + 1).ToString();
        prm.SourceColumn = c.ColumnName;
        prm.SourceVersion = DataRowVersion.Original;
        
        cmd.Parameters.Add(prm);
          
        ind++;
        ind2++;
      }

      cmd.CommandText = sb.ToString();
      cmd.CommandType = System.Data.CommandType.Text;
      return cmd;
    }
    
    /// <summary>
    /// Prepares DELETE WHERE clause of the Command object. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="dt">DataTable to delete</param>
    /// <param name="tableMap">TableMapping collection for the DELETE clause</param>
    /// <returns>IDbCommand object with prepared clauses for the specified DataTable</returns> 
    public static IDbCommand PrepDeleteCmd(DataProviderType dpType, DataTable dt, DataTableMappingCollection tablemap)
    {
      // Prepare the provider specific command object 
      StringBuilder sb = new StringBuilder();
      IDataParameter prm;
      IDbCommand cmd = DbCommand(dpType);
      cmd.UpdatedRowSource = UpdateRowSource.None; 

      // Delete from
      sb.Append("DELETE FROM " + SqlBuilder.GetSourceTable(SqlBuilder.TableNameEx(dt), tablemap) + " ");
      
      // Where
      sb.Append(" WHERE ");

      int ind = 0;
      // Param Values
      foreach(DataColumn c in dt.PrimaryKey)
      {
        if (ind > 0)
        {
          sb.Append(" AND ");
        }
        sb.Append(c.ColumnName + "=");

        sb.Append(SqlBuilder.DbParameterMarker(dpType, c.ColumnName, (ind + 1).ToString()));
        
        // Create parameter
        prm = SqlBuilder.DbParameter(dpType);

        prm.ParameterName = "@" + c.ColumnName + (ind + 1).ToString();
        prm.SourceColumn = c.ColumnName;
        prm.SourceVersion = DataRowVersion.Original;
        
        cmd.Parameters.Add(prm);
          
        ind++;
      }

      cmd.CommandText = sb.ToString();
      cmd.CommandType = System.Data.CommandType.Text;
      return cmd;
    }

    /// <summary>
    /// Prepares SELECT col FROM WHERE clause of the Command object to get a specific column value using DataRow. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="rw">DataRow whose primary key is used</param>
    /// <param name="cols">DataColumns to select</param>
    /// <param name="tableMap">TableMapping collection for the SELECT clause</param>
    /// <returns>IDbCommand object with prepared SELET col FROM WHERE clauses</returns>
    public static IDbCommand PrepGetFieldCmd(DataProviderType dpType, DataRow rw, DataColumn[] cols, DataTableMappingCollection tablemap)
    {
      IDbCommand cmd = DbCommand(dpType);
      cmd.CommandType = System.Data.CommandType.Text;
      
      return PrepGetFieldCmd(dpType, cmd, rw, cols, tablemap);
    }

    /// <summary>
    /// Prepares SELECT col FROM WHERE clause of the Command object to get a specific column value using DataRow. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="cmd">IDbCommand object to prepare</param>
    /// <param name="rw">DataRow whose primary key is used</param>
    /// <param name="cols">DataColumns to select</param>
    /// <param name="tableMap">TableMapping collection for the SELECT clause</param>
    /// <returns>IDbCommand object with prepared SELET col FROM WHERE clauses</returns>
    public static IDbCommand PrepGetFieldCmd(DataProviderType dpType, IDbCommand cmd, DataRow rw, DataColumn[] cols, DataTableMappingCollection tablemap)
    {
      StringBuilder sb = new StringBuilder();
      StringBuilder whereSB = new StringBuilder();

      int ind;
      
      // Append SELECT
      sb.Append("SELECT ");
      
      ind = 0;
      foreach(DataColumn c in cols)
      {
        if (ind > 0) 
        {
          sb.Append(",");
        }
        sb.Append(c.ColumnName);
        ind++;
      }

      // Append FROM
      sb.Append(" FROM " + SqlBuilder.GetSourceTable(rw.Table.TableName, tablemap));

      // Append WHERE
      ind = 0;

      whereSB.Append(" WHERE ");
      // Append the columns in the primary key
      foreach(DataColumn c in rw.Table.PrimaryKey)
      {
        if(ind > 0)
        {
          whereSB.Append(" AND ");
        }  
        whereSB.Append(c.ColumnName + "=");
        whereSB.Append(DbParameterMarker(dpType, c.ColumnName, (ind + 1).ToString()));
        
        // Create parameter
        IDataParameter prm = DbParameter(dpType);

        prm.ParameterName = "@" + c.ColumnName + (ind + 1).ToString();
        prm.Value = rw[c];
        cmd.Parameters.Add(prm);
          
        ind++;
      }

      if (ind > 0)
      {
        sb.Append(whereSB);
      }

      cmd.CommandText += sb.ToString();
      return cmd;
    }    

    /// <summary>
    /// Prepares UPDATE SET[datcol=value,datcol2=value1] WHERE clause of the Command object to set
    /// a specific column value of a DataRow. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="rw">DataRow to update</param>
    /// <param name="cols">DataColumns to update</param>
    /// <param name="tableMap">TableMapping collection for the UPDATE clause</param>
    /// <returns>IDbCommand object with prepared UPDATE SET WHERE clauses</returns>
    public static IDbCommand PrepSetFieldCmd(DataProviderType dpType, DataRow rw, DataColumn[] cols, DataTableMappingCollection tablemap)
    {
      IDbCommand cmd = DbCommand(dpType);
      cmd.CommandType = System.Data.CommandType.Text;

      return PrepSetFieldCmd(dpType, cmd, rw, cols, tablemap);
    }

    /// <summary>
    /// Prepares UPDATE SET[datcol=value,datcol2=value1] WHERE clause of the Command object to set
    /// a specific column value of a DataRow. 
    /// </summary>
    /// <param name="dpType">Data provider type</param>
    /// <param name="cmd">IDbCommand object to prepare</param>
    /// <param name="rw">DataRow to update</param>
    /// <param name="cols">DataColumns to update</param>
    /// <param name="tableMap">TableMapping collection for the UPDATE clause</param>
    /// <returns>IDbCommand object with prepared UPDATE SET WHERE clauses</returns>
    public static IDbCommand PrepSetFieldCmd(DataProviderType dpType, IDbCommand cmd, DataRow rw, DataColumn[] cols, DataTableMappingCollection tablemap)
    {
      IDataParameter prm;
      int ind;

      StringBuilder sb = new StringBuilder();
      StringBuilder whereSB = new StringBuilder();
      
      // Append UPDATE
      sb.Append("UPDATE " + SqlBuilder.GetSourceTable(SqlBuilder.TableNameEx(rw.Table), tablemap) + " SET ");

      // Append columns to update
      ind = 0;
      foreach(DataColumn c in cols)
      {
        if (ind > 0) 
        {
          sb.Append(",");
        }
          
        sb.Append(c.ColumnName + "=");
        sb.Append(DbParameterMarker(dpType, c.ColumnName, (ind + 1).ToString()));
          
        prm = DbParameter(dpType);
        prm.ParameterName = "@" + c.ColumnName + (ind + 1).ToString();
        prm.Value = rw[c];

        if(c.DataType == typeof(byte[]))
        {
          prm = ImageParameter(dpType, prm);
        }

        cmd.Parameters.Add(prm);
        ind++;
      }

      int ind2 = ind;

      ind = 0;
      // Append WHERE
      whereSB.Append(" WHERE ");
      // Append the columns in the primary key
      foreach(DataColumn c in rw.Table.PrimaryKey)
      {
        if(ind > 0)
        {
          whereSB.Append(" AND ");
        }  
        whereSB.Append(c.ColumnName + "=");
        whereSB.Append(DbParameterMarker(dpType, c.ColumnName, (ind2 + 1).ToString()));
        
        // Create parameter
        prm = DbParameter(dpType);

        prm.ParameterName = "@" + c.ColumnName + (ind2 + 1).ToString();
        prm.Value = rw[c];
        
        cmd.Parameters.Add(prm);
          
        ind++;
        ind2++;
      }

      if (ind > 0)
      {
        sb.Append(whereSB);
      }

      cmd.CommandText += sb.ToString();
      return cmd;
    }
    #endregion

    #endregion Helper Methods
 
    #region Static Helper Methods Used in the Command Generation

    /// <summary>
    /// Checks if the data object has a value. Returns False is the specified object is DBNull
    /// empty string (""), empty whitespace (" ") or can't be converted to a string.
    /// </summary>
    /// <param name="o">Object to check</param>
    /// <returns>True or False</returns>
    public static bool HasValue(object o)
    {
      try
      {
        if (Convert.IsDBNull(o))
        {
          return false;
        }
        else
        {
          if (o.ToString().Trim().Length == 0)
          {
            return false;
          }
          return true;
        }
      }
      catch
      {
        return false;
      }
    }
    
    /// <summary>
    /// Checks if the specified DataTable is a view or not.
    /// </summary>
    /// <param name="dt">DataTable to check</param>
    /// <returns>True or False</returns>
    public static bool IsView(DataTable dt)
    {
      string istbl = (string) dt.ExtendedProperties["IsTable"];
      return istbl != null && istbl == "False";
    }

    /// <summary>
    /// Checks if the specified DataColumn is earlier defined as part of the PrimaryKey.
    /// </summary>
    /// <param name="c">DataColumn to check</param>
    /// <returns>True or False</returns>
    public static bool IsPrimaryKey(DataColumn c)
    {
      foreach(DataColumn prim in c.Table.PrimaryKey)
      {
        if (c == prim)
        {
          return true;
        }
      }
      return false;
    }
    
    /// <summary>
    /// Returns the effective name of the table to use in SELECT, INSERT, UPDATE or DELETE statement.
    /// </summary>
    /// <param name="dt">DataTable to check</param>
    /// <returns>Name used in the commands for the specified DataTable</returns>
    public static string TableNameEx(DataTable dt)
    {
      string tn = GetUpdateTable(dt);
      if (!string.IsNullOrEmpty(tn))
      {
        return tn;
      }
      else
      {
        return dt.TableName;
      }
    }


    /// <summary>
    /// Iterates through the data parameters in the given command object
    /// </summary>
    /// <param name="cmd"></param>
    public static void DisplayParam(IDbCommand cmd)
    {
      foreach (object o in cmd.Parameters)
      {
        IDbDataParameter para = (IDbDataParameter) o;
      }
    }
    #endregion Static Methods 

    #region Helper Methods
    
    /// <summary>
    /// Checks if the DataColumn takes part in a WHERE clause for the specified value
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <param name="obj">Value of the DataColumn</param>
    private static bool HasCriteria(DataColumn c, object obj)
    {
      bool createPrm = HasValue(obj);
      if (!createPrm)
      {
        string rel = (string)c.ExtendedProperties["RelationExpr"];
        createPrm = !(rel == null || rel.Trim().Length == 0);
      }

      // Calculated columns take no part in the criteria
      if (createPrm)
      {
        createPrm = !(c.Expression.Trim().Length > 0);
      }

      return createPrm;
    }

    /// <summary>
    /// Prepares the data parameter and the compared value for a WHERE clause
    /// </summary>
    /// <param name="c">DataColumn</param>
    /// <param name="sb">StringBuilder the conditional expression is appended to</param>
    /// <param name="obj">Compared value</param>
    /// <returns>True if no data parameter is needed</returns>
    private static bool PrepareDataParameter(DataColumn c, StringBuilder sb, object obj)
    {
      string rel = GetColRelExpr(c);
      if (!string.IsNullOrEmpty(rel))
      {
        sb.Append(" " + rel.Trim() + " ");
        return true;
      }
      
      rel = GetColRel(c);
      if (string.IsNullOrEmpty(rel))
      {
        if (c.DataType == typeof(string))
        {
          if (obj.ToString().Trim().EndsWith("%"))
          {
            rel = " LIKE ";
          }
          else
          {
            rel = "=";
          }
        }
        else
        {
          rel = "=";
        }
        sb.Append(" " + rel + " ");
        return false;
      }
      
      // Right, Left and Both LIKE (LIKE%, %LIKE, %LIKE%) take a parameter whose value LikeValue
      // wraps in the wildcards; for any other relation LikeValue returns the value itself
      if (LikeValue(c, obj) != obj)
      {
        sb.Append(" LIKE ");
        return false;
      }

      sb.Append(" " + rel + " ");
      return false;
    }

    /// <summary>
    /// Returns the value with the wildcards of a LIKE%, %LIKE or %LIKE% relation, else the value itself
    /// </summary>
    private static object LikeValue(DataColumn c, object obj)
    {
      string rel = (GetColRel(c) ?? string.Empty).Replace(" ", string.Empty);
      if (!rel.Contains("%") || !rel.Trim('%').Equals("LIKE", StringComparison.OrdinalIgnoreCase))
        return obj;
      return (rel.StartsWith("%") ? "%" : "") + obj.ToString().Trim() + (rel.EndsWith("%") ? "%" : "");
    }

    #endregion
  }
}
