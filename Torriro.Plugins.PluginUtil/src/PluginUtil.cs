/*
 * Two Tool subclasses each turn an enum choice into the short string that PathStartToken returns.
 * The bevel tool maps each bevel type to a fixed token. The pen tool joins a letter prefix to its
 * pen number for four pen types and returns fixed tokens for the deboss types. The pen constructor
 * turns a pen number of zero into one for those four numbered types.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Torriro.Plugins.PluginUtil
{
	public class CMCBevelTool : Tool
	{
		/// <summary>
		/// This is the only state PathStartToken reads, so changing Bevel changes the token on the
		/// next read.
		/// </summary>
		BevelToolType bevel;
		public BevelToolType Bevel
		{
			get { return bevel; }
			set { bevel = value; }
		}

		public CMCBevelTool(BevelToolType bevel)
		{
			this.bevel = bevel;
		}

		public override string PathStartToken
		{
			get 
			{
				switch (bevel)
				{
					case BevelToolType.Normal:
					// Grouping default with Normal means any enum value not listed here returns
					// "F0".
					default:
						return "F0";
					case BevelToolType.Ninety:
						return "F1";
					case BevelToolType.Intricate:
						return "F2";
					case BevelToolType.RB:
						return "R0";
					case BevelToolType.ReverseNinety:
						return "R1";
					case BevelToolType.ReverseIntricate:
						return "R2";
					case BevelToolType.VG:
						return "V0";
					case BevelToolType.VGR:
						return "V0";
					case BevelToolType.VGIntricate:
						return "V2";
					case BevelToolType.VGRIntricate:
						return "V2";
					case BevelToolType.Drop:
						return "D0";
					case BevelToolType.NinetyDrop:
						return "D1";
					case BevelToolType.IntricateDrop:
						return "D2";
					case BevelToolType.RBDrop:
						return "I0";
					case BevelToolType.ReverseIntricateDrop:
						return "I2";
					case BevelToolType.NormalOutside:
						return "S0";
					case BevelToolType.IntricateOutside:
						return "S2";
					case BevelToolType.NinetyOutside:
						return "S1";
					case BevelToolType.Source:
						return "M";
					case BevelToolType.SourceRev:
						return "n";
					case BevelToolType.InGroove:
						return "G0";
					case BevelToolType.OutGroove:
						return "H0";
					case BevelToolType.InGrooveIntricate:
						return "G2";
					case BevelToolType.OutGrooveIntricate:
						return "H2";
					case BevelToolType.OutGrooveNinety:
						return "F1";
					case BevelToolType.OutGrooveRB:
						return "R0";
					case BevelToolType.Hinge:
						return "Q0";
					case BevelToolType.HingeRev:
						return "q0";
				}
			}
		}
	}

	public class CMCPenTool : Tool
	{
		PenToolType pen;
		/// <summary>
		/// Only the constructor applies the zero-to-one rule, so setting PenNumber to 0 afterwards
		/// makes a numbered type produce, for example, "P0".
		/// </summary>
		int penNumber;

		public PenToolType Pen
		{
			get { return pen; }
			set { pen = value; }
		}

		public int PenNumber
		{
			get { return penNumber; }
			set { penNumber = value; }
		}

		public CMCPenTool(PenToolType pen)
			: this(pen, 1)
		{

		}

		public CMCPenTool(PenToolType pen, int penNumber)
		{
			this.pen = pen;
			switch(pen)
			{
				case PenToolType.Pen:
				case PenToolType.VinylDrop:
				case PenToolType.VinylOpening:
				case PenToolType.Crease:
					// A zero becomes 1, so CMCPenTool(PenToolType.Pen, 0) yields "P1". Any other
					// value, including a negative one, is kept as given.
					if (penNumber == 0)
					{
						this.penNumber = 1;
						break;
					}
					this.penNumber = penNumber;
					break;
				// Deboss types store the number unchanged, because their tokens never use it.
				default:
					this.penNumber = penNumber;
					break;
			}
		}

		public override string PathStartToken
		{
			get 
			{
				switch (pen)
				{
					case PenToolType.Pen:
						return "P" + penNumber.ToString();
					case PenToolType.Crease:
						return "X" + penNumber.ToString();
					case PenToolType.DebossWide:
					// Any pen type not listed here falls through to DebossWide's "Y1".
					default:
						return "Y1";
					case PenToolType.DebossMed:
						return "Y2";
					case PenToolType.DebossThin:
						return "Y3";
					case PenToolType.VinylDrop:
						return "J" + penNumber.ToString();
					case PenToolType.VinylOpening:
						return "K" + penNumber.ToString();
				}
			}
		}
	}
}
