/*
 * Models layers placed on a sheet in a nesting layout, each with a location, a rotation in radians
 * and a size, plus a list type that unions their extents. NestLayer keeps the shared state and
 * derives rectangles, edge corners and overlap and containment tests from three virtual members:
 * OutsideSize, RotatedOutsideSize and RotatedLocation. Each subclass fills those from its own
 * source: a DesignProject found through the sheet's parent layout by project ID, a box plugin
 * found by BoxID, or the size measured from a path string. For rotations other than 0 or 180
 * degrees, width and height swap, and the rotated origin is the stored location shifted by an
 * offset from the sheet's AdjustSourceRect.
 */
using Torriro.Common;
using Torriro.Plugins.Boxes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Created directly, a layer reports only sizes assigned to it and Clone gives null.
    /// </summary>
    public class NestLayer
    {
        /// <summary>
        /// originalType starts as Path whatever type is passed, and changes only through
        /// OriginalType.
        /// </summary>
        protected LayerType type, originalType;
        protected Guid projectID, id;
        protected Sheet sheet;
        protected PointF location;
        /// <summary>
        /// Radians, as RotationDegrees converts it with 180/π.
        /// </summary>
        protected float rotation;
        protected int layerNum;
        protected string description;
        protected bool mirrored;
        //fastcut order and recut index
        protected int cutIndex, copyIndex;
        //last time layer was updated in layout
        protected DateTime lastUpdated;

        /// <summary>
        /// Chains to the full constructor with no sheet, empty GUIDs, zero rotation, layer number
        /// and cut index, and an empty description.
        /// </summary>
        public NestLayer(LayerType type) : this(type, null, PointF.Empty, Guid.Empty, Guid.Empty, 0, 0, string.Empty, 0)
        { }

        public NestLayer(LayerType type, Sheet sheet, PointF location, Guid projectID, Guid id, float rotation, int layerNum, string description, int cutIndex)
        {
            this.type = type;
            this.sheet = sheet;
            this.location = location;
            this.projectID = projectID;
            this.id = id;
            this.rotation = rotation;
            this.layerNum = layerNum;
            this.description = description;
            this.cutIndex = cutIndex;
            // Copies are counted from 1, and each Clone override carries the value over.
            this.copyIndex = 1;
            this.originalType = LayerType.Path;
            // Stays at Framework.MinDateTime until LastUpdated is assigned.
            this.lastUpdated = Framework.MinDateTime;
            this.mirrored = false;
        }

        #region getters/setters
        public LayerType Type { get { return type; } set { type = value; } }
        public LayerType OriginalType { get { return originalType; } set { originalType = value; } }
        public Guid ProjectID { get { return projectID; } set { projectID = value; } }
        public Guid ID { get { return id; } set { id = value; } }
        public Sheet Sheet { get { return sheet; } set { sheet = value; } }
        public PointF Location { get { return location; } set { location = value; } }
        /// <summary>
        /// Angles whose degree value rounds up to 360 or more are stored as 0. For example, 6.28
        /// rad is 359.8°, its ceiling is 360, and it is stored as 0, while 6.2 rad (355.2°) is
        /// kept. Negative angles are stored unchanged.
        /// </summary>
        public float Rotation { get { return rotation; } set { rotation = (Math.Ceiling(value * 180 / Math.PI) >= 360 ? 0 : value); } }
        public int LayerNum { get { return layerNum; } set { layerNum = value; } }
        public string Description { get { return description; } set { description = value; } }
        /// <summary>
        /// The subclasses compare this to exactly 0 and 180. Any other value, including 45, makes
        /// them swap width and height.
        /// </summary>
        public int RotationDegrees { get { return (rotation * 180 / Math.PI).ToInt(); } }
        public bool Mirrored { get { return mirrored; } set { mirrored = value; } }
        public int CutIndex { get { return cutIndex; } set { cutIndex = value; } }
        public int CopyIndex { get { return copyIndex; } set { copyIndex = value; } }
        public DateTime LastUpdated { get { return lastUpdated; } set { lastUpdated = value; } }
        /// <summary>
        /// Starts at 1 and is copied by each Clone override.
        /// </summary>
        protected int tileCount = 1;
        public int TileCount { get { return tileCount; } set { tileCount = value; } }

        /// <summary>
        /// Plain stored values here; DesignLayer, BoxLayer and PathLayer override only the getters,
        /// computing them from their content.
        /// </summary>
        public virtual SizeF OutsideSize { get; set; }
        public virtual SizeF RotatedOutsideSize { get; set; }
        public virtual PointF RotatedLocation { get; set; }
        #endregion

        /// <summary>
        /// Uses the stored location and unrotated size, whereas the overlap and containment tests
        /// use RotatedBounds.
        /// </summary>
        public RectangleF Bounds
        {
            get
            {
                return new RectangleF(location, OutsideSize);
            }
        }

        public RectangleF RotatedBounds
        {
            get
            {
                return new RectangleF(RotatedLocation, RotatedOutsideSize);
            }
            set
            {
                // Location is set before size. In the subclasses the size assignment reaches the
                // base auto-property, which their getters do not read, so there it only moves the
                // layer.
                RotatedLocation = value.Location;
                RotatedOutsideSize = value.Size;
            }
        }

        /// <summary>
        /// This and the next three properties each return two corners of one edge of RotatedBounds,
        /// taking the rotated origin as the corner with the smallest X and Y.
        /// </summary>
        public PointF[] LeftMostPoints
        {
            get
            {
                return new PointF[]{RotatedLocation, new PointF(RotatedLocation.X,
                    RotatedLocation.Y + RotatedOutsideSize.Height)};
            }
        }

        public PointF[] RightMostPoints
        {
            get
            {
                return new PointF[]{new PointF(RotatedLocation.X + RotatedOutsideSize.Width, RotatedLocation.Y),
                    new PointF(RotatedLocation.X + RotatedOutsideSize.Width,
                    RotatedLocation.Y + RotatedOutsideSize.Height)};
            }
        }

        /// <summary>
        /// Bottom here is the edge at the origin's Y, the smaller value; TopMostPoints uses Y plus
        /// height.
        /// </summary>
        public PointF[] BottomMostPoints
        {
            get
            {
                return new PointF[]{RotatedLocation, new PointF(
                    RotatedLocation.X + RotatedOutsideSize.Width, RotatedLocation.Y)};
            }
        }

        public PointF[] TopMostPoints
        {
            get
            {
                return new PointF[]{new PointF(RotatedLocation.X, RotatedLocation.Y + RotatedOutsideSize.Height),
                    new PointF(RotatedLocation.X + RotatedOutsideSize.Width, RotatedLocation.Y + RotatedOutsideSize.Height)};
            }
        }

        /* 
        returns true if an overlap exists
        */
        public bool IsOverlapping(NestLayer layer)
        {
            // if layer (the argument) does not intersect the current instance
            // return false.

            RectangleF testingRect = layer.RotatedBounds;

            // Rectangles that meet, or overlap by less than 0.0001 on either axis, count as not
            // overlapping. For example, a right edge at 10 and a left edge at 9.99995 give false.
            RectangleF currentRect = this.RotatedBounds;

            // adjustment factor. The possible result of floating point rounding errors
            // can create an image overlap where none exists in real-world values.
            float adjustmentFactor = 0.0001f;

            // conditions where we should return false
            if (testingRect.X >= currentRect.Right  - adjustmentFactor || currentRect.X >= testingRect.Right - adjustmentFactor)
                return false;
            else if (testingRect.Y >= currentRect.Y + currentRect.Height - adjustmentFactor || currentRect.Y >= testingRect.Y + testingRect.Height - adjustmentFactor)
                return false;
            else
                return true;
        }

        /*
        returns true if the rect of the layer (the argument) is inside of this current instance
        */
        public bool IsInsideOf(NestLayer layer)
        {
            // Returns true only when this layer's rotated rectangle lies strictly within the
            // argument's on all four sides, so any shared or crossing edge gives false.
            RectangleF testingRect = layer.RotatedBounds;
            RectangleF currentRect = this.RotatedBounds;

            if (currentRect.Left <= testingRect.Left || currentRect.Right >= testingRect.Right)
                return false;
            else if (currentRect.Top <= testingRect.Top || currentRect.Bottom >= testingRect.Bottom)
                return false;
            else
                return true;
        }

        /*
         * Returns a clone design layer
         */
        public virtual NestLayer Clone()
        {
            // NestLayer itself has nothing to copy; each subclass builds its copy through its own
            // constructor.
            return null;
        }

    }

    /// <summary>
    /// Takes its size from a DesignProject, so it has none until it is on a sheet whose parent
    /// layout holds the project.
    /// </summary>
    public class DesignLayer : NestLayer
    {
        public DesignLayer() : base(LayerType.Design)
        {
        }

        public DesignLayer(Sheet sheet, PointF location, Guid projectId, Guid id, float rotation, int layerNum, string description, int cutIndex)
            : base(LayerType.Design, sheet, location, projectId, id, rotation, layerNum, description, cutIndex)
        {
            this.mirrored = false;
        }

        public DesignProject Design
        {
            get
            {
                // Returns null at each missing link: an empty project ID, no sheet, a sheet
                // without a parent layout, an ID absent from the layout, or data that is not a
                // DesignProject. The lookup is repeated on every access.
                if (projectID == Guid.Empty || sheet == null || sheet.Parent == null)
                    return null;

                NestingLayout layout = sheet.Parent;

                if (!layout.Projects.ContainsKey(projectID))
                    return null;
                else
                    return layout.Projects[projectID].Data as DesignProject;
            }
        }

        public override SizeF OutsideSize
        {
            get
            {
                // Without a design the size is empty, so Bounds collapses to a zero-size rectangle
                // at the location.
                if (Design == null)
                    return SizeF.Empty;

                return new SizeF(Design.OutsideWidth, Design.OutsideHeight);
            }
        }

        public override SizeF RotatedOutsideSize
        {
            get
            {
                if (Design == null)
                    return SizeF.Empty;

                // For example, a 20 × 30 design at 90 degrees reports 30 × 20.
                if (RotationDegrees == 0 || RotationDegrees == 180)
                    return new SizeF(Design.OutsideWidth, Design.OutsideHeight);
                else
                    return new SizeF(Design.OutsideHeight, Design.OutsideWidth);
            }
        }

        public override PointF RotatedLocation
        {
            get
            {
                // When unrotated or without a design, location is the stored origin. Otherwise the
                // rotated origin is location offset by the X and Y that AdjustSourceRect gives.
                if (RotationDegrees == 0 || RotationDegrees == 180 || Design == null)
                    return location;

                RectangleF sizeRect = new RectangleF(0, 0, Design.OutsideWidth, Design.OutsideHeight);
                sizeRect = sheet.AdjustSourceRect(sizeRect, rotation);

                return new PointF(location.X + sizeRect.X, location.Y + sizeRect.Y);
            }
            set
            {
                if (RotationDegrees == 0 || RotationDegrees == 180 || Design == null)
                    location = value;
                else
                {
                    RectangleF sizeRect = new RectangleF(0, 0, Design.OutsideWidth, Design.OutsideHeight);
                    sizeRect = sheet.AdjustSourceRect(sizeRect, rotation);

                    // The setter reduces to value minus the sheet's offset, the inverse of the
                    // getter. With an offset of (-10, 5), setting (100, 50) stores (110, 45), and
                    // the getter gives back (100, 50).
                    location = new PointF(location.X + value.X - (location.X + sizeRect.X),
                        location.Y + value.Y - (location.Y + sizeRect.Y));
                }
            }
        }

        /*
         * Return a clone object of DesignLayer
         */
        public override NestLayer Clone()
        {
            // OriginalType and LastUpdated are not carried over and take the constructor's
            // starting values; Mirrored is set to false.
            return new DesignLayer(sheet, location, projectID, id, rotation, layerNum, description, cutIndex) { CopyIndex = copyIndex, TileCount = tileCount };
        }
    }

    /// <summary>
    /// Its size comes from a box plugin that is looked up by BoxInfo.BoxID at construction and
    /// whenever BoxInfo is set.
    /// </summary>
    public class BoxLayer : NestLayer
    {
        BoxPluginBase box;
        BoxSetupInfo boxInfo;

        public BoxLayer() : base(LayerType.Box)
        {
        }

        public BoxLayer(BoxSetupInfo boxInfo, Sheet sheet, PointF location, Guid projectId, Guid id, float rotation, string description, int cutIndex)
            : base(LayerType.Box, sheet, location, projectId, id, rotation, 0, description, cutIndex)
        {
            this.boxInfo = boxInfo;
            // Only this constructor sets Mirrored to true; the parameterless one leaves the base
            // value, false.
            this.mirrored = true;

            if (boxInfo != null)
            {
                // Copies the setup's display type onto the plugin found, before any size or path
                // is asked of it.
                box = PluginManager.GetPluginsHelper().BoxByID(boxInfo.BoxID);
                if (box != null)
                    box.DisplayType = boxInfo.DisplayType;
            }
        }

        public BoxSetupInfo BoxInfo
        {
            get { return boxInfo; }
            set
            {
                boxInfo = value;
                if (boxInfo != null)
                {
                    box = PluginManager.GetPluginsHelper().BoxByID(boxInfo.BoxID);
                    if (box != null)
                        box.DisplayType = boxInfo.DisplayType;
                }
            }
        }

        public override SizeF OutsideSize
        {
            get
            {
                if (box == null)
                    return SizeF.Empty;

                // Width and height are asked of the plugin with the current setup on every access,
                // not cached.
                return new SizeF(box.TotalWidth(boxInfo), box.TotalHeight(boxInfo));
            }
        }

        public override SizeF RotatedOutsideSize
        {
            get
            {
                if (box == null)
                    return SizeF.Empty;

                if (RotationDegrees == 0 || RotationDegrees == 180)
                    return new SizeF(box.TotalWidth(boxInfo), box.TotalHeight(boxInfo));
                else
                    return new SizeF(box.TotalHeight(boxInfo), box.TotalWidth(boxInfo));
            }
        }

        public override PointF RotatedLocation
        {
            get
            {
                if (RotationDegrees == 0 || RotationDegrees == 180)
                    return location;
                else
                {
                    // Without a plugin, an empty rectangle is still passed to the sheet. A rotated
                    // box layer needs a sheet here.
                    RectangleF sizeRect = (box != null ? new RectangleF(0, 0, box.TotalWidth(boxInfo), box.TotalHeight(boxInfo)) : RectangleF.Empty);
                    sizeRect = sheet.AdjustSourceRect(sizeRect, rotation);

                    return new PointF(location.X + sizeRect.X, location.Y + sizeRect.Y);
                }
            }
            set
            {
                if (RotationDegrees == 0 || RotationDegrees == 180)
                    location = value;
                else
                {
                    RectangleF sizeRect = (box != null ? new RectangleF(0, 0, box.TotalWidth(boxInfo), box.TotalHeight(boxInfo)) : RectangleF.Empty);
                    sizeRect = sheet.AdjustSourceRect(sizeRect, rotation);

                    // This is the same inverse of the getter as in DesignLayer: location becomes
                    // value minus the sheet's offset.
                    location = new PointF(location.X + value.X - (location.X + sizeRect.X), location.Y + value.Y - (location.Y + sizeRect.Y));
                }
            }
        }

        /*
         * Returns a clone object of BoxLayer
         */
        public override NestLayer Clone()
        {
            // The constructor looks the plugin up again from boxInfo and sets Mirrored back to
            // true. OriginalType and LastUpdated restart at their starting values.
            return new BoxLayer(boxInfo, sheet, location, projectID, id, rotation, description, cutIndex) { CopyIndex = copyIndex, TileCount = tileCount };
        }
        /*
         * spi - The current sheet spi of the custom sheet. It is passed in
         * because the sheet is not the root and does not have a parent.
         */
        public string PathString(float spi)
        {
            // get box path string; a box that is not found has no path, only the unit header
            string pathString = box != null ? box.PathString(boxInfo) : "U:1;";

            // Converts the path from the SPI that ReadPathSPI gives for it to the caller's spi.
            return PathStringUtil.ScalePathString(pathString, PathStringUtil.ReadPathSPI(pathString, 1f), spi);
        }

        /*
         * This retruns a Circuits data type of a the box. The container of the box.
         */
        public Circuits GetBoxCircuits()
        {
            // Returns null when no plugin was found. Unlike PathString, the plugin's path is
            // parsed without rescaling.
            if (box == null)
                return null;

            // Create a Circuits type to many the path string of a box
            Circuits circuits = new Circuits();

            // Parse it and return Circuits object contianing full path containing all paths
            PathStringUtil.Parse(box.PathString(boxInfo), circuits, 0, true);

            return circuits;
        }
    }

    /// <summary>
    /// Its size is measured from a path string when the path is set, and cached in outsideSize.
    /// </summary>
    public class PathLayer : NestLayer
    {
        private SizeF outsideSize;
        protected string fullPath;

        public PathLayer() : base(LayerType.Path)
        {
        }

        public PathLayer(string fullPath, Sheet sheet, PointF location, Guid projectId, Guid id, float rotation, int layerNum, string description, int cutIndex)
            : base(LayerType.Path, sheet, location, projectId, id, rotation, layerNum, description, cutIndex)
        {
            // make sure sets of fullpath first, so outsideSize is calc'd with correct fullPath later
            this.fullPath = fullPath;
            // The constructor measures the path as given, without the rescaling that the FullPath
            // setter applies.
            this.outsideSize = PathStringUtil.GetPathSize(fullPath);
        }

        #region getter/setters
        public string FullPath
        {
            get { return fullPath; }
            set
            {
                // The setter rescales the incoming path from its read SPI to 1 before storing and
                // measuring it, so a path assigned here is held at scale 1.
                float pathSPI = PathStringUtil.ReadPathSPI(value, 1);

                fullPath = PathStringUtil.ScalePathString(value, pathSPI, 1);
                outsideSize = PathStringUtil.GetPathSize(fullPath);
            }
        }

        public override SizeF OutsideSize
        {
            get
            {
                return new SizeF(outsideSize.Width, outsideSize.Height);
            }
        }

        public override SizeF RotatedOutsideSize
        {
            get
            {
                if (RotationDegrees == 0 || RotationDegrees == 180)
                    return new SizeF(outsideSize.Width, outsideSize.Height);
                else
                    return new SizeF(outsideSize.Height, outsideSize.Width);
            }
        }

        public override PointF RotatedLocation
        {
            get
            {
                if (RotationDegrees == 0 || RotationDegrees == 180)
                    return location;

                // A rotated path layer needs a sheet to compute its offset. The getter and setter
                // work as in DesignLayer, using the cached size.
                RectangleF sizeRect = new RectangleF(0, 0, outsideSize.Width, outsideSize.Height);
                sizeRect = sheet.AdjustSourceRect(sizeRect, rotation);

                return new PointF(location.X + sizeRect.X, location.Y + sizeRect.Y);
            }
            set
            {
                if (RotationDegrees == 0 || RotationDegrees == 180)
                    location = value;
                else
                {
                    RectangleF sizeRect = new RectangleF(0, 0, outsideSize.Width, outsideSize.Height);
                    sizeRect = sheet.AdjustSourceRect(sizeRect, rotation);

                    location = new PointF(location.X + value.X - (location.X + sizeRect.X), location.Y + value.Y - (location.Y + sizeRect.Y));
                }
            }
        }
        #endregion

        /*
        * Return a clone object of PathLayer
        */
        public override NestLayer Clone()
        {
            // The path is passed to the constructor, so it is measured again but not rescaled.
            return new PathLayer(fullPath, sheet, location, projectID, id, rotation, layerNum, description, cutIndex) { CopyIndex = copyIndex, TileCount = tileCount };
        }
    }

    /// <summary>
    /// A list of layers that reports the smallest rectangle enclosing every member, by stored or
    /// rotated placement.
    /// </summary>
    public class NestLayers : List<NestLayer>
    {
        public RectangleF Bounds
        {
            get
            {
                // An empty list gives RectangleF.Empty. Otherwise the starting extremes ensure the
                // first layer sets all four bounds.
                if (this.Count == 0)
                    return RectangleF.Empty;

                RectangleF output = RectangleF.Empty;
                float minX, minY, maxX, maxY;
                minX = minY = float.MaxValue;
                maxX = maxY = float.MinValue;

                foreach (NestLayer layer in this)
                {
                    if (layer.Location.X < minX)
                        minX = layer.Location.X;
                    if (layer.Location.Y < minY)
                        minY = layer.Location.Y;

                    if (layer.Location.X + layer.OutsideSize.Width > maxX)
                        maxX = layer.Location.X + layer.OutsideSize.Width;
                    if (layer.Location.Y + layer.OutsideSize.Height > maxY)
                        maxY = layer.Location.Y + layer.OutsideSize.Height;
                }

                // For example, layers at (0, 0) sized 10 × 5 and at (20, 3) sized 4 × 4 give (0,
                // 0, 24, 7).
                output = new RectangleF(minX, minY, maxX - minX, maxY - minY);
                return output;
            }
        }

        public RectangleF RotatedBounds
        {
            get
            {
                if (this.Count == 0)
                    return RectangleF.Empty;

                RectangleF output = RectangleF.Empty;
                float minX, minY, maxX, maxY;
                minX = minY = float.MaxValue;
                maxX = maxY = float.MinValue;

                foreach (NestLayer layer in this)
                {
                    // This is the same union as Bounds, using each layer's rotated origin and
                    // rotated size, so a 90-degree layer contributes its swapped width and height.
                    if (layer.RotatedLocation.X < minX)
                        minX = layer.RotatedLocation.X;
                    if (layer.RotatedLocation.Y < minY)
                        minY = layer.RotatedLocation.Y;

                    if (layer.RotatedLocation.X + layer.RotatedOutsideSize.Width > maxX)
                        maxX = layer.RotatedLocation.X + layer.RotatedOutsideSize.Width;
                    if (layer.RotatedLocation.Y + layer.RotatedOutsideSize.Height > maxY)
                        maxY = layer.RotatedLocation.Y + layer.RotatedOutsideSize.Height;
                }

                output = new RectangleF(minX, minY, maxX - minX, maxY - minY);
                return output;
            }
        }
    }
}
