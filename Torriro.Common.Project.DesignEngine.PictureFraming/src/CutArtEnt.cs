// One 17-byte record of a WCA cut art file: a point and the kind of entity it belongs to.
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class CutArtEnt
    {
        public float X;
        public float Y;
        public CATypes Type;
    }
}
