/*
 * Enumerations for cutter hardware commands, LED states, head axes, tool slots and outside-cut
 * options. Several map directly to numeric codes or bit masks, so their values matter.
 */
namespace Torriro.CutEngine.Business
{
	public enum BladeChangeTime
	{
		BeforeCut = 0,
		AfterCut = 1,
	}

	public enum CMCCutDirection
	{
		Clockwise = 0,
		CounterClockwise = 1,
	}

	public enum CMCPenPosition
	{
		Up = 0,
		Down = 1,
	}

	public enum CMCToolSlot
	{
		Top = 0,
		Bottom = 1,
	}

	public enum CMCType
	{
		CMC9000 = 0,
		CMCNimbus = 1,
	}

	public enum HeadAxis
	{
		Horizontal = 0,
		Vertical = 1,
		Rotation = 2,
		Depth = 3,
	}

	/// <summary>
	/// Each release command has a matching engage command shifted left by 16 bits (UnPlunge 1 →
	/// Plunge 65536, FootUp 2 → FootDown 131072). Clamp2 and Clamp1 also keep their low bit, so
	/// 262148 is 262144 plus 4 and 524296 is 524288 plus 8.
	/// </summary>
	public enum IOCommand
	{
		UnPlunge = 1,
		FootUp = 2,
		UnClamp2 = 4,
		UnClamp1 = 8,
		Plunge = 65536,
		FootDown = 131072,
		Clamp2 = 262148,
		Clamp1 = 524296,
	}

	public enum LEDColor
	{
		Off = 0,
		Red = 1,
		Green = 2,
		Yellow = 3,
		Blue = 4,
		Magenta = 5,
		Cyan = 6,
		White = 7,
	}

	public enum LEDPattern
	{
		Solid = 0,
		Blink = 1,
		Breathe = 2,
		Swirl = 3,
	}

	public enum LogMessageType
	{
		Normal = 0,
		Warning = 1,
		Error = 2,
	}

	public enum OutsideCutMode
	{
		Off = 0,
		SharedEdge = 1,
		Full = 2,
		AsDesigned = 3,
	}

	public enum OutsideCutPattern
	{
		Optimized = 0,
		Unidirectional = 1,
		Stairstep = 2,
	}

	public enum OutsideRemanentTrim
	{
		Off = 0,
		Auto = 1,
		Horizontal = 2,
		Vertical = 3,
	}

	public enum Pressure
	{
		Low = 0,
		High = 1,
		Unknown = 2,
	}

	public enum VRCode
	{
		DisableMotors = 177,
		TurnOnADC = 183,
		PauseMotion = 186,
		UnPauseMotion = 187,
		AbortMotion = 188,
		SelHead1 = 182,
		SelHead2 = 183,
		SelHead3 = 184,
		Status = 189,
		StartMotion = 190,
		EnableMotors = 191,
		DoHomeXY = 194,
		DoHomeRZ = 195,
		HomeInvalid = 196,
		DisableXY = 198,
		DisableRZ = 199,
		EnableXY = 200,
		EnableRZ = 201,
	}

	/// <summary>
	/// The low bits set each output, and each Un-prefixed member is its partner shifted left by 16
	/// to clear it, e.g. HeadSel2 1 → UnHeadSel2 65536 and Clamp2 512 → UnClamp2 33554432.
	/// </summary>
	public enum exIOBits
	{
		HeadSel2 = 1,
		HeadSel1 = 2,
		Head1 = 4,
		Head2 = 8,
		HeadSp = 16,
		HeadSp2 = 32,
		LED1 = 64,
		LED2 = 128,
		Clamp1 = 256,
		Clamp2 = 512,
		UnHeadSel2 = 65536,
		UnHeadSel1 = 131072,
		UnHead1 = 262144,
		UnHead2 = 524288,
		UnHeadSp = 1048576,
		UnHeadSp2 = 2097152,
		UnLED1 = 4194304,
		UnLED2 = 8388608,
		UnClamp1 = 16777216,
		UnClamp2 = 33554432,
	}
}
