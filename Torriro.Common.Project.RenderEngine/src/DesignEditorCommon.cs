/*
 * Shared delegate signatures and enums for the design editor, trace screen and viewer, plus a few
 * template numbers. Many enums add alias members that reuse an earlier member's value. An alias
 * and its target are therefore the same value at run time: a stored TraceMode.Select cannot be
 * told apart from TraceMode.Draw, and a switch cannot list both as separate cases.
 */
using System.Drawing;
using System.IO;

namespace Torriro.Common.Project.RenderEngine
{
    public delegate void GetInputValueHandler(object sender, GetInputArgs e);
    public delegate void PictureDeletedEventHandler(object sender, PictureDeletedEventArgs e);
    public delegate void RegionChangedEventHandler(object sender, RegionChangedEventArgs e);
    public delegate void WizTabItemEventHandler(object sender, WizTabItemEventArgs e);

    /// <summary>
    /// ScanPage shares Camera's value 1, so a page scan is handled exactly as a camera image.
    /// </summary>
    public enum ImageSource
    {
        None,
        Camera,
        File,
        Server,
        ScanPage = Camera
    }

    /// <summary>
    /// The aliases map one to one: Width is Horizontal (0), Height is Vertical (1) and
    /// UseDesignHeight is Both (2).
    /// </summary>
    public enum LayerDimension
    {
        Horizontal,
        Vertical,
        Both,
        Width = Horizontal,
        Height = Vertical,
        UseDesignHeight = Both
    }

    public enum ExtendLineMode
    {
        None,
        Orthogonal,
        MaintainSlope
    }

    public enum DragDataType
    {
        None,
        Images,
        Opening
    }

    /// <summary>
    /// The drawing tools are numbered 0 to 5, and the trace panel aliases reuse those values, so
    /// Oval equals DrawEllipse (4).
    /// </summary>
    public enum DrawingMode
    {
        DrawLine,
        DrawArc,
        DrawCurve,
        DrawPolygon,
        DrawEllipse,
        DrawStar,
        // The trace panel's names.
        Line = DrawLine,
        Arc = DrawArc,
        Curve = DrawCurve,
        Polygon = DrawPolygon,
        Oval = DrawEllipse,
        Star = DrawStar
    }

    /// <summary>
    /// Values run consecutively from None at 0. The viewer stores one in each context menu item's
    /// Tag and casts it back in MenuHandler when the item is clicked.
    /// </summary>
    public enum MenuFunction
    {
        None,
        Edit,
        Delete,
        MakeObjectSizeCurrent,
        ChangeTemplate,
        LoadImage,
        LockSize,
        UnlockSize,
        ExplodeFont,
        Group,
        Ungroup,
        RestoreSelection,
        NameSelection,
        Cut,
        Copy,
        Paste,
        AddVGuideLeft,
        AddVGuideMiddle,
        AddVGuideRight,
        AddVGuideOther,
        AddHGuideBottom,
        AddHGuideMiddle,
        AddHGuideTop,
        AddHGuideOther,
        InactivateGuides,
        ActivateGuides,
        InactivateBorders,
        ActivateBorders,
        ApplyBordersTop,
        ApplyBordersBottom,
        Rotate,
        ConvertToCutArt,
        SendToBack,
        AddGuideOther,
        ExplodeCutArt,
        Rotate90 = Rotate
    }

    public enum SelectedObject
    {
        Design,
        Line,
        Arc,
        Spline,
        Ellipse,
        Fragment,
        Circuit,
        Group,
        TapeMeasure,
        Guide
    }

    public enum SnapLocation
    {
        Left,
        Right,
        Top,
        Bottom,
        CenterX,
        CenterY
    }

    /// <summary>
    /// OtherSprite is Element (0) and WorkspaceEdge is Outside (3).
    /// </summary>
    public enum SnapTargetType
    {
        Element,
        Borders,
        Guide,
        Outside,
        Layer,
        Circuit,
        Point,
        ExactMatch,
        OtherSprite = Element,
        WorkspaceEdge = Outside
    }

    public enum TraceElementType
    {
        Circuit,
        TapeMeasure,
        Guide
    }

    /// <summary>
    /// Only the first ten members, 0 to 9, are distinct modes. Default, Select, NewDesign,
    /// FromImageAndCanvas, Temporary and DrawTemporary all equal Draw (0), so a mode read back can
    /// only be compared against those ten base values.
    /// </summary>
    public enum TraceMode
    {
        Draw,
        Edit,
        MirrorLine,
        SetBevels,
        OrderCuts,
        ChangeStart,
        LetterMat,
        Vectorize,
        Ornament,
        SplitLine,
        Default = Draw,
        Select = Draw,
        // The trace screen's names: a new or drawn design is drawn, a loaded one edited; the
        // start points are snapped in the cut order screen; letters are placed as a letter mat.
        NewDesign = Draw,
        FromImageAndCanvas = Draw,
        Temporary = Draw,
        DrawTemporary = Draw,
        Design = Edit,
        Letter = Edit,
        Mirror = MirrorLine,
        Split = SplitLine,
        SetBevel = SetBevels,
        SnapOrder = ChangeStart,
        FragOrnament = Ornament,
        BarcodeLetterMat = LetterMat,
        SelectLetterMat = LetterMat
    }

    public enum TraceMouseState
    {
        None,
        GuideMove,
        GuideNew,
        TapeMove,
        Draw,
        MoveObject,
        MoveSegment,
        MovePoint,
        Resize,
        Rotate,
        Pan
    }

    /// <summary>
    /// Modify and Selected are both ElementChange, so neither of them matches SelectionChange.
    /// </summary>
    public enum TraceUndoType
    {
        ElementChange,
        ElementAdd,
        ElementDelete,
        DesignChange,
        LetterMatChange,
        ImageChange,
        SelectionChange,
        LayerChange,
        Modify = ElementChange,
        Selected = ElementChange
    }
    
    public enum EntityConnection
    {
        None,
        StartStart,
        StartEnd,
        EndStart,
        EndEnd,
    }

    public enum EntityHandle
    {
        Start,
        Mid1,
        Mid2,
        End,
        Left,
        Right,
        Top,
        Bottom,
        // The handles of reference points count from here.
        MovePt1,
        /// <summary>
        /// None comes right after MovePt1, which makes its value 9.
        /// </summary>
        None
    }

    public enum EntityPoints
    {
        All,
        Ends,
    }

    /// <summary>
    /// The two tape measure handle enums number their members differently. Here Location1 to None
    /// are 0 to 2, while TapeMeasureHandles sets Location1 to 6 and Location2 to 2. A value cast
    /// from one enum to the other therefore names a different handle or none.
    /// </summary>
    public enum TraceTapeMeasureHandle { Location1, Location2, None }
    public enum TapeMeasureHandles { Location1 = 6, Location2 = 2, ObjectMove = 9, None = 10 }

    /// <summary>
    /// Only Touch (1) is distinct; Target, Default, Blank and ThemeColor1 are all Normal (0).
    /// </summary>
    public enum WizViewerStyle
    {
        Normal,
        Touch,
        Target = Normal,
        Default = Normal,
        Blank = Normal,
        ThemeColor1 = Normal
    }

    /// <summary>
    /// The handle points of an opening from its top-left corner clockwise, in the order of
    /// HandleLocation.
    /// </summary>
    public enum ElementHandles { TopLeft, Top, TopRight, Right, BottomRight, Bottom, BottomLeft, Left }

    /// <summary>
    /// The locale string numbers of the size, position and angle labels.
    /// </summary>
    public enum LocID { X = 1155, Y = 1156, Width = 1174, Height = 1175, AngleDiplay = 18838 }

    /// <summary>
    /// The numbers of the templates the viewer converts between mat, V-groove and fillet.
    /// </summary>
    public static class TemplateId
    {
        public const int MonoMat = 101;
        public const int MonoMatVGroove = 106;
        public const int MonoMatShallowFillet = 107;
    }

}
