using System;
using System.Collections.Generic;
using System.Drawing;
using Torriro.Common;
using Torriro.Common.Core;
using Newtonsoft.Json.Linq;
using System.Diagnostics.CodeAnalysis;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// A Sheet is itself the list of its layers, so list order is the cut order that ChangeCutOrder
    /// and UpdateCutOrder rewrite.
    /// </summary>
    public class Sheet : NestLayers
    {
        protected Guid id;
        private NestingLayout parent;
        private SizeF sheetSize;
        private Guid productID;
        private float thickness;
        private bool autoCutOrder;

        /// <summary>
        /// A fresh Guid marks a new sheet; the parent, size, product and thickness stay empty until
        /// set.
        /// </summary>
        public Sheet()
            : this(null, Guid.NewGuid(), SizeF.Empty, Guid.Empty, 0f, false)     //signifies a new object
        { }

        public Sheet(NestingLayout parent, Guid id, SizeF sheetSize, Guid productID, float thickness, bool autoCutOrder)
        {
            this.id = id;
            this.parent = parent;
            this.sheetSize = sheetSize;
            this.productID = productID;
            this.thickness = thickness;
            this.autoCutOrder = autoCutOrder;
        }
        /// <summary>
        /// A unique ID for this Sheet
        /// </summary>
        public Guid ID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// The NestingLayout parent object that owns us
        /// </summary>
        public NestingLayout Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        /// <summary>
        /// The inside size of the Sheet in inches
        /// </summary>
        public SizeF SheetSize
        {
            get { return sheetSize; }
            set { sheetSize = value; }
        }
        /// <summary>
        /// The Product ID of the mat product to use
        /// </summary>
        public Guid ProductID
        {
            get { return productID; }
            set { productID = value; }
        }
        /// <summary>
        /// The thickness of the Sheet/Project
        /// </summary>
        public float Thickness
        {
            get => thickness;
            set => thickness = value;
        }
        /// <summary>
        /// The flag for automatically cutting out overlapping layers
        /// </summary>
        public bool AutoCutOrder
        {
            get { return autoCutOrder; }
            set { autoCutOrder = value; }
        }
        /// <summary>
        /// Indicates whether there are any layers that are overlapping
        /// </summary>
        public bool HasOverlappingLayers
        {
            get
            {
                // Both orders of each pair are tested because IsOverlapping and IsInsideOf need
                // not be symmetric. A layer fully inside another counts as nesting, not overlap.
                for (int i = 0; i < Count; i++)
                {
                    for (int j = 0; j < Count; j++)
                    {
                        if (i != j && this[i].IsOverlapping(this[j])
                            && !this[i].IsInsideOf(this[j])
                            && !this[j].IsInsideOf(this[i]))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// The size of region being worked on in the Design Window
        /// </summary>
        public SizeF ProjectRegion { get; set; }
        /// <summary>
        /// Updates all of the layers on the sheet
        /// </summary>
        /// <param name="newLayers">The new layers</param>
        public void UpdateLayers(NestLayers newLayers)
        {
            // Layers in newLayers whose ID is not on this sheet are ignored, and only Location and
            // Rotation are copied.
            foreach (NestLayer layer in newLayers)
            {
                foreach (NestLayer item in this)
                {
                    if (item.ID == layer.ID)
                    {
                        //copy the updatable properties
                        item.Location = layer.Location;
                        item.Rotation = layer.Rotation;
                    }
                }
            }
        }
        /// <summary>
        /// Changes the cut order of a layer and updates the rest of the layers cut order accordingly
        /// </summary>
        /// <param name="oldIndex"></param>
        /// <param name="newIndex"></param>
        public void ChangeCutOrder(int oldIndex, int newIndex)
        {
            // An index outside 0..Count-1 leaves the sheet unchanged.
            if (oldIndex < 0 || oldIndex > Count - 1 || newIndex < 0 || newIndex > Count - 1)
                return;
            NestLayer layer = this[oldIndex];
            RemoveAt(oldIndex);
            Insert(newIndex, layer);
            // Cut indexes are 1-based and renumbered from list position, so they stay dense after
            // a move.
            for (int i = 0; i < Count; i++)
            {
                this[i].CutIndex = i + 1;
            }
        }
        /// <summary>
        /// Indicate whether cut order has been customized
        /// </summary>
        /// <returns></returns>
        public bool IsCustomCutOrder()
        {
            // The order counts as custom whenever any CutIndex differs from the inside-first
            // position, including layers that were never numbered.
            NestLayers copyLayers = OrderByInsides(this);
            for (int i = 0; i < copyLayers.Count; i++)
            {
                if (copyLayers[i].CutIndex != i + 1)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Orders this Sheet by using CutIndexComparer and Sort List method
        /// </summary>
        public void SortByCutIndex()
        {
            Sort(new CutIndexComparer());
        }
        /// <summary>
        /// Orders the NestLayers of this Sheet by insides with an algorithm also applying Cut Indexes
        /// </summary>
        public void UpdateCutOrder()
        {
            // The ordering is built before Clear so that the layers are not lost, then they are
            // numbered from 1.
            NestLayers copyLayers = OrderByInsides(this);
            Clear();
            AddRange(copyLayers);
            for (int i = 0; i < Count; i++)
            {
                this[i].CutIndex = i + 1;
            }
        }
        
        /// <summary>
        /// Returns layers with those nested inside others first, applied recursively, so innermost
        /// openings cut before their surrounding layers. For example, with A inside B inside C, the
        /// first pass gives insides [A, B] and outsides [C], the next pass gives [A] then [B], and
        /// the result is A, B, C.
        /// </summary>
        private NestLayers OrderByInsides(NestLayers layers)
        {
            NestLayers returnLayers;
            // Zero or one layer ends the recursion. Each pass moves every outermost layer out, so
            // the set shrinks while nesting is acyclic.
            if (layers.Count < 2)
            {
                returnLayers = new NestLayers();
                if (layers.Count == 1)
                {
                    returnLayers.Add(layers[0]);
                }

                return returnLayers;
            }

            NestLayers currentInsides = new NestLayers();
            NestLayers currentOutsides = new NestLayers();

            bool hasInsideMat;
            for (int i = 0; i < layers.Count; i++)
            {
                hasInsideMat = false;
                for (int s = 0; s < layers.Count; s++)
                {
                    // The IndexOf check keeps a layer from being added twice, and the break stops
                    // at its first container.
                    if (i != s && currentInsides.IndexOf(layers[i]) == -1 && layers[i].IsInsideOf(layers[s]))
                    {
                        currentInsides.Add(layers[i]);
                        hasInsideMat = true;
                        break;
                    }
                }
                if (!hasInsideMat)
                    currentOutsides.Add(layers[i]);
            }

            // The insides are ordered recursively and the outsides appended after them, so outer
            // layers are always cut last.
            returnLayers = OrderByInsides(currentInsides);
            returnLayers.AddRange(currentOutsides);

            return returnLayers;
        }
        /// <summary>
        /// Gets all of the layers concatented together in one svg path, taking care to ensure
        /// that the cut-front and cut-outside choices match what the user specified
        /// </summary>
        /// <param name="bounds">the size of the sheet in inches</param>
        /// <param name="railMin">the minimum boundary space necessary for positioning any item on the sheet</param>
        /// <param name="cutFromFront">the choice to cut from the front or back</param>
        /// <param name="cutOutside">the choice to cut the outside</param>
        /// <param name="allTiles">Indicates whether all of the tiles are to be concatentated</param>
        /// <param name="spacing">the amount of space between the tiled layers in inches</param>
        /// <returns>The concatenated svg path of all layers on the sheet</returns>
        public string GetPathString(SizeF bounds, float railMin, bool cutFromFront, bool cutOutside, bool allTiles, double spacing = 0)
        {
            string returnPath = string.Empty;
            string tempPathStr = string.Empty;
            SizeF sourceSize = SizeF.Empty;
            // Paths are built at one unit per inch, which the U: header written below states.
            float unitPerInch = 1;
            if (Count > 0)
            {
                foreach (NestLayer layer in this)
                {
                    // This is the unrotated outside size, used for mirroring and rotating about
                    // the layer's own center.
                    sourceSize = new SizeF(layer.OutsideSize.Width, layer.OutsideSize.Height);
                    if (layer.Type == LayerType.Design)
                    {
                        DesignLayer aLayer = layer as DesignLayer;
                        tempPathStr = PathStringUtil.Generate(aLayer.Design.Elements, aLayer.LayerNum, sourceSize.Width, sourceSize.Height);
                        if (cutOutside)
                            tempPathStr += PathStringUtil.OutsidePath(sourceSize.Width, sourceSize.Height, aLayer.Design.OutsideTemplateID);
                        if (!cutFromFront)
                            tempPathStr = PathStringUtil.MirrorPath(tempPathStr, aLayer.LayerNum, sourceSize.Width, sourceSize.Height);
                    }
                    else if (layer.Type == LayerType.Box)
                    {
                        tempPathStr = (layer as BoxLayer).PathString(unitPerInch);
                        // Replaces the box path's own header, everything up to its first ';', with
                        // the U: value used here.
                        tempPathStr = "U:" + Util.FloatToSafeString(unitPerInch, 0) + tempPathStr.Substring(tempPathStr.IndexOf(';'));
                        if (!cutFromFront)
                            tempPathStr = PathStringUtil.MirrorPath(tempPathStr, 0, sourceSize.Width, sourceSize.Height);
                    }
                    else if (layer.Type == LayerType.Path)
                    {
                        tempPathStr = (layer as PathLayer).FullPath;
                        // Unlike the design and box branches, a path layer is mirrored when
                        // cutting from the front, not from the back.
                        if (cutFromFront)
                            tempPathStr = PathStringUtil.MirrorPath(tempPathStr, 0, sourceSize.Width, sourceSize.Height);
                    }

                    // Rotate the to-be-created SVG path according to layer Rotation property
                    for (int i = 0; i < (int)Math.Round(layer.Rotation / (Math.PI / 2)); i++)
                    {
                        tempPathStr = PathStringUtil.RotatePathFromCenter(tempPathStr, new SizeF(sourceSize.Width, sourceSize.Height));
                    }

                    if (allTiles && layer.TileCount > 1)
                    {
                        PointF rotatedLocation = new PointF(layer.Location.X, layer.Location.Y);
                        // For a sideways layer, tiling uses the swapped size and the rotated
                        // location.
                        if (layer.RotationDegrees == 270 || layer.RotationDegrees == 90)
                        {
                            sourceSize = new SizeF(layer.RotatedOutsideSize.Width, layer.RotatedOutsideSize.Height);
                            rotatedLocation = new PointF(layer.RotatedLocation.X, layer.RotatedLocation.Y);
                        }

                        // Counts how many tiles fit from the layer's location to the sheet edge.
                        // Each tile takes size plus spacing, and one spacing is added back for the
                        // last tile. For example, width 20, X 2, tile 5 and spacing 1 give
                        // (20+1-2)/6, which is 3.
                        int maxXTiles = (int)((SheetSize.Width + spacing - rotatedLocation.X) / (sourceSize.Width + spacing));
                        int maxYTiles = (int)((SheetSize.Height + spacing - rotatedLocation.Y) / (sourceSize.Height + spacing));
                        int savedTileCount = layer.TileCount;

                        //determine if there's enough space on the sheet to create all (unlocked) tiles
                        if (maxXTiles * maxYTiles < savedTileCount)
                        {
                            savedTileCount = maxXTiles * maxYTiles;
                        }

                        // This is ceiling division: for example, 7 tiles over 3 columns gives 3
                        // rows. A maxXTiles of zero would throw here.
                        int newRows = savedTileCount / maxXTiles + Convert.ToInt32((savedTileCount % maxXTiles > 0));
                        int newColumns = maxXTiles;

                        if (savedTileCount < newColumns)
                            newColumns = savedTileCount;

                        SizeF tileBlockLgth = new SizeF(
                            (newColumns * sourceSize.Width + (newColumns * spacing)).ToFloat(),
                            (newRows * sourceSize.Height + (newRows * spacing)).ToFloat());

                        tempPathStr = PathStringUtil.TilePaths(tempPathStr, sourceSize.Width, sourceSize.Height,
                            tileBlockLgth.Width, tileBlockLgth.Height, newColumns, newRows, savedTileCount, spacing.ToFloat(), 1, false);

                    }
                    // Positions are made relative to the rail, so the path origin is the inner
                    // edge of the rail.
                    returnPath += PathStringUtil.OffsetPathString(tempPathStr,
                        (layer.Location.X - railMin),
                        (layer.Location.Y - railMin));
                }
            }
            else
            {
                // An empty sheet still gets a unit header, so the bounds are inserted after the
                // first ';'.
                returnPath = "U:" + unitPerInch.ToString("0.0") + ";";
            }
            // The bounds record goes right after the first header only when no layer path already
            // carried one, and it is the sheet size less one rail.
            if (returnPath.IndexOf("B:") == -1)
            {
                //calculate the bounds of the path, set this to the usable bounds of the matboard
                double boundX = bounds.Width - railMin;
                double boundY = bounds.Height - railMin;
                returnPath = returnPath.Insert(returnPath.IndexOf(";") + 1,
                  "B:" + boundX.ToSafeString("0.####") + "," + boundY.ToSafeString("0.####") + ";");
            }
            return returnPath;
        }
        /// <summary>
        /// Duplicates this sheet including duplicating all layers on the given sheet.
        /// </summary>
        /// <returns>the duplicate sheet</returns>
        [SuppressMessage("RMS.Compatibility", "RMS1005:Using Framework types when non framework types exist", MessageId = "Math.Round(System.Double)", Justification = "Working with Framework class")]
        public Sheet Clone()
        {
            // The copy gets a new ID but keeps the same parent, and its layers are cloned rather
            // than shared.
            Sheet newSheet = new Sheet(parent, Guid.NewGuid(), sheetSize, productID, thickness, autoCutOrder);
            foreach (NestLayer layer in this)
            {
                newSheet.Add(layer.Clone());
            }
            return newSheet;
        }

        /// <summary>
        /// Removes a layer from the sheet based on its ID
        /// </summary>
        /// <param name="layerID">The ID of the layer to remove</param>
        public void RemoveLayer(Guid layerID)
        {
            // Only the first layer with a matching ID is removed.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ID == layerID)
                {
                    this.RemoveAt(i);
                    return;
                }
            }
        }
        /// <summary>
        /// Converts all measurements in this Sheet to the current
        /// UOM of the application
        /// </summary>
        /// <param name="recordUOM">The UOM that the record is in</param>
        [SuppressMessage("RMS.Style", "RMS1000:Each statement or directive must be on a single line.", Justification = "Code readability; shared task.")]
        [SuppressMessage("RMS.Style", "RMS1000:Each statement or directive must be on a single line.", Justification = "Code readability; shared task.")]
        public void ConvertToCurrentUOM(MasterType recordUOM)
        {
            // Only the sheet size and layer locations are scaled, while thickness and layer sizes
            // are left as they are.
            float diff = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, recordUOM);

            this.sheetSize.Width *= diff;
            this.sheetSize.Height *= diff;
            foreach (NestLayer layer in this)
            {
                layer.Location = new PointF(layer.Location.X * diff, layer.Location.Y * diff);
            }
        }
        /// <summary>
        /// Reconstructs the bounds of the cut designs so that any rotated
        /// designs don't have a truncated border, whether the design does not
        /// have to stay at the original bounds.
        /// </summary>
        /// <param name="input">the bounds</param>
        /// <param name="rotation">the rotation amount</param>
        /// <returns></returns>
        [SuppressMessage("RMS.Compatibility", "RMS1005:Using Framework types when non framework types exist", MessageId = "Math.Cos(System.Double)", Justification = "Working with Framework class")]
        [SuppressMessage("RMS.Compatibility", "RMS1005:Using Framework types when non framework types exist", MessageId = "Math.Sin(System.Double)", Justification = "Working with Framework class")]
        public RectangleF AdjustSourceRect(RectangleF input, float rotation)
        {
            // This is the bounding box of the rectangle turned by the given angle in radians, kept
            // centered on the original. For example, a 2x1 rectangle turned 90 degrees becomes
            // 1x2, with X shifted by +0.5 and Y by -0.5.
            float newWidth = (Math.Abs(Math.Cos(rotation)) * input.Width + Math.Abs(Math.Sin(rotation)) * input.Height).ToFloat();
            float newHeight = (Math.Abs(Math.Sin(rotation)) * input.Width + Math.Abs(Math.Cos(rotation)) * input.Height).ToFloat();
            float newX = input.X - (newWidth - input.Width) / 2;
            float newY = input.Y - (newHeight - input.Height) / 2;
            return new RectangleF(newX, newY, newWidth, newHeight);
        }
        /// <summary>
        /// Indicates the outermost X and Y position containing a layer on
        /// the sheet. This information can determine the minimum possible sheet
        /// size without truncating the artwork.
        /// </summary>
        /// <returns></returns>
        public SizeF GetMinimumSheetSize()
        {
            // Gives the far right and bottom extent of the layers. It starts at 0,0, so an empty
            // sheet gives an empty size.
            SizeF minimumSheetSize = new SizeF(0, 0);

            foreach (NestLayer layer in this)
            {
                if (layer.Bounds.Right > minimumSheetSize.Width)
                {
                    minimumSheetSize.Width = layer.Bounds.Right;
                }
                if (layer.Bounds.Y + layer.Bounds.Height > minimumSheetSize.Height)
                {
                    minimumSheetSize.Height = layer.Bounds.Y + layer.Bounds.Height;
                }
            }
            return minimumSheetSize;
        }
    }
}
