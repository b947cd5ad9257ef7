// SOAP client of the cloud licence service (CloudLicense.svc), the one operation TWizLicense calls.
// Its URL is the setting Torriro_Common_Core_CloudLicenseService_CloudLicense.
namespace Torriro.Common.Core.CloudLicenseService
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Ties the proxy to the service's BasicHttpBinding_ICloudLicense contract in the tempuri.org
    /// namespace; the SOAP action and the request and response namespaces on CheckSubscription use
    /// the same namespace.
    /// </summary>
    [WebServiceBinding(Name="BasicHttpBinding_ICloudLicense", Namespace="http://tempuri.org/")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class CloudLicense : SoapHttpClientProtocol
    {
        public CloudLicense()
        {
            // The URL is read from the application settings once, when the instance is built;
            // setting Url on the instance afterwards overrides it for that instance only.
            this.Url = Torriro.Common.Core.Properties.Settings.Default.Torriro_Common_Core_CloudLicenseService_CloudLicense;
        }

        [SoapDocumentMethod("http://tempuri.org/ICloudLicense/CheckSubscription", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(IsNullable=true)]
        public SubscriptionData CheckSubscription([XmlElement(IsNullable=true)] string customerID, [XmlElement(IsNullable=true)] string systemID)
        {
            // Both IDs go out as wrapped literal elements, and a null one is sent as a nil element
            // rather than left out.
            object[] infos = this.Invoke("CheckSubscription", new object[] { customerID, systemID });
            // The single result is the SubscriptionData element, which may be null.
            return (SubscriptionData) infos[0];
        }
    }

    [Serializable, DebuggerStepThrough, DesignerCategory("code")]
    public class SubscriptionData
    {
        public int Status { get; set; }

        /// <summary>
        /// By the XmlSerializer's Specified convention, Status is written only while this is true,
        /// and it is set on reading when the element was present.
        /// </summary>
        [XmlIgnore]
        public bool StatusSpecified { get; set; }
    }
}
