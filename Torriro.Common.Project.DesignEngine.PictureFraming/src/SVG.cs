/*
 * Converts an SVG document into a semicolon-separated circuit string of tagged coordinate tokens,
 * and turns circuit strings and Circuit objects back into SVG markup or path data. A public
 * ConvertSVGToPath overload opens the document and hands it to the private one. That overload sets
 * the document extent in maxX and maxY and clears the definition table. ReadNodes then sends each
 * element to a ReadNodeData overload, carrying the combined ancestor transforms down through
 * groups and use references. Each shape's points are transformed, moved to a bottom-left origin by
 * TranslatePoints, divided by scale through FTS and appended to one shared StringBuilder.
 * WriteNodes, GetPathData and GetSegmentElements read the circuit string form back, and the static
 * ConvertCircuit methods build SVG path data from Circuit entities.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Svg;
using Svg.Pathing;
using Svg.Transforms;
using Torriro.Common;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// This class converts svg images into circuit files as strings
    /// </summary>
    public class SVG
    {
        /// <summary>
        /// Maps "#" plus id to each element with an id found under a defs element, so a use element
        /// can look it up by its href text. It is cleared at the start of each conversion, so a use
        /// resolves only definitions already met in document order.
        /// </summary>
        private Dictionary<string, SvgElement> definitions;
        /// <summary>
        /// Document extent in SVG user units, set before any node is read; TranslatePoints mirrors
        /// against it and the output header reports it.
        /// </summary>
        private float maxX;
        private float maxY;

        /// <summary>
        /// Chooses the start-of-shape token that CMCTool.TokenFromBevelType writes for rectangles,
        /// ellipses, polylines, polygons and path move-to segments; lines and arcs start with "F:"
        /// instead.
        /// </summary>
        public BevelType BevelType { get; set; }

        /// <summary>
        /// FTS divides every written coordinate by this, and WriteNodes multiplies by it; with the
        /// default 72, an SVG value of 144 is written as 2.
        /// </summary>
        private float scale = 72f;
        /// <summary>
        /// When true, TranslatePoints mirrors X against maxX as well as Y against maxY.
        /// </summary>
        private bool flipHorizontal = true;

        public SVG()
        {
            definitions = new Dictionary<string, SvgElement>();
        }

        public SVG(float scale) : this()
        {
            this.scale = scale;
        }

        public SVG(float scale, bool flipHorizontal) : this()
        {
            this.scale = scale;
            this.flipHorizontal = flipHorizontal;
        }

        /// <summary>
        /// A scale of zero is treated as 1, so the division never runs by zero. With scale 72, a
        /// value of 36 is written as 0.5.
        /// </summary>
        private string FTS(float value)
        {
            return (value / (scale != 0 ? scale : 1)).ToSafeString();
        }

        /// <summary>
        /// This function converts a SVG image into a circuit file string
        /// </summary>
        public string ConvertSVGToPath(string fileName)
        {
            // A missing path is reported as ArgumentException before SvgDocument.Open is reached.
            if (!File.Exists(fileName)) throw new ArgumentException("fileName does not exist");
            SvgDocument svg = SvgDocument.Open(fileName);
            return ConvertSVGToPath(svg);
        }

        /// <summary>
        /// This function converts a SVG image into a circuit file string
        /// </summary>
        public string ConvertSVGToPath(XmlDocument svg)
        {
            if (svg == null) throw new ArgumentException("xml does not exist");
            SvgDocument svgdoc = SvgDocument.Open(svg);
            return ConvertSVGToPath(svgdoc);
        }

        /// <summary>
        /// This function converts a SVG image into a circuit file string
        /// </summary>
        private string ConvertSVGToPath(SvgDocument svgDoc)
        {
            StringBuilder sb = new StringBuilder();
            SvgTransformCollection transforms = new SvgTransformCollection();

            float width = (float)svgDoc.Width;
            float height = (float)svgDoc.Height;
            // A percentage width or height has no absolute value, so the document's computed
            // bounds are used instead.
            if (svgDoc.Width.Type == SvgUnitType.Percentage) width = svgDoc.Bounds.Width;
            if (svgDoc.Height.Type == SvgUnitType.Percentage) height = svgDoc.Bounds.Height;

            // A viewBox with either side nonzero takes precedence over width and height; viewBox 0
            // 0 200 100 gives maxX 200 and maxY 100 whatever the stated size.
            maxX = svgDoc.ViewBox.Width != 0 || svgDoc.ViewBox.Height != 0 ? svgDoc.ViewBox.Width : width;
            maxY = svgDoc.ViewBox.Width != 0 || svgDoc.ViewBox.Height != 0 ? svgDoc.ViewBox.Height : height;

            // Ids from an earlier conversion are dropped, so they cannot resolve in this document
            // and cannot make AddDefinitions throw on a repeated id.
            definitions.Clear();
            // The walk starts with an empty transform collection, so top-level elements are moved
            // only by their own transforms.
            ReadNodes(svgDoc.Children, transforms, sb);

            // The extent also passes through FTS, so it shares units with the shape tokens; maxX
            // 144 and maxY 72 with scale 72 give "U:1;B:2,1;" followed by every shape token.
            return "U:1;B:" + FTS(maxX) + "," + FTS(maxY) + ";" + sb.ToString();
        }

        /// <summary>
        /// Recursively reads the XML nodes and converts them into files
        /// </summary>
        private void ReadNodes(SvgElementCollection children, SvgTransformCollection transforms, StringBuilder sb)
        {
            // Each case forwards to the ReadNodeData overload for that element type with the same
            // transforms and builder. Groups and use elements call back into ReadNodes, so the
            // recursion depth follows the document's nesting.
            TypeSwitch ts = new TypeSwitch()
                .Case<SvgRectangle>(x => ReadNodeData(x, transforms, sb))
                .Case<SvgCircle>(x => ReadNodeData(x, transforms, sb))
                .Case<SvgEllipse>(x => ReadNodeData(x, transforms, sb))
                .Case<SvgGroup>(x => ReadNodeData(x, transforms, sb))
                .Case<SvgUnknownElement>(x => ReadNodeData(x, transforms, sb))
                .Case<SvgPath>(x => ReadNodeData(x, transforms, sb))
                .Case<SvgLine>(x => ReadNodeData(x, transforms, sb))
                .Case<SvgPolyline>(x => ReadNodeData(x, transforms, sb))
                .Case<SvgPolygon>(x => ReadNodeData(x, transforms, sb))
                .Case<SvgDefinitionList>(x => ReadNodeData(x, transforms, sb))
                .Case<SvgUse>(x => ReadNodeData(x, transforms, sb));

            // Children are handled in document order, which fixes the order of shapes in the
            // output and means a defs element must come before the use elements that refer to it.
            foreach (SvgElement e in children)
            {
                try
                {
                    ts.Switch(e);
                }
                catch (KeyNotFoundException)
                {
                    // switch command will throw exception if there is no action for type, do nothing here
                }
            }
        }

        /// <summary>
        /// Reads SVG group nodes, combining the identity transform with the group's tranforms to get correct paths for nodes in the group
        /// Groups can contain other groups or shapes (groups can be nested)
        /// </summary>
        private void ReadNodeData(SvgGroup group, SvgTransformCollection transforms, StringBuilder sb)
        {
            if (group == null) return;

            // Children receive the group's transforms ahead of the ancestors'. A shape inside two
            // nested groups is therefore moved by its own transform, then the inner group's, then
            // the outer group's.
            ReadNodes(group.Children, AppendTransforms(group.Transforms, transforms), sb);
        }

        /// <summary>
        /// Reads SVG unknown nodes - currently ignored
        /// </summary>
        private void ReadNodeData(SvgUnknownElement unknown, SvgTransformCollection transforms, StringBuilder sb)
        {
            // not handling unknown nodes for now
        }

        /// <summary>
        /// Reads SVG path nodes
        /// </summary>
        private void ReadNodeData(SvgPath path, SvgTransformCollection transforms, StringBuilder sb)
        {
            if (path == null) return;

            // Only the path's own transforms are combined here; ConvertPathData turns the segments
            // into tokens one by one.
            ConvertPathData(path.PathData, AppendTransforms(path.Transforms, transforms), sb);
        }

        /// <summary>
        /// Reads SVG rectangle nodes
        /// </summary>
        private void ReadNodeData(SvgRectangle rectangle, SvgTransformCollection transforms, StringBuilder sb)
        {
            if (rectangle == null) return;

            // Corners run top-left, bottom-left, bottom-right, top-right in SVG coordinates; x 0,
            // y 0, width 10 and height 5 give (0,0), (0,5), (10,5), (10,0).
            PointF[] points = new PointF[4];
            points[0] = new PointF((float)rectangle.X, (float)rectangle.Y);
            points[1] = new PointF((float)rectangle.X, (float)rectangle.Y + (float)rectangle.Height);
            points[2] = new PointF((float)rectangle.X + (float)rectangle.Width, (float)rectangle.Y + (float)rectangle.Height);
            points[3] = new PointF((float)rectangle.X + (float)rectangle.Width, (float)rectangle.Y);

            // transform points with combined transforms
            TransformPoints(points, AppendTransforms(rectangle.Transforms, transforms));

            // SVG origin is the top-left corner, circuit origin is bottom-left corner
            // translate all points by maxY to compensate
            TranslatePoints(points);

            // The first corner opens the shape with the bevel token and returns as the last L
            // token, which closes the outline. With maxX 10, maxY 20 and the default flip, the
            // example corners become (10,20), (10,15), (0,15), (0,20) before FTS.
            sb.Append(CMCTool.TokenFromBevelType(BevelType) + ":" + FTS(points[0].X) + "," + FTS(points[0].Y) + ";");
            sb.Append("L:" + FTS(points[1].X) + "," + FTS(points[1].Y) + ";");
            sb.Append("L:" + FTS(points[2].X) + "," + FTS(points[2].Y) + ";");
            sb.Append("L:" + FTS(points[3].X) + "," + FTS(points[3].Y) + ";");
            sb.Append("L:" + FTS(points[0].X) + "," + FTS(points[0].Y) + ";");

        }

        /// <summary>
        /// Reads SVG circle nodes
        /// </summary>
        private void ReadNodeData(SvgCircle circle, SvgTransformCollection transforms, StringBuilder sb)
        {
            if (circle == null) return;

            // The circle is rebuilt from its Bounds rectangle, not from its centre and radius.
            AddSplinesFromEllipse(circle.Bounds, AppendTransforms(circle.Transforms, transforms), sb);

        }

        /// <summary>
        /// Reads SVG ellipse nodes
        /// </summary>
        private void ReadNodeData(SvgEllipse ellipse, SvgTransformCollection transforms, StringBuilder sb)
        {
            if (ellipse == null) return;

            AddSplinesFromEllipse(ellipse.Bounds, AppendTransforms(ellipse.Transforms, transforms), sb);

        }

        /// <summary>
        /// Reads SVG line nodes
        /// </summary>
        private void ReadNodeData(SvgLine line, SvgTransformCollection transforms, StringBuilder sb)
        {
            if (line == null) return;

            PointF[] points = new PointF[2];
            points[0] = new PointF((float)line.StartX, (float)line.StartY);
            points[1] = new PointF((float)line.EndX, (float)line.EndY);

            // transform points by line transforms + transforms from ancestors
            TransformPoints(points, AppendTransforms(line.Transforms, transforms));

            // SVG origin is the top-left corner, circuit origin is bottom-left corner
            // translate all points by maxY to compensate
            TranslatePoints(points);

            // A line is written as an open two-point segment, an F token then one L token, with no
            // bevel token.
            sb.Append("F:" + FTS(points[0].X) + "," + FTS(points[0].Y) + ";");
            sb.Append("L:" + FTS(points[1].X) + "," + FTS(points[1].Y) + ";");

        }

        /// <summary>
        /// Reads SVG polyline nodes
        /// </summary>
        private void ReadNodeData(SvgPolyline polyline, SvgTransformCollection transforms, StringBuilder sb)
        {
            if (polyline == null) return;

            // Polyline points are written open; unlike the polygon overload, no closing point is
            // added.
            AddLinesFromPolyline(polyline.Points, AppendTransforms(polyline.Transforms, transforms), sb);

        }

        /// <summary>
        /// Reads SVG polygon nodes
        /// </summary>
        private void ReadNodeData(SvgPolygon polygon, SvgTransformCollection transforms, StringBuilder sb)
        {
            if (polygon == null) return;

            PointF[] points = new PointF[1];

            // The first vertex is converted separately so it can be appended after the polyline
            // output as a closing L token. Points must hold at least two coordinates or ElementAt
            // throws.
            points[0] = new PointF((float)polygon.Points.ElementAt(0), (float)polygon.Points.ElementAt(1));

            // One combined collection serves both the closing vertex and the polyline points, so
            // both get the same transforms.
            SvgTransformCollection appendedTransforms = AppendTransforms(polygon.Transforms, transforms);

            TransformPoints(points, appendedTransforms);

            TranslatePoints(points);

            AddLinesFromPolyline(polygon.Points, appendedTransforms, sb);

            // Repeats the first vertex to close the polygon back to its start.
            sb.Append("L:" + FTS(points[0].X) + "," + FTS(points[0].Y) + ";");
        }

        private void ReadNodeData(SvgDefinitionList defs, SvgTransformCollection transforms, StringBuilder sb)
        {
            // Definitions are only registered here, not drawn; their shapes reach the output only
            // through use elements.
            AddDefinitions(defs.Children);
        }

        private void AddDefinitions(SvgElementCollection elements)
        {
            string id;
            foreach (SvgElement e in elements)
            {
                // An element with an id is stored whole and its children are not scanned. An
                // element without one is searched further down. Dictionary.Add throws
                // ArgumentException if the same id appears twice in one conversion.
                if (e.TryGetAttribute("id", out id))
                {
                    definitions.Add("#" + id, e);
                }
                else
                {
                    AddDefinitions(e.Children); // definitions can nest, groups cannot nest in definitions
                }

            }
        }

        private void ReadNodeData(SvgUse use, SvgTransformCollection transforms, StringBuilder sb)
        {
            SvgElement element;
            // The href text, such as "#shape", is matched against the keys stored by
            // AddDefinitions; a reference with no match writes nothing.
            if (definitions.TryGetValue(use.ReferencedElement.OriginalString, out element))
            {
                // add X,Y transform to the element if it doesn't already exist
                if (!ContainsTranslate(use.Transforms, (float)use.X, (float)use.Y))
                {
                    // The use element's x and y are added as a translate to its own Transforms
                    // collection, which changes the document. ContainsTranslate keeps a later
                    // conversion of the same document from adding an identical translate again.
                    use.Transforms.Add(new SvgTranslate((float)use.X, (float)use.Y));
                }

                // The translate sits last in the collection, so the reversal in AppendTransforms
                // applies it to the points before the use element's other transforms.
                SvgTransformCollection appendedTransforms = AppendTransforms(use.Transforms, transforms);

                if (element.Children.Count == 0) // it's the shape itself
                {
                    // create dummy group, insert element as child and render
                    SvgGroup g = new SvgGroup();
                    // A definition with no children is wrapped in a temporary group so it passes
                    // through ReadNodes and its type switch. Only the group's children are read,
                    // so the group adds no transform.
                    g.Children.Add(element);
                    ReadNodes(g.Children, appendedTransforms, sb);
                }
                else // it's a group containing shapes, or some unknown type
                {
                    // For a definition with children, only those children are read with the use's
                    // transforms; the definition element itself is not dispatched.
                    ReadNodes(element.Children, appendedTransforms, sb);
                }

            }
        }

        /// <summary>
        /// Counts only SvgTranslate entries whose X and Y equal the given values exactly; any other
        /// transform type or offset does not match.
        /// </summary>
        private bool ContainsTranslate(SvgTransformCollection transforms, float x, float y)
        {
            foreach (var t in transforms)
            {
                SvgTranslate svgTranslate = t as SvgTranslate;
                if (svgTranslate != null && svgTranslate.X == x && svgTranslate.Y == y)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Takes path data elements and translates it into a circuit file string
        /// </summary>
        private void ConvertPathData(SvgPathSegmentList children, SvgTransformCollection transforms, StringBuilder sb)
        {
            string spath = string.Empty;

            PointF[] points;
            // Svg 3.4 keeps relative segments relative and no longer records a segment's start,
            // so the absolute start and end of each segment come from adding it to one path.
            PointF start = PointF.Empty, current = PointF.Empty;
            // One GraphicsPath collects every segment, so each curve case can read the control
            // points AddToPath just appended from the end of the path.
            GraphicsPath path = new GraphicsPath();

            TypeSwitch ts = new TypeSwitch()
                .Case<SvgMoveToSegment>(x =>
                {
                    // start a new shape
                    points = new PointF[1];
                    // current already holds the absolute move-to point from AddToPath; it is
                    // transformed, mirrored and written with the bevel token to open a shape.
                    points[0] = current;
                    // transform
                    TransformPoints(points, transforms);
                    // translate
                    TranslatePoints(points);
                    spath = CMCTool.TokenFromBevelType(BevelType) + ":" + FTS(points[0].X) + "," + FTS(points[0].Y) + ";";
                    sb.Append(spath);
                })
                .Case<SvgLineSegment>(x =>
                {
                    points = new PointF[1];
                    points[0] = current;
                    TransformPoints(points, transforms);
                    TranslatePoints(points);
                    // A line segment writes only its absolute end point; its start is the point of
                    // the previous token.
                    sb.Append("L:" + FTS(points[0].X) + "," + FTS(points[0].Y) + ";");
                })
                .Case<SvgCubicCurveSegment>(x =>
                {
                    // The last three path points are the two control points and the end point
                    // AddToPath added for this cubic, written as one Z token with six numbers.
                    points = path.PathPoints.Skip(path.PointCount - 3).ToArray();
                    TransformPoints(points, transforms);
                    TranslatePoints(points);
                    sb.Append("Z:" + FTS(points[0].X) + "," + FTS(points[0].Y) + "," + FTS(points[1].X) + "," + FTS(points[1].Y) + "," + FTS(points[2].X) + "," + FTS(points[2].Y) + ";");
                })
                .Case<SvgQuadraticCurveSegment>(x =>
                {
                    // The path holds the curve as a cubic whose first control point lies two thirds
                    // of the way from the start to the quadratic control point.
                    PointF c1 = path.PathPoints[path.PointCount - 3];
                    // Inverting c1 = start + 2/3(q - start) gives q = (3c1 - start)/2. For start
                    // (0,0) and quadratic control (3,6), c1 is (2,4) and the formula returns
                    // (3,6). The Z token carries four numbers, which WriteNodes reads as a Q
                    // curve.
                    points = new PointF[2] { new PointF((3 * c1.X - start.X) / 2, (3 * c1.Y - start.Y) / 2), current };
                    TransformPoints(points, transforms);
                    TranslatePoints(points);
                    sb.Append("Z:" + FTS(points[0].X) + "," + FTS(points[0].Y) + "," + FTS(points[1].X) + "," + FTS(points[1].Y) + ";");
                })
                .Case<SvgArcSegment>(x =>
                {
                    // The arc is rebuilt from start in a separate GraphicsPath by GetArcPath and
                    // appended as an F token followed by cubic Z tokens.
                    sb.Append(GetArcPath(x, start, children, transforms));
                })
                .Case<SvgClosePathSegment>(x => { }); // do nothing, pathing starts and ends at the same part

            foreach (var segment in children)
            {
                // start and current are updated before the switch, so every case sees this
                // segment's absolute start and end.
                start = current;
                current = segment.AddToPath(path, start, children);
                try
                {
                    ts.Switch(segment);
                }
                catch (KeyNotFoundException e)
                {
                    // A segment type without a case is logged and skipped, and the loop goes on to
                    // the next segment.
                    CoreGlobals.LogException(e);
                }
            }

        }

        /// <summary>
        /// Transforms an SVGArc into a path description that can be added to a circuit path string
        /// </summary>
        private string GetArcPath(SvgArcSegment svgArc, PointF start, SvgPathSegmentList parent, SvgTransformCollection transforms)
        {
            string data;

            GraphicsPath path = new GraphicsPath();
            // The loop below treats the first point of this path as the arc's start and each
            // following three points as one cubic Z token.
            PointF end = svgArc.AddToPath(path, start, parent);

            // An arc whose end equals its start has zero length and writes nothing.
            if (start == end) return string.Empty;

            PointF[] points = path.PathPoints;

            TransformPoints(points, transforms);
            TranslatePoints(points);

            data = "F:" + FTS(points[0].X) + "," + FTS(points[0].Y) + ";Z:";

            // elemCtr counts points in the current Z group from 1; after three points it reaches
            // 4, ends the group and resets. Seven points give F:p0;Z:p1,p2,p3;Z:p4,p5,p6; because
            // the last point ends with ";" instead of opening another Z.
            int elemCtr = 1;
            for (int i = 1; i < points.Length; i++)
            {
                data += FTS(points[i].X) + "," + FTS(points[i].Y);
                elemCtr++;
                if (elemCtr == 4)
                {
                    data += i < points.Length - 1 ? ";Z:" : ";";
                    elemCtr = 1;
                }
                else
                {
                    data += i < points.Length - 1 ? "," : ";";
                }
            }

            return data;
        }

        /// <summary>
        /// Converts a polyline collection of points into SVGCircuit paths
        /// </summary>
        private void AddLinesFromPolyline(SvgPointCollection svgPoints, SvgTransformCollection transforms, StringBuilder sb)
        {
            // Coordinates come as a flat x,y list, so Count/2 points are read and an odd trailing
            // coordinate is dropped. At least one pair is needed because points[0] is written
            // below.
            var points = new PointF[svgPoints.Count / 2];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new PointF(svgPoints[i * 2].Value, svgPoints[(i * 2) + 1].Value);
            }

            // Transform points - identity + ancestors
            TransformPoints(points, transforms);

            // SVG origin is the top-left corner, circuit origin is bottom-left corner
            // translate all points by maxY/maxX if it is flipped to compensate
            TranslatePoints(points);

            // The first point opens the shape with the bevel token, and every later point becomes
            // an L token in order.
            sb.Append(CMCTool.TokenFromBevelType(BevelType) + ":" + FTS(points[0].X) + "," + FTS(points[0].Y) + ";");

            // add rest of the lines
            for (int i = 1; i < points.Length; i++)
            {
                sb.Append("L:" + FTS(points[i].X) + "," + FTS(points[i].Y) + ";");
            }
        }

        /// <summary>
        /// Converts an ellipse into two SVGCircuitSplines
        /// </summary>
        private void AddSplinesFromEllipse(RectangleF rect, SvgTransformCollection transforms, StringBuilder sb)
        {
            GraphicsPath ellipse = new GraphicsPath();
            // GraphicsPath.AddEllipse builds the ellipse from four cubic Béziers, giving 13
            // points: a start point then three per quarter, which the four Z tokens below read in
            // order.
            ellipse.AddEllipse(rect);
            var points = ellipse.PathPoints;

            // Transform points
            TransformPoints(points, transforms);

            // SVG origin is the top-left corner, circuit origin is bottom-left corner
            // translate all points by maxY to compensate
            TranslatePoints(points);

            sb.Append(CMCTool.TokenFromBevelType(BevelType) + ":" + FTS(points[0].X) + "," + FTS(points[0].Y) + ";");
            sb.Append("Z:" + FTS(points[1].X) + "," + FTS(points[1].Y) + "," + FTS(points[2].X) + "," + FTS(points[2].Y) + "," + FTS(points[3].X) + "," + FTS(points[3].Y) + ";");
            sb.Append("Z:" + FTS(points[4].X) + "," + FTS(points[4].Y) + "," + FTS(points[5].X) + "," + FTS(points[5].Y) + "," + FTS(points[6].X) + "," + FTS(points[6].Y) + ";");
            sb.Append("Z:" + FTS(points[7].X) + "," + FTS(points[7].Y) + "," + FTS(points[8].X) + "," + FTS(points[8].Y) + "," + FTS(points[9].X) + "," + FTS(points[9].Y) + ";");
            sb.Append("Z:" + FTS(points[10].X) + "," + FTS(points[10].Y) + "," + FTS(points[11].X) + "," + FTS(points[11].Y) + "," + FTS(points[12].X) + "," + FTS(points[12].Y) + ";");

        }

        /// <summary>
        /// Reverse order add transform of nested element to transforms of top element (ancestors)
        /// </summary>
        private SvgTransformCollection AppendTransforms(SvgTransformCollection elementTransforms, SvgTransformCollection groupTransforms)
        {
            // all points pass through all transforms in order from parent to child
            // to append transforms, the child transforms go inside the parent transforms, or before them
            // so reverse the chile transforms to append them before the parent
            SvgTransformCollection appendedTransforms = new SvgTransformCollection();
            // A new collection is built on each call, so neither the element's nor the ancestors'
            // collections are changed.
            // Svg 3.4 leaves Transforms null on an element without a transform attribute.
            if (elementTransforms != null) appendedTransforms.AddRange(elementTransforms);
            // Reversing puts the element's last-listed transform first. For a child with
            // "translate(5,0) scale(2)" inside a group with translate(10,0), the list becomes
            // scale(2), translate(5,0), translate(10,0), and (1,0) goes to (2,0), (7,0), then
            // (17,0).
            appendedTransforms.Reverse();
            // The ancestor collection is already in application order, so it is appended unchanged
            // after the element's reversed transforms.
            appendedTransforms.AddRange(groupTransforms);
            return appendedTransforms;

        }

        /// <summary>
        /// Transforms points by a collection of transforms
        /// </summary>
        private void TransformPoints(PointF[] points, SvgTransformCollection tranforms)
        {
            foreach (var t in tranforms)
            {
                // Each matrix is applied in collection order and changes the array in place, so
                // callers read the result from the same array they passed.
                t.Matrix.TransformPoints(points);
            }
        }

        /// <summary>
        /// Translates points to circuit coords by subtracting X,Y coord from maxX/maxY (translated to overall size)
        /// </summary>
        private void TranslatePoints(PointF[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                // Y becomes maxY - Y, moving the origin from top-left to bottom-left. X becomes
                // maxX - X only when flipHorizontal is set, so with maxX 100 and maxY 50, (30,10)
                // becomes (70,40).
                points[i] = new PointF(flipHorizontal ? maxX - points[i].X : points[i].X, maxY - points[i].Y);
            }
        }

        public XmlDocument WriteNodes(string path, float spi, float height, float width, string fileName)
        {
            StringBuilder sb;

            // The page size is multiplied by scale to match the points from GetPathData, which are
            // multiplied by scale too.
            height = height * scale;
            width = width * scale;
            // The svg root is opened here and closed after the loop, and the whole text is parsed
            // once at the end.
            sb = new StringBuilder("<svg id=\"svg\" version=\"1.1\" width=\"" + width.ToString() + "\" height=\"" + height.ToString() + "\" xmlns=\"http://www.w3.org/2000/svg\"> ");

            XmlDocument xDoc = new XmlDocument();


            GetPathData(path, spi, scale);

            // Each non-empty line of the circuit string becomes its own path element.
            string[] segments = path.Split("\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            string[] segElements = null;
            string[] zelements = null;
            PointF[] points = null;

            int pcounter = 0;

            for (int i = 0; i < segments.Length; i++)
            {
                // GetPathData skips the leading U token and returns each coordinate pair of the
                // prefixed segment as a scaled point, in order.
                points = GetPathData("U:1;F" + segments[i], spi, scale);
                // A segment that yields no points writes nothing.
                if (points.Length > 0)
                {
                    // pcounter tracks the next unused point while the tagged elements are walked
                    // in order, so each element must consume exactly as many points as GetPathData
                    // produced for it.
                    segElements = SVG.GetSegmentElements(segments[i]);
                    pcounter = 0;
                    // SVG Y grows downward, so every Y is written as height - Y; points[0] is the
                    // move-to point and is used up here.
                    sb.Append(" <path d=\"M " + points[pcounter].X.ToSafeString() + " " + (height - points[pcounter].Y).ToSafeString());
                    pcounter++;
                    for (int j = 0; j < segElements.Length; j++)
                    {
                        if (segElements[j].StartsWith("L"))
                        {
                            sb.Append(" L" + points[pcounter].X.ToSafeString() + " " + (height - points[pcounter].Y).ToSafeString());
                            pcounter++;
                        }
                        else if (segElements[j].StartsWith("Z"))
                        {
                            zelements = segElements[j].Split(",".ToCharArray());
                            // Split on commas, a Z element gives six parts for three points,
                            // written as C, and four parts for two points, written as Q;
                            // "Z:1,2,3,4,5,6;" has six parts.
                            if (zelements.Length == 6)
                            {
                                sb.Append(" C" + points[pcounter].X.ToSafeString() + " " + (height - points[pcounter].Y).ToSafeString()
                                    + " " + points[pcounter + 1].X.ToSafeString() + " " + (height - points[pcounter + 1].Y).ToSafeString()
                                    + " " + points[pcounter + 2].X.ToSafeString() + " " + (height - points[pcounter + 2].Y).ToSafeString());
                                pcounter += 3;
                            }
                            else if (zelements.Length == 4)
                            {
                                sb.Append(" Q" + points[pcounter].X.ToSafeString() + " " + (height - points[pcounter].Y).ToSafeString()
                                    + " " + points[pcounter + 1].X.ToSafeString() + " " + (height - points[pcounter + 1].Y).ToSafeString());
                                pcounter += 2;
                            }
                        }
                        else if (segElements[j].StartsWith("A"))
                        {
                            // An arc element carries three points. Their Y values are flipped in
                            // place first because the Arc is built from them and its Start is
                            // written directly.
                            points[pcounter].Y = height - points[pcounter].Y;
                            points[pcounter + 1].Y = height - points[pcounter + 1].Y;
                            points[pcounter + 2].Y = height - points[pcounter + 2].Y;
                            Arc subArc = new Arc(new Torriro.Common.PointD(points[pcounter]), new Torriro.Common.PointD(points[pcounter + 1]), new Torriro.Common.PointD(points[pcounter + 2]));
                            SvgArcSegment arcSeg;
                            // Sweep is in radians and is turned into degrees only to pick the
                            // large-arc flag, while its sign picks the sweep flag. A sweep of -3.5
                            // rad is about -200.5 degrees, which gives Large with Negative.
                            float sweep = (float)subArc.Sweep * (180.0f / (float)Math.PI);
                            if (subArc.Sweep > 0)
                            {
                                if (sweep < 180.0f)
                                {
                                    arcSeg = new SvgArcSegment((float)subArc.Radius, (float)subArc.Radius,
                                    (float)subArc.Sweep, SvgArcSize.Small, SvgArcSweep.Positive, false, subArc.End.ToPointF());
                                }
                                else
                                {
                                    arcSeg = new SvgArcSegment((float)subArc.Radius, (float)subArc.Radius,
                                    (float)subArc.Sweep, SvgArcSize.Large, SvgArcSweep.Positive, false, subArc.End.ToPointF());
                                }
                            }
                            else
                            {
                                if (sweep > -180.0f)
                                {
                                    arcSeg = new SvgArcSegment((float)subArc.Radius, (float)subArc.Radius,
                                    (float)subArc.Sweep, SvgArcSize.Small, SvgArcSweep.Negative, false, subArc.End.ToPointF());
                                }
                                else
                                {
                                    arcSeg = new SvgArcSegment((float)subArc.Radius, (float)subArc.Radius,
                                    (float)subArc.Sweep, SvgArcSize.Large, SvgArcSweep.Negative, false, subArc.End.ToPointF());
                                }
                            }
                            // The open path element is closed and a new one is started at the
                            // arc's start. Any later L or Z elements of this segment continue that
                            // new path.
                            sb.Append("\" stroke=\"black\" stroke-width=\"3\" fill=\"none\" />");
                            sb.Append(" <path d=\"M " + subArc.Start.X.ToSafeString() + " " + subArc.Start.Y.ToSafeString()
                                + " " + arcSeg.ToString());
                            pcounter += 3;
                        }
                        else if (segElements[j].StartsWith("O") || segElements[j].StartsWith("OF"))
                        {
                            // An O element carries three points: the second is the centre, flipped
                            // in Y, and the third holds the two radii, left unflipped. The
                            // ellipse's last attribute stays open until the next stroke suffix
                            // closes it.
                            points[pcounter + 1].Y = height - points[pcounter + 1].Y;
                            sb.Append("\" stroke=\"black\" stroke-width=\"3\" fill=\"none\" />");
                            sb.Append(" <ellipse cx=\"" + points[pcounter + 1].X.ToSafeString() + "\" cy=\"" + points[pcounter + 1].Y.ToSafeString()
                                + "\" rx=\"" + points[pcounter + 2].X.ToSafeString() + "\" ry=\"" + points[pcounter + 2].Y.ToSafeString());
                            pcounter += 3;
                        }
                    }
                    // Closes the d or ellipse attribute and the element last opened for this segment.
                    sb.Append("\" stroke=\"black\" stroke-width=\"3\" fill=\"none\" />");
                }
            }
            sb.Append("</svg>");

            // LoadXml parses the assembled text; markup that does not parse throws XmlException.
            xDoc.LoadXml(sb.ToString());
            return xDoc;
        }

        public static string[] GetSegmentElements(string segment)
        {
            List<string> results = new List<string>();

            // elementStart marks the tag letter of the element being read and elementEnd its last
            // character. An element ends just before the next L, Z, A or O, or at the last
            // character of the string.
            int elementStart = -1;
            int elementEnd = -1;
            for (int i = 0; i < segment.Length; i++)
            {
                if (segment[i] == 'L' || segment[i] == 'Z' || segment[i] == 'A' || segment[i] == 'O')
                {
                    if (elementStart == -1)
                    {
                        elementStart = i;
                        elementEnd = -1;
                    }
                    else
                    {
                        elementEnd = i - 1;
                    }
                }
                else if (i == segment.Length - 1 && elementStart != -1)
                {
                    elementEnd = i;
                }
                // For ":0,0;L:1,1;Z:1,2,3,4,5,6;" the result is "L:1,1;" and "Z:1,2,3,4,5,6;".
                // Text before the first tag letter, such as the leading coordinates, is never
                // returned.
                if (elementStart != -1 && elementEnd != -1)
                {
                    results.Add(segment.Substring(elementStart, elementEnd - elementStart + 1));
                    // The tag letter that ended the previous element starts the next one.
                    elementStart = i;
                    elementEnd = -1;
                }
            }
            return results.ToArray();
        }

        public static PointF[] GetPathData(string path, float SPI, float scale)
        {
            // Tokens are separated by ';', and U tokens and empty tokens are skipped.
            string[] segments = path.Split(";".ToCharArray());
            List<PointF> points = new List<PointF>();

            for (int i = 0; i < segments.Length; i++)
            {
                if (!segments[i].StartsWith("U:") && segments[i].Length != 0)
                {
                    string[] elements = segments[i].Split(":,".ToCharArray());
                    // Splitting on ':' and ',' gives the tag followed by coordinates, so a usable
                    // token has an odd count of at least three parts. A token with an unpaired
                    // coordinate is skipped whole.
                    if (elements.Length >= 3 && elements.Length % 2 == 1)
                    {
                        // Each pass reads one x,y pair and moves j past the y value. "L:2,3" with
                        // SPI 1 and scale 72 gives (144,216). An SPI of zero gives infinite or NaN
                        // coordinates, not an exception.
                        for (int j = 1; j < elements.Length - 1; j++)
                        {
                            if (elements[0] == "Z")
                            {
                                points.Add(new PointF(elements[j].ToFloat() / SPI * scale, elements[1 + j].ToFloat() / SPI * scale));
                                j++;
                            }
                            else if (elements[0] == "O" || elements[0] == "OF")
                            {
                                points.Add(new PointF(elements[j].ToFloat() / SPI * scale, elements[++j].ToFloat() / SPI * scale));
                            }
                            else
                            {
                                points.Add(new PointF(elements[j].ToFloat() / SPI * scale, elements[++j].ToFloat() / SPI * scale));
                            }
                        }
                    }
                }
            }
            return points.ToArray();
        }

        public static string ConvertCircuitsToSVGPath(Circuits circuits, float scale, RectangleF bounds)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Circuit circuit in circuits)
            {
                // Each circuit's data begins with its own M command, so the circuits stay separate
                // subpaths in the joined string.
                sb.Append(ConvertCircuitToSVGPath(circuit, scale, bounds));
            }
            return sb.ToString();
        }

        public static string ConvertCircuitToSVGPath(Circuit circuit, float scale, RectangleF bounds)
        {
            StringBuilder sb = new StringBuilder();
            // The move-to point is the end of the last entity, so the first entity starts where
            // the circuit closes.
            sb.Append("M " + SVGS(circuit.LastEntity.End, scale, bounds) + " ");
            foreach (CircuitEntity entity in circuit.Entities)
            {
                switch (entity.EntityType)
                {
                    case CircuitEntityType.Line:
                        // A line writes only Points[0], its end point.
                        sb.Append("L " + SVGS(entity.Points[0], scale, bounds) + " ");
                        break;
                    case CircuitEntityType.Spline:
                        // A spline with four points is written after Q and any other count after
                        // C, with all of its points following the letter.
                        if (entity.Points.Length == 4)
                        {
                            sb.Append("Q ");
                        }
                        else
                        {
                            sb.Append("C ");
                        }
                        for (int pnt = 0; pnt < entity.Points.Length; pnt++)
                        {
                            sb.Append(SVGS(entity.Points[pnt], scale, bounds) + " ");
                        }
                        break;
                    case CircuitEntityType.Bezier:
                        // not supported
                        break;
                }
            }
            return sb.ToString();

        }

        private static string SVGS(PointD point, float scale, RectangleF bounds)
        {
            // Both axes are mirrored against the bounds and then scaled; bounds (0,0,10,8), point
            // (2,3) and scale 72 give "576 360".
            double x1 = (bounds.Width - point.X - bounds.X) * scale;
            double y1 = (bounds.Height - point.Y - bounds.Y) * scale;
            return x1.ToSafeString() + " " + y1.ToSafeString();
        }
    }
}
