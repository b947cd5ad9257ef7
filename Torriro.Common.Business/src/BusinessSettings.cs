/*
 * Holds one business identifier as a settings object and converts it to and from a small XML
 * fragment with a BusinessSettings root and a CurrentBusinessID element. The setter ignores null
 * or empty input, reads only CurrentBusinessID children and leaves the identifier unchanged when
 * that element is absent.
 */
namespace Torriro.Common.Business
{
	using System;
	using System.Text;
	using System.Xml;
	using static Torriro.Common.Core.Types;
	using Torriro.Common.Core;

	//  This class replaced the BusinessSpaceID class
	public class BusinessSettings : Settings
	{
	    private Guid businessID = Guid.Empty;


		public BusinessSettings() : base()
		{
			masterType = SettingDefault.Business.instance; 
		}

		//  Properties
		public Guid BusinessID
		{
			get { return businessID; }
			set { businessID = value; }
		}

		public override string XML
		{
			get
			{
				StringBuilder result = new StringBuilder("");

				using (XmlWriter xmlWriter = XmlWriter.Create(result, Xml.GetCommonSettings()))
				{
					xmlWriter.WriteStartElement("BusinessSettings");
					// Guid.ToString writes the hyphenated 8-4-4-4-12 hex form, which the setter
					// hands back to Framework.ToGuid.
					xmlWriter.WriteElementString("CurrentBusinessID", businessID.ToString());
					xmlWriter.WriteEndElement();
				}

				return result.ToString();
			}
			set
			{
				if (string.IsNullOrEmpty(value))
					return;

				// Load our XML
				XmlDocument xmlData = new XmlDocument();
				xmlData.LoadXml(value);
				// pull all the records out
				foreach (XmlNode node in xmlData.DocumentElement.ChildNodes)
				{
					string fieldValue = Xml.GetXMLValue(node);
					if (node.Name == "CurrentBusinessID")
						businessID = Framework.ToGuid(Xml.GetXMLValue(node));
				}
			}
		}

			//  ISettings Members
		public override void SetToDefaults()
		{
		}
	}
}
