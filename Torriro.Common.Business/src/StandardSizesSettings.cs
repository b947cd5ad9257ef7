/*
 * Keeps two lists of size strings, outer sizes and opening sizes, plus a list-length limit, and
 * converts them to and from an XML fragment rooted at StandardSizes. The getter builds the XML by
 * string concatenation, escaping each size through Xml.EscapeXml, while the setter parses with
 * XmlDocument and rebuilds each list from its Size children. Both collections are created in the
 * constructor, so the setter can clear them directly.
 */
namespace Torriro.Common.Business
{
	using System.Collections.Specialized;
	using System.Text;
	using System.Xml;
	using System.Web;
	using System.Web.Services;
	using Torriro.Common.Core;
	using static Torriro.Common.Core.Types;
	using System.Security.Cryptography;
	
	

	//  NOTE: This class may not be needed anymore because the latest
	//        SOA Productmaster no longer supports standard sizes
	public class StandardSizesSettings : Settings
	{ 
		/// <summary>
		/// Limit on the most-recently-used list length; defaults to 10 and is written and read
		/// back, but neither list is trimmed to it here.
		/// </summary>
		private int maxMruListSize = 10;
		protected StringCollection outerSizes;
		protected StringCollection openingSizes;

		//  Create
		public StandardSizesSettings() : base()
		{
			masterType = SettingDefault.Store.StandardSizes.instance;
			openingSizes = new StringCollection();
			outerSizes = new StringCollection();
		}

		public int MaxMruListSize
		{
			get { return maxMruListSize; }
			set { maxMruListSize = value; }
		}

		public StringCollection OpeningSizes
		{
			get { return openingSizes; }
			set { openingSizes = value; }
		}

		public StringCollection OuterSizes
		{
			get { return outerSizes; }
			set { outerSizes = value; }
		}

		//   
		// <StandardSizes>
		//		 <MaxMruListSize>10</MaxMruListSize>
		//		 <OuterSizes>
		//				 <Size>5" 7", 5-7, 5.47, 5 by 7, 5 in. to 7"</Size>
		//		 </OuterSizes>
		//		 <OpeningSizes>
		//				 <Size>5&frac34" x 7&frac14"</Size>   
		//		 </OpeningSizes>
		// </StandardSizes>

		public override string XML
		{
			get
			{
                // Elements are written as MaxMruListSize, OuterSizes, OpeningSizes; the setter
                // matches by name, so their order does not matter when reading.
                StringBuilder result = new StringBuilder("<StandardSizes>");

                result.Append("<MaxMruListSize>" + maxMruListSize.ToString() + "</MaxMruListSize>");

                result.Append("<OuterSizes>");
                foreach (string size in outerSizes)
                    result.Append("<Size>" + Xml.EscapeXml(size) + "</Size>");
                
                result.Append("</OuterSizes>");

                result.Append("<OpeningSizes>");
                foreach (string size in openingSizes)
                    result.Append("<Size>" + Xml.EscapeXml(size) + "</Size>");
                result.Append("</OpeningSizes>");

                result.Append("</StandardSizes>");

                return result.ToString();
			}

			set
			{
				if (string.IsNullOrEmpty(value))
					return;

				XmlDocument XMLData = new XmlDocument();
				XMLData.LoadXml(value);
				// pull all the records out
				foreach (XmlNode node in XMLData.DocumentElement.ChildNodes)
				{
					string fieldValue = Xml.GetXMLValue(node);
					switch (node.Name)
					{
						case "MaxMruListSize":
							maxMruListSize = Framework.ToInt(fieldValue);
							break;   
						case "OuterSizes":
							// Clearing first makes the XML replace the list rather than append to
							// it; if the OuterSizes element is missing, the current list stays
							// untouched.
							outerSizes.Clear();
							foreach (XmlNode subNode in node.ChildNodes)
							{
								fieldValue = Xml.GetXMLValue(subNode);
								// Children with any other name, such as comment nodes or stray
								// elements, are skipped.
								if (subNode.Name == "Size")
									outerSizes.Add(fieldValue);
							}
							break;
						case "OpeningSizes":
							openingSizes.Clear();
							foreach (XmlNode subNode in node.ChildNodes)
							{
								fieldValue = Xml.GetXMLValue(subNode);
								if (subNode.Name == "Size")
									openingSizes.Add(fieldValue);
							}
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
