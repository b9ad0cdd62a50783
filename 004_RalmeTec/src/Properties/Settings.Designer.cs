namespace RalmeTec.Properties {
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
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://usos.example/usosNoRegistradosZalleDex.asmx")]
        public string RalmeTec_SWZalleDexNoReg_usosNoRegistradosZalleDex {
            get {
                return ((string)(this["RalmeTec_SWZalleDexNoReg_usosNoRegistradosZalleDex"]));
            }
        }
        
        /// <summary>The local SQLite database, beside the program unless the setting says otherwise.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Driver=SQLite3;Database=|DataDirectory|ZalleDex.db;Timeout=5000")]
        public string ZalleDexConnectionString {
            get {
                return ((string)(this["ZalleDexConnectionString"])).Replace("|DataDirectory|", global::System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + global::System.IO.Path.DirectorySeparatorChar);
            }
        }
    }
}
