/*
 * Reads clamp geometry and clamp positions from the board configuration INI file picked by
 * hardware flavor, multiplies every inch value by the steps-per-inch factor, and turns each clamp
 * into a keep-out rectangle. Load must run first: it clears the clamp arrays and the disabled
 * list, then fills them from the "Setup", "Horizontal", "Vertical" and "Disabled" sections. Until
 * then, or when the file is missing, the clamp arrays stay null. HorizontalBounds and
 * VerticalBounds share the width, height, head exclusion and padding fields. SaveClampDisabledList
 * writes the disabled list back to the same flavor's file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Torriro.Common;
using Torriro.Common.Core;
using static Torriro.Common.Project.DesignEngine.ConvertConfig;

namespace Torriro.CutEngine.Business
{
    public class ButtonClampSetup
    {
        WizHardwareFlavor hardwareFlavor;
        float clampWidth;
        float clampHeight;
        float headExclusion;
        float padding;
        /// <summary>
        /// Starts at 1 so TotalOffset has a nonzero divisor before Load runs.
        /// </summary>
        float spi = 1;
        float[] horizontalClamps;
        float[] verticalClamps;
        List<int> disabledClamps;

        public ButtonClampSetup(WizHardwareFlavor flavor)
        {
            hardwareFlavor = flavor;
        }

        public float ClampWidth { get { return clampWidth; } }
        public float ClampHeight { get { return clampHeight; } }
        public float HeadExclusion { get { return headExclusion; } }
        public float Padding { get { return padding; } }

        public double TotalOffset
        {
            // Dividing by spi turns the step values back into inches before unit conversion and
            // rounding up to the control increment. With the INI defaults this is 0.863 - 0.6 +
            // 0.85 + 0.1 = 1.213 inches, whatever spi is.
            get { return MathUtil.RoundUp(((clampHeight - clampWidth + headExclusion + padding) / spi) * CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, Torriro.Common.Core.Types.UnitOfMeasure.Inches.instance), CoreGlobals.CurrentUnitOfMeasureCtrlIncrement); }
        }

        public int TotalClamps
        {
            get
            {
                // A null array, from a missing file or a section with TotalClamps 0, counts as
                // zero clamps.
                int numHClamps = (horizontalClamps == null) ? 0 : horizontalClamps.Length;
                int numVClamps = (verticalClamps == null) ? 0 : verticalClamps.Length;
                return numHClamps + numVClamps;
            }
        }

        public float[] HorizontalClamps { get { return horizontalClamps; } }
        public List<int> DisabledClamps { get { return disabledClamps; } }

        /// <summary>
        /// Centres the clamp on its X position and widens it by exclusion plus padding on both
        /// sides. For position 10 with defaults at spi 1: extents 0.95, x = 10 - 0.3 - 0.95 = 8.75,
        /// y = -0.6, width 2.5, height 1.813.
        /// </summary>
        public RectangleF HorizontalBounds(int index)
        {
            if(index < 0 || index >= horizontalClamps.Length)
            {
                throw new IndexOutOfRangeException("index");
            }

            float pos = horizontalClamps[index];
            float width = clampWidth;
            float height = clampHeight;
            float halfWidth = width / 2f;
            float extents = headExclusion + padding;

            return new RectangleF(pos - halfWidth - extents, -width, width + (extents * 2), height + extents);
        }

        public float[] VerticalClamps { get { return verticalClamps; } }
        /// <summary>
        /// Same rectangle as HorizontalBounds with the axes swapped, so the clamp position runs
        /// along Y and the rectangle starts at x = -width.
        /// </summary>
        public RectangleF VerticalBounds(int index)
        {
            if (index < 0 || index >= verticalClamps.Length)
            {
                throw new IndexOutOfRangeException("index");
            }

            float pos = verticalClamps[index];
            float width = clampWidth;
            float height = clampHeight;
            float halfWidth = width / 2f;
            float extents = headExclusion + padding;

            return new RectangleF(-width, pos - halfWidth - extents, height + extents, width + (extents * 2));
        }

        public void Load(float spi)
        {
            // Zero is rejected because TotalOffset divides by the stored spi.
            if (spi == 0) throw new ArgumentOutOfRangeException("spi cannot be zero");

            // Cleared before the file check so a missing file leaves no clamps from an earlier
            // load; the width, height, exclusion and padding fields are not reset.
            horizontalClamps = null;
            verticalClamps = null;
            disabledClamps = new List<int>();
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

            if (!File.Exists(fileName)) return;

            string section = "Setup";
            IniFile ini = new IniFile(fileName);
            // Defaults are in inches; each value is scaled to steps.
            clampWidth = ini.GetFloat(section, "ClampWidth", 0.6f) * spi;
            clampHeight = ini.GetFloat(section, "ClampHeight", 0.863f) * spi;
            headExclusion = ini.GetFloat(section, "HeadExclusion", 0.85f) * spi;
            padding = ini.GetFloat(section, "Padding", 0.1f) * spi;

            horizontalClamps = ReadClampSection(ini, "Horizontal", spi);
            verticalClamps = ReadClampSection(ini, "Vertical", spi);

            disabledClamps = new List<int>();
            // Keys are clamp numbers; only a value of 1 marks a clamp disabled, and other values
            // are ignored.
            Dictionary<string, string> disabledSect = ini.GetSectionData("Disabled");
            if(disabledSect != null)
            {
                foreach(KeyValuePair<string, string> pair in disabledSect)
                {
                    if(pair.Value.ToInt() == 1)
                    {
                        disabledClamps.Add(pair.Key.ToInt());
                    }
                }
            }
        }

        /// <summary>
        /// Needs a prior Load, since disabledClamps is null until then. Replaces the whole
        /// "Disabled" section with one "number=1" entry per list item, the form Load reads back.
        /// </summary>
        public void SaveClampDisabledList()
        {
            string section = "Disabled";
            string fileName = (hardwareFlavor == WizHardwareFlavor.Z2) ? BoardConfigUtil.fileNameZ2
                : (hardwareFlavor == WizHardwareFlavor.ZPlus) ? BoardConfigUtil.fileNameZPlus : BoardConfigUtil.fileNameZ;
            IniFile ini = new IniFile(fileName);

            ini.RemoveSection(section);
            foreach (int idx in disabledClamps)
            {
                ini.AddToSection(section, idx.ToString(), "1");
            }

            ini.Save();
        }

        /// <summary>
        /// Values are read from keys "1" to TotalClamps, and a missing key gives 0. A count of 0
        /// returns null instead of an empty array.
        /// </summary>
        float[] ReadClampSection(IniFile ini, string section, float spi)
        {
            int totalClamps = ini.GetInt(section, "TotalClamps", 0);
            if (totalClamps == 0) return null;

            float[] clampLocations = new float[totalClamps];
            for (int i = 1; i <= totalClamps; i++)
            {
                clampLocations[i - 1] = ini.GetFloat(section, i.ToString(), 0f) * spi;
            }

            return clampLocations;
        }

        /// <summary>
        /// Unavailable gives 0; Wall counts down from the number of vertical clamps; any other type
        /// continues after them. With 3 vertical clamps, Wall index 0 gives 3, index 2 gives 1, and
        /// another type's index 0 gives 4.
        /// </summary>
        public int ClampNumber(BoundaryType boundaryType, int index)
        {
            if (boundaryType == BoundaryType.Unavailable) return 0;

            int clampsPerSide = (verticalClamps == null) ? 0 : verticalClamps.Length;
            if (boundaryType == BoundaryType.Wall) return clampsPerSide - index;

            return index + clampsPerSide + 1;
        }
    }
}
