/*
 * Static helpers shared by the plugins: arc geometry, conversion of inch values to other units,
 * culture-independent number text for path strings, clamping and tolerance comparison, and the
 * Guid values that identify the units of measure.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace Torriro.Plugins
{
    public class PluginGlobals {
        /// <summary>
        /// Point on the circle of the given radius at the mean of the start and end angles measured
        /// from center; radius is used as given rather than taken from the points. Start (1,0), end
        /// (0,1), center (0,0), radius 1 give angles 0 and π/2, so the result is (0.707, 0.707).
        /// </summary>
        public static PointF CalcArcMidpoint(PointF start, PointF end, PointF center, float radius)
        {
            double x1 = start.X - center.X;
            double y1 = start.Y - center.Y;
            double x2 = end.X - center.X;
            double y2 = end.Y - center.Y;
            double a1 = Math.Atan2(y1, x1);
            double a2 = Math.Atan2(y2, x2);
            // Both angles come from Atan2 and lie in (-π, π]; the plain average picks the arc
            // between them that does not cross the negative X axis.
            double a = (a1 + a2) / 2.0;
            double x = radius * Math.Cos(a);
            double y = radius * Math.Sin(a);
            return new PointF((float)(x + center.X), (float)(y + center.Y));
        }

        /// <summary>
        /// Reflects mid through center, giving the point diametrically opposite on the same circle;
        /// mid (3,1) with center (2,2) gives (1,3).
        /// </summary>
        public static PointF CalcOppositeMidPoint(PointF mid,
        PointF center)
        {
            return new PointF(center.X * 2.0f - mid.X, center.Y * 2.0f - mid.Y);
        }

        /// <summary>
        /// Treats value as inches: centimetres multiply by 2.54 and millimetres by 25.4, so 2
        /// becomes 5.08 or 50.8; any other Guid, inches included, returns the value unchanged.
        /// </summary>
        public static float GetUOMValue(float value, Guid unitOfMeasure)
        {
            if (unitOfMeasure == UOM_Centi) return value * 2.54f;
            if (unitOfMeasure == UOM_Milli) return value * 25.4f;
            return value;
        }

        /// <summary>
        /// Formats with the current culture and then swaps that culture's decimal separator for
        /// '.', so path strings do not depend on the culture.
        /// </summary>
        public static string FloatToString(float value)
        {
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // In a culture using ',' this gives "2,5" for 2.5; the split below turns it into "2"
            // and "5" and joins them as "2.5".
            string s = value.ToString();
            if (sep == ".") return s;
            string[] strs = s.Split(sep.ToCharArray());
            if (strs.Length == 1) return strs[0];
            else return strs[0] + "." + strs[1];
        }

        /// <summary>
        /// Clamps value into [min, max]; min is checked first, so when min &gt; max every value
        /// below min returns min.
        /// </summary>
        public static float LimitValue(float value, float min, float max)
        {
            if (value < min) return min;
            if (value > max) return max;

            return value;
        }

        /// <summary>
        /// True only when the difference is strictly below variance, so a difference exactly equal
        /// to variance counts as unequal.
        /// </summary>
        public static bool IsEqual(double value1, double value2, double variance)
        {
            return Math.Abs(value1 - value2) < variance;
        }

        /// <summary>
        /// Unit identifiers compared by GetUOMValue; inches is the default that both settings
        /// classes assign in their constructors.
        /// </summary>
        public static Guid UOM_Inches = Guid.Parse("28914a3f-9cb6-4790-a05c-019619357a9f");
        public static Guid UOM_Centi = Guid.Parse("a4d820bb-5476-4c56-99c4-9b36f32e0ae8");
        public static Guid UOM_Milli = Guid.Parse("c07874db-81c8-4489-849c-85ea3a6daf41");
    }
}
