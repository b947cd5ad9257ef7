/*
 * Converts between a compact path text and Circuit objects, and also rewrites that text directly.
 * The text is a run of tokens: a head of a letter or a letter and digit, a colon, then numbers
 * separated by commas and closed by a semicolon. U gives the divisor for points, B the mat size, T
 * a target and '*' a layer break; tool letters, C and S start a circuit, L, A, E and Z add
 * segments to it, and O does either. Parse reads tokens left to right through ParseTool,
 * ParseNextValue and ParseNextPoint, and the Generate methods and GetCircuitPath write circuits
 * back out. The rotate, scale and offset methods instead walk the string character by character
 * and rewrite its numbers without building circuits, and TilePaths and ReorderOutsidePaths are
 * built from these pieces; the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share nothing but the strings and
    /// collections passed in.
    /// </summary>
    public class PathStringUtil
    {
        /// <summary>
        /// Returns false when the path contains any of fifteen letters: uppercase R, D, I, V, Y, J,
        /// M, N, G and H, and lowercase r, m, n, d and i. The search is case-sensitive and covers
        /// the whole string, so lowercase f or s heads do not make it false. A null path throws
        /// NullReferenceException from the first Contains call.
        /// </summary>
        public static bool IsStackable(string path)
        {
            if (path.Contains("R"))
                return false;
            if (path.Contains("D"))
                return false;
            if (path.Contains("I"))
                return false;
            if (path.Contains("V"))
                return false;
            if (path.Contains("Y"))
                return false;
            if (path.Contains("J"))
                return false;
            if (path.Contains("M"))
                return false;
            if (path.Contains("N"))
                return false;
            if (path.Contains("G"))
                return false;
            if (path.Contains("H"))
                return false;
            if (path.Contains("r"))
                return false;
            if (path.Contains("m"))
                return false;
            if (path.Contains("n"))
                return false;
            if (path.Contains("d"))
                return false;
            if (path.Contains("i"))
                return false;
            // Reached only when every check failed; "U:1;F0:2,3;L:4,5;" holds just U, F and L and
            // returns true, and an empty string also returns true.
            return true;

        }

        /// <summary>
        /// True when V, Y, J, X or P appears in either case, because each search ignores case under
        /// the current culture; so "x1:1,2;" returns true while "F0:1,2;" returns false. Unlike
        /// HasPen, a lowercase p counts here.
        /// </summary>
        public static bool IsCutFromFront(string path)
        {
            return path.IndexOf("V", StringComparison.CurrentCultureIgnoreCase) != -1 ||
                path.IndexOf("Y", StringComparison.CurrentCultureIgnoreCase) != -1 ||
                path.IndexOf("J", StringComparison.CurrentCultureIgnoreCase) != -1 ||
                path.IndexOf("X", StringComparison.CurrentCultureIgnoreCase) != -1 ||
                path.IndexOf("P", StringComparison.CurrentCultureIgnoreCase) != -1;
        }

        // check for pen path
        public static bool HasPen(string path)
        {
            // Case-sensitive, so only an uppercase P counts, although IsCutFromFront also accepts
            // a lowercase p.
            if (path.Contains("P"))
                return true;

            return false;
        }

        // check for 90 degree bevel.
        public static bool HasNinety(string path)
        {
            // Matches the heads F1, D1 and S1 in either case, which ParseTool maps to Ninety,
            // NinetyDrop and NinetyOutside, and the head "9:", which it maps to Ninety; an
            // occurrence anywhere in the string counts.
            if (path.Contains("F1"))
                return true;
            if (path.Contains("f1"))
                return true;
            if (path.Contains("D1"))
                return true;
            if (path.Contains("d1"))
                return true;
            if (path.Contains("S1"))
                return true;
            if (path.Contains("s1"))
                return true;
            if (path.Contains("9:"))
                return true;

            return false;

        }

        // Parse a path string and add circuit objects to a Circuits object
        public static void Parse(string pathStr, Circuits circuits, int layer = 0, bool SimpleGrooves = true)
        {
            // Both checks run before any token is read; an empty string is rejected with
            // ArgumentNullException just like null.
            if (string.IsNullOrEmpty(pathStr))
                throw new ArgumentNullException("pathStr");

            if (circuits == null)
                throw new ArgumentNullException("circuits");

            // Every parsed point is divided by this until a U token replaces it, so a path without
            // U is read with this divisor; text from Generate starts with U:1 and is read
            // unscaled.
            float spi = 846.5f; // default to expected inch style
            PointD point, point2;
            // circuit is the most recently started circuit and receives every later L, A, E, Z and
            // "O:" segment; grooveCircuit is the partner made by V or Q when SimpleGrooves is
            // false. A segment token that comes before any circuit has started finds circuit null
            // and throws NullReferenceException.
            Circuit circuit = null, grooveCircuit = null;
            CMCTool tool;

            // i is the read position; every case moves it past what it consumes, and
            // ParseNextValue leaves it just after the ',' or ';' that ended a value.
            int i = 0;
            float val1;
            bool done;
            List<PointD> pointList;
            float val, val2;
            // Runs until the whole string is consumed, or until an unknown character returns early
            // from inside the switch.
            while (i < pathStr.Length)
            {
                // The character at i picks the token, case-sensitively; 'S' and 's' are both
                // listed, for example, but 'c' is not and ends parsing.
                switch (pathStr[i])
                {
                    // Skips "U:" and reads one value. Points read after this use the new divisor,
                    // and points already read keep the old one: in "U:100;F0:250,50;" the circuit
                    // starts at (2.5, 0.5).
                    case 'U': // Define SPI
                        i += 2;
                        spi = ParseNextValue(pathStr, ref i);
                        break;
                    // The mat size is read only to move i past it; the point is not stored.
                    case 'B': // mat size
                        i += 2;
                        point = ParseNextPoint(pathStr, ref i, spi);
                        break;
                    // ParseTool picks VG or VGIntricate (or the Normal default for other digits)
                    // and moves i past the head; the tool here is always a CMCBevelTool, which the
                    // cast below relies on.
                    case 'V': // multipath groove
                        tool = ParseTool(pathStr, ref i);
                        circuit = new Circuit(tool, layer);
                        circuits.Add(circuit);

                        // With full grooves, a second circuit is added straight after the main
                        // one. It uses VGRIntricate when the main tool is VGIntricate and VGR
                        // otherwise, it starts at the same point, and later segment tokens are
                        // copied onto it.
                        if (!SimpleGrooves)
                        {
                            if ((tool as CMCBevelTool).Bevel == BevelToolType.VGIntricate)
                            {
                                grooveCircuit = new Circuit(new CMCBevelTool(BevelToolType.VGRIntricate), layer);
                            }
                            else
                            {
                                grooveCircuit = new Circuit(new CMCBevelTool(BevelToolType.VGR), layer);
                            }
                           
                            circuits.Add(grooveCircuit);
                        }

                        if (pathStr[i] == ':') // colons are optional for this tool
                            i++;

                        point = ParseNextPoint(pathStr, ref i, spi);
                        circuit.PathStart(point);

                        if (SimpleGrooves)
                            break;

                        grooveCircuit.PathStart(point);
                        break;
                    // The tool returned by ParseTool is used only to advance i. The circuit always
                    // gets a fresh Hinge tool, and with full grooves a HingeRev partner is added
                    // and started at the same point.
                    case 'Q': // Hinge Tool
                        tool = ParseTool(pathStr, ref i);
                        circuit = new Circuit(new CMCBevelTool(BevelToolType.Hinge), layer);
                        circuits.Add(circuit);

                        if (!SimpleGrooves)
                        {
                            grooveCircuit = new Circuit(new CMCBevelTool(BevelToolType.HingeRev), layer);
                            circuits.Add(grooveCircuit);
                        }

                        // ParseTool's 'Q' case never reads a digit, so "Q0:1,2;" leaves i on the
                        // ':' after its two-character step and this skips it, while "Q:1,2;"
                        // leaves i on the '1'.
                        if (pathStr[i] == ':') // colons are optional for this tool
                            i++;

                        point = ParseNextPoint(pathStr, ref i, spi);
                        circuit.PathStart(point);

                        if (SimpleGrooves)
                            break;

                        grooveCircuit.PathStart(point);
                        break;
                    // X gives a Crease pen and Y one of the Deboss pens; either starts a circuit
                    // exactly as the shared case below does, with no groove partner.
                    case 'X': // pen start
                        tool = ParseTool(pathStr, ref i);
                        circuit = new Circuit(tool, layer);
                        circuits.Add(circuit);

                        if (pathStr[i] == ':') // colons are optional for this tool
                            i++;

                        point = ParseNextPoint(pathStr, ref i, spi);
                        circuit.PathStart(point);
                        break;
                    case 'Y': // pen start
                        tool = ParseTool(pathStr, ref i);
                        circuit = new Circuit(tool, layer);
                        circuits.Add(circuit);

                        if (pathStr[i] == ':') // colons are optional for this tool
                            i++;

                        point = ParseNextPoint(pathStr, ref i, spi);
                        circuit.PathStart(point);
                        break;
                    // Each of these heads starts a new circuit on the current layer with the tool
                    // ParseTool builds, and its start point comes next; none of them gets a groove
                    // partner.
                    case 'F': // bevel start
                    case 'D': // drop start
                    case 'G':
                    case 'H':
                    case 'm':
                    case 'n':
                    case 'd':
                    case 'f':
                    case 'i':
                    case 'M':
                    case 'N':
                    case 'I':
                    case 'J':
                    case 'K':
                    case 'R':
                    case 'P':
                    case 'r':
                        tool = ParseTool(pathStr, ref i);
                        circuit = new Circuit(tool, layer);
                        circuits.Add(circuit);

                        // For heads whose ParseTool case reads no variant digit, such as 'M' or
                        // 'G', a head like "M0:" leaves i on the ':' after ParseTool's
                        // two-character step, and this line skips it.
                        if (pathStr[i] == ':') // colons are optional for this tool
                            i++;

                        point = ParseNextPoint(pathStr, ref i, spi);
                        circuit.PathStart(point);

                        break;
                    // When O is followed by a letter rather than a colon, that letter names a
                    // tool: i moves onto it, ParseTool reads it, and a new circuit is started
                    // without a start point, so "OF2:" gives an Intricate circuit. "O:" instead
                    // adds the ellipse to the current circuit.
                    case 'O': // ellipse
                        if (pathStr[i + 1] != ':')
                        {
                            i++;
                            tool = ParseTool(pathStr, ref i);
                            circuit = new Circuit(tool, layer);
                            circuits.Add(circuit);
                        }
                        else
                            i += 2;

                        // Both points reach PathEllipse as read, each divided by spi; OutsidePath
                        // writes them as a centre followed by half the width and half the height.
                        point = ParseNextPoint(pathStr, ref i, spi);
                        point2 = ParseNextPoint(pathStr, ref i, spi);
                        circuit.PathEllipse(point, point2);
                        break;
                    // ParseTool has no 'C' case, so every circle gets a Normal bevel tool and i
                    // simply skips "C:". The third value is divided by spi but is not passed
                    // through GetMetricAdjustment.
                    case 'C': // circle
                        tool = ParseTool(pathStr, ref i);
                        circuit = new Circuit(tool, layer);
                        circuits.Add(circuit);

                        point = ParseNextPoint(pathStr, ref i, spi);
                        // Worked case: "U:1;C:10,20,5;" gives point (10,20) and val1 5, so the
                        // second point is (15,25), and both go to PathEllipse.
                        val1 = ParseNextValue(pathStr, ref i) / spi;
                        point2 = new PointD(point.X + val1, point.Y + val1);

                        circuit.PathEllipse(point, point2);
                        break;
                    // S and s get one of the outside tools from ParseTool and '9' gets Ninety;
                    // unlike the other starts, there is no extra ':' check after ParseTool here.
                    case 'S': // box
                    case 's':
                    case '9':
                        tool = ParseTool(pathStr, ref i);
                        circuit = new Circuit(tool, layer);
                        circuits.Add(circuit);

                        point = ParseNextPoint(pathStr, ref i, spi);
                        circuit.PathStart(point);
                        // pathStr[i - 1] is the delimiter that ended the first point. ';' means
                        // the token holds one point and later L tokens draw the outline, as
                        // OutsidePath's template 101 does; ',' means a second corner follows.
                        if (pathStr[i - 1] != ';')
                        {
                            // Draws the rectangle from the two corners: for "S:0,0,10,5;" the
                            // start is (0,0), then lines run to (0,5), (10,5) and (10,0) and back
                            // to (0,0).
                            point2 = ParseNextPoint(pathStr, ref i, spi);
                            var pPoint = new PointD(point.X, point2.Y);
                            circuit.PathLine(pPoint);
                            circuit.PathLine(point2);
                            pPoint = new PointD(point2.X, point.Y);
                            circuit.PathLine(pPoint);
                            circuit.PathLine(point);
                        }
                        break;
                    // Adds a line to the current circuit. With full grooves, the same line is also
                    // added to grooveCircuit while the current circuit's tool matches VG,
                    // VGIntricate or Hinge, so a V or Q circuit and its partner get the same
                    // segments.
                    case 'L': // line
                        i += 2;
                        point = ParseNextPoint(pathStr, ref i, spi);
                        circuit.PathLine(point);

                        if (SimpleGrooves)
                            break;

                        if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.VG) ||
                            ToolUtil.IsBevel(circuit.Tool, BevelToolType.VGIntricate) ||
                            ToolUtil.IsBevel(circuit.Tool, BevelToolType.Hinge))
                            grooveCircuit.PathLine(point);
                        break;
                    // Both points go to PathArc in the order they are written, the same order the
                    // writers below emit after "A:".
                    case 'A': // arc
                        i += 2;
                        point = ParseNextPoint(pathStr, ref i, spi);
                        point2 = ParseNextPoint(pathStr, ref i, spi);
                        circuit.PathArc(point, point2);

                        if (SimpleGrooves)
                            break;

                        if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.VG) ||
                            ToolUtil.IsBevel(circuit.Tool, BevelToolType.VGIntricate) ||
                            ToolUtil.IsBevel(circuit.Tool, BevelToolType.Hinge))
                            grooveCircuit.PathArc(point, point2);
                        break;
                    // Same shape as the arc case, but through PathEllipArc, with the same tool
                    // check before the segment is copied to the groove partner.
                    case 'E': // ellip arc
                        i += 2;
                        point = ParseNextPoint(pathStr, ref i, spi);
                        point2 = ParseNextPoint(pathStr, ref i, spi);
                        circuit.PathEllipArc(point, point2);

                        if (SimpleGrooves)
                            break;

                        if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.VG) ||
                            ToolUtil.IsBevel(circuit.Tool, BevelToolType.VGIntricate) ||
                            ToolUtil.IsBevel(circuit.Tool, BevelToolType.Hinge))
                            grooveCircuit.PathEllipArc(point, point2);

                        break;
                    // Reads points until one ends with ';'. "Z:1,1,2,2,3,3;" collects three points
                    // and adds a spline, while "Z:4,4;" has one point and becomes a plain line.
                    case 'Z': // spline
                        i += 2;
                        done = false;
                        pointList = new List<PointD>();

                        while (!done)
                        {
                            pointList.Add(ParseNextPoint(pathStr, ref i, spi));

                            done = (pathStr[i - 1] == ';');
                        }

                        if (pointList.Count == 1)
                            circuit.PathLine(pointList[0]);
                        else
                            circuit.PathSpline(pointList.ToArray());

                        if (SimpleGrooves)
                            break;

                        if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.VG) ||
                            ToolUtil.IsBevel(circuit.Tool, BevelToolType.VGIntricate) ||
                            ToolUtil.IsBevel(circuit.Tool, BevelToolType.Hinge))
                        {
                            if (pointList.Count == 1)
                                grooveCircuit.PathLine(pointList[0]);
                            else
                                grooveCircuit.PathSpline(pointList.ToArray());
                        }
                        break;
                    // The three values are used raw, without dividing by spi: "U:100;T:5,6,1;"
                    // places a target at (5,6) with third value 1, while the points in the same
                    // path are divided by 100. TargetToPath writes this same three-value form.
                    case 'T': // target
                        i += 2;
                        val = ParseNextValue(pathStr, ref i);
                        val1 = ParseNextValue(pathStr, ref i);
                        val2 = ParseNextValue(pathStr, ref i);
                        circuits.AddTarget(new PointD(val, val1), val2);
                        break;
                    // '*' has no colon or values; every circuit started after it gets the next
                    // layer number, so "F0:1,1;*F0:2,2;" parsed with layer 0 gives circuits on
                    // layers 0 and 1.
                    case '*': // end of layer
                        i++;
                        layer++;
                        break;
                    // Any other character, including a space or line break, stops parsing at once.
                    // It returns before the reversal and closing pass below, and the circuits
                    // added so far stay in the collection.
                    default: // unknown character
                        return;
                }
            }

            // flip/correct circuit data
            i = 0;
            // Runs over every circuit in the collection, including any that were already in it
            // before this call, so those are reversed and checked again too.
            for (; i < circuits.Count; i++)
            {
                // Circuits whose tool ToolUtil.IsBevel matches to VG, VGIntricate or Hinge are
                // reversed.
                if (ToolUtil.IsBevel(circuits[i].Tool, BevelToolType.VG) ||
                    ToolUtil.IsBevel(circuits[i].Tool, BevelToolType.VGIntricate) ||
                    ToolUtil.IsBevel(circuits[i].Tool, BevelToolType.Hinge))
                    circuits[i].Reverse();

                // Drop and IntricateDrop circuits are reversed as well.
                if (ToolUtil.IsBevel(circuits[i].Tool, BevelToolType.Drop) ||
                    ToolUtil.IsBevel(circuits[i].Tool, BevelToolType.IntricateDrop))
                    circuits[i].Reverse();

                // A path whose last point equals its first, such as a rectangle from a two-corner
                // "S:" token, has its figures closed; the PointCount check keeps the last-point
                // index from becoming -1 on an empty path.
                if (circuits[i].Path.PointCount > 0)
                    if (circuits[i].Path.PathPoints[circuits[i].Path.PathPoints.Length - 1] == circuits[i].Path.PathPoints[0])
                        circuits[i].Path.CloseAllFigures();
            }
        }

        // parses the next value from the input string
        internal static float ParseNextValue(string pathStr, ref int i)
        {
            // Reads from i up to the next ',' or ';' and leaves i just past that delimiter; in
            // "L:1.5,2;" with i at 2, the delimiter is at 5, the value is "1.5" and i becomes 6.
            // When no delimiter remains, GetDelimiterIndex returns 0, so for i above 0 the length
            // is negative and Substring throws ArgumentOutOfRangeException.
            int delimIdx = GetDelimiterIndex(pathStr, i);
            string value = pathStr.Substring(i, delimIdx - i);
            i = delimIdx + 1;
            return Framework.ToFloat(value);
        }

        // parses the next point from the input string
        internal static PointD ParseNextPoint(string pathStr, ref int i, float spi)
        {
            // X is read before Y because object initializer assignments run in order. Each raw
            // value is multiplied by GetMetricAdjustment, which returns 1, and divided by spi, so
            // with spi 100 the text "250,50;" gives (2.5, 0.5).
            return new PointD
            {
                X = (ParseNextValue(pathStr, ref i) * GetMetricAdjustment()) / spi,
                Y = (ParseNextValue(pathStr, ref i) * GetMetricAdjustment()) / spi
            };
        }

        // Get Metric adjustment factor
        private static float GetMetricAdjustment()
        {
            // Going forward, we will not convert mm to inches and vice versa.
            return 1f;
        }

        // Get the index of the next delimeter in the specified string starting from the specified index.
        private static int GetDelimiterIndex(string pathStr, int startIdx)
        {
            // Returns the first ',' or ';' at or after startIdx, for example 3 for "1.5,2;" from
            // 0. When there is none, the result is 0, not -1, which ParseNextValue turns into a
            // negative length.
            for (int i = startIdx; i < pathStr.Length; i++)
                if (pathStr[i] == ',' || pathStr[i] == ';')
                    return i;

            return 0;
        }

        // parses tool characters for path creation and CutArt creation
        internal static CMCTool ParseTool(string pathStr, ref int i)
        {
            // Reads the tool head at i: a letter, an optional variant digit for some letters, then
            // one delimiter character. i ends two past the letter, or three past it when a digit
            // was consumed, so "F2:" returns Intricate and leaves i after the ':'. Letters with no
            // case here, such as 'C', keep the Normal bevel set below.
            char t = pathStr[i];
            // Also kept when a case does not list the digit it finds: "R3:" and "V1:" both give
            // this Normal bevel rather than RB or VG.
            CMCTool tool = new CMCBevelTool(BevelToolType.Normal);
            switch (t)
            {
                case 'F':
                case 'f':
                    // A ':' right after the letter means the default variant. Otherwise the next
                    // character is taken as the variant digit and is consumed by the i++ below
                    // whether or not it matched.
                    if (pathStr[i + 1] == ':')
                        tool = new CMCBevelTool(BevelToolType.Normal);
                    else
                    {
                        switch (pathStr[i + 1])
                        {
                            case '0':
                                tool = new CMCBevelTool(BevelToolType.Normal);
                                break;
                            case '1':
                                tool = new CMCBevelTool(BevelToolType.Ninety);
                                break;
                            case '2':
                                tool = new CMCBevelTool(BevelToolType.Intricate);
                                break;
                        }

                        i++;
                    }

                    break;
                case 'R':
                case 'r':
                    if (pathStr[i + 1] == ':')
                        tool = new CMCBevelTool(BevelToolType.RB);
                    else
                    {
                        switch (pathStr[i + 1])
                        {
                            case '0':
                                tool = new CMCBevelTool(BevelToolType.RB);
                                break;
                            case '1':
                                tool = new CMCBevelTool(BevelToolType.ReverseNinety);
                                break;
                            case '2':
                                tool = new CMCBevelTool(BevelToolType.ReverseIntricate);
                                break;
                        }
                        i++;
                    }
                    break;
                case 'V':
                    if (pathStr[i + 1] == ':')
                        tool = new CMCBevelTool(BevelToolType.VG);
                    else
                    {
                        switch (pathStr[i + 1])
                        {
                            case '0':
                                tool = new CMCBevelTool(BevelToolType.VG);
                                break;
                            case '2':
                                tool = new CMCBevelTool(BevelToolType.VGIntricate);
                                break;
                        }
                        i++;
                    }
                    break;
                case 'D':
                case 'd':
                    if (pathStr[i + 1] == ':')
                        tool = new CMCBevelTool(BevelToolType.Drop);
                    else
                    {
                        switch (pathStr[i + 1])
                        {
                            case '0':
                                tool = new CMCBevelTool(BevelToolType.Drop);
                                break;
                            case '1':
                                tool = new CMCBevelTool(BevelToolType.NinetyDrop);
                                break;
                            case '2':
                                tool = new CMCBevelTool(BevelToolType.IntricateDrop);
                                break;
                        }
                        i++;
                    }
                    break;
                case 'I':
                case 'i':
                    if (pathStr[i + 1] == ':')
                        tool = new CMCBevelTool(BevelToolType.RBDrop);
                    else
                    {
                        switch (pathStr[i + 1])
                        {
                            case '0':
                                tool = new CMCBevelTool(BevelToolType.RBDrop);
                                break;
                            case '2':
                                tool = new CMCBevelTool(BevelToolType.ReverseIntricateDrop);
                                break;
                        }
                        i++;
                    }
                    break;
                // Q, M, N, G, H, m, n and 9 read no variant digit, and m and n map to the same
                // tools as M and N.
                case 'Q':
                    tool = new CMCBevelTool(BevelToolType.Hinge);
                    break;
                case 'M':
                    tool = new CMCBevelTool(BevelToolType.Source);
                    break;
                case 'N':
                    tool = new CMCBevelTool(BevelToolType.SourceRev);
                    break;
                case 'G':
                    tool = new CMCBevelTool(BevelToolType.InGroove);
                    break;
                case 'H':
                    tool = new CMCBevelTool(BevelToolType.OutGroove);
                    break;
                case 'm':
                    tool = new CMCBevelTool(BevelToolType.Source);
                    break;
                case 'n':
                    tool = new CMCBevelTool(BevelToolType.SourceRev);
                    break;
                case '9':
                    tool = new CMCBevelTool(BevelToolType.Ninety);
                    break;
                case 'S':
                case 's':
                    if (pathStr[i + 1] == ':')
                        tool = new CMCBevelTool(BevelToolType.NormalOutside);
                    else
                    {
                        switch (pathStr[i + 1])
                        {
                            case '0':
                                tool = new CMCBevelTool(BevelToolType.NormalOutside);
                                break;
                            case '1':
                                tool = new CMCBevelTool(BevelToolType.NinetyOutside);
                                break;
                            case '2':
                                tool = new CMCBevelTool(BevelToolType.IntricateOutside);
                                break;
                        }
                        i++;
                    }
                    break;
                case 'Y':
                    // For Y, a ':' right after it gives DebossThin, and the digits 1, 2 and 3 give
                    // DebossWide, DebossMed and DebossThin. Any other character falls to
                    // DebossWide and is consumed either way.
                    if (pathStr[i + 1] == ':')
                        tool = new CMCPenTool(PenToolType.DebossThin);
                    else
                    {
                        switch (pathStr[i + 1])
                        {
                            case '1':
                                tool = new CMCPenTool(PenToolType.DebossWide);
                                break;
                            case '2':
                                tool = new CMCPenTool(PenToolType.DebossMed);
                                break;
                            case '3':
                                tool = new CMCPenTool(PenToolType.DebossThin);
                                break;
                            default:
                                tool = new CMCPenTool(PenToolType.DebossWide);
                                break;
                        }
                        i++;
                    }
                    break;
                case 'P':
                    // The pen number is the next character minus 48, the code of '0', so "P3:"
                    // gives pen 3, while a bare "P:" gives pen 1. X, J and K below use the same
                    // rule.
                    int pn = 1;
                    if (pathStr[i + 1] != ':')
                    {
                        pn = pathStr[i + 1] - 48;
                        i++;
                    }

                    tool = new CMCPenTool(PenToolType.Pen);
                    ((CMCPenTool)tool).PenNumber = pn; ;
                    break;
                case 'X':
                    int cpn = 1;
                    if (pathStr[i + 1] != ':')
                    {
                        cpn = pathStr[i + 1] - 48; ;
                        i++;
                    }

                    tool = new CMCPenTool(PenToolType.Crease);
                    ((CMCPenTool)tool).PenNumber = cpn;
                    break;
                case 'J':
                    int vpn = 1;
                    if (pathStr[i + 1] != ':')
                    {
                        vpn = pathStr[i + 1] - 48; ;
                        i++;
                    }

                    tool = new CMCPenTool(PenToolType.VinylDrop);
                    ((CMCPenTool)tool).PenNumber = vpn;
                    break;
                case 'K':
                    int vopn = 1;
                    if (pathStr[i + 1] != ':')
                    {
                        vopn = pathStr[i + 1] - 48; ;
                        i++;
                    }

                    tool = new CMCPenTool(PenToolType.VinylOpening);
                    ((CMCPenTool)tool).PenNumber = vopn;
                    break;
            }

            // Steps over the letter, or over the digit after an i++, and over the character after
            // it, normally ':'.
            i = i + 2; // move past delim

            return tool;
        }

        // Generate a path string based on the input element.  If element is an
        // OpeningElement, all circuits will be processed.  Otherwise the path
        // is generated based on the mat element's size.
        public static string Generate(Elements elements, int layer, float outsideWidth, float outsideHeight)
        {
            // Same as the overload below, with the opening positions left unshifted.
            return Generate(elements, layer, 0, 0, outsideWidth, outsideHeight);
        }

        public static string Generate(Elements elements, int layer, float x, float y, float outsideWidth, float outsideHeight)
        {
            if (elements == null)
                throw new ArgumentNullException("elements");

            StringBuilder sb = new StringBuilder();
            // U:1 makes Parse read the coordinates that follow without dividing them.
            sb.Append("U:1;");
            // B carries the outside size; Parse reads it only to step past it, and GetPathSize
            // reads it back.
            sb.Append("B:" + Util.FloatToSafeString(outsideWidth, 0) + "," + Util.FloatToSafeString(outsideHeight, 0) + ";");

            // SortOpenings returns only OpeningElement items, ordered by their lower edges, and as
            // a side effect it sorts the passed elements collection itself by Position.X.
            foreach (MatElement c in SortOpenings(elements))
            {
                OpeningElement op = c as OpeningElement;
                // Openings with no circuits are skipped, and so is a CutArtOpening whose ContentID
                // AssetUtil.IsMissingLicense reports. Each remaining opening is written with its
                // location shifted by (x, y) and with no rotation.
                if (op != null && op.Circuits != null)
                    if (!(op is CutArtOpening) || !AssetUtil.IsMissingLicense((op as CutArtOpening).ContentID))
                        sb.Append(ProcessOpeningCircuits(op, new PointF(op.Location.X + x, op.Location.Y + y), 0, layer));
            }

            return sb.ToString();
        }

        // Generate the proper text from an opening element, if it has circuits
        public static string Generate(OpeningElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            if (element.Circuits == null)
                throw new ArgumentException("element.Circuits is null");

            StringBuilder sb = new StringBuilder();
            sb.Append("U:1;"); // add scale factor as 1

            // Writes one block per layer from 0 to TotalLayers - 1, each closed by '*', so Parse
            // moves to the next layer after each; with two layers the text is "U:1;", layer 0,
            // "*", layer 1, "*". No B token is written.
            for (int i = 0; i < element.TotalLayers; i++)
            {
                sb.Append(ProcessOpeningCircuits(element, new PointF(0, 0), 0, i));
                sb.Append('*');
            }

            return sb.ToString();
        }

        // Generate the proper text from the specified circuits
        public static string Generate(Circuits circuits, float spi)
        {
            if (circuits == null)
                throw new ArgumentNullException("circuits is null");

            StringBuilder sb = new StringBuilder();
            // Points are written as stored, not multiplied by spi, so a point (4,6) written with
            // spi 2 is read back by Parse as (2,3); ReorderOutsidePaths passes 1, which leaves
            // points unchanged.
            sb.Append("U:" + Util.FloatToSafeString(spi, 0) + ";");

            sb.Append(ProcessCircuits(circuits));

            return sb.ToString();
        }

        // sort OpeningElement elements from highest to lowest
        private static Elements SortOpenings(Elements list)
        {
            // Builds a new Elements holding only the openings, placed by AddOpeningToSortedList.
            Elements sortedList = new Elements();

            // Sorts the caller's own collection ascending by Position.X, which sets the order of
            // insertion. With a positive tolerance, of two openings whose lower edges differ by
            // less than it, the one with the smaller X stays first.
            list.Sort(delegate (MatElement x, MatElement y)
            {
                return x.Position.X.CompareTo(y.Position.X);
            });

            foreach (MatElement element in list)
            {
                OpeningElement opening = element as OpeningElement;
                if (opening != null)
                    AddOpeningToSortedList(opening, sortedList);
            }

            return sortedList;
        }

        // Add opening to sorted list
        private static void AddOpeningToSortedList(OpeningElement opening, Elements list)
        {
            // Inserts the opening before the first entry it is not above, or appends it when it is
            // above all of them, so the list runs roughly from the smallest Y + Height upward.
            // Worked case with tolerance 1: the list holds A with Y + Height 10, and B has 4; 4 +
            // 1 > 10 is false, so B goes in front, giving [B, A].
            bool added = false;
            for (int i = 0; i < list.Count; i++)
            {
                if (!OpeningAboveElement(opening, list[i] as OpeningElement))
                {
                    list.Insert(i, opening);
                    added = true;
                    break;
                }
            }

            if (!added)
                list.Add(opening);
        }

        // See if the oepning element is above the opening element using the Y value and height
        // values as comparators.
        private static bool OpeningAboveElement(OpeningElement opening, OpeningElement element)
        {
            // Compares lower edges, Y + Height, with
            // CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches added on the opening's side as
            // a margin; with equal lower edges and a positive margin, the opening counts as above.
            return ((opening.Y + opening.Height) + CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches) > (element.Y + element.Height);
        }

        // process opening circuits
        private static string ProcessOpeningCircuits(OpeningElement opening,
            PointF opAdjLoc, float opAdjRot, int layer)
        {
            StringBuilder sb = new StringBuilder();

            // This is the centre passed to RotatePoint. Both callers pass rotation 0, so points
            // come back in place, apart from the offset being narrowed to float inside
            // RotatePoint.
            PointF rotationCenter = new PointF(opening.Width / 2f, opening.Height / 2f);

            // sort linear groove circuits if Open V opening type
            if (opening is TemplateOpening && opening.HasOpenVGroove)
                opening.Circuits.CutOrderSort();

            // add circuits to text
            foreach (Circuit circuit in opening.Circuits)
            {
                // Circuits on other layers are left for another call; Generate(OpeningElement)
                // calls this once per layer.
                if (circuit.Layer != layer)
                    continue;

                // ArcToSpline and Mirror act on c, a Circuit constructed from the stored one, not
                // on circuit itself; the mirror uses the opening's width.
                Circuit c = new Circuit(circuit);
                // convert arcs to splines for mirroring
                c.ArcToSpline();
                c.Mirror(opening.Width);

                // process circuit entities for text
                foreach (CircuitEntity e in c.Entities)
                {
                    switch (e.EntityType)
                    {
                        case CircuitEntityType.Start:
                            // The start head comes from the stored circuit's tool. The heads H0
                            // and H2 are written as F0 and F2 and every other head as it is, each
                            // followed by ':' and then the start point.
                            if (circuit.Tool.PathStartToken == "H0")
                                sb.Append("F0:");
                            else if (circuit.Tool.PathStartToken == "H2")
                                sb.Append("F2:");
                            else
                                sb.Append(circuit.Tool.PathStartToken + ":");
                            break;
                        case CircuitEntityType.Line:
                            sb.Append("L:");
                            break;
                        case CircuitEntityType.Arc:
                            sb.Append("A:");
                            break;
                        case CircuitEntityType.EllipArc:
                            sb.Append("E:");
                            break;
                        case CircuitEntityType.Spline:
                            sb.Append("Z:");
                            break;
                    }

                    // process
                    sb.Append(ProcessOpeningEntityPoints(e, opAdjLoc, opAdjRot, rotationCenter));
                }
            }

            return sb.ToString();
        }

        // process opening entity points for text
        private static string ProcessOpeningEntityPoints(CircuitEntity entity,
            PointF location, float rotation, PointF center)
        {
            // Each point is rotated by the negated angle about center, then offset by location
            // while it is formatted; points are joined by ',' and the last one is closed with ';'.
            // Points (1,2) and (3,4) with location (10,20) and rotation 0 give the values 11, 22,
            // 13 and 24.
            string points = string.Empty;
            PointD newPoint;
            for (int i = 0; i < entity.Points.Length; i++)
            {
                newPoint = RotatePoint(entity.Points[i], new PointD(center.X, center.Y), -rotation);
                points += DTSD(newPoint.X, location.X) + "," + DTSD(newPoint.Y, location.Y);

                if (i == entity.Points.Length - 1)
                    points += ";";
                else
                    points += ",";
            }

            return points;
        }

        // process circuits for text
        private static string ProcessCircuits(Circuits circuits)
        {
            // Writes every circuit in order, with no layer filter and no '*' between layers, so
            // reparsing puts all of them on the layer passed to Parse. Unlike
            // ProcessOpeningCircuits, nothing is mirrored or offset, and H heads are written
            // unchanged.
            StringBuilder sb = new StringBuilder();

            // add circuits to text

            foreach (Circuit circuit in circuits)
            {
                // ArcToSpline acts on the constructed Circuit c, so the entities written below are
                // c's, while the start head still comes from circuit.Tool.
                Circuit c = new Circuit(circuit);
                c.ArcToSpline();

                // process circuit entities for text
                foreach (CircuitEntity e in c.Entities)
                {
                    // A circuit that does not begin with a Start entity still gets a start token at
                    // its first point, so the parser has a circuit to add the entity to.
                    if (e == c.Entities[0])
                        if (e.EntityType != CircuitEntityType.Start)
                            sb.Append(circuit.Tool.PathStartToken + ":" + e.Start.X.ToSafeString("0.####") + "," + e.Start.Y.ToSafeString("0.####") + ";");

                    // Each entity head is followed by all of that entity's points from
                    // ProcessEntityPoints.
                    switch (e.EntityType)
                    {
                        case CircuitEntityType.Start:
                            sb.Append(circuit.Tool.PathStartToken + ":");
                            break;
                        case CircuitEntityType.Line:
                            sb.Append("L:");
                            break;
                        case CircuitEntityType.Arc:
                            sb.Append("A:");
                            break;
                        case CircuitEntityType.EllipArc:
                            sb.Append("E:");
                            break;
                        case CircuitEntityType.Spline:
                            sb.Append("Z:");
                            break;
                    }

                    // process
                    sb.Append(ProcessEntityPoints(e));
                }
            }

            return sb.ToString();
        }

        // process entity points for text
        private static string ProcessEntityPoints(CircuitEntity entity)
        {
            // Same layout as ProcessOpeningEntityPoints, without rotation or offset: each point is
            // written as X,Y through ToSafeString with "0.####", points are joined by ',' and the
            // last one is closed by ';'.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < entity.Points.Length; i++)
            {
                sb.Append(entity.Points[i].X.ToSafeString("0.####") + "," + entity.Points[i].Y.ToSafeString("0.####"));

                if (i == entity.Points.Length - 1)
                    sb.Append(";");
                else
                    sb.Append(",");
            }

            return sb.ToString();
        }


        // Rotate the point by the specified angle.
        private static PointD RotatePoint(PointD point, PointD center, double angle)
        {
            // Rotates about center by angle radians with the usual rotation formula; for point
            // (2,1), center (1,1) and angle π/2 the offsets are (1,0) and the result is (1,2).
            // Each rotated offset is cast to float before the centre is added back.
            double xS = point.X - center.X;
            double yS = point.Y - center.Y;
            double xPP = center.X + (float)(Math.Cos(angle) * xS - Math.Sin(angle) * yS);
            double yPP = center.Y + (float)(Math.Sin(angle) * xS + Math.Cos(angle) * yS);

            return new PointD(xPP, yPP);
        }


        #region Format Methods

        // Format float to String
        private static string FTSF(float value, float offset)
        {
            // Adds offset before formatting, so FTSF(5, 2) formats 7; OutsidePath uses this to
            // shift a coordinate by the origin.
            return Util.FloatToSafeString(value + offset, 0);
        }

        // Format double to String
        private static string DTSD(double value, double offset)
        {
            // Double form used for opening points, adding the opening location before formatting.
            return Util.DoubleToSafeString(value + offset, 0);
        }


        #endregion

        #region Outside Mat Paths

        // Create default outside paths
        public static string OutsidePath(float outsideWidth, float outsideHeight,
           int templateID)
        {
            return OutsidePath(0, 0, outsideWidth, outsideHeight, templateID);
        }

        // Create default outside paths with an origin offset
        public static string OutsidePath(float x, float y, float outsideWidth,
            float outsideHeight, int templateID)
        {
            // Writes only shape tokens, with no U or B; any templateID other than 101 and 102
            // returns an empty string.
            StringBuilder sb = new StringBuilder();

            // assume default rectangle
            switch (templateID)
            {
                case 101: // bevel outside paths
                    {
                        // Template 101 is an S start with one point, so Parse only starts the
                        // circuit, followed by four lines around the rectangle. With x 1, y 2,
                        // width 10 and height 5, the corners are (1,2), (1,7), (11,7), (11,2) and
                        // back to (1,2).
                        sb.Append("S:" + FTSF(x, 0) + "," + FTSF(y, 0) + ";");
                        sb.Append("L:" + FTSF(x, 0) + "," + FTSF(outsideHeight, y) + ";");
                        sb.Append("L:" + FTSF(outsideWidth, x) + "," + FTSF(outsideHeight, y) + ";");
                        sb.Append("L:" + FTSF(outsideWidth, x) + "," + FTSF(y, 0) + ";");
                        sb.Append("L:" + FTSF(x, 0) + "," + FTSF(y, 0) + ";");
                    }
                    break;
                // Writes a start at top centre and an ellipse with centre and half extents both at
                // half size, with the centre offset by the origin.
                case 102: // v-groove outside paths
                    // With width 10, height 6 and origin (0,0), the values are 5,0 and then
                    // 5,3,5,3. Parse starts a NormalOutside circuit at (5,0), and the "O:" token
                    // adds the ellipse to it.
                    sb.Append("S:" + FTSF(outsideWidth / 2, x) + "," + FTSF(y, 0) + ";");
                    sb.Append("O:" + FTSF(outsideWidth / 2, x) + "," + FTSF(outsideHeight / 2, y) + ",");
                    sb.Append(FTSF(outsideWidth / 2, 0) + "," + FTSF(outsideHeight / 2, 0) + ";");
                    break;
            }

            return sb.ToString();
        }

        // Mirrors the path and returns new path string
        public static string MirrorPath(string path, int layer, float width, float height)
        {
            // Parses at the given layer, so circuits after each '*' get higher numbers and are
            // dropped by GetCircuitPath, which writes only that layer. Parse divides by the path's
            // U value while GetCircuitPath writes U:1, so input with "U:2;" comes back with halved
            // coordinates.
            Circuits cs = new Circuits();
            Parse(path, cs, layer, true);

            foreach (Circuit circuit in cs)
            {
                // Entity types are updated and arcs turned into splines on every circuit before
                // the whole collection is mirrored across width.
                circuit.UpdateEntityTypes();
                circuit.ArcToSpline();
            }

            cs.Mirror(width);

            return GetCircuitPath(cs, layer, width, height);
        }

        // Generates the path string from the specified circuits and layer.
        private static string GetCircuitPath(Circuits circuits, int layer, float width, float height)
        {
            // Writes only circuits on layer that have at least one entity.
            StringBuilder sb = new StringBuilder();
            foreach (Circuit circuit in circuits)
            {
                if (circuit.Layer != layer)
                    continue;

                if (circuit.Entities.Count == 0)
                    continue;

                // Each circuit is led by its tool head and the first entity's start point, so
                // Parse starts a circuit there before reading the entity tokens that follow.
                sb.Append(circuit.Tool.PathStartToken + ":" + Util.DoubleToSafeString(circuit.Entities[0].Start.X, 4) + "," + Util.DoubleToSafeString(circuit.Entities[0].Start.Y, 4) + ";");

                // process circuit entities for text
                foreach (CircuitEntity e in circuit.Entities)
                {
                    switch (e.EntityType)
                    {
                        case CircuitEntityType.Start:
                            sb.Append(circuit.Tool.PathStartToken + ":");
                            break;
                        case CircuitEntityType.Line:
                            sb.Append("L:");
                            break;
                        case CircuitEntityType.Arc:
                            sb.Append("A:");
                            break;
                        case CircuitEntityType.EllipArc:
                            sb.Append("E:");
                            break;
                        case CircuitEntityType.Spline:
                            sb.Append("Z:");
                            break;
                    }

                    // Points are joined by ',' and the last one is closed by ';', the same layout
                    // the other writers use.
                    for (int i = 0; i < e.Points.Length; i++)
                    {
                        sb.Append(Util.DoubleToSafeString(e.Points[i].X, 4) + "," + Util.DoubleToSafeString(e.Points[i].Y, 4));

                        if (i == e.Points.Length - 1)
                            sb.Append(";");
                        else
                            sb.Append(",");
                    }
                }
            }

            // add scale and mat size (scaling factors need to be maintained)
            sb.Insert(0, "B:" + Util.FloatToSafeString(width, 4) + "," + Util.FloatToSafeString(height, 4) + ";");
            // This is inserted after B but also at index 0, so the text starts with "U:1;" and
            // then the B token, and Parse meets the divisor first.
            sb.Insert(0, "U:" + "1" + ";");

            return sb.ToString();
        }

        // Returns the last bevel tool used in the path.  If no bevel tool
        // is available in the path, the default bevel tool is returned.
        public static CMCBevelTool GetLastToolUsed(string path, int layer)
        {
            // Parses at the given layer with simple grooves, then walks the circuits from last to
            // first and returns the first bevel tool it finds, passing over pen circuits. Both
            // fallbacks return a new Normal bevel. An empty path throws from Parse, and a path
            // that stops at an unknown character still yields the circuits read before that
            // character.
            Circuits cs = new Circuits();
            Parse(path, cs, layer, true);

            if (cs.Count > 0)
            {
                for (int i = cs.Count - 1; i >= 0; i--)
                {
                    if (cs[i].Tool is CMCBevelTool)
                        return ((CMCBevelTool)cs[i].Tool);
                }

                return new CMCBevelTool(BevelToolType.Normal); // default
            }
            else
            {
                return new CMCBevelTool(BevelToolType.Normal); // default
            }
        }

        #endregion

        #region Move Methods

        // Rotates the path 90 degrees around its center.
        public static string RotatePathFromCenter(string path, SizeF bounds)
        {
            // Rewrites the text for a quarter turn without building circuits. center is fixed from
            // the bounds argument; a later B token swaps the written width and height but does not
            // move the centre. Characters that match no case are skipped one at a time and not
            // copied.
            PointF rotatedPoint = new PointF();
            System.Text.StringBuilder sb = new StringBuilder();
            PointF center = new PointF(bounds.Width / 2f, bounds.Height / 2f);
            // This is π/2 radians; at this angle, RotatePoint(PointF) maps (x, y) to about (cx +
            // (y - cy), cy - (x - cx)).
            float rotatedRadians = (float)(Math.PI / 2);

            int i = 0;
            while (i < path.Length)
            {
                switch (path[i])
                {
                    case 'U': // scale factor
                        // The U token is copied character by character through its ';'.
                        while (path[i] != ';')
                            sb.Append(path[i++]);
                        sb.Append(path[i++]);
                        break;
                    case '*': // end of layer
                        sb.Append('*');
                        i++;
                        break;
                    case 'B': // outer mat size
                        sb.Append("B:");
                        i += 2; // skip "B:"

                        // Width and height are read and written swapped, so "B:10,6;" is written
                        // with 6 first and 10 second.
                        bounds.Width = ParseNextValue(path, ref i);
                        bounds.Height = ParseNextValue(path, ref i);

                        sb.Append(Util.FloatToSafeString(bounds.Height, 0) + "," + Util.FloatToSafeString(bounds.Width, 0) + ";");

                        break;
                    case '(':
                    case '9':
                    case 'D':
                    case 'F':
                    case 'G':
                    case 'H':
                    case 'I':
                    case 'J':
                    case 'K':
                    case 'L':
                    case 'M':
                    case 'N':
                    case 'P':
                    case 'Q':
                    case 'R':
                    case 'V':
                    case 'X':
                    case 'Y':
                    case 'd':
                    case 'f':
                    case 'i':
                    case 'm':
                    case 'n':
                    case 'r':
                        // Copies the head through its ':' by checking the character before i, so
                        // there must be a character before the head; a path whose first character
                        // is one of these heads throws IndexOutOfRangeException on path[-1]. L
                        // lines are handled here too, as one rotated point.
                        while (path[i - 1] != ':')
                            sb.Append(path[i++]);

                        // The arguments are evaluated left to right, so X is read before Y.
                        rotatedPoint = RotatePoint(new PointF(ParseNextValue(path, ref i),
                            ParseNextValue(path, ref i)), center, rotatedRadians);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                                Util.FloatToSafeString(rotatedPoint.Y, 0) + ";");
                        break;
                    case 'S':
                    case 's':
                        while (path[i - 1] != ':')
                            sb.Append(path[i++]);

                        rotatedPoint = RotatePoint(new PointF(ParseNextValue(path, ref i),
                            ParseNextValue(path, ref i)), center, rotatedRadians);

                        // The delimiter after the first pair is copied, so a one-point "S:x,y;"
                        // stays one point; a digit right after it means a second corner, and that
                        // corner is rotated too.
                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                                Util.FloatToSafeString(rotatedPoint.Y, 0) + path[i - 1]);

                        // parse 2nd pair if exists
                        if (path[i] >= '0' && path[i] <= '9')
                        {
                            rotatedPoint = RotatePoint(new PointF(ParseNextValue(path, ref i),
                                ParseNextValue(path, ref i)), center, rotatedRadians);

                            sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                                    Util.FloatToSafeString(rotatedPoint.Y, 0) + ";");
                        }
                        break;
                    case 'A': // arc
                        sb.Append("A:");
                        // Both arc points are rotated, unlike the E token below.
                        i += 2; // skip "A:"

                        rotatedPoint = RotatePoint(new PointF(ParseNextValue(path, ref i),
                            ParseNextValue(path, ref i)), center, rotatedRadians);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ",");

                        rotatedPoint = RotatePoint(new PointF(ParseNextValue(path, ref i),
                            ParseNextValue(path, ref i)), center, rotatedRadians);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ";");

                        break;
                    case 'E': // ellipitcal
                        sb.Append("E:");
                        i += 2; // skip "E:"

                        // The first pair is written with its two values swapped and not rotated,
                        // and each value of the second pair gets π/2 added: "E:1,2,3,4;" gives 2,
                        // 1, about 4.5708 and about 5.5708 before formatting.
                        rotatedPoint.Y = ParseNextValue(path, ref i);
                        rotatedPoint.X = ParseNextValue(path, ref i);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ",");

                        rotatedPoint.X = ParseNextValue(path, ref i) + ((float)Math.PI / 2);
                        rotatedPoint.Y = ParseNextValue(path, ref i) + ((float)Math.PI / 2);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ";");

                        break;
                    case 'O': // ellipse
                        sb.Append("O:");
                        i += 2; // skip "O:"

                        // The centre is rotated, and the second pair is written swapped, so 5,3
                        // becomes 3,5.
                        rotatedPoint = RotatePoint(new PointF(ParseNextValue(path, ref i),
                            ParseNextValue(path, ref i)), center, rotatedRadians);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ",");

                        rotatedPoint.Y = ParseNextValue(path, ref i);
                        rotatedPoint.X = ParseNextValue(path, ref i);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ";");
                        break;
                    case 'C': // circle
                        sb.Append("C:");
                        i += 2;

                        rotatedPoint = RotatePoint(new PointF(ParseNextValue(path, ref i),
                            ParseNextValue(path, ref i)), center, rotatedRadians);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ",");

                        // The value after the centre is copied as text without change.
                        while (path[i] != ';')
                            sb.Append(path[i++]);

                        sb.Append(';');
                        i++;
                        break;
                    case 'Z': // spline
                        sb.Append("Z:");
                        i += 2; // skip "Z:"

                        // Rotates pairs until one ends with ';', copying each pair's own delimiter
                        // so the point count is kept.
                        while (path[i - 1] != ';')
                        {
                            rotatedPoint = RotatePoint(new PointF(ParseNextValue(path, ref i),
                                                        ParseNextValue(path, ref i)), center, rotatedRadians);

                            sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                                    Util.FloatToSafeString(rotatedPoint.Y, 0) + path[i - 1]);

                        }

                        break;
                    default:
                        i++;
                        break;
                }
            }

            return sb.ToString();
        }

        // Rotates the point specified by the rotation angle around the specified center point.
        private static PointF RotatePoint(PointF point, PointF center, float rotation)
        {
            // For angle r this gives X = cx + cos r·dx + sin r·dy and Y = cy − (sin r·dx + cos
            // r·dy), where dx and dy are the offsets from center. At π/2, with center (5,3) and
            // point (7,3), dx is 2 and dy is 0, so the result is (5,1), up to the rounding of
            // cos(π/2).
            PointF rotatedPoint = new PointF();

            rotatedPoint.X = center.X + (float)(System.Math.Cos(rotation) * (point.X - center.X) +
                System.Math.Sin(rotation) * (point.Y - center.Y));
            rotatedPoint.Y = center.Y - (float)(System.Math.Sin(rotation) * (point.X - center.X) +
                System.Math.Cos(rotation) * (point.Y - center.Y));

            return rotatedPoint;
        }

        // Rotates the path 180 degrees around its center.
        public static string RotatePath180FromCenter(string path, SizeF bounds)
        {
            // Same walk as RotatePathFromCenter, but each point is reflected through center by
            // FlipPoint; the same rules about skipped characters and a head at the very start
            // apply.
            PointF rotatedPoint = new PointF();
            System.Text.StringBuilder sb = new StringBuilder();
            PointF center = new PointF(bounds.Width / 2f, bounds.Height / 2f);

            int i = 0;
            while (i < path.Length)
            {
                switch (path[i])
                {
                    case 'U': // scale factor
                        while (path[i] != ';')
                            sb.Append(path[i++]);
                        sb.Append(path[i++]);
                        break;
                    case '*': // end of layer
                        sb.Append('*');
                        i++;
                        break;
                    case 'B': // outer mat size
                        sb.Append("B:");
                        i += 2; // skip "B:"

                        bounds.Width = ParseNextValue(path, ref i);
                        bounds.Height = ParseNextValue(path, ref i);

                        // A half turn keeps the mat size, so width and height are written in
                        // their original order.
                        sb.Append(Util.FloatToSafeString(bounds.Width, 0) + "," + Util.FloatToSafeString(bounds.Height, 0) + ";");

                        break;
                    case '(':
                    case '9':
                    case 'D':
                    case 'F':
                    case 'G':
                    case 'H':
                    case 'I':
                    case 'J':
                    case 'K':
                    case 'L':
                    case 'M':
                    case 'N':
                    case 'P':
                    case 'Q':
                    case 'R':
                    case 'V':
                    case 'X':
                    case 'Y':
                    case 'd':
                    case 'f':
                    case 'i':
                    case 'm':
                    case 'n':
                    case 'r':
                        while (path[i - 1] != ':')
                            sb.Append(path[i++]);

                        // The head is copied through ':' and its point is reflected through the
                        // centre.
                        rotatedPoint = FlipPoint(new PointF(ParseNextValue(path, ref i),
                            ParseNextValue(path, ref i)), center);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                                Util.FloatToSafeString(rotatedPoint.Y, 0) + ";");
                        break;
                    case 'S':
                    case 's':
                        while (path[i - 1] != ':')
                            sb.Append(path[i++]);

                        rotatedPoint = FlipPoint(new PointF(ParseNextValue(path, ref i),
                            ParseNextValue(path, ref i)), center);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                                Util.FloatToSafeString(rotatedPoint.Y, 0) + path[i - 1]);

                        // parse 2nd pair if exists
                        if (path[i] >= '0' && path[i] <= '9')
                        {
                            rotatedPoint = FlipPoint(new PointF(ParseNextValue(path, ref i),
                                ParseNextValue(path, ref i)), center);

                            sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                                    Util.FloatToSafeString(rotatedPoint.Y, 0) + ";");
                        }
                        break;
                    case 'A': // arc
                        sb.Append("A:");
                        i += 2; // skip "A:"

                        // Both arc points are reflected.
                        rotatedPoint = FlipPoint(new PointF(ParseNextValue(path, ref i),
                            ParseNextValue(path, ref i)), center);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ",");

                        rotatedPoint = FlipPoint(new PointF(ParseNextValue(path, ref i),
                            ParseNextValue(path, ref i)), center);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ";");

                        break;
                    case 'E': // ellipitcal
                        sb.Append("E:");
                        i += 2; // skip "E:"

                        // The first pair is written swapped and not reflected, and the second pair
                        // is copied, so "E:1,2,3,4;" becomes 2, 1, 3, 4.
                        rotatedPoint.Y = ParseNextValue(path, ref i);
                        rotatedPoint.X = ParseNextValue(path, ref i);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ",");

                        rotatedPoint.X = ParseNextValue(path, ref i);
                        rotatedPoint.Y = ParseNextValue(path, ref i);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ";");

                        break;
                    case 'O': // ellipse
                        sb.Append("O:");
                        i += 2; // skip "O:"

                        rotatedPoint = FlipPoint(new PointF(ParseNextValue(path, ref i),
                            ParseNextValue(path, ref i)), center);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ",");

                        // The second pair is written swapped, after the reflected centre.
                        rotatedPoint.Y = ParseNextValue(path, ref i);
                        rotatedPoint.X = ParseNextValue(path, ref i);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ";");
                        break;
                    case 'C': // circle
                        sb.Append("C:");
                        i += 2;

                        // The centre is reflected and the radius text after it is copied.
                        rotatedPoint = FlipPoint(new PointF(ParseNextValue(path, ref i),
                            ParseNextValue(path, ref i)), center);

                        sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                            Util.FloatToSafeString(rotatedPoint.Y, 0) + ",");

                        while (path[i] != ';')
                            sb.Append(path[i++]);

                        sb.Append(';');
                        i++;
                        break;
                    case 'Z': // spline
                        sb.Append("Z:");
                        i += 2; // skip "Z:"

                        while (path[i - 1] != ';')
                        {
                            rotatedPoint = FlipPoint(new PointF(ParseNextValue(path, ref i),
                                                        ParseNextValue(path, ref i)), center);

                            sb.Append(Util.FloatToSafeString(rotatedPoint.X, 0) + "," +
                                    Util.FloatToSafeString(rotatedPoint.Y, 0) + path[i - 1]);

                        }

                        break;
                    default:
                        i++;
                        break;
                }
            }

            return sb.ToString();
        }

        // Rotates the point specified by 180 degrees around the specified center point.
        private static PointF FlipPoint(PointF point, PointF center)
        {
            PointF rotatedPoint = new PointF();

            // Reflects the point through center: center (5,3) and point (7,1) give (3,5).
            rotatedPoint.X = center.X - (point.X - center.X);
            rotatedPoint.Y = center.Y - (point.Y - center.Y);

            return rotatedPoint;
        }

        // Scales the points of the path to the new SPI and returns the modified path.
        public static string ScalePathString(string path, float spi, float newSPI)
        {
            // Equal divisors return the input untouched, without the Trim applied below.
            if (spi == newSPI)
                return path;

            // Ratio of the new divisor to the old one; going from 100 to 200 doubles every value,
            // so "B:1000,500;" becomes 2000 and 1000.
            float scaleAmount = newSPI / spi;

            StringBuilder sb = new StringBuilder();
            int i = 0;
            PointF point = new PointF();
            // Leading and trailing whitespace is trimmed; other characters with no case are
            // skipped one at a time.
            path = path.Trim();

            while (i < path.Length)
            {
                switch (path[i])
                {
                    case 'U':
                        while (path[i] != ';')
                            i++;

                        // The old U value is dropped and the new one written in its place.
                        sb.Append("U:" + Util.FloatToSafeString(newSPI, 0) + ";");
                        i++;
                        break;
                    case '*':
                        // Layer breaks are not copied, so the result has no '*' and reparsing puts
                        // every circuit on one layer.
                        i++;
                        break;
                    case '(':
                    case '9':
                    // B is in this group, so the mat size is scaled like a point. Heads are copied
                    // up to ':' by scanning forward, which, unlike in the rotate methods, also
                    // works at the start of the string.
                    case 'B':
                    case 'D':
                    case 'F':
                    case 'G':
                    case 'H':
                    case 'I':
                    case 'J':
                    case 'K':
                    case 'L':
                    case 'M':
                    case 'N':
                    case 'P':
                    case 'Q':
                    case 'R':
                    case 'V':
                    case 'X':
                    case 'Y':
                    case 'd':
                    case 'f':
                    case 'i':
                    case 'm':
                    case 'n':
                    case 'r':
                        while (path[i] != ':')
                            sb.Append(path[i++]);
                        sb.Append(':');
                        i++;

                        point.X = ParseNextValue(path, ref i) * scaleAmount;
                        point.Y = ParseNextValue(path, ref i) * scaleAmount;

                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ";");
                        break;
                    case 'S':
                    case 's':
                        while (path[i] != ':')
                            sb.Append(path[i++]);
                        sb.Append(':');
                        i++;

                        point.X = ParseNextValue(path, ref i) * scaleAmount;
                        point.Y = ParseNextValue(path, ref i) * scaleAmount;

                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + path[i - 1]);

                        // parse 2nd pair if exists
                        if (path[i] >= '0' && path[i] <= '9')
                        {
                            point.X = ParseNextValue(path, ref i) * scaleAmount;
                            point.Y = ParseNextValue(path, ref i) * scaleAmount;

                            sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                                Util.FloatToSafeString(point.Y, 0) + ";");
                        }
                        break;
                    case 'A':
                        sb.Append("A:");
                        i += 2;

                        // Both arc points are scaled, and E and O below scale both of their pairs,
                        // whereas the offset method copies their second pair and the rotate
                        // methods swap or copy it.
                        point.X = ParseNextValue(path, ref i) * scaleAmount;
                        point.Y = ParseNextValue(path, ref i) * scaleAmount;
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ",");

                        point.X = ParseNextValue(path, ref i) * scaleAmount;
                        point.Y = ParseNextValue(path, ref i) * scaleAmount;
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ";");

                        break;
                    case 'E':
                        sb.Append("E:");
                        i += 2;

                        point.X = ParseNextValue(path, ref i) * scaleAmount;
                        point.Y = ParseNextValue(path, ref i) * scaleAmount;
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ",");

                        point.X = ParseNextValue(path, ref i) * scaleAmount;
                        point.Y = ParseNextValue(path, ref i) * scaleAmount;
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ";");

                        break;
                    case 'O':
                        sb.Append("O:");
                        i += 2;

                        point.X = ParseNextValue(path, ref i) * scaleAmount;
                        point.Y = ParseNextValue(path, ref i) * scaleAmount;
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ",");

                        point.X = ParseNextValue(path, ref i) * scaleAmount;
                        point.Y = ParseNextValue(path, ref i) * scaleAmount;

                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ";");
                        break;
                    case 'C':
                        sb.Append("C:");
                        i += 2;

                        point.X = ParseNextValue(path, ref i) * scaleAmount;
                        point.Y = ParseNextValue(path, ref i) * scaleAmount;
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ",");

                        // The circle radius is scaled like the points.
                        sb.Append(Util.FloatToSafeString(ParseNextValue(path, ref i) * scaleAmount, 0) + ";");
                        break;
                    case 'Z':
                        sb.Append("Z:");
                        i += 2;

                        // Scales pairs until one ends with ';', keeping each pair's delimiter.
                        while (path[i - 1] != ';')
                        {
                            point.X = ParseNextValue(path, ref i) * scaleAmount;
                            point.Y = ParseNextValue(path, ref i) * scaleAmount;
                            sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                                Util.FloatToSafeString(point.Y, 0) + path[i - 1]);
                        }

                        break;
                    default:
                        i++;
                        break;
                }
            }

            return sb.ToString();
        }

        // Offsets the specified path by the specified offsets and returns the
        // new path as a string.
        public static string OffsetPathString(string path, float offsetX, float offsetY)
        {
            // With no offset, only the first B token is removed and everything else, '*' included,
            // is kept. The main path removes every B, drops '*' and throws on unknown characters,
            // so the two branches give different results for layered text.
            if (offsetX == 0 && offsetY == 0)
                return RemovePathMatSize(path);

            StringBuilder sb = new StringBuilder();
            int i = 0;
            PointF point = new PointF();

            while (i < path.Length)
            {
                switch (path[i])
                {
                    case 'U':
                        while (path[i] != ';')
                            sb.Append(path[i++]);
                        sb.Append(path[i++]);
                        break;
                    // Each B token is skipped through its ';'.
                    case 'B': // remove mat size
                        while (path[i] != ';')
                            i++;
                        i++;
                        break;
                    case '(':
                    case '9':
                    case 'D':
                    case 'F':
                    case 'G':
                    case 'H':
                    case 'I':
                    case 'J':
                    case 'K':
                    case 'L':
                    case 'M':
                    case 'N':
                    case 'P':
                    case 'Q':
                    case 'R':
                    case 'V':
                    case 'X':
                    case 'Y':
                    case 'd':
                    case 'f':
                    case 'i':
                    case 'm':
                    case 'n':
                    case 'r':
                        while (path[i - 1] != ':')
                            sb.Append(path[i++]);

                        // Offsets are added to the raw numbers, in the same units as the path's
                        // own U divisor, so "L:5,6;" with offset (100,0) becomes 105 and 6.
                        point.X = ParseNextValue(path, ref i) + offsetX;
                        point.Y = ParseNextValue(path, ref i) + offsetY;
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ";");
                        break;
                    case 'S':
                    case 's':
                        while (path[i] != ':')
                            sb.Append(path[i++]);
                        sb.Append(':');
                        i++;

                        // The first S corner is shifted, and so is a second corner when a digit
                        // follows.
                        point.X = ParseNextValue(path, ref i) + offsetX;
                        point.Y = ParseNextValue(path, ref i) + offsetY;

                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + path[i - 1]);

                        // parse 2nd pair if exists
                        if (path[i] >= '0' && path[i] <= '9')
                        {
                            point.X = ParseNextValue(path, ref i) + offsetX;
                            point.Y = ParseNextValue(path, ref i) + offsetY;

                            sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                                Util.FloatToSafeString(point.Y, 0) + ";");
                        }
                        break;
                    case 'T':
                        sb.Append("T:");
                        i += 2;

                        // The target centre moves and its third value is kept.
                        point.X = ParseNextValue(path, ref i) + offsetX;
                        point.Y = ParseNextValue(path, ref i) + offsetY;
                        var radius = ParseNextValue(path, ref i);
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + "," + Util.FloatToSafeString(radius, 0) + ";");
                        break;
                    case 'A':
                        sb.Append("A:");
                        i += 2;

                        // Both arc pairs are shifted, while E and O below shift only their first
                        // pair.
                        point.X = ParseNextValue(path, ref i) + offsetX;
                        point.Y = ParseNextValue(path, ref i) + offsetY;
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ",");

                        point.X = ParseNextValue(path, ref i) + offsetX;
                        point.Y = ParseNextValue(path, ref i) + offsetY;
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ";");

                        break;
                    case 'E':
                        sb.Append("E:");
                        i += 2;

                        point.X = ParseNextValue(path, ref i) + offsetX;
                        point.Y = ParseNextValue(path, ref i) + offsetY;
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ",");

                        // The second E pair is copied without the offset.
                        point.X = ParseNextValue(path, ref i);
                        point.Y = ParseNextValue(path, ref i);
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ";");

                        break;
                    case 'O':
                        sb.Append("O:");
                        i += 2;

                        point.X = ParseNextValue(path, ref i) + offsetX;
                        point.Y = ParseNextValue(path, ref i) + offsetY;
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ",");

                        // As with E, the second O pair is copied without the offset.
                        point.X = ParseNextValue(path, ref i);
                        point.Y = ParseNextValue(path, ref i);
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ";");
                        break;
                    case 'C':
                        sb.Append("C:");
                        i += 2;

                        point.X = ParseNextValue(path, ref i) + offsetX;
                        point.Y = ParseNextValue(path, ref i) + offsetY;
                        sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                            Util.FloatToSafeString(point.Y, 0) + ",");

                        // The radius text after the centre is copied as it stands.
                        while (path[i] != ';')
                            sb.Append(path[i++]);

                        sb.Append(';');
                        i++;
                        break;
                    case 'Z':
                        sb.Append("Z:");
                        i += 2;

                        while (path[i - 1] != ';')
                        {
                            point.X = ParseNextValue(path, ref i) + offsetX;
                            point.Y = ParseNextValue(path, ref i) + offsetY;
                            sb.Append(Util.FloatToSafeString(point.X, 0) + "," +
                                Util.FloatToSafeString(point.Y, 0) + path[i - 1]);
                        }
                        break;
                    case '*':
                        i++;
                        break;
                    default:
                        // Any other character, including a space or line break, throws
                        // FormatException naming that character.
                        throw new System.FormatException("Error in path string format: " + path[i] + " was not handled within OffsetPathString" + new Exception().Message);
                }
            }

            return sb.ToString();
        }

        // Returns a list of paths tiled based on the services specified by the caller based on the outside
        // width and height parameters.
        public static string TilePaths(string paths, float outsideWidth, float outsideHeight, double sheetWidth,
            double sheetHeight, int rowCount, int columnCount, int cutQuantity, float spacing, float spi, bool leftToRight)
        {
            // Wraps the single path in an array and returns the one result.
            return TilePaths(new string[] { paths }, outsideWidth, outsideHeight, sheetWidth, sheetHeight, rowCount,
                columnCount, cutQuantity, spacing, spi, leftToRight)[0];
        }

        // Returns a list of paths tiled based on the services specified by the caller based on the outside
        // width and height parameters.
        public static string[] TilePaths(string[] paths, float outsideWidth, float outsideHeight, double sheetWidth,
            double sheetHeight, int matsPerRow, int matsPerColumn, int cutQuantity, float spacing, float spi, bool leftToRight)
        {
            // total is the grid size, and extra is matsPerRow minus the number of missing mats.
            // When that is not negative, it is how many x positions, counting from 0, stay
            // completely filled, while each missing mat leaves one higher x position with
            // matsPerColumn - 1 mats.
            int total = matsPerRow * matsPerColumn; // max possible cuts
            int extra = matsPerRow - (total - cutQuantity); // full empty rows

            // Only min(cutQuantity, grid size) mats are placed.
            if (cutQuantity < total)
                total = cutQuantity;

            // One builder per input path; each tile appends to all of them, so the results stay
            // aligned tile by tile.
            List<StringBuilder> sbs = new List<StringBuilder>();

            for (int i = 0; i < paths.Length; i++)
                sbs.Add(new StringBuilder());

            double placeX, placeY;
            int x, y;

            for (int count = 0; count < total; count++)
            {
                // Works from the last mat back: the last matsPerColumn * extra mats fill x
                // positions 0 to extra - 1 completely, and the earlier ones go to higher x
                // positions using y from 0 to matsPerColumn - 2. With 3 per row, 2 per column and
                // 5 cuts, total is 5 and extra is 2, and counts 0 to 4 land at (2,0), (1,1),
                // (1,0), (0,1) and (0,0), leaving (2,1) empty. When cutQuantity is at least the
                // grid size, every mat takes this branch.
                if (total - count - 1 < (matsPerColumn * extra)) // fill the empty full rows from bottom left to bottom right
                {
                    y = (total - count - 1) % matsPerColumn;
                    x = (int)Math.Ceiling((double)(total - count) / matsPerColumn) - 1;
                }
                else // get rest of single cols
                {
                    y = (total - count - (matsPerColumn * extra) - 1) % (matsPerColumn - 1);
                    x = matsPerRow - (int)Math.Ceiling((double)(count + 1) / (matsPerColumn - 1));
                }

                // Steps are outsideWidth or outsideHeight plus spacing times spi. With
                // leftToRight, the x place is measured back from sheetWidth: with sheet 100, width
                // 30 and spacing times spi of 5, x 0 lands at 70 and x 1 at 35.
                placeX = x * (outsideWidth + (spacing * spi));
                if (leftToRight)
                    placeX = sheetWidth - placeX - outsideWidth;
                placeY = y * (outsideHeight + (spacing * spi));

                for (int p = 0; p < paths.Length; p++)
                {
                    // Each path is passed through OffsetPathString and appended, so the result
                    // keeps one U token per tile and drops B and '*' for shifted tiles; a tile at
                    // offset (0,0) keeps its '*' and loses only its first B.
                    sbs[p].Append(OffsetPathString(paths[p], (float)placeX, (float)placeY));
                }
            }

            string[] fullPaths = new string[paths.Length];

            for (int i = 0; i < paths.Length; i++)
                fullPaths[i] = sbs[i].ToString();

            return fullPaths;
        }

        // Replaces the scale factors in the specified path with the new scale factor
        public static string ReplacePathScales(string path, float newScale)
        {
            // Replaces U tokens from left to right with one built from newScale, so
            // "U:100;F0:1,2;" with newScale 1 begins "U:1;". The search resumes after the inserted
            // token, so that token is not matched again.
            string newPath = path;
            // Uses invariant float formatting, like the safe formatters used
            // elsewhere.
            string replacerScale = "U:" + newScale.ToString(CultureInfo.InvariantCulture) + ";";
            int startIdx = 0;
            int endIdx = 0;

            while (startIdx != -1)
            {
                startIdx = newPath.IndexOf("U:", startIdx);
                if (startIdx != -1)
                {
                    endIdx = newPath.IndexOf(";", startIdx);
                    newPath = newPath.Remove(startIdx, endIdx - startIdx + 1);
                    newPath = newPath.Insert(startIdx, replacerScale);

                    startIdx += replacerScale.Length + 1;
                }
            }

            return newPath;
        }

        // Remove path scale.
        public static string RemovePathScale(string path)
        {
            // Removes only the first U token, through RemovePathSegment.
            return RemovePathSegment(path, "U:");
        }

        // Remove path mat size.
        public static string RemovePathMatSize(string path)
        {
            // Removes only the first B token, through RemovePathSegment.
            return RemovePathSegment(path, "B:");
        }

        // Remove path segment.
        public static string RemovePathSegment(string path, string tag)
        {
            // Removes the first occurrence of tag together with its values and ';': with tag "B:",
            // "U:1;B:10,5;F0:1,2;" becomes "U:1;F0:1,2;". Text without the tag is returned as
            // passed.
            int startIdx = path.IndexOf(tag);

            if (startIdx == -1)
                return path;

            int endIdx = path.IndexOf(";", startIdx);

            return path.Substring(0, startIdx) + path.Substring(endIdx + 1);
        }

        // Get path size.
        public static SizeF GetPathSize(string pathData)
        {
            // Null or empty text gives SizeF.Empty. With a B token, its two numbers are returned
            // as written, not divided by any U value; without one, the path is parsed and the size
            // runs from the origin to the right and bottom of its bounds, in units already divided
            // by U.
            if (string.IsNullOrEmpty(pathData))
                return SizeF.Empty;

            int startIdx, endIdx;
            string substring;

            startIdx = pathData.IndexOf("B:");
            if (startIdx == -1) // assume rectangle if not present
            {
                RectangleF rect = GetPathBounds(pathData);
                return new SizeF(rect.Right, rect.Bottom);
            }

            endIdx = pathData.IndexOf(";", startIdx);
            // Takes the text between "B:" and its ';' and splits it at the first comma, so
            // "B:10,6;" gives 10 and 6.
            substring = pathData.Substring(startIdx + 2, endIdx - startIdx - 2);

            startIdx = substring.IndexOf(",");

            return new SizeF(Framework.ToFloat(substring.Substring(0, startIdx)),
                            Framework.ToFloat(substring.Substring(startIdx + 1, substring.Length - startIdx - 1)));
        }

        // Read the path SPI from the string
        public static float ReadPathSPI(string pathData, float defaultSPI)
        {
            // Reads the text between the first "U:" and the next ';', with defaultSPI as
            // Framework.ToFloat's fallback; text with no U returns defaultSPI directly.
            int startIdx = pathData.IndexOf("U:");

            if (startIdx == -1)
                return defaultSPI;

            return Framework.ToFloat(pathData.Substring(startIdx + 2, pathData.IndexOf(';', startIdx + 2) - startIdx - 2), defaultSPI);
        }

        // Set the path SPI for the specified path.
        public static string SetPathSPI(string pathData, float spi)
        {
            // Without a U token, one is prepended. With one, the result is "U:" plus spi formatted
            // with "0.####", followed by everything from the old token's ';' onward, so
            // "U:100;F0:1,2;" with spi 1 keeps ";F0:1,2;" after the new value.
            int startIdx = pathData.IndexOf("U:");

            if (startIdx == -1)
                return "U:" + spi.ToSafeString("0.####") + ";" + pathData;

            int endIdx = pathData.IndexOf(";", startIdx);

            return "U:" + spi.ToSafeString("0.####") + pathData.Substring(endIdx);
        }

        // Returns the bounds for the "outside" outer part of the mat (as compared to the opening)
        public static RectangleF GetPathBounds(string path)
        {
            // Parses on layer 0 with simple grooves, so points are divided by the path's U value,
            // then takes the circuits' combined bounds; empty text throws from Parse.
            Circuits circuits = new Circuits();
            Parse(path, circuits, 0, true);

            return circuits.GetBoundsRec();
        }

        // Generate a target path string from the specified registration target.
        public static string TargetToPath(RegistrationTarget target)
        {
            // Writes the three-value T form that Parse reads back without dividing by U; the
            // radius format has one more optional decimal than the centre's.
            return "T:" + target.CenterPt.X.ToSafeString("0.####") + "," +
                        target.CenterPt.Y.ToSafeString("0.####") + "," +
                        target.Radius.ToSafeString("0.#####") + ";";
        }

        // Re-orders the outside paths such that any outside path that has an inside element completely
        // within its bounds is inserted into the inside path and removed from the outside path.
        public static void ReorderOutsidePaths(string[] insidePaths, string[] outsidePaths)
        {
            // The two arrays are paired by index, and every outside index needs an inside entry at
            // the same index, so insidePaths must be at least as long as outsidePaths; both arrays
            // are overwritten in place.
            Circuits[] insides = new Circuits[insidePaths.Length];
            Circuits[] outsides = new Circuits[outsidePaths.Length];

            // Parse the inside circuits
            for (int count = 0; count < insidePaths.Length; count++)
            {
                // Empty strings leave an empty collection instead of reaching Parse, which rejects
                // them, and the array index is used as the layer.
                insides[count] = new Circuits();
                if (insidePaths[count] != string.Empty)
                    Parse(insidePaths[count], insides[count], count, true);
            }

            // Parse the outside circuits
            for (int count = 0; count < outsidePaths.Length; count++)
            {
                outsides[count] = new Circuits();
                if (outsidePaths[count] != string.Empty)
                    Parse(outsidePaths[count], outsides[count], count, true);
            }

            // Loop through each outside path and see if there is an inside element
            // in any of the inside paths for the same image index.
            for (int count = 0; count < outsides.Length; count++)
            {
                // Outside circuits are walked from last to first so RemoveAt does not shift the
                // ones still to visit. Each one moves in front of the first inside circuit at the
                // same index for which its IsInside check against that circuit's bounds holds, and
                // its search then stops.
                for (int outsideCircuitCount = outsides[count].Count - 1; outsideCircuitCount >= 0; outsideCircuitCount--)
                {
                    for (int insideCount = 0; insideCount < insides[count].Count; insideCount++)
                    {
                        if (outsides[count][outsideCircuitCount].IsInside(insides[count][insideCount].GetBoundsRec()))
                        {
                            insides[count].Insert(insideCount, outsides[count][outsideCircuitCount]);
                            outsides[count].RemoveAt(outsideCircuitCount);
                            break;
                        }
                    }
                }
            }

            for (int count = 0; count < insides.Length; count++)
            {
                // Every inside entry is rewritten with U 1, even one that started empty, which
                // becomes just the U token. The coordinates are those Parse produced after
                // dividing by each path's own U value, and layers are not written.
                insidePaths[count] = Generate(insides[count], 1);
            }

            for (int count = 0; count < outsides.Length; count++)
            {
                // Outside entries that started empty stay empty; one that lost all of its circuits
                // becomes just the U token.
                if (outsidePaths[count] != string.Empty)
                    outsidePaths[count] = Generate(outsides[count], 1);
            }
        }

        #endregion
    }
}
