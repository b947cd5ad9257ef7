/*
 * Defines a tool that cuts with a single bevel blade, plus static conversions between bevel
 * variants. Each instance holds one BevelToolType, set by the constructor or through Bevel.
 * PathStartToken turns that type into the short code that CMCTool.BevelTypeFromTool reads back.
 * The static helpers take BevelToolType or BevelType values. They switch a bevel between its plain
 * and reverse forms, pick the reverse tool for a bevel, merge a newly chosen blade family into a
 * current bevel, or reduce a bevel or cutting style to its Normal, Intricate or Ninety family.
 */
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class CMCBevelTool : CMCTool
    {
		#region Fields
		// current beveling tool (N,R,N90,I,RI ....)
		private BevelToolType bevel;
		#endregion

        #region Properties
        public BevelToolType Bevel
        {
            set
            {
                this.bevel = value;
            }
            get
            {
                return this.bevel;
            }
        }
        #endregion

		#region Constructor
        public CMCBevelTool(BevelToolType bevel)
        {
			this.bevel = bevel;
		}
		#endregion

		#region Methods
		/// <summary>
		/// The token is computed from the current bevel on each read, so changing Bevel changes it
		/// at once. Most tokens are a letter for the kind of cut plus a digit for the variant: 0
		/// for Normal, 1 for Ninety, 2 for Intricate. For example, IntricateDrop gives D2.
		/// </summary>
		public override string PathStartToken
        {
            get 
            {
                switch(bevel)
                {
                    case BevelToolType.Normal: return "F0";
                    case BevelToolType.Ninety: return "F1";
                    case BevelToolType.Intricate: return "F2";
                    case BevelToolType.RB: return "R0";
                    case BevelToolType.ReverseNinety: return "R1";
                    case BevelToolType.ReverseIntricate: return "R2";
                    // VG and VGR share V0, and VGIntricate and VGRIntricate share V2, so reading
                    // either token back yields only VGroove or VGIntricate.
                    case BevelToolType.VG: return "V0";
                    case BevelToolType.VGR: return "V0";
                    case BevelToolType.VGIntricate: return "V2";
                    case BevelToolType.VGRIntricate: return "V2";
                    case BevelToolType.Drop: return "D0";
                    case BevelToolType.NinetyDrop: return "D1";
                    case BevelToolType.IntricateDrop: return "D2";
                    case BevelToolType.RBDrop: return "I0";
                    case BevelToolType.ReverseIntricateDrop: return "I2";
                    case BevelToolType.NormalOutside: return "S0";
                    case BevelToolType.IntricateOutside: return "S2";
                    case BevelToolType.NinetyOutside: return "S1";
                    case BevelToolType.Source: return "M";
                    case BevelToolType.SourceRev: return "n";
                    case BevelToolType.InGroove: return "G0";
                    case BevelToolType.OutGroove: return "H0";
                    case BevelToolType.InGrooveIntricate: return "G2";
                    case BevelToolType.OutGrooveIntricate: return "H2";
                    // The out-groove Ninety and RB tools reuse the plain F1 and R0 tokens, so
                    // these tokens read back as Ninety and Reverse.
                    case BevelToolType.OutGrooveNinety: return "F1";
                    case BevelToolType.OutGrooveRB: return "R0";
                    case BevelToolType.Hinge: return "Q0";
                    case BevelToolType.HingeRev: return "q0";

                    // Any other value, for example Fillet, gets the Normal token F0.
                    default: return "F0";
                }
            }
        }

        /// <summary>
        /// Whichever member of a plain/reverse pair is passed in, this returns the member chosen by
        /// isReversed. For example, Intricate with true gives ReverseIntricate, and
        /// ReverseIntricate with false gives Intricate.
        /// </summary>
        public static BevelToolType SetReversableBevel(BevelToolType bevelToolType, bool isReversed)
        {
            switch (bevelToolType)
            {
                case BevelToolType.Normal:
                case BevelToolType.RB:
                    return isReversed ? BevelToolType.RB : BevelToolType.Normal;

                case BevelToolType.Intricate:
                case BevelToolType.ReverseIntricate:
                    return isReversed ? BevelToolType.ReverseIntricate : BevelToolType.Intricate;

                case BevelToolType.Drop:
                case BevelToolType.RBDrop:
                    return isReversed ? BevelToolType.RBDrop : BevelToolType.Drop;

                case BevelToolType.IntricateDrop:
                case BevelToolType.ReverseIntricateDrop:
                    return isReversed ? BevelToolType.ReverseIntricateDrop : BevelToolType.IntricateDrop;

                case BevelToolType.Ninety:
                case BevelToolType.ReverseNinety:
                    return isReversed ? BevelToolType.ReverseNinety : BevelToolType.Ninety;

                default:
                    // Tools outside the five pairs, such as VG or the Outside types, come back
                    // unchanged whatever isReversed says.
                    return bevelToolType;                   
            }
        }

		/// <summary>
		/// Uses the same pairing as the BevelToolType overload but with BevelType names, so Drop
		/// with true gives ReverseDrop.
		/// </summary>
		public static BevelType SetReversableBevel( BevelType bevelType, bool isReversed )
		{
			switch( bevelType )
			{
                case BevelType.Normal:
                case BevelType.Reverse:
					return isReversed ? BevelType.Reverse : BevelType.Normal;

				case BevelType.Intricate:
				case BevelType.ReverseIntricate:
					return isReversed ? BevelType.ReverseIntricate : BevelType.Intricate;

				case BevelType.Drop:
				case BevelType.ReverseDrop:
					return isReversed ? BevelType.ReverseDrop : BevelType.Drop;

				case BevelType.IntricateDrop:
				case BevelType.ReverseIntricateDrop:
					return isReversed ? BevelType.ReverseIntricateDrop : BevelType.IntricateDrop;

				case BevelType.Ninety:
				case BevelType.ReverseNinety:
					return isReversed ? BevelType.ReverseNinety : BevelType.Ninety;

				default:
					return bevelType;
			}
		}

        /// <summary>
        /// Picks the reverse blade for a bevel's family whether or not the input is already
        /// reversed, so Normal and Reverse both give RB.
        /// </summary>
        public static BevelToolType GetReverseBevel(BevelType bevelType)
        {
            switch (bevelType)
            {
                case BevelType.Normal:
                case BevelType.Reverse:
                    return BevelToolType.RB;

                case BevelType.Intricate:
                case BevelType.ReverseIntricate:
                    return BevelToolType.ReverseIntricate;

                case BevelType.Ninety:
                case BevelType.ReverseNinety:
                    return BevelToolType.ReverseNinety;

                // Every other bevel, including the drop and V-groove types, gets RB.
                default:
                    return BevelToolType.RB;
            }
        }

		/// <summary>
		/// Combines the bevel already in use with a newly chosen blade family, keeping the drop and
		/// reverse parts. For example, Drop with Intricate gives IntricateDrop, and
		/// ReverseIntricate with Ninety gives ReverseNinety. The branches only test newTool against
		/// Normal, Ninety and Intricate.
		/// </summary>
		public static BevelType GetBevelFromTool( BevelType currentBevel, BevelType newTool )
		{
			switch( currentBevel )
			{
				case BevelType.Normal:
				case BevelType.Ninety:
				case BevelType.Intricate:
					// A plain bevel has no drop or reverse part to keep, so newTool is returned as
					// it is.
					return newTool;

				case BevelType.Drop:
					if( newTool == BevelType.Intricate )
						return BevelType.IntricateDrop;
					else if( newTool == BevelType.Ninety )
						return BevelType.NinetyDrop;
					// Each break means no combination applies, as with Drop plus Normal or
					// ReverseDrop plus Ninety. Control then reaches the final return.
					break;

				case BevelType.Reverse:
					if( newTool == BevelType.Intricate )
						return BevelType.ReverseIntricate;
					else if( newTool == BevelType.Ninety )
						return BevelType.ReverseNinety;
					break;

				case BevelType.ReverseDrop:
					if( newTool == BevelType.Intricate )
						return BevelType.ReverseIntricateDrop;
					break;

				case BevelType.IntricateDrop:
					if( newTool == BevelType.Normal )
						return BevelType.Drop;
					else if( newTool == BevelType.Ninety )
						return BevelType.NinetyDrop;
					break;

				case BevelType.ReverseIntricate:
					if( newTool == BevelType.Normal )
						return BevelType.Reverse;
					else if( newTool == BevelType.Ninety )
						return BevelType.ReverseNinety;
					break;

				case BevelType.ReverseIntricateDrop:
					if( newTool == BevelType.Normal )
						return BevelType.ReverseDrop;
					break;

				case BevelType.NinetyDrop:
					if( newTool == BevelType.Normal )
						return BevelType.Drop;
					else if( newTool == BevelType.Intricate )
						return BevelType.IntricateDrop;
					break;

				case BevelType.ReverseNinety:
					if( newTool == BevelType.Normal )
						return BevelType.Reverse;
					else if( newTool == BevelType.Intricate )
						return BevelType.ReverseIntricate;
					break;
			}

			// Unmatched pairs, and current bevels without a case such as VGroove, leave the bevel
			// unchanged.
			return currentBevel;
		}


        /// <summary>
        /// Reduces a bevel to the blade family that cuts it, dropping its reverse, drop and
        /// V-groove parts; for example, ReverseIntricateDrop gives Intricate. Every bevel that
        /// GetBevelFromTool can build maps back to the newTool family it was built from.
        /// </summary>
        public static BevelType GetToolFromBevel(BevelType bevel)
        {
            switch (bevel)
            {
                case BevelType.Normal:
                case BevelType.Reverse:
                case BevelType.VGroove:
                case BevelType.Drop:
                case BevelType.ReverseDrop:
                    return BevelType.Normal;

                case BevelType.Intricate:
                case BevelType.ReverseIntricate:
                case BevelType.VGIntricate:
                case BevelType.IntricateDrop:
                case BevelType.ReverseIntricateDrop:
                    return BevelType.Intricate;

                case BevelType.Ninety:
                case BevelType.NinetyDrop:
                case BevelType.ReverseNinety:
                    return BevelType.Ninety;

                // Types with no family listed, such as OutGroove or Source, are returned unchanged
                // rather than as Normal.
                default:
                    return bevel;
            }
        }


        /// <summary>
        /// Gives the blade family of the tool that ToolFromCutAs builds for a non-drop defTool. For
        /// example, ReverseIntricate builds Drop there, and ReverseNinety builds RBDrop, so both
        /// map to Normal here.
        /// </summary>
        public static BevelType GetToolFromCutAs(CutAsBevel cutAs)
        {
            switch (cutAs)
            {
                case CutAsBevel.ChopCut:
                case CutAsBevel.ReverseNormal:
                case CutAsBevel.VGroove:
                case CutAsBevel.ReverseIntricate:
                case CutAsBevel.ReverseNinety:
                    return BevelType.Normal;

                case CutAsBevel.NormalIntricate:
                case CutAsBevel.ReverseIntricateNormal:
                case CutAsBevel.VGrooveIntricate:
                case CutAsBevel.IntricateNormal:
                case CutAsBevel.ReverseIntricateInvert:
                    return BevelType.Intricate;

                case CutAsBevel.NinetyNormal:
                case CutAsBevel.NinetyInvert:
                    return BevelType.Ninety;
                
                // Styles without a blade family, such as Pen or the deboss styles, give Normal.
                default:
                    return BevelType.Normal;
            }
        }

		#endregion
	}
}
