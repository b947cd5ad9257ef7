using System;

namespace Torriro.CutEngine.Business
{
	/// <summary>
	/// Contains the State of a Cutting Head.
	/// </summary>
	public class CMCHeadState : CMCHeadLocation
	{
		/// <summary>
		/// Pen and foot share one position type; both are Up after construction or Clear.
		/// </summary>
		public CMCPenPosition pen;
		public CMCPenPosition foot;


		#region Properties

		/// <summary>
		/// Current and new blade depth are kept apart so a pending depth change can be seen before
		/// it is applied.
		/// </summary>
		private Single currentBladeDepth;
		/// <summary>
		/// Gets or sets the current blade depth.
		/// </summary>
		/// <value>The current blade depth.</value>
		public Single CurrentBladeDepth
		{
			get { return currentBladeDepth; }
			set { currentBladeDepth = value; }
		}

		private Single newBladeDepth;
		/// <summary>
		/// Gets or sets the new blade depth.
		/// </summary>
		/// <value>The new blade depth.</value>
		public Single NewBladeDepth
		{
			get { return newBladeDepth; }
			set { newBladeDepth = value; }
		}

	    private CMCToolSlot currentToolSlot;
        public CMCToolSlot CurrentToolSlot
        {
            get { return currentToolSlot; }
            set { currentToolSlot = value; }
        }

		#endregion

		public CMCHeadState()
		{
			Clear();
		}

		/// <summary>
		/// Resets position through the base class, then lifts pen and foot; blade depths and tool
		/// slot are left as they were.
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			pen = CMCPenPosition.Up;
			foot = CMCPenPosition.Up;
		}
	}
}
