/*
 * Opens and caches System.Configuration objects for the executable's .config file and for roaming
 * and local per-user files under the AppData folders, and fetches or registers sections in them.
 * Configuration builds a file map on each call but keeps one cached object per user level in
 * static fields, reusing it until refresh is true. Section takes one of those objects and returns
 * the section stored under the given section's class name, registering the given instance under
 * that name when none can be read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Configuration;

namespace Caltevan.Windows.Forms
{
    public static class Config
    {
        private static System.Configuration.Configuration m_ConfigExe;
        private static System.Configuration.Configuration m_ConfigRoamingUser;
		private static System.Configuration.Configuration m_ConfigLocalUser;

        public static System.Configuration.Configuration Configuration(ConfigurationUserLevel userLevel, string userFolder)
        {
			return Configuration(userLevel,userFolder,false);
		}


		public static System.Configuration.Configuration Configuration(ConfigurationUserLevel userLevel, string userFolder,bool refresh)
		{
			ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();
			configMap.LocalUserConfigFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),userFolder);
			configMap.RoamingUserConfigFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),userFolder);
			configMap.ExeConfigFilename = Application.ExecutablePath + ".config";

			switch (userLevel)
			{
				case System.Configuration.ConfigurationUserLevel.PerUserRoaming:
					// The cache is keyed only by level: a later call with another userFolder
					// returns the object opened earlier unless refresh is true.
					if (m_ConfigRoamingUser == null || refresh)
                        m_ConfigRoamingUser = ConfigurationManager.OpenMappedExeConfiguration(configMap,userLevel);

					return m_ConfigRoamingUser;
				case System.Configuration.ConfigurationUserLevel.None:
					if (m_ConfigExe == null || refresh)
                        m_ConfigExe = ConfigurationManager.OpenMappedExeConfiguration(configMap,userLevel);

					return m_ConfigExe;
            }

			if (userLevel == System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal)
			{
				if (m_ConfigLocalUser == null || refresh)
                    m_ConfigLocalUser = ConfigurationManager.OpenMappedExeConfiguration(configMap,userLevel);

				return m_ConfigLocalUser;
            }

            // Any ConfigurationUserLevel value outside the three handled ones yields null.
            return null;
		}

		public static ConfigurationSection Section(System.Configuration.Configuration config,ConfigurationSection section)
		{
			ConfigurationSection cs = null;
			// The key is the short runtime type name, e.g. an instance of ConfigSection is looked
			// up as "ConfigSection".
			string sectionName = section.GetType().Name;

			try
			{
				cs = config.GetSection(sectionName);
			}
			catch
			{
                
			}
			finally
			{
				// Runs when the lookup threw or found nothing; removing first keeps Add from
				// failing on an existing declaration, and the change stays in memory until the
				// caller saves the configuration.
				if (cs==null)
				{
					config.Sections.Remove(sectionName);
					config.Sections.Add(sectionName,section);
					cs = config.GetSection(sectionName);
				}
			}

			return cs;
		}
    }
}
