/*
 * Holds a piece of decorative path artwork and places it on one side or one corner of a
 * rectangular opening as cut circuits. An instance gets its path and settings from an encrypted
 * file through Load or from XML through the DataXML setter, and is then converted to the current
 * unit of measure. GetSideCircuits and GetCornerCircuits parse PathStr and move it to the origin.
 * They convert the unit, normalise each circuit's direction, apply Mirror and Flip, then scale and
 * rotate or reflect it into place. Finally they translate the result so that a computed end point
 * lands on the requested location. Width, Height, MinWidth and MinHeight keep ScaleX and ScaleY in
 * step; topOffset and bottomOffset are a lazily filled cache where -1 means not yet computed. The
 * DataXML getter recomputes the offsets, the designed corner and Open before it writes anything,
 * so reading it changes the object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class Ornament : IContentSource
    {
        /// <summary>
        /// Identity of this placed instance: a fresh Guid in the parameterless constructor, shared
        /// with the source by the copy constructor, and stored as the "Id" element.
        /// </summary>
        private Guid id;
        /// <summary>
        /// Identifier of the artwork itself; it is written as "BreakId" and is also what ContentID
        /// reads and writes.
        /// </summary>
        private Guid ornamentId;
        private OrnamentLocation location;
        private OrnamentSide side;
        /// <summary>
        /// Corner the artwork was drawn for, as opposed to corner, where it is being placed;
        /// GetCornerCircuits reflects the path from the one to the other.
        /// </summary>
        private OrnamentCorner designedCorner;
        private OrnamentCorner corner;
        private int layer;
        private OrnamentAnchor anchor;
        private int index;
        /// <summary>
        /// Current placed size. The Width and Height setters derive ScaleX and ScaleY from it,
        /// while the XML setter and the constructors write the field directly and skip that step.
        /// </summary>
        private float width;
        private float height;
        private Guid uom;
        private float scaleX;
        private float scaleY;
        /// <summary>
        /// Size of the artwork at scale 1; each scale is the placed size divided by this, and
        /// AspectRatio is their ratio.
        /// </summary>
        private float minWidth;
        private float minHeight;
        /// <summary>
        /// Cached end point offsets, with -1 meaning not calculated yet. CalculateEndPointOffsets
        /// fills them with ScaleY already applied, and the TopOffset and BottomOffset getters
        /// multiply by the current ScaleY again.
        /// </summary>
        private float topOffset;
        private float bottomOffset;
        /// <summary>
        /// When true, setting Width or Height also sets the other through AspectRatio.
        /// </summary>
        private bool kar;
        private float padding;
        /// <summary>
        /// Horizontal and vertical anchor positions inside the artwork, in artwork units; -1 means
        /// unset. The placement code divides them by MinWidth and MinHeight to get a fraction of
        /// the placed size.
        /// </summary>
        private float baseline;
        private float baselineH;
        private string pathStr;
        private bool mirror;
        private bool flip;
        private bool open;
        /// <summary>
        /// True only while the DataXMLFull getter runs; it makes DataXML include the PathStr
        /// element.
        /// </summary>
        private bool fullXML;

        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }

        public Guid OrnamentId
        {
            get { return ornamentId; }
            set { ornamentId = value; }
        }

        /// <summary>
        /// Overwritten by Load with the file name and by the XML constructor with its name
        /// argument.
        /// </summary>
        public string Name { get; set; }

        public OrnamentLocation Location
        {
            get { return location; }
            set { location = value; }
        }

        public OrnamentSide Side
        {
            get { return side; }
            set { side = value; }
        }

        public OrnamentAnchor Anchor
        {
            get { return anchor; }
            set { anchor = value; }
        }

        public OrnamentCorner DesignedCorner
        {
            get { return designedCorner; }
            set { designedCorner = value; }
        }

        public OrnamentCorner Corner
        {
            get { return corner; }
            set { corner = value; }
        }

        /// <summary>
        /// Passed to PathStringUtil.Parse and to new Circuit objects, so every generated circuit
        /// carries this layer.
        /// </summary>
        public int Layer
        {
            get { return layer; }
            set { layer = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Unit in which PathStr and all sizes are expressed; ConvertToCurrentUOM rescales them and
        /// then sets this to the current unit.
        /// </summary>
        public Guid UOM
        {
            get { return uom; }
            set { uom = value; }
        }

        public float Width
        {
            get { return width; }
            set
            {
                // The field is written directly rather than through the property so the KAR branch
                // below can set height without calling the Height setter back. Example: MinWidth
                // 2, MinHeight 4, Width set to 3 gives ScaleX 1.5; with KAR, AspectRatio is 0.5,
                // so height becomes 6 and ScaleY 1.5.
                width = value;
                // A MinWidth of zero or less leaves ScaleX at 1 rather than dividing by it.
                ScaleX = MinWidth > 0 ? width / MinWidth : 1;

                if (KAR)
                {
                    height = value / AspectRatio;
                    ScaleY = MinHeight > 0 ? height / MinHeight : 1;
                }
            }
        }

        public float Height
        {
            get { return height; }
            set
            {
                // Mirror image of the Width setter. Example: MinWidth 2, MinHeight 4, Height set
                // to 6 gives ScaleY 1.5; with KAR, width becomes 6 × 0.5 = 3 and ScaleX 1.5.
                height = value;
                ScaleY = MinHeight > 0 ? height / MinHeight : 1;

                if (KAR)
                {
                    width = value * AspectRatio;
                    ScaleX = MinWidth > 0 ? width / MinWidth : 1;
                }
            }
        }

        /// <summary>
        /// Setting a scale directly does not change width or height; the next Width, Height,
        /// MinWidth or MinHeight assignment recomputes it from the sizes.
        /// </summary>
        public float ScaleX
        {
            get { return scaleX; }
            set { scaleX = value; }
        }

        public float ScaleY
        {
            get { return scaleY; }
            set { scaleY = value; }
        }

        public float MinWidth
        {
            get { return minWidth; }
            set
            {
                // The scale is recomputed from the current width. The parameterless constructor
                // relies on this: it sets MinWidth to 0 last, which puts ScaleX back to 1.
                minWidth = value;
                ScaleX = minWidth > 0 ? width / minWidth : 1;
            }
        }

        public float MinHeight
        {
            get { return minHeight; }
            set
            {
                minHeight = value;
                ScaleY = minHeight > 0 ? height / minHeight : 1;
            }
        }

        public float TopOffset
        {
            get
            {
                // Fills the cache only when an offset is still -1; the returned value is then
                // multiplied by the current ScaleY.
                CalculateEndPointOffsets(false);
                
                return topOffset * ScaleY;
            }
        }

        public float BottomOffset
        {
            get
            {
                CalculateEndPointOffsets(false);

                return bottomOffset * ScaleY;
            }
        }

        public bool KAR
        {
            get { return kar; }
            set { kar = value; }
        }

        public float Padding
        {
            get { return padding; }
            set { padding = value; }
        }

        /// <summary>
        /// -1 is the unset marker; IsOpen, GetSideCircuits and ConvertToCurrentUOM test for it
        /// explicitly.
        /// </summary>
        public float Baseline
        {
            get { return baseline; }
            set { baseline = value; }
        }

        public float BaselineH
        {
            get { return baselineH; }
            set { baselineH = value; }
        }

        public string PathStr
        {
            get { return pathStr; }
            set { pathStr = value; }
        }

        public bool Mirror
        {
            get { return mirror; }
            set { mirror = value; }
        }

        public bool Flip
        {
            get { return flip; }
            set { flip = value; }
        }

        /// <summary>
        /// Overwritten from IsOpen each time DataXML is read; GetSideCircuits and GetCornerCircuits
        /// sort circuits top to bottom only when it is set.
        /// </summary>
        public bool Open
        {
            get { return open; }
            set { open = value; }
        }
        
        // IContentSource implementation
        public Guid ContentID
        {
            // Reads and writes OrnamentId, so setting ContentID changes the serialized BreakId.
            get { return OrnamentId; }
            set { OrnamentId = value; }
        }

        public MasterType ContentType
        {
            // The same content type for every ornament, whatever its path.
            get { return Types.CutContent.Ornament.instance; }
        }

        // calculated properties
        public float AspectRatio
        {
            get
            {
                // Ratio of the unscaled artwork; for example 2 wide by 4 high gives 0.5. It falls
                // back to 1 when MinHeight is zero or less.
                return MinHeight > 0 ? MinWidth / MinHeight : 1;
            }
        }

        public bool IsOpen
        {
            get
            {
                // if path is not set, cannot tell anything
                if (PathStr.Length == 0)
                {
                    return false;
                }

                // The path is parsed into a fresh collection at layer 0, so nothing here changes
                // PathStr.
                Circuits circuits = new Circuits();
                PathStringUtil.Parse(PathStr, circuits, 0, true);

                // The bounds are taken before the translation below, so boundsPart keeps the
                // path's original X and Y; the comparisons further down use those values against
                // the translated circuits.
                RectangleF boundsPart = circuits.GetBoundsRec();

                // With no stored Baseline, the anchor is the distance from the left end point to
                // the right edge of the bounds. For example, bounds 10 wide with the end point at
                // X 7 give 3. FindEndPoint runs on the untranslated circuits here.
                float adjustmentX = Baseline != -1 ? Baseline : boundsPart.Width - (float)FindEndPoint(circuits, OrnamentSide.Left).X;
                float adjustmentY = BaselineH != -1 ? BaselineH : boundsPart.Height - (float)FindEndPoint(circuits, OrnamentSide.Left).Y;

                // adjust all circuits to start from 0,0
                circuits.Translate(-boundsPart.X, -boundsPart.Y);

                Circuit target = null;

                RectangleF entityBound;

                int offset = 0;

                // find circuit located on the opposite side (1 circuit that has an endpoint on the opposite opening side)
                // circuit is return if it matches to one the following circuit definitions for corner, side, side std, wide reveals
                // endpoint is not the starting point for all circuis == start of the first line so offset it by 1 if 1st item is an arc
                foreach (Circuit circuit in circuits)
                {
                    // A leading arc is skipped so the test uses the first line's start point.
                    offset = circuit.Entities[0].EntityType == CircuitEntityType.Arc ? 1 : 0;

                    if (circuit.Entities.Count < offset + 1)
                    {
                        continue;
                    }

                    entityBound = circuit.GetBoundsRec();

                    // A side circuit qualifies when it spans the full design height within 0.001,
                    // starts and ends at the same X, and ends at the baseline position measured
                    // from the right edge.
                    if (Location == OrnamentLocation.Side)
                    {
                        if ((Math.Abs(boundsPart.Height - entityBound.Height) < 0.001) &&
                            (Math.Abs(circuit.Entities[offset].Start.X - circuit.LastEntity.End.X) < 0.001) &&
                            (Math.Abs(boundsPart.Width - adjustmentX - circuit.LastEntity.End.X) < 0.001))
                        {
                            target = circuit;
                            break;
                        }
                    }
                    else if (Location == OrnamentLocation.Corner)
                    {
                        // The corner tests use a looser 0.005 tolerance. They are tried in order
                        // on each circuit and the first match wins: baseline start at the top,
                        // start on the bottom edge with end at the left, end on the right edge,
                        // and the same three patterns with start and end swapped.
                        if ((Math.Abs(boundsPart.Width - adjustmentX - circuit.Entities[offset].Start.X) < 0.005) &&
                            (Math.Abs(adjustmentY - circuit.LastEntity.End.Y) < 0.005) &&
                            (Math.Abs(boundsPart.Y - circuit.Entities[offset].Start.Y) < 0.005))
                        {
                            target = circuit;
                            break;
                        }

                        if ((Math.Abs((boundsPart.Y + boundsPart.Height) - circuit.Entities[offset].Start.Y) < 0.005) &&
                            (Math.Abs(boundsPart.X - circuit.LastEntity.End.X) < 0.005))
                        {
                            target = circuit;
                            break;
                        }

                        if ((Math.Abs((boundsPart.X + boundsPart.Width) - circuit.LastEntity.End.X) < 0.005))
                        {
                            target = circuit;
                            break;
                        }

                        if ((Math.Abs(boundsPart.Width - adjustmentX - circuit.LastEntity.End.X) < 0.005) &&
                            (Math.Abs(adjustmentY - circuit.Entities[offset].Start.Y) < 0.005) &&
                            (Math.Abs(boundsPart.Y - circuit.LastEntity.End.Y) < 0.005))
                        {
                            target = circuit;
                            break;
                        }

                        if ((Math.Abs((boundsPart.Y + boundsPart.Height) - circuit.LastEntity.End.Y) < 0.005) &&
                            (Math.Abs(boundsPart.X - circuit.Entities[offset].Start.X) < 0.005))
                        {
                            target = circuit;
                            break;
                        }

                        if ((Math.Abs((boundsPart.X + boundsPart.Width) - circuit.Entities[offset].Start.X) < 0.005))
                        {
                            target = circuit;
                            break;
                        }
                    }
                }

                // if a single circuit was found to have an end point on the opposite side
                // need to look in the other circuits
                if (target != null)
                {
                    // With a target found, any other open circuit makes the ornament open; all
                    // others closed means closed.
                    foreach (Circuit circuitPart in circuits)
                    {
                        if (circuitPart == target)
                        {
                            continue;
                        }

                        // if the other circuit is not closed, means it is open: return true
                        if (!circuitPart.Closed)
                        {
                            return true;
                        }
                    }

                    // 1 circuit that is closed: it is closed
                    return false;
                }
                else
                {
                    // No circuit met any pattern, so the artwork is reported as open.
                    return true;
                }
            }
        }

        public bool IsCenterAnchor
        {
            get
            {
                // Only side ornaments can have a center anchor; corners always give false.
                if (Location != OrnamentLocation.Side)
                {
                    return false;
                }

                return Anchor == OrnamentAnchor.CenterRight ||
                       Anchor == OrnamentAnchor.CenterLeft ||
                       Anchor == OrnamentAnchor.TopCenter ||
                       Anchor == OrnamentAnchor.BottomCenter;
            }
        }

        public bool IsCornerDesignedFor (OrnamentSide side)
        {
            // A corner ornament counts as designed for a side when its designed corner touches
            // that side. For example, TopRight answers true for Right and Top and false for Left
            // and Bottom.
            if (Location != OrnamentLocation.Corner)
            {
                return false;
            }

            switch (side)
            {
                case OrnamentSide.Right:
                    return designedCorner == OrnamentCorner.TopRight || designedCorner == OrnamentCorner.BottomRight;

                case OrnamentSide.Top:
                    return designedCorner == OrnamentCorner.TopRight || designedCorner == OrnamentCorner.TopLeft;

                case OrnamentSide.Left:
                    return designedCorner == OrnamentCorner.TopLeft || designedCorner == OrnamentCorner.BottomLeft;

                case OrnamentSide.Bottom:
                    return designedCorner == OrnamentCorner.BottomRight || designedCorner == OrnamentCorner.BottomLeft;
            }

            return false;
        }

        public string DataXMLFull
        {
            get
            {
                // The flag is cleared straight after the read, so DataXML on its own always omits
                // the path.
                fullXML = true;

                string xml = DataXML;

                fullXML = false;

                return xml;
            }
        }

        public string DataXML
        {
            get
            {
                // Forced so the serialized offsets match the current path and scale rather than a
                // stale cache.
                CalculateEndPointOffsets(true);

                // GetDesignedCorner only runs detection when the stored corner is BottomLeft; any
                // other value is written back unchanged.
                DesignedCorner = GetDesignedCorner();

                // automatically determine if this ornament is open
                Open = IsOpen;

                StringBuilder sb = new StringBuilder();

                using (XmlWriter writer = XmlWriter.Create(sb, Xml.GetCommonSettings()))
                {
                    // The root element is named "Breaker" and the artwork identifier is written as
                    // "BreakId"; the setter below reads the same names.
                    writer.WriteStartElement("Breaker");
                    {
                        writer.WriteElementString("Id", Id.ToString());
                        writer.WriteElementString("BreakId", OrnamentId.ToString());
                        writer.WriteElementString("Name", Name);
                        writer.WriteElementString("Location", Enum.GetName(typeof(OrnamentLocation), Location));
                        writer.WriteElementString("Side", Enum.GetName(typeof(OrnamentSide), Side));
                        writer.WriteElementString("Anchor", Enum.GetName(typeof(OrnamentAnchor), Anchor));
                        writer.WriteElementString("DesignedCorner", Enum.GetName(typeof(OrnamentCorner), DesignedCorner));
                        writer.WriteElementString("Corner", Enum.GetName(typeof(OrnamentCorner), corner));
                        writer.WriteElementString("Layer", Layer.ToString());
                        writer.WriteElementString("Index", Index.ToString());
                        writer.WriteElementString("UOM", UOM.ToString());
                        writer.WriteElementString("Width", Width.ToString());
                        writer.WriteElementString("Height", Height.ToString());
                        writer.WriteElementString("ScaleX", ScaleX.ToString());
                        writer.WriteElementString("ScaleY", ScaleY.ToString());
                        // The raw cached fields are written, not the TopOffset and BottomOffset
                        // getters, which would multiply by ScaleY again.
                        writer.WriteElementString("TopOffset", topOffset.ToString());
                        writer.WriteElementString("BottomOffset", bottomOffset.ToString());
                        writer.WriteElementString("KAR", KAR.ToString());
                        writer.WriteElementString("Padding", Padding.ToString());
                        writer.WriteElementString("Baseline", Baseline.ToString());
                        writer.WriteElementString("BaselineH", BaselineH.ToString());
                        writer.WriteElementString("Mirror", Mirror.ToString());
                        writer.WriteElementString("Flip", Flip.ToString());
                        writer.WriteElementString("Open", Open.ToString());

                        if (fullXML)
                        {
                            // Only the full form carries the artwork, so XML from DataXML alone
                            // cannot rebuild the geometry.
                            writer.WriteElementString("PathStr", PathStr);
                        }

                        // MinWidth and MinHeight are nested under Limits; the setter reads them
                        // only from there.
                        writer.WriteStartElement("Limits");
                        {
                            writer.WriteElementString("MinWidth", MinWidth.ToString());
                            writer.WriteElementString("MinHeight", MinHeight.ToString());
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();

                }

                return sb.ToString();
            }
            set
            {
                // Null or empty input leaves every property as it was.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                XmlDocument doc = new XmlDocument();
                // LoadXml throws on malformed XML, and the Guid and Enum.Parse calls below throw
                // on bad values; nothing catches these here.
                doc.LoadXml(value);

                string nodename;

                // Only direct children of the root are read, in document order. The root element's
                // name is not checked, and unknown element names fall through to default and are
                // ignored.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    nodename = node.Name;

                    switch (nodename)
                    {
                        case "Id":
                            Id = new Guid(node.InnerXml);
                            break;

                        case "BreakId":
                            OrnamentId = new Guid(node.InnerXml);
                            break;

                        case "Name":
                            Name = node.InnerXml;
                            break;

                        case "Location":
                            Location = (OrnamentLocation)Enum.Parse(typeof(OrnamentLocation), node.InnerXml);
                            break;

                        case "Side":
                            Side = (OrnamentSide)Enum.Parse(typeof(OrnamentSide), node.InnerXml);
                            break;

                        case "Anchor":
                            Anchor = (OrnamentAnchor)Enum.Parse(typeof(OrnamentAnchor), node.InnerXml);
                            break;

                        case "DesignedCorner":
                            DesignedCorner = (OrnamentCorner)Enum.Parse(typeof(OrnamentCorner), node.InnerXml);
                            break;

                        case "Corner":
                            corner = (OrnamentCorner)Enum.Parse(typeof(OrnamentCorner), node.InnerXml);
                            break;

                        case "Layer":
                            Layer = node.InnerXml.ToInt();
                            break;

                        case "Index":
                            Index = node.InnerXml.ToInt();
                            break;

                        case "UOM":
                            UOM = node.InnerXml.ToGuid();
                            break;

                        case "Width":
                            // Width and Height go into the fields so neither the KAR coupling nor
                            // the scale recomputation runs while loading.
                            width = node.InnerXml.ToFloat();
                            break;

                        case "Height":
                            height = node.InnerXml.ToFloat();
                            break;

                        case "ScaleX":
                            // This stored scale can be replaced later: the MinWidth setter inside
                            // Limits recomputes ScaleX as width / MinWidth. For example, width 3
                            // and MinWidth 2 give 1.5 whatever the ScaleX element held.
                            ScaleX = node.InnerXml.ToFloat();
                            break;

                        case "ScaleY":
                            ScaleY = node.InnerXml.ToFloat();
                            break;

                        case "TopOffset":
                            // Loading offsets other than -1 fills the cache, so later TopOffset
                            // reads use them without parsing the path.
                            topOffset = node.InnerXml.ToFloat();
                            break;

                        case "BottomOffset":
                            bottomOffset = node.InnerXml.ToFloat();
                            break;

                        case "KAR":
                            KAR = node.InnerXml.ToBoolean();
                            break;

                        case "Padding":
                            Padding = node.InnerXml.ToFloat();
                            break;

                        case "Baseline":
                            Baseline = node.InnerXml.ToFloat();
                            break;

                        case "BaselineH":
                            BaselineH = node.InnerXml.ToFloat();
                            break;

                        case "Mirror":
                            Mirror = node.InnerXml.ToBoolean();
                            break;

                        case "Flip":
                            Flip = node.InnerXml.ToBoolean();
                            break;

                        case "Open":
                            Open = node.InnerXml.ToBoolean();
                            break;

                        case "PathStr":
                            PathStr = node.InnerXml;
                            break;

                        case "Limits":

                            string nodeName;

                            // Only MinWidth and MinHeight are recognised inside Limits; each goes
                            // through its property setter and so resets the matching scale.
                            foreach (XmlNode limitNode in node.ChildNodes)
                            {
                                nodeName = limitNode.Name;

                                switch (nodeName)
                                {
                                    case "MinWidth":
                                        MinWidth = limitNode.InnerXml.ToFloat();
                                        break;

                                    case "MinHeight":
                                        MinHeight = limitNode.InnerXml.ToFloat();
                                        break;
                                }
                            }

                            break;

                        default:
                            break;
                    }
                }

                // a path may have been loaded - check if the width,height fit it
                if (string.IsNullOrEmpty(PathStr))
                {
                    return;
                }

                // The rest of the setter checks the loaded size against the path's own bounds.
                RectangleF bounds = PathStringUtil.GetPathBounds(PathStr);

                // Sizes already matching the path within 0.0001 are left alone, and so is the
                // path.
                if (MathUtil.IsEqual(width, bounds.Width, 0.0001) && MathUtil.IsEqual(height, bounds.Height, 0.0001))
                {
                    return;
                }

                // fit everything
                width = bounds.Width;
                height = bounds.Height;

                // Both sizes and both minimums take the path bounds. They are written to fields,
                // so ScaleX and ScaleY keep the values they had after loading.
                minWidth = bounds.Width;
                minHeight = bounds.Height;

                // The path is shifted so its bounds start at the origin. For example, bounds at
                // (2, 1) sized 4 × 3 give width = minWidth = 4, height = minHeight = 3, and the
                // path moves by (-2, -1).
                PathStr = PathStringUtil.OffsetPathString(PathStr, -bounds.X, -bounds.Y);
            }
        }

        public SizeF Size
        {
            // Placed size rebuilt from minimum size times scale; MinWidth 2 with ScaleX 1.5 gives
            // width 3.
            get { return new SizeF(MinWidth * ScaleX, MinHeight * ScaleY); }
        }

        public Ornament()
        {
            // Each new ornament gets its own Id; OrnamentId stays empty until a file or XML
            // supplies one.
            id = Guid.NewGuid();
            OrnamentId = Guid.Empty;

            Name = string.Empty;
            Location = OrnamentLocation.Side;
            Side = OrnamentSide.Top;
            // BottomLeft is also the value GetDesignedCorner treats as "not determined yet" and
            // detects from the path.
            DesignedCorner = OrnamentCorner.BottomLeft;
            corner = OrnamentCorner.BottomLeft;

            Layer = 0;
            Index = 0;

            UOM = Types.UnitOfMeasure.Inches.guid;

            PathStr = string.Empty;

            Padding = 0;

            ScaleX = 1;
            ScaleY = 1;

            // -1 marks the offset cache as empty, so the first TopOffset or BottomOffset read
            // calculates it.
            topOffset = -1;
            bottomOffset = -1;

            // -1 marks both baselines as unset, which makes side placement use FindEndPoint
            // instead of the baseline.
            Baseline = -1;
            BaselineH = -1;

            KAR = true;

            Mirror = false;
            Flip = false;
            Open = false;

            // Set last on purpose: with width and height still 0, these setters put ScaleX and
            // ScaleY back to 1.
            MinWidth = 0f;
            MinHeight = 0f;
        }

        public Ornament(Ornament ornament)
        {
            // The Id is copied too, so the copy has the same identity as its source.
            id = ornament.id;
            OrnamentId = ornament.OrnamentId;

            Name = ornament.Name;
            Location = ornament.Location;
            Side = ornament.Side;
            DesignedCorner = ornament.DesignedCorner;
            corner = ornament.corner;

            Layer = ornament.Layer;
            Anchor = ornament.Anchor;
            Index = ornament.Index;
            UOM = ornament.UOM;

            ScaleX = ornament.ScaleX;
            ScaleY = ornament.ScaleY;
            topOffset = ornament.topOffset;
            bottomOffset = ornament.bottomOffset;

            KAR = ornament.KAR;

            Padding = ornament.Padding;

            Baseline = ornament.Baseline;
            BaselineH = ornament.BaselineH;
            Mirror = ornament.Mirror;
            Flip = ornament.Flip;
            Open = ornament.Open;

            PathStr = ornament.PathStr;

            // The sizes are copied before MinWidth and MinHeight, whose setters then recompute
            // ScaleX and ScaleY as width / MinWidth and height / MinHeight from the copied values,
            // replacing the scales copied above when the minimums are above zero.
            width = ornament.Width;
            height = ornament.Height;

            MinWidth = ornament.MinWidth;
            MinHeight = ornament.MinHeight;
        }

        /// <summary>
        /// Picks the anchor with GetDefaultAnchor and chains to the five-argument constructor,
        /// which loads the file. This body then loads the same file again and reapplies side, layer
        /// and index.
        /// </summary>
        public Ornament(string fileName, OrnamentSide side, int layer, int index)
            : this(fileName, side, layer, GetDefaultAnchor(side), index)
        {
            Load(fileName);
            Side = side;
            Layer = layer;
            Index = index;
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so any field the file does not
        /// supply keeps the language default of zero or false rather than the -1 markers and
        /// defaults set there.
        /// </summary>
        public Ornament(string fileName, OrnamentSide side, int layer, OrnamentAnchor anchor, int index)
        {
            Load(fileName);
            Side = side;
            Layer = layer;
            Anchor = anchor;
            Index = index;
        }

        /// <summary>
        /// Chains to the parameterless constructor for defaults, then loads the file. Later
        /// arguments override what the file set; BaselineH is the one baseline left as loaded.
        /// </summary>
        public Ornament(string fileName, OrnamentLocation location, OrnamentSide side, OrnamentCorner corner, int layer, OrnamentAnchor anchor, int index, float scaleX, float scaleY, bool kar, float padding, float baseline, bool mirror, bool flip)
            : this()
        {
            Load(fileName);
            Location = location;
            Side = side;
            this.Corner = corner;
            Layer = layer;
            Anchor = anchor;
            Index = index;
            ScaleX = scaleX;
            ScaleY = scaleY;
            // Multiplies the loaded size by the given scales. For example, a loaded width of 2
            // with scaleX 1.5 becomes 3. KAR is assigned afterwards, so no aspect coupling applies
            // to this step.
            width *= scaleX;
            height *= scaleY;
            KAR = kar;
            Padding = padding;
            Baseline = baseline;
            Mirror = mirror;
            Flip = flip;
        }

        /// <summary>
        /// Constructor for Ornament object from data source
        /// </summary>
        public Ornament(string xml, string name)
        {
            // The whole state comes from the XML setter; defaults that the parameterless
            // constructor would set are not applied first.
            DataXML = xml;
            Name = name;
        }

        public Ornament(string xml, string name, OrnamentLocation location, OrnamentSide side, OrnamentCorner corner, int layer, OrnamentAnchor anchor, int index, float scaleX, float scaleY, bool kar, float padding, bool mirror, bool flip)            
            : this(xml, name)
        {
            Location = location;
            Side = side;
            this.Corner = corner;
            Layer = layer;
            Anchor = anchor;
            Index = index;
            ScaleX = scaleX;
            ScaleY = scaleY;
            // As in the file constructor, the loaded size is multiplied by the given scales. Unit
            // conversion then runs after scaling, so the scaled sizes are converted too.
            width *= scaleX;
            height *= scaleY;
            KAR = kar;
            Padding = padding;
            Mirror = mirror;
            Flip = flip;

            if (UOM != CoreGlobals.CurrentUnitOfMeasure.Guid)
            {
                ConvertToCurrentUOM();
            }            
        }

        public void Load(string fileName)
        {
            // The file holds the "BRK" prefix, the encrypted text, and a trailing CR LF, as
            // written by Save.
            string xml = File.ReadAllText(fileName);

            // Removes the three-character prefix and the two-character line ending. It runs
            // outside the try block, so a file shorter than five characters throws to the caller.
            xml = xml.Substring(3, xml.Length - 5);

            // decrypt
            try
            {
                FileEncryption fe = new FileEncryption();
                // The decrypted text goes through the DataXML setter, which also fits width,
                // height and the path to the path bounds.
                DataXML = fe.Decrypt(new EncryptionKey(EncryptionKey.KeyType.CUTCON), xml);

                if (UOM != CoreGlobals.CurrentUnitOfMeasure.Guid)
                {
                    ConvertToCurrentUOM();
                }

                // The file name without its extension replaces any Name from the XML.
                Name = Path.GetFileNameWithoutExtension(fileName);
            }
            catch (Exception e)
            {
                // Any failure in decryption, parsing or conversion is only written to the console.
                // The object keeps whatever state was set before the failure.
                Console.WriteLine(e.Message);
            }
        }

        public void Save(string fileName)
        {
            FileEncryption fe = new FileEncryption();

            // Saving converts this instance to the current unit first, so it changes the object as
            // well as writing the file.
            if (UOM != CoreGlobals.CurrentUnitOfMeasure.Guid)
            {
                ConvertToCurrentUOM();
            }

            // The full XML is used so the saved file contains PathStr and can be loaded back with
            // Load.
            string xml = fe.Encrypt(new EncryptionKey(EncryptionKey.KeyType.CUTCON), DataXMLFull);

            File.WriteAllText(fileName, "BRK" + xml + "\r\n");
        }

        public override string ToString()
        {
            return Name;
        }

        public Circuit GetDefaultCircuit(Tool tool, PointD startPoint)
        {
            // Builds a single straight line standing in for the artwork, with length Height -
            // TopOffset - BottomOffset. It runs in +X for Top, +Y for Right, -X for Bottom and -Y
            // for Left. For example, Height 5 with offsets 1 and 0.5 on Top from (0, 0) ends at
            // (3.5, 0).
            Circuit circuit = new Circuit(tool, Layer);

            Line line = null;

            switch (Side)
            {
                case OrnamentSide.Top:
                    line = new Line(new PointD(startPoint.X + Height - TopOffset - BottomOffset, startPoint.Y));
                    break;

                case OrnamentSide.Right:
                    line = new Line(new PointD(startPoint.X, startPoint.Y + Height - TopOffset - BottomOffset));
                    break;

                case OrnamentSide.Bottom:
                    line = new Line(new PointD(startPoint.X - Height + TopOffset + BottomOffset, startPoint.Y));
                    break;

                case OrnamentSide.Left:
                    line = new Line(new PointD(startPoint.X, startPoint.Y - Height + TopOffset + BottomOffset));
                    break;
            }

            // For a side value outside the four cases no line is made and the circuit comes back
            // empty.
            if (line != null)
            {
                line.Start = new PointD(startPoint.X, startPoint.Y);
                circuit.Entities.Add(line);
            }

            return circuit;
        }

        public Circuits GetSideCircuits(PointD location)
        {
            Circuits circuits = new Circuits();

            // With no path, an empty collection is returned and no translation happens.
            if (PathStr == string.Empty)
            {
                return circuits;
            }

            PathStringUtil.Parse(PathStr, circuits, Layer, true);

            // Factor from the ornament's stored unit to the current unit; 1 when the two are the
            // same unit.
            float conversionAdjustment = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, UOM);

            // Moving to the origin first makes the unit scaling and the later rotations act about
            // a known point.
            RectangleF startBounds = circuits.GetBoundsRec();

            // off-set to the origin and normalize path
            circuits.Translate(-startBounds.X, -startBounds.Y);

            // scale into the current unit of measure, and convert counter-clockwise to clockwise
            foreach (Circuit circuit in circuits)
            {
                circuit.UpdateEntityTypes(); // make sure lines, arcs are marked apropriately. fixes insensitivity to WYSIWYG clockwise/ccw orientation
                circuit.Scale(conversionAdjustment, conversionAdjustment);

                if (circuit.Closed)
                {
                    circuit.Reverse();
                }
            }

            // After this pass every circuit whose first start lies below its last end has been
            // reversed, so each runs from higher Y to lower or equal Y; FindEndPoint relies on
            // that ordering.
            foreach (Circuit circuit in circuits)
            {
                // if moving bottom-to-top, reverse
                if (circuit.Entities[0].Start.Y < circuit.LastEntity.End.Y)
                {
                    circuit.Reverse();
                }
            }

            if (Mirror)
            {
                // Mirroring and flipping use the placed Size, while the circuits are still at
                // unscaled size here.
                circuits.Mirror(Size);
            }

            if (Flip)
            {
                circuits.Flip(Size);
            }

            // sort circuits from top to bottom
            if (Open)
            {
                // Open artwork is sorted so its circuits come in vertical order for the end point
                // search.
                circuits.Sort(new CircuitVerticalCompare());
            }

            // we are now in bottom left corner, looking at LEFT side design

            switch (Side)
            {
                case OrnamentSide.Top:
                    circuits.Scale(scaleX, scaleY);
                    circuits.DoRotate(Math.PI / 2, new PointD(this.Size.Width / 2f, this.Size.Height / 2f));
                    break;

                case OrnamentSide.Right:
                    circuits.Scale(scaleX, scaleY);
                    circuits.DoRotate(Math.PI, new PointD(this.Size.Width / 2f, this.Size.Height / 2f));
                    break;

                case OrnamentSide.Bottom:
                    circuits.Scale(scaleX, scaleY);
                    circuits.DoRotate(-Math.PI / 2, new PointD(this.Size.Width / 2f, this.Size.Height / 2f));
                    break;

                case OrnamentSide.Left:
                    circuits.Scale(scaleX, scaleY);
                    break;

                default:
                    break;
            }

            // off-set according to baseline
            RectangleF bounds = circuits.GetBoundsRec();
            PointD end = PointD.Empty;

            // Maps Baseline from artwork units onto the placed width. Example: MinWidth 4,
            // Baseline 1, Width 6 give adjustedBase 1.5 and mirrorBaseline 4.5. When mirrored, the
            // mirrored value is used, shifted by bounds.X for Right and Left.
            if (Baseline != -1)
            {
                float mirrorBaseline = ((MinWidth - Baseline) / MinWidth) * Width;
                float adjustedBase = (Baseline / MinWidth) * Width;
                if (Mirror)
                {
                    switch (Side)
                    {
                        case OrnamentSide.Top:
                            adjustedBase = mirrorBaseline;
                            break;
                        case OrnamentSide.Right:
                            adjustedBase = mirrorBaseline + bounds.X;
                            break;
                        case OrnamentSide.Bottom:
                            adjustedBase = mirrorBaseline;
                            break;
                        case OrnamentSide.Left:
                            adjustedBase = mirrorBaseline - bounds.X;
                            break;
                        default:
                            break;
                    }
                }
                // The baseline end point sits at the anchor offset across the width, and at
                // TopOffset or BottomOffset along the length, on whichever edge faces the opening
                // for that side.
                switch (Side)
                {
                    case OrnamentSide.Top:
                        end = new PointD(bounds.X + TopOffset, bounds.Y + bounds.Height - adjustedBase);
                        break;

                    case OrnamentSide.Right:
                        end = new PointD(adjustedBase, bounds.Y + TopOffset);
                        break;

                    case OrnamentSide.Bottom:
                        end = new PointD(bounds.X + bounds.Width - BottomOffset, bounds.Y + adjustedBase);
                        break;

                    case OrnamentSide.Left:
                        end = new PointD(bounds.Width - adjustedBase, bounds.Y + bounds.Height - BottomOffset);
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // Without a baseline, the end point comes from the circuit shapes, using this
                // ornament's Side.
                end = FindEndPoint(circuits);
            }
            // An end point within 0.0001 of the origin is replaced by the first point of the lead
            // circuit, the one furthest along this side's axis, when such a circuit exists.
            if (Math.Abs(end.X) < 0.0001 && Math.Abs(end.Y) < 0.0001)
            {
                int lead = FindLeadCircuitIndex(circuits, Side);

                if (lead != -1)
                {
                    end = circuits[lead].Entities[0].Start;
                }
            }

            // The whole collection is moved so the end point lands on location; for example,
            // location (10, 5) and end (2, 1) move everything by (8, 4).
            PointF moveBy = new PointF((float)location.X - (float)end.X, (float)location.Y - (float)end.Y);

            circuits.Translate(moveBy.X, moveBy.Y);

            return circuits;
        }

        public Circuits GetCornerCircuits(PointD location)
        {
            Circuits circuits = new Circuits();

            if (PathStr == string.Empty)
            {
                return circuits;
            }

            // The preparation up to the corner switch matches GetSideCircuits: parse, move to
            // origin, convert the unit, orient each circuit, mirror, flip and sort.
            PathStringUtil.Parse(PathStr, circuits, Layer, true);

            float conversionAdjustment = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, UOM);

            RectangleF startBounds = circuits.GetBoundsRec();

            // set top-left to (0, 0)
            circuits.Translate(-startBounds.X, -startBounds.Y);

            // scale into the current unit of measure, and convert counter-clockwise to clockwise
            foreach (Circuit circuit in circuits)
            {
                circuit.UpdateEntityTypes(); // make sure lines, arcs are marked apropriately. fixes insensitivity to WYSIWYG clockwise/ccw orientation
                circuit.Scale(conversionAdjustment, conversionAdjustment);

                if (circuit.Closed)
                {
                    circuit.Reverse();
                }
            }

            foreach (Circuit circuit in circuits)
            {
                // if moving bottom-to-top, reverse
                if (circuit.Entities[0].Start.Y < circuit.LastEntity.End.Y)
                {
                    circuit.Reverse();
                }
            }

            if (Mirror)
            {
                circuits.Mirror(Size);
            }

            if (Flip)
            {
                circuits.Flip(Size);
            }

            // sort circuits from top to bottom
            if (Open)
            {
                circuits.Sort(new CircuitVerticalCompare());
            }

            // convert the corner the artwork was designed for to the current corner

            switch (Corner)
            {
                case OrnamentCorner.BottomLeft:
                    
                    circuits.Scale(scaleX, scaleY);

                    switch (DesignedCorner)
                    {
                        case OrnamentCorner.BottomRight:
                            circuits.Mirror(Size);
                            break;

                        case OrnamentCorner.TopRight:
                            circuits.Flip(Size);
                            circuits.Mirror(Size);
                            break;

                        case OrnamentCorner.TopLeft:
                            circuits.Flip(Size);
                            break;

                        default:
                            break;
                    }

                    break;

                case OrnamentCorner.BottomRight:

                    circuits.Scale(scaleX, scaleY);

                    switch (DesignedCorner)
                    {
                        case OrnamentCorner.BottomLeft:
                            circuits.Mirror(Size);
                            circuits.DoReverse();
                            break;

                        case OrnamentCorner.BottomRight:
                            circuits.DoReverse();
                            break;

                        case OrnamentCorner.TopRight:
                            circuits.Flip(Size);
                            circuits.DoReverse();
                            break;

                        case OrnamentCorner.TopLeft:
                            circuits.Flip(Size);
                            circuits.Mirror(Size);
                            circuits.DoReverse();
                            break;

                        default:
                            break;
                    }

                    break;

                case OrnamentCorner.TopRight:

                    circuits.Scale(scaleX, scaleY);

                    switch (DesignedCorner)
                    {
                        case OrnamentCorner.BottomLeft:
                            circuits.Flip(Size);
                            circuits.Mirror(Size);
                            circuits.DoReverse();
                            break;

                        case OrnamentCorner.BottomRight:
                            circuits.Flip(Size);
                            circuits.DoReverse();
                            break;

                        case OrnamentCorner.TopRight:
                            circuits.DoReverse();
                            break;

                        case OrnamentCorner.TopLeft:
                            circuits.Mirror(Size);
                            circuits.DoReverse();
                            break;

                        default:
                            break;
                    }

                    break;

                case OrnamentCorner.TopLeft:

                    circuits.Scale(scaleX, scaleY);

                    switch (DesignedCorner)
                    {
                        case OrnamentCorner.BottomLeft:
                            circuits.Flip(Size);
                            break;

                        case OrnamentCorner.BottomRight:
                            circuits.Flip(Size);
                            circuits.Mirror(Size);
                            break;

                        case OrnamentCorner.TopRight:
                            circuits.Mirror(Size);
                            break;

                        case OrnamentCorner.TopLeft:

                            break;

                        default:
                            break;
                    }

                    break;

                default:
                    break;
            }

            // off-set according to baseline
            RectangleF bounds = circuits.GetBoundsRec();
            PointD end = PointD.Empty;

            // Baseline as a share of MinWidth, applied to Width and measured from the right edge
            // when the designed corner touches the right side. Example: MinWidth 4, Baseline 1,
            // Width 8 give 2, or 8 - 2 = 6 when designed for the right. adjustmentH does the same
            // with BaselineH and the top side.
            float adjustment = IsCornerDesignedFor(OrnamentSide.Right) ? Width - (Baseline / MinWidth) * Width : (Baseline / MinWidth) * Width;
            float adjustmentH = IsCornerDesignedFor(OrnamentSide.Top) ? Height - (BaselineH / MinHeight) * Height : (BaselineH / MinHeight) * Height;

            // The end point lies on the edges of the placed bounds that face the opening: right
            // and bottom for BottomLeft, left and bottom for BottomRight, left and top for
            // TopRight, right and top for TopLeft.
            switch (Corner)
            {
                case OrnamentCorner.BottomLeft:
                    end = new PointD(bounds.X + bounds.Width - adjustment, bounds.Y + adjustmentH);
                    break;

                case OrnamentCorner.BottomRight:
                    end = new PointD(bounds.X + adjustment, bounds.Y + adjustmentH);
                    break;

                case OrnamentCorner.TopRight:
                    end = new PointD(bounds.X + adjustment, bounds.Y + bounds.Height - adjustmentH);
                    break;

                case OrnamentCorner.TopLeft:
                    end = new PointD(bounds.X + bounds.Width - adjustment, bounds.Y + bounds.Height - adjustmentH);
                    break;

                default:
                    break;
            }

            // Moves the corner artwork so its end point sits exactly on location.
            PointF moveBy = new PointF((float)location.X - (float)end.X, (float)location.Y - (float)end.Y);

            circuits.Translate(moveBy.X, moveBy.Y);

            return circuits;
        }

        public PointD FindEndPoint(Circuits circuits)
        {
            // Uses this ornament's current Side to choose the axis.
            return FindEndPoint(circuits, this.Side);
        }

        // find end point for file SIDE side
        // find the left side circuit: if one exists with the exact height as the entire file, return its left most line's left point
        // this ensures WYSIWYG places it when sides are centered, left, right, stagger

        public static PointD FindEndPoint(Circuits circuits, OrnamentSide side)
        {
            // For Left and Right, every circuit spanning the full design height that is open adds
            // its start and end points as candidates. Other circuits, and closed full-height ones,
            // add their near-vertical lines. The end point is chosen from the candidates first,
            // then from the lines, then from the bounds.
            RectangleF bounds = circuits.GetBoundsRec();
            RectangleF rect;

            // side = left
            if (side == OrnamentSide.Left || side == OrnamentSide.Right)
            {
                PointD? start;
                PointD? end;

                start = null;
                end = null;

                List<CircuitEntity> entities;
                entities = new List<CircuitEntity>();

                PointD start3, end3;

                for (int i = 0; i < circuits.Count; i++)
                {
                    rect = circuits[i].GetBoundsRec();
                    // Circuits whose height differs from the whole design by more than 0.001
                    // contribute only their vertical lines.
                    if (Math.Abs(rect.Height - bounds.Height) > 0.001)
                    {
                        for (int j = 0; j < circuits[i].Entities.Count; j++)
                        {
                            // collect vertical lines

                            bool isVertical = IsVerticalLine(circuits[i].Entities[j]);

                            if (isVertical)
                            {
                                entities.Add(circuits[i].Entities[j]);
                            }
                        }
                    }
                    else
                    {
                        if (!circuits[i].Closed)
                        {
                            // A leading arc is skipped so the start point is that of the first
                            // line.
                            if (circuits[i].Entities[0].EntityType == CircuitEntityType.Arc)
                            {
                                start3 = circuits[i].Entities[1].Start;
                            }
                            else
                            {
                                start3 = circuits[i].Entities[0].Start;
                            }

                            end3 = circuits[i].LastEntity.End;

                            if (!start.HasValue)
                            {
                                start = start3;
                            }
                            else
                            {
                                // For Left the candidate with the smallest X wins, for Right the
                                // largest, for both start and end points.
                                if (side == OrnamentSide.Left && start3.X < start.Value.X)
                                {
                                    start = start3;
                                }

                                if (side == OrnamentSide.Right && start3.X > start.Value.X)
                                {
                                    start = start3;
                                }
                            }

                            if (!end.HasValue)
                            {
                                end = end3;
                            }
                            else
                            {
                                if (side == OrnamentSide.Left && end3.X < end.Value.X)
                                {
                                    end = end3;
                                }

                                if (side == OrnamentSide.Right && end3.X > end.Value.X)
                                {
                                    end = end3;
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < circuits[i].Entities.Count; j++)
                            {
                                // collect vertical lines

                                bool isVertical = IsVerticalLine(circuits[i].Entities[j]);

                                if (isVertical)
                                {
                                    entities.Add(circuits[i].Entities[j]);
                                }
                            }
                        }
                    }
                }

                if (start.HasValue && end.HasValue)
                {
                    double difference = Math.Abs(start.Value.X - end.Value.X);

                    // The extreme start and end must share X within 0.01; for example, 2.000 and
                    // 2.005 pass and the start point is returned.
                    if (difference < 0.01)
                    {
                        return start.Value;
                    }
                }

                // highest vertical line means it was ordered TOP to BOTTOM
                if (entities.Count > 0)
                {
                    // if bigger than 0, there must be a complete vertical line
                    if (entities[0].Start.Y == bounds.Y + bounds.Height && entities[entities.Count - 1].End.Y == bounds.Y && Math.Abs(entities[0].Start.X - entities[entities.Count - 1].End.X) < 0.01)
                    {
                        return new PointD(entities[0].Start.X, bounds.Y + bounds.Height);
                    }


                    // Without a full-height column, the longest vertical line decides the X.
                    double lenghtLongLine;
                    int line;
                    double len;
                    double yPosition;

                    lenghtLongLine = 0;
                    line = -1;

                    for (int i = 0; i < entities.Count; i++)
                    {
                        len = (entities[i] as Line).Length;

                        if (len > lenghtLongLine)
                        {
                            lenghtLongLine = len;
                            line = i;
                        }
                    }

                    // The Y is always the bottom of the bounds, whatever the chosen line's own Y.
                    yPosition = bounds.Y;

                    return new PointD(entities[line].Start.X, yPosition);
                }
                else
                {
                    // With no vertical lines, the bounds' horizontal centre is used. The top edge
                    // is used for a single circuit or the Left side, and the bottom edge for Right
                    // with several circuits.
                    double centerHeight = bounds.X + (bounds.Width / 2f);

                    if (circuits.Count == 1)
                    {
                        return new PointD(centerHeight, bounds.Y + bounds.Height);
                    }
                    else
                    {
                        if (side == OrnamentSide.Left)
                        {
                            return new PointD(centerHeight, bounds.Y + bounds.Height);
                        }
                        else
                        {
                            return new PointD(centerHeight, bounds.Y);
                        }
                    }
                }
            }
            // bottom, top
            else if (side == OrnamentSide.Top || side == OrnamentSide.Bottom)
            {
                PointD? start;
                PointD? end;

                start = null;
                end = null;

                List<CircuitEntity> entities;
                entities = new List<CircuitEntity>();

                PointD start3, end3;

                for (int i = 0; i < circuits.Count; i++)
                {
                    rect = circuits[i].GetBoundsRec();
                    // Top and Bottom repeat the search with the axes swapped. The width is checked
                    // within 0.001 and horizontal lines are collected instead of vertical ones.
                    if (Math.Abs(rect.Width - bounds.Width) > 0.001)
                    {
                        // this circuits is not the bottom/top most one
                        for (int j = 0; j < circuits[i].Entities.Count; j++)
                        {
                            // collect horizontal lines
                            bool isHorizontal = IsHorizontalLine(circuits[i].Entities[j]);

                            if (isHorizontal)
                            {
                                entities.Add(circuits[i].Entities[j]);
                            }
                        }
                    }
                    else
                    {
                        if (!circuits[i].Closed)
                        {
                            if (circuits[i].Entities[0].EntityType == CircuitEntityType.Arc)
                            {
                                start3 = circuits[i].Entities[1].Start;
                            }
                            else
                            {
                                start3 = circuits[i].Entities[0].Start;
                            }

                            end3 = circuits[i].LastEntity.End;

                            if (!start.HasValue)
                            {
                                start = start3;
                            }
                            else
                            {
                                // For Top the smallest Y wins, for Bottom the largest.
                                if (side == OrnamentSide.Top && start3.Y < start.Value.Y)
                                {
                                    start = start3;
                                }

                                if (side == OrnamentSide.Bottom && start3.Y > start.Value.Y)
                                {
                                    start = start3;
                                }
                            }

                            if (!end.HasValue)
                            {
                                end = end3;
                            }
                            else
                            {
                                if (side == OrnamentSide.Top && end3.Y < end.Value.Y)
                                {
                                    end = end3;
                                }

                                if (side == OrnamentSide.Bottom && end3.Y > end.Value.Y)
                                {
                                    end = end3;
                                }
                            }
                        }
                        else
                        {

                            for (int j = 0; j < circuits[i].Entities.Count; j++)
                            {
                                // collect horizontal lines
                                bool isHorizontal = IsHorizontalLine(circuits[i].Entities[j]);

                                if (isHorizontal)
                                {
                                    entities.Add(circuits[i].Entities[j]);
                                }
                            }

                        }
                    }
                }

                if (start.HasValue && end.HasValue)
                {
                    double difference = Math.Abs(start.Value.Y - end.Value.Y);

                    if (difference < 0.01)
                    {
                        return start.Value;
                    }
                }

                // rightmost horizontal line means it was ordered LEFT to RIGHT
                if (entities.Count > 0)
                {
                    // if bigger than 0, there must be a complete horizontal line
                    if (entities[0].Start.X == bounds.X + bounds.Width && entities[entities.Count - 1].End.X == bounds.X && Math.Abs(entities[0].Start.Y - entities[entities.Count - 1].End.Y) < 0.01)
                    {
                        return new PointD(bounds.X + bounds.Width, entities[0].Start.Y);
                    }

                    double lenghtLongLine;
                    int line;
                    double len;
                    double xPosition;

                    lenghtLongLine = 0;
                    line = -1;

                    for (int i = 0; i < entities.Count; i++)
                    {
                        len = (entities[i] as Line).Length;

                        if (len > lenghtLongLine)
                        {
                            lenghtLongLine = len;
                            line = i;
                        }
                    }

                    // The X is always the left of the bounds, with the Y taken from the longest
                    // horizontal line.
                    xPosition = bounds.X;

                    return new PointD(xPosition, entities[line].Start.Y);
                }
                else
                {
                    // The value is the bounds' vertical centre. The right edge is used for a
                    // single circuit or Bottom, the left edge for Top with several circuits.
                    double centerHeight = bounds.Y + (bounds.Height / 2f);

                    if (circuits.Count == 1)
                    {
                        return new PointD(bounds.X + bounds.Width, centerHeight);
                    }
                    else
                    {
                        if (side == OrnamentSide.Bottom)
                        {
                            return new PointD(bounds.X + bounds.Width, centerHeight);
                        }
                        else
                        {
                            return new PointD(bounds.X, centerHeight);
                        }
                    }
                }
            }
            else
            {
                // Any side outside the four cases gives PointD.Empty.
                return PointD.Empty;
            }
        }

        public static PointD FindCornerEndPointVertical(Circuits circuits)
        {
            // Near-vertical lines are collected from every circuit, with no height filter, unlike
            // FindEndPoint.
            RectangleF bounds = circuits.GetBoundsRec();

            List<CircuitEntity> entities;
            entities = new List<CircuitEntity>();

            for (int i = 0; i < circuits.Count; i++)
            {
                for (int j = 0; j < circuits[i].Entities.Count; j++)
                {
                    // collect vertical lines

                    bool isVertical = IsVerticalLine(circuits[i].Entities[j]);

                    if (isVertical)
                    {
                        entities.Add(circuits[i].Entities[j]);
                    }
                }
            }

            // if can't find vertical lines try to find an entity TIED to the side
            // start or end can be different due to concave endpoints for each corner circuit
            if (entities.Count == 0)
            {
                CircuitEntity start, end;

                for (int i = 0; i < circuits.Count; i++)
                {
                    // As the comment above notes, this fallback takes each circuit's first line
                    // and its last entity. It returns the first endpoint that lies within 0.005 of
                    // the top or bottom edge on an entity steep enough for IsEntityVertical.
                    start = circuits[i].Entities[0].EntityType == CircuitEntityType.Arc ? circuits[i].Entities[1] : circuits[i].Entities[0];
                    end = circuits[i].LastEntity;

                    if ((Math.Abs(start.Start.Y - bounds.Y) < 0.005) || (Math.Abs(start.Start.Y - bounds.Y - bounds.Height) < 0.005))
                    {
                        if (IsEntityVertical(start))
                        {
                            return start.Start;
                        }
                    }

                    if ((Math.Abs(end.End.Y - bounds.Y) < 0.005) || (Math.Abs(end.End.Y - bounds.Y - bounds.Height) < 0.005))
                    {
                        if (IsEntityVertical(end))
                        {
                            return end.End;
                        }
                    }
                }

                return PointD.Empty;
            }

            double lenghtLongLine;
            int line;
            double len;

            lenghtLongLine = 0;
            line = -1;

            for (int i = 0; i < entities.Count; i++)
            {
                len = (entities[i] as Line).Length;

                if (len > lenghtLongLine)
                {
                    lenghtLongLine = len;
                    line = i;
                }

            }

            if (entities.Count > 0)
            {
                // Returns the longest vertical line's X at the bottom of the bounds.
                return new PointD(entities[line].Start.X, bounds.Y);
            }
            else
            {
                return PointD.Empty;
            }
        }

        public static PointD FindCornerEndPointHorizontal(Circuits circuits)
        {
            // Horizontal counterpart of FindCornerEndPointVertical: it collects near-horizontal
            // lines, falls back to endpoints on the left or right edge, and otherwise returns the
            // longest line's Y at the left of the bounds.
            RectangleF bounds = circuits.GetBoundsRec();

            List<CircuitEntity> entities;
            entities = new List<CircuitEntity>();

            for (int i = 0; i < circuits.Count; i++)
            {
                for (int j = 0; j < circuits[i].Entities.Count; j++)
                {
                    // collect horizontal lines
                    bool isHorizontal = IsHorizontalLine(circuits[i].Entities[j]);

                    if (isHorizontal)
                    {
                        entities.Add(circuits[i].Entities[j]);
                    }
                }
            }

            // if can't find horizontal lines try to find an entity TIED to the side
            // start or end can be different due to concave endpoints for each corner circuit
            if (entities.Count == 0)
            {
                CircuitEntity start, end;

                for (int i = 0; i < circuits.Count; i++)
                {
                    start = circuits[i].Entities[0].EntityType == CircuitEntityType.Arc ? circuits[i].Entities[1] : circuits[i].Entities[0];
                    end = circuits[i].LastEntity;

                    if ((Math.Abs(start.Start.X - bounds.X) < 0.005) || (Math.Abs(start.Start.X - bounds.X - bounds.Width) < 0.005))
                    {
                        if (IsEntityHorizontal(start))
                        {
                            return start.Start;
                        }
                    }

                    if ((Math.Abs(end.End.X - bounds.X) < 0.005) || (Math.Abs(end.End.X - bounds.X - bounds.Width) < 0.005))
                    {
                        if (IsEntityHorizontal(end))
                        {
                            return end.End;
                        }
                    }
                }

                return PointD.Empty;
            }

            double lenghtLongLine;
            int line;
            double len;

            lenghtLongLine = 0;
            line = -1;

            for (int i = 0; i < entities.Count; i++)
            {
                len = (entities[i] as Line).Length;

                if (len > lenghtLongLine)
                {
                    lenghtLongLine = len;
                    line = i;
                }
            }

            return new PointD(bounds.X, entities[line].Start.Y);
        }

        private static bool IsEntityVertical(CircuitEntity entity)
        {
            // Works on any entity type, using only its endpoints. The slope test keeps the sign,
            // so a line from (0, 0) to (1, 3) counts as vertical while one from (0, 0) to (1, -3)
            // does not.
            if (entity.End.X == entity.Start.X)
            {
                return true;
            }

            return (entity.End.Y - entity.Start.Y) / (entity.End.X - entity.Start.X) > 1;
        }

        public static bool IsEntityHorizontal(CircuitEntity entity)
        {
            // A line with no X change is never horizontal. Any slope below 1, including every
            // negative slope, counts as horizontal; for example, (0, 0) to (1, -3) gives -3 and so
            // true.
            if (entity.End.X == entity.Start.X)
            {
                return false;
            }

            return (entity.End.Y - entity.Start.Y) / (entity.End.X - entity.Start.X) < 1;
        }

        public PointD GetEndPoint(PointD location, OrnamentSide side)
        {
            // Gives the same end point GetDefaultCircuit draws to from location. For example, Top
            // with Height 5, offsets 1 and 0.5 and location (2, 0) gives (5.5, 0).
            switch (side)
            {
                case OrnamentSide.Top:
                    return new PointD(Height + location.X - TopOffset - BottomOffset, location.Y);

                case OrnamentSide.Right:
                    return new PointD(location.X, Height + location.Y - TopOffset - BottomOffset);

                case OrnamentSide.Bottom:
                    return new PointD(location.X - Height + TopOffset + BottomOffset, location.Y);

                case OrnamentSide.Left:
                    return new PointD(location.X, location.Y - Height + TopOffset + BottomOffset);

                default:
                    return PointD.Empty;
            }
        }

        public void CalculateEndPointOffsets(bool force)
        {
            // The cache is kept unless forced or unless either offset is still -1.
            if (topOffset != -1 && bottomOffset != -1 && !force)
            {
                return;
            }

            Circuits circuits = new Circuits();

            if (PathStr == string.Empty)
            {
                topOffset = 0;
                bottomOffset = 0;

                return;
            }

            // Parsing into a fresh collection means the translation and scaling below never touch
            // PathStr.
            PathStringUtil.Parse(PathStr, circuits, Layer, true);

            float conversionAdjustment = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, UOM);

            RectangleF startBounds = circuits.GetBoundsRec();

            // find circuit that has the same height as the entire design
            Circuit sideCircuit = null;
            RectangleF entityBounds;
            foreach (Circuit circuit in circuits)
            {
                entityBounds = circuit.GetBoundsRec();

                // The first circuit whose height matches the whole design within 0.001 is taken as
                // the side circuit; without one, both offsets are 0.
                if (Math.Abs(startBounds.Height - entityBounds.Height) < 0.001)
                {
                    sideCircuit = circuit;
                    break;
                }
            }

            if (sideCircuit == null)
            {
                topOffset = 0;
                bottomOffset = 0;

                return;
            }

            sideCircuit.Translate(-startBounds.X, -startBounds.Y);

            // scale into the current unit of measure
            sideCircuit.UpdateEntityTypes(); // make sure lines, arcs are marked apropriately. fixes insensitivity to WYSIWYG clockwise/ccw orientation
            sideCircuit.Scale(conversionAdjustment, conversionAdjustment);

            // make the circuit start at its lower Y end
            if (sideCircuit.Entities[0].Start.Y > sideCircuit.LastEntity.End.Y)
            {
                sideCircuit.Reverse();
            }

            // Example: a design 10 high whose side circuit runs from Y 1 to Y 9, with factor 1 and
            // ScaleY 1, gives topOffset 1 and bottomOffset 1. startBounds.Height is taken before
            // the unit conversion.
            topOffset = (float)sideCircuit.Entities[0].Start.Y * ScaleY;
            bottomOffset = ((float)startBounds.Height - (float)sideCircuit.LastEntity.End.Y) * ScaleY;
        }

        public bool IsEqual(Ornament ornament)
        {
            // Compares placement and geometry only; Id, OrnamentId, Name, Location, Corner,
            // DesignedCorner, the baselines and UOM are not compared, and floats must match
            // exactly.
            return Side == ornament.Side &&
                   Layer == ornament.Layer &&
                   Anchor == ornament.Anchor &&
                   Index == ornament.Index &&
                   ScaleX == ornament.ScaleX &&
                   ScaleY == ornament.ScaleY &&
                   KAR == ornament.KAR &&
                   Padding == ornament.Padding &&
                   Mirror == ornament.Mirror &&
                   Flip == ornament.Flip &&
                   PathStr == ornament.PathStr &&
                   Width == ornament.Width &&
                   Height == ornament.Height &&
                   Size == ornament.Size;
        }

        /// <summary>
        /// Converts the path and all sizes into the current unit and marks UOM as current, so
        /// repeated calls do nothing. The cached offsets are not rescaled.
        /// </summary>
        public void ConvertToCurrentUOM()
        {
            if (UOM == CoreGlobals.CurrentUnitOfMeasure.Guid)
            {
                return;
            }

            // The same factor scales the path and every size, so their ratios stay the same. For
            // example, factor 25.4 turns width 2 and minWidth 1 into 50.8 and 25.4, so width /
            // minWidth is still 2.
            float factor = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, UOM);

            PathStr = PathStringUtil.ScalePathString(PathStr, 1, factor);
            PathStr = PathStringUtil.SetPathSPI(PathStr, 1);

            Padding = Padding * factor;
            // Fields are scaled rather than properties, so ScaleX and ScaleY stay as they were and
            // KAR is not applied.
            width = width * factor;
            height = height * factor;
            minWidth = minWidth * factor;
            minHeight = minHeight * factor;
            // The -1 markers are kept as they are, so an unset baseline stays unset.
            if (BaselineH != -1)
            {
                BaselineH = BaselineH * factor;
            }
            if (Baseline != -1)
            {
                Baseline = Baseline * factor;
            }            
            
            UOM = CoreGlobals.CurrentUnitOfMeasure.Guid;
        }

        public void SetBaselineFromPath()
        {
            // The path is parsed at layer 0 without unit conversion. Baseline becomes the distance
            // from the left end point to the right edge, the same value IsOpen uses when Baseline
            // is unset.
            Circuits circuits = new Circuits();
            PathStringUtil.Parse(PathStr, circuits, 0, true);
            RectangleF boundsPart = circuits.GetBoundsRec();
            Baseline = boundsPart.Width - (float)FindEndPoint(circuits, OrnamentSide.Left).X;
        }

        public bool IsSameLocation(Ornament ornament)
        {
            // The branch follows the argument's Location: side ornaments must match layer, side
            // and anchor, while corner ornaments need only the same corner.
            if (ornament.Location == OrnamentLocation.Side)
            {
                return ornament.Layer == Layer && ornament.Side == Side && ornament.Anchor == Anchor;
            }
            else
            {
                return ornament.Corner == Corner;
            }
        }

        private static bool IsHorizontalLine(CircuitEntity entity)
        {
            // Only line entities qualify. A line is horizontal when it has no vertical change or
            // its horizontal change is more than ten times the vertical; for example, dx 5 and dy
            // 0.4 give 12.5, so true.
            if (entity.EntityType != CircuitEntityType.Line)
            {
                return false;
            }

            double deltaX = Math.Abs(entity.End.X - entity.Start.X);
            double deltaY = Math.Abs(entity.End.Y - entity.Start.Y);

            if (deltaY == 0 || (deltaX / deltaY) > 10)
            {
                return true;
            }

            return false;
        }

        private static bool IsVerticalLine(CircuitEntity entity)
        {
            // Vertical counterpart: dx 0, or dy more than ten times dx. A zero-length line passes
            // both this test and IsHorizontalLine.
            if (entity.EntityType != CircuitEntityType.Line)
            {
                return false;
            }

            double deltaX = Math.Abs(entity.End.X - entity.Start.X);
            double deltaY = Math.Abs(entity.End.Y - entity.Start.Y);

            if (deltaX == 0 || (deltaY / deltaX) > 10)
            {
                return true;
            }

            return false;
        }

        private int FindLeadCircuitIndex(Circuits circuits, OrnamentSide side)
        {
            // Finds the circuit whose first point is furthest along the side's axis: smallest X
            // for Top, largest X for Bottom, smallest Y for Right, largest Y for Left. maxPos
            // starts at 0, so for Bottom and Left only positive coordinates can win; -1 means no
            // circuit qualified.
            double minPos = double.MaxValue;
            double maxPos = 0;
            int result = -1;

            for (int i = 0; i < circuits.Count; i++)
            {
                switch (side)
                {
                    case OrnamentSide.Top:

                        if (circuits[i].Entities[0].Start.X < minPos)
                        {
                            minPos = circuits[i].Entities[0].Start.X;
                            result = i;
                        }

                        break;

                    case OrnamentSide.Bottom:

                        if (circuits[i].Entities[0].Start.X > maxPos)
                        {
                            maxPos = circuits[i].Entities[0].Start.X;
                            result = i;
                        }

                        break;

                    case OrnamentSide.Right:

                        if (circuits[i].Entities[0].Start.Y < minPos)
                        {
                            minPos = circuits[i].Entities[0].Start.Y;
                            result = i;
                        }

                        break;

                    case OrnamentSide.Left:

                        if (circuits[i].Entities[0].Start.Y > maxPos)
                        {
                            maxPos = circuits[i].Entities[0].Start.Y;
                            result = i;
                        }

                        break;

                    default:
                        break;
                }
            }

            return result;
        }

        private static OrnamentAnchor GetDefaultAnchor(OrnamentSide side)
        {
            // Top maps to TopRight, Left to TopLeft, Bottom to BottomLeft and Right to
            // BottomRight; any other value also falls back to TopLeft.
            switch (side)
            {
                case OrnamentSide.Top:
                    return OrnamentAnchor.TopRight;
                case OrnamentSide.Left:
                    return OrnamentAnchor.TopLeft;
                case OrnamentSide.Bottom:
                    return OrnamentAnchor.BottomLeft;
                case OrnamentSide.Right:
                    return OrnamentAnchor.BottomRight;
            }

            return OrnamentAnchor.TopLeft;
        }

        public Circuit GetTrailingLineForCorner(Ornament next, Tool tool, float openingWidth, float openingHeight, float totalReveal)
        {
            // Builds a single straight line along the outer edge of the opening, pushed out by
            // totalReveal, between this corner ornament's baseline point and the next ornament's.
            // With no next ornament, the line runs to the reveal corner.
            Circuit circuit = new Circuit(tool, Layer);

            // Same baseline scaling as GetCornerCircuits, for this ornament and for next; with no
            // next ornament, its adjustments are 0.
            float adjustment = IsCornerDesignedFor(OrnamentSide.Right) ? Width - (Baseline / MinWidth) * Width : (Baseline / MinWidth) * Width;
            float adjustmentNext = next != null ? (next.IsCornerDesignedFor(OrnamentSide.Right) ? next.Width - (next.Baseline / next.MinWidth) * next.Width : (next.Baseline / next.MinWidth) * next.Width) : 0;

            float adjustmentH = IsCornerDesignedFor(OrnamentSide.Top) ? Height - (BaselineH / MinHeight) * Height : (BaselineH / MinHeight) * Height;
            float adjustmentHNext = next != null ? (next.IsCornerDesignedFor(OrnamentSide.Top) ? next.Height - (next.BaselineH / next.MinHeight) * next.Height : (next.BaselineH / next.MinHeight) * next.Height) : 0;

            Line line = null;
            float x = 0;
            float y = 0;

            switch (Corner)
            {
                case OrnamentCorner.BottomLeft:

                    // Runs right to left along y = -totalReveal. Example without next: totalReveal
                    // 0.5, openingWidth 10, Width 2, adjustment 0.5 start at X 9 and end at X
                    // -0.5.
                    x = next != null ? (-totalReveal + next.Width - adjustmentNext) : -totalReveal;
                    y = totalReveal + openingWidth - Width + adjustment;

                    line = new Line(new PointD(x, -totalReveal));
                    line.Start = new PointD(y, (-totalReveal));

                    break;

                case OrnamentCorner.BottomRight:

                    // Runs upward along x = -totalReveal, from this ornament's height position to
                    // the next ornament's, or to totalReveal + openingHeight.
                    x = next != null ? (totalReveal + openingHeight - next.Height + adjustmentHNext) : (totalReveal + openingHeight);
                    y = (-totalReveal + Height - adjustmentH);

                    line = new Line(new PointD(-totalReveal, x));
                    line.Start = new PointD(-totalReveal, y);

                    break;

                case OrnamentCorner.TopRight:

                    // Runs left to right along y = openingHeight + totalReveal.
                    x = next != null ? (totalReveal + openingWidth - next.Width + adjustmentNext) : (totalReveal + openingWidth);
                    y = -totalReveal + Width - adjustment;

                    line = new Line(new PointD(x, (openingHeight + totalReveal)));
                    line.Start = new PointD(y, openingHeight + totalReveal);

                    break;

                case OrnamentCorner.TopLeft:

                    // Runs downward along x = openingWidth + totalReveal.
                    x = next != null ? (-totalReveal + next.Height - adjustmentHNext) : -totalReveal;
                    y = totalReveal + openingHeight - Height + adjustmentH;

                    line = new Line(new PointD((openingWidth + totalReveal), x));
                    line.Start = new PointD((openingWidth + totalReveal), y);

                    break;

                default:
                    break;
            }

            circuit.Entities.Add(line);

            return circuit;
        }

        public OrnamentCorner GetDesignedCorner()
        {
            // Side ornaments always report BottomLeft, and a stored corner other than BottomLeft
            // is returned as is; only BottomLeft triggers detection from the path.
            if (Location != OrnamentLocation.Corner)
            {
                return OrnamentCorner.BottomLeft;
            }

            if (DesignedCorner != OrnamentCorner.BottomLeft)
            {
                return DesignedCorner;
            }

            Circuits circuits = new Circuits();

            PathStringUtil.Parse(PathStr, circuits, 0, true);

            RectangleF bounds = circuits.GetBoundsRec();

            // The bounds were taken before this mirror, using bounds.Width, and the edge tests
            // below compare against them.
            circuits.Mirror(bounds.Width);

            CircuitEntity start;
            CircuitEntity end;

            PointD top, bottom, left, right;

            // PointD.Empty marks an edge on which no circuit ends.
            top = PointD.Empty;
            bottom = PointD.Empty;
            left = PointD.Empty;
            right = PointD.Empty;

            foreach (Circuit circuit in circuits)
            {
                start = circuit.Entities[0].EntityType == CircuitEntityType.Arc ? circuit.Entities[1] : circuit.Entities[0];
                end = circuit.LastEntity;

                // An endpoint counts for an edge when it lies on that edge within 0.001 and its
                // entity does not run along that edge. Top and bottom require a non-horizontal
                // entity, left and right a non-vertical one; a later circuit overwrites an earlier
                // find.
                if (Math.Abs(start.Start.Y - bounds.Y - bounds.Height) < 0.001)
                {
                    if (!IsHorizontalLine(start))
                    {
                        top = start.Start;
                    }
                }

                if (Math.Abs(end.End.Y - bounds.Y - bounds.Height) < 0.001)
                {
                    if (!IsHorizontalLine(end))
                    {
                        top = end.End;
                    }
                }

                if (Math.Abs(start.Start.Y - bounds.Y) < 0.001)
                {
                    if (!IsHorizontalLine(start))
                    {
                        bottom = start.Start;
                    }
                }

                if (Math.Abs(end.End.Y - bounds.Y) < 0.001)
                {
                    if (!IsHorizontalLine(end))
                    {
                        bottom = end.End;
                    }
                }

                if (Math.Abs(start.Start.X - bounds.X) < 0.001)
                {
                    if (!IsVerticalLine(start))
                    {
                        left = start.Start;
                    }
                }

                if (Math.Abs(end.End.X - bounds.X) < 0.001)
                {
                    if (!IsVerticalLine(end))
                    {
                        left = end.End;
                    }
                }

                if (Math.Abs(start.Start.X - bounds.X - bounds.Width) < 0.001)
                {
                    if (!IsVerticalLine(start))
                    {
                        right = start.Start;
                    }
                }

                if (Math.Abs(end.End.X - bounds.X - bounds.Width) < 0.001)
                {
                    if (!IsVerticalLine(end))
                    {
                        right = end.End;
                    }
                }
            }

            if (bottom != PointD.Empty && top != PointD.Empty)
            {
                // When both top and bottom were found, the one farther from BaselineH is kept. For
                // example, BaselineH 2 with bottom at 0 and top at 10 keeps top; a tie keeps top.
                // Left and right are resolved the same way with Baseline.
                if (Math.Abs(bottom.Y - BaselineH) > Math.Abs(top.Y - BaselineH))
                {
                    top = PointD.Empty;
                }
                else
                {
                    bottom = PointD.Empty;
                }
            }

            if (left != PointD.Empty && right != PointD.Empty)
            {
                if (Math.Abs(left.X - Baseline) > Math.Abs(right.X - Baseline))
                {
                    right = PointD.Empty;
                }
                else
                {
                    left = PointD.Empty;
                }
            }

            // The surviving edges decide the corner: bottom with left is TopRight, bottom with
            // right is TopLeft, top with left is BottomRight, and every other combination is
            // BottomLeft.
            if (bottom != PointD.Empty && left != PointD.Empty)
            {
                return OrnamentCorner.TopRight;
            }

            if (bottom != PointD.Empty && right != PointD.Empty)
            {
                return OrnamentCorner.TopLeft;
            }

            if (top != PointD.Empty && left != PointD.Empty)
            {
                return OrnamentCorner.BottomRight;
            }

            if (top != PointD.Empty)
            {
                if (right != PointD.Empty)
                {
                    return OrnamentCorner.BottomLeft;
                }
                else
                {
                    return OrnamentCorner.BottomLeft;
                }
            }

            return OrnamentCorner.BottomLeft;
        }
    }
}
