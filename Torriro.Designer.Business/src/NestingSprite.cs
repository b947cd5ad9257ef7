/*
 * Collects placed images and tracks the size of the layout they form, measured from the origin.
 * Each AddMappedImage call grows Width and Height enough to cover the new image. ToString renders
 * the layout as SVG so a placement can be checked by eye.
 */
using System.Collections.Generic;
using System.Text;

namespace Torriro.Designer.Business
{
    public class NestingSprite
    {
        public List<MappedImageInfo> MappedImages => _mappedImages;

        private List<MappedImageInfo> _mappedImages;

        private float _width;
        private float _height;

        public float Width => _width;
        public float Height => _height;

        public float Area => _width * _height;

        public NestingSprite()
        {
            _mappedImages = new List<MappedImageInfo>();

            _width = 0;
            _height = 0;
        }

        /// <summary>
        /// Copies the placement list but shares the MappedImageInfo objects, which cannot change
        /// after construction. Adding to the copy leaves the original's list and size alone.
        /// </summary>
        public NestingSprite(NestingSprite og)
        {
            _mappedImages = new List<MappedImageInfo>();
            _mappedImages.AddRange(og._mappedImages);

            _width = og.Width;
            _height = og.Height;
        }

        /// <summary>
        /// Width and Height only ever grow and are measured from (0,0). For example, a 20x30 image
        /// placed at (10,5) makes the sprite at least 30 wide and 35 tall. Overlaps with earlier
        /// images are not checked.
        /// </summary>
        public void AddMappedImage(MappedImageInfo imageLocation)
        {
            _mappedImages.Add(imageLocation);

            var imageInfo = imageLocation.ImageInfo;
            var h = (imageLocation.Y + imageInfo.Height);
            var w = (imageLocation.X + imageInfo.Width);

            if (_height < h)
            {
                _height = h;
            }

            if (_width < w)
            {
                _width = w;
            }
        }

        public override string ToString()
        {
            var svg = new StringBuilder();

            svg.AppendLine("<svg width=\"" + _width.ToString() + "\" height=\"" + _height.ToString() + "\" xmlns=\"http://www.w3.org/2000/svg\">");

            /// putting a base layer for easy checks
            svg.AppendLine("\t<rect width=\"" + _width.ToString() + "\" height=\"" + _height.ToString() + "\" style=\"fill:rgb(0,0,0)\"/>");

            foreach (var mappedImage in _mappedImages)
            {
                // Each image is drawn as a blue rectangle with a green outline, followed by its
                // drops as black rectangles shifted by the image's position.
                svg.AppendLine("\t<rect x =\"" + mappedImage.X.ToString() + "\" y =\"" + mappedImage.Y.ToString() + "\" width=\"" + mappedImage.ImageInfo.Width.ToString() + "\" height=\"" + mappedImage.ImageInfo.Height.ToString() + "\" style=\"fill:rgb(0,0,255);stroke-width:1;stroke:rgb(0,255,0)\" />");

                foreach (var drop in mappedImage.ImageInfo.Drops)
                {
                    svg.AppendLine("\t<rect x =\"" + (drop.X + mappedImage.X).ToString() + "\" y =\"" + (drop.Y + mappedImage.Y).ToString() + "\" width=\"" + drop.Width.ToString() + "\" height=\"" + drop.Height.ToString() + "\" style=\"fill:rgb(0,0,0)\" />");
                }

                svg.AppendLine("");
            }

            svg.AppendLine("</svg>");
            return svg.ToString();
        }

        /// <summary>
        /// Returns a copy sorted by ImageInfo.id in ascending order; the sprite's own list keeps
        /// its insertion order.
        /// </summary>
        public List<MappedImageInfo> SortByID()
        {
            var ids = new List<MappedImageInfo>(_mappedImages);

            ids.Sort(CompareID);

            return ids;
        }

        /// <summary>
        /// Null entries sort before any placed image.
        /// </summary>
        private static int CompareID(MappedImageInfo a, MappedImageInfo b)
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

                return (a.ImageInfo.id.CompareTo(b.ImageInfo.id));
            }
        }
    }
}
