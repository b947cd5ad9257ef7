/*
 * Declares the design engine's shared constants: a default configuration section name and value
 * sets for tools, bevels, cut types, circuit entities, machine interface types and polygon
 * clipping. ConvertConfig uses CfgType.label as its default section name and uses BimType to pick
 * a baseline file. Most members take implicit values from their position, so inserting or
 * reordering a member changes the integer of every later member. Alias members such as Bevel =
 * Normal add no new value and share the value of their target.
 */
using System;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine
{
	#region Constants
    /// <summary>
    /// CfgType.label is the default cfgType argument of ConvertConfig's Load and Save, so calls
    /// that omit it read and write that section; it must stay const to serve as a default parameter
    /// value.
    /// </summary>
    public struct CfgType
    {
        /// <summary>
        /// The default section name used for tool settings in configuration files.
        /// </summary>
        public const string label = "Default";
    }
	/// <summary>
	/// Values follow position, so Normal is 0, Front is 2 and ctTroubleshooting is 23. The aliases
	/// at the end make Bevel 0 and Front45 2, and parsing either alias name gives the same value as
	/// its target.
	/// </summary>
	public enum ConfigType { Normal, Deep, Front, Intricate, Ninety, Deboss, Pen, Vinyl, Crease,
        Engrave, GlassEngrave, PlungeEngrave, Relief, Standard, Standard45Plus,
        /// <summary>
        /// The ct-prefixed members have their own values apart from the unprefixed ones, e.g.
        /// ctDeep is 18 while Deep is 1.
        /// </summary>
        ctBevel, ctDeboss, ctDebossDelay, ctDeep, ctHardware, ctIntricate, ctNinety, ctPen,
        ctTroubleshooting,
        // The configs window and the converters name the standard bevel tool and the front tool
        // so too.
        Bevel = Normal, Front45 = Front
    };
    /// <summary>
    /// Factory is 0, so an unassigned ConfigLoadType field holds Factory.
    /// </summary>
    public enum ConfigLoadType { Factory, User, All };
    public enum ToolType
    {
        /// <summary>
        /// The numeric values are explicit, so the integers stored for tools stay fixed when
        /// members are added.
        /// </summary>
        None = -1, Bevel = 0, Ninety = 1, Intricate = 2, Deboss = 3, Pen = 4, Vinyl = 5, Deep = 6, DaVinci = 7, Original = 8, Crease = 9, Front = 10, HalfNinety = 11,
        /// <summary>
        /// Ablation takes the next implicit value after HalfNinety, 12, and each later member
        /// counts up from there. Only the members up to HalfNinety keep their integers when a
        /// member is inserted into this list.
        /// </summary>
        Ablation, BevelCutter, Beveler, Blade, BladeDrag, BladeOffset, BladeTangential, Border,
        BottomSpindle, Boxer, C65, CMCTool, CMTEnhanced, Corner, CreaseRouter, Custom, CutArt,
        CutTool45, CutTool52, DB, DT, DebossTool, DeepCut, DeepEngrave, E45, Emboss, Empty,
        Engraving, F45, Foam, FortyFive, Front45, Front45Tool, FrontCut, FrontDeepRout, FrontNinety,
        FrontTool, FullDepth, GLV, Gluing, HingeCutter, Inside, Knife, Letter, Liner, Masker,
        MultiPenDeboss, Nibbler, NinetyBevel, NinetyDegree, Normal, Object, Outside, PenEngraver,
        PenMount, PrecisionKnife, RectCut, ReversedToolFrame1, ReversedToolFrame2, RightCutter,
        RoundArt, Router, RoutingHinge, Scorer, SolidCutter, Spindle, Spotting, Spur, StdOpening,
        Straight, Straight45, Straight90, ToolFrame1, ToolFrame2, TopSpindle, Trimmer, Unknown,
        Unspecified, V45, V52, V60, VGroove, VGrooveLeft, VGrooveRight, VerticalNine, Vgroove120,
        Vgroove120_45, Vgroove45, Vgroove45_52, Vgroove60, Vgroove90, VgrooveExtCut45,
        VinylCharacter, VinylCutter, VinylCutterRC1, VinylCutting, VinylKnife, VinylStandardDie,
        VinylTorriroDie, eDeep, eIntricate, piCrease, piDeboss, piFillet, piNinetyDegreeKnife,
        piPlasmaPen, piPointedKnife, piSurfaceKnife, piTangKnife, piVinyl
    };
    /// <summary>
    /// Every member is implicit, so Normal is 0 and is what an unassigned BevelType holds, not None
    /// or NotSet.
    /// </summary>
    public enum BevelType
    {
        Normal, RB, VG, Drop, RBDrop, Fillet, Source, SourceRev, DebossWide, Pen, Ninety, NormalOutside, IntricateOutside, NinetyOutside, InGroove, OutGroove, DebossMed, DebossThin, Intricate,
        ReverseIntricate, VGIntricate, IntricateDrop, ReverseIntricateDrop, NinetyDrop, InGrooveIntricate, OutGrooveIntricate, VinylDrop, VinylOpening, OutGrooveNinety, OutGrooveRB, Crease,
        ReverseNinety,
        /// <summary>
        /// Angled is 32, one past ReverseNinety at 31; inserting any member above it shifts all of
        /// these values.
        /// </summary>
        Angled, Back, Back2, Back3, Back4, Back5, Backup, BackupDrop, BackupDropSquared,
        BackupSquared, BevelRect, Beveled, BeveledSquared, BrownFilletRoundBevel, Chisel,
        ChiselInside, ChiselOutside, ChiselOutsideEdge, ChiselOutside_Boss, Crease2, Crease3,
        CreaseStrafe, CreaseWheel, Crease_Ablator, Cut, CutBevel, CutInside, CutOutside, Deboss,
        Deboss2, Deboss3, DebossArtGraphics, DebossHalfStepDownWards, DebossHalfStepUpWards,
        DebossReverse, DebossText, DebossUpWards, DeboweFine, DeboweHeavy, DeboweMedium, Default,
        DoubleBevelDrop, DoubleBevelOutside, DoubleBevelVGroove, DoubleFlute, Dragged, Draw, Drop2,
        Drop3, DropFlatBottom, DropFlatBottomFromMaterial2Steps, DropFlatTop,
        DropFlatTopFromMaterial2Steps, EasedEdge, Engrave, FirstBeveler, FitToolOrbital, Flat,
        FlatBottomFromMaterial2Steps, FlatBottomUp, FlatTopUp, Flush, Flute, FluteAndRoute,
        FluteAndRouteBevel, FlutedAndRouted, FlutedBevel, Forward, Forward2, FourSideDrop,
        FourSideOutside, FourSideVGroove, FromMaterial2Steps, Guide, Hollowed, InsideVee,
        IntricateAngular, IntricateAngularMedium, IntricateRound, IntricateSquared,
        IntricateSquaredMedium, L, LetterMatOpeningWithBevel2, LetterMatOpeningWithBevel3,
        LetterMatOpeningWithBevel4, LetterMatOpeningWithBevel5, LetterMatOpeningWithBevel6,
        LetterMatOpeningWithBevel7, LineChiselOutside, LineCut, LineCutBevel, LineCutInside,
        LineCutOutside, LineRout, LineRoutAndReverse, Mat, NinetyBevel, NinetyBevelDrop,
        NinetyBevelEnd, NinetyBevelOut, NinetyCut, NinetyDegree, NinetyDegreeExtended,
        /// <summary>
        /// None, NotSet, Default, Unknown and Unspecified are separate members with separate
        /// values, so a comparison against one does not match the others.
        /// </summary>
        NinetyVGroove, Ninety_NoSteering, NoBevel, NonReversePicture, None, NotSet, O, Out2, Out3,
        Outside, Outside90, OutsideBevel1, OutsideBevel2, OutsideBevel3, OutsideFixedImp,
        Outside_Non_Blinded, Oval, PastMaterial1StepExtended, PastMaterial2Steps, PastMaterial3Step,
        PastMaterial4Steps, Pen1, PenHalfTone, PenLine, Point, RectInBevel, Rectangle, RemoveBevel,
        RemoveBevelEx, RevDrop, RevDrop2, RevNonReversePicture, RevVGroove, Reverse, Reverse2,
        ReverseBeveler, ReverseDrop, ReverseIntricateRound, ReverseLiner, ReverseScoop,
        ReverseScorer, Round, RoundBevel, RoundIn, RoundInDrop, RoundOverBevel, Rout,
        RoutAndReverse, RoutingBladeDrop, SecondBeveler, Shovel, SingleFlute, Square, Steep,
        Straight, ThirdBeveler, ToMaterial, ToMaterial1StepExtended, Unknown, Unspecified, V52,
        VCarve, VGR, VGRIntricate, VGroove, VGrooveSquared, VariableDeboss, Vertical,
        VerticalReverseShadow, Vinyl, Vinyl2, VinylHole, VinylStandardDie, VinylTorriroDie,
        ZeroSteep
    };
    /// <summary>
    /// The layer CutType - 
    /// Normal (Normal tool), RB - RotBlade, VG - VGroover, Drop
    /// </summary>
    public enum CutAsBevel { Normal, RB, VG, Drop, DebossWide, Pen, Ninety, TwoLayer, DebossMed, DebossThin, Intricate, RI, VGI, DropInt, TwoLayerInt, DropNinety, TwoLayerNinety, VinylDrop, VinylOpening, Original, Crease, RevDrop, RevDropInt,
        /// <summary>
        /// Normal, RB, VG and Drop have the same values as in BevelType, but later shared names do
        /// not. DebossWide is 4 here and 8 in BevelType, so casting CutAsBevel.DebossWide to
        /// BevelType by integer gives RBDrop. A60Right45A is 23, one past RevDropInt.
        /// </summary>
        A60Right45A, Ablation, AllDefaultBevel, AllDefaultFlatBevel, AllDefaultFlatUsed,
        AllDefaultUsed, Auto, BEVEL_DOWN, BEVEL_OUT, BEVEL_UP, BackingGlass, BackingGlassRecut,
        Bevel, BevelBlade, BevelDrop, ChannelCutLeft, ChopCut, CornerCut, CornerOpenInside,
        CornerOpenOutside, CornerRecut, CornerScore, Cut, CutAcrylic, DCutLeft, DCutRight,
        DOT_COUNTER_CLOCKWISE_TANGENTIAL, DOUBLE_CONTOUR, DOUBLE_VEE, Deboss_FL, Deboss_M,
        Deboss_Med, Deboss_NR, Deboss_Thin, Deboss_Wide, Default, Double, DoubleTwoLayer, DropLeft,
        DropRight, FirstBevel, FractionAsLine, GROOVE, INTRICATEDROP, ImageCut, ImageCutRecut,
        IntricateDrop, IntricateInvert, IntricateNormal, IntricateOpenMat, IntricateOutside,
        IntricateRound, KeilCutLeft, Letter, Mixed, Multi, NinetyBevel, NinetyDrop,
        NinetyInvert, NinetyNormal, NinetyNormalInvert, NinetyOutside, NormalDrop, NormalIntricate,
        NormalInvert, OpenInside, OpenMat, OpenOutside, PenColor, Recut, ReverseBevel, ReverseDrop,
        ReverseIntricate, ReverseIntricateInvert, ReverseIntricateNormal, ReverseNinety,
        ReverseNormal, RightSquareA15LeftDrop, RightZeroLeftDrop, RoundBevel, SINGLE_SHARED_LAYER,
        Score, Scribing, SecondBevel, SecondFlatBevel, Spline, StandardOpening, SteepBevel,
        ThinFractionAsLiner, ThinFractionAsLinerFlat, ThinFractionBevel, ThinFractionToLine,
        ThirdBevel, ThirdFlatBevel, ThirdSlot, Triple, TripleTwoLayer, UpperLeftCutAsDrop,
        UpperLeftCutAsDropTwoLayerConversion, UpperLeftCutAsNormal,
        UpperLeftCutAsNormalTwoLayerConversion, UpperLeftCutAsPen, UpperLeftCutAsVGroove,
        UpperLeftCutAsVGrooveTwoLayerConversion, UseNative, UsePenColor, VD, VD_FC, VG35,
        VGFreehand, VG_FC, VGroove, VGroove45, VGrooveIntricate, VGrooveTriple, Vinyl, VinylColor,
        Wide, Zero, ZeroFlatAsFractionBevel, ZeroFlatBevel, ZeroSteepAsFractionBevel,
        /// <summary>
        /// NORMAL aliases Normal, value 0, so the two names compare equal.
        /// </summary>
        ZeroSteepAsThinFractionBevel, ZeroSteepBevel, NORMAL = Normal
    };
    public enum CircuitEntityDirection { Clockwise, CounterClockwise,
        /// <summary>
        /// The two aliases share the value 1 with CounterClockwise, so Reverse takes 2. Clockwise
        /// is 0 and is the default.
        /// </summary>
        COUNTER_CLOCKWISE = CounterClockwise, Counterclockwise = CounterClockwise, Reverse
    }
    public enum CircuitEntityType { Start, Line, Arc, EllipticalArc, Ellipse, Spline,
        /// <summary>
        /// POINT (10) and Point (12) are separate members. ARC, EllipArc and LINE below are aliases
        /// of Arc, EllipticalArc and Line instead.
        /// </summary>
        Backup, Bezier, Curve, Cutter, POINT, Path, Point, Probe, RefPoint, Tool,
        ARC = Arc, EllipArc = EllipticalArc, LINE = Line
    }
    /// <summary>
    /// ConvertConfig.RecreateFromBaseline maps ISA and USB to baseline5000.dat, USB3 and USB4 to
    /// baseline8000.dat, WizUSB to baseline_ecu.dat, EclipsePro and EclipseCL to baselinepro.dat,
    /// and EclipseXL to baselinexl.dat. Every other member falls back to baseline8000.dat.
    /// </summary>
    public enum BimType { ISA, USB, DEV, USB3, USB4, NONE, ZUND, EclipseXL, EclipsePro, EclipseCL, WizUSB, Flex,
        /// <summary>
        /// NONE (5) and Unknown are distinct members, and both get the baseline8000.dat default in
        /// RecreateFromBaseline.
        /// </summary>
        AtlusHPGL, BIM1, BIM2, BIM3, BIM4, BIM9000, DesignPlug, FourPointFiveAxisRouter, IOIF,
        Marker, Net410, Net532, PackagingPLotter, Quixcell, SawBlade,
        ThreePointFiveAndFourAxisRouter, ThreePointFiveAxisRouter, Unknown, UserHPGL, Wallaby,
        hp7475, iCut3d, iCut3dXL
    }
    /// <summary>
    /// EvenOdd puts a point inside when a ray from it crosses the outline an odd number of times.
    /// NonZero puts it inside when the winding count is not zero, so overlapping loops drawn in the
    /// same direction stay filled.
    /// </summary>
    public enum PolyFillType { EvenOdd, NonZero }
    public enum PolyType { Subject, Clip }
    /// <summary>
    /// Difference is the only operation here whose result depends on operand order; Intersection,
    /// Union and Xor are symmetric.
    /// </summary>
    public enum ClipType { Intersection, Union, Difference, Xor }
    /// <summary>
    /// Direction and EdgeSide are internal, so they can be used only within this assembly.
    /// </summary>
    internal enum Direction { RightToLeft, LeftToRight }
    internal enum EdgeSide { Left, Right }
    /// <summary>
    /// Flags members are single bits so they can be combined with bitwise OR.
    /// </summary>
    [Flags]
    internal enum OrientationFlag { Empty = 0, Clockwise = 1, CW = 2, ForwardBound = 4, Top = 8, BottomMinima = 16 }
    /// <summary>
    /// Both equals Left | Right, which is 3.
    /// </summary>
    [Flags]
    internal enum Protects { None = 0, Left = 1, Right = 2, Both = 3 }
    #endregion
}
