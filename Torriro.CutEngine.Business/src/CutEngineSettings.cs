/*
 * Holds the cut engine's settings in memory and converts them to and from a flat XML fragment with
 * a CutEngineSettings root and one child element per value. The XML getter writes out the current
 * field values. The XML setter overwrites only the fields whose elements it finds, so a partial
 * fragment leaves every other field at its current value. Loading and saving use the inherited
 * Settings.Load and Settings.Save, which ReadCutEngineSettings and SaveCutEngineSettings wrap. The
 * constructor first sets the inherited masterType to the cut engine store type.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Text;
using System.Reflection;

using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business
{
    public class CutEngineSettings : Settings
    {
        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

        public CutEngineSettings() : base()
        {
            // The inherited masterType is set to a fixed SettingDefault store value here, before
            // either wrapper can call the base Load or Save.
            this.masterType = Torriro.Common.Core.Types.SettingDefault.Store.CutEngine.instance;
        }

        // default material thickness
        private double defaultMatThickness = 0.055;
        /// <summary>
        /// Starts at 0.055. Neither this setter nor the XML setter checks the range of the value.
        /// </summary>
        public double DefaultMatThickness
        {
            get
            {
                return this.defaultMatThickness;
            }
            set
            {
                this.defaultMatThickness = value;
            }
        }

        // default material size
        private SizeF defaultMatSize = new SizeF(32, 40);
        /// <summary>
        /// SizeF is a struct, so the getter returns a copy. To change the size, assign a whole new
        /// SizeF; setting Width on the returned value would not affect the stored setting. The XML
        /// setter instead edits the backing field's Width and Height in place, which works because
        /// it is a field.
        /// </summary>
        public SizeF DefaultMatSize
        {
            get
            {
                return this.defaultMatSize;
            }
            set
            {
                this.defaultMatSize = value;
            }
        }

        // auto reverse mat size
        private bool autoReverseMatSize;
        /// <summary>
        /// There is no initializer, so this starts false until it is set or loaded.
        /// </summary>
        public bool AutoReverseMatSize
        {
            get
            {
                return this.autoReverseMatSize;
            }
            set
            {
                this.autoReverseMatSize = value;
            }
        }

        /// <summary>
        /// There is no initializer, so this starts at BladeChangeTime's zero value. The XML getter
        /// writes it with Enum.GetName, which returns null when the value is not a named member.
        /// </summary>
        private BladeChangeTime defaultBladeChangeTime;
        public BladeChangeTime DefaultBladeChangeTime
        {
            get
            {
                return this.defaultBladeChangeTime;
            }
            set
            {
                this.defaultBladeChangeTime = value;
            }
        }

        /// <summary>
        /// Starts at 1.0. It is written and read as a plain double, with no bounds applied.
        /// </summary>
        private double railDodge = 1.0;
        public double RailDodge
        {
            get
            {
                return this.railDodge;
            }
            set
            {
                this.railDodge = value;
            }
        }

        /// <summary>
        /// Starts as Pressure.Unknown and is only changed by the setter or by a PreviousPressure
        /// element in loaded XML.
        /// </summary>
        private Pressure previousPressure = Pressure.Unknown;
        public Pressure PreviousPressure
        {
            get
            {
                return this.previousPressure;
            }
            set
            {
                this.previousPressure = value;
            }
        }

        /// <summary>
        /// Defaults to the ParkLocation.Left type instance. As the only reference-typed setting it
        /// can be null; the XML getter then leaves its element out, and a later load keeps whatever
        /// value the object already had.
        /// </summary>
        private MasterType defaultParkLocation = Torriro.Common.Core.Types.CMC.ParkLocation.Left.instance;
        public MasterType DefaultParkLocation
        {
            get
            {
                return this.defaultParkLocation;
            }
            set
            {
                this.defaultParkLocation = value;
            }
        }

        /// <summary>
        /// Defaults to true, unlike the two clamp bar flags, which default to false.
        /// </summary>
        private bool optimizeDualZonePark = true;
        public bool OptimizeDualZonePark
        {
            get
            {
                return this.optimizeDualZonePark;
            }
            set
            {
                this.optimizeDualZonePark = value;
            }
        }

        /// <summary>
        /// Serialised under the element name OutsideCutMode rather than the property name; the
        /// getter and setter of XML must use the same string.
        /// </summary>
        private OutsideCutMode outsideMode = OutsideCutMode.Full;
        public OutsideCutMode OutsideMode
        {
            get
            {
                return this.outsideMode;
            }
            set
            {
                this.outsideMode = value;
            }
        }

        /// <summary>
        /// Defaults to Stairstep and is serialised under the element name OutsideCutPattern.
        /// </summary>
        private OutsideCutPattern outsidePattern = OutsideCutPattern.Stairstep;
        public OutsideCutPattern OutsidePattern
        {
            get
            {
                return this.outsidePattern;
            }
            set
            {
                this.outsidePattern = value;
            }
        }

        // outside remnant trim
        private OutsideRemanentTrim outsideTrim;
        /// <summary>
        /// There is no initializer, so this starts at the enum's zero value. Its element name is
        /// OutsideRemanentTrim.
        /// </summary>
        public OutsideRemanentTrim OutsideTrim
        {
            get
            {
                return this.outsideTrim;
            }
            set
            {
                this.outsideTrim = value;
            }
        }

        private CutFromFrontUsage cutFrontUsage;
        /// <summary>
        /// Starts at CutFromFrontUsage's zero value and is stored under the element name
        /// CutFrontUsage.
        /// </summary>
        public CutFromFrontUsage CutFrontUsage
        {
            get
            {
                return this.cutFrontUsage;
            }
            set
            {
                this.cutFrontUsage = value;
            }
        }

        /// <summary>
        /// ClampBarEnabled and ClampBarActive are stored and loaded separately, and nothing here
        /// ties one to the other. For example, Active can be true while Enabled is false.
        /// </summary>
        private bool clampBarEnabled = false;
        public bool ClampBarEnabled
        {
            get
            {
                return this.clampBarEnabled;
            }
            set
            {
                this.clampBarEnabled = value;
            }
        }

        private bool clampBarActive = false;
        public bool ClampBarActive
        {
            get
            {
                return this.clampBarActive;
            }
            set
            {
                this.clampBarActive = value;
            }
        }

        public override string XML
        {
            get
            {
                // Builds the fragment in a StringBuilder through an XmlWriter that uses the shared
                // Xml.GetCommonSettings. The using block must end before ToString is called,
                // because disposing the writer flushes its buffered output into the builder.
                StringBuilder sbXML = new StringBuilder("");
                using (XmlWriter xmlWriter = XmlWriter.Create(sbXML, Xml.GetCommonSettings()))
                {
                    xmlWriter.WriteStartElement("CutEngineSettings");
                    // Numbers and booleans use plain ToString, so numbers follow the current
                    // culture's format; for example, a comma-decimal culture writes 0.055 as
                    // 0,055. Booleans come out as True or False.
                    xmlWriter.WriteElementString("DefaultMatThickness", this.defaultMatThickness.ToString());
                    // The size is split into two elements, so the default 32 x 40 is written as
                    // DefaultMatWidth 32 and DefaultMatHeight 40.
                    xmlWriter.WriteElementString("DefaultMatWidth", this.defaultMatSize.Width.ToString());
                    xmlWriter.WriteElementString("DefaultMatHeight", this.defaultMatSize.Height.ToString());
                    xmlWriter.WriteElementString("AutoReverseMatSize", this.autoReverseMatSize.ToString());
                    // Enums are stored by member name through Enum.GetName, so renaming a member
                    // changes the stored text.
                    xmlWriter.WriteElementString("DefaultBladeChangeTime", Enum.GetName(typeof(BladeChangeTime), this.defaultBladeChangeTime));
                    xmlWriter.WriteElementString("RailDodge", this.railDodge.ToString());
                    xmlWriter.WriteElementString("PreviousPressure", Enum.GetName(typeof(Pressure), this.previousPressure));
                    // Guarded because the park location is an object reference. The element holds
                    // its GuidString, which the setter passes back to Types.TypeFromIDNoAssert.
                    if (this.defaultParkLocation != null)
                        xmlWriter.WriteElementString("DefaultParkLocation", this.defaultParkLocation.GuidString);
                    xmlWriter.WriteElementString("OptimizeDualZonePark", this.optimizeDualZonePark.ToString());
                    xmlWriter.WriteElementString("OutsideCutMode", Enum.GetName(typeof(OutsideCutMode), this.outsideMode));
                    xmlWriter.WriteElementString("OutsideCutPattern", Enum.GetName(typeof(OutsideCutPattern), this.outsidePattern));
                    xmlWriter.WriteElementString("OutsideRemanentTrim", Enum.GetName(typeof(OutsideRemanentTrim), this.outsideTrim));
                    xmlWriter.WriteElementString("CutFrontUsage", Enum.GetName(typeof(CutFromFrontUsage), this.cutFrontUsage));
                    xmlWriter.WriteElementString("ClampBarEnabled", this.clampBarEnabled.ToString());
                    xmlWriter.WriteElementString("ClampBarActive", this.clampBarActive.ToString());
                    xmlWriter.WriteEndElement();
                }

                return sbXML.ToString();
            }
            set
            {
                // Null or empty input is ignored and every field keeps its value. Any other input
                // must be well-formed XML; otherwise LoadXml throws XmlException before any field
                // changes.
                if (String.IsNullOrEmpty(value))
                    return;

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(value);

                // Only direct children of the root are read, and the root's own name is not
                // checked. Unknown element names fall through the switch, missing elements leave
                // their field as it is, and a repeated name lets the last occurrence win.
                foreach (XmlNode node in xmlDocument.DocumentElement.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "DefaultMatThickness":
                            this.defaultMatThickness = Framework.ToDouble(Xml.GetXMLValue(node));
                            break;
                        case "DefaultMatWidth":
                            // Width and Height are assigned on the field itself, so the stored
                            // struct is updated in place. For example, a fragment with only
                            // DefaultMatHeight 30 turns 32 x 40 into 32 x 30.
                            this.defaultMatSize.Width = Framework.ToFloat(Xml.GetXMLValue(node));
                            break;
                        case "DefaultMatHeight":
                            this.defaultMatSize.Height = Framework.ToFloat(Xml.GetXMLValue(node));
                            break;
                        case "AutoReverseMatSize":
                            this.autoReverseMatSize = Framework.ToBoolean(Xml.GetXMLValue(node));
                            break;
                        case "DefaultBladeChangeTime":
                            // Enum values are read back by name through Framework.ParseType, and
                            // the result is cast to the field's enum type.
                            this.defaultBladeChangeTime = (BladeChangeTime) Framework.ParseType(typeof(BladeChangeTime), Xml.GetXMLValue(node), true);
                            break;
                        case "RailDodge":
                            this.railDodge = Framework.ToDouble(Xml.GetXMLValue(node));
                            break;
                        case "PreviousPressure":
                            this.previousPressure = (Pressure) Framework.ParseType(typeof(Pressure), Xml.GetXMLValue(node), true);
                            break;
                        case "DefaultParkLocation":
                            // Replaces the park location with whatever Types.TypeFromIDNoAssert
                            // returns for the stored id string, including when the element is
                            // empty.
                            this.defaultParkLocation = Types.TypeFromIDNoAssert(Xml.GetXMLValue(node));
                            break;
                        case "OptimizeDualZonePark":
                            this.optimizeDualZonePark = Framework.ToBoolean(Xml.GetXMLValue(node));
                            break;
                        case "OutsideCutMode":
                            this.outsideMode = (OutsideCutMode) Framework.ParseType(typeof(OutsideCutMode), Xml.GetXMLValue(node), true);
                            break;
                        case "OutsideCutPattern":
                            this.outsidePattern = (OutsideCutPattern) Framework.ParseType(typeof(OutsideCutPattern), Xml.GetXMLValue(node), true);
                            break;
                        case "OutsideRemanentTrim":
                            this.outsideTrim = (OutsideRemanentTrim) Framework.ParseType(typeof(OutsideRemanentTrim), Xml.GetXMLValue(node), true);
                            break;
                        case "CutFrontUsage":
                            this.cutFrontUsage = (CutFromFrontUsage) Framework.ParseType(typeof(CutFromFrontUsage), Xml.GetXMLValue(node), true);
                            break;
                        case "ClampBarEnabled":
                            this.clampBarEnabled = Framework.ToBoolean(Xml.GetXMLValue(node));
                            break;
                        case "ClampBarActive":
                            this.clampBarActive = Framework.ToBoolean(Xml.GetXMLValue(node));
                            break;

                    }
                }
            }
        }

        public override void SetToDefaults()
        {
            
        }

        /// <summary>
        /// Returns the inherited Load result unchanged.
        /// </summary>
        public bool ReadCutEngineSettings()
        {
            return base.Load();
        }

        /// <summary>
        /// Delegates to the inherited Save without validating any field first.
        /// </summary>
        public void SaveCutEngineSettings()
        {
            base.Save();
        }
    }
}
