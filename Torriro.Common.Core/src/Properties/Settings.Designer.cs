namespace Torriro.Common.Core.Properties
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings) (SettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://localhost/CloudLogger/CloudLogger.svc")]
        public string Torriro_Common_Core_CloudLoggerServer_CloudLogger
        {
            get
            {
                return ((string) (this["Torriro_Common_Core_CloudLoggerServer_CloudLogger"]));
            }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://localhost/AutoUpdate/AutoUpdate.svc")]
        public string Torriro_Common_Core_AutoUpdateServer_AutoUpdate
        {
            get
            {
                return ((string) (this["Torriro_Common_Core_AutoUpdateServer_AutoUpdate"]));
            }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://localhost/CloudLicense/CloudLicense.svc")]
        public string Torriro_Common_Core_CloudLicense_CloudLicense
        {
            get
            {
                return ((string) (this["Torriro_Common_Core_CloudLicense_CloudLicense"]));
            }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://localhost/CloudAlerts/CloudAlerts.svc")]
        public string Torriro_Common_Core_CloudAlertService_CloudAlerts
        {
            get
            {
                return ((string) (this["Torriro_Common_Core_CloudAlertService_CloudAlerts"]));
            }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://localhost/CloudLicense/CloudLicense.svc")]
        public string Torriro_Common_Core_CloudLicenseService_CloudLicense
        {
            get
            {
                return ((string) (this["Torriro_Common_Core_CloudLicenseService_CloudLicense"]));
            }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://localhost/ConfigTracking/ConfigTracking.svc")]
        public string Torriro_Common_Core_ConfigTrackingService_ConfigTracking
        {
            get
            {
                return ((string) (this["Torriro_Common_Core_ConfigTrackingService_ConfigTracking"]));
            }
        }
    }
}
