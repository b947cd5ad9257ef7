/*
 * Turns a semicolon-separated path string into IxMilia.Dxf entities and saves them as a DXF file
 * in English units. GetEntities reads the tokens in order with a running pen position: L tokens
 * make lines, and runs of them make polylines. A tokens make arcs, Z tokens splines and O tokens
 * circles or four-arc ovals. B and '*' are skipped, and any other token just moves the pen.
 * GetPoints scales every coordinate by the current units-per-inch value.
 */
using IxMilia.Dxf;
using IxMilia.Dxf.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using Torriro.Common;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class PathToDXF
    {

        /// <summary>
        /// Builds a new drawing from the path's entities and writes it to fileName, overwriting any
        /// file already there.
        /// </summary>
        [SuppressMessage("RMS.Compatibility", "RMS1001:Use of framework collection found (Dictionary<,>)", Justification = "Short term")]
        [SuppressMessage("RMS.Compatibility", "RMS1005:Using Framework types when non framework types exist", MessageId = "System.IO.FileMode", Justification = "Short term")]
        [SuppressMessage("RMS.Compatibility", "RMS1005:Using Framework types when non framework types exist", MessageId = "System.IO.FileStream", Justification = "Short term")]
        public void ConvertPathToDXF(string path, string fileName)
        {
            DxfFile file = new DxfFile();
            file.Header.DrawingUnits = DxfDrawingUnits.English;

            List<DxfEntity> entities = GetEntities(path);
            foreach (DxfEntity entity in entities)
            {
                file.Entities.Add(entity);
            }

            using (FileStream outstream = new FileStream(fileName, FileMode.Create))
            {
                file.Save(outstream, true);
            }
        }
        /// <summary>
        /// Processes tokens one at a time; each line, arc or spline starts at 'current' and leaves
        /// it at its own end point, so a token's geometry depends on the tokens before it.
        /// </summary>
        [SuppressMessage("RMS.Performace", "RMS1003:Whitespace between members is too high", Justification = "Self documenting.")]
        [SuppressMessage("RMS.Performace", "RMS1003:Whitespace between members is too high", Justification = "Self documenting.")]
        [SuppressMessage("RMS.Performace", "RMS1003:Whitespace between members is too high", Justification = "Self documenting.")]
        [SuppressMessage("RMS.Compatibility", "RMS1001:Use of framework collection found (Dictionary<,>)", Justification = "Short term")]
        private List<DxfEntity> GetEntities(string path)
        {
            List<DxfEntity> allEntities = new List<DxfEntity>();

            string[] rtn = path.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            int i = 0;
            PointD current = new PointD();
            List<PointD> pts;
            // Default divisor, used until a 'U:' token replaces it.
            double SPI = 846.5;
            for (; i < rtn.Length; i++)
            {
                if (rtn[i][0] == 'U')
                {
                    SPI = Framework.ToDouble(rtn[i].Substring(2));
                }
                else if (rtn[i][0] == 'L')
                {
                    // Two or more L tokens in a row become one polyline whose first vertex is the
                    // current point.
                    if (i + 1 < rtn.Length && rtn[i + 1][0] == 'L')
                    {
                        DxfPolyline line = new DxfPolyline();
                        line.Vertices.Add(new DxfVertex(new DxfPoint(current.X, current.Y, 0)));
                        for (; i < rtn.Length && rtn[i][0] == 'L'; i++)
                        {
                            pts = GetPoints(rtn[i], SPI);
                            line.Vertices.Add(new DxfVertex(new DxfPoint(pts[0].X, pts[0].Y, 0)));
                            if (pts.Count > 0)
                                current = pts[0];
                        }

                        line.LinetypeScale = 1;
                        allEntities.Add(line);
                        // The inner loop stops on the first token that is not L; stepping back one
                        // lets the outer increment land on it. For tokens L, L, A this gives a
                        // three-vertex polyline, and A is handled next.
                        i--;
                    }
                    else
                    {
                        pts = GetPoints(rtn[i], SPI);
                        DxfLine line = new DxfLine(
                            new DxfPoint(current.X, current.Y, 0),
                            new DxfPoint(pts[0].X, pts[0].Y, 0));

                        line.Thickness = 1;
                        line.LinetypeScale = 1;

                        allEntities.Add(line);
                        if (pts.Count > 0)
                            current = pts[0];
                    }
                }
                else if (rtn[i][0] == 'A')
                {
                    pts = GetPoints(rtn[i], SPI);
                    Arc arc = new Arc(current, pts[0], pts[1]);
                    // Converts the angles from radians to degrees. DXF arcs run counter-clockwise
                    // from the start angle to the end angle, so a clockwise arc is written with
                    // its two angles swapped.
                    double startAngle = arc.StartAngle * 57.29577951308232;
                    double endAngle = arc.EndAngle * 57.29577951308232;
                    if (arc.Direction == CircuitEntityDirection.Clockwise)
                        allEntities.Add(new DxfArc(new DxfPoint(arc.Center.X, arc.Center.Y, 0), arc.Radius, endAngle + 90, startAngle + 90));
                    else
                        allEntities.Add(new DxfArc(new DxfPoint(arc.Center.X, arc.Center.Y, 0), arc.Radius, startAngle - 90, endAngle - 90));

                    if (pts.Count > 0)
                        current = pts[1];


                }
                else if (rtn[i][0] == 'Z')
                {
                    // The control points are the current pen position followed by every point in
                    // the token; the pen then moves to the last one.
                    DxfSpline spline = new DxfSpline();
                    spline.ControlPoints.Add(new DxfPoint(current.X, current.Y, 0));

                    pts = GetPoints(rtn[i], SPI);
                    for (int n = 0; n < pts.Count; n++)
                        spline.ControlPoints.Add(new DxfPoint(pts[n].X, pts[n].Y, 0));

                    spline.LinetypeScale = 1;

                    allEntities.Add(spline);
                    if (pts.Count > 0)
                        current = pts.Last();
                }
                else if (rtn[i][0] == 'O')
                {
                    pts = GetPoints(rtn[i], SPI);
                    // The first point is the centre and the second holds the half-width and
                    // half-height, taken as absolute values.
                    double w = Math.Abs(pts[1].X);
                    double h = Math.Abs(pts[1].Y);
                    // ratio is 1 only when w equals h; for example w = h = 2 gives a circle of
                    // radius 2 centred on the first point.
                    var ratio = Math.Abs(w - h) > 0 ? h / w : w / h;
                    if (1 == ratio)
                    {
                        allEntities.Add(new DxfCircle(new DxfPoint(pts[0].X, pts[0].Y, 0), w));
                    }
                    else
                    {
                        // Unequal sizes become four circular arcs. Two centres lie where a line of
                        // slope m meets the x and y axes, and their mirror images give the other
                        // two. Each radius runs from its centre to w or h on that axis, and the
                        // four angle ranges follow one another around the full turn.
                        double v = Math.Abs((w - h));
                        double g = -h / w;
                        double m = -1 / g;
                        double b = h;
                        double n = Math.Atan(w / h);
                        PointD point = new PointD(Math.Sin(n) * v, Math.Cos(n) * v);
                        PointD middle = new PointD(point.X + (w - point.X) / 2, point.Y / 2);
                        double c1 = (g - m) * middle.X + b;
                        PointD x_intercept = new PointD(-c1 / m, 0);
                        PointD y_intercept = new PointD(0, c1);
                        double v1 = Math.Sqrt(Math.Pow(h - y_intercept.Y, 2) / (m * m + 1));
                        double theta = m * v1 + c1;
                        double deltaAngle = 2.0 * Math.Asin(theta / (w - x_intercept.X)) * 57.29577951308232;/*RAD2DEG*/
                        double startAngle = 360 - deltaAngle / 2;
                        double mid = deltaAngle / 2;
                        double angle = 2 * Math.Asin(v1 / (h - y_intercept.Y)) * 57.29577951308232; /*RAD2DEG*/
                        double endAngle = mid + angle;

                        allEntities.Add(new DxfArc(new DxfPoint(x_intercept.X, x_intercept.Y, 0), w - x_intercept.X, startAngle, mid));
                        allEntities.Add(new DxfArc(new DxfPoint(y_intercept.X, y_intercept.Y, 0), h - y_intercept.Y, mid, endAngle));
                        allEntities.Add(new DxfArc(new DxfPoint(-x_intercept.X, x_intercept.Y, 0), w - x_intercept.X, endAngle, endAngle + deltaAngle));
                        allEntities.Add(new DxfArc(new DxfPoint(y_intercept.X, -y_intercept.Y, 0), h - y_intercept.Y, endAngle + deltaAngle, startAngle));
                    }

                }
                else if (rtn[i][0] != 'B' && rtn[i][0] != '*')
                {
                    pts = GetPoints(rtn[i], SPI);
                    current = pts[0];
                }
            }

            return allEntities;
        }
        [SuppressMessage("RMS.Compatibility", "RMS1005:Using Framework types when non framework types exist", MessageId = "System.Char", Justification = "Suppression is OK here.")]
        private List<PointD> GetPoints(string value, double spi)
        {
            // Drops everything up to the first colon, then reads comma-separated numbers as x,y
            // pairs, each divided by spi. For example 'L:200,100' with spi 100 gives the single
            // point (2, 1). A value with no numbers gives an empty list.
            List<PointD> points = new List<PointD>();
            int j = value.IndexOf(":");
            if (j != -1)
                value = value.Substring(j + 1); //trim off the beginning to remove POLY: or RP: or LINE:
            string[] split = value.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < split.Length; i += 2)
                points.Add(new PointD(Framework.ToDouble(split[i]) / spi, Framework.ToDouble(split[i + 1]) / spi));

            return points;
        }
    }
}
