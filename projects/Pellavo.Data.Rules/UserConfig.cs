/*
 * Opens the program's configuration at a chosen user level, with the roaming and local user files
 * at a caller-given path under the application-data folders and the program file beside the entry
 * assembly. One opened Configuration is cached per level in static fields and reused until a
 * caller passes refresh. Before every call returns, even one that returns a cached object,
 * existing user files get a utf-16 encoding declaration rewritten to utf-8. Section fetches a
 * section by its runtime type name and, when that fails, registers the given instance under that
 * name.
 */
using System;
using System.IO;
using System.Configuration;
using System.Reflection;
using System.Collections.Generic;
using System.Diagnostics;

namespace Pellavo.Data.Rules
{
    public static class UserConfig
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Configuration config_none;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Configuration config_per;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Configuration config_perlocal;

        public static Configuration Configuration(ConfigurationUserLevel userLevel, string userFolder)
        {
            return UserConfig.Configuration(userLevel, userFolder, false);
        }

        /// <summary>
        /// refresh reopens from disk and replaces the cached object, so callers still holding the
        /// earlier instance keep the old one.
        /// </summary>
        public static Configuration Configuration(ConfigurationUserLevel userLevel, string userFolder, bool refresh)
        {
            ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();

            fileMap.LocalUserConfigFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), userFolder);
            fileMap.RoamingUserConfigFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), userFolder);
            // The program file is the entry assembly's path plus ".config", e.g. "Prog.exe" gives
            // "Prog.exe.config".
            fileMap.ExeConfigFilename = Assembly.GetEntryAssembly().Location + ".config";

            // Runs before opening, so the loader sees a declaration that matches the UTF-8 text
            // written to disk.
            RewriteConfigFile(fileMap.LocalUserConfigFilename);
            RewriteConfigFile(fileMap.RoamingUserConfigFilename);
            
            switch (userLevel)
            {
                case ConfigurationUserLevel.PerUserRoaming:
                    if (config_per == null || refresh)
                        config_per = ConfigurationManager.OpenMappedExeConfiguration(fileMap, userLevel);
                    return config_per;
                case ConfigurationUserLevel.None:
                    if (config_none == null || refresh)
                        config_none = ConfigurationManager.OpenMappedExeConfiguration(fileMap, userLevel);
                    return config_none;
                default:
                    // Levels other than the three handled return null and cache nothing.
                    if (userLevel == ConfigurationUserLevel.PerUserRoamingAndLocal)
                    {
                        if (config_perlocal == null || refresh)
                            config_perlocal = ConfigurationManager.OpenMappedExeConfiguration(fileMap, userLevel);
                        return config_perlocal;
                    }
                    else
                        return null;
            }
        }

        private static void RewriteConfigFile(string path)
        {
            // A missing file is left alone, and a read or write failure is swallowed, so opening
            // goes ahead with whatever is on disk.
            if (File.Exists(path))
            {
                try
                {
                    // The text is written back as UTF-8, so its declaration must say utf-8.
                    string txt = File.ReadAllText(path);
                    txt = txt.Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
                    File.WriteAllText(path, txt);
                }
                catch
                {
                }
            }
        }
        
        public static ConfigurationSection Section(Configuration config, ConfigurationSection section)
        {
            ConfigurationSection res = null;
            // The key is the runtime class name, e.g. "ProgramOptions" for a ProgramOptions
            // instance.
            string key = section.GetType().Name;
            try
            {
                res = config.GetSection(key);
            }
            catch { }
            finally  
            {
                // triggers error if section was never accessed (after clone mdi child)
                if (res == null)
                {
                    // Removing first clears any stale entry of that name so Add doesn't meet a
                    // duplicate key; the passed instance then becomes the section and is read
                    // back.
                    config.Sections.Remove(key);
                    config.Sections.Add(key, section);
                    res = config.GetSection(key);
                }
            }
            return res;
        }
    }
}
