using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	/// <summary>The contents of a Path file. This class allows PathFiles to be loaded, saved, and manipulated.</summary>
	public class PathFile : IContentSource
	{
		#region Build-in
		private Guid contentID;
		private List<Guide> guides;
		private Guid unitOfMeasure;
		private string pathStr;
		private List<int> licenses;

		public PathFile()
		{
			this.pathStr = string.Empty;
			this.guides = new List<Guide>();
			this.licenses = new List<int>();
			// New path files default to inches. DataXML keeps that default when the UnitOfMeasure
			// element is absent.
			this.unitOfMeasure = Core.Types.UnitOfMeasure.Inches.guid;
		}

		public PathFile(string fileName) : this()
		{
			this.LoadWPX(fileName);
		}

		#region Properties
		public Guid ContentID
		{
			get { return this.contentID; }
			set { this.contentID = value; }
		}

		public List<Guide> Guides
		{
			get { return this.guides; }
			set { this.guides = value; }
		}

		public Guid UnitOfMeasure
		{
			get { return this.unitOfMeasure; }
			set { this.unitOfMeasure = value; }
		}
		#endregion
		#endregion

		#region Data
		public String DataXML
		{
			get
			{
				StringBuilder sb = new StringBuilder();

				using (XmlWriter writer = XmlWriter.Create(sb, Xml.GetCommonSettings()))
				{
					writer.WriteStartElement("SourceData");

					writer.WriteElementString("ContentID", this.contentID.ToString());

					writer.WriteElementString("PathStr", this.pathStr);
					writer.WriteElementString("UnitOfMeasure", this.unitOfMeasure.ToString());

					writer.WriteStartElement("Guides");
					foreach (Guide guide in this.guides)
					{
						writer.WriteStartElement("Guide");
						writer.WriteElementString("Direction", Enum.GetName(typeof(GuideDirection), guide.Direction));
						// Coordinates are written with the invariant culture, so ParsePoint, which
						// splits on a comma, reads them back under any culture.
						writer.WriteElementString("Location", guide.Location.X.ToString(CultureInfo.InvariantCulture) + "," + guide.Location.Y.ToString(CultureInfo.InvariantCulture));
						writer.WriteEndElement();
					}
					writer.WriteEndElement();

					writer.WriteStartElement("Licenses");
					foreach (int license in this.licenses)
						writer.WriteElementString("License", license.ToString());
					writer.WriteEndElement();

					writer.WriteEndElement();
				}

				return sb.ToString();
			}

			set
			{
				// Null or empty input leaves the current contents unchanged.
				if (string.IsNullOrEmpty(value))
					return;

				XmlDocument xmlDoc = new XmlDocument();
				// Malformed XML, GUIDs or license numbers throw. Fields parsed before the failure
				// are already overwritten.
				xmlDoc.LoadXml(value);

				// Content ID field is missing?
				XmlNode node = xmlDoc.DocumentElement.SelectSingleNode("ContentID");
				if (node != null)
					this.contentID = Guid.Parse(node.InnerXml);

				// PathStr field isn't optional.
				node = xmlDoc.DocumentElement.SelectSingleNode("PathStr");
				if (node == null)
					throw new InvalidDataException("PathFile.DataXML: Invalid XML Schema");
				this.pathStr = node.InnerXml;

				// Unit of measure is missing? Assume Inches
				node = xmlDoc.DocumentElement.SelectSingleNode("UnitOfMeasure");
				if (node != null)
					this.unitOfMeasure = Guid.Parse(node.InnerXml);

				// Guides are optional
				node = xmlDoc.DocumentElement.SelectSingleNode("Guides");
				if (node != null)
				{
					// Guides are replaced only when the element is present; an absent element
					// keeps the existing guides.
					this.guides.Clear();
					foreach (XmlNode guideNode in node.ChildNodes)
					{
						Guide guide = ParseGuide(guideNode);
						if (guide != null)
							this.guides.Add(guide);
					}
				}

				// Licenses are not optional
				node = xmlDoc.DocumentElement.SelectSingleNode("Licenses");
				if (node == null)
					throw new InvalidDataException("PathFile.DataXML: Invalid XML Schema");

				this.licenses.Clear();
				foreach (XmlNode licenseNode in node.ChildNodes)
					this.licenses.Add(int.Parse(licenseNode.InnerText));
			}
		}

		private Guide ParseGuide(XmlNode node)
		{
			// Placeholder value; it is never returned, because a guide missing either element is
			// rejected below.
			GuideDirection direction = (GuideDirection)(-1);
			PointF point = default(PointF);
			bool typeRead = false, valueRead = false;

			foreach (XmlNode subNode in node.ChildNodes)
			{
				switch (subNode.Name)
				{
					case "Direction":
						direction = (GuideDirection)Enum.Parse(typeof(GuideDirection), subNode.InnerText);
						typeRead = true;
						break;
					case "Location":
						point = this.ParsePoint(subNode.InnerText);
						valueRead = true;
						break;
				}
			}

			if (!(typeRead && valueRead))
				return null;

			return new Guide(direction, point);
		}

		private PointF ParsePoint(string value)
		{
			string[] split = value.Split(',');
			// A malformed location becomes the point (0,0) and does not throw.
			if (split.Length != 2)
				return default(PointF);

			float X, Y;
			if (!(float.TryParse(split[0], NumberStyles.Float, CultureInfo.InvariantCulture, out X) && float.TryParse(split[1], NumberStyles.Float, CultureInfo.InvariantCulture, out Y)))
				return default(PointF);

			return new PointF(X, Y);
		}
		#endregion

		#region ContentFile
		public MasterType ContentType
		{ get { return Types.Project.Path.instance; } }

		public string PathStr
		{
			get { return this.pathStr; }
			set { this.pathStr = value; }
		}

		public int LicenseCount
		{
			get { return licenses.Count; }
		}

		public void AddLicense(int license)
		{
			// Only licenses above MAX_TOOL_LICENSE are kept, and each value is stored once.
			if (license > TWizLicense.MAX_TOOL_LICENSE && this.licenses.IndexOf(license) < 0)
				this.licenses.Add(license);
		}

		public void AddLicenseRange(List<int> list)
		{
			foreach (var license in list)
				this.AddLicense(license);
		}

		public void RemoveLicense(int license)
		{
			this.licenses.Remove(license);
		}

		public bool ContainsLicense(int license)
		{
			return this.licenses.Contains(license);
		}

		/// <summary>
		/// Returns the required licenses not found in the given list; an empty result means every
		/// one is available.
		/// </summary>
		public List<int> GetMissingLicenses(List<int> availableLicenses)
		{
			List<int> result = new List<int>();
			foreach (int license in this.licenses)
				if (!availableLicenses.Contains(license))
					result.Add(license);
			return result;
		}

		/// <summary>Revert the PathFile to its empty state.</summary>
		public void Clear()
		{
			// Guides, content ID and unit of measure are left as they were.
			this.pathStr = string.Empty;
			this.licenses.Clear();
		}

		/// <summary>Load a PathFile from a .path file. Notes that this only loads the pathStr member.</summary>
		/// <param name="fileName">The path of the file to load from.</param>
		public void LoadPath(string fileName)
		{
			// A missing file or a wrong extension is ignored silently, with no error.
			if (!File.Exists(fileName) || !fileName.ToLower().EndsWith(".path"))
				return;

			this.pathStr = File.ReadAllText(fileName);
		}

		/// <summary>Load a PathFile from an encrypted .wpx file.</summary>
		/// <param name="fileName">The path of the file to load from.</param>
		public void LoadWPX(string fileName)
		{
			if (!File.Exists(fileName) || !fileName.ToLower().EndsWith(".wpx"))
				return;

			string fileData = File.ReadAllText(fileName);

			// Remove prepended code.
			fileData = fileData.Substring(3, fileData.Length - 3);

			// Decrypt the file data.
			FileEncryption encryptor = new FileEncryption();
			fileData = encryptor.Decrypt(new EncryptionKey(EncryptionKey.KeyType.PATH_FILE), fileData);

			// Make sure the file was decrypted correctly.
			if (String.IsNullOrEmpty(fileData))
				throw new ReadFileException("Error decrypting file");

			// Set the file data.
			this.DataXML = fileData;
		}

		/// <summary>Save the PathFile to an encrypted file.</summary>
		/// <param name="fileName">The path to save the file to.</param>
		public void Save(string fileName)
		{
			FileEncryption encryptor = new FileEncryption();
			string dataXML = "WPX" + encryptor.Encrypt(new EncryptionKey(EncryptionKey.KeyType.PATH_FILE), this.DataXML);

			// ChangeExtension forces the .WPX extension; the lower-casing in LoadWPX lets it read
			// this back.
			File.WriteAllText(Path.ChangeExtension(fileName, ".WPX"), dataXML);
		}
		#endregion
	}
}
