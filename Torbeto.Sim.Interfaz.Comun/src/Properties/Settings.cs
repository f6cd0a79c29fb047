namespace Torbeto.Sim.Interfaz.Comun.Properties {

    /// <summary>
    /// Addresses of the web services and the mail server the common screens call, and the PIN of the
    /// system's signing certificate. The program's .config
    /// (applicationSettings, section Torbeto.Sim.Interfaz.Comun.Properties.Settings) can set
    /// them; by default the services are on this machine.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        [System.Configuration.ApplicationScopedSettingAttribute()]
        [System.Configuration.SpecialSettingAttribute(System.Configuration.SpecialSetting.WebServiceUrl)]
        [System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/axis2/services/wssige/")]
        public string wssige_Url {
            get { return ((string)(this["wssige_Url"])); }
        }

        [System.Configuration.ApplicationScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string ServidorCorreo {
            get { return ((string)(this["ServidorCorreo"])); }
        }

        [System.Configuration.ApplicationScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("demo")]
        public string FirmaCertificadoPin {
            get { return ((string)(this["FirmaCertificadoPin"])); }
        }
    }
}
