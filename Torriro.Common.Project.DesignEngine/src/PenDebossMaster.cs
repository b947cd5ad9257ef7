/*
 * Holds the four master pen and deboss adjustments and moves them between INI files and XML. Init
 * zeroes them, and the constructor calls it. Load reads tag-prefixed keys from the cfgType section
 * and multiplies every value by mult. Both Save overloads write the fields as held, using the same
 * suffixes.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Torriro.Common.Project.DesignEngine
{
    /// <summary>
    /// Summary description for PenDebossMaster.
    /// </summary>
    public class PenDebossMaster
    {
        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <remarks>X adjust for pen</remarks>
        public Double xAdj;

        /// <remarks>Y adjust for pen</remarks>
        public Double yAdj;

        /// <remarks>Opening adjust for pen</remarks>
        public Double opAdj;

        /// <remarks>Overshoot for pen</remarks>
        public Double overshoot;

        /// <remarks>Constructor</remarks>
        public PenDebossMaster()
        {
            logger.Debug("PenDebossMaster()");

            Init();
        }

        /// <summary>Initialize the PenDebossMaster</summary>
        public void Init()
        {
            logger.Debug("Init()");

            xAdj = 0.0;
            yAdj = 0.0;
            opAdj = 0.0;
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

            // All four values are scaled, e.g. a stored 0.25 with mult 4 gives 1.0. PenDebossSet
            // uses the same XA, YA, OA and Overshoot suffixes, so both classes given one tag in
            // one section read and write the same keys.
            xAdj = mult * iniFile.GetDouble(cfgType, tag + "XA", 0.0);
            yAdj = mult * iniFile.GetDouble(cfgType, tag + "YA", 0.0);
            opAdj = mult * iniFile.GetDouble(cfgType, tag + "OA", 0.0);
            overshoot = mult * iniFile.GetDouble(cfgType, tag + "Overshoot", 0.0);
        }

        /// <summary>Save config to INI</summary>
        /// <param name="iniFile"></param>
        /// <param name="tag"></param>
        /// <param name="cfgType"></param>
        public void Save(IniFile iniFile, string tag, string cfgType = "Default")
        {
            logger.Debug("Save(IniFile iniFile, string cfgType, string tag)");

            // Saves the already scaled values without dividing by mult, so a later Load with the
            // same mult scales them again.
            iniFile.WriteString(cfgType, tag + "XA", xAdj.ToString(), false);
            iniFile.WriteString(cfgType, tag + "YA", yAdj.ToString(), false);
            iniFile.WriteString(cfgType, tag + "OA", opAdj.ToString(), false);
            iniFile.WriteString(cfgType, tag + "Overshoot", overshoot.ToString(), false);
        }
        #endregion Load/Save from INI

        #region Load/Save from XML
        /// <summary>Save config to XML</summary>
        /// <param name="writer"></param>
        /// <param name="tag"></param>
        public void Save(XmlWriter writer, string tag)
        {
            logger.Debug("Save(XmlWriter writer, string tag)");

            // One element named tag holds four children named like the INI suffixes.
            writer.WriteStartElement(tag);
            writer.WriteElementString("XA", xAdj.ToString());
            writer.WriteElementString("YA", yAdj.ToString());
            writer.WriteElementString("OA", opAdj.ToString());
            writer.WriteElementString("Overshoot", overshoot.ToString());
            writer.WriteEndElement();
        }
        #endregion Load/Save from XML
    }
}
