namespace ZalleDexBD.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Driver=SQLite3;Database=|DataDirectory|ZalleDex.db;Timeout=5000")]
        public string ZalleDexConnectionString1 {
            get {
                // |DataDirectory| is the folder of the running program, where the build puts ZalleDex.db
                // (with its closing separator, which Mono leaves off in a test runner's AppDomain).
                return ((string)(this["ZalleDexConnectionString1"])).Replace("|DataDirectory|", global::System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + global::System.IO.Path.DirectorySeparatorChar);
            }
        }
    }
}
