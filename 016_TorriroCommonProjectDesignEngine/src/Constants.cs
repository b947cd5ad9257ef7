using System;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine
{
	#region Constants
    public struct CfgType
    {
        /// <summary>
        /// The default section name used for tool settings in configuration files.
        /// </summary>
        public const string label = "Default";
    }
	public enum ConfigType { Normal, Deep, Front, Intricate, Ninety, Deboss, Pen, Vinyl, Crease };
    public enum ConfigLoadType { Factory, User, All };
    public enum ToolType
    {
        /// <summary>
        /// The numeric values are explicit, so the integers stored for tools stay fixed when
        /// members are added.
        /// </summary>
        None = -1, Bevel = 0, Ninety = 1, Intricate = 2, Deboss = 3, Pen = 4, Vinyl = 5, Deep = 6, DaVinci = 7, Original = 8, Crease = 9, Front = 10, HalfNinety = 11
    };
    public enum BevelType
    {
        Normal, RB, VG, Drop, RBDrop, Fillet, Source, SourceRev, DebossWide, Pen, Ninety, NormalOutside, IntricateOutside, NinetyOutside, InGroove, OutGroove, DebossMed, DebossThin, Intricate,
        ReverseIntricate, VGIntricate, IntricateDrop, ReverseIntricateDrop, NinetyDrop, InGrooveIntricate, OutGrooveIntricate, VinylDrop, VinylOpening, OutGrooveNinety, OutGrooveRB, Crease,
        ReverseNinety
    };
    /// <summary>
    /// The layer CutType - 
    /// Normal (Normal tool), RB - RotBlade, VG - VGroover, Drop
    /// </summary>
    public enum CutAsBevel { Normal, RB, VG, Drop, DebossWide, Pen, Ninety, TwoLayer, DebossMed, DebossThin, Intricate, RI, VGI, DropInt, TwoLayerInt, DropNinety, TwoLayerNinety, VinylDrop, VinylOpening, Original, Crease, RevDrop, RevDropInt };
    public enum CircuitEntityDirection { Clockwise, CounterClockwise }
    public enum CircuitEntityType { Start, Line, Arc, EllipticalArc, Ellipse, Spline }
    public enum BimType { ISA, USB, DEV, USB3, USB4, NONE, ZUND, EclipseXL, EclipsePro, EclipseCL, WizUSB, Flex }
    public enum PolyFillType { EvenOdd, NonZero }
    public enum PolyType { Subject, Clip }
    public enum ClipType { Intersection, Union, Difference, Xor }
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
