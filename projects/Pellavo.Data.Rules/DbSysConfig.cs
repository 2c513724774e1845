using System;
using System.Reflection;
using System.Text;

using Caltevan.Common;
using Caltevan.Data.Access;

using Pellavo.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
  /// <summary>
  /// Database configuration details.
  /// </summary>
  public static partial class DbSysConfig
  {
    ///<summary>
    ///Get Program version.
    ///</summary>
    ///<param name="dbSettings">The database settings.</param>
    ///<returns>Program version.</returns>
    public static string ProgramVersion(DbSettings dbSettings)
    {
     DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        return dbConfigAccess.ProgramVersion;
      }
      finally
      {
        dbConfigAccess.Dispose();
      }
    }

    ///<summary>
    ///Get Database version.
    ///</summary>
    ///<param name="dbSettings">The database settings.</param>
    ///<returns>Database version.</returns>
    public static string DatabaseVersion(DbSettings dbSettings)
    {
     DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        return dbConfigAccess.DatabaseVersion;
      }
      finally
      {
        dbConfigAccess.Dispose();
      }
    }

    ///<summary>
    ///Get Sync version.
    ///</summary>
    ///<param name="dbSettings">The database settings.</param>
    ///<returns>Sync version.</returns>  
    public static string SyncVersion(DbSettings dbSettings)
    {
     DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        return dbConfigAccess.SyncVersion;
      }
      finally
      {
        dbConfigAccess.Dispose();
      }
    }

    ///<summary>
    ///Database size in pages - used by SQLite only.
    ///</summary>
    ///<param name="dbSettings">The database settings.</param>
    ///<returns>Number of SQLite pages.</returns>  
    public static int DatabaseSize(DbSettings dbSettings)
    {
     DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        return dbConfigAccess.DatabaseSize();
      }
      finally
      {
        dbConfigAccess.Dispose();
      }
    }

    /// <summary>
    /// Set the command timeout from the system configured value.
    /// </summary>
    /// <param name="dbSettings">The database settings.</param>
    public static void SetDbCommandTimeout(DbSettings dbSettings)
    {
      DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        int commandTimeout = dbConfigAccess.DbCommandTimeout();
        if (commandTimeout >= 0)
        {
          dbSettings.CommandTimeout = commandTimeout;
        }
      }
      finally
      {
        dbConfigAccess.Dispose();
      }
    }

    ///<summary>
    ///Check a specialist configuration value.
    ///</summary>
    ///<param name="dbSettings">The database settings.</param>
    ///<param name="key">The configuration key value.</param>
    ///<returns>True if available, else false.</returns>  
    public static bool UseSpecialConfig(DbSettings dbSettings, string key)
    {
      string specialConfig;

      DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        specialConfig = dbConfigAccess.SpecialConfig;
      }
      finally
      {
        dbConfigAccess.Dispose();
      }

      // Test specialConfig key for setting.
      return specialConfig != null && specialConfig.Length > 0 && specialConfig.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0;
    }

    ///<summary>
    ///Get the system summary information.
    ///</summary>
    ///<param name="dbSettings">The database settings.</param>
    ///<returns>System summary information.</returns>
    public static string GetSysInfoEx(DbSettings dbSettings)
    {
      DataRecord rec = new DataRecord();

      // Add the Database Status.
      if ( rec.Add(SECTION_SYSTEM, Resources.SYSTEM_INFO, Resources.DATABASE_STATUS, GetSysMessage(dbSettings)) )
      {
        // Add the Database Version.
        rec.Add(SECTION_SYSTEM, Resources.SYSTEM_INFO, Resources.DATABASE_VERSION, DatabaseVersion(dbSettings));

        // Add the Database Size.
        rec.Add(SECTION_SYSTEM, Resources.SYSTEM_INFO, Resources.DATABASE_SIZE, DatabaseSize(dbSettings).ToString());

        // Add the Program Version.
        rec.Add(SECTION_SYSTEM, Resources.SYSTEM_INFO, Resources.PROGRAM_VERSION, ProgramVersion(dbSettings));

      }
      return rec.ToString();
    }

    private static string GetDbInfo(DbSettings dbSettings)
    {
      DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        return dbConfigAccess.SysInfoEx;
      }
      finally
      {
        dbConfigAccess.Dispose();
      } 
    }    

    /// <summary>
    /// Get Default Assembly name.
    /// </summary>
    /// <returns>Default Assembly name.</returns>               
    public static string GetSysDefaultAsm()
    {
      return SysConfig.Value.DefaultAsm; // Default Assembly signature.
    }

    private static string GetAsmInfo(DbSettings dbSettings)
    {
      DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        return dbConfigAccess.AsmInfo;
      }
      finally
      {
        dbConfigAccess.Dispose();
      }
    }

    ///<summary>
    ///Get the system message.
    ///</summary>
    ///<param name="dbSettings">The database settings.</param>
    ///<returns>System Message.</returns>
    public static string GetSysMessage(DbSettings dbSettings)
    {
      string message;

      if (SysConfig.Value.Environment == Resources.ENV_TEST)
      {
        message = Resources.MSG_SYSTEM_TESTING;
      }
      else
      {
        message = Resources.MSG_SYSTEM_OK; // Default System messsage.
        if (! IsValidAssembly(dbSettings, false))
        {
          message = Resources.MSG_DB_INVALID;
        }
      }
      return message;
    }

    ///<summary>
    ///Test if the SysConfig Assembly has a match in the Database.
    ///</summary> 
    ///<param name="dbSettings">The database settings.</param>
    ///<param name="inclAddOn">True to Include AddOn, else false.</param>
    ///<returns>True if valid, else false.</returns>     
    public static bool IsValidAssembly(DbSettings dbSettings, bool inclAddOn)
    {
      string asmName;
      return IsValidAssembly(dbSettings, inclAddOn, out asmName);
    }

    ///<summary>
    ///Test if the SysConfig Assembly has a match in the Database.
    ///</summary> 
    ///<param name="dbSettings">The database settings.</param>
    ///<param name="inclAddOn">True to Include AddOn, else false.</param>
    ///<param name="asmName">The name of the assembly.</param>
    ///<returns>True if valid, else false.</returns>     
    public static bool IsValidAssembly(DbSettings dbSettings, bool inclAddOn, out string asmName)
    {
      AssemblyName sysAsmName;
      string sysAsm;

      // Get System default assembly name.
      sysAsm = GetSysDefaultAsm();

      if (inclAddOn)
      {
        sysAsm += DbSqlStore.ADDON_DELIMITER + SysConfig.Value.AddOnAsm; // Add AddOn Assembly signature.
      }

      try
      {
        // Get Database assembly name,            
        sysAsmName = new AssemblyName(GetAsmInfo(dbSettings));
        
        // Check same assembly.
        // Check name, version, culture, key. Disregard: EntryPoint, CodeBase, etc
        byte[] array = sysAsmName.GetPublicKeyToken();
        byte[] array2 = sysAsmName.GetPublicKey();
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(sysAsmName.Name);
        stringBuilder.Append(ASM_VERSION);
        stringBuilder.Append("=");
        stringBuilder.Append(sysAsmName.Version.ToString());

        if (sysAsmName.CultureInfo != null && sysAsmName.CultureInfo.Name.Length > 0)
        {
          stringBuilder.Append(ASM_CULTURE);
          stringBuilder.Append("=");
          stringBuilder.Append(sysAsmName.CultureInfo.Name);          
        }
        else
        {
          stringBuilder.Append(ASM_CULTURE_NEUTRAL);
        }
        stringBuilder.Append(ASM_PUBLIC_KEY);
        if (array != null)
        {
          if (array.Length == 0)
          {
            stringBuilder.Append("=null");
          }
          else
          {
            stringBuilder.Append("=");
            for (int i = 0; i < array.Length; i++)
            {
              stringBuilder.Append(array[i].ToString("x2", System.Globalization.CultureInfo.InvariantCulture));
            }
          }
        }
        else if (array2 != null)
        {
          stringBuilder.Append("=0x");
          for (int j = 0; j < array2.Length; j++)
          {
            stringBuilder.Append(array2[j].ToString("x", System.Globalization.CultureInfo.InvariantCulture));
          }
        }
        asmName = stringBuilder.ToString();
        return (sysAsm == asmName);
      }
      catch
      {
        asmName = Resources.MSG_DB_INVALID;
        return false;
      }      
    }

    ///<summary>
    ///Test if the program (or campaign) is blocked.
    ///</summary>
    ///<param name="dbSettings">The database settings.</param>
    ///<param name="code">The Program or block code.</param>
    ///<returns>True if blocked, else false.</returns>  
    public static bool IsBlocked(DbSettings dbSettings, string code)
    {
      string[] blocks = SysConfig.Value.BlockedPrograms.Split(SqlConst.VSep);

      for (int lp = 0; lp < blocks.Length; lp++)
      {
        if (string.Compare(code, blocks[lp], true) == 0)
        {
          return true;
        }
      }
      return false;
    }

    ///<summary>
    ///Test if a table is blocked (if so user can not perform some editing on table).
    ///</summary>
    ///<param name="dbSettings">The database settings.</param>
    ///<param name="target">The Table or field name.</param>
    ///<param name="targetType">The Table or Field.</param>
    ///<returns>True if table blocked</returns>  
    public static bool IsBlocked(DbSettings dbSettings, string target, string targetType)
    {
      string[] blocks = SysConfig.Value.BlockedFields.Split(SqlConst.VSep);

      for (int lp = 0; lp < blocks.Length; lp++)
      {
        string[] code = blocks[lp].Split(SqlConst.F_DELIMITER.ToCharArray());   // Target:TargetType
        if (string.Compare(target, code[0], true) == 0 &&
            string.Compare(targetType, code[1], true) == 0)
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Test if the desired program represents a valid module of the database.
    /// </summary>
    /// <param name="program">The desired program to check.</param>
    /// <param name="dbAllModules">The modules stored in the database.</param>
    /// <returns>True if valid, else false.</returns>               
    internal static bool IsValidModule(int program, SysMod dbAllModules)
    {
      SysMod pAllModules = SysConfig.Value.Modules;

      //  Check whether the program is licenced for use.

      // Plotting Analysis.

      if (program == 102 && (pAllModules & SysMod.Plot) != SysMod.Plot)
      {
        return false;
      }

      // DNA Annotation.

      if ((program >= 400 && program <= 450) &&
          (SysConfig.Value.Modules & SysMod.DNALab) != SysMod.DNALab)
      {
        return false;
      }

      // Preserved Specimen.

      if (program == 507 && 
          (dbAllModules & SysMod.Preserved) != SysMod.Preserved)
      {
        return false;
      }

      // Living Details.

      if (program == 509 &&
          (dbAllModules & SysMod.Living) != SysMod.Living)
      {
        return false;
      }

      if (program == 511 &&
          (dbAllModules & SysMod.Living) != SysMod.Living)
      {
        return false;
      }

      if (program == 512 &&
          (dbAllModules & SysMod.Living) != SysMod.Living)
      {
        return false;
      }

      // Specimen Items.

      if (program == 706 &&
          (SysConfig.Value.Modules & SysMod.ItemType) != SysMod.ItemType)
      {
        return false;
      }

      if (program == 709 &&
          (SysConfig.Value.Modules & SysMod.StratGeo) != SysMod.StratGeo)
      {
        return false;
      }

      if (program == 710 &&
          (SysConfig.Value.Modules & SysMod.StratGeo) != SysMod.StratGeo)
      {
        return false;
      }

      // Ocean Details.

      if (program == 719 &&
          (SysConfig.Value.Modules & SysMod.Ocean) != SysMod.Ocean)
      {
        return false;
      }

      // Store Details.

      if (program >= 900 && program <= 999  &&
          (SysConfig.Value.Modules & SysMod.Store) != SysMod.Store)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Get the license from the database config.
    /// </summary>
    /// <param name="dbSettings">The database settings.</param>
    /// <returns>License Content.</returns>               
    public static string GetLicenseContent(DbSettings dbSettings)
    {
      DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        return dbConfigAccess.License;
      }
      finally
      {
        dbConfigAccess.Dispose();
      }
    }

    /// <summary>
    /// Set the license to the database config.
    /// </summary>
    /// <param name="dbSettings">The database settings.</param>
    /// <param name="content">The License content.</param>               
    public static void SetLicenseContent(DbSettings dbSettings, string content)
    {
      DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        dbConfigAccess.License = content;
      }
      finally
      {
        dbConfigAccess.Dispose();
      }
    }

    ///<summary>
    ///Get the License Date.
    ///</summary>
    ///<param name="dbSettings">The database settings.</param>
    ///<returns>License Date.</returns>  
    public static DateTime GetLicenseDate(DbSettings dbSettings)
    {
      string enc;

      DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        enc = dbConfigAccess.LicenseDate;
      }
      finally
      {
        dbConfigAccess.Dispose();
      }

      try
      {
        if (enc.Equals(LICENSE_DATE_NEW))
        {
          enc = DateTime.Now.Date.ToString(LICENSE_DATE_FORMAT); // Exception, set current date as start date.

          SetLicenseDate(dbSettings, DateTime.Now);
        }
        else if (enc.Length > 0)
        {
          enc = Encryption64.Decrypt(enc, Encryption64.CreateSHA1Hash(SysConfig.Value.DbConfigFile));
        }
        return (enc.Length > 0 ? DateTime.Parse(enc) : DateTime.MinValue.Date);
      }
      catch
      {
        return DateTime.MinValue.Date;
      }
    }

    ///<summary>
    ///Set the License Date.
    ///</summary>
    ///<param name="dbSettings">The database settings.</param>
    ///<param name="dt">The License Date.</param>
    public static void SetLicenseDate(DbSettings dbSettings, DateTime dt)
    {
      string enc = Encryption64.Encrypt(dt.Date.ToString(LICENSE_DATE_FORMAT), Encryption64.CreateSHA1Hash(SysConfig.Value.DbConfigFile));
      DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        dbConfigAccess.LicenseDate = enc;
      }
      finally
      {
        dbConfigAccess.Dispose();
      }  
    }

    /// <summary>
    /// Get the Program Licence from the database config.
    /// </summary>
    /// <param name="dbSettings">The database settings.</param>
    /// <returns>License Content.</returns>               
    public static string GetLicenseProgram(DbSettings dbSettings)
    {
      DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        return dbConfigAccess.LicenseKey;
      }
      finally
      {
        dbConfigAccess.Dispose();
      }
    }

    /// <summary>
    /// Set the Program Licence in the database config.
    /// </summary>
    /// <param name="dbSettings">The database settings.</param>
    /// <param name="program">The Program License.</param>               
    public static void SetLicenseProgram(DbSettings dbSettings, string program)
    {
      DbConfigAccess dbConfigAccess = new DbConfigAccess(dbSettings);
      try
      {
        dbConfigAccess.LicenseKey = program;
      }
      finally
      {
        dbConfigAccess.Dispose();
      }  
    }
  }
}
