using System;
using System.Configuration;
using System.IO;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// The program's per-user configuration: the options (ProgramOptions) and the usage state
    /// (UsageState), kept as sections of the user configuration file under
    /// &lt;application data&gt;/&lt;company&gt;/&lt;user config file&gt;.
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// The user configuration, opened once.
        /// </summary>
        public static Configuration GlobalConfig
        {
            get
            {
                return UserConfig.Configuration(ConfigurationUserLevel.PerUserRoamingAndLocal,
                    Path.Combine(SysConfig.Value.CompanyCode, SysConfig.Value.UserConfigFile));
            }
        }

        public static ProgramOptions GlobalOptions
        {
            get { return (ProgramOptions)UserConfig.Section(GlobalConfig, new ProgramOptions()); }
        }

        public static UsageState UsageState
        {
            get { return (UsageState)UserConfig.Section(GlobalConfig, new UsageState()); }
        }

        /// <summary>
        /// Raised when the options have been changed.
        /// </summary>
        public static event AppConfigChangedEventHandler AppConfigChanged;

        public static void RaiseAppConfigChanged()
        {
            AppConfigChangedEventHandler handler = AppConfigChanged;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }
    }
}
