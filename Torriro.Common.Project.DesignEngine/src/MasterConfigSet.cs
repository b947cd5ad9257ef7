/*
 * Holds the master cutting settings for one tool prefix and moves them between INI files and XML.
 * The constructor calls Init, which zeroes all eight fields. Load reads keys formed from the tag
 * plus a descriptive suffix in the cfgType section and, unlike the other config sets, applies no
 * multiplier. ToolSet.Load passes its prefix here without mult, so these values are used as
 * stored. Each public Load and Save rejects a null INI file or writer with ArgumentNullException
 * before touching any value.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Torriro.Common.Project.DesignEngine
{
    /// <summary>
    /// Summary description for MasterConfigSet.
    /// </summary>
    public class MasterConfigSet
    {
        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <remarks>Opening cut amount</remarks>
        public Double opAdj;						// opening cut amount

        /// <remarks>Overcut amount</remarks>
        public Double overcut;						// overcut amount

        /// <remarks>Backup amount</remarks>
        public Double backup;						// backup amount

        /// <remarks>Tangent Threshold</remarks>
        public Double tanThresh;					// tangent threshold

        /// <remarks>Head rotation amount</remarks>
        public Double rotation;						// head rotation amount

        /// <remarks>Plunge Count</remarks>
        public Int32 plungeCount;					// plunge count

        /// <remarks>Depth bias</remarks>
        public Int32 depthBias;						// depth bias

        /// <remarks>Edge Bias</remarks>
        public Double edgeBias;						// edge bias

        /// <remarks>Constructor</remarks>
        public MasterConfigSet()
        {
            logger.Debug("MasterConfigSet()");

            Init();
        }

        /// <summary>Initialize the MasterConfigSet</summary>
        public void Init()
        {
            logger.Debug("Init()");

            opAdj = 0.0;
            overcut = 0.0;
            backup = 0.0;
            tanThresh = 0.0;
            rotation = 0.0;
            plungeCount = 0;
            depthBias = 0;
            edgeBias = 0.0;
        }

        #region Load/Save from INI
        /// <summary>Load config from INI</summary>
        /// <param name="iniFile"></param>
        /// <param name="tag"></param>
        /// <param name="cfgType"></param>
        public void Load(IniFile iniFile, string tag, string cfgType = "Default")
        {
            logger.Debug("Load(string filePath, string cfgType, string tag)");

            if (iniFile == null)
            {
                throw new ArgumentNullException("iniFile");
            }

            // opAdj is stored under the suffix "Head", not "OA" as in the other sets, so for tag
            // "X" its key is "XHead".
            opAdj = iniFile.GetDouble(cfgType, tag + "Head", 0.0);
            overcut = iniFile.GetDouble(cfgType, tag + "Overcut", 0.0);
            backup = iniFile.GetDouble(cfgType, tag + "Backup", 0.0);
            tanThresh = iniFile.GetDouble(cfgType, tag + "TanThresh", 0.0);
            rotation = iniFile.GetDouble(cfgType, tag + "Rot", 0.0);

            // Plunge count and depth bias are read as integers; edge bias, though grouped with
            // them, is read as a double.
            plungeCount = iniFile.GetInt(cfgType, tag + "Plunge", 0);
            depthBias = iniFile.GetInt(cfgType, tag + "Depth", 0);
            edgeBias = iniFile.GetDouble(cfgType, tag + "Edge", 0.0);
        }

        /// <summary>Save config to INI</summary>
        /// <param name="iniFile"></param>
        /// <param name="tag"></param>
        /// <param name="cfgType"></param>
        public void Save(IniFile iniFile, string tag, string cfgType = "Default")
        {
            logger.Debug("Save(string filePath, string cfgType, string tag)");

            if (iniFile == null)
            {
                throw new ArgumentNullException("iniFile");
            }

            // These suffixes must stay identical to those in Load, or a saved file will not load
            // back; opAdj again goes under "Head".
            iniFile.WriteString(cfgType, tag + "Head", opAdj.ToString(), false);
            iniFile.WriteString(cfgType, tag + "Overcut", overcut.ToString(), false);
            iniFile.WriteString(cfgType, tag + "Backup", backup.ToString(), false);
            iniFile.WriteString(cfgType, tag + "TanThresh", tanThresh.ToString(), false);
            iniFile.WriteString(cfgType, tag + "Rot", rotation.ToString(), false);

            iniFile.WriteString(cfgType, tag + "Plunge", plungeCount.ToString(), false);
            iniFile.WriteString(cfgType, tag + "Depth", depthBias.ToString(), false);
            iniFile.WriteString(cfgType, tag + "Edge", edgeBias.ToString(), false);
        }
        #endregion Load/Save from INI

        #region Load/Save from XML
        /// <summary>Save config to XML</summary>
        /// <param name="writer"></param>
        /// <param name="tag"></param>
        public void Save(XmlWriter writer, string tag)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // The XML form nests eight children under one element named tag, reusing the INI
            // suffixes without the tag prefix.
            writer.WriteStartElement(tag);

            writer.WriteElementString("Head", opAdj.ToString());
            writer.WriteElementString("Overcut", overcut.ToString());
            writer.WriteElementString("Backup", backup.ToString());
            writer.WriteElementString("TanThresh", tanThresh.ToString());
            writer.WriteElementString("Rot", rotation.ToString());

            writer.WriteElementString("Plunge", plungeCount.ToString());
            writer.WriteElementString("Depth", depthBias.ToString());
            writer.WriteElementString("Edge", edgeBias.ToString());

            writer.WriteEndElement();
        }
        #endregion Load/Save from XML
    }
}
