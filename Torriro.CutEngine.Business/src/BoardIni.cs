/*
 * Reads one machine's motion, tool and timing settings from the Board.dat settings file into
 * memory and answers one depth question from them. Load picks a section from the hardware flavor
 * and axis target. It reads every key with a fallback; several fallbacks come from values read
 * just before them, such as steps per inch or the base acceleration. It then scales a set of
 * speeds and accelerations by percentages, raises any scaled speed that falls below the base
 * speed, and makes sure both overcut values exceed the plunge distance. UpdateBoardSize and IsDeep
 * depend on state that Load sets, so Load should run first.
 */
using System;
using System.IO;

using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.CutEngine.Business
{
	/// <summary>
	/// Holds one section of Board.dat as typed values. Most properties are read-only after Load.
	/// Those with setters let callers override a value in memory only, without touching the file or
	/// the values Load derived from it.
	/// </summary>
	public class BoardIni
	{
		/// <summary>
		/// Remembered by Load so that UpdateBoardSize later writes to the same section that was
		/// read. The constructor presets it and bimTarget, so a write is possible even before any
		/// Load.
		/// </summary>
		private WizHardwareFlavor hardwareFlavor;
		private BimType bimTarget;

		/// <summary>
		/// These four constants are inches. Load multiplies the full-size pair by steps per inch to
		/// get the default board size in steps: 60.75 × 846.5 = 51424.875 and 38.5 × 846.5 =
		/// 32590.25.
		/// </summary>
		public const float FullSizeWidth = 60.75f;
		public const float FullSizeHeight = 38.5f;
		public const float SpaceSaverWidth = 31.75f;
		public const float SpaceSaverHeight = 38.5f;

		private int arcMinStep;
		private int debossArcMinStep;
		/// <summary>
		/// After Load, moveSpeed and ten other cut speeds hold values already scaled by
		/// speedPercent and raised to at least baseSpeed. Sibling fields such as moveXSpeed,
		/// moveYSpeed, cutXSpeed and cutYSpeed keep the raw values read from the file.
		/// </summary>
		private int moveSpeed;
		private int moveXSpeed;
		private int moveYSpeed;
		private int normalArcSpeed;
		private int eightPlyArcSpeed;
		private int normalLineSpeed;
		private int cutXSpeed;
		private int cutYSpeed;
		private int normalNinetyLineSpeed;
		private int normalNinetyArcSpeed;
		private int eightPlyLineSpeed;
		private int eightPlyAccelSpeed;
		private int eightPlyAccelMax;
		private int eightPlyNinetyLineSpeed;
		private int eightPlyNinetyAccelSpeed;
		private int eightPlyNinetyAccelMax;
		private int eightPlyNinetyArcSpeed;
		private int baseSpeed;
		private int rotateSpeed;
		private int rotateAccel;
		private int rotateAccelMax;
		private int debossSpeed;
		private int vinylSpeed;
		private int vinylStartBackup;
		private int vinylEndOvercut;
		private int creaseSpeed;
		private int stepsPerRev;
		private int rotateOrigin;
		private int rotateOriginNinety;
		private int rotateStart;
		private int rotationHomeOffset;
		private int plungeDelay;
		private int ninetyPlungeDelay;
		private int accelSpeed;
		private int moveAccelSpeed;
		private int moveAccelMax;
		private int moveXAccelSpeed;
		private int moveXAccelMax;
		private int moveYAccelSpeed;
		private int moveYAccelMax;
		private int lineAccelSpeed;
		private int lineAccelMax;
		private int cutXAccelSpeed;
		private int cutXAccelMax;
		private int cutYAccelSpeed;
		private int cutYAccelMax;
		private int ninetyAccelSpeed;
		private int ninetyAccelMax;
		private int arcAccelSpeed;
		private int arcAccelMax;
		private int cwBNudge;
		private int ccwBNudge;
		private int cwFNudge;
		private int ccwFNudge;
		private int cwVNudge;
		private int ccwVNudge;
		private int nudgeRot;
		private int depthBase;
		private int tanOvercut;
		private int plungeDist;
		private int arcMinSeg;
		private int maxRotRate;
		private int unplungeNudge;
		private int unplungeRot;
		private int bevelUnplungeBackoff;
		private int ninetyUnplungeBackoff;
		private int unplungeDelay;
		private int ninetyUnplungeDelay;
		private int footUpDelay;
		private int footDownDelay;
		private int ninetyFootUpDelay;
		private int ninetyFootDownDelay;
		private int penUpDelay;
		private int penDownDelay;
		private int creaseUpDelay;
		private int creaseDownDelay;
		private int lowCurveThresh;
		private int highCurveThresh;
		private int stackOffset;
		private int debossLiftThresh;
		private int postPlungeRot;
		private int penSpeed;
		private int deepThresh;
		private int debossTanOvercut;
		/// <summary>
		/// Percent factors that Load applies once to the speeds and accelerations it reads. They
		/// are not applied again when a setter changes one of those values later.
		/// </summary>
		private int speedPercent;
		private int accelPercent;
		private bool disRotate;
		private bool reverseNinetyTool;
		private bool useReservoir;

		/// <summary>
		/// Read first in Load, because the fallbacks for edge tolerance, rail minimum, board size
		/// and pen warning height are all computed from it.
		/// </summary>
		private double stepsPerInch;
		private double edgeTolerance;
		/// <summary>
		/// Declared as double, but Load reads it with GetInt, so it only ever holds a whole number.
		/// </summary>
		private double eightPlyDepth;
		private double railMin;
		private double boardWidth;
		private double boardHeight;
		private double penWarnHeight;
		private double penExcludeLeftDistance;
		private double depthInc;
		private double radTweak;
		private bool doHomeXY;
		private bool doHomeRZ;
		private bool skipPowerCheck;
		private int zAxisSpeed;
		private int zAxisAccel;
		private int zAxisAccelMax;
		private int zBaseSpeed;
		private int zStepsPerInch;
		private int zOffset1;
		private int zOffset2;
		private int zOffset;
		private int moveHeight;
		private int headSeparation1;
		private int headSeparation2;
		private int xPosAdj;
		private int yPosAdj;
		private int xVelAdj;
		private int yVelAdj;
		/// <summary>
		/// The four flex tool indices keep these initial values unless a setter changes them,
		/// because Load never reads them from the file.
		/// </summary>
		private int flexBevelToolIdx = 3;
		private int flexNinetyToolIdx = 2;
		private int flexCreaseToolIdx = 3;
		private int flexPenToolIdx = 1;
		private double plungeRatio;
		private int ninetyVertOffset;
		private int bevelVertOffset;
		private int ocWait;
		private double arcSegmentAngle;
		/// <summary>
		/// These initial values match the fallbacks Load uses, so the timeouts are the same before
		/// and after a Load that finds no key.
		/// </summary>
		private int homeTimeout = 25;
		private int cutTimeout = 5;
		private bool spoofCom;
		private int doublePassCutDepth;

		/// <summary>
		/// Set at the end of Load from a text key. It stays at the enum's default value until then.
		/// </summary>
		private Torriro.CutEngine.Business.ControllerGlobals.ZoneConfigurationType zoneConfiguration;

		/// <summary>
		/// The defaults pick a section before Load runs. UpdateBoardSize called with no Load writes
		/// to the TorriroZ section for the 4.5-axis router target.
		/// </summary>
		public BoardIni()
		{
			this.hardwareFlavor = WizHardwareFlavor.TorriroZ;
			this.bimTarget = BimType.FourPointFiveAxisRouter;
		}

		/// <summary>
		/// Has a setter, so a caller can change the minimum arc step after Load without rereading
		/// the file.
		/// </summary>
		public int ArcMinStep
		{
			get
			{
				return this.arcMinStep;
			}
			set
			{
				this.arcMinStep = value;
			}
		}

		public int DebossArcMinStep
		{
			get
			{
				return this.debossArcMinStep;
			}
		}

		public int MoveSpeed
		{
			get
			{
				return this.moveSpeed;
			}
		}

		/// <summary>
		/// Falls back to moveSpeed as it was read from the file, before speedPercent scaling and
		/// the baseSpeed floor. It is never scaled itself.
		/// </summary>
		public int MoveXSpeed
		{
			get
			{
				return this.moveXSpeed;
			}
		}
		public int MoveYSpeed
		{
			get
			{
				return this.moveYSpeed;
			}
		}

		public int NormalArcSpeed
		{
			get
			{
				return this.normalArcSpeed;
			}
		}

		public int EightPlyArcSpeed
		{
			get
			{
				return this.eightPlyArcSpeed;
			}
			// Assigning here skips the speedPercent scaling and the baseSpeed floor that Load
			// applies to this speed.
			set
			{
				this.eightPlyArcSpeed = value;
			}
		}

		public int NormalLineSpeed
		{
			get
			{
				return this.normalLineSpeed;
			}
		}

		/// <summary>
		/// Falls back to the line speed as it was read from the file, not the scaled one. It is
		/// neither scaled nor raised to baseSpeed.
		/// </summary>
		public int CutXSpeed
		{
			get
			{
				return this.cutXSpeed;
			}
		}
		public int CutYSpeed
		{
			get
			{
				return this.cutYSpeed;
			}
		}

		public int NormalNinetyLineSpeed
		{
			get
			{
				return this.normalNinetyLineSpeed;
			}
		}

		public int NormalNinetyArcSpeed
		{
			get
			{
				return this.normalNinetyArcSpeed;
			}
		}

		public int EightPlyLineSpeed
		{
			get
			{
				return this.eightPlyLineSpeed;
			}
			set
			{
				this.eightPlyLineSpeed = value;
			}
		}

		public int EightPlyAccelSpeed
		{
			get
			{
				return this.eightPlyAccelSpeed;
			}
			set
			{
				this.eightPlyAccelSpeed = value;
			}
		}

		public int EightPlyAccelMax
		{
			get
			{
				return this.eightPlyAccelMax;
			}
			set
			{
				this.eightPlyAccelMax = value;
			}
		}

		public int EightPlyNinetyLineSpeed
		{
			get
			{
				return this.eightPlyNinetyLineSpeed;
			}
		}

		public int EightPlyNinetyAccelSpeed
		{
			get
			{
				return this.eightPlyNinetyAccelSpeed;
			}
			set
			{
				this.eightPlyNinetyAccelSpeed = value;
			}
		}

		public int EightPlyNinetyAccelMax
		{
			get
			{
				return this.eightPlyNinetyAccelMax;
			}
			set
			{
				this.eightPlyNinetyAccelMax = value;
			}
		}

		public int EightPlyNinetyArcSpeed
		{
			get
			{
				return this.eightPlyNinetyArcSpeed;
			}
		}

		/// <summary>
		/// The floor for the scaled speeds. Load raises any of them that ends up below this value
		/// to this value plus 100.
		/// </summary>
		public int BaseSpeed
		{
			get
			{
				return this.baseSpeed;
			}
		}

		public int RotateSpeed
		{
			get
			{
				return this.rotateSpeed;
			}
		}

		public int RotateAccel
		{
			get
			{
				return this.rotateAccel;
			}
		}

		public int RotateAccelMax
		{
			get
			{
				return this.rotateAccelMax;
			}
		}

		public int DebossSpeed
		{
			get
			{
				return this.debossSpeed;
			}
		}

		public int VinylSpeed
		{
			get
			{
				return this.vinylSpeed;
			}
		}

		public int VinylStartBackup
		{
			get
			{
				return this.vinylStartBackup;
			}
		}

		public int VinylEndOvercut
		{
			get
			{
				return this.vinylEndOvercut;
			}
			set
			{
				this.vinylEndOvercut = value;
			}
		}

		public int CreaseSpeed
		{
			get
			{
				return this.creaseSpeed;
			}
		}

		public int StepsPerRev
		{
			get
			{
				return this.stepsPerRev;
			}
		}

		public int RotateOrigin
		{
			get
			{
				return this.rotateOrigin;
			}
		}

		public int RotateOriginNinety
		{
			get
			{
				return this.rotateOriginNinety;
			}
		}

		public int RotateStart
		{
			get
			{
				return this.rotateStart;
			}
		}

		public int RotationHomeOffset
		{
			get
			{
				return this.rotationHomeOffset;
			}
			set
			{
				this.rotationHomeOffset = value;
			}
		}

		public int PlungeDelay
		{
			get
			{
				return this.plungeDelay;
			}
			set
			{
				this.plungeDelay = value;
			}
		}

		public int NinetyPlungeDelay
		{
			get
			{
				return this.ninetyPlungeDelay;
			}
			set
			{
				this.ninetyPlungeDelay = value;
			}
		}

		public int AccelSpeed
		{
			get
			{
				return this.accelSpeed;
			}
			// Changing the base acceleration after Load does not change the move, line, cut,
			// ninety or arc accelerations derived from it, because Load reads those only once.
			set
			{
				this.accelSpeed = value;
			}
		}

		/// <summary>
		/// Scaled by accelPercent in Load. The X and Y move accelerations and the move maximum fall
		/// back to the value before scaling.
		/// </summary>
		public int MoveAccelSpeed
		{
			get
			{
				return this.moveAccelSpeed;
			}
		}

		public int MoveAccelMax
		{
			get
			{
				return this.moveAccelMax;
			}
		}

		public int MoveXAccelSpeed
		{
			get
			{
				return this.moveXAccelSpeed;
			}
		}

		public int MoveXAccelMax
		{
			get
			{
				return this.moveXAccelMax;
			}
		}

		public int MoveYAccelSpeed
		{
			get
			{
				return this.moveYAccelSpeed;
			}
		}

		public int MoveYAccelMax
		{
			get
			{
				return this.moveYAccelMax;
			}
		}

		/// <summary>
		/// Scaled by accelPercent. LineAccelMax and the cut X and Y accelerations fall back to the
		/// value before scaling and are not scaled themselves.
		/// </summary>
		public int LineAccelSpeed
		{
			get
			{
				return this.lineAccelSpeed;
			}
		}

		public int LineAccelMax
		{
			get
			{
				return this.lineAccelMax;
			}
		}

		public int CutXAccelSpeed
		{
			get
			{
				return this.cutXAccelSpeed;
			}
		}

		public int CutXAccelMax
		{
			get
			{
				return this.cutXAccelMax;
			}
		}

		public int CutYAccelSpeed
		{
			get
			{
				return this.cutYAccelSpeed;
			}
		}

		public int CutYAccelMax
		{
			get
			{
				return this.cutYAccelMax;
			}
		}

		public int NinetyAccelSpeed
		{
			get
			{
				return this.ninetyAccelSpeed;
			}
		}

		public int NinetyAccelMax
		{
			get
			{
				return this.ninetyAccelMax;
			}
		}

		public int ArcAccelSpeed
		{
			get
			{
				return this.arcAccelSpeed;
			}
		}

		public int ArcAccelMax
		{
			get
			{
				return this.arcAccelMax;
			}
		}

		public int CwBNudge
		{
			get
			{
				return this.cwBNudge;
			}
		}

		public int CcwBNudge
		{
			get
			{
				return this.ccwBNudge;
			}
		}

		public int CwFNudge
		{
			get
			{
				return this.cwFNudge;
			}
		}

		public int CcwFNudge
		{
			get
			{
				return this.ccwFNudge;
			}
		}

		public int CwVNudge
		{
			get
			{
				return this.cwVNudge;
			}
		}

		public int CcwVNudge
		{
			get
			{
				return this.ccwVNudge;
			}
		}

		public int NudgeRot
		{
			get
			{
				return this.nudgeRot;
			}
		}

		public int DepthBase
		{
			get
			{
				return this.depthBase;
			}
		}

		/// <summary>
		/// After Load this is always greater than PlungeDist. A file value at or below it is
		/// replaced with PlungeDist + 10.
		/// </summary>
		public int TanOvercut
		{
			get
			{
				return this.tanOvercut;
			}
		}

		public int PlungeDist
		{
			get
			{
				return this.plungeDist;
			}
		}

		/// <summary>
		/// Read from the ArcMinSegDistSqr key.
		/// </summary>
		public int ArcMinSeg
		{
			get
			{
				return this.arcMinSeg;
			}
		}

		public int MaxRotRate
		{
			get
			{
				return this.maxRotRate;
			}
		}

		public int UnplungeNudge
		{
			get
			{
				return this.unplungeNudge;
			}
		}

		public int UnplungeRot
		{
			get
			{
				return this.unplungeRot;
			}
		}

		public int BevelUnplungeBackoff
		{
			get
			{
				return this.bevelUnplungeBackoff;
			}
		}

		public int NinetyUnplungeBackoff
		{
			get
			{
				return this.ninetyUnplungeBackoff;
			}
		}

		public int UnplungeDelay
		{
			get
			{
				return this.unplungeDelay;
			}
		}

		public int NinetyUnplungeDelay
		{
			get
			{
				return this.ninetyUnplungeDelay;
			}
		}

		public int FootUpDelay
		{
			get
			{
				return this.footUpDelay;
			}
		}

		public int FootDownDelay
		{
			get
			{
				return this.footDownDelay;
			}
		}

		public int NinetyFootUpDelay
		{
			get
			{
				return this.ninetyFootUpDelay;
			}
		}

		public int NinetyFootDownDelay
		{
			get
			{
				return this.ninetyFootDownDelay;
			}
		}

		public int PenUpDelay
		{
			get
			{
				return this.penUpDelay;
			}
		}

		public int PenDownDelay
		{
			get
			{
				return this.penDownDelay;
			}
		}

		public int CreaseUpDelay
		{
			get
			{
				return this.creaseUpDelay;
			}
		}

		public int CreaseDownDelay
		{
			get
			{
				return this.creaseDownDelay;
			}
		}

		public int LowCurveThresh
		{
			get
			{
				return this.lowCurveThresh;
			}
		}

		public int HighCurveThresh
		{
			get
			{
				return this.highCurveThresh;
			}
		}

		public int StackOffset
		{
			get
			{
				return this.stackOffset;
			}
		}

		public int DebossLiftThresh
		{
			get
			{
				return this.debossLiftThresh;
			}
		}

		public int PostPlungeRot
		{
			get
			{
				return this.postPlungeRot;
			}
		}

		public int PenSpeed
		{
			get
			{
				return this.penSpeed;
			}
		}

		public int DeepThresh
		{
			get
			{
				return this.deepThresh;
			}
		}

		/// <summary>
		/// Kept above PlungeDist in the same way as TanOvercut: at or below it becomes PlungeDist +
		/// 10.
		/// </summary>
		public int DebossTanOvercut
		{
			get
			{
				return this.debossTanOvercut;
			}
		}

		/// <summary>
		/// Stays as read. The speeds it scales are already multiplied by it, so a caller must not
		/// apply it again.
		/// </summary>
		public int SpeedPercent
		{
			get
			{
				return this.speedPercent;
			}
		}

		public int AccelPercent
		{
			get
			{
				return this.accelPercent;
			}
		}

		public bool DisRotate
		{
			get
			{
				return this.disRotate;
			}
			set
			{
				this.disRotate = value;
			}
		}

		public bool ReverseNinetyTool
		{
			get
			{
				return this.reverseNinetyTool;
			}
		}

		public bool UseReservoir
		{
			get
			{
				return this.useReservoir;
			}
		}

		public double StepsPerInch
		{
			get
			{
				return this.stepsPerInch;
			}
		}

		/// <summary>
		/// When the key is absent it defaults to one thirty-second of steps per inch: 846.5 / 32 =
		/// 26.453125 with the default SPI.
		/// </summary>
		public double EdgeTolerance
		{
			get
			{
				return this.edgeTolerance;
			}
		}

		public double EightPlyDepth
		{
			get
			{
				return this.eightPlyDepth;
			}
		}

		/// <summary>
		/// Defaults to 1.5 × steps per inch, which is 1269.75 with the default SPI.
		/// </summary>
		public double RailMin
		{
			get
			{
				return this.railMin;
			}
		}

		/// <summary>
		/// Set only by Load. UpdateBoardSize writes new values to the file but leaves this field as
		/// it is until the next Load.
		/// </summary>
		public double BoardWidth
		{
			get
			{
				return this.boardWidth;
			}
		}

		public double BoardHeight
		{
			get
			{
				return this.boardHeight;
			}
		}

		/// <summary>
		/// Defaults to 3.5 × steps per inch, which is 2962.75 with the default SPI.
		/// </summary>
		public double PenWarnHeight
		{
			get
			{
				return this.penWarnHeight;
			}
		}

		public double PenExcludeLeftDistance
		{
			get
			{
				return this.penExcludeLeftDistance;
			}
		}

		/// <summary>
		/// The divisor in IsDeep. Changing it changes which thicknesses count as deep.
		/// </summary>
		public double DepthInc
		{
			get
			{
				return this.depthInc;
			}
		}

		public double RadTweak
		{
			get
			{
				return this.radTweak;
			}
			set
			{
				this.radTweak = value;
			}
		}

		public bool DoHomeXY
		{
			get
			{
				return this.doHomeXY;
			}
			set
			{
				this.doHomeXY = value;
			}
		}

		public bool DoHomeRZ
		{
			get
			{
				return this.doHomeRZ;
			}
			set
			{
				this.doHomeRZ = value;
			}
		}

		public bool SkipPowerCheck
		{
			get
			{
				return skipPowerCheck;
			}
			set
			{
				skipPowerCheck = value;
			}
		}

		public int ZAxisSpeed
		{
			get
			{
				return this.zAxisSpeed;
			}
			set
			{
				this.zAxisSpeed = value;
			}
		}

		public int ZAxisAccel
		{
			get
			{
				return this.zAxisAccel;
			}
			set
			{
				this.zAxisAccel = value;
			}
		}

		public int ZAxisAccelMax
		{
			get
			{
				return this.zAxisAccelMax;
			}
			set
			{
				this.zAxisAccelMax = value;
			}
		}

		public int ZBaseSpeed
		{
			get
			{
				return this.zBaseSpeed;
			}
			set
			{
				this.zBaseSpeed = value;
			}
		}
		public int ZStepsPerInch
		{
			get
			{
				return this.zStepsPerInch;
			}
			set
			{
				this.zStepsPerInch = value;
			}
		}

		public int ZOffset1
		{
			get
			{
				return this.zOffset1;
			}
			set
			{
				this.zOffset1 = value;
			}
		}

		public int ZOffset2
		{
			get
			{
				return this.zOffset2;
			}
			set
			{
				this.zOffset2 = value;
			}
		}

		public int ZOffset
		{
			get
			{
				return this.zOffset;
			}
			set
			{
				this.zOffset = value;
			}
		}

		public int MoveHeight
		{
			get
			{
				return this.moveHeight;
			}
			set
			{
				this.moveHeight = value;
			}
		}

		public int HeadSeparation1
		{
			get
			{
				return this.headSeparation1;
			}
			set
			{
				this.headSeparation1 = value;
			}
		}

		public int HeadSeparation2
		{
			get
			{
				return this.headSeparation2;
			}
			set
			{
				this.headSeparation2 = value;
			}
		}

		public int XPosAdj
		{
			get
			{
				return this.xPosAdj;
			}
			set
			{
				this.xPosAdj = value;
			}
		}

		public int YPosAdj
		{
			get
			{
				return this.yPosAdj;
			}
			set
			{
				this.yPosAdj = value;
			}
		}

		public int XVelAdj
		{
			get
			{
				return this.xVelAdj;
			}
			set
			{
				this.xVelAdj = value;
			}
		}

		public int YVelAdj
		{
			get
			{
				return this.yVelAdj;
			}
			set
			{
				this.yVelAdj = value;
			}
		}

		public double PlungeRatio
		{
			get
			{
				return this.plungeRatio;
			}
			set
			{
				this.plungeRatio = value;
			}
		}

		public int NinetyVertOffset
		{
			get
			{
				return this.ninetyVertOffset;
			}
			set
			{
				this.ninetyVertOffset = value;
			}
		}
		public int BevelVertOffset
		{
			get
			{
				return this.bevelVertOffset;
			}
			set
			{
				this.bevelVertOffset = value;
			}
		}

		/// <summary>
		/// Not read by Load, so the value here is either the initial index or one set by a caller.
		/// </summary>
		public int FlexBevelToolIdx
		{
			get
			{
				return this.flexBevelToolIdx;
			}
			set
			{
				this.flexBevelToolIdx = value;
			}
		}

		public int FlexNinetyToolIdx
		{
			get
			{
				return this.flexNinetyToolIdx;
			}
			set
			{
				this.flexNinetyToolIdx = value;
			}
		}

		public int FlexCreaseToolIdx
		{
			get
			{
				return this.flexCreaseToolIdx;
			}
			set
			{
				this.flexCreaseToolIdx = value;
			}
		}

		public int FlexPenToolIdx
		{
			get
			{
				return this.flexPenToolIdx;
			}
			set
			{
				this.flexPenToolIdx = value;
			}
		}

		public int OCWait
		{
			get
			{
				return this.ocWait;
			}
			set
			{
				this.ocWait = value;
			}
		}

		public double ArcSegmentAngle
		{
			get
			{
				return this.arcSegmentAngle;
			}
			set
			{
				this.arcSegmentAngle = value;
			}
		}

		public int HomeTimeout
		{
			get
			{
				return this.homeTimeout;
			}
			set
			{
				this.homeTimeout = value;
			}
		}

		public int CutTimeout
		{
			get
			{
				return this.cutTimeout;
			}
			set
			{
				this.cutTimeout = value;
			}
		}

		public bool SpoofCom
		{
			get
			{
				return this.spoofCom;
			}
			set
			{
				this.spoofCom = value;
			}
		}

		public int DoublePassCutDepth
		{
			get
			{
				return this.doublePassCutDepth;
			}
			set
			{
				this.doublePassCutDepth = value;
			}
		}

		/// <summary>
		/// Dual only when the file's text is "dual" in any letter case. Any other text gives None.
		/// </summary>
		public ControllerGlobals.ZoneConfigurationType ZoneConfiguration
		{
			get
			{
				return this.zoneConfiguration;
			}
			set
			{
				this.zoneConfiguration = value;
			}
		}

		/// <summary>
		/// Each call opens a fresh IniFile on Configs\Board.dat under the Torriro path. Load and
		/// UpdateBoardSize therefore always work on the file as it is on disk, with no cached
		/// handle.
		/// </summary>
		private IniFile GetNewBoardIni()
		{
			return new IniFile(Path.Combine(Localization.GetWizPath(), "Configs", "Board.dat"));
		}

		/// <summary>
		/// Maps a machine model and axis setup to a section name in Board.dat. On TorriroZ, dual and
		/// space-saver models, the 3.5-axis and combined 3.5/4-axis targets take the ".0" section
		/// and every other target takes ".5". Models not listed fall back to the same sections as
		/// the full-size TorriroZ.
		/// </summary>
		private string GetSectionName(WizHardwareFlavor hardwareFlavor, BimType bimTarget)
		{
			// Every branch below, the default included, assigns a name, so the null never reaches
			// the caller.
			string sectionName = null;
			switch (hardwareFlavor)
			{
				case WizHardwareFlavor.TorriroZFullSize:
				case WizHardwareFlavor.TorriroZ1029:
					sectionName = (bimTarget == BimType.ThreePointFiveAxisRouter ||
													bimTarget == BimType.ThreePointFiveAndFourAxisRouter) ? "3.0" : "3.5";
					break;

				case WizHardwareFlavor.TorriroZ_Dual:
					sectionName = (bimTarget == BimType.ThreePointFiveAxisRouter ||
												 bimTarget == BimType.ThreePointFiveAndFourAxisRouter) ? "4.0" : "4.5";
					break;
				case WizHardwareFlavor.TorriroZSpaceSaver:
				case WizHardwareFlavor.TorriroZSpaceSaverFiveAxis:
					sectionName = (bimTarget == BimType.ThreePointFiveAxisRouter ||
												 bimTarget == BimType.ThreePointFiveAndFourAxisRouter) ? "5.0" : "5.5";
					break;
				// These flavors use one fixed section whatever the axis target.
				case WizHardwareFlavor.TorriroZAzure:
				case WizHardwareFlavor.TorriroZAzure_Dual:
					sectionName = "6.5";
					break;
				// These three flavors share one fixed section whatever the axis target.
				case WizHardwareFlavor.TorriroX:
				case WizHardwareFlavor.TorriroX_NinetyTool:
				case WizHardwareFlavor.TorriroX_NinetyTool_Dual:
					sectionName = "6.5BC";
					break;
				// Flavors from here to the default each map to a single section and ignore the
				// axis target.
				case WizHardwareFlavor.TorriroZGemini:
					sectionName = "7.0";
					break;
				case WizHardwareFlavor.ZTwo:
					sectionName = "Z2";
					break;
				case WizHardwareFlavor.RouterTorriroZ:
					sectionName = "Wallaby";
					break;
				// Unlisted flavors, including the constructor's TorriroZ default, share the
				// full-size sections. A new model needs its own case here to get its own section.
				default:
					sectionName = (bimTarget == BimType.ThreePointFiveAxisRouter ||
												 bimTarget == BimType.ThreePointFiveAndFourAxisRouter) ? "3.0" : "3.5";
					break;
			}

			return sectionName;
		}

		/// <summary>
		/// Remembers the flavor and target for UpdateBoardSize and reads the chosen section from a
		/// fresh file object. It then applies the scaling and the floors. The statement order
		/// matters: a fallback that names another field uses that field's value at that moment,
		/// which is before any scaling. Calling Load again reads everything afresh and overwrites
		/// any values callers set.
		/// </summary>
		public void Load(WizHardwareFlavor hardwareFlavor, BimType bimTarget)
		{
			this.hardwareFlavor = hardwareFlavor;
			this.bimTarget = bimTarget;
			IniFile ini = this.GetNewBoardIni();
			string sectionName = this.GetSectionName(hardwareFlavor, bimTarget);

			// Must come first. The edge tolerance, rail minimum, board size and pen warning
			// fallbacks below multiply or divide this value.
			this.stepsPerInch = ini.GetDouble(sectionName, "SPI", 846.500);
			this.edgeTolerance = ini.GetDouble(sectionName, "EdgeTolerance", stepsPerInch / 32);
			this.spoofCom = ini.GetInt(sectionName, "SpoofCom", 0) == 1;
			this.arcSegmentAngle = ini.GetDouble(sectionName, "ArcSegmentAngle", 15);

			this.ninetyVertOffset = ini.GetInt(sectionName, "NinetyVertOffset", 1000);
			this.bevelVertOffset = ini.GetInt(sectionName, "BevelVertOffset", 8500);
			this.rotationHomeOffset = ini.GetInt(sectionName, "RotationHomeOffset", 0);
			this.ocWait = ini.GetInt(sectionName, "OCWait", 500);
			this.arcMinStep = ini.GetInt(sectionName, "MinArcStep", 5);
			this.debossArcMinStep = ini.GetInt(sectionName, "DebossMinArcStep", 1);
			this.moveSpeed = ini.GetInt(sectionName, "MoveSpeed", 6250);
			// The X and Y move speeds fall back to moveSpeed while it is still unscaled, so a file
			// with only MoveSpeed=6250 and SpeedPercent=80 gives MoveSpeed 5000 but MoveXSpeed
			// 6250.
			this.moveXSpeed = ini.GetInt(sectionName, "MoveXSpeed", moveSpeed);
			this.moveYSpeed = ini.GetInt(sectionName, "MoveYSpeed", moveSpeed);
			this.normalLineSpeed = ini.GetInt(sectionName, "LineSpeed", 6000);
			this.normalArcSpeed = ini.GetInt(sectionName, "ArcSpeed", 5500);
			this.normalNinetyLineSpeed = ini.GetInt(sectionName, "NinetyLineSpeed", 2000);
			this.normalNinetyArcSpeed = ini.GetInt(sectionName, "NinetyArcSpeed", 2000);
			this.eightPlyLineSpeed = ini.GetInt(sectionName, "8PlyLineSpeed", 4000);
			this.eightPlyArcSpeed = ini.GetInt(sectionName, "8PlyArcSpeed", 4000);
			this.eightPlyAccelSpeed = ini.GetInt(sectionName, "8PlyAccel", 4000);
			this.eightPlyAccelMax = ini.GetInt(sectionName, "8PlyAccelMax", 4000);
			this.eightPlyNinetyLineSpeed = ini.GetInt(sectionName, "8PlyNinetyLineSpeed", 3200);
			this.eightPlyNinetyArcSpeed = ini.GetInt(sectionName, "8PlyNinetyArcSpeed", 3200);
			this.eightPlyNinetyAccelSpeed = ini.GetInt(sectionName, "8PlyNinetyAccel", 3200);
			this.eightPlyNinetyAccelMax = ini.GetInt(sectionName, "8PlyNinetyAccelMax", 3200);
			// Read as an integer and widened to double, so a fractional value cannot come from
			// this key.
			this.eightPlyDepth = ini.GetInt(sectionName, "8PlyDepthThreshold", 14);
			this.baseSpeed = ini.GetInt(sectionName, "BaseSpeed", 2125);
			this.rotateSpeed = ini.GetInt(sectionName, "RotateSpeed", 5250);
			this.rotateAccel = ini.GetInt(sectionName, "RotateAccel", 25250);
			this.rotateAccelMax = ini.GetInt(sectionName, "RotateAccelMax", 25250);
			this.debossSpeed = ini.GetInt(sectionName, "DebossSpeed", 2250);
			this.stepsPerRev = ini.GetInt(sectionName, "StepsPerRev", -4000);
			this.rotateOrigin = ini.GetInt(sectionName, "RotateOrigin", 1000);
			this.rotateOriginNinety = ini.GetInt(sectionName, "RotateOriginNinety", 1000);
			this.rotateStart = ini.GetInt(sectionName, "RotateStart", 0);
			this.plungeDelay = ini.GetInt(sectionName, "PlungeDelay", 500);
			this.unplungeDelay = ini.GetInt(sectionName, "UnplungeDelay", 700);
			this.ninetyPlungeDelay = ini.GetInt(sectionName, "NinetyPlungeDelay", 500);
			this.ninetyUnplungeDelay = ini.GetInt(sectionName, "NinetyUnplungeDelay", 700);
			this.footUpDelay = ini.GetInt(sectionName, "FootUpDelay", 250);
			this.footDownDelay = ini.GetInt(sectionName, "FootDownDelay", 250);
			this.ninetyFootUpDelay = ini.GetInt(sectionName, "NinetyFootUpDelay", 250);
			this.ninetyFootDownDelay = ini.GetInt(sectionName, "NinetyFootDownDelay", 250);
			this.penUpDelay = ini.GetInt(sectionName, "PenUpDelay", 250);
			this.penDownDelay = ini.GetInt(sectionName, "PenDownDelay", 250);
			this.creaseUpDelay = ini.GetInt(sectionName, "CreaseUpDelay", 250);
			this.creaseDownDelay = ini.GetInt(sectionName, "CreaseDownDelay", 250);
			// Reuses the SPI just read, so a section with its own SPI also shifts this fallback.
			this.railMin = ini.GetDouble(sectionName, "RailMin", 1.5 * stepsPerInch);
			// Root of a chain of fallbacks. With only Accel=30000 in the section, the move, move
			// X/Y, line, cut X/Y, ninety and arc accelerations and their maxima all become 30000
			// before accelPercent applies to four of them.
			this.accelSpeed = ini.GetInt(sectionName, "Accel", 20000);
			this.moveAccelSpeed = ini.GetInt(sectionName, "MoveAccel", accelSpeed);
			this.moveAccelMax = ini.GetInt(sectionName, "MoveAccelMax", moveAccelSpeed);
			this.moveXAccelSpeed = ini.GetInt(sectionName, "MoveXAccel", moveAccelSpeed);
			this.moveXAccelMax = ini.GetInt(sectionName, "MoveXAccelMax", moveAccelMax);
			this.moveYAccelSpeed = ini.GetInt(sectionName, "MoveYAccel", moveAccelSpeed);
			this.moveYAccelMax = ini.GetInt(sectionName, "MoveYAccelMax", moveAccelMax);
			this.lineAccelSpeed = ini.GetInt(sectionName, "LineAccel", accelSpeed);
			this.lineAccelMax = ini.GetInt(sectionName, "LineAccelMax", lineAccelSpeed);
			// Falls back to normalLineSpeed while it is still unscaled, as is the case for the
			// move X and Y speeds.
			this.cutXSpeed = ini.GetInt(sectionName, "CutXSpeed", normalLineSpeed);
			this.cutYSpeed = ini.GetInt(sectionName, "CutYSpeed", normalLineSpeed);
			this.cutXAccelSpeed = ini.GetInt(sectionName, "CutXAccel", lineAccelSpeed);
			this.cutXAccelMax = ini.GetInt(sectionName, "CutXAccelMax", lineAccelMax);
			this.cutYAccelSpeed = ini.GetInt(sectionName, "CutYAccel", lineAccelSpeed);
			this.cutYAccelMax = ini.GetInt(sectionName, "CutYAccelMax", lineAccelMax);
			this.ninetyAccelSpeed = ini.GetInt(sectionName, "NinetyAccel", accelSpeed);
			this.ninetyAccelMax = ini.GetInt(sectionName, "NinetyAccelMax", ninetyAccelSpeed);
			this.arcAccelSpeed = ini.GetInt(sectionName, "ArcAccel", accelSpeed);
			this.arcAccelMax = ini.GetInt(sectionName, "ArcAccelMax", arcAccelSpeed);
			this.disRotate = ini.GetInt(sectionName, "DisableRotate",	0) == 1;
			// Defaults to the full-size board in steps, 51424.875 by 32590.25 with the default
			// SPI, even on space-saver sections that lack these keys.
			this.boardWidth = ini.GetDouble(sectionName,	"BoardWidth", FullSizeWidth * stepsPerInch);
			this.boardHeight = ini.GetDouble(sectionName,	"BoardHeight", FullSizeHeight * stepsPerInch);
			this.cwBNudge = ini.GetInt(sectionName, "CWBackNudge", 0);
			this.ccwBNudge = ini.GetInt(sectionName, "CCWBackNudge", 0);
			this.cwFNudge = ini.GetInt(sectionName, "CWFrontNudge", 0);
			this.ccwFNudge = ini.GetInt(sectionName, "CCWFrontNudge", 0);
			this.cwVNudge = ini.GetInt(sectionName, "CWGrooveNudge", 0);
			this.ccwVNudge = ini.GetInt(sectionName, "CCWGrooveNudge", 0);
			this.nudgeRot = ini.GetInt(sectionName, "NudgeRot", 0);
			this.depthBase = ini.GetInt(sectionName, "DepthBase", 2);
			this.tanOvercut = ini.GetInt(sectionName, "TangentOvercut", 2000);
			this.plungeDist = ini.GetInt(sectionName, "PlungeDist", 250);
			this.arcMinSeg = ini.GetInt(sectionName, "ArcMinSegDistSqr", 28);
			this.maxRotRate = ini.GetInt(sectionName, "MaxRotRate", 4200);
			this.unplungeNudge = ini.GetInt(sectionName, "UnplungeNudge", 0);
			this.unplungeRot = ini.GetInt(sectionName, "UnplungeRotation", 0);
			this.bevelUnplungeBackoff = ini.GetInt(sectionName, "UnplungeBackoff", 12);
			this.ninetyUnplungeBackoff = ini.GetInt(sectionName, "NinetyUnplungeBackoff", 100);
			this.lowCurveThresh = ini.GetInt(sectionName, "LoCurveThresh", 100);
			this.highCurveThresh = ini.GetInt(sectionName, "HiCurveThresh", 500);
			this.stackOffset = ini.GetInt(sectionName, "StackOffset", 10);
			this.debossLiftThresh = ini.GetInt(sectionName, "DebossLiftThresh", 700);
			this.postPlungeRot = ini.GetInt(sectionName, "PostPlungeRotation", 0);
			this.creaseSpeed = ini.GetInt(sectionName, "CreaseSpeed", 3800);
			this.penSpeed = ini.GetInt(sectionName, "PenSpeed", 1800);
			this.vinylSpeed = ini.GetInt(sectionName, "VinylSpeed", 3800);
			this.vinylStartBackup = ini.GetInt(sectionName, "VinylStartBackup", 27);
			this.vinylEndOvercut = ini.GetInt(sectionName, "VinylEndOvercut", 27);
			this.deepThresh = ini.GetInt(sectionName, "DeepThresh", 14);
			this.debossTanOvercut = ini.GetInt(sectionName, "PenDebossTanOvercut", 500);
			this.reverseNinetyTool = ini.GetInt(sectionName, "ReverseNinetyTool", 0) == 1;
			this.penWarnHeight = ini.GetDouble(sectionName, "PenWarnHeight", 3.5 * stepsPerInch);
			this.penExcludeLeftDistance = ini.GetDouble(sectionName, "PenExcludeLeftDistance", 0);

			// Keeps each overcut strictly above the plunge distance. With the default PlungeDist
			// of 250 and TangentOvercut=200 in the file, tanOvercut becomes 260. An equal value of
			// 250 is raised too.
			if (debossTanOvercut <= plungeDist)
				debossTanOvercut = plungeDist + 10;
			if (tanOvercut <= plungeDist)
				tanOvercut = plungeDist + 10;

			this.useReservoir = ini.GetInt(sectionName, "UseReservoir", 0) == 1;
			this.speedPercent = ini.GetInt(sectionName, "SpeedPercent", 100);
			this.accelPercent = ini.GetInt(sectionName, "AccelPercent", 100);
			this.radTweak = ini.GetDouble(sectionName, "RadTweak", 0);
			this.zAxisSpeed = ini.GetInt(sectionName, "ZAxisSpeed", 1200);
			this.zAxisAccel = ini.GetInt(sectionName, "ZAxisAccel", 50000);
			this.zAxisAccelMax = ini.GetInt(sectionName, "ZAxisAccelMax", 50000);
			this.zBaseSpeed = ini.GetInt(sectionName, "ZBaseSpeed", 1200);
			this.zStepsPerInch = ini.GetInt(sectionName, "ZStepsPerInch", 2000);
			this.zOffset1 = ini.GetInt(sectionName, "ZOffset1", 830);
			this.zOffset2 = ini.GetInt(sectionName, "ZOffset2", 830);
			this.zOffset = ini.GetInt(sectionName, "ZOffset", 830);
			this.moveHeight = ini.GetInt(sectionName, "MoveHeight", 250);
			this.headSeparation1 = ini.GetInt(sectionName, "HeadSeparation1", 2540);
			this.headSeparation2 = ini.GetInt(sectionName, "HeadSeparation2", 2540);
			this.plungeRatio = ini.GetDouble(sectionName, "PlungeRatio", 1);
			this.homeTimeout = ini.GetInt(sectionName, "HomeTimeout", 25);
			this.cutTimeout = ini.GetInt(sectionName, "CutTimeout", 5);
			this.doHomeXY = ini.GetInt(sectionName, "DoHomeXY", 0) == 1;
			this.doHomeRZ = ini.GetInt(sectionName, "DoHomeRZ", 0) == 1;
			this.skipPowerCheck = ini.GetInt(sectionName, "SkipPowerCheck", 0) == 1;
			// Goes through the property setters, which store straight into the fields, so the
			// effect is the same as the direct assignments above.
			this.XPosAdj = ini.GetInt(sectionName, "XPosAdj", 0);
			this.YPosAdj = ini.GetInt(sectionName, "YPosAdj", 0);
			this.XVelAdj = ini.GetInt(sectionName, "XVelAdj", 0);
			this.YVelAdj = ini.GetInt(sectionName, "YVelAdj", 0);

			// Integer scaling multiplies before dividing, so results are truncated: at
			// SpeedPercent=85, 5500 becomes 467500 / 100 = 4675. Only these eleven speeds are
			// scaled. The rotate, crease, vinyl, Z and per-axis speeds stay as read.
			this.moveSpeed = moveSpeed * speedPercent / 100;
			this.normalArcSpeed = normalArcSpeed * speedPercent / 100;
			this.normalLineSpeed = normalLineSpeed * speedPercent / 100;
			this.normalNinetyLineSpeed = normalNinetyLineSpeed * speedPercent / 100;
			this.normalNinetyArcSpeed = normalNinetyArcSpeed * speedPercent / 100;
			this.eightPlyLineSpeed = eightPlyLineSpeed * speedPercent / 100;
			this.eightPlyArcSpeed = eightPlyArcSpeed * speedPercent / 100;
			this.eightPlyNinetyLineSpeed = eightPlyNinetyLineSpeed * speedPercent / 100;
			this.eightPlyNinetyArcSpeed = eightPlyNinetyArcSpeed * speedPercent / 100;
			this.debossSpeed = debossSpeed * speedPercent / 100;
			this.penSpeed = penSpeed * speedPercent / 100;

			// Runs after scaling, so a low percentage can push a speed under the base. At
			// SpeedPercent=30, DebossSpeed 2250 becomes 675, below the default base of 2125, and
			// is raised to 2225. A speed exactly equal to baseSpeed is left unchanged.
			if (moveSpeed < baseSpeed)
				moveSpeed = baseSpeed + 100;
			if (normalArcSpeed < baseSpeed)
				normalArcSpeed = baseSpeed + 100;
			if (normalLineSpeed < baseSpeed)
				normalLineSpeed = baseSpeed + 100;
			if (normalNinetyLineSpeed < baseSpeed)
				normalNinetyLineSpeed = baseSpeed + 100;
			if (normalNinetyArcSpeed < baseSpeed)
				normalNinetyArcSpeed = baseSpeed + 100;
			if (eightPlyLineSpeed < baseSpeed)
				eightPlyLineSpeed = baseSpeed + 100;
			if (eightPlyArcSpeed < baseSpeed)
				eightPlyArcSpeed = baseSpeed + 100;
			if (eightPlyNinetyLineSpeed < baseSpeed)
				eightPlyNinetyLineSpeed = baseSpeed + 100;
			if (eightPlyNinetyArcSpeed < baseSpeed)
				eightPlyNinetyArcSpeed = baseSpeed + 100;
			if (debossSpeed < baseSpeed)
				debossSpeed = baseSpeed + 100;
			if (penSpeed < baseSpeed)
				penSpeed = baseSpeed + 100;

			// Only these four accelerations are scaled, and no floor is applied to them. The
			// maxima and the per-axis and cut accelerations keep the unscaled values they got
			// earlier.
			this.lineAccelSpeed = lineAccelSpeed * accelPercent / 100;
			this.ninetyAccelSpeed = ninetyAccelSpeed * accelPercent / 100;
			this.arcAccelSpeed = arcAccelSpeed * accelPercent / 100;
			this.moveAccelSpeed = moveAccelSpeed * accelPercent / 100;

			this.depthInc = ini.GetDouble(sectionName, "DepthInc", 0.006944);
			this.doublePassCutDepth = ini.GetInt(sectionName, "DoublePassCutDepth", 16);
			// Lowercased so that "Dual" or "DUAL" in the file also selects the dual zone setup.
			string tZoneCfg = ini.GetString(sectionName, "ZoneConfiguration", "none").ToLower();
			zoneConfiguration = tZoneCfg == "dual" ? ControllerGlobals.ZoneConfigurationType.Dual : ControllerGlobals.ZoneConfigurationType.None;
		}

		/// <summary>
		/// Writes to the section named by the flavor and target of the last Load, or by the
		/// constructor's defaults if Load never ran. The values become text through string
		/// concatenation. The in-memory BoardWidth and BoardHeight stay as they were.
		/// </summary>
		public void UpdateBoardSize(double boardWidth, double boardHeight)
		{
			IniFile ini = this.GetNewBoardIni();
			string sectionName = this.GetSectionName(hardwareFlavor, bimTarget);
			ini.WriteString(sectionName, "BoardWidth", "" + boardWidth, false);
			ini.WriteString(sectionName, "BoardHeight", "" + boardHeight, true);
		}

		/// <summary>
		/// Counts how many depth increments fit in the thickness and compares that count with
		/// deepThresh. With the defaults 0.006944 and 14, a thickness of 0.1 gives 14.4 and is
		/// deep, while 0.09 gives about 12.96 and is not. The cut-over is 14 × 0.006944 = 0.097216.
		/// Because the division is in double, a zero DepthInc gives infinity, so any positive
		/// thickness counts as deep, and a zero thickness gives NaN, which compares false.
		/// </summary>
		public bool IsDeep(double thickness)
		{
			return (thickness / depthInc) >= deepThresh;
		}
	}
}
