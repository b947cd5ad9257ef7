/*
 * Describes a marking tool (pen, crease, vinyl or deboss) and the token that starts its path. The
 * constructor settles the pen number once. PathStartToken appends that number for the numbered
 * kinds, and the static helpers group PenToolType values into deboss, vinyl and crease.
 */
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class CMCPenTool : CMCTool
    {
        #region Fields
		// Pen tool being used (Vinyl, Deboss, etc.)
		private PenToolType pen;
        /// <summary>
        /// Appears only in the tokens for Pen, Crease and the two vinyl kinds; deboss tokens ignore
        /// it.
        /// </summary>
        private int penNumber;
		#endregion

        #region Properties
        public PenToolType Pen
        {
            set
            {
                this.pen = value;
            }
            get
            {
                return this.pen;
				}
        }
		
		public int PenNumber
		{
			get { return penNumber; }
			set { penNumber = value; }
		}
        #endregion

		#region Constructor
		/// <summary>
		/// Uses pen number 1.
		/// </summary>
		public CMCPenTool( PenToolType pen ) : this( pen, 1 )
        {
        }

        public CMCPenTool(PenToolType pen, int penNumber)
        {
            this.pen = pen;

            // For the numbered kinds a pen number of 0 becomes 1, so their tokens never end in 0.
            // Any other value, including a negative one, is kept.
            if (pen == PenToolType.Pen ||
                pen == PenToolType.VinylDrop ||
                pen == PenToolType.VinylOpening ||
                pen == PenToolType.Crease)
            {
                //If we don't is assume that we're an older BS45 file and the pen number does not exist
                if (penNumber == 0)
                {
                    this.penNumber = 1;
                }
                else
                {
                    this.penNumber = penNumber;
                }
            }
            else
            {
                // Deboss kinds keep the number as passed, 0 included, because their tokens never
                // use it.
                this.penNumber = penNumber;
            }
		}
		#endregion

		#region Methods
		public override string PathStartToken
        {
            get
            {
                switch (pen)
                {
                    // For example, pen number 3 gives P3. CMCTool.BevelTypeFromToken matches only
                    // P1 to P9, J1, K1 and X1, so any other number reads back as Normal.
                    case PenToolType.Pen: return "P" + penNumber;
                    case PenToolType.Crease: return "X" + penNumber;
                    case PenToolType.DebossWide: return "Y1";
                    case PenToolType.DebossMed: return "Y2";
                    case PenToolType.DebossThin: return "Y3";
                    case PenToolType.VinylDrop: return "J" + penNumber;
                    case PenToolType.VinylOpening: return "K" + penNumber;
                    default: return "Y1";
                }
            }
        }
		
		public static bool IsDeboss( PenToolType pen )
		{
			return pen == PenToolType.DebossThin ||
				   pen == PenToolType.DebossMed ||
				   pen == PenToolType.DebossWide;
		}

        public static bool IsVinyl(PenToolType pen)
        {
            return pen == PenToolType.VinylDrop || pen == PenToolType.VinylOpening;
        }

        public static bool IsCrease(PenToolType pen)
        {
            return pen == PenToolType.Crease;
        }
		#endregion
    }
}
