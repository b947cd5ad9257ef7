/*
 * Declares shared enum types for browsing, editor actions and panels, job views, status and mode
 * flags, curve kinds, launch purposes, package import results, display options, turn policies and
 * layer direction. Some enums give explicit numbers, so their values stay fixed if members are
 * reordered. The rest number implicitly from zero in declaration order.
 */
namespace Torriro.Designer.Business
{
    public enum BrowseViewMode
    {
        Thumbnails  = 0,
        Details     = 1
    }

    public enum BrowseMode
    {
        Total       = 0,
        CutArt      = 1,
        Box         = 2,
        Ornaments   = 3,
        Projects    = 4,
        Layouts     = 5
    }

    public enum EditorAction
    {
        None = 0,
        CameraCapture = 1
    }

    /// <summary>
    /// Numbering starts at 1, so default(JobViewMode), which is 0, matches no named member.
    /// </summary>
    public enum JobViewMode
    {
        Editor = 1,
        Visualization = 2,
        Trace = 3
    }

    /// <summary>
    /// Each member other than None is a distinct single bit, so values can be combined with OR and
    /// tested with AND; Ping | PingWait gives 0x0005.
    /// </summary>
    public enum POSStatus
    {
        None        = 0x0000,
        Ping        = 0x0001,
        PingStop    = 0x0002,   // ping has stopped
        PingWait    = 0x0004,
        PingAbort   = 0x0008
    }

    public enum POSMode
    {
        None    = 0x00,
        XML = 0x01,
        WZ2 = 0x02
    }

    public enum CurveKind
    {
        Line,
        Bezier
    }

    public enum LaunchMode
    {
        Edit,
        Cut
    }

    public enum EditorPanel           // editor panel types
    {
        Openings,
        PropertiesMat,
        PropertiesTemplate,
        PropertiesVGroove,
        PropertiesGroup,
        PropertiesGrouped,
        PropertiesBorders,
        PropertiesGuides,
        PropertiesTapeMeasures,
        PropertiesLetterMat,
        PropertiesTTF,
        PropertiesCutArt,
        Alignment,
        Advanced,
        AddImages,
        MatFrameRegions,
        ArtRegions,
        Snapshots,
        PropertiesOrnaments
    }

    /// <summary>
    /// Update and Install occupy separate bits, so both can be set at once, giving 0x03.
    /// </summary>
    public enum PackageState
    {
        None = 0x00,
        Update = 0x01,
        Install = 0x02
    }

    public enum PackageImportError
    {
        None,
        PackageEmpty,
        NoPackageID,
        NoLicense,
        MissingFonts,
        MissingFiles,
        ScriptFailure,
        MissingImages,
        MissingLocales
    }

    public enum LaunchType                 // launch purpose
    {
        Configs,
        PathTrace,
        PathTraceCutArt,
        PreviewDesign,
        PreviewLayout,
        PreviewPathTrace,
        DualZoneDesign,
        Nesting,
        NestingBox
    }

    public enum DisplayOption
    {
        Enabled,
        Disabled,
        Hidden
    }

    public enum TurnPolicy
    {
        minority,
        majority,
        right,
        black,
        white
    }

    public enum LayerDirection
    {
        TopDown,
        BottomUp
    }
}
