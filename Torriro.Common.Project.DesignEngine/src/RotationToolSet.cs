/*
 * Loads and saves per-direction rotation values for one tool type and hardware flavor from a dat
 * file read through IniFile. BuildRotationFilename turns the flavor and tool into a path. The
 * constructor builds that path once and calls ReadDatFile, and WriteDatFile writes the four bevel
 * sets back to it. Each bevel set holds six integers keyed by step size. Back and groove sections
 * are read; on write, the back values are also copied into front sections.
 */
using System;
using System.IO;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine
{
    public class RotationBevelSet
    {
        /// <summary>
        /// Each RotN is stored under the key 2 divided by N, e.g. Rot3 under "0.66667" and Rot20
        /// under "0.1", matching the trailing comments.
        /// </summary>
        public int Rot1;    // 2.000
        public int Rot2;    // 1.000
        public int Rot3;    // 0.667
        public int Rot4;    // 0.500
        public int Rot5;    // 0.400
        public int Rot20;   // 0.100

        /// <summary>
        /// The Lock flags start false and are neither read nor written by ReadBevelSet or
        /// WriteBevelSet, so they never reach the dat file here.
        /// </summary>
        public bool Lock1;
        public bool Lock2;
        public bool Lock3;
        public bool Lock4;
        public bool Lock5;
        public bool Lock20;

        public RotationBevelSet()
        {
            Rot1 = 0;
            Rot2 = 0;
            Rot3 = 0;
            Rot4 = 0;
            Rot5 = 0;
            Rot20 = 0;

            Lock1 = false;
            Lock2 = false;
            Lock3 = false;
            Lock4 = false;
            Lock5 = false;
            Lock20 = false;
        }
    }

    public class RotationToolSet
    {
        public RotationBevelSet Clockwise;
        public RotationBevelSet CounterClockwise;
        public RotationBevelSet ClockwiseGroove;
        public RotationBevelSet CounterClockwiseGroove;

        /// <summary>
        /// tool and bimTarget serve only to build filename in the constructor. rotationIni stays
        /// null until ReadDatFile or WriteDatFile creates it.
        /// </summary>
        ConfigType tool;
        WizHardwareFlavor bimTarget;
        IniFile rotationIni;
        String filename;

        public static String BuildRotationFilename(
            WizHardwareFlavor bimTarget, 
            ConfigType tool)
        {
            // Flavors not named in any case leave flavorString empty, and flavors grouped under
            // one case share a file name.
            string flavorString = String.Empty;
            switch (bimTarget)
            {
                default:
                    break;
                case WizHardwareFlavor.Apex:			// Apex shares with BiT
                case WizHardwareFlavor.BiT:
                    flavorString = "8000";    // BiT files are "_8000_"
                    break;
                case WizHardwareFlavor.Expert:
                case WizHardwareFlavor.Explorer:
                case WizHardwareFlavor.Extreme:
                    flavorString = "8500";
                    break;
                case WizHardwareFlavor.ULTegra:
                case WizHardwareFlavor.Ultra:
                case WizHardwareFlavor.StreamLine:
                case WizHardwareFlavor.StreamLineX:
                case WizHardwareFlavor.M3Rx:
                case WizHardwareFlavor.M3C:
                    flavorString = "9000";
                    break;
                case WizHardwareFlavor.Z2:              // Z2 uses Z2 file name
                    flavorString = "Z2";
                    break;
                case WizHardwareFlavor.IstudioB:
                    flavorString = "Wallaby";
                    break;
            }
            
            // An unlisted tool leaves this empty too, so with both unmatched the path ends in
            // "rotation.dat".
            string cfgTypeString = String.Empty;
            switch (tool)
            {
                case ConfigType.Ninety:
                    cfgTypeString = "Ninety";
                    break;
                case ConfigType.Intricate:
                    cfgTypeString = "Intricate";
                    break;
                case ConfigType.Deep:
                    cfgTypeString = "Deep";
                    break;
                case ConfigType.Front:
                    cfgTypeString = "Front";
                    break;
                default:
                    break;
            }
            // The tool name comes before the flavor, e.g. Deep on a flavor mapped to "8500" gives
            // Configs\rotationDeep8500.dat under the GetWizPath folder.
            return Localization.GetWizPath() + 
                "\\Configs\\rotation" + 
                cfgTypeString + 
                flavorString + ".dat";
        }

        public RotationToolSet(ConfigType Tool, WizHardwareFlavor BimTarget)
        {
            tool = Tool;
            bimTarget = BimTarget;

            // The four sets are created before ReadDatFile, so when no file exists callers still
            // get zero-filled sets rather than nulls.
            Clockwise = new RotationBevelSet();
            CounterClockwise = new RotationBevelSet();
            ClockwiseGroove = new RotationBevelSet();
            CounterClockwiseGroove = new RotationBevelSet();

            filename = BuildRotationFilename(bimTarget, tool);
            ReadDatFile();
        }

        void ReadBevelSet(string Section, RotationBevelSet BevelSet)
        {
            // Relies on rotationIni already being opened by ReadDatFile; these keys must match
            // WriteBevelSet exactly.
            BevelSet.Rot1 = rotationIni.GetInt(Section, "2.0");
            BevelSet.Rot2 = rotationIni.GetInt(Section, "1.0");
            BevelSet.Rot3 = rotationIni.GetInt(Section, "0.66667");
            BevelSet.Rot4 = rotationIni.GetInt(Section, "0.5");
            BevelSet.Rot5 = rotationIni.GetInt(Section, "0.4");
            BevelSet.Rot20 = rotationIni.GetInt(Section, "0.1");

        }

        void WriteBevelSet(string Section, RotationBevelSet BevelSet)
        {
            rotationIni.WriteString(Section, "2.0", BevelSet.Rot1.ToString());
            rotationIni.WriteString(Section, "1.0", BevelSet.Rot2.ToString());
            rotationIni.WriteString(Section, "0.66667", BevelSet.Rot3.ToString());
            rotationIni.WriteString(Section, "0.5", BevelSet.Rot4.ToString());
            rotationIni.WriteString(Section, "0.4", BevelSet.Rot5.ToString());
            rotationIni.WriteString(Section, "0.1", BevelSet.Rot20.ToString());

        }

        public void ReadDatFile()
        {
            // With no file the method returns before touching rotationIni, so the current set
            // values are kept unchanged.
            if (!File.Exists(filename)) return;         // no dat file

            rotationIni = new IniFile(filename);

            ReadBevelSet("CW Back", Clockwise);
            ReadBevelSet("CCW Back", CounterClockwise);
            ReadBevelSet("CW Groove", ClockwiseGroove);
            ReadBevelSet("CCW Groove", CounterClockwiseGroove);
        }

        public void WriteDatFile()
        {
            // Opens the file without checking that it exists, unlike ReadDatFile.
            rotationIni = new IniFile(filename);

            WriteBevelSet("CW Back", Clockwise);
            WriteBevelSet("CCW Back", CounterClockwise);
            // ReadDatFile loads no front section, so these two sections are only written, always
            // mirroring the back sets above.
            WriteBevelSet("CW Front", Clockwise);				// We don't edit front rotation in RotCal, so simply copy the back settings to the front
            WriteBevelSet("CCW Front", CounterClockwise);
            WriteBevelSet("CW Groove", ClockwiseGroove);
            WriteBevelSet("CCW Groove", CounterClockwiseGroove);
        }
    }
}
