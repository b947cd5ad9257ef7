// SOAP client of the cloud logger (CloudLogger.svc), the one operation CloudTools calls. Its URL is
// the setting Torriro_Common_Core_CloudLoggerServer_CloudLogger.
namespace Torriro.Common.Core.CloudLoggerService
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Binds the proxy to the BasicHttpBinding_ICloudLogger contract; the SOAP action and both
    /// message namespaces on LogEvent sit in the same tempuri.org namespace.
    /// </summary>
    [WebServiceBinding(Name="BasicHttpBinding_ICloudLogger", Namespace="http://tempuri.org/")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class CloudLogger : SoapHttpClientProtocol
    {
        public CloudLogger()
        {
            // Read once per instance from the application settings; assigning Url later changes
            // only that instance.
            this.Url = Torriro.Common.Core.Properties.Settings.Default.Torriro_Common_Core_CloudLoggerServer_CloudLogger;
        }

        /// <summary>
        /// The service's boolean answer comes back through the two out parameters instead of a
        /// return value.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ICloudLogger/LogEvent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void LogEvent([XmlElement(IsNullable=true)] string customerID, [XmlElement(IsNullable=true)] string appVersion, [XmlElement(IsNullable=true)] string pcid,
            int eventType, [XmlIgnore] bool eventTypeSpecified, int subType, [XmlIgnore] bool subTypeSpecified, DateTime eventDate, [XmlIgnore] bool eventDateSpecified,
            [XmlElement(IsNullable=true)] string dataXML, [XmlElement(IsNullable=true)] string systemID, [XmlElement(IsNullable=true)] string userIP,
            out bool LogEventResult, [XmlIgnore] out bool LogEventResultSpecified)
        {
            // Each Specified flag travels with its value and decides whether eventType, subType
            // and eventDate are written at all, so a caller passing false sends that value as
            // absent; the string arguments go out as nil when null.
            object[] infos = this.Invoke("LogEvent", new object[] { customerID, appVersion, pcid, eventType, eventTypeSpecified, subType, subTypeSpecified, eventDate, eventDateSpecified, dataXML, systemID, userIP });
            // The response holds the result first and its Specified flag second.
            LogEventResult = (bool) infos[0];
            // LogEventResult carries the service's answer only when this flag is true.
            LogEventResultSpecified = (bool) infos[1];
        }
    }
}
