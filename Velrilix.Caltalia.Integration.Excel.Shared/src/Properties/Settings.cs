/*
 * Exposes typed, user-scoped settings for concurrency, proxy, help, page and lookup sizes, token
 * renewal, error suppression and the service address, all through one shared instance. Each
 * property reads and writes the base indexer under a key that must match its name, and casts the
 * stored object to its own type. The attribute default applies until a value is set. Changes
 * persist across sessions only when Save is called on Default.
 */
namespace Velrilix.Caltalia.Integration.Excel.Shared.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once per AppDomain and wrapped by ApplicationSettingsBase.Synchronized, so all
        /// callers of Default share one instance and access to it is serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Defaults to true. The bool cast unboxes, so the stored value must be a bool, not a
        /// string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EnableConcurrency {
            get {
                return ((bool)(this["EnableConcurrency"]));
            }
            set {
                this["EnableConcurrency"] = value;
            }
        }
        
        /// <summary>
        /// Proxy name and port are both strings that default to empty. A caller that needs a
        /// numeric port must parse ProxyPort itself.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyName {
            get {
                return ((string)(this["ProxyName"]));
            }
            set {
                this["ProxyName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyPort {
            get {
                return ((string)(this["ProxyPort"]));
            }
            set {
                this["ProxyPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisableHelpOnStartup {
            get {
                return ((bool)(this["DisableHelpOnStartup"]));
            }
            set {
                this["DisableHelpOnStartup"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to 2000 and is a plain int. Nothing here stops a zero or negative value from
        /// being stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int DefaultPageSize {
            get {
                return ((int)(this["DefaultPageSize"]));
            }
            set {
                this["DefaultPageSize"] = value;
            }
        }
        
        /// <summary>
        /// Tagged with SpecialSetting.WebServiceUrl. The key string repeats the property name, so
        /// renaming one without the other makes the indexer fail to find the setting.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/caltalia/Integration/Service.asmx")]
        public string Velrilix_Caltalia_Integration_Excel_Shared_VelrilixIntegrationService_Service {
            get {
                return ((string)(this["Velrilix_Caltalia_Integration_Excel_Shared_VelrilixIntegrationService_Service"]));
            }
            set {
                this["Velrilix_Caltalia_Integration_Excel_Shared_VelrilixIntegrationService_Service"] = value;
            }
        }
        
        /// <summary>
        /// Defaults to 1000 and, like the page size, is not checked when set.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int DefaultLookUpSize {
            get {
                return ((int)(this["DefaultLookUpSize"]));
            }
            set {
                this["DefaultLookUpSize"] = value;
            }
        }
        
        /// <summary>
        /// Stored as a double, so the whole-number default of 50000 comes back as 50000.0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50000")]
        public double DefaultJwtRenewal {
            get {
                return ((double)(this["DefaultJwtRenewal"]));
            }
            set {
                this["DefaultJwtRenewal"] = value;
            }
        }
        
        /// <summary>
        /// Both suppression flags default to false and are independent of each other.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SuppressJavascriptErrors {
            get {
                return ((bool)(this["SuppressJavascriptErrors"]));
            }
            set {
                this["SuppressJavascriptErrors"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SuppressCertificateErrors {
            get {
                return ((bool)(this["SuppressCertificateErrors"]));
            }
            set {
                this["SuppressCertificateErrors"] = value;
            }
        }
    }
}
