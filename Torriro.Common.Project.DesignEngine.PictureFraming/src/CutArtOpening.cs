/*
 * Represents a mat opening cut from a piece of cut art. The art can come from encrypted WCX or ORN
 * files, binary WCA records, MWA/MW3 text, or an asset's decrypted XML, and is stored as a layered
 * path string. Importing fills pathStr, which BuildBaseCircuits parses into baseCircuits and
 * measures for the native base width and height; SetToolTypeFromCircuits then derives the CutAs
 * option from those circuits. Each BuildElement copies the base circuits and applies aspect-ratio
 * rules, tool licensing, scaling and mirroring for the current Width and Height before calling the
 * base element. DataXML and SaveCutArt write the same state back as plain or encrypted XML.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;

using Torriro.Common;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Torriro.Common.Business;


using System.Linq;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	/// <summary>
	/// pathStr is the master copy of the art; baseCircuits and the base sizes are derived from it
	/// by BuildBaseCircuits, which the PathStr setter does not call.
	/// </summary>
	public class CutArtOpening : OpeningElement, IContentSource
	{
		#region Constructors
		/// <summary>
		/// Leaves pathStr empty, so BuildElement does nothing until art is imported or DataXML is
		/// set.
		/// </summary>
		public CutArtOpening() : base() { }

		// creates a CutArtOpening from a CutArt asset
		public CutArtOpening(AssetRec asset) 
			: this() 
		{
			// A FilePath without ".wcx" in any case is imported from disk by its extension;
			// otherwise the asset's decrypted data goes through the DataXML setter. SetFileName
			// runs afterwards and replaces the name the import recorded, and the content ID is
			// taken from the asset only when it has a repository ID.
			if (asset == null)
				throw new ArgumentNullException("asset");
			
			// set data xml
			if (!asset.FilePath.ToLower().Contains(".wcx"))
				ImportCutArtFile(asset.GetFullFilePath());
			else
				this.DataXML = AssetUtil.GetDecryptedAssetData(asset);

			// set filename
			SetFileName(asset);

			// set content ID
			if (asset.RepositoryID != Guid.Empty) 
				contentID = asset.ID.HasValue ? asset.ID.Value : Guid.Empty; 

			// set the tool type in the circuits
			forceKAR = true;
			// Needs the baseCircuits built by the import or the DataXML setter; forceKAR is
			// switched on just before, overriding any ForceKAR value read from the data, and the
			// art is then converted from inches to the current unit.
			SetToolTypeFromCircuits();

			// adjust size for current UOM
			ConvertToCurrentUOM(UnitOfMeasure.Inches.instance);
		}
		#endregion

		#region Members
		/// <summary>
		/// Display name of the art, set by SetFileName or to the path given to ImportCutArtFile or
		/// SaveCutArt, and written as the DRM title.
		/// </summary>
		private string			fileName;
		private Guid			contentID;											// repository ID of the MaterialID that defined this element
		/// <summary>
		/// Package number from the DRM data, written as the ContentID element in both XML forms.
		/// </summary>
		private int				packageNum;
		private bool			mirror;												// mirror the content horizontally
		private bool			forceKAR				= false;					// keep artwork proportional when artwork changes, default:false

		private CutAsBevel		cutAs;												// ID to specify circuit tool type (for CMC)
		private int				penNumber;											// ID to specify the pen number (for CMC)
		private Color			penColor				= Color.Black;				// color to display the pen circuits

		private Circuits		baseCircuits;										// the base = native art size
		private int				baseTotalLayers;									// the base = native total layers value
		private float			baseWidth;											// the base extents (aka native cutart size)
		private float			baseHeight;

		/// <summary>
		/// Zero means no limit of its own; MinWidth and MinHeight then fall back to the base size.
		/// </summary>
		private float			minWidth;											// minimum cutartsize allowed
		private float			minHeight;

		/// <summary>
		/// Layers are separated by '*' and circuits within a layer by ';'.
		/// </summary>
		private string			pathStr					= string.Empty;				// artwork string for the circuit content
		#endregion

		#region Properties
		public string FileName
		{
			get { return fileName; }
			set { fileName = value;}
		}

		/// <summary>
		/// Prefixes the path with the repository ID in braces when there is one and turns forward
		/// slashes into backslashes; e.g. repository g and "art/rose.wcx" give "{g}\art\rose.wcx".
		/// </summary>
		public void SetFileName( AssetRec asset )
		{
			if (asset == null)
				throw new ArgumentNullException("asset");

			fileName = (asset.RepositoryID != Guid.Empty ? "{" + asset.RepositoryID.ToString() + "}\\" : string.Empty) + asset.FilePath.Replace("/", "\\");
		}

		public Guid ContentID
		{
			get { return contentID; }
			set { contentID = value; }		
		}
		public int PackageNum
		{
			get { return packageNum; }
			set { packageNum = value; }
		}

		/// <summary>
		/// The getter writes the SourceData schema: path string, DRM title, GUID and package
		/// number, then the raw minimum sizes (zero when unset) with ForceKAR as True or False.
		/// </summary>
		public string DataXML
		{
			get 
			{
				// build the xml string
				StringBuilder sb = new StringBuilder();
				using (XmlWriter writer = XmlWriter.Create(sb, Torriro.Common.Xml.GetCommonSettings()))
				{
					writer.WriteStartElement("SourceData");

					writer.WriteStartElement("PathData");
						writer.WriteStartElement("CutArt");
							writer.WriteElementString("PathStr", pathStr);
						writer.WriteEndElement();
					writer.WriteEndElement(); // end PathData

					// export DRM data
					writer.WriteStartElement("DRM");
						writer.WriteStartElement("Title");
							writer.WriteElementString("ENU", fileName);
						writer.WriteEndElement();
						writer.WriteElementString("GUID", contentID.ToString());
						writer.WriteElementString("ContentID", packageNum.ToString());
						writer.WriteEndElement(); // end DRM

					// export limits
					writer.WriteStartElement("Limits");
							writer.WriteElementString("MinWidth", minWidth.ToString());
							writer.WriteElementString("MinHeight", minHeight.ToString());
							writer.WriteElementString("ForceKAR", forceKAR.ToString());
						writer.WriteEndElement(); // end Limits

					writer.WriteEndElement(); // end SourceData
				}

				return sb.ToString();
			}
			set
			{
				// Null or empty input leaves the element unchanged; otherwise a path string is
				// required and the DRM and limit elements are optional.
				if (string.IsNullOrEmpty(value)) return;

				// parse the xml
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(value);

				// look for path deets
				XmlNode node = doc.DocumentElement.SelectSingleNode("PathData/CutArt/PathStr");

				// version 1 path data
				if (node == null)
					node = doc.DocumentElement.SelectSingleNode("Data/CutArtStr");

				// Both the SourceData form from the getter and the CutArt-rooted form from
				// SaveCutArt are found, because both lookups are relative to the root element.
				if (node == null)
					throw new InvalidDataException("CurArtOpening.DataXML: Invalid XML Schema for CutArt");

				// get CutArtStr
				pathStr = node.InnerXml;
				
				// build the base circuits because we need change to force KAR being set
				BuildBaseCircuits();

				// get DRM
				node = doc.DocumentElement.SelectSingleNode("DRM/GUID");
				// new Guid throws on a malformed value, and Int32.Parse below does the same for a
				// non-numeric package number.
				if (node != null)
					contentID = new Guid(node.InnerText);

				node = doc.DocumentElement.SelectSingleNode("DRM/ContentID");
				if (node != null)
					packageNum = Int32.Parse(node.InnerText);

				// get limits
				node = doc.DocumentElement.SelectSingleNode("Limits");
				// Without a Limits element the earlier minimum sizes and forceKAR are kept.
				if (node == null) return;

				foreach (XmlNode childNode in node.ChildNodes)
					switch (childNode.Name) 
					{
						case "MinWidth":
							minWidth = childNode.InnerXml.ToFloat();
							break;
						case "MinHeight":
							minHeight = childNode.InnerXml.ToFloat();
							break;
						case "ForceKAR":
							// Accepts "1" or "true" in any case, so both the "1"/"0" form from
							// SaveCutArt and the "True"/"False" form from the getter read back
							// correctly.
							forceKAR = (childNode.InnerXml == "1" || childNode.InnerXml.ToLower() == "true");
							break;
					}
				}
		}
		
		public MasterType ContentType
		{
			get { return CutContent.CutArt.instance; }
		}

		public bool Mirror
		{
			get { return mirror; }
			set { mirror = value; }
		}

		public bool ForceKAR
		{
			get { return forceKAR; }
			set { forceKAR = value; }
		}

		public CutAsBevel CutAs
		{
			get { return cutAs; }
			set { cutAs = value; }
		}

		/// <summary>
		/// With a two-layer CutAs option the top layer's extents also serve as the bottom ones.
		/// </summary>
		public override LayerExtents BottomExtents
		{
			get { return (ToolUtil.IsTwoLayerCutAs(cutAs) ? topExtents : bottomExtents); }
		}

		public int PenNumber
		{
			get { return penNumber; }
			set { penNumber = value; }
		}
		public Color PenColor
		{
			get { return penColor; }
			set { penColor = value; }
		}

		public int BaseTotalLayers
		{
			get { return baseTotalLayers; }
		}
		public float BaseWidth
		{
			get { return baseWidth; }
		}
		public float BaseHeight
		{
			get { return baseHeight; }
		}
		public float MinWidth
		{
			// Example: minWidth 0 with baseWidth 4 gives 4; minWidth 1.5 gives 1.5.
			get { return (minWidth > 0 ? minWidth : baseWidth); }
		}
		public float MinHeight
		{
			get { return (minHeight > 0 ? minHeight : baseHeight); }
		}
		public string PathStr
		{
			get { return pathStr; }
			set { pathStr = value; }
		}


		/// <summary>
		/// Writes the CutArt-rooted schema, using the fallback MinWidth/MinHeight values and
		/// ForceKAR as "1" or "0". It encrypts the result with the CutArt key and stores "WCX", the
		/// cipher text and CRLF, which ConvertFromWCX strips back off; an existing file is
		/// overwritten.
		/// </summary>
		public void SaveCutArt(string fileName)
		{
			this.fileName = fileName;

			// build the cutart string
			StringBuilder sb = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(sb, Torriro.Common.Xml.GetCommonSettings()))
			{
				writer.WriteStartElement("CutArt");
					writer.WriteStartElement("DRM");
						writer.WriteStartElement("Title");
							writer.WriteElementString("ENU", this.fileName);
						writer.WriteEndElement();
						writer.WriteElementString("GUID", contentID.ToString());
						writer.WriteElementString("ContentID", packageNum.ToString());
					writer.WriteEndElement();
					writer.WriteStartElement("Limits");
						writer.WriteElementString("MinWidth", MinWidth.ToString());
						writer.WriteElementString("MinHeight", MinHeight.ToString());
						writer.WriteElementString("ForceKAR", (forceKAR ? "1" : "0"));
					writer.WriteEndElement();
					writer.WriteStartElement("Data");
						writer.WriteElementString("CutArtStr", pathStr);
					writer.WriteEndElement();
				writer.WriteEndElement();
			}

			// encrypt it
			string encData = new FileEncryption().Encrypt(new EncryptionKey(EncryptionKey.KeyType.CutArt), sb.ToString());

			// write it out
			File.WriteAllText(fileName, "WCX" + encData + "\r\n");
		}

		public void ImportCutArtFile(string fileName)
		{
			ImportCutArtFile(fileName, true);
		}
		/// <summary>
		/// Resets the content ID and records the given name before loading. A bare file name with
		/// no folder is looked up in the CutArt folder under the designer path. calcBaseSize only
		/// affects WCX and ORN files; WCA and MW3 imports always rebuild the base circuits, and any
		/// other extension loads nothing.
		/// </summary>
		public void ImportCutArtFile(string fileName, bool calcBaseSize)
		{
			string		path		= fileName;
			contentID				= Guid.Empty;
			this.fileName			= fileName;

			// see if we need to format file name
			if (Path.GetFileName(fileName) == fileName)
				path = ApplicationPathUtil.MatDesignerPath + @"\CutArt\" + fileName;

			// see if it exists
			if (!File.Exists(path))
				throw new FileNotFoundException("File does not exist: '" + path + "'", path);

			// get file info
			FileInfo info = new FileInfo(path);
			// A zero-length file is rejected here, before any decoding.
			if (info == null || info.Length == 0)
				throw new ReadFileException("File empty or corrupted: " + path);

			if (info.Extension.ToUpper() == ".WCX")
				ConvertFromWCX(info, calcBaseSize);
			else if (info.Extension.ToUpper() == ".ORN")
				ConvertFromWIZORN(info, calcBaseSize);
			else if (info.Extension.ToUpper() == ".WCA")
			{
				ConvertFromWCA(info);
				BuildBaseCircuits();
			}
			else if (info.Extension.ToUpper() == ".MWA" || info.Extension.ToUpper() == ".MW3")
			{
				ConvertFromMW3(info);
				BuildBaseCircuits();
			}
		}

		/// <summary>
		/// Uses the same framing as SaveCutArt but encrypts the SourceData XML from DataXML; the
		/// second lookup path in ConvertFromWCX reads this form back. The framed string is
		/// converted to ASCII bytes.
		/// </summary>
		public byte[] GetCutArtData()
		{
			FileEncryption encrpytor = new FileEncryption();

			string encData = "WCX" + encrpytor.Encrypt(new EncryptionKey(EncryptionKey.KeyType.CutArt), this.DataXML) + "\r\n";

			return Encoding.ASCII.GetBytes(encData);
		}

		private void ConvertFromWCX(FileInfo fileInfo, bool calcBaseSize)
		{
			if (fileInfo == null)
				throw new ArgumentNullException("fileInfo");

			// open and decode it
			string content = File.ReadAllText(fileInfo.FullName);
			// Drops the three-character prefix and the two trailing characters, so a 10-character
			// file keeps characters 3 to 7; failures inside the try below are only written to the
			// console.
			content = content.Substring(3, content.Length - 5);

			try 
			{
				// decypt the contents
				string contentXML = new FileEncryption().Decrypt(new EncryptionKey(EncryptionKey.KeyType.CutArt), content);

				// convert to image
				ConvertFromWCX(contentXML, calcBaseSize);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Reads the DRM through ContentDRM, then the path string from the CutArt schema or,
		/// failing that, the SourceData schema. Leading layers with fewer than two real circuits
		/// are dropped.
		/// </summary>
		private void ConvertFromWCX(string contentXML, bool calcBaseSize)
		{
			if (string.IsNullOrEmpty(contentXML))
				throw new ArgumentNullException("contentXML");

			// Any exception in this block is caught and ignored, so a bad document leaves whatever
			// fields were already set.
			try 
			{
				// parse the xml
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(contentXML);

				// look for the drm tag
				XmlNode node = doc.SelectSingleNode("CutArt/DRM");

				// Import DRM
				if (node != null) 
				{
					ContentDRM drm = new ContentDRM();
					drm.ImportMatDesignerDRM(node);
					this.contentID = drm.ContentID;
					this.packageNum = drm.PackageNum;
				}

				// export CutArt contents
				node = doc.SelectSingleNode("CutArt/Data/CutArtStr");

				if (node == null)			//try version 2 schema
					node = doc.SelectSingleNode("SourceData/PathData/CutArt/PathStr");

				if (node != null) 
				{
					pathStr = this.RemoveEmptyLayers(node.InnerXml);
					if (calcBaseSize)
						BuildBaseCircuits();
				}

				// get limits
				node = doc.SelectSingleNode("CutArt/Limits");

				// Limits are only read from the CutArt schema.
				if (node != null) 
				{
					foreach (XmlNode childNode in node.ChildNodes)
						switch (childNode.Name) 
						{
							case "MinWidth":
								minWidth = childNode.InnerXml.ToFloat();
								break;
							case "MinHeight":
								minHeight = childNode.InnerXml.ToFloat();
								break;
							case "ForceKAR":
								forceKAR = (childNode.InnerXml == "1" || childNode.InnerXml.ToLower() == "true");
								break;
						}
				}

				// check limits for skewed values
				if (baseWidth > 0 && minWidth > baseWidth)
					minWidth = baseWidth;

				// Minimums larger than a known base size are clamped to it; e.g. base width 3 and
				// MinWidth 5 give 3. With no base size yet (zero), nothing is clamped.
				if (baseHeight > 0 && minHeight > baseHeight)
					minHeight = baseHeight;
			} 
			catch (Exception) {}
		}

		private void ConvertFromWIZORN(FileInfo fileInfo, bool calcBaseSize)
		{
			if (fileInfo == null)
				throw new ArgumentNullException("fileInfo");

			// open and decode it
			string content = File.ReadAllText(fileInfo.FullName);
			// Uses the same framing as WCX files but decrypts with the CutArtUnmartable key.
			content = content.Substring(3, content.Length - 5);

			try 
			{
				// decypt the contents
				string contentXML = new FileEncryption().Decrypt(new EncryptionKey(EncryptionKey.KeyType.CutArtUnmartable), content);

				// convert to image
				ConvertFromWIZORN(contentXML, calcBaseSize);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		private void ConvertFromWIZORN(string contentXML, bool calcBaseSize)
		{
			if (string.IsNullOrEmpty(contentXML))
				throw new ArgumentNullException("contentXML");

			try 
			{
				// parse the xml
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(contentXML);

				// export CutArt contents
				XmlNode node = doc.SelectSingleNode("Breaker/PathStr");
				if (node != null) 
				{
					pathStr = this.RemoveEmptyLayers(node.InnerXml);
					if (calcBaseSize)
						BuildBaseCircuits();
				}

				// check for new limits elements
				node = doc.SelectSingleNode("Breaker/Limits");
				if (node != null) 
				{
					foreach (XmlNode cNode in node.ChildNodes)
						switch (cNode.Name) 
						{
							case "MinWidth":
								minWidth = cNode.InnerXml.ToFloat();
								break;
							case "MinHeight":
								minHeight = cNode.InnerXml.ToFloat();
								break;
						}
				}
				
				node = doc.SelectSingleNode("Breaker/KAR");
				if (node != null) 
				{
					// Only the text "true" in any case turns KAR on; any other value, "1"
					// included, turns it off.
					forceKAR = (node.InnerXml.ToLower() == "true" ? true : false);
				}

				// check limits for skewed values
				if (baseWidth > 0 && minWidth > baseWidth)
					minWidth = baseWidth;

				if (baseHeight > 0 && minHeight > baseHeight)
					minHeight = baseHeight;
			} 
			catch (Exception) {}
		}

		private void ConvertFromWCA(FileInfo fileInfo)
		{
			if (fileInfo == null) throw new ArgumentNullException("fileInfo");

			// Each record is 17 bytes: X and Y as 8-byte doubles and a one-byte type, so a
			// 170-byte file holds 10 records and a trailing partial record is ignored. A read
			// error ends the loop early and keeps the records read so far; the reader is closed
			// either way.
			long numRecords = fileInfo.Length / 17;
			List<CutArtEnt> cutartData = new List<CutArtEnt>();

			// read in the file
			BinaryReader r = new BinaryReader(File.Open(fileInfo.FullName, FileMode.Open, FileAccess.Read));

			CutArtEnt ent;
			EdgeRect extent = new EdgeRect();
			extent.ResetMaxValue();

			try 
			{
				for (long i = 0; i < numRecords; i++) 
				{
					// read it out
					ent = new CutArtEnt();
					ent.X = r.ReadDouble().ToFloat<double>();
					ent.Y = r.ReadDouble().ToFloat<double>();
					ent.Type = (CATypes)r.ReadByte();

					// add to our list
					cutartData.Add(ent);

					TestExtents(ent.X, ent.Y, ref extent);
				}
			} 
			catch (Exception) {}
			finally { r.Close(); }

			pathStr = RemoveEmptyLayers(WCAToPathStr(cutartData));
		}

		/// <summary>
		/// Parses the text format line by line. After the header marker, lines starting with '&gt;'
		/// add a straight segment, ')' adds an arc from the current point, 'C' with value 2
		/// switches the current circuit to the VG bevel tool, and 'L' raises the layer for later
		/// circuits. 'R' closes the circuit and starts the next one from the following line.
		/// Reading stops at "[EndFile]", an empty line or end of file, and each finished circuit is
		/// reversed before it is added.
		/// </summary>
		private void ConvertFromMW3(FileInfo fileInfo)
		{
			if (!File.Exists(fileInfo.FullName)) return;

			circuits = new Circuits();
			EdgeRect extents = new EdgeRect();
			extents.ResetMaxValue();
			string line = string.Empty;
			int curLayer = 0;

			using (StreamReader r = new StreamReader(fileInfo.FullName)) 
			{
				// see if we are starting with body
				bool found = false;
				// Skips lines until one of the three body markers appears; an empty line or end of
				// file also ends the scan.
				while (!found) 
				{
					line = r.ReadLine();
					if (string.IsNullOrEmpty(line))
						break;

					if (line == "[Body]" || line == "LayerBg:1" || line == "RapidMv:")
						found = true;
				}

				// is body?
				if (line == "[Body]")
					line = r.ReadLine();

				// is LayerBg:1?
				if (line == "LayerBg:1")
					line = r.ReadLine();

				// One more line is read and parsed as the first circuit's start point.
				line = r.ReadLine();
				PointF point = this.ParseLine(line);

				// start that circuit
				Circuit circuit = new Circuit(new CMCBevelTool(BevelToolType.Normal), 0);
				circuit.PathStart(point.X, point.Y);

				// create rest of it
				do 
				{
					if (!string.IsNullOrEmpty(line)) 
					{
						switch (line[0]) 
						{
							case '>':
								point = this.ParseLine(line);
								circuit.PathLine(point.X, point.Y);
								TestExtents(point.X, point.Y, ref extents);
								break;
							case ')':
								PointF[] pts = this.ParseArc(line, point);
								circuit.PathArc(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
								TestExtents(pts[0].X, pts[0].Y, ref extents);
								TestExtents(pts[1].X, pts[1].Y, ref extents);
								point = pts[1];
								break;
							case 'C':
								int ptr = line.IndexOf(':');
								// A line with no colon counts as value 1, which keeps the normal
								// tool.
								int drop = (ptr > -1 ? line.Substring(ptr + 1).ToInt() : 1);
								if (drop == 2)
									circuit.Tool = new CMCBevelTool(BevelToolType.VG);
								break;
							case 'L':
								curLayer++;
								break;
							case 'R':
								// flip the circuit around
								circuit.Reverse();
								circuits.Add(circuit);

								// read the new circuit start
								line = r.ReadLine();
								point = ParseLine(line);

								// start it
								circuit = new Circuit(new CMCBevelTool(BevelToolType.Normal), curLayer);
								circuit.PathStart(point.X, point.Y);
								TestExtents(point.X, point.Y, ref extents);
								break;
						}
					}
					line = r.ReadLine();
				} 
				while (line != "[EndFile]" && !string.IsNullOrEmpty(line));

				// flip the circuit around
				circuit.Reverse();
				circuits.Add(circuit);
			}

			// reposition all
			int totalLayers = 0;
			foreach (Circuit cs in circuits) 
			{
				cs.Translate(-extents.Right, -extents.Bottom);
				if (cs.Layer > totalLayers)
					totalLayers = cs.Layer;
			}

			// Layers are numbered from zero, so a highest layer of 2 gives a total of 3; the path
			// string is then generated from the new circuits.
			this.totalLayers = totalLayers + 1;
			this.pathStr = RemoveEmptyLayers(PathStringUtil.Generate(this));
		}

		// converts every WCA file in the folder and its subfolders to a WCX file
		public static void ConvertWCAToWCX(string folder, double tangentThreshold)
		{
			// Recurses depth first into every subfolder. Each converted art gets a fresh content
			// GUID and has its circuits tangified with the given threshold. It is saved beside the
			// source with a .WCX extension, replacing any existing file.
			foreach (string file in Directory.GetFiles(folder, "*.WCA"))
			{
				CutArtOpening co = new CutArtOpening();
				co.ImportCutArtFile(file);
				co.ContentID = Guid.NewGuid();

				foreach (Circuit cs in co.Circuits)
					cs.Tangify(tangentThreshold);

				co.SaveCutArt(Path.ChangeExtension(file, ".WCX"));
			}

			foreach (string subFolder in Directory.GetDirectories(folder))
				ConvertWCAToWCX(subFolder, tangentThreshold);
		}

		/// <summary>
		/// Splits on spaces, drops the first two characters of the first token and the first
		/// character of the second, then parses X and Y; an empty line gives (0,0).
		/// </summary>
		private PointF ParseLine(string line)
		{
			if (string.IsNullOrEmpty(line))
				return PointF.Empty;

			string[] portions = line.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			float x = portions[0].Substring(2).ToFloat();
			float y = portions[1].Substring(1).ToFloat();

			return new PointF(x, y);
		}

		/// <summary>
		/// Tokens are radius, start angle and sweep angle, with both angles converted from degrees
		/// to radians. The centre lies one radius back from the start along the start angle, and
		/// the result holds the point at half the sweep and the end point. Example: start (1,0),
		/// radius 1, start 0° and sweep 90° give centre (0,0), midpoint (0.707,0.707) and end
		/// (0,1).
		/// </summary>
		private PointF[] ParseArc(string line, PointF start)
		{
			string[] portions = line.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			float rd = portions[0].Substring(2).ToFloat();
			float st = portions[1].Substring(1).ToFloat() * (float)Math.PI / 180f;
			float sz = portions[2].Substring(1).ToFloat() * (float)Math.PI / 180f;

			float cx = start.X - (float)Math.Cos(st) * rd;
			float cy = start.Y - (float)Math.Sin(st) * rd;

			PointF[] pts = new PointF[2];

			// intermediate
			pts[0] = new PointF(cx + (float)Math.Cos(st + sz / 2) * rd, cy + (float)Math.Sin(st + sz / 2) * rd);

			// end point
			pts[1] = new PointF(cx + (float)Math.Cos(st + sz) * rd, cy + (float)Math.Sin(st + sz) * rd);

			return pts;
		}

		/// <summary>
		/// Turns the flat WCA records into circuits. Every stop record adds a layer, and a
		/// circuit's layer is totalLayers minus the running count, so earlier circuits get higher
		/// layers: with two stops totalLayers is 3 and circuits fall on layers 2, 1 and 0 in turn.
		/// A start record closes the previous circuit and opens a new one whose bevel tool comes
		/// from the start's type, combined with cutAs and penNumber.
		/// </summary>
		private string WCAToPathStr(List<CutArtEnt> cutartData)
		{
			if (cutartData.Count == 0)
				return string.Empty;

			// count total layers (1 + count of stops)
			int totalLayers = 1;

			foreach (CutArtEnt ent in cutartData)
				if (ent.Type == CATypes.caStop)
					totalLayers++;

			this.totalLayers = totalLayers;

			// build the circuits
			circuits				= new Circuits();
			Circuit cs				= null;

			int i					= 0;										// loop counter
			bool stopFlag			= false;									// flag to stop processing loop
			bool startFound			= false;									// test flag for starts already seen
			int layer				= 1;										// initial layer (ascending: 1 - start count)

			while (!stopFlag) 
			{
				CutArtEnt ent = cutartData[i];

				switch (ent.Type) 
				{
					case CATypes.caStart:
					case CATypes.caStartFOF:
					case CATypes.caStartFOR:
					case CATypes.caStartVG:
					case CATypes.caStartRB:
						if (startFound)
							circuits.Add(cs);
						else
							startFound		= true;

						BevelToolType toolType	= BevelToolType.Normal;

						if (ent.Type == CATypes.caStart)
							toolType	= BevelToolType.Normal;
						if (ent.Type == CATypes.caStartFOF)
							toolType	= BevelToolType.Drop;
						if (ent.Type == CATypes.caStartFOR)
							toolType	= BevelToolType.RBDrop;
						if (ent.Type == CATypes.caStartVG)
							toolType	= BevelToolType.VG;
						if (ent.Type == CATypes.caStartRB)
							toolType	= BevelToolType.RB;

						cs				= new Circuit(CMCTool.ToolFromCutAs(cutAs, new CMCBevelTool(toolType), penNumber), totalLayers - layer);
						cs.PathStart(ent.X, ent.Y);
						break;
					case CATypes.caStop:
						layer++;
						break;
					case CATypes.caLine:
						// A line record with no open circuit starts one with the normal tool at
						// its point.
						if (cs == null) 
						{
							cs = new Circuit(CMCTool.ToolFromCutAs(cutAs, new CMCBevelTool(BevelToolType.Normal), penNumber), totalLayers - layer);
							cs.PathStart(ent.X, ent.Y);
						} 
						else 
						{
							cs.PathLine(ent.X, ent.Y);
						}
						break;
					case CATypes.caArc:
						// Arc, circle and elliptical-arc records take their second point from the
						// next record, which the extra i++ consumes.
						cs.PathArc(ent.X, ent.Y, cutartData[i + 1].X, cutartData[i + 1].Y);
						i++;
						break;
					case CATypes.caCircle:
						// The diameter is the Y difference between the two records and is used for
						// both axes.
						double diameter = ent.Y - cutartData[i + 1].Y;
						cs.PathEllipse(new PointD(ent.X, ent.Y), new PointD(diameter, diameter));
						i++;
						break;
					case CATypes.caEllipArc:
						cs.PathEllipArc(ent.X, ent.Y, cutartData[i + 1].X, cutartData[i + 1].Y);
						i++;
						break;
					case CATypes.caSpline:
						List<PointD> points = new List<PointD>();
						// Collects the run of spline records plus the first non-spline record as
						// the end point; i is left on that record, so the i++ below moves past it.
						while (ent.Type == CATypes.caSpline) 
						{
							points.Add(new PointD(ent.X, ent.Y));
							i++;
							ent = cutartData[i];
						}

						points.Add(new PointD(ent.X, ent.Y));
						cs.PathSpline(points.ToArray());
						break;
				}

				// read the next
				i++;
				// Reaching the end of the records adds the open circuit, if any.
				if (i >= cutartData.Count) 
				{
					if (cs != null)
						circuits.Add(cs);

					stopFlag = true;
					break;
				}
			}

			// mirror the circuits
			MirrorCircuits();

			// generate the string
			return PathStringUtil.Generate(this);
		}

		/// <summary>
		/// Drops leading layers until one has at least two circuits whose text does not start with
		/// U or B; that layer and every later one are kept, each followed by '*'. Example:
		/// "U1;A;*A;B;C;*X;*" gives "A;B;C;*X;*". If no layer qualifies, the result is empty.
		/// </summary>
		private string RemoveEmptyLayers(string path)
		{
			// start a string builder
			StringBuilder sb = new StringBuilder();
			string[] layers = path.Split("*".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

			int circuitCount;
			bool valid = false;
			foreach (string layer in layers)
			{
				// if layer is valid, just use it
				if (!valid)
				{
					// count circuits in layer
					string[] circuits = layer.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
					circuitCount = 0;

					foreach (string cs in circuits)
					{
						// don't count user layers (U) or base layers (B)
						if (cs[0] != 'U' && cs[0] != 'B') circuitCount++;
						if (circuitCount > 1)
						{
							// we have something to use
							sb.Append(layer + "*");

							// all other layers are good (shorter)
							valid = true;
							break;
						}
					}
				}
				else
					sb.Append(layer + "*");
			}

			return sb.ToString();
		}

		#region BaseElement
		/// <summary>
		/// Rebuilds the drawn circuits from a fresh copy of the base circuits each time, so scaling
		/// and tool changes do not compound across calls. Without a path string the method returns
		/// before the base element is built.
		/// </summary>
		public override void BuildElement()
		{
			// if no path, bail out
			if (string.IsNullOrEmpty(pathStr)) return;

			// if for some reason, there are no base circuits, construct what we know about them
			if (baseCircuits == null) BuildBaseCircuits();

			// get circuits from base
			circuits = new Circuits(baseCircuits);

			if (baseWidth > 0 || baseHeight > 0)
			{
				// A pending change direction, or a change to only one of Width and Height,
				// recomputes the other from the base ratio and clears the flag: base 4 by 2 with
				// Width set to 6 gives Height 6 / 4 * 2 = 3.
				if (forceKAR && baseHeight > 0)
				{
					// check for KAR change
					if (ChangeDirection == ChangeDirection.Vertical)
					{
						Width = Height / baseHeight * baseWidth;
						ChangeDirection = ChangeDirection.None;
					}
					else if (ChangeDirection == ChangeDirection.Horizontal)
					{
						Height = Width / baseWidth * baseHeight;
						ChangeDirection = ChangeDirection.None;
					}
					else if (WidthChanged && !HeightChanged)
					{
						Height = Width / baseWidth * baseHeight;
						WidthChanged = false;
						HeightChanged = false;
					}
					else if (!WidthChanged && HeightChanged)
					{
						Width = Height / baseHeight * baseWidth;
						WidthChanged = false;
						HeightChanged = false;
					}
				}

				// make sure CutAs and Pen Pressure is valid
				if (!CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromCutAsBevel(cutAs)))
				{
					// use default tool
					cutAs = 0;
					// An unlicensed CutAs option falls back to the enum's default value, with pen
					// 0 and a black pen colour.
					penNumber = 0;
					penColor = Color.Black;
				}

				// scale the draw primitives
				Matrix mat = mirror ? new Matrix(-1, 0, 0, 1, Width, 0) : new Matrix();

				// Scale factors map the base size to the current size, or stay 1 when either is
				// zero. The matrix applies the scale first and the mirror second, so with base
				// width 4, Width 8 and mirroring on, x = 1 becomes 2 and then 8 - 2 = 6.
				float scaleX = Width > 0 && baseWidth > 0 ? Width / baseWidth : 1;
				float scaleY = Height > 0 && baseHeight > 0 ? Height / baseHeight : 1;
				mat.Scale(scaleX, scaleY);

				// i walks baseCircuits in step with circuits, which relies on circuits being a
				// copy of baseCircuits in the same order.
				int i = 0;
				foreach (Circuit cs in circuits)
				{
					// adjust the two layer cutas tools
					if (ToolUtil.IsTwoLayerCutAs(cutAs) && ToolUtil.IsDrop(cs.Tool)) 
					{
						// Under a two-layer CutAs option, drop-tool circuits move up one layer and
						// their path is reversed.
						cs.Layer++;
						cs.Path.Reverse();
					}

					// reverse all circuits for drop cutas option
					if (ToolUtil.IsDropCutAs(cutAs)) 
					{
						cs.Reverse();
					}

					// set the pen number
					if (CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromTool(cs.Tool)) || CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromCutAsBevel(cutAs)))
					{ 
						// A tool is applied only when the circuit's own tool or the CutAs tool is
						// licensed; otherwise the normal tool is used. UseNative restores each
						// circuit's base tool when that tool is licensed, and any other option
						// builds the CutAs tool from the circuit's bevel tool and pen number.
						if (cutAs == CutAsBevel.UseNative)
						{
							// only use the native tool if we have the tool license, otherwise, replace with a normal tool
							if (CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromTool(baseCircuits[i].Tool)))
								cs.Tool = baseCircuits[i].Tool;
							else
								cs.Tool = new CMCBevelTool(BevelToolType.Normal);
						}
						else
							cs.Tool = CMCTool.ToolFromCutAs(cutAs, CMCTool.GetBevelTool(cs.Tool as CMCTool), penNumber);
				}
					else
					cs.Tool = new CMCBevelTool(BevelToolType.Normal);
					
					cs.Path.Transform(mat);
					cs.Scale(scaleX, scaleY);

					if (mirror)
					{
						cs.Reverse();
						cs.Mirror(Width);
					}

					i++;
				}
			}

			// call parent
			base.BuildElement();
		}

		/// <summary>
		/// After the base class converts its own state, scales the minimum sizes and the base
		/// circuits and sizes by the inches-to-current-unit factor.
		/// </summary>
		public override void ConvertToCurrentUOM(MasterType recordUOM)
		{
			float factor = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

			// call parent for circuits
			base.ConvertToCurrentUOM(recordUOM);

			// convert our limits for this UOM
			minWidth		*= factor;
			minHeight		*= factor;

			// adjust the base size to the current UOM
			ScaleBaseCircuits(factor);
		}
		/// <summary>
		/// Rescales only the base circuits and base sizes; the minimum sizes and the current
		/// circuits stay as they are.
		/// </summary>
		public void AdjustForCurrentUOM()
		{
			float factor = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
			ScaleBaseCircuits(factor);
		}
		#endregion

		#region Utility Functions

		/// <summary>
		/// TotalLayers becomes the number of '*'-separated layers in pathStr. Circuits with a
		/// non-drop bevel tool have both the circuit and its path reversed; other tools are left as
		/// parsed. The base size is then measured from the result.
		/// </summary>
		private void BuildBaseCircuits()
		{
			if (string.IsNullOrEmpty(pathStr)) return;

			// get the count
			string[] layers = pathStr.Split("*".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			TotalLayers = layers.Length;

			// create the circuits
			baseCircuits = new Circuits();
			PathStringUtil.Parse(pathStr, baseCircuits, 0, true);

			// account for top down reading of the path data
			CMCBevelTool bTool;
			foreach (Circuit cs in baseCircuits)
			{
				// get the tool
				bTool = cs.Tool as CMCBevelTool;

				// reverse points for non drop tools
				if (bTool != null && !ToolUtil.IsDrop(bTool))
				{
					cs.Reverse();
					cs.Path.Reverse();
				}
			}
			baseTotalLayers = TotalLayers;

			// set the base sizes
			SetBaseSizeFromCircuits();
		}

		/// <summary>
		/// Uses the raw minimum fields rather than the MinWidth/MinHeight fallbacks, so an unset
		/// (zero) minimum never enlarges the element.
		/// </summary>
		public void ForceMinSize()
		{
			if (Height < minHeight)
				Height = minHeight;
			if (Width < minWidth)
				Width = minWidth;
		}

		// mirrors circuits horizontally
		private void MirrorCircuits()
		{
			// Maps each x to Width - x using the element's current Width, then reverses the path.
			Matrix mat = new Matrix(-1, 0, 0, 1, Width, 0);

			foreach (Circuit cs in circuits)
			{
				cs.Path.Transform(mat);
				cs.Path.Reverse();
				cs.Mirror(Width);
			}
		}

		// scales base circuits to adjust for the current UOM
		private void ScaleBaseCircuits(float uomFactor)
		{
			// if no path, bail out
			if (baseCircuits == null) return;

			// scale the draw primitives
			Matrix mat = new Matrix();
			mat.Scale(uomFactor, uomFactor);
			foreach (Circuit cs in baseCircuits)
			{
				cs.Scale(uomFactor, uomFactor);
				cs.Path.Transform(mat);
			}

			// scale base size
			int digits = CoreGlobals.CurrentUOMRoundDigits;
			// Base sizes are rounded to the unit's digits; e.g. width 3 with factor 2.54 and 2
			// digits gives 7.62.
			baseWidth = (float)Math.Round(baseWidth * uomFactor, digits);
			baseHeight = (float)Math.Round(baseHeight * uomFactor, digits);
		}

		private void SetBaseSizeFromCircuits()
		{
			baseWidth = 0;
			baseHeight = 0;

			// With no base circuits the base size stays 0 by 0, and BuildElement then skips all
			// scaling.
			if (baseCircuits == null || baseCircuits.Count == 0) return;

			EdgeRect extent = new EdgeRect();
			extent.ResetMaxValue();
			foreach (Circuit cs in baseCircuits)
			{
				foreach (CircuitEntity ent in cs.Entities)
					for (int i = 0; i < ent.Points.Length; i++)
						TestExtents((float)ent.Points[i].X, (float)ent.Points[i].Y, ref extent);
			}

			// The size comes from the extent of every point of every entity in the base circuits.
			baseWidth = extent.TotalHorz;
			baseHeight = extent.TotalVert;
		}

		public void SetToolTypeFromCircuits()
		{
			if (baseCircuits == null || baseCircuits.Count == 0) return;

			// ensure all tools are valid for this device
			foreach (Circuit cs in baseCircuits)
				if (!CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromTool(cs.Tool)))
					cs.Tool = CMCTool.GetNormalTool(cs.Tool as CMCTool);

			// assume there is only one tool type for the cutart at import, just use the first one
			Tool[] tools = ToolUtil.GetTools(baseCircuits, true);
			// Any count other than exactly one distinct tool, including none, selects UseNative.
			// With a single tool, two-layer art turns the three upper-left CutAs options into
			// their two-layer conversions, and a pen tool copies its pen number, with 0 becoming
			// 1.
			if (tools.Length == 1)
			{
				cutAs = ToolUtil.CutAsFromTool(tools[0]);

				// adjust for two layer to one layer
				if (baseTotalLayers == 2)
				{
					switch (cutAs)
					{
						case CutAsBevel.UpperLeftCutAsNormal:
							cutAs = CutAsBevel.UpperLeftCutAsNormalTwoLayerConversion;
							break;
						case CutAsBevel.UpperLeftCutAsDrop:
							cutAs = CutAsBevel.UpperLeftCutAsDropTwoLayerConversion;
							break;
						case CutAsBevel.UpperLeftCutAsVGroove:
							cutAs = CutAsBevel.UpperLeftCutAsVGrooveTwoLayerConversion;
							break;
					}
				}

				// check for pen tools, if found, override the pen number from the circuit
				if (cutAs == CutAsBevel.UpperLeftCutAsPen)
				{
					CMCPenTool pTool = tools[0] as CMCPenTool;
					penNumber = pTool.PenNumber;
					if (penNumber == 0) penNumber = 1;
				}
			}
			// more than one type of tool, use third option
			else
				cutAs = CutAsBevel.UseNative;
		}

		/// <summary>
		/// Sets the raw minimums directly, without clamping them to the base size.
		/// </summary>
		public void SetMinSize(SizeF minSize)
		{
			minWidth = minSize.Width;
			minHeight = minSize.Height;
		}

		/// <summary>
		/// Callers start from an extent reset with ResetMaxValue; Bottom keeps the smallest Y and
		/// Top the largest.
		/// </summary>
		private void TestExtents(float X, float Y, ref EdgeRect extent)
		{
			if (X < extent.Left)
				extent.Left = X;
			if (X > extent.Right)
				extent.Right = X;

			if (Y < extent.Bottom)
				extent.Bottom = Y;
			if (Y > extent.Top)
				extent.Top = Y;
		}
		#endregion

		/// <summary>
		/// Checks the base circuits' native tools rather than the CutAs option that HasVGroove
		/// uses.
		/// </summary>
		public bool IsBaseVGroove()
		{
			// walk all circuits, return true if we find a vgroove
			foreach (Circuit cs in baseCircuits)
				if (ToolUtil.IsVGroove(cs.Tool)) return true;

			return false;			
		}

		public override bool HasVGroove
		{
			get { return (cutAs == CutAsBevel.UpperLeftCutAsVGroove || cutAs == CutAsBevel.UpperLeftCutAsVGrooveTwoLayerConversion); }
		}

		/// <summary>
		/// Returns TotalLayers without adjustment.
		/// </summary>
		public override int GetAdjustedLayerTotal()
		{
			return TotalLayers; 
		}

		/// <summary>
		/// Copies the settings and current circuits but not baseCircuits or the base sizes, so the
		/// clone's first BuildElement rebuilds its base circuits from pathStr. The clone also
		/// subscribes the same layersChanged handlers.
		/// </summary>
		public override BaseElement Clone()
		{
			// create a new cutart opening
			CutArtOpening co = new CutArtOpening();
			co.index				= this.index;
			co.position				= this.position;
			co.Rotation				= this.Rotation;
			co.Label				= this.Label;
			co.LockSize				= this.LockSize;
			co.Region				= this.Region;
			co.circuits				= new Circuits(this.circuits);
			co.bottomExtents		= new LayerExtents(this.bottomExtents);
			co.topExtents			= new LayerExtents(this.topExtents);
			co.bevels				= this.bevels;
			co.reveals				= this.reveals;
			co.totalLayers			= this.totalLayers;
			co.fileName				= this.fileName;
			co.cutAs				= this.cutAs;
			co.penNumber			= this.penNumber;
			co.penColor				= this.penColor;
			co.mirror				= this.mirror;
			co.contentID			= this.contentID;
			co.packageNum			= this.packageNum;
			co.pathStr				= this.pathStr;
			co.minWidth				= this.minWidth;
			co.minHeight			= this.minHeight;
			co.forceKAR				= this.forceKAR;

			// attach our grandchildren
			co.layersChanged		+= layersChanged;

			// return it
			return co;
		}

		/// <summary>
		/// Ignores elements of other types. Keeps this element's base circuits and sizes;
		/// BuildElement then regenerates circuits from them, replacing the copied circuits unless
		/// pathStr is empty.
		/// </summary>
		public override void Update(BaseElement element)
		{
			CutArtOpening co = element as CutArtOpening;
			if (co == null) return;

			index			= co.index;
			position		= co.position;
			this.Rotation	= co.Rotation;
			this.Label		= co.Label;
			this.LockSize	= co.LockSize;
			this.Region		= co.Region;
			circuits		= new Circuits(co.circuits);
			bevels			= co.bevels;
			reveals			= co.reveals;
			totalLayers		= co.totalLayers;
			fileName		= co.fileName;
			cutAs			= co.cutAs;
			penNumber		= co.penNumber;
			penColor		= co.penColor;
			mirror			= co.mirror;
			contentID		= co.contentID;
			packageNum		= co.packageNum;
			pathStr			= co.pathStr;
			minWidth		= co.minWidth;
			minHeight		= co.minHeight;
			forceKAR		= co.forceKAR;

			// build it
			BuildElement();
		}
		#endregion
	}
}
