/*
 * Reads the clamp bar's size, offset, overlap, exclusion and padding from the "Bar" section of the
 * board INI file for the hardware flavor, and multiplies each value by steps per inch. The
 * properties give values only after Load has read an existing file.
 */
using System;
using System.IO;
using Torriro.Common;
using Torriro.Common.Core;

namespace Torriro.CutEngine.Business
{
    public class ClampBarSetup
    {
        WizHardwareFlavor hardwareFlavor;
        float barWidth;
        float barHeight;
        float barXOffset;
        float barYOverlap;
        float barExclusion;
        float barPadding;
        float spi = 1;

        public ClampBarSetup(WizHardwareFlavor flavor)
        {
            hardwareFlavor = flavor;
        }

        public float BarWidth { get { return barWidth; } }
        public float BarHeight { get { return barHeight; } }
        public float BarXOffset { get { return barXOffset; } }
        public float BarYOverlap { get { return barYOverlap; } }
        public float BarExclusion { get { return barExclusion; } }
        public float BarPadding { get { return barPadding; } }

        public void Load(float spi)
        {
            // Zero is rejected before anything is read.
            if (spi == 0) throw new ArgumentOutOfRangeException("spi cannot be zero");
            this.spi = spi;

            string fileName = string.Empty;
            switch (hardwareFlavor)
            {
                case WizHardwareFlavor.ZPlus:
                    fileName = BoardConfigUtil.fileNameZPlus;
                    break;
                case WizHardwareFlavor.Z2:
                    fileName = BoardConfigUtil.fileNameZ2;
                    break;
                default:
                    fileName = BoardConfigUtil.fileNameZ;
                    break;
            }

            // With no file, every dimension keeps its earlier value, which is zero on a new
            // instance.
            if (!File.Exists(fileName)) return;

            string section = "Bar";
            IniFile ini = new IniFile(fileName);
            // Defaults are inches; at 1000 steps per inch the default width becomes 14000.
            barWidth = ini.GetFloat(section, "BarWidth", 14f) * spi;
            barHeight = ini.GetFloat(section, "BarHeight", 1f) * spi;
            barXOffset = ini.GetFloat(section, "BarXOffset", 2.327f) * spi;
            barYOverlap = ini.GetFloat(section, "BarYOverlap", 0.135f) * spi;
            barExclusion = ini.GetFloat(section, "BarExclusion", 0.85f) * spi;
            barPadding = ini.GetFloat(section, "BarPadding", 0.1f) * spi;
        }
    }
}
