namespace Caltevan.Data.Access {
   /// <summary>
   /// Element and attribute names of the connection definitions in the data-access config file
   /// </summary>
   internal static class Settings {
      public const string SETTING_NAME = "DbConn";
      public const string SETTING_CONSTR = "DbConnDef";
      public const string PROVIDER_ID = "providerid";
      public const string CONN_STRING = "connstring";
      public const string STR_NAME = "name";
   }
}
