/*
 * Converts splines into motion packets for the writer. ConvertSpline skips zero-length splines and
 * sets the spline's rail minimums from clamp use, cut side and bevel tool. It then hands the
 * spline to simple or tangent conversion. Small mp helpers forward pen, rotation and position
 * commands to the writer, and the pen up and pen down helpers keep a running thickness total.
 * LoadWMPFile reads a text file into its non-empty lines.
 */
using System;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project;
using System.IO;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business
{
    public partial class WMP2Convert : CMCConvert
    {
        protected override int ConvertSpline(Spline spline, Tool tool, int layer, CMCHeadState headPos)
        {
            // A spline whose start and end points coincide produces no packets and returns 0.
            if (spline.Start.X == spline.End.X && spline.Start.Y == spline.End.Y)
            {
                return 0;
            }

            // With clamps in use and an outside cut, both rail minimums drop to 0, and this check
            // takes precedence over the bevel cases.
            if (CMCRec.UsesClamps(hardwareFlavor) && zoneState.CutOutside)
            {
                spline.RailMinX = 0;
                spline.RailMinY = 0;
            }
            else if (!configs.cutFromFront[layer] && (
                       ToolUtil.IsBevel(tool, BevelToolType.WBCCW) ||
                       ToolUtil.IsBevel(tool, BevelToolType.WBCW) ||
                       ToolUtil.IsBevel(tool, BevelToolType.VEE45CW)) ||
                     configs.cutFromFront[layer] && (
                       ToolUtil.IsBevel(tool, BevelToolType.VEE45CCW) || ToolUtil.IsBevel(tool, BevelToolType.WBCCWLegacy)))
            {
                // The listed bevels, chosen by whether the layer is cut from the front, lower each
                // rail minimum by a quarter inch in steps; at 1000 steps per inch that is 250
                // steps less.
                spline.RailMinX = configs.railMinX - .25 * boardIni.StepsPerInch;
                spline.RailMinY = configs.railMinY - .25 * boardIni.StepsPerInch;
            }
            else
            {
                spline.RailMinX = configs.railMinX;
                spline.RailMinY = configs.railMinY;
            }

            // The simple path is taken only when neither end carries a tangent.
            if (!spline.StartTan && !spline.EndTan)
            {
                return ConvertSimpleSpline(spline, tool, layer, headPos);
            }
            else
            {
                return ConvertTangentSpline(spline, tool, layer, headPos);
            }
        }


        public float CurrentThickness
        {
            get { return currentThickness; }
            set { currentThickness = value; }
        }


        /// <summary>
        /// Pen up subtracts the thickness from currentThickness and mpPD adds it, so matched pairs
        /// leave the total unchanged.
        /// </summary>
        private void mpPU(CMCHeadState headPos, float thickness)
        {
            writer.PU(headPos, thickness);
            currentThickness -= thickness;
        }

        private void mpPD(CMCHeadState headPos, float thickness)
        {
            writer.PD(headPos, thickness);
            currentThickness += thickness;
        }

        private void mpRO(int x, int y, int r, int z)
        {
            writer.RO(x, y, r, z);
        }

        private void mpPOS(int x, int y, int r, int z, int cutSpeed, int startSpeed, int endSpeed, bool fullAccel, bool aggressive)
        {
            // The class's speedPercent is appended to every position packet.
            writer.POS(x, y, r, z, cutSpeed, startSpeed, endSpeed, fullAccel, aggressive, speedPercent);
        }

        private void mpPOS(int x, int y, int r, int z, int cutSpeed, int startSpeed, int endSpeed, bool fullAccel, bool aggressive, double xSpeed, double ySpeed)
        {
            writer.POS(x, y, r, z, cutSpeed, startSpeed, endSpeed, fullAccel, aggressive, xSpeed, ySpeed, speedPercent);
        }



        private void mpUPOS(int x, int y, int r, int z)
        {
            writer.UPOS(x, y, r, z);
        }


        public string[] LoadWMPFile(string fileName)
        {
            string fileText = string.Empty;

            using (StreamReader reader = new StreamReader(fileName))
                fileText = reader.ReadToEnd();

            // Splitting on the CR and LF characters separately, with empty entries removed, also
            // drops blank lines.
            return fileText.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
