/*
 * Parses a line-based cutting file into a layered path string, splits combined path strings into a
 * drawing part and a remainder, and expands repository-relative paths. In LoadEclipseFile,
 * SplitLine classifies each line, and ParseLine and ParseArc turn move and arc lines into points
 * fed to Circuit objects. AddCircuitsToPath then appends each layer's generated text, and
 * ProcessLJCommentData reads the trailing comments block to fill per-layer product IDs. Layers in
 * the built path are separated by '*', and both the parser and the comment handler address a layer
 * by its position between those separators.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Torriro.Common.Business;
using System.Drawing;
using Torriro.Common.Products;
using System.Diagnostics.CodeAnalysis;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    [SuppressMessage("RMS.FrameworkClass", "RMS1002:Call of .NET method found", MessageId = "System.IO.File.Exists(System.String)", Justification = "Short term")]
    public class DesignUtil
    {
        /// <summary>
        /// Returns null if the file does not exist. Otherwise it returns the path rotated 180
        /// degrees about the sheet centre, the comment text with CRLF line ends, the MatSize sheet
        /// size and the product ID slots. Parsing is one forward pass whose state (current circuit,
        /// layer counter, pending flags) carries from line to line, so the order of lines in the
        /// file matters.
        /// </summary>
        public static Tuple<string, string, SizeF, Guid?[]> LoadEclipseFile(string fileName)
        {
            if (!File.Exists(fileName))
                return null;
            float sheetBoundsX = 0;
            float sheetBoundsY = 0;
            Guid?[] productIDs = null;
            string comments = string.Empty;
            SizeF sheetSize = SizeF.Empty;
            string rawLine = string.Empty;
            string command;
            string value;
            int layerIndex = 0;
            // Set after an arc so that the next straight move can be merged into the arc's end; a
            // move or a new Cutting block clears it.
            bool className = false;
            bool commentsClass = false;
            // The first LayerBg has no earlier layer to flush; each later one writes the previous
            // layer's circuits and then a '*' separator.
            bool waitForFirstLayer = true;
            // Set by RapidMv so that the next move line is discarded instead of becoming geometry.
            bool rapidNext = false;
            // Last point read, in file coordinates; ParseArc needs it as the arc's start.
            PointF dLine = new PointF(0, 0);
            StringBuilder path = new StringBuilder();
            Circuits circuits = new Circuits();
            Circuit circuit = null;
            using (StreamReader sr = new StreamReader(fileName))
            {
                while (!sr.EndOfStream)
                {
                    rawLine = sr.ReadLine();
                    command = string.Empty;
                    value = string.Empty;
                    // Inside the comments block, lines are not split into commands; they are
                    // collected as-is until [EndComments], which stops reading altogether.
                    if (!commentsClass)
                    {
                        SplitLine(rawLine, out command, out value);
                    }
                    else
                    {
                        if (rawLine == "[EndComments]")
                            break;
                        else
                        {
                            comments += rawLine + "\r\n";
                            ProcessLJCommentData(rawLine, path, ref productIDs, ref layerIndex);
                            continue;
                        }
                    }
                    switch (command)
                    {
                        case "MatSize":
                            // Expects 'width,height,productCount'; for example '20,16,2' gives a
                            // 20 x 16 sheet and two product ID slots that the comments block fills
                            // later.
                            string[] sizes = value.Split(",".ToCharArray());
                            sheetBoundsX = Framework.ToFloat(sizes[0]);
                            sheetBoundsY = Framework.ToFloat(sizes[1]);
                            int numProducts = Framework.ToInt(sizes[2]);
                            sheetSize = new SizeF(sheetBoundsX, sheetBoundsY);
                            productIDs = new Guid?[numProducts];
                            break;
                        case "LayerBg":
                            // Counts LayerBg lines, so circuits created after the Nth one get the
                            // zero-based layer N-1.
                            layerIndex++;
                            if (waitForFirstLayer)
                                waitForFirstLayer = false;
                            else
                            {
                                AddCircuitsToPath(circuits, path, 1);
                                path.Append("*");
                                circuits.Clear();
                                circuit = null;
                            }
                            break;
                        case "RapidMv":
                            rapidNext = true;
                            break;
                        case "Cutting":
                            BevelToolType type = BevelToolType.Normal;
                            // A value of 2 selects the VG tool; 1 and any other value keep Normal.
                            switch (Framework.ToInt(value, 1))
                            {
                                case 1:
                                    type = BevelToolType.Normal;
                                    break;
                                case 2:
                                    type = BevelToolType.VG;
                                    break;
                            }
                            circuit = new Circuit(new CMCBevelTool(type), layerIndex - 1);
                            circuits.Add(circuit);
                            className = false;
                            break;
                        case ">":
                            if (rapidNext)
                            {
                                rapidNext = false;
                                // continue skips the rest of the loop body, so dLine keeps the
                                // previous point and the rapid target adds no geometry.
                                continue;
                            }
                            dLine = ParseLine(value);
                            // The first move after a Cutting line only sets the circuit's start.
                            // Every point is mapped from file (x, y) to (y, height - x); with
                            // height 16, file point (3, 5) becomes (5, 13).
                            if (circuit.Entities.Count == 0)
                            {
                                circuit.PathStart(dLine.Y, sheetBoundsY - dLine.X);
                                break;
                            }
                            if (className)
                            {
                                PointD realEnd = new PointD(dLine.Y, sheetBoundsY - dLine.X);
                                // A move that ends within 0.001 of the arc's end on both axes
                                // snaps that end instead of adding a near-zero-length line.
                                if (Math.Abs(realEnd.X - circuit.LastEntity.End.X) > 0.001 || Math.Abs(realEnd.Y - circuit.LastEntity.End.Y) > 0.001)
                                    circuit.PathLine(dLine.Y, sheetBoundsY - dLine.X);
                                else
                                    circuit.LastEntity.End = realEnd;
                                className = false;  //consolidate multiple lines into one
                            }
                            else
                                circuit.PathLine(dLine.Y, sheetBoundsY - dLine.X);
                            break;
                        case ")":
                            // ParseArc yields the arc's midpoint and end; both get the same axis
                            // mapping, and the end becomes the start for whatever follows.
                            PointF[] arcCoords = ParseArc(value, dLine);
                            circuit.PathArc(arcCoords[0].Y, sheetBoundsY - arcCoords[0].X, arcCoords[1].Y, sheetBoundsY - arcCoords[1].X);
                            dLine = arcCoords[1];
                            className = true;
                            break;
                        case "EndFile":
                            // Flushes the last layer, then appends the sheet-boundary outside path
                            // to each '*'-separated layer segment and rejoins the segments with
                            // '*'.
                            AddCircuitsToPath(circuits, path, 1);
                            string[] sThis = path.ToString().Split("*".ToCharArray());
                            path.Clear();
                            for (int i = 0; i < sThis.Length; i++)
                            {
                                path.Append(sThis[i] + PathStringUtil.OutsidePath(sheetBoundsX, sheetBoundsY, 101));
                                if (i < sThis.Length - 1)
                                    path.Append("*");
                            }
                            break;
                        case "Comments":
                            commentsClass = true;
                            // Restarts the counter so that comment lines address layers from zero,
                            // in the order they appear.
                            layerIndex = 0;
                            break;
                    }
                }
            }
            return new Tuple<string, string, SizeF, Guid?[]>
                (PathStringUtil.RotatePath180FromCenter(path.ToString(), sheetSize), comments, sheetSize, productIDs);
        }
        /// <summary>
        /// Handles one comment line that starts with 'Lyr:' and contains 'Item:'. Any other line,
        /// or one with an empty SKU, returns before layerIndex advances, so only item-bearing lines
        /// take consecutive layer slots. The SKU is the trimmed text after the seven characters
        /// that begin at 'Item:'. A matching mat record with a valid ID stores that ID at
        /// productIDs[layerIndex].
        /// </summary>
        private static void ProcessLJCommentData(string line, StringBuilder pathStr, ref Guid?[] productIDs, ref int layerIndex)
        {
            if (string.IsNullOrEmpty(line))
                return;
            if (!line.StartsWith("Lyr:"))
                return;
            int i = line.IndexOf("Item:");
            if (i == -1)
                return;
            string sku = line.Substring(i + 7, line.Length - i - 7).Trim();
            if (string.IsNullOrEmpty(sku))
                return;
            // The last seven characters are cut from the SKU, and in this layer's '*'-delimited
            // segment every 'F0:' becomes 'R0:'; the other segments are rejoined unchanged.
            if (sku.Contains("(RvBl)"))
            {
                sku = sku.Substring(0, sku.Length - 7).Trim();
                string[] pathParts = pathStr.ToString().Split("*".ToCharArray());
                pathParts[layerIndex] = pathParts[layerIndex].Replace("F0:", "R0:");
                pathStr.Clear();
                for (int j = 0; j < pathParts.Length; j++)
                    pathStr.Append(pathParts[j] + (j < pathParts.Length - 1 ? "*" : ""));
            }
            TMatRec mat = ProductGlobals.Mats.GetMatRecBySKU(sku);
            if (mat != null && mat.HasValidID)
            {
                productIDs[layerIndex] = mat.ID;
            }
            layerIndex++;
        }
        /// <summary>
        /// Reverses each circuit in place before generating text, so the caller's circuits stay
        /// reversed; LoadEclipseFile clears them right after. Null or empty input appends nothing.
        /// </summary>
        private static void AddCircuitsToPath(Circuits circuits, StringBuilder pathStr, float spi)
        {
            if (circuits == null || circuits.Count == 0)
                return;
            foreach (Circuit c in circuits)
                c.Reverse();
            pathStr.Append(PathStringUtil.Generate(circuits, spi));
        }
        /// <summary>
        /// Splits at the first colon if there is one; 'MatSize:20,16,2' gives command 'MatSize' and
        /// value '20,16,2'. Without a colon, '[Name]' loses its first and last characters to give
        /// 'Name'. A line starting with '&gt;' or ')' uses that character as the command. Any other
        /// line is all value with an empty command, which the caller's switch ignores.
        /// </summary>
        private static void SplitLine(string line, out string command, out string value)
        {
            command = string.Empty;
            value = string.Empty;
            if (string.IsNullOrEmpty(line))
                return;
            int separatorIndex = line.IndexOf(':');
            if (separatorIndex > -1)
            {
                command = line.Substring(0, separatorIndex);
                value = line.Substring(separatorIndex + 1, line.Length - separatorIndex - 1);

            }
            else if (line[0] == '[')
            {
                command = line.Substring(1, line.Length - 2);
            }
            else if (line[0] == '>' || line[0] == ')')
            {
                command = line.Substring(0, 1);
                value = line.Substring(1, line.Length - 1);
            }
            else value = line;
        }
        /// <summary>
        /// Reads the first two space-separated tokens as X and Y, dropping each token's first
        /// character before converting it.
        /// </summary>
        private static PointF ParseLine(string line)
        {
            string[] coords = line.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            return new PointF(Framework.ToFloat(coords[0].Substring(1)), Framework.ToFloat(coords[1].Substring(1)));
        }
        /// <summary>
        /// The tokens give the radius, the start angle and the sweep in degrees, each after a
        /// one-character prefix. The centre is placed so that the start point lies on the circle at
        /// the start angle. Example: start (10, 0), radius 5, angle 0 and sweep 90 give centre (5,
        /// 0), a midpoint near (8.536, 3.536) and the end (5, 5).
        /// </summary>
        private static PointF[] ParseArc(string line, PointF start)
        {
            string[] segs = line.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            float curveRadius = Framework.ToFloat(segs[0].Substring(1));
            float globeAngle = Framework.ToFloat(segs[1].Substring(1)) * (float)Math.PI / 180;
            float deltaAngle = Framework.ToFloat(segs[2].Substring(1)) * (float)Math.PI / 180;
            float origX = start.X - (float)Math.Cos(globeAngle) * curveRadius;
            float origY = start.Y - (float)Math.Sin(globeAngle) * curveRadius;

            return new PointF[] 
            { 
                new PointF(origX + (float)Math.Cos(globeAngle + deltaAngle/ 2) * curveRadius,  
                    origY + (float)Math.Sin(globeAngle+ deltaAngle/2) * curveRadius),
                new PointF(origX + (float)Math.Cos(globeAngle + deltaAngle) * curveRadius,  
                    origY + (float)Math.Sin(globeAngle+deltaAngle) * curveRadius)
            };
        }
        /// <summary>
        /// The first path must begin with 'U:' and 'B:' tokens, or the method returns null. Later
        /// paths that lack either token get the first path's token, and the caller's array is
        /// changed in place. Returns the remainders, the drawing strings with a 'U:1;B:w,h;'
        /// prefix, and the sheet size read from B.
        /// </summary>
        [SuppressMessage("RMS.Style", "RMS1000:Each statement or directive must be on a single line.", Justification = "Code readability; LINQ.")]
        [SuppressMessage("RMS.Style", "RMS1000:Each statement or directive must be on a single line.", Justification = "Code readability; LINQ.")]
        [SuppressMessage("RMS.Style", "RMS1000:Each statement or directive must be on a single line.", Justification = "Code readability; LINQ.")]
        [SuppressMessage("RMS.Style", "RMS1000:Each statement or directive must be on a single line.", Justification = "Code readability; LINQ.")]
        [SuppressMessage("RMS.Style", "RMS1000:Each statement or directive must be on a single line.", Justification = "Code readability; LINQ.")]
        public static Tuple<string[], string[], SizeF> ParsePathStringForConvert(string[] paths, bool mirror)
        {
            if (paths == null || paths.Length == 0)
                return null;
            string[] allSVG = new string[paths.Length];
            string[] pathParts = paths[0].Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if (pathParts.Length < 2 || !pathParts[0].StartsWith("U:") || !pathParts[1].StartsWith("B:"))
                return null;
            for (int i = 1; i < paths.Length; i++) //ensure all of the paths have valid declarations
            {
                if (paths[i].IndexOf("U:") == -1)
                    paths[i] = pathParts[0] + ";" + paths[i];
                if (paths[i].IndexOf("B:") == -1)
                    paths[i] = paths[i].Insert(paths[i].IndexOf(";") + 1, pathParts[1] + ";");
            }
            string[] bounds = pathParts[1].Substring(2).Split(",".ToCharArray());
            SizeF sheetSize = new SizeF(Framework.ToFloat(bounds[0]), Framework.ToFloat(bounds[1]));
            if (mirror)
            {
                for (int i = 0; i < paths.Length; i++)
                    paths[i] = PathStringUtil.MirrorPath(paths[i], i, sheetSize.Width, sheetSize.Height);
            }
            SizeF sheetInsetSize = new SizeF((float)sheetSize.Width, (float)sheetSize.Height);
            StringBuilder pathSVG = new StringBuilder();
            StringBuilder matSVG = new StringBuilder();
            // A token starting with 'S' opens a drawing run, and tokens whose first letter is in
            // this set continue it. The first other token ends the run and goes to the remainder.
            // Example: 'U:1;B:20,16;S:1,1;L:2,1;X9' gives the remainder 'U:1;B:20,16;X9;' and the
            // drawing 'S:1,1;L:2,1;'.
            HashSet<char> operators = new HashSet<char>(new char[] { 'S', 'A', 'L', 'E', 'Z', 'O' });
            string prefix = "U:1;B:" + Util.FloatToSafeString(sheetSize.Width, 4) + "," + Util.FloatToSafeString(sheetSize.Height, 4) + ";";
            for (int index = 0; index < paths.Length; index++)
            {
                pathParts = paths[index].Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                allSVG[index] = string.Empty;
                pathSVG.Clear();
                matSVG.Clear();
                bool pathPart = false;
                for (int i = 0; i < pathParts.Length; i++)
                {
                    if (pathPart)
                    {
                        if (!operators.Contains(pathParts[i][0]))
                        {
                            pathPart = false;
                            matSVG.Append(pathParts[i] + ";");
                        }
                        else
                            pathSVG.Append(pathParts[i] + ";");
                    }
                    else if (!pathParts[i].StartsWith("S"))
                        matSVG.Append(pathParts[i] + ";");
                    else
                    {
                        pathPart = true;
                        pathSVG.Append(pathParts[i] + ";");
                    }
                }
                paths[index] = matSVG.ToString();
                allSVG[index] = prefix + pathSVG.ToString();
            }
            return new Tuple<string[], string[], SizeF>(paths, allSVG, sheetInsetSize);
        }
        /// <summary>
        /// Expands '{guid}rest' to the repository record's DirectoryName followed by rest. An
        /// invalid GUID or an unknown record gives string.Empty, and a path that does not start
        /// with '{' is returned unchanged.
        /// </summary>
        [SuppressMessage("RMS.UserInterface", "RMS1012:Call String.IsNullOrEmpty before accessing", Justification = "IsNullorEmpty called prior to this call within if statement.")]
        [SuppressMessage("RMS.Style", "RMS1000:Each statement or directive must be on a single line.", Justification = "Code readability.")]
        [SuppressMessage("RMS.Style", "RMS1000:Each statement or directive must be on a single line.", Justification = "Code readability.")]
        public static string ResolveRepositoryPath(string repoPath)
        {
            if (repoPath.StartsWith("{"))
            {
                int index = repoPath.IndexOf('}');
                string id = repoPath.Substring(1, index - 1);
                if (!Util.IsGuid(id))
                    return string.Empty;
                RepositoryRec rec = RepositoryRec.Load(new Guid(id));
                if (rec == null)
                    return string.Empty;
                return rec.DirectoryName + repoPath.Substring(index + 1);
            }
            return repoPath;
        }
    }
}
