/*
 * Keeps web-service connection settings (a base URL, a content server URL and the last connect
 * time) and converts them to and from a WebServicesSetup XML fragment. Besides its own fields, the
 * XML carries CloudTools.CurrentLogSetting and CloudTools.ResetDate, so assigning XML through the
 * setter also changes that shared CloudTools state.
 */
namespace Torriro.Common.Business
{
	using System;
	using System.Text;
	using System.Xml;
	using System.Web;
	using System.Web.Services;
	using Torriro.Common.Core;
	using static Torriro.Common.Core.Types;
	using System.Security.Cryptography;
	using System.IO;
	
	

	//  These were TWebServicesSettings in Delphi 
	public class WebServicesSettings : Settings
	{
		// Edit this line if you have a private server. (For example, if you are developing new things in the code.)
		public static string DefaultWizCloudURL = "https://settings-cloud.example";

		/// <summary>
		/// Copies the static DefaultWizCloudURL when the instance is created, so later changes to
		/// that static affect only objects made afterwards.
		/// </summary>
		private string baseURL = DefaultWizCloudURL; 
		private DateTime lastConnect = Framework.MinDateTime;
		private string contentServerURL = "";

		public string BaseURL
		{
			get { return baseURL;}
			set { baseURL = value;}
		}

		public DateTime LastConnect
		{
			get { return lastConnect; }
			set { lastConnect = value; }
		}

		public string ContentServerURL
		{
			get { return contentServerURL; }
			set { contentServerURL = value; }
		}

		//  Constructor
		public WebServicesSettings() : base()
		{
			masterType = SettingDefault.Store.WebServices.instance;
		}


		public override string XML
		{
			get
			{
				StringBuilder result = new StringBuilder("");

				using (XmlWriter xmlWriter = XmlWriter.Create(result, Xml.GetCommonSettings()))
				{
					xmlWriter.WriteStartElement("WebServicesSetup");
					xmlWriter.WriteElementString("WebServicesBaseUrl", baseURL);
					xmlWriter.WriteElementString("WebServicesServerUrl", contentServerURL);
					// Stored as the enum's integer value, which the setter casts back after
					// int.Parse; non-numeric text in this element makes int.Parse throw.
					xmlWriter.WriteElementString("LoggerLogSetting", ((int)CloudTools.CurrentLogSetting).ToString());
					// ToShortTimeString keeps only the time of day, so the date part of ResetDate
					// is not in the XML.
					xmlWriter.WriteElementString("LogSettingReset", CloudTools.ResetDate.ToShortTimeString());
					// DateTime.ToString uses the current culture's format, and the setter hands
					// that text to Framework.ToDateTime.
					xmlWriter.WriteElementString("WebServicesLastConnect", lastConnect.ToString());
					xmlWriter.WriteEndElement();
				}

				return result.ToString();
			}

			set
			{
				if (string.IsNullOrEmpty(value))
					return;

				// Load our offline XML
				XmlDocument XMLData = new XmlDocument();
				XMLData.LoadXml(value);
				// pull all the records out
				XmlNodeList xmlNodeList = XMLData.DocumentElement.ChildNodes;
				foreach (XmlNode node in xmlNodeList)
				{
					string fieldValue = Xml.GetXMLValue(node);
					switch (node.Name)
					{
							
						case "WebServicesBaseUrl":
								baseURL = Xml.GetXMLValue(node);
							break;
						case "WebServicesServerUrl":
							contentServerURL = Xml.GetXMLValue(node);
							break;
						case "LoggerLogSetting":
							CloudTools.CurrentLogSetting = (CloudTools.LogSetting)int.Parse(Xml.GetXMLValue(node));
							break;
						case "LogSettingReset":
							CloudTools.ResetDate = Framework.ToDateTime(Xml.GetXMLValue(node));
							break;
						case "WebServicesLastConnect":
							lastConnect = Framework.ToDateTime(Xml.GetXMLValue(node));
							break;
					}
				}
			}

		}
		
		//  ISettings Members
		public override void SetToDefaults()
		{
		}
	}
}
