/*
 * Records where an ImageInfo has been placed: its top-left X and Y, fixed once constructed.
 */
namespace Torriro.Designer.Business
{
    public class MappedImageInfo
    {
        public float X { get; private set; }
        public float Y { get; private set; }

        public ImageInfo ImageInfo { get; private set; }

        public MappedImageInfo(float x, float y, ImageInfo imageInfo)
        {
            X = x;
            Y = y;

            ImageInfo = imageInfo;
        }
    }
}
