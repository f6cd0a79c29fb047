namespace componente_ralsalio_wave_lib.Properties {
    
    // Application settings the component reads; the host program's configuration file may override each
    // one under applicationSettings/componente_ralsalio_wave_lib.Properties.Settings.
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ralsalio_wave_scan.json")]
        public string TempOutputFile {
            get {
                return ((string)(this["TempOutputFile"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Program Files\\RalsalioWave\\ralsalio-wave-scanner.exe")]
        public string ScannerProgramPath {
            get {
                return ((string)(this["ScannerProgramPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConsolidatedScanForEnrollment {
            get {
                return ((bool)(this["ConsolidatedScanForEnrollment"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConsolidatedScanForVerification {
            get {
                return ((bool)(this["ConsolidatedScanForVerification"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8095/validacionbiometrica.asmx")]
        public string ValidacionBiometricaAddress {
            get {
                return ((string)(this["ValidacionBiometricaAddress"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1:1883")]
        public string ScanServerConnectionString {
            get {
                return ((string)(this["ScanServerConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string ScannerIp {
            get {
                return ((string)(this["ScannerIp"]));
            }
        }
    }
}
