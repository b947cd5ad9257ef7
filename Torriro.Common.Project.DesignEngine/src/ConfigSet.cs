using System;
using System.Reflection;
using System.Xml;

namespace Torriro.Common.Project.DesignEngine
{
    /// <summary>
    /// Summary description for ConfigSet.
    /// </summary>
    public class ConfigSet
    {
        /// <summary>
        /// Holds the bevel and opening offsets for one cut type, stored under keys made from a tag
        /// plus a fixed suffix.
        /// </summary>
        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <remarks>Interior bevel offset from construction data</remarks>
        public Double interiorBU;						// interior bevel offset from construction data

        /// <remarks>Exterior bevel offset from construction data</remarks>
        public Double exteriorBU;						// exterior bevel offset from construction data

        /// <remarks>Interior bevel offset from opening cut</remarks>
        public Double interiorOC;						// interior bevel offset from opening cut

        /// <remarks>Exterior bevel offset from opening cut</remarks>
        public Double exteriorOC;						// exterior bevel offset from opening cut

        /// <remarks>Opening cut offset</remarks>
        public Double openingAdj;						// opening cut offset

        /// <remarks>Rotation angle</remarks>
        public Double rotation;							// rotation angle?

        /// <remarks>Oval Rotation angle</remarks>
        public Double ovalRotation;						// oval rotation angle?

        /// <summary>Constructor</summary>
        public ConfigSet()
        {
            logger.Debug("ConfigSet()");

            Init();
        }

        /// <summary>Initialize the ConfigSet</summary>
        public void Init()
        {
            logger.Debug("Init()");

            interiorBU = 0.0;
            exteriorBU = 0.0;
            interiorOC = 0.0;
            exteriorOC = 0.0;
            openingAdj = 0.0;

            rotation = 0.0;
            ovalRotation = 0.0;
        }

        #region Load/Save from INI
        /// <summary>Load config from INI</summary>
        /// <param name="iniFile"></param>
        /// <param name="tag"></param>
        /// <param name="rotTag"></param>
        /// <param name="mult"></param>
        /// <param name="cfgType"></param>
        public void Load(IniFile iniFile, string tag, string rotTag, double mult, string cfgType = "Default")
        {
            logger.Debug("Load(IniFile iniFile, string cfgType, string tag, string rotTag, double mult)");

            if (iniFile == null)
            {
                throw new ArgumentNullException("iniFile");
            }

            interiorBU = mult * iniFile.GetDouble(cfgType, tag + "IB", 0);
            exteriorBU = mult * iniFile.GetDouble(cfgType, tag + "EB", 0);
            interiorOC = mult * iniFile.GetDouble(cfgType, tag + "IO", 0);
            exteriorOC = mult * iniFile.GetDouble(cfgType, tag + "EO", 0);
            openingAdj = mult * iniFile.GetDouble(cfgType, tag + "OA", 0);

            // The rotation keys come from rotTag, not tag, so the two can be named on their own by
            // the caller.
            rotation = mult * iniFile.GetDouble(cfgType, rotTag, 0);
            ovalRotation = mult * iniFile.GetDouble(cfgType, rotTag + "O", 0);
        }

        /// <summary>Save config to INI</summary>
        /// <param name="iniFile"></param>
        /// <param name="tag"></param>
        /// <param name="rotTag"></param>
        /// <param name="cfgType"></param>
        public void Save(IniFile iniFile, string tag, string rotTag, string cfgType = "Default")
        {
            logger.Debug("Save(IniFile iniFile, string cfgType, string tag, string rotTag)");

            if (iniFile == null)
            {
                throw new ArgumentNullException("iniFile");
            }

            // double.ToString() uses the current culture, so a comma decimal separator can reach
            // the file.
            iniFile.WriteString(cfgType, tag + "IB", interiorBU.ToString(), false);
            iniFile.WriteString(cfgType, tag + "EB", exteriorBU.ToString(), false);
            iniFile.WriteString(cfgType, tag + "IO", interiorOC.ToString(), false);
            iniFile.WriteString(cfgType, tag + "EO", exteriorOC.ToString(), false);
            iniFile.WriteString(cfgType, tag + "OA", openingAdj.ToString(), false);

            iniFile.WriteString(cfgType, rotTag, rotation.ToString(), false);
            iniFile.WriteString(cfgType, rotTag + "O", ovalRotation.ToString(), false);
        }
        #endregion Load/Save from INI

        #region Load/Save from XML
        /// <summary>Save config to XML</summary>
        /// <param name="writer"></param>
        /// <param name="tag"></param>
        /// <param name="rotTag"></param>
        public void Save(XmlWriter writer, string tag, string rotTag)
        {
            logger.Debug("Save(IniFile iniFile, string cfgType, string tag, string rotTag)");

            if (writer == null)
            {
                throw new ArgumentNullException("iniFile");
            }

            writer.WriteStartElement(tag);
            writer.WriteElementString("IB", interiorBU.ToString());
            writer.WriteElementString("EB", exteriorBU.ToString());
            writer.WriteElementString("IO", interiorOC.ToString());
            writer.WriteElementString("EO", exteriorOC.ToString());
            writer.WriteElementString("OA", openingAdj.ToString());
            writer.WriteElementString(rotTag, rotation.ToString());
            writer.WriteElementString(rotTag + "O", ovalRotation.ToString());
            writer.WriteEndElement();
        }
        #endregion Load/Save from XML
    }
}
