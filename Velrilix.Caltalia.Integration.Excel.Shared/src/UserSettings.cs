/*
 * Static façade over the application's Settings.Default. Most setters save to disk immediately,
 * and the service-related URLs are derived from the configured web service URL by text
 * replacement. It also keeps the current Credentials and the SAML renewal flag in memory only;
 * Helper.GetUserCredentials and Helper.GetWebService read and change both.
 */
using System;
using Velrilix.Caltalia.Integration.Excel.Shared.Properties;

namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    public static class UserSettings
    {
        #region Properties
        public static bool VelrilixIntegration_DisableHelpOnStartup
        {
            get { return Settings.Default.DisableHelpOnStartup; }
            set
            {
                Settings.Default.DisableHelpOnStartup = value;
                Settings.Default.Save();
            }
        }

        public static string VelrilixIntegration_WebService
        {
            get { return Settings.Default.Velrilix_Caltalia_Integration_Excel_Shared_VelrilixIntegrationService_Service; }
            set
            {
                Settings.Default.Velrilix_Caltalia_Integration_Excel_Shared_VelrilixIntegrationService_Service = value;
                Settings.Default.Save();
            }
        }

        public static string VelrilixIntegration_RootUrl
        {
            // Replacing "Integration/Service.asmx" ignores case, so ".../Integration/Service.asmx"
            // gives the root ".../".
            get { return Helper.Replace(VelrilixIntegration_WebService, "Integration/Service.asmx", ""); }
        }

        public static string VelrilixIntegration_ODataUrl
        {
            // Only "Service.asmx" is replaced, so the OData base stays under the Integration path:
            // ".../Integration/api/odata/".
            get { return Helper.Replace(VelrilixIntegration_WebService, "Service.asmx", "api/odata/"); }
        }

        public static string VelrilixIntegration_ODataIsReadyUrl
        {
            get { return $"{VelrilixIntegration_ODataUrl}auth/IsReady"; }
        }

        public static string VelrilixIntegration_ODataRequestExtensionUrl
        {
            get { return $"{VelrilixIntegration_ODataUrl}auth/RequestTokenExtension"; }
        }

        public static string VelrilixIntegration_ProxyName
        {
            get { return Settings.Default.ProxyName; }
            set
            {
                Settings.Default.ProxyName = value;
                Settings.Default.Save();
            }
        }

        public static string VelrilixIntegration_ProxyPort
        {
            get { return Settings.Default.ProxyPort; }
            set
            {
                Settings.Default.ProxyPort = value;
                Settings.Default.Save();
            }
        }

        public static int DefaultPageSize
        {
            get { return Settings.Default.DefaultPageSize; }
            set
            {
                Settings.Default.DefaultPageSize = value;
                Settings.Default.Save();
            }
        }

        public static int DefaultLookUpSize
        {
            get { return Settings.Default.DefaultLookUpSize; }
            set
            {
                Settings.Default.DefaultLookUpSize = value;
                Settings.Default.Save();
            }
        }

        public static bool SuppressJavascriptErrors
        {
            get { return Settings.Default.SuppressJavascriptErrors; }
            set
            {
                Settings.Default.SuppressJavascriptErrors = value;
                Settings.Default.Save();
            }
        }
        public static bool SuppressCertificateErrors => Settings.Default.SuppressCertificateErrors;
        #endregion

        /// <summary>
        /// Any lookup failure, such as an unknown key or a null value, returns an empty string
        /// instead of throwing.
        /// </summary>
        public static string ReadUserSetting(string key)
        {
            try
            {
                return Settings.Default[key].ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Write or save failures are swallowed, so the caller cannot tell whether the value was
        /// stored.
        /// </summary>
        public static void WriteUserSetting(string key, string value)
        {
            try
            {
                Settings.Default[key] = value;
                Settings.Default.Save();
            }
            catch
            {
            }
        }

        public static Credentials Credentials { get; set; }

        public static double JwtRenewalInterval
        {
            get { return Settings.Default.DefaultJwtRenewal; }
            // Unlike the other setters, this one does not call Save, so the change is not
            // persisted unless something else saves the settings.
            set { Settings.Default.DefaultJwtRenewal = value; }
        }

        /// <summary>
        /// Set when SAML authentication needs renewing. GetWebService prompts again while it is
        /// true, and a successful SAML update clears it.
        /// </summary>
        public static bool RenewSamlAuthentication { get; set; }
    }
}
