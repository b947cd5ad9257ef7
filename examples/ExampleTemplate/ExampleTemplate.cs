// Example template plug-in: a rectangular opening with rounded corners, one outline per mat layer.
using System;
using System.Drawing;
using System.Text;
using Torriro.Plugins;
using Torriro.Plugins.Templates;

namespace Torriro.Examples
{
    /// <summary>
    /// Builds a rounded-rectangle opening from TemplatePluginInfo, using its one distance parameter
    /// as the corner radius of the top layer.
    /// </summary>
    public class ExampleTemplate : TemplatePluginBase
    {
        public ExampleTemplate()
        {
            id = new Guid("0c8e2b7a-7d35-4f3e-8a51-5e2f9d4b6c21");
            templateCode = "EX1";
            name = "Rounded rectangle";
            renderSmallOpening = true;
            renderKeyOpening = true;
        }

        public override int TotalParameters { get { return 1; } }
        public override TemplateParameterType[] ParameterTypes { get { return new[] { TemplateParameterType.Distance }; } }
        public override int[] ParameterNameCodes { get { return new[] { 0 }; } }

        public override float[] ParameterDefaults(Guid unitOfMeasure)
        {
            return new[] { PluginGlobals.GetUOMValue(0.5f, unitOfMeasure) };
        }

        public override float[] ParameterIncrements(Guid unitOfMeasure)
        {
            return new[] { PluginGlobals.GetUOMValue(0.125f, unitOfMeasure) };
        }

        public override void ConstrainParams(TemplatePluginInfo info)
        {
            // Passes 0 and half the shorter side to LimitValue as the radius's bounds; for a 3 by
            // 2 opening the upper bound is 1, where the two arcs on each short side just meet.
            info.Parameters[0] = PluginGlobals.LimitValue(info.Parameters[0], 0, Math.Min(info.Width, info.Height) / 2);
        }

        /// <summary>
        /// Layer 0 is the opening itself; each lower layer is inset by the reveals above it, and
        /// its corner radius shrinks by the same amount. Layers are separated by '*'.
        /// </summary>
        public override string PathString(TemplatePluginInfo info)
        {
            StringBuilder path = new StringBuilder();
            for (int layer = 0; layer < info.Layers; layer++)
            {
                float inset = info.GetTotalReveal(layer);
                // With a radius of 0.5 and a total reveal of 0.2 for this layer, r is 0.3; once
                // the reveal reaches the radius, r stays 0 and that layer's corners are square. An
                // empty parameter list also gives 0.
                float r = Math.Max(0, (info.Parameters.Count > 0 ? info.Parameters[0] : 0) - inset);
                float x0 = info.X + inset, y0 = info.Y + inset;
                float x1 = info.X + info.Width - inset, y1 = info.Y + info.Height - inset;
                // Layers beyond the end of StartTokens start with "F0".
                string token = layer < info.StartTokens.Count ? info.StartTokens[layer] : "F0";
                if (layer > 0) path.Append("*");
                // Each outline starts on the top edge where the top-left arc ends, runs along the
                // top, right, bottom and left edges in turn, and its last arc comes back to this
                // point.
                path.Append("U:1;" + token + ":" + Point(x0 + r, y0));
                Corner(path, x1 - r, y0, x1, y0 + r, x1 - r, y0 + r);
                Corner(path, x1, y1 - r, x1 - r, y1, x1 - r, y1 - r);
                Corner(path, x0 + r, y1, x0, y1 - r, x0 + r, y1 - r);
                Corner(path, x0, y0 + r, x0 + r, y0, x0 + r, y0 + r);
            }
            return path.ToString();
        }

        /// <summary>
        /// Appends a line to the arc's start (sx, sy), then an arc to (ex, ey) around centre (cx,
        /// cy), written as "A:" with the arc's midpoint followed by the end point.
        /// </summary>
        private static void Corner(StringBuilder path, float sx, float sy, float ex, float ey, float cx, float cy)
        {
            path.Append("L:" + Point(sx, sy));
            // With r of 0 the start and end are the same corner point, so the line alone reaches
            // the corner and no arc is written.
            if (sx == ex || sy == ey) return;
            PointF mid = CalcCircularArcMidPoint(new PointF(sx, sy), new PointF(ex, ey), new PointF(cx, cy), false);
            path.Append("A:" + PluginGlobals.FloatToString(mid.X) + "," + PluginGlobals.FloatToString(mid.Y) + "," + Point(ex, ey));
        }

        /// <summary>
        /// Gives "x,y;", the semicolon closing each point's entry in the path.
        /// </summary>
        private static string Point(float x, float y)
        {
            return PluginGlobals.FloatToString(x) + "," + PluginGlobals.FloatToString(y) + ";";
        }
    }
}
