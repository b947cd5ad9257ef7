/*
 * Enumerations for the picture-framing design engine: guides, ornaments, templates, tools, cut
 * settings, text, joins, edges, corners and layers. Many members are aliases that reuse another
 * member's value. Two such names compare equal, and turning the value back into text may give
 * either name.
 */
using System;

#pragma warning disable CA1008
#pragma warning disable SA1649

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
   /// <summary>
   /// Version of a ruler guide. 
   /// </summary>
   public enum GuideDirection
   {
      /// <summary>
      /// Horizontal.
      /// </summary>
      Horizontal,

      /// <summary>
      /// Vertical.
      /// </summary>
      Vertical
   }

   /// <summary>
   /// Version of ruler guide.
   /// </summary>
   public enum GuidePosition
   {
      /// <summary>
      /// Left.
      /// </summary>
      Left,

      /// <summary>
      /// Right.
      /// </summary>
      Right,

      /// <summary>
      /// Top.
      /// </summary>
      Top,

      /// <summary>
      /// Bottom.
      /// </summary>
      Bottom,

      /// <summary>
      /// Middle.
      /// </summary>
      Middle,
      /// <summary>
      /// Center is an alias carrying Middle's value, so a guide set to either compares equal to
      /// both.
      /// </summary>
      Center = Middle
   }

   /// <summary>
   /// No values are given, so members number from zero in declared order and All is the default
   /// value.
   /// </summary>
   public enum OrnamentType
   {
      All,
      Open,
      Closed
   }

   /// <summary>
   /// Values 0 to 3 follow declared order, starting at BottomLeft; this differs from the Corner
   /// enum, where TopLeft is 0.
   /// </summary>
   public enum OrnamentCorner
   {
      BottomLeft,
      BottomRight,
      TopRight,
      TopLeft,
   }

   /// <summary>
   /// All nine names take values 0 to 8 in declared order; none of them is an alias.
   /// </summary>
   public enum OrnamentSide
   {
      Right,
      Top,
      Left,
      Bottom,
      South,
      End,
      High,
      Both,
      Rear
   }

   /// <summary>
   /// The eight anchors run clockwise around a rectangle from TopLeft, taking values 0 to 7 in that
   /// order.
   /// </summary>
   public enum OrnamentAnchor
   {
      TopLeft,
      TopCenter,
      TopRight,
      CenterRight,
      BottomRight,
      BottomCenter,
      BottomLeft,
      CenterLeft
   }

   public enum OrnamentLocation
   {
      Side,
      Corner
   }

   /// <summary>
   /// Eight group kinds numbered 0 to 7 in declared order.
   /// </summary>
   public enum OrnamentGroupType
   {
      LeftRightTops,
      LeftRightCenters,
      LeftRightBottoms,
      TopBottomLefts,
      TopBottomCenters,
      TopBottomRights,
      TopCorners,
      BottomCorners,
   }

   /// <summary>
   /// Explicit values are not contiguous, and five later names are aliases that reuse them, so
   /// Ornamental and OrnamentsTemplate both equal Ornaments (112).
   /// </summary>
   public enum TemplateStyle
   {
      Normal = 101,
      Mixed = 106,
      Fillet = 107,
      Reserved = 108,
      Quad = 111,
      Ornaments = 112,
      VGroove = 802,
      Plugin = 1000,
      Ornamental = Ornaments,
      OrnamentsTemplate = Ornaments,
      PluginTemplate = Plugin,
      MatFillet = Fillet,
      vGrooveMat = VGroove,
      /// <summary>
      /// DoubleMatFillet pins 1001 and each later name adds one, so monoMatShallowFillet is 1002
      /// and CutArtTemplateOverlay is 1012; inserting a name in this run shifts every value after
      /// it.
      /// </summary>
      DoubleMatFillet = 1001,
      monoMatShallowFillet,
      monoMatVGCombo,
      AttachedVGroove,
      MultiSpacerStyle,
      QuadLusterStyle,
      MixedLusterStyle,
      Design,
      TempmateName,
      TemplateDescription,
      RibbonOpening,
      CutArtTemplateOverlay
   }

   /// <summary>
   /// Left and Right are pinned to 0 and 1; Start follows as 2 and each later name adds one, ending
   /// with Down at 10.
   /// </summary>
   public enum ButtonType
   {
      Left = 0,
      Right = 1,
      Start,
      Raise,
      Head,
      Blade,
      Clamp,
      CCW,
      CW,
      Up,
      Down,
      // The cut screen's Cut button stands for the button of the left zone, the zone it shows.
      Cut = Left
   }

   /// <summary>
   /// Values 0 to 28 are each assigned once but listed out of numeric order; for example, Ninety =
   /// 10 comes after ReverseIntricateDrop = 20.
   /// </summary>
   public enum BevelToolType
   {
      Normal = 0,
      RB = 1,
      VG = 2,
      Drop = 3,
      RBDrop = 4,
      Intricate = 16,
      ReverseIntricate = 17,
      VGIntricate = 18,
      IntricateDrop = 19,
      ReverseIntricateDrop = 20,
      Ninety = 10,
      NinetyDrop = 21,
      NormalOutside = 11,
      IntricateOutside = 22,
      NinetyOutside = 23,
      Fillet = 5,
      Source = 6,
      SourceRev = 7,
      VGR = 8,
      VGRIntricate = 9,
      InGroove = 12,
      OutGroove = 13,
      InGrooveIntricate = 14,
      OutGrooveIntricate = 15,
      OutGrooveNinety = 24,
      OutGrooveRB = 25,
      Hinge = 26,
      HingeRev = 27,
      ReverseNinety = 28,
      /// <summary>
      /// Standard and Opening are aliases of Normal (0) and VGroove is an alias of VG (2).
      /// </summary>
      Standard = Normal,
      Opening = Normal,
      VGroove = VG,
      /// <summary>
      /// VGroovePositive pins 29 and every following name takes the next value, so
      /// VGrooveDownCavityLeft is 30; adding a name inside this run renumbers all names after it.
      /// </summary>
      VGroovePositive = 29, VGrooveDownCavityLeft, VGrooveOffsetLeft, VGrooveOffsetRight,
      VGrooveNegative, VGrooveUpCavityLeft, VGrooveDownPositive, VGrooveUpPositive, PositiveHinge,
      NegativeHinge, ClassicLeft, TriDensityLeft, TrianglesLeft, MetricTrianglesLeft, Inside,
      TrianglesRight, VGrooveDownNegative, ReverseHinge, Rebate, VCutTorriro, VCutTorriroTri,
      VRouteTorriroTri, Bevel45OutsideBoxCutMDF, Bevel45OutsideBox, Bevel45MDFMaterialT,
      Bevel45BoardMaterialT, WBCCW, WBCW, VEE45CW, VEE45CCW, WBCCWLegacy, BevelBlade, BevelKnife,
      FrontTangentialPlunge, FrontPlunge, Outside45, FrontDropPlunge, V, VDrop, Reverse,
      DropReverseSlice, Outside, DropReverseCut, FrontDropReverseSlice, FrontOutsidePlunge, Forward,
      Plunge, DropPlunge, GrooveUSA, VUSA, V135, V90Pad, Groove, GrooveRUSA, V90, GrooveR, BI30,
      BI37, BI45, BI60, SlopeVerticalFromBottom, UndercutVerticalFromBottom,
      ChamferVerticalFromBottom, SlopeVerticalFromTop, ChamferVerticalFromTop, Hinge_Left,
      Hinge_Right, BevelChamfer22, BevelChamfer45, BevelCut22, BevelCut45, Unbeveled,
      Positive_Flush_Cut_mm, Positive_Flush_Cut_Inch, Positive_Flush_Came_Profile,
      Positive_Flush_Cut_Disk, Hing_cw22, Hing_ccw22, Bevel_cw00, Bevel_ccw00, BevelNine_cw00,
      BevelNine_ccw00, Guide, Straight, LetterMatOpeningWithBevel2, None, Line
   }

   /// <summary>
   /// Only seven distinct values exist; the other names are aliases, so Vinyl and VinylCut both
   /// equal VinylOpening (25).
   /// </summary>
   public enum PenToolType
   {
      Pen = 9,
      DebossWide = 8,
      DebossMed = 14,
      DebossThin = 15,
      VinylDrop = 24,
      VinylOpening = 25,
      Crease = 28,
      PenCut = Pen,
      CreaseCut = Crease,
      DebossOut = DebossWide,
      DebossCut = DebossMed,
      DebossIn = DebossThin,
      Vinyl = VinylOpening,
      Vinyl2 = VinylDrop,
      VinylCut = VinylOpening
   }

   /// <summary>
   /// Three distinct values 0 to 2; the seven other names are aliases of them, and Switch (0) is
   /// the default.
   /// </summary>
   public enum CutFromFrontUsage
   {
      Switch = 0,
      AlwaysFrontBlade = 1,
      AlwaysNormalBlade = 2,
      Never = AlwaysNormalBlade,
      Always = AlwaysFrontBlade,
      SwitchBetween = Switch,
      SwitchOnHold = Switch,
      DisableCutFromFront = AlwaysNormalBlade,
      AllowAlways = AlwaysFrontBlade,
      AllowQuickSwitch = Switch
   }

   public enum OutsideShape
   { 
      None,  // default calculates shape, widths, heights, ReturnSizes
      Rectangle,  //  Square or rectangle (does not calculate shape),
      Oval,  //  Oval (does not calculate shape),
      Other,
   }

   /// <summary>
   /// Below is an alias of Horizontal.
   /// </summary>
   public enum FontDirection
   {
      Horizontal,
      Vertical,
      Below = Horizontal
   }

   public enum FontAlignment
   {
      Left,
      Right,
      Center
   }

   /// <summary>
   /// Both is an alias of Either, so the two compare equal.
   /// </summary>
   public enum JoinPointType
   {
      Start,
      End,
      Either,
      Both = Either
   }

   /// <summary>
   /// Unspecified shares 0 with None, which is also the default value.
   /// </summary>
   public enum ChangeDirection
   {
      None,
      Horizontal,
      Vertical,
      Unspecified = None
   }

   public enum Edge
   {
      Left,
      Right,
      Top,
      Bottom,
   }

   /// <summary>
   /// TopLeft is 0 here but 3 in OrnamentCorner, so a value cannot be cast between the two corner
   /// enums.
   /// </summary>
   public enum Corner
   {
      TopLeft,
      TopRight,
      BottomLeft,
      BottomRight
   }

   /// <summary>
   /// None shares 0 with StartStart, so a default value reads as both; TangentJoin equals EndStart
   /// and MitreJoin equals EndEnd.
   /// </summary>
   public enum EntityJoinType
   {
      StartStart,
      StartEnd,
      EndStart,
      EndEnd,
      TangentJoin = EndStart,
      MitreJoin = EndEnd,
      None = StartStart
   }

   /// <summary>
   /// Every member has an explicit value from 0 to 21, each used once, so reordering the lines
   /// leaves the numbers unchanged.
   /// </summary>
   public enum CATypes
   {
      caLine = 0,
      caArc = 1,
      caContLine = 2,
      caCircle = 3,
      caEllipse = 4,
      caEllipArc = 5,
      caSpline = 6,
      caStart = 7,
      caStop = 8,
      caStartFOF = 9,
      caStartFOR = 10,
      caStartVG = 11,
      caStartRB = 12,
      caStartOS = 13,
      caStartOG = 14,
      caStartIG = 15,
      caStartFF = 16,
      caStartRF = 17,
      caStartFDF = 18,
      caStartRDF = 19,
      caStartOF = 20,
      caSplineEnd = 21
   }

   /// <summary>
   /// There are only two values: Top and five aliases share 0, while Bottom and BottomLayer share
   /// 1.
   /// </summary>
   public enum PositioningLayer
   {
      Top,
      Bottom,
      TopLayer = Top,
      BottomLayer = Bottom,
      Front = Top,
      PreverseRoot = Top,
      Mat1 = Top,
      Outside = Top
   }
}
