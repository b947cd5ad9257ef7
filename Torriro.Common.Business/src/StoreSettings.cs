/*
 * Groups one store's settings into three sections (standard sizes, store setup and locale), each a
 * Settings subclass that turns itself into an XML string and back through its XML property.
 * LoadAll and SaveAll visit the sections in a fixed order for a store ID. When a section's Load
 * returns false, LoadAll calls SetToDefaults and then saves that section. Size lists are kept once
 * per unit of measure, and the public getters pick the list for the current global unit. Loading
 * the locale section also changes the shared Localization locale.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlTypes;
using System.Text;
using System.Xml;

using Torriro.Common.Core;


using Types = Torriro.Common.Core.Types;

namespace Torriro.Common.Business
{
	/// <summary>
	/// The constructor creates all three sections, so the section properties are non-null unless a
	/// caller assigns null through a setter.
	/// </summary>
	public class StoreSettings
	{
		StandardSizesSettings sizes;
		StoreSetupSettings storeSetup;
		LocaleSettings localeSetup;

		public StoreSettings()
		{
			sizes = new StandardSizesSettings();
			storeSetup = new StoreSetupSettings();
			localeSetup = new LocaleSettings();
		}

		public StandardSizesSettings Sizes
		{
			get { return sizes; }
			set { sizes = value; }
		}

		public StoreSetupSettings StoreSetup
		{
			get { return storeSetup; }
			set { storeSetup = value; }
		}

		public LocaleSettings LocaleSetup
		{
			get { return localeSetup; }
			set { localeSetup = value; }
		}

		/// <summary>
		/// An empty ID returns at once and leaves every section as it is. Otherwise sections load
		/// in the order sizes, store setup, then locale. Each section whose Load returns false gets
		/// SetToDefaults followed by Save, so after this call each section has been either loaded
		/// or written once for this store.
		/// </summary>
		public void LoadAll(Guid storeID)
		{
			if (storeID == Guid.Empty)
				return;
			
			if (!sizes.Load(storeID))
			{
				sizes.SetToDefaults();
				sizes.Save(storeID);
			}
			if (!storeSetup.Load(storeID))
			{
				storeSetup.SetToDefaults();
				storeSetup.Save(storeID);
			}
			if (!localeSetup.Load(storeID))
			{
				localeSetup.SetToDefaults();
				localeSetup.Save(storeID);
			}
		}

		/// <summary>
		/// Uses the same empty-ID guard and the same section order as LoadAll, and saves every
		/// section whether or not it changed.
		/// </summary>
		public void SaveAll(Guid storeID)
		{
			if (storeID == Guid.Empty)
				return;
			
			sizes.Save(storeID);
			storeSetup.Save(storeID);
			localeSetup.Save(storeID);
		}
		
		/// <summary>
		/// Keeps nine string lists: outer, opening and sheet sizes, each held once for inches, once
		/// for centimeters and once for millimeters. The public getters expose only the list for
		/// the current unit, while the XML property reads and writes all nine.
		/// </summary>
		public class StandardSizesSettings : Settings
		{
			protected StringCollection openingSizesInches, openingSizesCenti, openingSizesMilli;
			protected StringCollection outerSizesInches, outerSizesCenti, outerSizesMilli;
			protected StringCollection sheetSizesInches, sheetSizesCenti, sheetSizesMilli;
			/// <summary>
			/// Defaults to 10. It is stored in the XML as the MaxMruListSize element.
			/// </summary>
			int maxMruListSize = 10;
			
			public StandardSizesSettings()
			{
				masterType = Types.SettingDefault.Store.StandardSizes.instance;
				
				openingSizesInches = new StringCollection();
				openingSizesCenti = new StringCollection();
				openingSizesMilli = new StringCollection();
				
				outerSizesInches = new StringCollection();
				outerSizesCenti = new StringCollection();
				outerSizesMilli = new StringCollection();
				
				sheetSizesInches = new StringCollection();
				sheetSizesCenti = new StringCollection();
				sheetSizesMilli = new StringCollection();
			}

			public int MaxMruListSize
			{
				get { return maxMruListSize; }
				set { maxMruListSize = value; }
			}

			/// <summary>
			/// Returns the live collection rather than a copy, so adding to or removing from the
			/// result changes these settings. If the current unit's GUID string matches none of the
			/// three cases, the inch list is returned.
			/// </summary>
			public StringCollection OuterSizes
			{
				get
				{
					switch (CoreGlobals.CurrentUnitOfMeasure.GuidString)
					{
						case Types.UnitOfMeasure.Strings.Inches:
							return outerSizesInches;
						case Types.UnitOfMeasure.Strings.Centimeters:
							return outerSizesCenti;
						case Types.UnitOfMeasure.Strings.Millimeters:
							return outerSizesMilli;
						default:
							return outerSizesInches;
					}
				}
			}

			/// <summary>
			/// Chooses a list with the same unit switch as OuterSizes and also returns the live
			/// collection.
			/// </summary>
			public StringCollection OpeningSizes
			{
				get
				{
					switch (CoreGlobals.CurrentUnitOfMeasure.GuidString)
					{
						case Types.UnitOfMeasure.Strings.Inches:
							return openingSizesInches;
						case Types.UnitOfMeasure.Strings.Centimeters:
							return openingSizesCenti;
						case Types.UnitOfMeasure.Strings.Millimeters:
							return openingSizesMilli;
						default:
							return openingSizesInches;
					}
				}
			}

			/// <summary>
			/// Chooses a list with the same unit switch as OuterSizes for the inch, centimeter and
			/// millimeter cases.
			/// </summary>
			public StringCollection SheetSizes
			{
				get
				{
					switch (CoreGlobals.CurrentUnitOfMeasure.GuidString)
					{
						case Types.UnitOfMeasure.Strings.Inches:
							return sheetSizesInches;
						case Types.UnitOfMeasure.Strings.Centimeters:
							return sheetSizesCenti;
						case Types.UnitOfMeasure.Strings.Millimeters:
							return sheetSizesMilli;
						default:
							return outerSizesInches;
					}
				}
			}
			
			/// <summary>
			/// Appends one Size element per entry to the caller's builder, passing each entry
			/// through Framework.ToSafeNumString and then escaping it. An empty list appends
			/// nothing, which leaves an empty wrapper element.
			/// </summary>
			void GetSizeXML(StringCollection sizes, StringBuilder sbXml)
			{
				foreach (string size in sizes)
				{
					sbXml.Append("<Size>" + Xml.EscapeXml(Framework.ToSafeNumString(size)) + "</Size>");
				}
			}
			
			/// <summary>
			/// Replaces the list's contents with the text of the node's Size children, converted
			/// through Framework.ToLocalizedNumString. Children with other names are skipped. This
			/// conversion pairs with the one in GetSizeXML, so a change to either needs the
			/// matching change in the other.
			/// </summary>
			void ParseSizeXML(StringCollection sizes, XmlNode xmlNode)
			{
				sizes.Clear();
						
				foreach (XmlNode size in xmlNode.ChildNodes)
				{
					if (size.Name == "Size")
						sizes.Add(Framework.ToLocalizedNumString(Xml.GetXMLValue(size)));
				}
				
			}

			/// <summary>
			/// Inch lists use the bare names OuterSizes, OpeningSizes and SheetSizes, while the
			/// other units add a Centi or Milli suffix. The case labels in the setter must keep
			/// matching these element names.
			/// </summary>
			public override string XML
			{
				get
				{
					StringBuilder sbXml = new StringBuilder("<StandardSizes>");
					sbXml.Append("<MaxMruListSize>" + maxMruListSize.ToString() + "</MaxMruListSize>");
					
					sbXml.Append("<OuterSizes>");
					GetSizeXML(outerSizesInches, sbXml);
					sbXml.Append("</OuterSizes>");
					
					sbXml.Append("<OuterSizesCenti>");
					GetSizeXML(outerSizesCenti, sbXml);
					sbXml.Append("</OuterSizesCenti>");
					
					sbXml.Append("<OuterSizesMilli>");
					GetSizeXML(outerSizesMilli, sbXml);
					sbXml.Append("</OuterSizesMilli>");
					
					sbXml.Append("<OpeningSizes>");
					GetSizeXML(openingSizesInches, sbXml);
					sbXml.Append("</OpeningSizes>");
					
					sbXml.Append("<OpeningSizesCenti>");
					GetSizeXML(openingSizesCenti, sbXml);
					sbXml.Append("</OpeningSizesCenti>");
					
					sbXml.Append("<OpeningSizesMilli>");
					GetSizeXML(openingSizesMilli, sbXml);
					sbXml.Append("</OpeningSizesMilli>");
					
					sbXml.Append("<SheetSizes>");
					GetSizeXML(sheetSizesInches, sbXml);
					sbXml.Append("</SheetSizes>");
					
					sbXml.Append("<SheetSizesCenti>");
					GetSizeXML(sheetSizesCenti, sbXml);
					sbXml.Append("</SheetSizesCenti>");
					
					sbXml.Append("<SheetSizesMilli>");
					GetSizeXML(sheetSizesMilli, sbXml);
					sbXml.Append("</SheetSizesMilli>");
					
					sbXml.Append("</StandardSizes>");
					
					return sbXml.ToString();
				}
				
				set
				{
					// Null or empty input leaves every list and the MRU size unchanged.
					if (string.IsNullOrEmpty(value))
						return;

					XmlDocument doc = new XmlDocument();
					doc.LoadXml(value);

					// Only elements that are present are applied. A list whose element is absent
					// keeps its current contents, and unknown element names are ignored.
					foreach (XmlNode node in doc.DocumentElement.ChildNodes)
					{
						string xmlValue = Xml.GetXMLValue(node);
						
						switch (node.Name)
						{
							case "MaxMruListSize":
								maxMruListSize = Framework.ToInt(xmlValue);
								break;
							case "OuterSizes":
								ParseSizeXML(outerSizesInches, node);
								break;
							case "OuterSizesCenti":
								ParseSizeXML(outerSizesCenti, node);
								break;
							case "OuterSizesMilli":
								ParseSizeXML(outerSizesMilli, node);
								break;
							case "OpeningSizes":
								ParseSizeXML(openingSizesInches, node);
								break;
							case "OpeningSizesCenti":
								ParseSizeXML(openingSizesCenti, node);
								break;
							case "OpeningSizesMilli":
								ParseSizeXML(openingSizesMilli, node);
								break;
							case "SheetSizes":
								ParseSizeXML(sheetSizesInches, node);
								break;
							case "SheetSizesCenti":
								ParseSizeXML(sheetSizesCenti, node);
								break;
							case "SheetSizesMilli":
								ParseSizeXML(sheetSizesMilli, node);
								break;
						}
					}
					
					// Seeds two inch sheet sizes when none were loaded. This runs only after
					// non-empty XML has been parsed, and the other units get no seed.
					if (sheetSizesInches.Count == 0)
					{
						sheetSizesInches.Add("40x32");
						sheetSizesInches.Add("60x40");
					}
				}
			}
			
			public override void SetToDefaults()
			{
				
			}
		}
		
		/// <summary>
		/// Field initializers supply the starting values: reveal 0.25, phone and address required,
		/// email not required, a corners warning level of 1000, and images limited to 1024.
		/// </summary>
		public class StoreSetupSettings : Settings
		{
			private bool requireCustomerEmail = false;
			private float defaultReveal = .25f;
			private bool requireCustomerPhone = true;
			private bool requireCustomerAddress = true;
			private ArrayList offsiteProductionCategories = new ArrayList();
			/// <summary>
			/// Takes the first entry of the static EmployeeNameFormats array. Static fields are
			/// initialized before any instance is created, so the array is filled by this point.
			/// </summary>
			private string empNameFormat = EmployeeNameFormats[0];
			private bool refreshCMProducts = true;
			private bool alwaysAskForCustomer = true;
			private int cornersWarningLevel = 1000;
			private bool limitImageSize = true;
			private int maxImageDimension = 1024;

			public StoreSetupSettings()
			{
				masterType = Types.SettingDefault.Store.StoreSetup.instance;
			}
			
			public float DefaultReveal
			{
				get{ return defaultReveal; }
				set{ defaultReveal = value; }
			}

			public bool RequireCustomerPhone
			{
				get { return requireCustomerPhone; }
				set { requireCustomerPhone = value; }
			}

			public bool RequireCustomerAddress
			{
				get { return requireCustomerAddress; }
				set { requireCustomerAddress = value; }
			}

			public bool RequireCustomerEmail
			{
				get { return requireCustomerEmail; }
				set { requireCustomerEmail = value; }
			}

			public ArrayList OffsiteProductionCategories
			{
				get { return offsiteProductionCategories; }
				set { offsiteProductionCategories = value; }
			}

			/// <summary>
			/// Scans the list in order and compares each entry's ToString with the argument using
			/// ordinal, case-sensitive string equality. A null or empty list returns false. For
			/// example, a list holding "Frames" gives false for "frames".
			/// </summary>
			public bool OffsiteProductionCategoryFound(string category)
			{
				if (offsiteProductionCategories == null || offsiteProductionCategories.Count < 1)
					return false;

				for (int i = 0; i < offsiteProductionCategories.Count; i++)
				{
					if (offsiteProductionCategories[i].ToString() == category)
						return true;
				}

				return false;
			}

			public string EmpNameFormat
			{
				get { return empNameFormat; }
				set { empNameFormat = value; }
			}

			public bool RefreshCMProducts
			{
				get { return refreshCMProducts; }
				set { refreshCMProducts = value; }
			}

			public bool AlwaysAskForCustomer
			{
				get { return alwaysAskForCustomer; }
				set { alwaysAskForCustomer = value; }
			}

			public int CornersWarningLevel
			{
				get { return cornersWarningLevel; }
				set { cornersWarningLevel = value; }
			}

			public bool LimitImageSize
			{
				get { return limitImageSize; }
				set { limitImageSize = value; }
			}

			public int MaxImageDimension
			{
				get { return maxImageDimension; }
				set { maxImageDimension = value; }
			}

			/// <summary>
			/// Writes through an XmlWriter with no declaration and no indentation, so the output is
			/// a single StoreSetup element. Numbers and booleans use ToString, so booleans come out
			/// as True or False. Each category becomes its own repeated OffsiteProductionCategory
			/// element.
			/// </summary>
			public override string XML
			{
				get
				{
					StringBuilder sbXml = new StringBuilder("");
					XmlWriterSettings settings = new XmlWriterSettings();
					settings.Indent = false;
					settings.OmitXmlDeclaration = true;
					using (XmlWriter writer = XmlWriter.Create(sbXml, settings))
					{
						writer.WriteStartElement("StoreSetup");

						writer.WriteElementString("DefaultReveal", defaultReveal.ToString());
						writer.WriteElementString("RequireCustomerPhone", requireCustomerPhone.ToString());
						writer.WriteElementString("RequireCustomerAddress", requireCustomerAddress.ToString());
						writer.WriteElementString("RequireCustomerEmail", requireCustomerEmail.ToString());
						writer.WriteElementString("RefreshCMProducts", refreshCMProducts.ToString());
						writer.WriteElementString("AlwaysAskForCustomer", alwaysAskForCustomer.ToString());
						writer.WriteElementString("LimitImageSize", limitImageSize.ToString());
						writer.WriteElementString("MaxImageDimension", maxImageDimension.ToString());

						for (int i = 0; i < offsiteProductionCategories.Count; i++)
						{
							writer.WriteElementString("OffsiteProductionCategory", offsiteProductionCategories[i].ToString());
						}

						writer.WriteElementString("EmployeeNameFormat", empNameFormat);
						writer.WriteElementString("CornersWarningLevel", cornersWarningLevel.ToString());

						writer.WriteEndElement();
					}

					return sbXml.ToString();
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						return;
					 
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(value);
					XmlElement docElem = doc.DocumentElement;
					// Clearing before the loop makes the loaded categories exactly the repeated
					// elements in the input. If none appear, the list ends up empty, while the
					// other fields keep their values when their elements are absent.
					offsiteProductionCategories.Clear();

					foreach (XmlNode node in docElem.ChildNodes)
					{
						string xmlValue = Xml.GetXMLValue(node);
						
						switch (node.Name)
						{
							
							case "DefaultReveal":
								defaultReveal = Framework.ToFloat(xmlValue);
								break;
							case "RequireCustomerPhone":
								requireCustomerPhone = Framework.ToBoolean(xmlValue);
								break;
							case "RequireCustomerAddress":
								requireCustomerAddress = Framework.ToBoolean(xmlValue);
								break;
							case "RequireCustomerEmail":
								requireCustomerEmail = Framework.ToBoolean(xmlValue);
								break;
							case "OffsiteProductionCategory":
								offsiteProductionCategories.Add(xmlValue);
								break;
							case "EmployeeNameFormat":
								empNameFormat = xmlValue;
								break;
							case "RefreshCMProducts":
								refreshCMProducts = Framework.ToBoolean(xmlValue);
								break;
							case "AlwaysAskForCustomer":
								alwaysAskForCustomer = Framework.ToBoolean(xmlValue);
								break;
							case "CornersWarningLevel":
								// Reads the node text again instead of reusing xmlValue, which
								// gives the same string.
								cornersWarningLevel = Framework.ToInt(Xml.GetXMLValue(node));
								break;
							case "LimitImageSize":
								limitImageSize = Framework.ToBoolean(Xml.GetXMLValue(node));
								break;
							case "MaxImageDimension":
								maxImageDimension = Framework.ToInt(Xml.GetXMLValue(node));
								break;
						}
			
					}
				}
			}

			public override void SetToDefaults()
			{
				
			}

			/// <summary>
			/// The three display strings are fetched from Localization once, when the class is
			/// first initialized. They reflect the locale current at that moment and are not
			/// refreshed later.
			/// </summary>
			public static string[] EmployeeNameFormats = new string[] { Localization.GetLocaleString(1468),
			                                                            Localization.GetLocaleString(18706),
			                                                            Localization.GetLocaleString(18707) };
		}

		/// <summary>
		/// Starts with inches, locale ENU and fractions shown. Phone format and state label start
		/// as null.
		/// </summary>
		public class LocaleSettings : Settings
		{
			private Guid unitOfMeasure = Types.UnitOfMeasure.Inches.guid;
			private string currentLocale = "ENU";
			private string phoneFormat;
			private string stateLabel;
			private ArrayList stateList;
			private bool showFractions=true;
			
			public LocaleSettings()
			{
				masterType = Types.SettingDefault.Store.Locale.instance;
				stateList = new ArrayList();
			}

			public Guid UnitOfMeasure
			{
				get{ return unitOfMeasure; }
				set{ unitOfMeasure = value; }
			}
			
			public string CurrentLocale
			{
				get{ return currentLocale; }
				// Also assigns Localization.CurrentLocale, so setting this property changes the
				// shared locale and not just this object.
				set
				{
					currentLocale = value;
					Common.Core.Localization.CurrentLocale = value;
				}
			}
			
			public string PhoneFormat
			{
				get{ return phoneFormat; }
				set{ phoneFormat = value; }
			}
			
			public string StateLabel
			{
				get{ return stateLabel; }
				set{ stateLabel = value; }
			}
			
			public ArrayList StateList
			{
				get{ return stateList; }
				set{ stateList = value; }
			}

			public bool ShowFractions
			{
				// Returns true only when the stored flag is set and the unit is inches; for
				// example, the flag set with centimeters gives false. The XML getter writes the
				// raw flag, so the user's choice survives a switch of units.
				get { return showFractions && unitOfMeasure == Types.UnitOfMeasure.Inches.guid; }
				set { showFractions = value; }
			}

			public override void SetToDefaults()
			{
				
			}
			
			/// <summary>
			/// StateList is written as a nested element with one State child per entry. The foreach
			/// loop casts each entry to string, so a non-string entry makes it throw.
			/// </summary>
			public override string XML
			{
				get
				{
					StringBuilder sbXml = new StringBuilder("");
					XmlWriterSettings settings = new XmlWriterSettings();
					settings.Indent = false;
					settings.OmitXmlDeclaration = true;
					using (XmlWriter writer = XmlWriter.Create(sbXml, settings))
					{
						writer.WriteStartElement("LocaleSetup");

						writer.WriteElementString("CurrentLocale", currentLocale);
						writer.WriteElementString("UnitOfMeasure", unitOfMeasure.ToString());
						writer.WriteElementString("PhoneFormat", phoneFormat);
						writer.WriteElementString("StateLabel", stateLabel);

						writer.WriteStartElement("StateList");
						foreach (string state in stateList)
						{
							writer.WriteElementString("State", state);
						}
						writer.WriteEndElement();

						writer.WriteElementString("ShowFractions", showFractions.ToString());

						writer.WriteEndElement();
					}

					return sbXml.ToString();
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						return;
					
					
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(value);
					
					foreach (XmlNode node in doc.DocumentElement.ChildNodes)
					{
						string xmlValue = Xml.GetXMLValue(node);
						
						switch (node.Name)
						{
							// Has the same side effect as the CurrentLocale setter: reading the
							// XML switches the shared locale.
							case "CurrentLocale":
								currentLocale = xmlValue;
								Torriro.Common.Core.Localization.CurrentLocale = currentLocale;
								break;
							case "UnitOfMeasure":
								unitOfMeasure = Framework.ToGuid(xmlValue);
								break;
							case "PhoneFormat":
								phoneFormat = xmlValue;
								break;
							case "StateLabel":
								stateLabel = xmlValue;
								break;
							// The list is cleared only when a StateList element is present.
							// Without one, the existing list is kept.
							case "StateList":
								stateList.Clear();
								foreach (XmlNode stateNode in node.ChildNodes)
								{
									if (stateNode.Name == "State")
										stateList.Add(Xml.GetXMLValue(stateNode));
								}
								break;
							case "ShowFractions":
								showFractions = Framework.ToBoolean(xmlValue);
								break;
						}
						
					}
				}
			}
			
			/// <summary>
			/// Copies the unit, phone format, state label and a shallow clone of the state list, so
			/// later edits to either list do not reach the other. It does not touch currentLocale
			/// or showFractions.
			/// </summary>
			internal void CopyLocaleSetup(LocaleSettings corpLocale)
			{
				unitOfMeasure = corpLocale.unitOfMeasure;
				phoneFormat = corpLocale.phoneFormat;
				stateLabel = corpLocale.stateLabel;
				stateList = corpLocale.stateList.Clone() as ArrayList;
			}
		}
	}
}
