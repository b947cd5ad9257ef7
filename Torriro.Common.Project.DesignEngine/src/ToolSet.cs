using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine
{
    /// <summary>
    /// Summary description for ToolSet.
    /// </summary>
    public class ToolSet
    {
        /// <summary>
        /// The full calibration for one tool prefix: master head settings, eleven ConfigSets, and a
        /// few values that stand alone.
        /// </summary>
        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <remarks>Master config set</remarks>
        public MasterConfigSet master;

        /// <remarks>Forward config set</remarks>
        public ConfigSet forward;					// forward configs

        /// <remarks>Reverse config set</remarks>
        public ConfigSet reverse;					// reverse configs

        /// <remarks>Vertical Groove config set</remarks>
        public ConfigSet vGroove;					// vertical groove configs

        /// <remarks>Drop Out config set</remarks>
        public ConfigSet dropOut;					// drop out configs

        /// <remarks>Reverse Drop Out config set</remarks>
        public ConfigSet revDropOut;				// reverse drop out configs

        /// <remarks>Side config set</remarks>
        public ConfigSet outside;					// outside configs

        /// <remarks>Front Drop Out config set</remarks>
        public ConfigSet frontDrop;					// front drop out configs

        /// <remarks>Front Reverse Drop Out config set</remarks>
        public ConfigSet frontRevDrop;				// front reverse drop out configs

        /// <remarks>Front Forward config set</remarks>
        public ConfigSet frontFor;					// front forward configs

        /// <remarks>Front Reverse config set</remarks>
        public ConfigSet frontRev;					// front reverse configs

        /// <remarks>Front Outside config set</remarks>
        public ConfigSet frontOutside;				// front outside configs

        /// <remarks>Vertical Groove Width</remarks>
        public Double vWidth;						// vert groove width

        /// <remarks>Vertical Groove rotation</remarks>
        public Double rotationIn;					// vert groove rotation?

        /// <remarks>Vertical Groove Oval rotation</remarks>
        public Double ovalRotationIn;				// vert groove oval rotation?

        /// <remarks>Stack Rotation</remarks>
        public Double stackRotation;				// stack rotation?

        /// <remarks>Depth Offset</remarks>
        public Double depthOffset;					// depth offset?

        /// <summary>Constructor</summary>
        public ToolSet()
        {
            logger.Debug("ToolSet()");

            master = new MasterConfigSet();

            forward = new ConfigSet();
            reverse = new ConfigSet();
            vGroove = new ConfigSet();
            dropOut = new ConfigSet();
            revDropOut = new ConfigSet();
            outside = new ConfigSet();

            frontDrop = new ConfigSet();
            frontRevDrop = new ConfigSet();
            frontFor = new ConfigSet();
            frontRev = new ConfigSet();
            frontOutside = new ConfigSet();

            vWidth = 0.0;
            rotationIn = 0.0;
            ovalRotationIn = 0.0;

            stackRotation = 0.0;
            depthOffset = 0.0;
        }

        /// <summary>Initialize the ToolSet</summary>
        public void Init()
        {
            logger.Debug("Init()");

            master.Init();

            forward.Init();
            reverse.Init();
            vGroove.Init();
            dropOut.Init();
            revDropOut.Init();
            outside.Init();

            frontDrop.Init();
            frontRevDrop.Init();
            frontFor.Init();
            frontRev.Init();
            frontOutside.Init();

            vWidth = 0.0;
            rotationIn = 0.0;
            ovalRotationIn = 0.0;

            stackRotation = 0.0;
            depthOffset = 0.0;
        }

        #region Load/Save from INI
        /// <summary>Load config from INI</summary>
        /// <param name="iniFile"></param>
        /// <param name="prefix"></param>
        /// <param name="mult"></param>
        /// <param name="cfgType"></param>
        public void Load(IniFile iniFile, string prefix, double mult, string cfgType = "Default")
        {
            logger.Debug("Load(string filePath, string cfgType, string prefix, double mult)");

            master.Load(iniFile, prefix, cfgType);

            // load in the various configs
            forward.Load(iniFile, prefix + "F", prefix + "RNB", mult, cfgType);
            reverse.Load(iniFile, prefix + "R", prefix + "RRB", mult, cfgType);
            vGroove.Load(iniFile, prefix + "V", prefix + "RVO", mult, cfgType);
            dropOut.Load(iniFile, prefix + "D", prefix + "RNDB", mult, cfgType);
            revDropOut.Load(iniFile, prefix + "I", prefix + "RRDB", mult, cfgType);
            outside.Load(iniFile, prefix + "S", prefix + "ROB", mult, cfgType);

            // The "F" sub-tags ("FD", "FI") build names such as prefix+"FDIB". These cannot clash
            // with forward's prefix+"FIB" because the suffixes differ in length.
            frontDrop.Load(iniFile, prefix + "FD", prefix + "RNDF", mult, cfgType);
            frontRevDrop.Load(iniFile, prefix + "FI", prefix + "RRDF", mult, cfgType);
            frontFor.Load(iniFile, prefix + "FF", prefix + "RNF", mult, cfgType);
            frontRev.Load(iniFile, prefix + "FR", prefix + "RRF", mult, cfgType);
            frontOutside.Load(iniFile, prefix + "FS", prefix + "ROF", mult, cfgType);

            // load ancillaries
            vWidth = mult * iniFile.GetDouble(cfgType, prefix + "VGW", 0);
            rotationIn = iniFile.GetDouble(cfgType, prefix + "RVI", 0);
            ovalRotationIn = iniFile.GetDouble(cfgType, prefix + "RVIO", 0);
            stackRotation = iniFile.GetDouble(cfgType, prefix + "RS", 0);
            depthOffset = iniFile.GetDouble(cfgType, prefix + "DO", 0);
        }

        /// <summary>Save config to INI</summary>
        /// <param name="iniFile"></param>
        /// <param name="prefix"></param>
        /// <param name="cfgType"></param>
        public void Save(IniFile iniFile, string prefix, string cfgType = "Default")
        {
            logger.Debug("Save(string filePath, string cfgType, string prefix)");

            master.Save(iniFile, prefix, cfgType);

            // save config1
            forward.Save(iniFile, prefix + "F", prefix + "RNB", cfgType);
            reverse.Save(iniFile, prefix + "R", prefix + "RRB", cfgType);
            vGroove.Save(iniFile, prefix + "V", prefix + "RVO", cfgType);
            dropOut.Save(iniFile, prefix + "D", prefix + "RNDB", cfgType);
            revDropOut.Save(iniFile, prefix + "I", prefix + "RRDB", cfgType);
            outside.Save(iniFile, prefix + "S", prefix + "ROB", cfgType);

            // save config2
            frontDrop.Save(iniFile, prefix + "FD", prefix + "RNDF", cfgType);
            frontRevDrop.Save(iniFile, prefix + "FI", prefix + "RRDF", cfgType);
            frontFor.Save(iniFile, prefix + "FF", prefix + "RNF", cfgType);
            frontRev.Save(iniFile, prefix + "FR", prefix + "RRF", cfgType);
            frontOutside.Save(iniFile, prefix + "FS", prefix + "ROF", cfgType);

            // save ancillaries
            iniFile.WriteString(cfgType, prefix + "VGW", vWidth.ToString(), false);
            iniFile.WriteString(cfgType, prefix + "RVI", rotationIn.ToString(), false);
            iniFile.WriteString(cfgType, prefix + "RVIO", ovalRotationIn.ToString(), false);
            iniFile.WriteString(cfgType, prefix + "RS", stackRotation.ToString(), false);
            iniFile.WriteString(cfgType, prefix + "DO", depthOffset.ToString(), false);
        }
        #endregion Load/Save from INI

        #region Load/Save from XML
        /// <summary>Save config to XML</summary>
        /// <param name="writer"></param>
        /// <param name="prefix"></param>
        public void Save(XmlWriter writer, string prefix)
        {
            logger.Debug("Save(string filePath, string cfgType, string prefix)");

            master.Save(writer, prefix);

            // save config1
            forward.Save(writer, prefix + "F", prefix + "RNB");
            reverse.Save(writer, prefix + "R", prefix + "RRB");
            vGroove.Save(writer, prefix + "V", prefix + "RVO");
            dropOut.Save(writer, prefix + "D", prefix + "RNDB");
            revDropOut.Save(writer, prefix + "I", prefix + "RRDB");
            outside.Save(writer, prefix + "S", prefix + "ROB");

            // save config2
            frontDrop.Save(writer, prefix + "FD", prefix + "RNDF");
            frontRevDrop.Save(writer, prefix + "FI", prefix + "RRDF");
            frontFor.Save(writer, prefix + "FF", prefix + "RNF");
            frontRev.Save(writer, prefix + "FR", prefix + "RRF");
            frontOutside.Save(writer, prefix + "FS", prefix + "ROF");

            // save ancillaries
            writer.WriteStartElement(prefix + "Tool");
            writer.WriteElementString("VGW", vWidth.ToString());
            writer.WriteElementString("RVI", rotationIn.ToString());
            writer.WriteElementString("RVIO", ovalRotationIn.ToString());
            writer.WriteElementString("RS", stackRotation.ToString());
            writer.WriteElementString("DO", depthOffset.ToString());
            writer.WriteEndElement();
        }
        #endregion Load/Save from XML
    }
}
