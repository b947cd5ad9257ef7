/*
 * Base class for the cutting and marking tools, with static helpers that translate between the
 * ways a cut is described. These are a cutting style (CutAsBevel), a BevelType, a concrete
 * CMCBevelTool or CMCPenTool, and a short path-start token. ToolFromCutAs and ToolFromBevelType
 * build new tools, and the token tables convert between BevelType values and tokens. The remaining
 * helpers classify bevel types, check tool licenses and decide whether to use the front tool.
 * Subclasses supply their token by overriding PathStartToken, which BevelTypeFromTool reads.
 */
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class CMCTool : Tool
	{
        //The following function returns a new bevel or pen tool depending on the cutting style property,
        //or the default tool when the cutting style has no tool of its own.
        public static CMCTool ToolFromCutAs( CutAsBevel cutAs, CMCTool defTool )
        {
            // Uses pen number 1 for the numbered pen kinds.
            return ToolFromCutAs( cutAs, defTool, 1);
        }

        /// <summary>
        /// For many styles, ToolUtil.IsDrop on defTool chooses between a drop and a non-drop tool.
        /// For IntricateNormal, ReverseIntricateInvert and NinetyInvert the choice is the opposite
        /// of defTool's drop state: IntricateNormal gives Intricate for a drop defTool and
        /// IntricateDrop otherwise. penNumber reaches only the Pen, Crease and vinyl tools.
        /// </summary>
        public static CMCTool ToolFromCutAs( CutAsBevel cutAs, CMCTool defTool, int penNumber )
        {
            switch (cutAs) {
                case CutAsBevel.VGroove:
					return new CMCBevelTool(BevelToolType.VG);
				
				case CutAsBevel.VGrooveIntricate:
					return new CMCBevelTool(BevelToolType.VGIntricate);

				case CutAsBevel.DebossWide:
					return new CMCPenTool(PenToolType.DebossWide);
				
				case CutAsBevel.DebossMed:
					return new CMCPenTool(PenToolType.DebossMed);
				
				case CutAsBevel.DebossThin:
					return new CMCPenTool(PenToolType.DebossThin);
				
				case CutAsBevel.Pen:
					return new CMCPenTool(PenToolType.Pen, penNumber);

                case CutAsBevel.Crease:
                    return new CMCPenTool(PenToolType.Crease, penNumber);

                // The vinyl styles swap with defTool. VinylOpening gives a VinylOpening pen only
                // for a drop defTool and a VinylDrop pen otherwise; VinylDrop does the reverse.
                case CutAsBevel.VinylOpening:
                    if (ToolUtil.IsDrop(defTool))
                        return new CMCPenTool(PenToolType.VinylOpening, penNumber);
                    else
                        return new CMCPenTool(PenToolType.VinylDrop, penNumber);

                case CutAsBevel.VinylDrop:
                    if (ToolUtil.IsDrop(defTool))
                        return new CMCPenTool(PenToolType.VinylDrop, penNumber);
                    else
                        return new CMCPenTool(PenToolType.VinylOpening, penNumber);

                case CutAsBevel.NinetyNormal:
                    if (ToolUtil.IsDrop(defTool))
                        return new CMCBevelTool(BevelToolType.NinetyDrop);
                    else
                        return new CMCBevelTool(BevelToolType.Ninety);

                case CutAsBevel.ReverseNormal:
                    if (ToolUtil.IsDrop(defTool))
                        return new CMCBevelTool(BevelToolType.RBDrop);
                    else
                        return new CMCBevelTool(BevelToolType.RB);

                // With a drop defTool, the result is the plain bevel of defTool's family, testing
                // intricate first, then ninety, then falling back to Normal. Any other defTool
                // gets a Drop bevel.
                case CutAsBevel.ReverseIntricate:
                    if ( ToolUtil.IsDrop( defTool ) )
                    {
                        if ( ToolUtil.IsIntricate( defTool ) )
                            return new CMCBevelTool(BevelToolType.Intricate);
						else if (ToolUtil.IsNinety(defTool))
						   return new CMCBevelTool(BevelToolType.Ninety);
						else
                           return new CMCBevelTool(BevelToolType.Normal);
                    }
                    return new CMCBevelTool(BevelToolType.Drop);

                // With a drop defTool, the result is ReverseIntricate if defTool is intricate and
                // RB otherwise; any other defTool gets RBDrop.
                case CutAsBevel.ReverseNinety:
                    if (ToolUtil.IsDrop(defTool))
                    {
                        if (ToolUtil.IsIntricate(defTool))
                            return new CMCBevelTool(BevelToolType.ReverseIntricate);
						 else
                           return new CMCBevelTool(BevelToolType.RB);
                    }
                    return new CMCBevelTool(BevelToolType.RBDrop);

			    // Drop is tested before V-groove, so a defTool that passes both tests gets Drop.
			    case CutAsBevel.ChopCut:
					if ( ToolUtil.IsDrop( defTool ) )
						return new CMCBevelTool(BevelToolType.Drop);
					else if ( ToolUtil.IsVGroove( defTool ) )
						return new CMCBevelTool(BevelToolType.OutGroove);
					else
						return new CMCBevelTool(BevelToolType.Normal);

                case CutAsBevel.NormalIntricate:
                    if (ToolUtil.IsDrop(defTool))
                        return new CMCBevelTool(BevelToolType.IntricateDrop);
                    else if (ToolUtil.IsVGroove(defTool))
                        return new CMCBevelTool(BevelToolType.OutGrooveIntricate);
                    else
                        return new CMCBevelTool(BevelToolType.Intricate);

                case CutAsBevel.ReverseIntricateNormal:
                    if( ToolUtil.IsDrop( defTool ) )
                        return new CMCBevelTool(BevelToolType.ReverseIntricateDrop);
                    else
                        return new CMCBevelTool(BevelToolType.ReverseIntricate);

                case CutAsBevel.IntricateNormal:
                    if (ToolUtil.IsDrop(defTool))
                        return new CMCBevelTool(BevelToolType.Intricate);
                    else
                        return new CMCBevelTool(BevelToolType.IntricateDrop);

                case CutAsBevel.ReverseIntricateInvert:
                    if (ToolUtil.IsDrop(defTool))
                        return new CMCBevelTool(BevelToolType.ReverseIntricate);
                    else
                        return new CMCBevelTool(BevelToolType.ReverseIntricateDrop);

                case CutAsBevel.NinetyInvert:
                    if (ToolUtil.IsDrop(defTool))
                        return new CMCBevelTool(BevelToolType.Ninety);
                    else
                        return new CMCBevelTool(BevelToolType.NinetyDrop);

                // The three plain invert styles ignore defTool.
                case CutAsBevel.NormalInvert:
                    return new CMCBevelTool(BevelToolType.Normal);

                case CutAsBevel.IntricateInvert:
                    return new CMCBevelTool(BevelToolType.Intricate);

                case CutAsBevel.NinetyNormalInvert:
                    return new CMCBevelTool(BevelToolType.Ninety);

                // Styles without a case return defTool itself rather than a new tool, so a null
                // defTool comes back as null.
                default:
                    return defTool;
            }
        }

        /// <summary>
        /// Uses pen number 1.
        /// </summary>
        public static CMCTool ToolFromBevelType( BevelType bevelType )
        {
           return ToolFromBevelType( bevelType, 1 );
        }

        /// <summary>
        /// Always returns a new tool. BevelType values without a case, such as OutGrooveNinety or
        /// OutGrooveRB, get a Normal bevel tool.
        /// </summary>
        public static CMCTool ToolFromBevelType( BevelType bevelType, int penNumber )
        {
            switch (bevelType) {
                case BevelType.Normal:
					return new CMCBevelTool(BevelToolType.Normal);

				case BevelType.Reverse:
					return new CMCBevelTool(BevelToolType.RB);

				case BevelType.VGroove:
					return new CMCBevelTool(BevelToolType.VG);

				case BevelType.Drop:
					return new CMCBevelTool(BevelToolType.Drop);

				case BevelType.ReverseDrop:
					return new CMCBevelTool(BevelToolType.RBDrop);
				
				case BevelType.Fillet:
					return new CMCBevelTool(BevelToolType.Fillet);

				case BevelType.Source:
					return new CMCBevelTool(BevelToolType.Source);

				case BevelType.SourceRev:
					return new CMCBevelTool(BevelToolType.SourceRev);
				
				// Deboss tools take no pen number, so penNumber is not passed on here.
				case BevelType.DebossWide:
					return new CMCPenTool(PenToolType.DebossWide);

				case BevelType.Pen1:
					return new CMCPenTool(PenToolType.Pen, penNumber);

				case BevelType.Ninety:
					return new CMCBevelTool(BevelToolType.Ninety);

				case BevelType.NormalOutside:
					return new CMCBevelTool(BevelToolType.NormalOutside);

				case BevelType.IntricateOutside:
					return new CMCBevelTool(BevelToolType.IntricateOutside);
           
				case BevelType.NinetyOutside:
					return new CMCBevelTool(BevelToolType.NinetyOutside);
                
                case BevelType.InGroove:
                    return new CMCBevelTool(BevelToolType.InGroove);

                case BevelType.OutGroove:
                    return new CMCBevelTool(BevelToolType.OutGroove);


				case BevelType.DebossMed:
					return new CMCPenTool(PenToolType.DebossMed);

				case BevelType.DebossThin:
					return new CMCPenTool(PenToolType.DebossThin);

				case BevelType.Intricate:
					return new CMCBevelTool(BevelToolType.Intricate);

                case BevelType.ReverseIntricate:
                    return new CMCBevelTool(BevelToolType.ReverseIntricate);

                case BevelType.VGIntricate:
					return new CMCBevelTool(BevelToolType.VGIntricate);

                case BevelType.IntricateDrop:
                    return new CMCBevelTool(BevelToolType.IntricateDrop);

                case BevelType.ReverseIntricateDrop:
                    return new CMCBevelTool(BevelToolType.ReverseIntricateDrop);

                case BevelType.NinetyDrop:
                    return new CMCBevelTool(BevelToolType.NinetyDrop);

                case BevelType.InGrooveIntricate:
                    return new CMCBevelTool(BevelToolType.InGrooveIntricate);

                case BevelType.OutGrooveIntricate:
                    return new CMCBevelTool(BevelToolType.OutGrooveIntricate);

                case BevelType.VinylDrop:
                    return new CMCPenTool(PenToolType.VinylDrop, penNumber);

                case BevelType.VinylOpening:
                    return new CMCPenTool(PenToolType.VinylOpening, penNumber);

                case BevelType.Crease:
                    return new CMCPenTool(PenToolType.Crease, penNumber);

                case BevelType.ReverseNinety:
                    return new CMCBevelTool(BevelToolType.ReverseNinety);
			
				default:
					return new CMCBevelTool(BevelToolType.Normal);
            }
        }

        /// <summary>
        /// The intricate bevels give VGIntricate, and every other value gives VG.
        /// </summary>
        public static CMCTool VGrooveToolFromBevelType( BevelType bevel )
        {
            switch (bevel)
            {
				case BevelType.Normal:
				case BevelType.Reverse:
				case BevelType.Ninety:
					return new CMCBevelTool(BevelToolType.VG);

				case BevelType.Intricate:
				case BevelType.ReverseIntricate:
					return new CMCBevelTool(BevelToolType.VGIntricate);
                
                default:
					return new CMCBevelTool(BevelToolType.VG);
            }
        }

        /// <summary>
        /// Returns a new tool that keeps the current tool's drop, reverse or V-groove character,
        /// tested in that order. A tool for which both IsDrop and IsReverse hold therefore gets
        /// Drop.
        /// </summary>
        public static CMCTool GetNormalTool( CMCTool currentTool )
        {
            if( ToolUtil.IsDrop( currentTool ) )
               return new CMCBevelTool(BevelToolType.Drop);
	        else if( ToolUtil.IsReverse( currentTool ) )
			   return new CMCBevelTool(BevelToolType.RB);
			else if( ToolUtil.IsVGroove( currentTool ) )
			   return new CMCBevelTool(BevelToolType.OutGroove);
			else
               return new CMCBevelTool(BevelToolType.Normal);
        }

		/// <summary>
		/// Reduces any tool to a fresh bevel tool of its family: Normal, Intricate or Ninety. Pen
		/// tools, null, and bevel types outside the three case lists (such as VGR, Source or Hinge)
		/// fall through to Normal.
		/// </summary>
		public static CMCBevelTool GetBevelTool( CMCTool currentTool )
        {
			if( currentTool is CMCBevelTool)
            {
				switch( (currentTool as CMCBevelTool).Bevel )
				{
					case BevelToolType.Normal:
					case BevelToolType.RB:
					case BevelToolType.VG:
					case BevelToolType.Drop:
					case BevelToolType.RBDrop:
					case BevelToolType.NormalOutside:
					case BevelToolType.InGroove:
					case BevelToolType.OutGroove:
						return new CMCBevelTool(BevelToolType.Normal);
					case BevelToolType.InGrooveIntricate:
					case BevelToolType.OutGrooveIntricate:
					case BevelToolType.Intricate:
					case BevelToolType.ReverseIntricate:
					case BevelToolType.VGIntricate:
					case BevelToolType.IntricateDrop:
					case BevelToolType.ReverseIntricateDrop:
					case BevelToolType.IntricateOutside:
						return new CMCBevelTool(BevelToolType.Intricate);

					case BevelToolType.Ninety:
					case BevelToolType.NinetyDrop:
					case BevelToolType.NinetyOutside:
					case BevelToolType.ReverseNinety:
						return new CMCBevelTool(BevelToolType.Ninety);
				}
			}
			return new CMCBevelTool(BevelToolType.Normal);
		}

		/// <summary>
		/// Maps the plain and reverse Normal bevels and the Intricate and Ninety bevels to their
		/// out-groove forms, so Reverse gives OutGrooveRB. Any other type is returned unchanged.
		/// </summary>
		public static BevelType OuterGrooveFromBevel( BevelType original )
		{
			switch( original )
			{
				case BevelType.Normal:
					return BevelType.OutGroove;

                case BevelType.Intricate:
                    return BevelType.OutGrooveIntricate;

				case BevelType.Ninety:
					return BevelType.OutGrooveNinety;

				case BevelType.Reverse:
					return BevelType.OutGrooveRB;

				default:
					return original;
			}
		}

        /// <summary>
        /// For each style listed, passing the result to ToolFromBevelType builds the same tool type
        /// as ToolFromCutAs with a defTool that is neither drop nor V-groove. For example,
        /// ReverseNinety gives ReverseDrop here and an RBDrop tool there. Unlisted styles return
        /// original.
        /// </summary>
        public static BevelType BevelFromCutAs(CutAsBevel cutAs, BevelType original = BevelType.Normal)
        {
            switch (cutAs)
            {
				case CutAsBevel.ChopCut:
					return BevelType.Normal;

                case CutAsBevel.VGroove:
                    return BevelType.VGroove;

                case CutAsBevel.VGrooveIntricate:
                    return BevelType.VGIntricate;

                case CutAsBevel.ReverseNormal:
					return BevelType.Reverse;

                case CutAsBevel.ReverseIntricate:
                    return BevelType.Drop;

                case CutAsBevel.ReverseIntricateNormal:
					return BevelType.ReverseIntricate;

                case CutAsBevel.NormalIntricate:
                    return BevelType.Intricate;

                case CutAsBevel.ReverseIntricateInvert:
                    return BevelType.ReverseIntricateDrop;

                case CutAsBevel.IntricateNormal:
                    return BevelType.IntricateDrop;

                case CutAsBevel.ReverseNinety:
                    return BevelType.ReverseDrop;

                case CutAsBevel.NinetyNormal:
                    return BevelType.Ninety;

                case CutAsBevel.NinetyInvert:
                    return BevelType.NinetyDrop;

                case CutAsBevel.DebossWide:
                    return BevelType.DebossWide;

                case CutAsBevel.DebossMed:
                    return BevelType.DebossMed;

                case CutAsBevel.DebossThin:
                    return BevelType.DebossThin;

                case CutAsBevel.Pen:
                    return BevelType.Pen1;

                case CutAsBevel.VinylDrop:
                    return BevelType.VinylOpening;

                case CutAsBevel.VinylOpening:
                    return BevelType.VinylDrop;

                case CutAsBevel.Crease:
                    return BevelType.Crease;
            }
            return original;
        }
		
		/// <summary>
		/// Uses the same table as BevelTypeFromToken. The tool's PathStartToken is read directly,
		/// so tool must not be null.
		/// </summary>
		public static BevelType BevelTypeFromTool( Tool tool )
		{
			switch (tool.PathStartToken)
			{
				case "m":  return BevelType.Source;
				case "M":  return BevelType.Source;
				case "F0": return BevelType.Normal;
				case "F1": return BevelType.Ninety;
				case "F2": return BevelType.Intricate;
				case "R0": return BevelType.Reverse;
				case "R1": return BevelType.ReverseNinety;
                case "R2": return BevelType.ReverseIntricate;
				case "V0": return BevelType.VGroove;
				case "V2": return BevelType.VGIntricate;
				case "D0": return BevelType.Drop;
                case "D1": return BevelType.NinetyDrop;
				case "D2": return BevelType.IntricateDrop;
                case "I0": return BevelType.ReverseDrop;
				case "I2": return BevelType.ReverseIntricateDrop;
				case "S0": return BevelType.NormalOutside;
				case "S1": return BevelType.NinetyOutside;
				case "S2": return BevelType.IntricateOutside;
				case "G0": return BevelType.InGroove;
				case "G2": return BevelType.InGrooveIntricate;
				case "H0": return BevelType.OutGroove;
				case "H2": return BevelType.OutGrooveIntricate;
				case "Y1": return BevelType.DebossWide;
				case "Y2": return BevelType.DebossMed;
				case "Y3": return BevelType.DebossThin;
                case "J1": return BevelType.VinylDrop;
                case "K1": return BevelType.VinylOpening;
                case "X1": return BevelType.Crease;
				case "Q0": return BevelType.Crease;
				// Only single-digit pen tokens are matched, so a pen numbered 12 (P12) or a vinyl
				// pen numbered 2 (J2) falls to the default.
				case "P1": case "P2": case "P3": case "P4": case "P5":
                case "P6": case "P7": case "P8": case "P9": return BevelType.Pen1;
				// Unknown tokens read as Normal rather than failing.
				default:   return BevelType.Normal;
			} 
		}
		
		/// <summary>
		/// Uses the same mapping as BevelTypeFromTool but starts from a raw token. Both m and M
		/// read as Source, and Q0 (the Hinge tool's token) reads as Crease.
		/// </summary>
		public static BevelType BevelTypeFromToken( string token )
		{
			switch (token)
			{
				case "m":  return BevelType.Source;
				case "M":  return BevelType.Source;
				case "F0": return BevelType.Normal;
				case "F1": return BevelType.Ninety;
				case "F2": return BevelType.Intricate;
				case "R0": return BevelType.Reverse;
				case "R1": return BevelType.ReverseNinety;
				case "R2": return BevelType.ReverseIntricate;
				case "V0": return BevelType.VGroove;
				case "V2": return BevelType.VGIntricate;
				case "D0": return BevelType.Drop;
				case "D1": return BevelType.NinetyDrop;
				case "D2": return BevelType.IntricateDrop;
				case "I0": return BevelType.ReverseDrop;
				case "I2": return BevelType.ReverseIntricateDrop;
				case "S0": return BevelType.NormalOutside;
				case "S1": return BevelType.NinetyOutside;
				case "S2": return BevelType.IntricateOutside;
				case "G0": return BevelType.InGroove;
				case "G2": return BevelType.InGrooveIntricate;
				case "H0": return BevelType.OutGroove;
				case "H2": return BevelType.OutGrooveIntricate;
				case "Y1": return BevelType.DebossWide;
				case "Y2": return BevelType.DebossMed;
				case "Y3": return BevelType.DebossThin;
                case "J1": return BevelType.VinylDrop;
                case "K1": return BevelType.VinylOpening;
				case "X1": return BevelType.Crease;
				case "Q0": return BevelType.Crease;
				case "P1": case "P2": case "P3": case "P4": case "P5":
                case "P6": case "P7": case "P8": case "P9": return BevelType.Pen1;
				default:   return BevelType.Normal;
			}
		}

		/// <summary>
		/// For every type with a case, passing the token back through BevelTypeFromToken gives the
		/// same type; for example, ReverseNinety gives R1, which reads back as ReverseNinety.
		/// Numbered kinds always get number 1.
		/// </summary>
		public static string TokenFromBevelType( BevelType bevelType )
		{
			switch (bevelType)
			{
				case BevelType.Source:				return "M";
				case BevelType.Normal:				return "F0";
				case BevelType.Ninety:				return "F1";
				case BevelType.Intricate:			return "F2";
				case BevelType.Reverse:				return "R0";
				case BevelType.ReverseNinety:		return "R1";
				case BevelType.ReverseIntricate:	return "R2";
				case BevelType.VGroove:				return "V0";
				case BevelType.VGIntricate:			return "V2";
				case BevelType.Drop:				return "D0";
				case BevelType.NinetyDrop:			return "D1";
				case BevelType.IntricateDrop:		return "D2";
				case BevelType.ReverseDrop:			return "I0";
				case BevelType.ReverseIntricateDrop:return "I2";
				case BevelType.NormalOutside:		return "S0";
				case BevelType.NinetyOutside:		return "S1";
				case BevelType.IntricateOutside:	return "S2";
				case BevelType.InGroove:			return "G0";
				case BevelType.InGrooveIntricate:	return "G2";
				case BevelType.OutGroove:			return "H0";
				case BevelType.OutGrooveIntricate:	return "H2";
				case BevelType.DebossWide:			return "Y1";
				case BevelType.DebossMed:			return "Y2";
                case BevelType.DebossThin:			return "Y3";
                case BevelType.VinylDrop:			return "J1";
                case BevelType.VinylOpening:		return "K1";
				case BevelType.Crease:				return "X1";
				case BevelType.Pen1:				return "P1";
				// Types without a token, such as Fillet or OutGrooveNinety, get F, which
				// BevelTypeFromToken reads back as Normal through its default.
				default:							return "F";
			}
		}

        /// <summary>
        /// After the early exits, each listed kind reads one content license entry by a fixed
        /// index. The kind counts as licensed only when an entry is returned and it is Activated.
        /// </summary>
        public static bool IsToolLicensed(ToolType toolType)
        {
            if (toolType == ToolType.Router || toolType == ToolType.FrontTool)  // we have no license for Router so always assume license and License.Activated is false for FrontTool by default
                return true;

            // A global bypass switch turns the check off for every kind of tool.
            if( CoreGlobals.BypassToolLicensing )
                return true;

            LicenseDetails licenseDetail = null;

            switch(toolType)
            {
                case ToolType.Nibbler:      licenseDetail = TWizLicense.ReadContentLicenseDetails(1);   break;
                case ToolType.Spotting:     licenseDetail = TWizLicense.ReadContentLicenseDetails(2);   break;
                case ToolType.CMCTool:      licenseDetail = TWizLicense.ReadContentLicenseDetails(5);   break;
                case ToolType.Knife:        licenseDetail = TWizLicense.ReadContentLicenseDetails(4);   break;
                case ToolType.Deboss:       licenseDetail = TWizLicense.ReadContentLicenseDetails(3);   break;
                case ToolType.Bevel:        licenseDetail = TWizLicense.ReadContentLicenseDetails(6);   break;
                case ToolType.Pen:          licenseDetail = TWizLicense.ReadContentLicenseDetails(7);   break;
                case ToolType.Vinyl:        licenseDetail = TWizLicense.ReadContentLicenseDetails(8);   break;
                // Unlisted kinds keep a null detail and so count as unlicensed.
                default:                    break;
            }

            return licenseDetail != null && licenseDetail.Activated;
		}

		/// <summary>
		/// True for the plain, reverse, drop and outside cuts in each family. No type appears both
		/// here and in BevelIsVGroove, and the V-groove, source, fillet and pen types give false.
		/// </summary>
		public static bool BevelIsOpening( BevelType bevel )
		{
			return bevel == BevelType.Normal ||
				bevel == BevelType.Reverse ||
				bevel == BevelType.Drop ||
				bevel == BevelType.ReverseDrop ||
                bevel == BevelType.Intricate ||
                bevel == BevelType.ReverseIntricate ||
                bevel == BevelType.IntricateDrop ||
                bevel == BevelType.ReverseIntricateDrop ||
				bevel == BevelType.Ninety ||
				bevel == BevelType.NinetyDrop ||
				bevel == BevelType.NormalOutside ||
				bevel == BevelType.IntricateOutside ||
				bevel == BevelType.NinetyOutside ||
                bevel == BevelType.ReverseNinety;
		}

		/// <summary>
		/// True for each V-groove style, including the in-groove and out-groove variants.
		/// </summary>
		public static bool BevelIsVGroove( BevelType bevel )
		{
			return bevel == BevelType.VGroove ||
                   bevel == BevelType.VGIntricate ||
				   bevel == BevelType.InGroove ||
				   bevel == BevelType.OutGroove ||
				   bevel == BevelType.InGrooveIntricate ||
				   bevel == BevelType.OutGrooveIntricate ||
				   bevel == BevelType.OutGrooveNinety ||
				   bevel == BevelType.OutGrooveRB;
		}

		/// <summary>
		/// Only the straight bevels listed pass; every Intricate and Ninety tool is refused, along
		/// with every Outside type except NormalOutside.
		/// </summary>
		public static bool IsFrontBevelTypeAllowed( BevelToolType bevel )
		{
			return bevel == BevelToolType.Normal ||
				bevel == BevelToolType.RB ||
				bevel == BevelToolType.VG ||
				bevel == BevelToolType.VGR ||
				bevel == BevelToolType.Drop ||
				bevel == BevelToolType.RBDrop ||
				bevel == BevelToolType.NormalOutside;
		}

	    /// <summary>
	    /// True only when the Vinyl tool is licensed and either the usage is AlwaysFrontBlade, or
	    /// it is Switch while cutting from the front.
	    /// </summary>
	    public static bool UseFrontTool( CutFromFrontUsage frontUsage, bool cuttingFromFront)
		{
			return IsToolLicensed(ToolType.Vinyl) &&
						(frontUsage==CutFromFrontUsage.AlwaysFrontBlade ||
						(cuttingFromFront&&frontUsage==CutFromFrontUsage.Switch));
		}
    }
}
