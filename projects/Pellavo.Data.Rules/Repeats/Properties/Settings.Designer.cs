#pragma warning disable 1591

namespace Pellavo.Data.Rules.Properties {
    
    
    /// <summary>
    ///   Strongly-typed settings singleton provided to access both Default and
    ///   user-defined property settings.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    internal sealed partial class Settings: global::System.Configuration.ApplicationSettingsBase {
        
        public Settings() {
        }
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        ///   Gets the singleton instance of <see cref="Settings"/>.
        /// </summary>
        public static Settings Default{
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/webstore/webstorews.asmx")]
        public string Pellavo_DataRules_WebStore_WebStoreWS {
            get {
                return ((string)(this["Pellavo_DataRules_WebStore_WebStoreWS"]));
            }
        }
    }
}

#pragma warning restore 1591
