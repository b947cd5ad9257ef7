// Reads a drawing exchange file (ASCII DXF) for the trace screen's Load: its LINE, ARC, CIRCLE
// and LWPOLYLINE entities become circuits of a path string (one per entity; the screen joins
// touching ones), and its layer table gives each layer's colour number.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Torriro.Common;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Designer.Trace
{
    /// <summary>
    /// Parses an ASCII DXF once and then answers two queries from what it stored. LoadDxfDoc splits
    /// the file into records, each opened by a group code 0 line and holding the code/value pairs
    /// that follow it. GetLayersAndColors maps each LAYER record's name (code 2) to its colour
    /// number (code 62). ConvertDXFToPath turns each LINE, ARC, CIRCLE or LWPOLYLINE record into
    /// one circuit of Line and Arc entities, then renders all the circuits as a path string ending
    /// in "*". LoadDxfDoc must run first, and loading again replaces the earlier records.
    /// </summary>
    public class DXFToPath
    {
        // Each entity or table record: its type and its group code/value pairs in file order.
        private readonly List<KeyValuePair<string, List<KeyValuePair<int, string>>>> records = new List<KeyValuePair<string, List<KeyValuePair<int, string>>>>();

        public bool LoadDxfDoc(string fileName)
        {
            // Clearing here keeps records from an earlier load out of this one.
            records.Clear();
            string[] lines = File.ReadAllLines(fileName);
            List<KeyValuePair<int, string>> pairs = null;
            // The lines are read as code/value pairs, so a last unpaired line is ignored.
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int code;
                // A non-numeric code line stops the load with false, but the records read up to
                // that point stay.
                if (!int.TryParse(lines[i].Trim(), out code))
                    return false;
                string value = lines[i + 1].Trim();
                if (code == 0)
                {
                    // Only the EOF marker gives true; anything after it is never read.
                    if (value == "EOF")
                        return true;
                    pairs = new List<KeyValuePair<int, string>>();
                    records.Add(new KeyValuePair<string, List<KeyValuePair<int, string>>>(value, pairs));
                }
                else if (pairs != null)
                    pairs.Add(new KeyValuePair<int, string>(code, value));
            }
            // The file ran out without an EOF marker, though its records are still kept for the
            // other methods.
            return false;
        }

        public Dictionary<string, string> GetLayersAndColors()
        {
            Dictionary<string, string> layers = new Dictionary<string, string>();
            foreach (var record in records)
                if (record.Key == "LAYER" && Value(record.Value, 2) != null)
                    layers[Value(record.Value, 2)] = Value(record.Value, 62) ?? string.Empty;
            return layers;
        }

        public string ConvertDXFToPath()
        {
            Circuits circuits = new Circuits();
            foreach (var record in records)
            {
                List<KeyValuePair<int, string>> p = record.Value;
                // A new circuit is made for every record, and only those that receive entities are
                // kept at the check below.
                Circuit circuit = new Circuit(new CMCBevelTool(BevelToolType.Normal), 0);
                switch (record.Key)
                {
                    case "LINE":
                        AddLine(circuit, new PointD(Number(p, 10), Number(p, 20)), new PointD(Number(p, 11), Number(p, 21)));
                        break;
                    case "ARC":
                        AddArc(circuit, Number(p, 10), Number(p, 20), Number(p, 40), Number(p, 50), Number(p, 51));
                        break;
                    case "CIRCLE":
                        // The circle is split into two half arcs because one 0–360 arc would start
                        // and end on the same point.
                        AddArc(circuit, Number(p, 10), Number(p, 20), Number(p, 40), 0, 180);
                        AddArc(circuit, Number(p, 10), Number(p, 20), Number(p, 40), 180, 360);
                        break;
                    case "LWPOLYLINE":
                        List<PointD> points = new List<PointD>();
                        // Each x (code 10) is matched with the y (code 20) right after it, and an
                        // x without that y is skipped.
                        for (int i = 0; i < p.Count; i++)
                            if (p[i].Key == 10 && i + 1 < p.Count && p[i + 1].Key == 20)
                                points.Add(new PointD(ToDouble(p[i].Value), ToDouble(p[i + 1].Value)));
                        // Bit 1 of flag 70 marks a closed polyline, so the first point is
                        // repeated, but only when there are more than two points.
                        if ((((int)Number(p, 70)) & 1) == 1 && points.Count > 2)
                            points.Add(points[0]);
                        for (int i = 1; i < points.Count; i++)
                            AddLine(circuit, points[i - 1], points[i]);
                        break;
                }
                if (circuit.Entities.Count > 0)
                    circuits.Add(circuit);
            }
            return PathStringUtil.Generate(circuits, 1) + "*";
        }

        private static void AddLine(Circuit circuit, PointD start, PointD end)
        {
            Line line = new Line(end);
            line.Start = start;
            circuit.Entities.Add(line);
        }

        // DXF arcs run counter-clockwise from the start angle to the end angle, in degrees.
        private static void AddArc(Circuit circuit, double x, double y, double radius, double startAngle, double endAngle)
        {
            // For example, start 350 and end 10 become 350 to 370, so the middle point falls at
            // 360 and the arc crosses 0°; equal angles give a full 360° sweep.
            if (endAngle <= startAngle)
                endAngle += 360;
            double midAngle = (startAngle + endAngle) / 2;
            circuit.Entities.Add(new Arc(PointOn(x, y, radius, startAngle), PointOn(x, y, radius, midAngle), PointOn(x, y, radius, endAngle)));
        }

        private static PointD PointOn(double x, double y, double radius, double degrees)
        {
            double radians = degrees * Math.PI / 180;
            return new PointD(x + radius * Math.Cos(radians), y + radius * Math.Sin(radians));
        }

        private static string Value(List<KeyValuePair<int, string>> pairs, int code)
        {
            foreach (var pair in pairs)
                if (pair.Key == code)
                    return pair.Value;
            return null;
        }

        private static double Number(List<KeyValuePair<int, string>> pairs, int code)
        {
            // A code the record lacks is read as 0.
            return ToDouble(Value(pairs, code) ?? "0");
        }

        private static double ToDouble(string value)
        {
            // The invariant culture reads "1.5" the same way in every locale, and text that is not
            // a number throws FormatException.
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
