/*
 * Describes one rectangular, possibly rotated region of a picture, with its position, layer,
 * category and an optional solid color. When the region has a parent whose Source is set, GetColor
 * and GetTexture read from that source bitmap through Common.Imaging; otherwise they fall back to
 * SolidColor. IsArt, IsMat and IsFrame group RegionType values into three categories, and Clone
 * copies most of the state into a new instance.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class IFVRegion : ICloneable
    {
        private RectangleF location;
        private float rotation;
        /// <summary>
        /// Starts at -1 rather than 0, as imageIndex does, so a region whose index is never
        /// assigned keeps -1.
        /// </summary>
        private int index = -1;
        private Guid id;
        private int imageIndex = -1;
        private int layer;
        private IFVPicture parent;
        private IFVRegionType regionType;
        private IFVRegionCreationType creationType;
        private Color? solidColor;
        private bool unsaved;

        public RectangleF Location
        {
            get { return location; }
            set { location = value; }
        }

        public float Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public Guid ID
        {
            get { return id; }
            set { id = value; }
        }

        public int Layer
        {
            get { return layer; }
            set { layer = value; }
        }

        public IFVPicture Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; }
        }

        public IFVRegionType RegionType
        {
            get { return regionType; }
            set { regionType = value; }
        }

        public IFVRegionCreationType CreationType
        {
            get { return creationType; }
            set { creationType = value; }
        }

        public Color? SolidColor
        {
            get { return solidColor; }
            set { solidColor = value; }
        }

        public bool Unsaved
        {
            get { return unsaved; }
            set { unsaved = value; }
        }

        public IFVRegion()
        {
            
        }

        /// <summary>
        /// Copies location, rotation, parent, index, image index, region and creation type, id and
        /// solid color; Layer, Unsaved and ColorPalette are not copied, so the clone has layer 0,
        /// Unsaved false and a null palette.
        /// </summary>
        public object Clone()
        {
            return new IFVRegion
            {
                Location = location,
                rotation = rotation,
                parent = parent,
                index = index,
                imageIndex = imageIndex,
                regionType = regionType,
                creationType = creationType,
                id = id,
                solidColor = solidColor
            };
        }

        public Color GetColor()
        {
            // Without a parent or its Source there is no bitmap to sample, so the solid color is
            // used, or Color.Empty when none is set.
            if (parent == null || parent.Source == null)
            {
                if(!solidColor.HasValue)
                    return Color.Empty;

                return solidColor.Value;
            }

            // Samples at location.Location, the rectangle's top-left point; Rotation is not passed
            // here.
            return Common.Imaging.AverageColorFromTarget(parent.Source.Bitmap, location.Location);
        }

        public Bitmap GetTexture()
        {
            if (parent == null || parent.Source == null)
            {
                // The fallback is a new 10 by 10 bitmap filled with the solid color, or with
                // Color.Empty, which has zero alpha, when none is set; each call creates a new
                // Bitmap that the caller should dispose.
                var tile = new Bitmap(10, 10);

                using (var g = Graphics.FromImage(tile))
                {
                    using (SolidBrush brush = new SolidBrush(solidColor != null ? solidColor.Value : System.Drawing.Color.Empty))
                    {
                        g.FillRectangle(brush, 0, 0, 10, 10);
                    }
                }

                return tile;
            }

            // Unlike GetColor, this passes the whole rectangle together with the rotation.
            return Common.Imaging.BitmapFromRotatedRectangle(parent.Source.Bitmap, location, rotation);
        }
        public List<Color> ColorPalette { get; set; }

        /// <summary>
        /// Each of these three tests matches a fixed set of RegionType values; a type outside all
        /// three sets makes every one of them false.
        /// </summary>
        public bool IsArt
        {
            get
            {
                return regionType == IFVRegionType.Art || regionType == IFVRegionType.ArtFull;
            }
        }

        public bool IsMat
        {
            get
            {
                return regionType == IFVRegionType.MatColor || regionType == IFVRegionType.MatCoreColor || regionType == IFVRegionType.MatTexture;
            }
        }

        public bool IsFrame
        {
            get
            {
                return regionType == IFVRegionType.Fillet || regionType == IFVRegionType.FilletSnapped ||
                       regionType == IFVRegionType.Frame || regionType == IFVRegionType.FrameSnapped ||
                       regionType == IFVRegionType.FrameSelectAll;
            }
        }
    }
}
