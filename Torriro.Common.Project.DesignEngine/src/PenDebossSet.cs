/*
 * Holds one set of pen and deboss settings and moves it between INI files and XML. The constructor
 * calls Init, which zeroes the numbers and clears the plunge flag. Load reads keys made of the tag
 * plus a suffix from the cfgType section, multiplying the five doubles by mult. The INI and XML
 * Save methods write the same suffixes back.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Torriro.Common.Project.DesignEngine
{
    /// <summary>
    /// Summary description for PenDebossSet.
    /// </summary>
    public class PenDebossSet
    {
        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <remarks>adjustment to X</remarks>
        public Double xAdj;						// X adjustment

        /// <remarks>adjustment to Y</remarks>
        public Double yAdj;						// Y adjustment

        /// <remarks>adjustment to opening</remarks>
        public Double opAdj;					// opening adjustment

        /// <remarks>depth</remarks>
        public Int32 depth;						// depth

        /// <remarks>thickness</remarks>
        public Double thickness;				// thickness

        /// <remarks>number of times to make adjustment</remarks>
        public Int32 delay;						// number of times to adjust

        /// <remarks>whether to plunge</remarks>
        public Boolean plunge;					// plunge?

        /// <remarks>amount of plunge</remarks>
        public Double overshoot;				// plunge amount?

        /// <remarks>Constructor</remarks>
        public PenDebossSet()
        {
            logger.Debug("PenDebossSet()");

            Init();
        }

        /// <summary>Initialize the PenDebossSet</summary>
        public void Init()
        {
            logger.Debug("Init()");

            xAdj = 0.0;
            yAdj = 0.0;
            opAdj = 0.0;
            depth = 0;
            thickness = 0.0;
            delay = 0;
            plunge = false;
            overshoot = 0.0;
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

            xAdj = mult * iniFile.GetDouble(cfgType, tag + "XA", 0.0);
            yAdj = mult * iniFile.GetDouble(cfgType, tag + "YA", 0.0);
            opAdj = mult * iniFile.GetDouble(cfgType, tag + "OA", 0.0);
            // Depth and delay are integers read without mult; of the eight fields only these two
            // and plunge are left unscaled.
            depth = iniFile.GetInt(cfgType, tag + "Depth", 0);
            thickness = mult * iniFile.GetDouble(cfgType, tag + "Thickness", 0.0);
            delay = iniFile.GetInt(cfgType, tag + "Delay", 0);
            // Plunge is stored as an integer and becomes true only for exactly 1, so a stored 2 or
            // -1 loads as false.
            plunge = iniFile.GetInt(cfgType, tag + "Plunge", 0) == 1;
            overshoot = mult * iniFile.GetDouble(cfgType, tag + "Overshoot", 0.0);
        }

        /// <summary>Save config to INI</summary>
        /// <param name="iniFile"></param>
        /// <param name="tag"></param>
        /// <param name="cfgType"></param>
        public void Save(IniFile iniFile, string tag, string cfgType = "Default")
        {
            logger.Debug("Save(string filePath, string cfgType, string tag)");

            // Values are written as held, so doubles scaled by Load are saved in their scaled
            // form.
            iniFile.WriteString(cfgType, tag + "XA", xAdj.ToString(), false);
            iniFile.WriteString(cfgType, tag + "YA", yAdj.ToString(), false);
            iniFile.WriteString(cfgType, tag + "OA", opAdj.ToString(), false);
            iniFile.WriteString(cfgType, tag + "Depth", depth.ToString(), false);
            iniFile.WriteString(cfgType, tag + "Thickness", thickness.ToString(), false);
            iniFile.WriteString(cfgType, tag + "Delay", delay.ToString(), false);
            // The flag goes back as "1" or "0", the form Load tests for.
            iniFile.WriteString(cfgType, tag + "Plunge", plunge ? "1" : "0", false);
            iniFile.WriteString(cfgType, tag + "Overshoot", overshoot.ToString(), false);
        }
        #endregion Load/Save from INI

        #region Load/Save from XML
        /// <summary>Save config to XML</summary>
        /// <param name="writer"></param>
        /// <param name="tag"></param>
        public void Save(XmlWriter writer, string tag)
        {
            logger.Debug("Save(string filePath, string cfgType, string tag)");

            // The XML element named tag has one child per field, with plunge again written as 1 or
            // 0.
            writer.WriteStartElement(tag);
            writer.WriteElementString("XA", xAdj.ToString());
            writer.WriteElementString("YA", yAdj.ToString());
            writer.WriteElementString("OA", opAdj.ToString());
            writer.WriteElementString("Depth", depth.ToString());
            writer.WriteElementString("Thickness", thickness.ToString());
            writer.WriteElementString("Delay", delay.ToString());
            writer.WriteElementString("Plunge", plunge ? "1" : "0");
            writer.WriteElementString("Overshoot", overshoot.ToString());
            writer.WriteEndElement();
        }
        #endregion Load/Save from XML
    }
}
