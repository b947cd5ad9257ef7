// SOAP client of the config tracking service (ConfigTracking.svc), the operations the program
// calls: a copy of the cutter's board configs with the machine they belong to, the factory configs
// of a kind of machine, and what the service has tracked. Its URL is the setting
// Torriro_Common_Core_ConfigTrackingService_ConfigTracking.
namespace Torriro.Common.Core.ConfigTrackingService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Why a copy of the configs was sent: saved by hand in the configs window, or saved by the
    /// designer before a cut.
    /// </summary>
    public enum ConfigTypes
    {
        UserConfigsManual,
        DesignerSaveBoardConfigs
    }

    [WebServiceBinding(Name="BasicHttpBinding_IConfigTracking", Namespace="http://tempuri.org/")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class ConfigTracking : SoapHttpClientProtocol
    {
        public ConfigTracking()
        {
            this.Url = Torriro.Common.Core.Properties.Settings.Default.Torriro_Common_Core_ConfigTrackingService_ConfigTracking;
        }

        [SoapDocumentMethod("http://tempuri.org/IConfigTracking/SaveConfig", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool SaveConfig(ConfigTypes configType, string hardwareFlavor, string bimTarget, int firmwareRev, double stepsPerInch, string configData)
        {
            object[] results = this.Invoke("SaveConfig", new object[] { configType, hardwareFlavor, bimTarget, firmwareRev, stepsPerInch, configData });
            return (bool) results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/IConfigTracking/LoadFactoryConfig", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string LoadFactoryConfig(string hardwareFlavor)
        {
            object[] results = this.Invoke("LoadFactoryConfig", new object[] { hardwareFlavor });
            return (string) results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/IConfigTracking/GetTrackingInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetTrackingInfo()
        {
            object[] results = this.Invoke("GetTrackingInfo", new object[0]);
            return (string) results[0];
        }
    }
}
