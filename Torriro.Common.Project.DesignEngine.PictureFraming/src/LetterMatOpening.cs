/*
 * Models a mat opening cut in the shape of a line of text, whose letters come from a font file.
 * That file is either an encrypted XML envelope or a binary layout that is converted into the same
 * letter table when loaded. Loading runs through FileName, DataXML or the asset constructor into
 * ParseXML or UpdateFontDataFromFile, which fill lmxData and may set the cut style from the first
 * letter's path prefixes. Sizing runs through SetSizes and GetLetterSizes, which turn the
 * element's width and height into letter width and height scales and a kerning gap. BuildElement
 * then lays the letters out in reversed text order, turns their paths into circuits, assigns
 * licensed tools and layers, and hands off to the base class. The textChanged and directionChanged
 * flags set by the Text and Direction setters are read by sizing and layout, and are cleared in
 * GetLetterSizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Xml;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class LetterMatOpening : OpeningElement, IContentSource
	{
		/// <summary>
		/// Layout record for one letter, built by ProcessNewChar: the letter, its scaled width, the
		/// letter height and its offset inside the opening. BuildElement adjusts PosX for alignment
		/// and uses Pos as the letter's translation.
		/// </summary>
		private class TextLevelChar
		{
			private char letter;

			private float width;

			private float height;

			private PointF pos;

			public char Letter
			{
				get
				{
					return letter;
				}
				set
				{
					letter = value;
				}
			}

			public float Width
			{
				get
				{
					return width;
				}
				set
				{
					width = value;
				}
			}

			public float Height
			{
				get
				{
					return height;
				}
				set
				{
					height = value;
				}
			}

			public PointF Pos
			{
				get
				{
					return pos;
				}
				set
				{
					pos = value;
				}
			}

			/// <summary>
			/// Writes the pos field's X directly, because PointF is a struct and the Pos property
			/// returns a copy whose X cannot be assigned.
			/// </summary>
			public float PosX
			{
				get
				{
					return pos.X;
				}
				set
				{
					pos.X = value;
				}
			}

			public TextLevelChar(char letter, float width, float height, PointF pos)
			{
				this.letter = letter;
				this.width = width;
				this.height = height;
				this.pos = pos;
			}
		}

		/// <summary>
		/// Every load path in this class ends by setting LMX. LM2 is the default value, and only
		/// while it holds does ValidLetterChar limit text to ASCII letters and digits.
		/// </summary>
		private enum LetterMatType
		{
			LM2 = 0,
			LMX = 1
		}

		public const string CharMap = "!\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyzß\u017f€£¥¡¿ÀÁÂÄÅÃÆÇÈÉÊËÌÍÎÏÑÒÓÔÖÕØŒÙÚÛÜàáâäåãæçèéêëìíîïñòóôöõøœùúûü";

		private Guid contentID;

		private string fileName = string.Empty;

		private string fontName = string.Empty;

		/// <summary>
		/// Held in current units; DataXML and the parsers convert it to and from inches.
		/// </summary>
		private float minHeight;

		private FontAlignment alignment;

		/// <summary>
		/// Set by the Direction setter on a real change while DoUpdates is on. While it is set,
		/// BuildElement skips recentering, and GetLetterSizes clears it.
		/// </summary>
		private bool directionChanged;

		private FontDirection direction;

		/// <summary>
		/// Gap added after each letter in the layout direction. It starts at 0.25, is rescaled by
		/// ConvertToCurrentUOM and is replaced by SetSizes.
		/// </summary>
		private float kerning = 0.25f;

		/// <summary>
		/// These are scale factors applied to each glyph path in BuildElement. A letter's laid-out
		/// width is its font width from GetLetterWidth times letterWidth.
		/// </summary>
		private float letterWidth;

		private float letterHeight;

		/// <summary>
		/// Cache for LMXMaxHeight; zero means it has not been computed yet.
		/// </summary>
		private float lmxMaxHeight;

		private bool maintainRatio;

		/// <summary>
		/// Set by the Text setter on a real change while DoUpdates is on. While it is set,
		/// GetLetterSizes keeps the current letter scale instead of fitting it to the element size,
		/// and then clears it.
		/// </summary>
		private bool textChanged;

		private string text;

		private string title;

		/// <summary>
		/// Extra advance inserted for each space character; spaces themselves produce no circuits.
		/// </summary>
		private float tracking;

		private int sizeByTab;

		private CutAsBevel cutAs;

		private int penNumber;

		private ContentDRM drm;

		private Color penColor;

		private LetterMatType letterMatType;

		/// <summary>
		/// Letter table keyed by character, holding each glyph's path string and width. It is null
		/// until a font is loaded or a letter is added.
		/// </summary>
		private LMXData lmxData;

		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				// Setting the path loads the font at once without changing cutAs and refreshes the
				// cached max height. A missing file leaves fontName empty and lmxData as it was.
				fileName = value;
				fontName = (File.Exists(fileName) ? Path.GetFileName(value) : string.Empty);
				UpdateFontDataFromFile(false);
				lmxMaxHeight = GetLMXMaxHeight();
			}
		}

		public string FontName
		{
			get
			{
				return fontName;
			}
			set
			{
				// Only the file-name part is kept, so a full path and a bare name give the same
				// value.
				fontName = Path.GetFileName(value);
			}
		}

		public Guid ContentID
		{
			get
			{
				return contentID;
			}
			set
			{
				contentID = value;
			}
		}

		public float MinHeight
		{
			get
			{
				return minHeight;
			}
			set
			{
				minHeight = value;
			}
		}

		public FontAlignment Alignment
		{
			get
			{
				return alignment;
			}
			set
			{
				alignment = value;
			}
		}

		public FontDirection Direction
		{
			get
			{
				return direction;
			}
			set
			{
				// The flag is raised only while DoUpdates is on, and it stays raised until
				// GetLetterSizes clears it.
				directionChanged = direction != value && DoUpdates;
				direction = value;
			}
		}

		public float Kerning
		{
			get
			{
				return kerning;
			}
			set
			{
				kerning = value;
			}
		}

		public float LetterWidth
		{
			get
			{
				return letterWidth;
			}
			set
			{
				letterWidth = value;
			}
		}

		public float LetterHeight
		{
			get
			{
				return letterHeight;
			}
			set
			{
				letterHeight = value;
			}
		}

		public float LMXMaxHeight
		{
			get
			{
				// GetLMXMaxHeight returns 0 while no table is loaded, so this lazy check retries
				// on every read until data arrives; after that the cached 1 is kept.
				if (lmxMaxHeight == 0f)
				{
					lmxMaxHeight = GetLMXMaxHeight();
				}
				return lmxMaxHeight;
			}
			set
			{
				lmxMaxHeight = value;
			}
		}

		public bool MaintainRatio
		{
			get
			{
				return maintainRatio;
			}
			set
			{
				// Letters are refitted only on an actual change while DoUpdates is on; assigning
				// the same value does nothing.
				bool changed = maintainRatio != value && DoUpdates;
				maintainRatio = value;
				if (changed)
				{
					SetSizes();
				}
			}
		}

		/// <summary>
		/// Alias of MaintainRatio, matching the ForceKAR element that DataXML writes.
		/// </summary>
		public bool ForceKAR
		{
			get
			{
				return maintainRatio;
			}
			set
			{
				MaintainRatio = value;
			}
		}

		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				// Assigning the same string again clears a flag that is still pending.
				textChanged = (text != value && DoUpdates);
				text = value;
			}
		}

		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}

		public float Tracking
		{
			get
			{
				return tracking;
			}
			set
			{
				tracking = value;
			}
		}

		public int SizeByTab
		{
			get
			{
				return sizeByTab;
			}
			set
			{
				sizeByTab = value;
			}
		}

		public CutAsBevel CutAs
		{
			get
			{
				return cutAs;
			}
			set
			{
				cutAs = value;
			}
		}

		public int PenNumber
		{
			get
			{
				return penNumber;
			}
			set
			{
				penNumber = value;
			}
		}

		public ContentDRM DRM
		{
			get
			{
				return drm;
			}
			set
			{
				drm = value;
			}
		}

		public override LayerExtents TopExtents
		{
			get
			{
				// Returns a copy with BottomMost's Y forced to 0, keeping its X.
				LayerExtents result = topExtents;
				result.BottomMost = new PointF(result.BottomMost.X, 0f);
				return result;
			}
		}

		public override LayerExtents BottomExtents
		{
			get
			{
				// Two-layer cut styles report the top layer's extents for the bottom as well.
				LayerExtents layerExtents = ToolUtil.IsTwoLayerCutAs(cutAs) ? topExtents : bottomExtents;
				layerExtents.BottomMost = new PointF(layerExtents.BottomMost.X, 0f);
				return layerExtents;
			}
		}

		public Color PenColor
		{
			get
			{
				return penColor;
			}
			set
			{
				penColor = value;
			}
		}

		public MasterType ContentType => CutContent.LetterMat.instance;

		public bool Empty
		{
			get
			{
				// A missing table and an empty table both count as empty.
				if (lmxData != null)
				{
					return lmxData.Count == 0;
				}
				return true;
			}
		}

		public int TotalCharacters
		{
			get
			{
				if (lmxData != null)
				{
					return lmxData.Count;
				}
				return 0;
			}
		}

		public string DataXML
		{
			get
			{
				// Serialises a LetterMat element holding DRM (title, GUID, and the package number
				// as ContentID), Limits, and one Letter per character in lmxData's sorted order.
				// ParseXML reads this same layout back.
				StringBuilder stringBuilder = new StringBuilder();
				using (XmlWriter xmlWriter = XmlWriter.Create(stringBuilder, Xml.GetCommonSettings()))
				{
					xmlWriter.WriteStartElement("LetterMat");
					xmlWriter.WriteStartElement("DRM");
					xmlWriter.WriteStartElement("Title");
					xmlWriter.WriteElementString("ENU", title);
					xmlWriter.WriteEndElement();
					xmlWriter.WriteElementString("GUID", contentID.ToString());
					xmlWriter.WriteElementString("ContentID", drm.PackageNum.ToString());
					xmlWriter.WriteEndElement();
					xmlWriter.WriteStartElement("Limits");
					// MinHeight is stored in inches. With an adjustment of 25.4 and a minHeight of
					// 12.7 the element holds 0.5, and ParseXML multiplies it back to 12.7.
					xmlWriter.WriteElementString("MinHeight", (MinHeight / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches).ToString());
					xmlWriter.WriteElementString("ForceKAR", maintainRatio ? "1" : "0");
					xmlWriter.WriteEndElement();
					xmlWriter.WriteStartElement("Data");
					if (lmxData != null)
					{
						foreach (char sortedLetter in lmxData.GetSortedLetters())
						{
							LMXLetter? letter = lmxData.GetLetter(sortedLetter);
							if (letter.HasValue)
							{
								xmlWriter.WriteStartElement("Letter");
								xmlWriter.WriteElementString("Character", Xml.EscapeXml(letter.Value.Letter.ToString()));
								xmlWriter.WriteElementString("LetterWidth", letter.Value.Width.ToString());
								// Pen numbers are stripped from each path, so a P3 prefix is saved
								// as P.
								xmlWriter.WriteElementString("LetterStr", RemovePenNumbers(letter.Value.PathStr));
								xmlWriter.WriteEndElement();
							}
						}
					}
					xmlWriter.WriteEndElement();
					xmlWriter.WriteEndElement();
				}
				return stringBuilder.ToString();
			}
			set
			{
				// Null or empty input keeps the current data. Anything else is parsed with
				// setCutAs true, so the cut style may be reset from the first letter's path.
				if (!string.IsNullOrEmpty(value))
				{
					ParseXML(value, true);
				}
			}
		}

		public LetterMatOpening()
		{
			// Starts with an empty DRM record, one layer and ratio locking on; no font is loaded.
			drm = new ContentDRM();
			TotalLayers = 1;
			maintainRatio = true;
		}

		public LetterMatOpening(AssetRec asset)
			: this()
		{
			// Letter data comes from the decrypted asset. The stored lengths are then treated as
			// inches and converted to the current unit.
			FontName = Path.GetFileNameWithoutExtension(asset.FilePath);
			DataXML = AssetUtil.GetDecryptedAssetData(asset);
			lmxMaxHeight = GetLMXMaxHeight();
			// Assets without an ID get Guid.Empty.
			contentID = (asset.ID.HasValue ? asset.ID.Value : Guid.Empty);
			maintainRatio = true;
			ConvertToCurrentUOM(Torriro.Common.Core.Types.UnitOfMeasure.Inches.instance);
		}

		public LetterMatOpening(LetterMatOpening opening)
			: base(opening)
		{
			// Layout and cut settings are copied here. fileName and lmxData are private to this
			// class and are not assigned, so the copy reports Empty until a font is loaded into
			// it.
			alignment = opening.alignment;
			cutAs = opening.cutAs;
			penNumber = opening.penNumber;
			penColor = opening.penColor;
			direction = opening.direction;
			maintainRatio = opening.maintainRatio;
			totalLayers = opening.totalLayers;
			kerning = opening.kerning;
			tracking = opening.tracking;
			letterWidth = opening.letterWidth;
			letterHeight = opening.letterHeight;
			minHeight = opening.minHeight;
			sizeByTab = opening.sizeByTab;
			text = opening.text;
			title = opening.title;
			FontName = opening.fontName;
		}

		/// <summary>
		/// Reads only the DRM/ContentID value from an encrypted font file. Returns -1 when the file
		/// is missing, when decryption yields nothing, or when any parsing step throws.
		/// </summary>
		public static int GetLMXProductID(string fileName)
		{
			if (!File.Exists(fileName))
			{
				return -1;
			}

			string text = File.ReadAllText(fileName);
			// Strips the 3-character prefix and the 2-character line ending that SaveLetterMat
			// writes. A 20-character file keeps the 15 characters starting at index 3.
			text = text.Substring(3, text.Length - 5);
			try
			{
				FileEncryption fileEncryption = new FileEncryption();
				EncryptionKey key = new EncryptionKey(EncryptionKey.KeyType.LetterMat);
				string text2 = fileEncryption.Decrypt(key, text);
				if (string.IsNullOrEmpty(text2))
				{
					throw new Exception("Invalid font file format.");
				}

				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(text2);
				return Torriro.Common.Framework.ToInt(xmlDocument.DocumentElement.SelectSingleNode("DRM/ContentID").InnerXml);
			}
			catch (Exception)
			{
				return -1;
			}
		}

		public byte[] GetFontData()
		{
			FileEncryption fileEncryption = new FileEncryption();
			EncryptionKey key = new EncryptionKey(EncryptionKey.KeyType.LetterMat);
			// Builds the same envelope as SaveLetterMat but returns it as ASCII bytes instead of
			// writing it to disk.
			string s = "LMX" + fileEncryption.Encrypt(key, DataXML) + "\r\n";
			return Encoding.ASCII.GetBytes(s);
		}

		public void SaveLetterMat(string fileName)
		{
			FileEncryption fileEncryption = new FileEncryption();
			EncryptionKey key = new EncryptionKey(EncryptionKey.KeyType.LetterMat);
			string contents = fileEncryption.Encrypt(key, DataXML);
			File.WriteAllText(fileName, "LMX" + contents + "\r\n");
			// Records the saved path but does not reload from it.
			this.fileName = fileName;
		}

		public void ParseXML(string xml, bool setCutAs)
		{
			// Rebuilds the title, DRM, minimum height and letter table from LetterMat XML. The
			// DRM/Title/ENU node must exist, because its InnerText is read without a null check.
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(xml);
			XmlElement documentElement = xmlDocument.DocumentElement;
			XmlNode xmlNode = documentElement.SelectSingleNode("DRM/Title/ENU");
			title = xmlNode.InnerText;
			if (title == string.Empty)
			{
				// An empty title falls back to the current font file's name without its extension.
				title = Path.GetFileNameWithoutExtension(fileName);
			}

			XmlNode node = documentElement.SelectSingleNode("DRM");
			drm = new ContentDRM();
			drm.ImportMatDesignerDRM(node);
			contentID = drm.ContentID;
			_ = drm.PackageNum;
			XmlNode xmlNode2 = documentElement.SelectSingleNode("Limits/MinHeight");
			if (xmlNode2 != null)
			{
				minHeight = Torriro.Common.Framework.ToFloat(xmlNode2.InnerText) * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
			}

			XmlNode xmlNode3 = documentElement.SelectSingleNode("Data");
			// Without a Data node, the existing lmxData and letterMatType are left as they were.
			if (xmlNode3 == null)
			{
				return;
			}

			lmxData = new LMXData();
			foreach (XmlNode letterNode in xmlNode3.ChildNodes)
			{
				// Only Letter children are read. Within each, Character, LetterWidth and LetterStr
				// may come in any order, and a missing field keeps its default value.
				if (!(letterNode.Name == "Letter"))
				{
					continue;
				}

				LMXLetter letter;
				letter = default(LMXLetter);
				foreach (XmlNode childNode in letterNode.ChildNodes)
				{
					switch (childNode.Name)
					{
						case "Character":
						{
							string xMLValue = Xml.GetXMLValue(childNode);
							// Multi-character values are escaped forms. A leading '#' causes every
							// '#' to become '&' (so #amp; becomes &amp;) before Xml.UnEscapeXml
							// runs. Convert.ToChar then throws unless exactly one character
							// remains.
							if (xMLValue.Length > 1)
							{
								if (xMLValue[0] == '#')
								{
									xMLValue = xMLValue.Replace('#', '&');
								}
								xMLValue = Xml.UnEscapeXml(xMLValue);
							}
							letter.Letter = Convert.ToChar(xMLValue);
							continue;
						}
						case "LetterWidth":
							letter.Width = Torriro.Common.Framework.ToFloat(Xml.GetXMLValue(childNode));
							continue;
						case "LetterStr":
							break;
						default:
							continue;
					}
					letter.PathStr = Xml.GetXMLValue(childNode);
					// Only the first letter's path decides the cut style, because lmxData is still
					// empty while the first Letter element is read.
					if (setCutAs && lmxData.Count == 0)
					{
						SetCutAsFromPath(letter.PathStr);
					}
				}
				lmxData.AddLetter(letter);
			}
			// Marks the font as LMX, so from now on ValidLetterChar accepts every character.
			letterMatType = LetterMatType.LMX;
		}

		private LMXData ConvertLM2ToLMX(LM2Data input)
		{
			// Builds an LMX table from a binary font by parsing each of the 62 digits and ASCII
			// letters from the file with a normal bevel and pen 0, then turning the circuits into
			// path strings at scale 1. The string's order matches GetSeekNum's indices, so
			// LetterWidths[i] belongs to text[i].
			if (input == null)
			{
				return null;
			}

			string text = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
			LMXData lMXData = new LMXData();
			for (int i = 0; i < text.Length; i++)
			{
				Circuits circuits = ParseLetterMatLetter(text[i], input, CutAsBevel.Normal, 0);
				LMXLetter lMXLetter;
				lMXLetter = default(LMXLetter);
				lMXLetter.Letter = text[i];
				lMXLetter.PathStr = PathStringUtil.Generate(circuits, 1f);
				lMXLetter.Width = input.LetterWidths[i];
				lMXData.AddLetter(lMXLetter);
			}
			return lMXData;
		}

		private string RemovePenNumbers(string path)
		{
			// Drops the character right after each 'P' unless it is ':', so 'P3:' becomes 'P:'.
			// After a removal the search resumes past the same P.
			string text = path;
			for (int i = text.IndexOf('P'); i != -1; i = text.IndexOf('P', i + 1))
			{
				if (text[i + 1] != ':')
				{
					text = text.Remove(i + 1, 1);
				}
			}
			return text;
		}

		internal void UpdateFontDataFromFile(bool setCutAs)
		{
			// Loads lmxData from fileName, choosing the reader by extension: .LMX in any case is
			// the encrypted XML envelope, and anything else is read as the binary header and
			// converted. A missing or empty file changes nothing.
			if (!File.Exists(fileName))
			{
				return;
			}

			FileInfo fileInfo = new FileInfo(fileName);
			if (fileInfo == null || fileInfo.Length == 0L)
			{
				return;
			}

			if (fileInfo.Extension.ToUpper() == ".LMX")
			{
				letterMatType = LetterMatType.LMX;
				string str = File.ReadAllText(fileName);
				str = str.Substring(3, str.Length - 5);
				// Failures in decryption or parsing are caught here, so the method returns
				// normally whatever the file holds.
				try
				{
					FileEncryption fileEncryption = new FileEncryption();
					EncryptionKey key = new EncryptionKey(EncryptionKey.KeyType.LetterMat);
					string text = fileEncryption.Decrypt(key, str);
					if (string.IsNullOrEmpty(text))
					{
						throw new Exception("Invalid font file format.");
					}
					ParseXML(text, setCutAs);
				}
				catch (Exception)
				{
				}
			}
			else
			{
				LM2Data lM2Data = new LM2Data();
				BinaryReader binaryReader = new BinaryReader(File.Open(fileName, FileMode.Open, FileAccess.Read));
				try
				{
					// The binary header is a double minimum height in inches, then one byte and 65
					// characters that are skipped, then 62 record counts, 62 byte offsets and 62
					// double widths, one per GetSeekNum index.
					title = Path.GetFileNameWithoutExtension(fileName);
					minHeight = Torriro.Common.Framework.ToFloat(binaryReader.ReadDouble()) * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
					binaryReader.ReadByte();
					binaryReader.ReadChars(65);
					for (int i = 0; i < 62; i++)
					{
						lM2Data.LetterCount[i] = binaryReader.ReadInt32();
					}
					for (int j = 0; j < 62; j++)
					{
						lM2Data.LetterPlaces[j] = binaryReader.ReadInt32();
					}
					for (int k = 0; k < 62; k++)
					{
						lM2Data.LetterWidths[k] = Convert.ToSingle(binaryReader.ReadDouble());
					}
				}
				catch (Exception)
				{
				}
				finally
				{
					binaryReader.Close();
				}
				letterMatType = LetterMatType.LMX;
				// Each letter is re-read from the same file by ParseLetterMatLetter, so fileName
				// must still point at it at this step.
				lmxData = ConvertLM2ToLMX(lM2Data);
			}
		}

		private void SetCutAsFromPath(string path)
		{
			// Maps the prefix before the first ':' of each ';'-separated segment to a cut style.
			// The last recognised segment wins and unknown prefixes leave cutAs unchanged, so
			// 'F1:..;Y2:..' ends as Wide.
			string[] segments = path.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			bool twoLayer = false;
			for (int i = 0; i < segments.Length; i++)
			{
				string segment = segments[i];
				// A leading '*' on any segment marks the letter as two-layer.
				if (segment[0] == '*')
				{
					twoLayer = true;
				}
				switch (segment.Substring(0, segment.IndexOf(':')))
				{
					case "F":
					case "F0":
						cutAs = CutAsBevel.Normal;
						break;
					case "F1":
						cutAs = CutAsBevel.Double;
						break;
					case "F2":
						cutAs = CutAsBevel.Triple;
						break;
					case "Y":
					case "Y1":
						cutAs = CutAsBevel.Drop;
						break;
					case "Y2":
						cutAs = CutAsBevel.Wide;
						break;
					case "Y3":
						cutAs = CutAsBevel.Multi;
						break;
					case "V":
					case "V0":
						cutAs = CutAsBevel.VGroove;
						break;
					case "V2":
						cutAs = CutAsBevel.VGrooveTriple;
						break;
					case "P":
					case "P1":
					case "P2":
					case "P3":
					case "P4":
					case "P5":
					case "P6":
					case "P7":
					case "P8":
					case "P9":
						cutAs = CutAsBevel.Pen;
						break;
					case "J":
					case "J1":
						cutAs = CutAsBevel.Spline;
						break;
				}
			}
			if (twoLayer)
			{
				// In the two-layer case, Double and Triple become their two-layer forms and every
				// other style becomes TwoLayer; TotalLayers is raised to 2.
				if (cutAs == CutAsBevel.Double)
				{
					cutAs = CutAsBevel.DoubleTwoLayer;
				}
				else if (cutAs == CutAsBevel.Triple)
				{
					cutAs = CutAsBevel.TripleTwoLayer;
				}
				else
				{
					cutAs = CutAsBevel.TwoLayer;
				}
				TotalLayers = 2;
			}
		}

		private int GetSeekNum(char letter)
		{
			// Gives an index into the 62-entry binary tables: digits map to 0-9, 'A'-'Z' to 10-35
			// and 'a'-'z' to 36-61, so 'B' (66) minus 55 is 11. Any other character maps to 0, the
			// slot for '0'.
			if (letter >= '0' && letter <= '9')
			{
				return letter - 48;
			}
			if (letter >= 'A' && letter <= 'Z')
			{
				return letter - 55;
			}
			if (letter >= 'a' && letter <= 'z')
			{
				return letter - 61;
			}
			return 0;
		}

		public float GetLetterWidth(char letter)
		{
			// Returns the unscaled font width of a letter, or 0 when no table is loaded or the
			// letter is absent.
			if (lmxData == null)
			{
				return 0f;
			}
			LMXLetter? letter2 = lmxData.GetLetter(letter);
			if (!letter2.HasValue)
			{
				return 0f;
			}
			return letter2.Value.Width;
		}

		public int GetLMXLetterCount()
		{
			if (lmxData == null)
			{
				return 0;
			}
			return lmxData.Count;
		}

		public void AddLMXLetter(char letter, string path, float width)
		{
			// The table is created on first use, so letters can be added to an opening that has no
			// font file.
			if (lmxData == null)
			{
				lmxData = new LMXData();
			}
			lmxData.AddLetter(letter, path, width);
		}

		public void UpdateLMXLetter(char letter, string path, float width)
		{
			if (lmxData != null)
			{
				lmxData.UpdateLetter(letter, path, width);
			}
		}

		public void RemoveLMXLetter(char letter)
		{
			if (lmxData != null)
			{
				lmxData.RemoveLetter(letter);
			}
		}

		private float GetLMXMaxHeight()
		{
			// Returns 1 once a letter table exists and 0 otherwise.
			if (lmxData == null)
			{
				return 0f;
			}

			return 1f;
		}

		public RectangleF GetLetterSizes(float dW, float dH, float dK, bool calc, bool textSize)
		{
			// Fits the letter scales to a target size and packs them into a RectangleF: X is the
			// width scale, Y is the height scale, Width is the kerning and Height stays 0. It
			// starts from the current letterWidth, letterHeight and kerning, which are returned
			// unchanged when there is no text.
			PointF pointF = new PointF(letterWidth, letterHeight);
			RectangleF result = new RectangleF(pointF.X, pointF.Y, kerning, 0f);
			if (string.IsNullOrEmpty(text))
			{
				return result;
			}

			int letterCount = 0;
			int spaceCount = 0;
			float totalLetterWidth = 0f;
			float widestLetter = 0f;
			// Counts spaces and drawable letters and sums the letters' font widths; the widest
			// letter is used for vertical stacks.
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == ' ')
				{
					spaceCount++;
				}
				else if (ValidLetterChar(text[i]))
				{
					letterCount++;
					float charWidth = GetLetterWidth(text[i]);
					totalLetterWidth += charWidth;
					if (charWidth > widestLetter)
					{
						widestLetter = charWidth;
					}
				}
			}
			// With calc set, a requested kerning of zero means the current kerning is kept.
			if (dK == 0f & calc)
			{
				dK = kerning;
			}
			if (direction == FontDirection.Below)
			{
				if (maintainRatio)
				{
					if (ChangeDirection == ChangeDirection.Vertical)
					{
						result.X = dH;
						result.Y = dH;
						result.Width = dK;
					}
					else if (ChangeDirection == ChangeDirection.Horizontal)
					{
						// Horizontal fit divides the width left after kerning gaps and space
						// tracking by the summed font widths. With dW 10, three letters of total
						// width 3, kerning 0.25, one space and tracking 0.5, this gives (10 - 0.5
						// - 0.5) / 3 = 3, used for both scales.
						result.X = ((letterCount > 0) ? ((dW - (float)(letterCount - 1) * kerning - (float)spaceCount * tracking) / totalLetterWidth) : 0f);
						result.Y = result.X;
						result.Width = dK;
					}
					else if (ChangeDirection == ChangeDirection.Unspecified && ((WidthChanged && result.X == 0f && (!textSize || dW == 0f)) || (HeightChanged && result.Y == 0f && (!textSize || dH == 0f))))
					{
						if (WidthChanged)
						{
							result.Y = dH;
						}
						if (HeightChanged)
						{
							result.X = (textChanged ? letterWidth : ((dW - (float)(letterCount - 1) * kerning - (float)spaceCount * tracking) / totalLetterWidth));
						}
						result.Width = dK;
					}
					else if (WidthChanged && !HeightChanged)
					{
						result.X = ((letterCount > 0) ? ((dW - (float)(letterCount - 1) * kerning - (float)spaceCount * tracking) / totalLetterWidth) : 0f);
						result.Y = result.X;
						result.Width = dK;
						// The change flag is consumed here, so the next pass does not refit the
						// same change.
						HeightChanged = false;
					}
					else if (!WidthChanged && HeightChanged)
					{
						result.X = dH;
						result.Y = dH;
						result.Width = dK;
						HeightChanged = false;
					}
					else if (ChangeDirection == ChangeDirection.Unspecified && WidthChanged && HeightChanged)
					{
						result.X = dH;
						result.Y = dH;
						result.Width = dK;
						WidthChanged = false;
						HeightChanged = false;
					}
					else
					{
						result.X = result.Y;
						result.Width = dK;
					}
				}
				else
				{
					if (ChangeDirection == ChangeDirection.Unspecified && ((WidthChanged && result.X == 0f && (!textSize || dW == 0f)) || (HeightChanged && result.Y == 0f && (!textSize || dH == 0f))))
					{
						if (WidthChanged)
						{
							result.Y = dH;
						}
						if (HeightChanged)
						{
							result.X = (textChanged ? letterWidth : ((dW - (float)(letterCount - 1) * kerning - (float)spaceCount * tracking) / totalLetterWidth));
						}
						result.Width = dK;
					}
					else
					{
						// Without ratio locking, the width scale is fitted unless the text just
						// changed, in which case the current scale is kept. The height scale takes
						// dH directly, and with no width data the width scale is 0.
						result.X = ((totalLetterWidth == 0f) ? 0f : (textChanged ? letterWidth : ((dW - (float)(letterCount - 1) * kerning - (float)spaceCount * tracking) / totalLetterWidth)));
						result.Y = dH;
						result.Width = dK;
					}
				}
			}
			else
			{
				if (widestLetter == 0f)
				{
					// Vertical stacks divide by the widest letter, so a floor of 0.01 avoids
					// dividing by zero when no letter has width.
					widestLetter = 0.01f;
				}
				if (maintainRatio)
				{
					if (letterHeight == 0f)
					{
						// A missing height scale is derived by sharing dH among the letters after
						// gaps: dH 10, 4 letters, dK 0.5 and no spaces give (10 - 1.5) / 4 =
						// 2.125.
						letterHeight = (dH - ((float)(letterCount - 1) * dK + (float)spaceCount * tracking)) / (float)letterCount;
					}
					// Width is fitted to the widest letter, and the same scale is used for height.
					result.X = dW / widestLetter;
					result.Y = dW / widestLetter;
					float stackHeight = letterHeight * (float)letterCount + (float)(letterCount - 1) * dK + (float)spaceCount * tracking;
					if (letterCount > 1)
					{
						// With several letters, kerning absorbs the difference. If the stack
						// height differs from dH while Width equals dW, the gap changes by that
						// difference spread over letterCount - 1 gaps. Otherwise it shrinks by the
						// height scale's growth over letterHeight, times the letter count, spread
						// over the gaps.
						result.Width = ((stackHeight != dH && Width == dW) ? (dK + (dH - stackHeight) / (float)(letterCount - 1)) : (dK - (result.Y - letterHeight) * (float)letterCount / (float)(letterCount - 1)));
					}
					else
					{
						result.Width = dK;
					}
				}
				else
				{
					result.X = dW / widestLetter;
					result.Y = ((letterCount == 0) ? dH : (textChanged ? letterHeight : ((dH - (float)(letterCount - 1) * kerning - (float)spaceCount * tracking) / (float)letterCount)));
					result.Width = dK;
				}
			}
			textChanged = false;
			directionChanged = false;
			// Negative scales are clamped to 0.
			result.X = Math.Max(result.X, 0f);
			result.Y = Math.Max(result.Y, 0f);
			return result;
		}

		public override void ConvertToCurrentUOM(MasterType recordUOM)
		{
			// Rescales the lengths kept in this class. minHeight is not touched here, because the
			// parsers already convert it when reading.
			float unitOfMeasureAdjustment = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, recordUOM);
			letterWidth *= unitOfMeasureAdjustment;
			letterHeight *= unitOfMeasureAdjustment;
			kerning *= unitOfMeasureAdjustment;
			tracking *= unitOfMeasureAdjustment;
			base.ConvertToCurrentUOM(recordUOM);
		}

		public LMXLetter? GetLMXLetter(char letter)
		{
			if (lmxData == null)
			{
				return default(LMXLetter?);
			}
			return lmxData.GetLetter(letter);
		}

		private bool ContainsValidLetterChar(string text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c != ' ' && ValidLetterChar(c))
				{
					return true;
				}
			}
			return false;
		}

		private bool ValidLetterChar(char c)
		{
			// Until a font load sets LMX, only ASCII letters and digits are accepted, matching the
			// binary format's 62 slots; an LMX font accepts every character.
			return (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || letterMatType == LetterMatType.LMX;
		}

		private TextLevelChar ProcessNewChar(char letter, ref float lineLength, ref float maxX)
		{
			// Places a letter at the current advance and moves the advance on. Horizontally it
			// adds the scaled width plus kerning; vertically it adds letterHeight plus kerning and
			// records the widest scaled letter in maxX.
			float letterWidth = GetLetterWidth(letter) * this.letterWidth;
			PointF point;
			if (direction == FontDirection.Below)
			{
				point = new PointF(lineLength, 0f);
				lineLength += letterWidth + kerning;
			}
			else
			{
				point = new PointF(0f, lineLength);
				lineLength += letterHeight + kerning;
				if (letterWidth > maxX)
				{
					maxX = letterWidth;
				}
			}
			return new TextLevelChar(letter, letterWidth, letterHeight, point);
		}

		internal override void OnSizeChanged()
		{
			if (DoUpdates)
			{
				SetSizes();
			}
		}

		public override void BuildElement()
		{
			// With no font, no text, or text of only spaces, the existing circuits are cleared and
			// the base build is skipped.
			if (lmxData == null || string.IsNullOrEmpty(text) || !ContainsValidLetterChar(text))
			{
				if (circuits != null)
				{
					circuits.Clear();
				}
				return;
			}
			// Unset scales are fitted to the current element size before layout.
			if (letterWidth == 0f || letterHeight == 0f)
			{
				SetSizes();
			}
			List<TextLevelChar> letters = new List<TextLevelChar>();
			float lineLength = 0f;
			float maxX = 0f;
			// Letters are laid out from the last character to the first, so the final character
			// gets offset 0.
			string reversedText = Framework.ReverseString(text);
			for (int i = 0; i < reversedText.Length; i++)
			{
				if (reversedText[i] == ' ')
				{
					lineLength += tracking;
				}
				else if (ValidLetterChar(reversedText[i]))
				{
					letters.Add(ProcessNewChar(reversedText[i], ref lineLength, ref maxX));
				}
			}
			// Removes the kerning added after the last placed letter. With scaled widths 1 and 2
			// and kerning 0.25, the line length is 1 + 0.25 + 2 + 0.25 - 0.25 = 3.25.
			lineLength -= kerning;
			SizeF size = position.Size;
			if (direction == FontDirection.Below)
			{
				position.Width = lineLength;
				position.Height = letterHeight;
				if (!directionChanged)
				{
					// Unless the direction just changed, the position is shifted by the offset
					// GetCenterChange returns for the old size. The sign depends on whether the
					// line grew or shrank along its length.
					PointF centerChange = GetCenterChange(size, Rotation, 1, Math.Sign(Rotation));
					position.X -= ((size.Width < lineLength) ? centerChange.X : (0f - centerChange.X));
					position.Y -= ((size.Width < lineLength) ? centerChange.Y : (0f - centerChange.Y));
				}
			}
			else
			{
				foreach (TextLevelChar letterChar in letters)
				{
					// Each letter is placed across the width of the widest letter: Right puts it
					// at x 0, Left at maxX minus its width, and Center midway between.
					switch (alignment)
					{
						case FontAlignment.Right:
							letterChar.PosX = 0f;
							break;
						case FontAlignment.Left:
							letterChar.PosX = maxX - letterChar.Width;
							break;
						case FontAlignment.Center:
							letterChar.PosX = (maxX - letterChar.Width) / 2f;
							break;
					}
				}
				position.Width = maxX;
				position.Height = lineLength;
				if (!directionChanged)
				{
					PointF centerChange = GetCenterChange(size, (float)System.Math.PI - System.Math.Abs(Rotation), Math.Sign(Rotation), 1);
					position.X -= ((size.Height < lineLength) ? centerChange.X : (0f - centerChange.X));
					position.Y -= ((size.Height < lineLength) ? centerChange.Y : (0f - centerChange.Y));
				}
			}
			circuits = new Circuits();
			// If the tool for the chosen cut style is not licensed, the whole opening falls back
			// to a normal cut with pen 0.
			if (!CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromCutAsBevel(cutAs)))
			{
				cutAs = CutAsBevel.Normal;
				penNumber = 0;
			}
			try
			{
				Matrix matrix = new Matrix();
				foreach (TextLevelChar letterChar in letters)
				{
					Circuits letterCircuits = null;
					LMXLetter? letter = lmxData.GetLetter(letterChar.Letter);
					if (letter.HasValue)
					{
						letterCircuits = new Circuits();
						LMXLetter value = letter.Value;
						PathStringUtil.Parse(value.PathStr, letterCircuits, 0, true);
						foreach (Circuit item3 in letterCircuits)
						{
							// Each glyph circuit gets the tool for cutAs when either its own tool
							// or the cutAs tool is licensed; otherwise it gets a normal bevel
							// tool.
							if (CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromTool(item3.Tool)) || CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromCutAsBevel(cutAs)))
							{
								item3.Tool = CMCTool.ToolFromCutAs(cutAs, item3.Tool as CMCTool, penNumber);
								continue;
							}
							item3.Tool = new CMCBevelTool(BevelToolType.Normal);
						}
					}
					if (letterCircuits != null)
					{
						letterCircuits.CutOrderSort();
						matrix.Reset();
						matrix.Translate(letterChar.Pos.X, letterChar.Pos.Y);
						matrix.Scale(letterWidth, letterHeight);
						foreach (Circuit letterCircuit in letterCircuits)
						{
							letterCircuit.Path.Transform(matrix);
							letterCircuit.ArcToSpline();
							letterCircuit.Scale(letterWidth, letterHeight);
							letterCircuit.Translate(letterChar.Pos.X, letterChar.Pos.Y);
							circuits.Add(letterCircuit);
						}
					}
				}
				foreach (Circuit circuit in circuits)
				{
					circuit.SetDirection();
					// In the two-layer styles, a circuit inside another circuit moves to layer 1
					// and is reversed when its first entity runs counter-clockwise.
					if ((cutAs == CutAsBevel.TwoLayer || cutAs == CutAsBevel.TripleTwoLayer || cutAs == CutAsBevel.DoubleTwoLayer) && circuits.IsInsideCircuit(circuit))
					{
						circuit.Layer = 1;
						if (circuit.Entities[0].Direction == CircuitEntityDirection.CounterClockwise)
						{
							circuit.Reverse();
						}
					}
					// A drop cut style, or a drop bevel tool on a clockwise circuit, reverses the
					// path.
					if (ToolUtil.IsDropCutAs(cutAs) || (circuit.Tool is CMCBevelTool bevelTool && (bevelTool.Bevel == BevelToolType.Drop || bevelTool.Bevel == BevelToolType.IntricateDrop) && circuit.Entities[0].Direction == CircuitEntityDirection.Clockwise))
					{
						circuit.Path.Reverse();
					}
				}
				// When the result uses a pen tool, the first circuit's pen number is written back
				// to penNumber.
				if (circuits.Count > 0 && circuits[0].Tool is CMCPenTool)
				{
					penNumber = (circuits[0].Tool as CMCPenTool).PenNumber;
				}
			}
			catch (Exception)
			{
			}

			base.BuildElement();
		}

		public void SetSizes()
		{
			// Refits letterWidth, letterHeight and kerning to the element's current Width and
			// Height, using the present kerning as the starting gap.
			RectangleF letterSizes = GetLetterSizes(Width, Height, 0f, calc: true, textSize: false);
			letterWidth = letterSizes.X;
			letterHeight = letterSizes.Y;
			kerning = letterSizes.Width;
		}

		private Circuits ParseLetterMatLetter(char letter, LM2Data header, CutAsBevel cutAs, int penNumber)
		{
			// Reads one glyph from the binary font file. It skips LetterPlaces bytes from the
			// start of the file, then reads records of one type byte and two doubles until a 255
			// record or until LetterCount records have been read.
			Circuits circuits = new Circuits();
			BinaryReader binaryReader = new BinaryReader(File.Open(fileName, FileMode.Open, FileAccess.Read));
			int seekNum = GetSeekNum(letter);
			binaryReader.ReadBytes(header.LetterPlaces[seekNum]);
			Circuit circuit = new Circuit(CMCTool.ToolFromCutAs(cutAs, new CMCBevelTool(BevelToolType.Normal), penNumber), 0);
			bool letterEnded = false;
			bool haveArcCentre = false;
			int recordCount = 0;
			PointF lastPoint = new PointF(0f, 0f);

			try
			{
				while (!letterEnded)
				{
					recordCount++;
					// Types 0 and 10 start a normal-bevel circuit and 100 starts a drop-bevel
					// circuit; 1 adds a line. Type 2 comes in pairs: the first records a point,
					// and the second passes that point and its own to PathArc.
					byte recordType = binaryReader.ReadByte();
					float x = Convert.ToSingle(binaryReader.ReadDouble());
					float y = Convert.ToSingle(binaryReader.ReadDouble());
					switch (recordType)
					{
						case 0:
							lastPoint.X = x;
							lastPoint.Y = y;
							circuit = new Circuit(CMCTool.ToolFromCutAs(cutAs, new CMCBevelTool(BevelToolType.Normal), penNumber), 0);
							// New circuits go to the front, so the list ends up in reverse of file
							// order.
							circuits.Insert(0, circuit);
							circuit.PathStart(x, y);
							break;
						case 1:
							lastPoint.X = x;
							lastPoint.Y = y;
							circuit.PathLine(x, y);
							break;
						case 2:
							if (haveArcCentre)
							{
								haveArcCentre = false;
								circuit.PathArc(lastPoint.X, lastPoint.Y, x, y);
								lastPoint.X = x;
								lastPoint.Y = y;
							}
							else
							{
								haveArcCentre = true;
								lastPoint.X = x;
								lastPoint.Y = y;
							}
							break;
						case 10:
							lastPoint.X = x;
							lastPoint.Y = y;
							circuit = new Circuit(CMCTool.ToolFromCutAs(cutAs, new CMCBevelTool(BevelToolType.Normal), penNumber), 0);
							circuits.Insert(0, circuit);
							circuit.PathStart(x, y);
							break;
						case 100:
							lastPoint.X = x;
							lastPoint.Y = y;
							circuit = new Circuit(CMCTool.ToolFromCutAs(cutAs, new CMCBevelTool(BevelToolType.Drop), penNumber), 0);
							circuits.Insert(0, circuit);
							circuit.PathStart(x, y);
							break;
						case byte.MaxValue:
							letterEnded = true;
							break;
					}
					if (recordCount >= header.LetterCount[seekNum])
					{
						break;
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				binaryReader.Close();
			}
			foreach (Circuit item in circuits)
			{
				// Circuits whose last point equals their first are closed.
				if (item.Path.PathPoints[item.Path.PathPoints.Length - 1] == item.Path.PathPoints[0])
				{
					item.Path.CloseAllFigures();
				}
			}
			return circuits;
		}

		public void SetToolTypeFromCircuits()
		{
			// Replaces unlicensed tools with their normal form, then derives cutAs: Mixed unless
			// exactly one distinct tool remains. A pen style with pen 0 is given pen 1.
			if (circuits == null)
			{
				return;
			}
			foreach (Circuit circuit in circuits)
			{
				if (!CMCTool.IsToolLicensed(ToolUtil.ToolTypeFromTool(circuit.Tool)))
				{
					circuit.Tool = CMCTool.GetNormalTool(circuit.Tool as CMCTool);
				}
			}
			Tool[] tools = ToolUtil.GetTools(circuits, true);
			if (tools.Length != 1)
			{
				cutAs = CutAsBevel.Mixed;
				return;
			}
			cutAs = ToolUtil.CutAsFromTool(tools[0]);
			if (cutAs == CutAsBevel.Pen && PenNumber == 0)
			{
				PenNumber = 1;
			}
		}

		public bool IsSingleLineFont()
		{
			// Treats the font as single-line when its 'A' glyph parses into no closed circuit. It
			// first loads from fileName if no table exists, and returns false when there is no
			// 'A'.
			if (lmxData == null)
			{
				UpdateFontDataFromFile(setCutAs: false);
			}
			if (lmxData == null)
			{
				return false;
			}
			LMXLetter? letter = lmxData.GetLetter('A');
			if (!letter.HasValue)
			{
				return false;
			}
			Circuits circuits = new Circuits();
			PathStringUtil.Parse(letter.Value.PathStr, circuits, 0, true);
			foreach (Circuit item in circuits)
			{
				if (item.Closed)
				{
					return false;
				}
			}
			return true;
		}

		public override bool HasVGroove
		{
			get
			{
				if (cutAs != CutAsBevel.VGroove)
				{
					return cutAs == CutAsBevel.VGrooveTriple;
				}
				return true;
			}
		}

		public override int GetAdjustedLayerTotal()
		{
			// Returns two layers for the three two-layer styles and one for every other style.
			if (cutAs == CutAsBevel.TwoLayer || cutAs == CutAsBevel.TripleTwoLayer || cutAs == CutAsBevel.DoubleTwoLayer)
			{
				return 2;
			}
			return 1;
		}

		public override BaseElement Clone()
		{
			// Copies state field by field into a new opening, giving it its own copies of
			// circuits, extents and the letter table, and the same layersChanged subscribers.
			LetterMatOpening letterMatOpening = new LetterMatOpening
			{
				index = index,
				position = position,
				Rotation = Rotation,
				Label = Label,
				LockSize = LockSize,
				Region = Region,
				circuits = new Circuits(circuits),
				bottomExtents = new LayerExtents(bottomExtents),
				topExtents = new LayerExtents(topExtents),
				bevels = bevels,
				reveals = reveals,
				totalLayers = totalLayers,
				alignment = alignment,
				cutAs = cutAs,
				direction = direction,
				fontName = fontName,
				fileName = fileName,
				contentID = contentID,
				letterWidth = letterWidth,
				letterHeight = letterHeight,
				maintainRatio = maintainRatio,
				minHeight = minHeight,
				penNumber = penNumber,
				penColor = penColor,
				sizeByTab = sizeByTab,
				text = text,
				title = title,
				tracking = tracking,
				kerning = kerning,
				letterMatType = letterMatType
			};
			letterMatOpening.lmxData = ((lmxData != null) ? lmxData.Clone() : null);
			letterMatOpening.layersChanged = (EventHandler)Delegate.Combine(letterMatOpening.layersChanged, layersChanged);
			return letterMatOpening;
		}

		public override void Update(BaseElement element)
		{
			// Copies another opening's state into this one and rebuilds; an element that is not a
			// LetterMatOpening is ignored.
			LetterMatOpening letterMatOpening = element as LetterMatOpening;
			if (letterMatOpening != null)
			{
				index = letterMatOpening.index;
				position = letterMatOpening.position;
				Rotation = letterMatOpening.Rotation;
				Label = letterMatOpening.Label;
				LockSize = letterMatOpening.LockSize;
				Region = letterMatOpening.Region;
				circuits = new Circuits(letterMatOpening.Circuits);
				bevels = letterMatOpening.bevels;
				reveals = letterMatOpening.reveals;
				totalLayers = letterMatOpening.totalLayers;
				alignment = letterMatOpening.alignment;
				cutAs = letterMatOpening.cutAs;
				direction = letterMatOpening.direction;
				fontName = letterMatOpening.fontName;
				fileName = letterMatOpening.fileName;
				// Reparses the other opening's font XML with setCutAs true. This can replace the
				// cutAs copied above with the style of the first letter's path, and can raise
				// TotalLayers.
				DataXML = letterMatOpening.DataXML;
				contentID = letterMatOpening.contentID;
				letterWidth = letterMatOpening.letterWidth;
				letterHeight = letterMatOpening.letterHeight;
				maintainRatio = letterMatOpening.maintainRatio;
				minHeight = letterMatOpening.minHeight;
				penNumber = letterMatOpening.penNumber;
				penColor = letterMatOpening.penColor;
				sizeByTab = letterMatOpening.sizeByTab;
				text = letterMatOpening.text;
				title = letterMatOpening.title;
				tracking = letterMatOpening.tracking;
				kerning = letterMatOpening.kerning;
				BuildElement();
			}
		}
	}
}
