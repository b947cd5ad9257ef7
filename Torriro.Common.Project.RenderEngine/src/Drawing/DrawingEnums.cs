// The enumerations of the drawing namespace, as the render engine uses them:
// handle and hit-test results of sprites and region controls, render modes and the layout modes
// of the align, space, fan and center actions.
namespace Torriro.Common.Project.Drawing
{
    /// <summary>
    /// 0 to 7 run clockwise around a box from the top-left corner, 8 is the rotate handle and 9
    /// the centre; region controls index their handle points by these values. A hit inside a
    /// box is a hit on its centre: the box moves as a whole. The names after Center are hit
    /// results that are no handle point.
    /// </summary>
    public enum HandleLocation
    {
        TopLeft = 0,
        TopCenter = 1,
        TopRight = 2,
        RightCenter = 3,
        BottomRight = 4,
        BottomCenter = 5,
        BottomLeft = 6,
        LeftCenter = 7,
        Rotate = 8,
        Center = 9,
        None,
        Mass,
        SizeLocked,
        CenterTop,
        CenterBottom,
        CenterLeft,
        CenterRight,
        CenterHorizontal,
        CenterVertical,
        XDistance,
        YDistance,
        XDistanceDrag,
        YDistanceDrag,
        RightDistance,
        BottomDistance,

        NW = TopLeft,
        NorthWest = TopLeft,
        Top = TopCenter,
        TopMiddle = TopCenter,
        NE = TopRight,
        NorthEast = TopRight,
        Right = RightCenter,
        RightMiddle = RightCenter,
        MiddleRight = RightCenter,
        SE = BottomRight,
        SouthEast = BottomRight,
        Bottom = BottomCenter,
        BottomMiddle = BottomCenter,
        SW = BottomLeft,
        SouthWest = BottomLeft,
        Left = LeftCenter,
        LeftMiddle = LeftCenter,
        MiddleLeft = LeftCenter,
        Rotation = Rotate,
        Rotating = Rotate,
        Inside = Center,
        Move = Center,
        AllRotateHandles = Center,
        Interior = Center,
        none = None,
        Outside = None,
        Unknown = None,
        Default = None
    }

    public enum HitTestType
    {
        None,
        Inside,
        EdgeHit,
        Outside = None,
        HitNothing = None
    }

    public enum ViewerRenderMode
    {
        Normal,
        Project,
        ShowView,
        Thumbnail,
        Transparent,
        Wireframe,
        DarkenFrameOnly
    }

    public enum AlignmentMode
    {
        LeftAligned,
        CenterAligned,
        RightAligned,
        TopAligned,
        MiddleAligned,
        BottomAligned
    }

    public enum SpacingDirection
    {
        Horizontal,
        Vertical
    }

    public enum FanMode
    {
        Horizontal,
        Vertical
    }

    public enum CenterMode
    {
        Horizontal,
        Vertical,
        Both
    }
}
