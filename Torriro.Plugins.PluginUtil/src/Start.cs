/*
 * Start marks where a path begins. The constructor stores its one point in points[0], and
 * mirroring flips that point's X.
 */
namespace Torriro.Plugins.PluginUtil
{
    /// <summary>
    /// circuit entity Gode type start point
    /// </summary>
    public class Start : CircuitEntity
    {
        public Start(PointD point)
        {
            entityType = CircuitEntityType.Start;
            AddPoint(point);
        }

        public Start(Start start) : base(start)
        {
        }

        public override void Mirror(float matWidth)
        {
            points[0].X = matWidth - points[0].X;
        }
    }
}
