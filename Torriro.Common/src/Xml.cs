// Xml: reading values out of XML nodes, the writer settings every save format shares, and the
// escaping of the five XML special characters.
using System;
using System.Xml;

namespace Torriro.Common
{
	public static class Xml
	{
		/// <summary>
		/// Settings of the XML the formats write into strings: no declaration and no indenting.
		/// </summary>
		public static XmlWriterSettings GetCommonSettings()
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = false;
			settings.OmitXmlDeclaration = true;
			return settings;
		}

		/// <summary>
		/// The text of a node, or an empty string for no node.
		/// </summary>
		public static string GetXMLValue(XmlNode node)
		{
			return (node == null) ? string.Empty : node.InnerText;
		}

		/// <summary>
		/// The value of a node's attribute, or an empty string when it has none.
		/// </summary>
		public static string GetAttribute(XmlNode node, string name)
		{
			XmlAttribute attribute = (node == null || node.Attributes == null) ? null : node.Attributes[name];
			return (attribute == null) ? string.Empty : attribute.Value;
		}

		/// <summary>
		/// The text of the first node an XPath selects in an XML string, or an empty string.
		/// </summary>
		public static string FindNodeXml(string xpath, string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			return GetXMLValue(doc.SelectSingleNode(xpath));
		}

		public static string EscapeXml(string text)
		{
			if (String.IsNullOrEmpty(text))
				return text;

			return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
		}

		public static string UnEscapeXml(string text)
		{
			if (String.IsNullOrEmpty(text))
				return text;

			return text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
		}
	}
}
