/*
 * Holds one user's preferences: recent opening and outer sizes, list-view column layouts, window
 * bounds stored by name, the last folder used for each file type, and several flags. All of it
 * goes to and from a single UserSettings XML string through the XML property. The recent-size
 * lists act as most-recently-used lists: adding a size moves it to the front and trims the tail.
 * The folder map exists only after XML with a FileLocationHistory element has been loaded.
 * SetLastSelectedFolder saves the settings for the current user as soon as it records a folder.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Xml;

using Torriro.Common.Core;

using Types = Torriro.Common.Core.Types;

namespace Torriro.Common.Business
{
	public class UserSettings : Settings
	{
		private StringCollection openingSizesRecent;
		private StringCollection outerSizesRecent;
		private bool filterExistingMatFamilies=false;
		private Dictionary<string, Rectangle> screenBounds;
		private bool autoMaximizeScreens = true;
		private List<ListViewColumnsData> columnDataList;
		/// <summary>
		/// Starts at -1 until it is set or loaded from the XML.
		/// </summary>
		private int lastAdIndex = -1;

		/// <summary>
		/// Keyed by FileTypeName
		/// </summary>
		Dictionary<string, string> fileTypeLocationHistory;

		/// <summary>
		/// Creates every collection except the folder map, which stays null until the XML setter
		/// reads FileLocationHistory.
		/// </summary>
		public UserSettings()
		{
			masterType = Types.SettingDefault.User.instance;
			
			openingSizesRecent = new StringCollection();
			outerSizesRecent = new StringCollection();
			columnDataList = new List<ListViewColumnsData>();
			screenBounds = new Dictionary<string, Rectangle>();
		}

		public StringCollection OpeningSizesRecent
		{
			get { return openingSizesRecent; }
			set { openingSizesRecent = value; }
		}

		public StringCollection OuterSizesRecent
		{
			get { return outerSizesRecent; }
			set { outerSizesRecent = value; }
		}

		/// <summary>
		/// Both wrappers pass their own list to AddToSizeCollection, and the caller supplies the
		/// limit on each call.
		/// </summary>
		public void AddToOpeningSizes(float width, float height, int maxItems)
		{
			AddToSizeCollection(width, height, openingSizesRecent, maxItems);
		}

		public void AddToOuterSizes(float width, float height, int maxItems)
		{
			AddToSizeCollection(width, height, outerSizesRecent, maxItems);
		}

		/// <summary>
		/// Ignores a call when either dimension is zero. The entry is the width, then "x", then the
		/// height, each formatted with float.ToString; for example, 16 and 20 give "16x20". An
		/// equal existing string is removed before the new one is inserted at index 0. Example:
		/// ["10x8","20x16"] with maxItems 2 plus 5x7 becomes ["5x7","10x8"], while re-adding 20x16
		/// instead gives ["20x16","10x8"]. Only one item is dropped per call.
		/// </summary>
		protected void AddToSizeCollection(float width, float height, StringCollection stringCollection, int maxItems)
		{
			if (width == 0 || height == 0)
				return;

			string size = width.ToString() + "x" + height.ToString();

			if (stringCollection.Contains(size))
				stringCollection.Remove(size);

			stringCollection.Insert(0, size);
			if (stringCollection.Count > maxItems) 
				stringCollection.RemoveAt(stringCollection.Count - 1);
		}

		public bool FilterExistingMatFamilies
		{
			get { return filterExistingMatFamilies; }
			set { filterExistingMatFamilies = value; }
		}

		public bool AutoMaximizeScreens
		{
			get { return autoMaximizeScreens; }
			set { autoMaximizeScreens = value; }
		}

		/// <summary>
		/// Has no setter. Callers edit the dictionary in place, and the XML setter clears and
		/// refills this same instance.
		/// </summary>
		public Dictionary<string, Rectangle> ScreenBounds
		{
			get { return screenBounds; }
		}

		public List<ListViewColumnsData> ColumnDataList
		{
			get { return columnDataList; }
			set { columnDataList = value; }
		}

		public int LastAdIndex
		{
			get { return lastAdIndex; }
			set { lastAdIndex = value; }
		}

		/// <summary>
		/// Returns an empty string when the map has not been loaded, when the name is null or
		/// empty, or when the name has no entry.
		/// </summary>
		public string GetLastSelectedFolder(string name)
		{
			if (fileTypeLocationHistory == null || string.IsNullOrEmpty(name))
				return string.Empty;

			if (!fileTypeLocationHistory.ContainsKey(name))
				return string.Empty;

			return fileTypeLocationHistory[name];
		}
		
		/// <summary>
		/// Stores the directory part of the path, so C:\Art\a.png becomes C:\Art. If
		/// GetDirectoryName throws, the path is stored as passed. The method does nothing until the
		/// map exists, and afterwards it saves for the current user at once.
		/// </summary>
		public void SetLastSelectedFolder(string name, string path)
		{
			if (fileTypeLocationHistory == null || string.IsNullOrEmpty(name))
				return;

			try
			{
				if (!string.IsNullOrEmpty(path))
					path = Path.GetDirectoryName(path);
			}
			catch { }

			fileTypeLocationHistory[name] = path;
			Save(CommonGlobals.CurrentUserID.Value);
		}

		/// <summary>
		/// ScreenBounds is written as a flat run of alternating Name and Bounds elements, with each
		/// rectangle turned into text by RectangleConverter. FileLocationHistory uses each file
		/// type name as an element name, so those names must be valid XML names.
		/// </summary>
		public override string XML
		{
			get
			{
				StringBuilder	sbXml	=	new	StringBuilder	();
				using	(XmlWriter	writer	=	XmlWriter.Create	(sbXml,	Xml.GetCommonSettings ()))
				{
					writer.WriteStartElement("UserSettings");

					writer.WriteStartElement("OuterSizesRecent");
					foreach (string size in outerSizesRecent)
					{
						writer.WriteElementString("Size", Xml.EscapeXml(size));
					}
					writer.WriteEndElement();

					writer.WriteStartElement("OpeningSizesRecent");
					foreach (string size in openingSizesRecent)
					{
						writer.WriteElementString("Size", Xml.EscapeXml(size));
					}
					writer.WriteEndElement();

					// Written in lowercase because the setter compares the text with exactly
					// "true".
					writer.WriteElementString("FilterExistingMatFamilies", (filterExistingMatFamilies ? "true" : "false"));
					// Uses bool.ToString, so this value is written as True or False and read back
					// through Framework.ToBoolean.
					writer.WriteElementString("AutoMaximizeScreens", autoMaximizeScreens.ToString());

					writer.WriteStartElement("ScreenBounds");
					RectangleConverter rc = new RectangleConverter();
					foreach (KeyValuePair<string, Rectangle> kvp in screenBounds)
					{
						writer.WriteElementString("Name", kvp.Key);
						writer.WriteElementString("Bounds", rc.ConvertToString(kvp.Value));
					}
					writer.WriteEndElement();

					writer.WriteStartElement("ListViewColumns");
						foreach(ListViewColumnsData cd in columnDataList)
						{
							writer.WriteStartElement("ColumnData");
								writer.WriteElementString("Name", cd.Name);

								writer.WriteStartElement("Columns");
									foreach(ListViewColumnsData.ColumnData c in cd.Columns)
									{
										writer.WriteStartElement("Column");
											writer.WriteElementString("Name", c.Name);
											writer.WriteElementString("Width", c.Width.ToString());
											writer.WriteElementString("DisplayIndex", c.DisplayIndex.ToString());
										writer.WriteEndElement();
									}
								writer.WriteEndElement();

							writer.WriteEndElement();
						}
					writer.WriteEndElement();

					writer.WriteElementString("LastAdIndex", lastAdIndex.ToString());

					writer.WriteStartElement("FileLocationHistory");
						if (fileTypeLocationHistory != null)
						{
							foreach (string typename in fileTypeLocationHistory.Keys)
							{
								writer.WriteElementString(typename, fileTypeLocationHistory[typename]);
							}
						}
					writer.WriteEndElement();

					writer.WriteEndElement();
				}
				return sbXml.ToString();
			}
			set
			{
				// Null or empty input leaves every setting unchanged, and elements that are absent
				// leave their fields as they were.
				if (string.IsNullOrEmpty(value))
					return;
		
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(value);			

				foreach (XmlNode node in doc.DocumentElement.ChildNodes)
				{
					string xmlValue = "";
					xmlValue = Xml.GetXMLValue(node);
					switch (node.Name) {
						case "OuterSizesRecent":
							outerSizesRecent.Clear();
							foreach (XmlNode sizeNode in node.ChildNodes)
							{
								xmlValue = Xml.GetXMLValue(sizeNode);
								if (sizeNode.Name == "Size")
									outerSizesRecent.Add(xmlValue);
							}
							break;
						case "OpeningSizesRecent":
							openingSizesRecent.Clear();
							foreach (XmlNode sizeNode in node.ChildNodes)
							{
								xmlValue = Xml.GetXMLValue(sizeNode);
								if (sizeNode.Name == "Size")
									openingSizesRecent.Add(xmlValue);
							}
							break;
						case "FilterExistingMatFamilies":
							if (node.ChildNodes.Count > 0)
								filterExistingMatFamilies = Xml.GetXMLValue(node.ChildNodes[0]) == "true";
							break;
						case "AutoMaximizeScreens":
							if (node.ChildNodes.Count > 0) 
								autoMaximizeScreens = Framework.ToBoolean(Xml.GetXMLValue(node.ChildNodes[0]));
							break;
						// Depends on the order the getter writes. Each Name sets the pending key
						// and the Bounds after it is added under that key. A Bounds that comes
						// before any Name uses an empty key, and a repeated Name makes
						// Dictionary.Add throw.
						case "ScreenBounds":
							screenBounds.Clear();
							xmlValue = string.Empty;
							foreach (XmlNode sizeNode in node.ChildNodes)
							{
								if (sizeNode.Name == "Name")
								{
									xmlValue = Xml.GetXMLValue(sizeNode);
								}
								else if (sizeNode.Name =="Bounds")
								{
									screenBounds.Add(xmlValue, ToRect(Xml.GetXMLValue(sizeNode)));
								}
							}
							break;
						case "ListViewColumns":
							columnDataList.Clear(); 
							
							foreach (XmlNode columnList in node.ChildNodes)
							{
								if (columnList.Name == "ColumnData")
								{
									ListViewColumnsData columnData = new ListViewColumnsData();

									foreach (XmlNode colDataNode in columnList.ChildNodes)
									{
										switch (colDataNode.Name)
										{
											case "Name":
												columnData.Name = Xml.GetXMLValue(colDataNode);
												break;
											case "Columns":
												foreach (XmlNode colNode in colDataNode.ChildNodes)
												{
													if (colNode.Name == "Column")
													{
														// Each column is built fully in a local before Add
														// copies it into the list. Missing child elements
														// leave a null name and a width and display index of
														// zero.
														ListViewColumnsData.ColumnData column = new ListViewColumnsData.ColumnData();

														foreach (XmlNode colPropNode in colNode.ChildNodes)
														{
															switch (colPropNode.Name)
															{
																case "Name":
																	column.Name = Xml.GetXMLValue(colPropNode);
																	break;
																case "Width":
																	column.Width = Framework.ToInt(Xml.GetXMLValue(colPropNode));
																	break;
																case "DisplayIndex":
																	column.DisplayIndex = Framework.ToInt(Xml.GetXMLValue(colPropNode));
																	break;
															}
														}

														columnData.Columns.Add(column);
													}
												}
												break;
										}
									}

									columnDataList.Add(columnData);
								}
							}
							break;
						case "LastAdIndex":
							lastAdIndex = Framework.ToInt(xmlValue);
							break;
						// The presence of this element, even when empty, creates the map. XML
						// produced by the getter always contains it. Each child's element name
						// becomes the key and its text becomes the folder.
						case "FileLocationHistory":
							fileTypeLocationHistory = new Dictionary<string, string>();
							foreach (XmlNode fileNode in node.ChildNodes)
							{
								fileTypeLocationHistory.Add(fileNode.Name, Xml.GetXMLValue(fileNode));
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// Reverses the RectangleConverter.ConvertToString call that the getter uses for each
		/// Bounds value.
		/// </summary>
		private Rectangle ToRect(string v)
		{
			RectangleConverter rc = new RectangleConverter();
			return (Rectangle)rc.ConvertFromString(v);
		}

		public override void SetToDefaults()
		{
			
		}
	}
}
