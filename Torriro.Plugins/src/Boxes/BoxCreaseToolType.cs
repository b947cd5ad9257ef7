/*
 * Fixed integer codes for crease tools; members after Crease count upward from 28, so Knife is 29.
 */
namespace Torriro.Plugins.Boxes
{
    public enum BoxCreaseToolType
    {
        DebossWide = 8,
        DebossMed = 14,
        DebossThin = 15,

        Crease = 28,
        Knife,
        CreaseBrush,
        ScoringTool,
        IndToolGroup0,
        IndToolGroup3,
    }
}
