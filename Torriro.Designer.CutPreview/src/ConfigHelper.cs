/*
 * Turns a NestConfigHint into three shared integer settings on DesignerGlobals: tool, bevel and
 * field. SetConfigFieldsFromHint switches on the hint's Tool string. It picks the tool number
 * partly from the enable flags and the bevel number partly from cutFromFront. For most cases it
 * asks GetConfigField to derive the field from Exterior and Type. The results sit in static state,
 * so later readers see the values from the most recent call.
 */
using Torriro.CutEngine.UI;
using Torriro.Designer.Business;

namespace Torriro.Designer.CutPreview
{
    public class ConfigHelper
    {
        /// <summary>
        /// Each matched case writes all three globals together, so they never mix values from two
        /// different hints.
        /// </summary>
        public static void SetConfigFieldsFromHint(NestConfigHint hint, bool cutFromFront, bool enableDeepTool, bool enableFrontTool)
        {
            // Returning here, before any assignment, leaves the previous tool, bevel and field in
            // place.
            if (hint == null)
            {
                return;
            }

            // Matching is exact and case-sensitive. There is no default branch, so an unlisted or
            // null Tool string changes nothing.
            switch (hint.Tool)
            {
                case "F0":
                    // This is the only case that reads enableDeepTool, and it outranks
                    // enableFrontTool: both true gives 2, only front gives 3, neither gives 1.
                    DesignerGlobals.CurrentConfigTool = enableDeepTool ? 2 : (enableFrontTool ? 3 : 1);
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 5 : 0;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                // Codes ending in 1 or 2 use a fixed tool number (5 or 4) and ignore both enable
                // flags; codes ending in 0 choose 3 or 1 from enableFrontTool.
                case "F1":
                    DesignerGlobals.CurrentConfigTool = 5;
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 3 : 0;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "F2":
                    DesignerGlobals.CurrentConfigTool = 4;
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 5 : 0;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "R0":
                    DesignerGlobals.CurrentConfigTool = enableFrontTool ? 3 : 1;
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 6 : 1;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "R2":
                    DesignerGlobals.CurrentConfigTool = 4;
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 6 : 1;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "I0":
                    DesignerGlobals.CurrentConfigTool = enableFrontTool ? 3 : 1;
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 8 : 3;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "I2":
                    DesignerGlobals.CurrentConfigTool = 4;
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 8 : 3;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "D0":
                    DesignerGlobals.CurrentConfigTool = enableFrontTool ? 3 : 1;
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 7 : 2;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "D1":
                    DesignerGlobals.CurrentConfigTool = 5;
                    // Unlike D0 and D2, the non-front bevel here is 1 rather than 2.
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 7 : 1;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "D2":
                    DesignerGlobals.CurrentConfigTool = 4;
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 7 : 2;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "V0":
                    DesignerGlobals.CurrentConfigTool = enableFrontTool ? 3 : 1;
                    // The bevel is 10 whether or not cutFromFront is set.
                    DesignerGlobals.CurrentConfigBevel = 10;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "V2":
                    DesignerGlobals.CurrentConfigTool = 4;
                    DesignerGlobals.CurrentConfigBevel = 10;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "S0":
                    DesignerGlobals.CurrentConfigTool = enableFrontTool ? 3 : 1;
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 9 : 4;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "S1":
                    DesignerGlobals.CurrentConfigTool = 5;
                    // This pair is 5 and 2, which differs from the 9 and 4 used by S0 and S2.
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 5 : 2;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "S2":
                    DesignerGlobals.CurrentConfigTool = 4;
                    DesignerGlobals.CurrentConfigBevel = cutFromFront ? 9 : 4;
                    DesignerGlobals.CurrentConfigField = GetConfigField(hint);
                    break;
                case "P0":
                case "P1":
                case "P2":
                case "P3":
                case "P4":
                case "P5":
                case "P6":
                case "P7":
                case "P8":
                case "P9":
                    DesignerGlobals.CurrentConfigTool = 7;
                    // The bevel comes from the digit after the first character minus one. For
                    // example, "P3" gives 2 and "P0" gives -1. The field is fixed at 6 and does
                    // not consult GetConfigField.
                    DesignerGlobals.CurrentConfigBevel = int.Parse(hint.Tool.Substring(1)) - 1;
                    DesignerGlobals.CurrentConfigField = 6;
                    break;
                case "Y1":
                case "Y2":
                case "Y3":
                    DesignerGlobals.CurrentConfigTool = 6;
                    // The same digit rule applies here: "Y1" gives 0 and "Y3" gives 2.
                    DesignerGlobals.CurrentConfigBevel = int.Parse(hint.Tool.Substring(1)) - 1;
                    DesignerGlobals.CurrentConfigField = 6;
                    break;
                case "J1":
                    // This case ignores every flag and every hint property.
                    DesignerGlobals.CurrentConfigTool = 8;
                    DesignerGlobals.CurrentConfigBevel = 0;
                    DesignerGlobals.CurrentConfigField = 6;
                    break;
                case "X1":
                    DesignerGlobals.CurrentConfigTool = 9;
                    DesignerGlobals.CurrentConfigBevel = 0;
                    // Only Type matters here, and Exterior is not read. Type 1 gives 2 and
                    // anything else gives 1, which matches the exterior results of GetConfigField.
                    DesignerGlobals.CurrentConfigField = hint.Type == 1 ? 2 : 1;
                    break;
            }
        }

        /// <summary>
        /// Returns one of four values from two tests. Exterior with a Type other than 1 gives 1,
        /// and exterior with Type 1 gives 2. Interior with a Type other than 1 gives 3, and
        /// interior with Type 1 gives 4. It reads hint without a null check, which relies on the
        /// caller's early return.
        /// </summary>
        private static int GetConfigField(NestConfigHint hint)
        {
            if (hint.Exterior)
            {
                if (hint.Type != 1)
                {
                    return 1;
                }

                return 2;
            }

            if (hint.Type != 1)
            {
                return 3;
            }

            return 4;
        }
    }
}
