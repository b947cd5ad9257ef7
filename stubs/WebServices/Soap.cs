// Stand-in SOAP services (.svc): the cloud logger, config tracking and alerts accept and record
// each call in records/SERVICE.log; alerts come from data/alerts.json until the customer confirms
// them, factory configs from data/factoryconfigs/. Every call to the cloud licence service is
// refused with a SOAP fault.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Xml;

namespace Torriro.Stubs.WebServices
{
    /// <summary>
    /// Logs each call's operation and top-level arguments to SERVICE.log in the records folder
    /// before answering. GetTrackingInfo later reads the SaveConfig lines back from that log, and
    /// confirmAlert records confirmations that GetAlert then skips.
    /// </summary>
    public static class Soap
    {
        private const string ServiceNamespace = "http://tempuri.org/";
        private const string AlertNamespace = "http://schemas.datacontract.org/2004/07/WizCloud.CloudAlerts";
        private const string ConfirmedAlertsFile = "confirmedalerts.json";

        public static void Handle(HttpListenerContext context, string service, string action, string body)
        {
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            var document = new XmlDocument();
            document.LoadXml(body);
            XmlNode call = document.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0]?.FirstChild;
            var values = new Dictionary<string, string>();
            if (call != null)
            {
                foreach (XmlNode node in call.ChildNodes)
                    values[node.LocalName] = node.InnerText;
            }
            Program.AppendRecord(service + ".log", operation + " " + string.Join(" ", values.Select(v => v.Key + "=" + v.Value)));

            if (service.Equals("CloudLicense", StringComparison.OrdinalIgnoreCase))
            {
                Fault(context, "licence service refused");
                return;
            }
            switch (operation)
            {
                case "LogEvent":
                    Respond(context, operation, "<LogEventResult>true</LogEventResult>");
                    break;
                case "GetAlert":
                    Respond(context, operation, GetAlert(values.ContainsKey("customerID") ? values["customerID"] : string.Empty));
                    break;
                case "SaveConfig":
                    Respond(context, operation, "<SaveConfigResult>true</SaveConfigResult>");
                    break;
                case "LoadFactoryConfig":
                    // A kind of machine's factory configs stand in data/factoryconfigs/FLAVOR.dat;
                    // with no such file the answer is empty (none held).
                    string factory = Path.Combine(Program.DataFolder, "factoryconfigs", (values.ContainsKey("hardwareFlavor") ? values["hardwareFlavor"] : string.Empty) + ".dat");
                    Respond(context, operation, "<LoadFactoryConfigResult>" + (File.Exists(factory) ? SecurityElement.Escape(File.ReadAllText(factory)) : string.Empty) + "</LoadFactoryConfigResult>");
                    break;
                case "GetTrackingInfo":
                    // The configs tracked so far: the SaveConfig calls recorded in the log.
                    string log = Path.Combine(Program.RecordsFolder, service + ".log");
                    var tracked = File.Exists(log) ? File.ReadAllLines(log).Where(l => l.Contains(" SaveConfig ")).Select(l => l.Substring(0, l.IndexOf(" configData=") < 0 ? l.Length : l.IndexOf(" configData="))) : Enumerable.Empty<string>();
                    Respond(context, operation, "<GetTrackingInfoResult>" + SecurityElement.Escape(string.Join("\n", tracked)) + "</GetTrackingInfoResult>");
                    break;
                case "confirmAlert":
                    var confirmed = Program.ReadList(Program.RecordsFolder, ConfirmedAlertsFile);
                    confirmed.Add(new Dictionary<string, object> { { "customerID", values["customerID"] }, { "alertID", values["alertID"] } });
                    Program.WriteList(ConfirmedAlertsFile, confirmed);
                    Respond(context, operation, "<confirmAlertResult>true</confirmAlertResult>");
                    break;
                default:
                    Fault(context, "unknown operation " + operation);
                    break;
            }
        }

        /// <summary>The customer's first alert in data/alerts.json that the customer has not confirmed.</summary>
        private static string GetAlert(string customerID)
        {
            var confirmed = Program.ReadList(Program.RecordsFolder, ConfirmedAlertsFile);
            var alert = Program.ReadList(Program.DataFolder, "alerts.json").FirstOrDefault(a =>
                Program.SameId(Program.Text(a, "customerID"), customerID) &&
                !confirmed.Any(c => Program.SameId(Program.Text(c, "customerID"), customerID) && Program.Text(c, "alertID") == Program.Text(a, "AlertID")));
            if (alert == null)
                return "<GetAlertResult xmlns:a=\"" + AlertNamespace + "\"/>";
            return "<GetAlertResult xmlns:a=\"" + AlertNamespace + "\">" +
                string.Concat(new[] { "Alert", "AlertID", "PDFLink", "email" }.Select(k => "<a:" + k + ">" + SecurityElement.Escape(Program.Text(alert, k) ?? string.Empty) + "</a:" + k + ">")) +
                "</GetAlertResult>";
        }

        private static void Respond(HttpListenerContext context, string operation, string result)
        {
            Envelope(context, 200, "<" + operation + "Response xmlns=\"" + ServiceNamespace + "\">" + result + "</" + operation + "Response>");
        }

        private static void Fault(HttpListenerContext context, string reason)
        {
            Envelope(context, 500, "<s:Fault><faultcode>s:Client</faultcode><faultstring>" + SecurityElement.Escape(reason) + "</faultstring><detail/></s:Fault>");
        }

        private static void Envelope(HttpListenerContext context, int status, string content)
        {
            Program.Reply(context, status, "text/xml; charset=utf-8",
                "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + content + "</s:Body></s:Envelope>");
        }
    }
}
