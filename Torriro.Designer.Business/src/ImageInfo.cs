/*
 * Describes a rectangular image for nesting: its size, an integer id, and drop rectangles placed
 * relative to the image's origin. RotateNinety makes a copy with its axes swapped, and the two
 * static comparers order images for List.Sort, largest first.
 */
using System;
using System.Collections.Generic;

namespace Torriro.Designer.Business
{
    /// <summary>
    /// Rectangle in the image's own coordinates; NestingSprite draws it shifted by the position
    /// where the image was placed.
    /// </summary>
    public struct ImageDrop
    {
        public float X { get; set; }

        public float Y { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }
    }

    public class ImageInfo
    {
        public float Width { get; set; }
        public float Height { get; set; }
        public int id { get; set; }

        public List<ImageDrop> Drops { get; set; }

        /// <summary>
        /// A new image always starts with one zero-size drop at the origin, so Drops is never empty
        /// after construction.
        /// </summary>
        public ImageInfo(float width, float height, int id)
        {
            Width = width;
            Height = height;
            this.id = id;

            Drops = new List<ImageDrop>();
            Drops.Add(new ImageDrop() { X = 0, Y = 0, Height = 0, Width = 0 });
        }

        public ImageInfo(float width, float height, int id, ImageDrop drop) : this(width, height, id)
        {
            Drops.Clear();
            Drops.Add(drop);
        }

        /// <summary>
        /// A null or empty list keeps the single zero-size drop from the base constructor.
        /// Otherwise the list is copied, so later changes to the caller's list do not reach this
        /// image.
        /// </summary>
        public ImageInfo(float width, float height, int id, List<ImageDrop> drop) : this(width, height, id)
        {
            if (drop == null || drop.Count == 0)
            {
                return;
            }

            Drops.Clear();
            Drops = new List<ImageDrop>(drop);
        }

        /// <summary>
        /// Returns a new image with width and height swapped, and with each drop's X/Y and
        /// Width/Height swapped. For example, a 40x10 image with an 8x3 drop at (5,2) becomes 10x40
        /// with a 3x8 drop at (2,5). The original is unchanged.
        /// </summary>
        public ImageInfo RotateNinety()
        {
            var ImageDrops = new List<ImageDrop>();

            foreach (var drop in Drops)
            {
                ImageDrops.Add(new ImageDrop() { X = drop.Y, Y = drop.X, Height = drop.Width, Width = drop.Height });
            }

            return new ImageInfo(Height, Width, id, ImageDrops);
        }

        /// <summary>
        /// Orders the tallest image first because b is compared with a; a null sorts before any
        /// image.
        /// </summary>
        public static int CompareHeight(ImageInfo a, ImageInfo b)
        {
            if (a == null)
            {
                if (b == null)
                {
                    return 0;
                }
                return -1;
            }
            else
            {
                if (b == null)
                {
                    return 1;
                }

                return (b.Height.CompareTo(a.Height));
            }
        }

        /// <summary>
        /// Orders by the ratio of long side to short side, highest first, whatever the orientation.
        /// A 10x40 image (ratio 4) sorts before a 30x20 one (ratio 1.5). A zero side gives an
        /// infinite ratio.
        /// </summary>
        public static int CompareAspectRatio(ImageInfo a, ImageInfo b)
        {
            if (a == null)
            {
                if (b == null)
                {
                    return 0;
                }

                return -1;
            }
            else
            {
                if (b == null)
                {
                    return 1;
                }

                if (a.Height > a.Width)
                {
                    if (b.Height > b.Width)
                    {
                        return (b.Height / b.Width).CompareTo(a.Height / a.Width);
                    }
                    else
                    {
                        return (b.Width / b.Height).CompareTo(a.Height / a.Width);
                    }
                }
                else
                {
                    if (b.Height > b.Width)
                    {
                        return (b.Height / b.Width).CompareTo(a.Width / a.Height);
                    }
                    else
                    {
                        return (b.Width / b.Height).CompareTo(a.Width / a.Height);
                    }
                }
            }
        }
    }
}
