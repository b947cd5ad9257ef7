/*
 * Holds one set of crease settings and moves it between the program's INI files and XML. Init
 * zeroes every field, and the constructor calls it, so a fresh instance reads all zeros until Load
 * fills it. Load reads keys built from a caller-given tag plus a fixed suffix in the cfgType
 * section, scaling the four doubles by mult. The INI and XML Save methods write the same suffixes
 * back.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Torriro.Common.Project.DesignEngine
{
    /// <summary>
    /// Summary description for CreaseSet.
    /// </summary>
    public class CreaseSet
    {
        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <remarks>Opening Cut adjustment</remarks>
        public Double opAdj;					// opening cut adjustment

        /// <remarks>Overcut Adjustment</remarks>
        public Double overcut;					// overcut adjustment

        /// <remarks>Backup Adjustment</remarks>
        public Double backup;					// backup adjustment

        /// <remarks>Rotation</remarks>
        public Double rotation;					// rotation adjustment

        /// <remarks>Crease Depth</remarks>
        public Int32 depth;						// crease depth

        /// <remarks>Constructor</remarks>
        public CreaseSet()
        {
            logger.Debug("CreaseSet()");

            Init();
        }

        /// <summary>Initialize the CreaseSet</summary>
        public void Init()
        {
            logger.Debug("Init()");

            opAdj = 0.0;
            overcut = 0.0;
            backup = 0.0;
            depth = 0;
            rotation = 0.0;
        }

        #region Load/Save from INI
        /// <summary>Load config from INI</summary>
        /// <param name="iniFile"></param>
        /// <param name="tag"></param>
        /// <param name="mult"></param>
        /// <param name="cfgType"></param>
        public void Load(IniFile iniFile, string tag, double mult, string cfgType = "Default")
        {
            logger.Debug("Load(string filePath, string cfgType, string tag, double mult)");

            // Each key is the tag plus a suffix, e.g. tag "Cr" reads "CrOC", with 0.0 as the
            // default passed to GetDouble; whatever comes back is multiplied by mult, so a stored
            // 0.5 with mult 2 gives 1.0.
            overcut = mult * iniFile.GetDouble(cfgType, tag + "OC", 0.0);
            backup = mult * iniFile.GetDouble(cfgType, tag + "BU", 0.0);
            opAdj = mult * iniFile.GetDouble(cfgType, tag + "OA", 0.0);
            rotation = mult * iniFile.GetDouble(cfgType, tag + "RO", 0.0);
            // Depth is read as an integer and, unlike the four doubles above, is not multiplied by
            // mult.
            depth = iniFile.GetInt(cfgType, tag + "Depth", 0);
        }

        /// <summary>Save config to INI</summary>
        /// <param name="iniFile"></param>
        /// <param name="tag"></param>
        /// <param name="cfgType"></param>
        public void Save(IniFile iniFile, string tag, string cfgType = "Default")
        {
            logger.Debug("Save(string filePath, string cfgType, string tag)");

            // Values are written as held, so anything scaled by Load is saved scaled: 0.5 loaded
            // with mult 2 is written back as 1.
            iniFile.WriteString(cfgType, tag + "OC", overcut.ToString(), false);
            iniFile.WriteString(cfgType, tag + "BU", backup.ToString(), false);
            iniFile.WriteString(cfgType, tag + "OA", opAdj.ToString(), false);
            iniFile.WriteString(cfgType, tag + "RO", rotation.ToString(), false);
            iniFile.WriteString(cfgType, tag + "Depth", depth.ToString(), false);
        }
        #endregion Load/Save from INI

        #region Load/Save from XML
        /// <summary>Save config to XML</summary>
        /// <param name="writer"></param>
        /// <param name="tag"></param>
        public void Save(XmlWriter writer, string tag)
        {
            logger.Debug("Save(string filePath, string cfgType, string tag)");

            // Writes one element named tag whose children use the same suffixes as the INI keys,
            // without the tag prefix, in the order OC, BU, OA, RO, Depth.
            writer.WriteStartElement(tag);
            writer.WriteElementString("OC", overcut.ToString());
            writer.WriteElementString("BU", backup.ToString());
            writer.WriteElementString("OA", opAdj.ToString());
            writer.WriteElementString("RO", rotation.ToString());
            writer.WriteElementString("Depth", depth.ToString());
            writer.WriteEndElement();
        }
        #endregion Load/Save from XML
    }
}
