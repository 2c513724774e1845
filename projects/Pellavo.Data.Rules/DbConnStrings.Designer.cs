namespace Pellavo.Data.Rules
{

  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.7.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class DbConnStrings {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Object resourceManInit;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    public DbConnStrings() {
    }

    public static global::System.Object InternalSyncObject {
      get {
        if ((resourceManInit == null)) {
          System.Threading.Interlocked.CompareExchange(ref DbConnStrings.resourceManInit, new global::System.Object(), null);
        }
        return DbConnStrings.resourceManInit;
      }
    }


    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if ((DbConnStrings.resourceMan == null)) {
          System.Threading.Monitor.Enter(DbConnStrings.InternalSyncObject);
          try {
            if ((DbConnStrings.resourceMan == null)) {
              System.Threading.Interlocked.Exchange(ref DbConnStrings.resourceMan, new global::System.Resources.ResourceManager(typeof(DbConnStrings).FullName, typeof(DbConnStrings).Assembly));
            }
          }
          finally {
            System.Threading.Monitor.Exit(DbConnStrings.InternalSyncObject);
          }
        }
        return DbConnStrings.resourceMan;
      }
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return DbConnStrings.resourceCulture;
      }
      set {
        DbConnStrings.resourceCulture = value;
      }
    }
    
    public static string DB_MySQL_odbc {
      get {
        return DbConnStrings.ResourceManager.GetString("DB_MySQL_odbc", DbConnStrings.resourceCulture);
      }
    }
    
    public static string DB_Oracle {
      get {
        return DbConnStrings.ResourceManager.GetString("DB_Oracle", DbConnStrings.resourceCulture);
      }
    }
    
    public static string DB_SQLAzure {
      get {
        return DbConnStrings.ResourceManager.GetString("DB_SQLAzure", DbConnStrings.resourceCulture);
      }
    }
    
    public static string DB_SQLExpress {
      get {
        return DbConnStrings.ResourceManager.GetString("DB_SQLExpress", DbConnStrings.resourceCulture);
      }
    }
    
    public static string DB_SQLite {
      get {
        return DbConnStrings.ResourceManager.GetString("DB_SQLite", DbConnStrings.resourceCulture);
      }
    }
    
    public static string DB_SQLServer {
      get {
        return DbConnStrings.ResourceManager.GetString("DB_SQLServer", DbConnStrings.resourceCulture);
      }
    }
    
    
    public class ResourceNames {
      
      public const string DB_MySQL_odbc = "DB_MySQL_odbc";
      
      public const string DB_Oracle = "DB_Oracle";
      
      public const string DB_SQLAzure = "DB_SQLAzure";
      
      public const string DB_SQLExpress = "DB_SQLExpress";
      
      public const string DB_SQLite = "DB_SQLite";
      
      public const string DB_SQLServer = "DB_SQLServer";
      
      public ResourceNames() {
      }
    }
  }
}
