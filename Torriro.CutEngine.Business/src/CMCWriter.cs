using System;
using System.Collections.Generic;
using Torriro.Common;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.CutEngine.Business
{
  public class CMCWriter
  {

    // Constants
    protected const double TICKRATE = 25000;                //  25000 ticks/second
    /// <summary>
    /// At 25000 ticks per second, a 0.004 second step is 100 ticks.
    /// </summary>
    protected const double STD_DUR	= 0.004;                //  max duration of a step (in seconds)
    protected const int SlipSheet = 40;                    //  Amount for PO offset when picking up layers of a stack (slip sheets)
    /// <summary>
    /// Foot delay is a fixed pause written after foot down or foot up operations.
    /// </summary>
    protected const int FootDelay = 500;                    //  Amount to delay after footdown/footup operations

    /// <summary>
    /// Z smoothing threshold and factors; all three factors default to one.
    /// </summary>
    protected const int Z_SMOOTH_THRESH = 10;
    protected const int Z_SMOOTH_A = 1;
    protected const int Z_SMOOTH_V = 1;
    protected const int Z_SMOOTH_T = 1;

   public int TangentValve { get {return tangentValve; } set { tangentValve = value; } }
   protected int tangentValve = 5;

  public bool DoWiggle { get { return doWiggle; } set { doWiggle = value; } }
  protected bool doWiggle = true;

	/// <summary>
	/// Commands accumulate here until Clear; GetCommands returns this same list, not a copy, so
	/// callers see later additions.
	/// </summary>
	protected List<string> commands;		    // Place to store the commands going out to the hardware.
  
  protected BoardIni boardIni;                // defer pointer to boardIni
  

  /// <summary>
  /// Only the text-command overload of WriteCommand stores anything here; every other method is
  /// empty and does nothing unless a subclass overrides it.
  /// </summary>
  public CMCWriter(BoardIni boardIni, ConvertConfig configs)
  {
    this.boardIni = boardIni;
    this.configs = configs;

    commands = new List<string>();
  }

  protected Torriro.Common.Project.DesignEngine.ConvertConfig configs;
  public Torriro.Common.Project.DesignEngine.ConvertConfig Configs { get { return configs; } set { configs = value; } }


	public List<string> GetCommands()
	{
		return commands;
	}

	public void Clear()
	{
		commands.Clear();
	}


    protected int psXVal;
    public int PsXVal { get { return psXVal; } set { psXVal = value; } }
    protected int psYVal;
    public int PsYVal { get { return psYVal; } set { psYVal = value; } }



	#region Virtual functions (to be overridden by child classes)

    /// <summary>
    /// Base behaviour appends the raw command string in call order.
    /// </summary>
    public virtual void WriteCommand(string cmd)
    {
        commands.Add(cmd);
    }

    /// <summary>
    /// The packet and value forms write nothing in this class, so output from them depends on the
    /// subclass.
    /// </summary>
    public virtual void WriteCommand(string cmd, int[] values)
    {
    }

    public virtual void WritePacket(string cmd, int dX, int dY, int dR, int dZ, int dTime, int ioBits, double speed)
    {
    }

		// 
		// Relative Orien
		//
    public virtual void RO(int x, int y, int r)  {}
    public virtual void RO(int x, int y, int r, int z) { }

		//
		// Update Position
		//
    public virtual void UPOS(int x, int y, int r) { }
    public virtual void UPOS(int x, int y, int r, int z) { }

		//
		// POSITION
		//
		public virtual void POS(int x, int y, int r) { }
        public virtual void POS(int x, int y, int r, int cutSpeed, int startSpeed, int endSpeed, bool fullAccel) { }
        public virtual void POS(int x, int y, int r, int z, int cutSpeed, int startSpeed, int endSpeed, bool fullAccel, bool aggressive, int speedPercent) { }
        public virtual void POS(int x, int y, int r, int z, int cutSpeed, int startSpeed, int endSpeed, bool fullAccel, bool aggressive, double xSpeed, double ySpeed, int speedPercent) { }

		//
		// Absolute Arc
		//
		public virtual void AA(int cx, int cy, int ca, int ex, int ey) { }

		//
		// Origin
		//
		public virtual void OR(int x, int y) { }
		public virtual void PSX(int x) { }
		public virtual void PSY(int y) { }
		public virtual void PSR(int r) { }
		public virtual void PSZ(int z) { }

		//
		// Pen Up
		//
        public virtual void PU(CMCHeadState headPos, float thickness) { }
		public virtual void PU(int delay) { }
		public virtual void PU() { }

		//
		// Pen Down
		//
        public virtual void PD(CMCHeadState headPos, float thickness) { }
		public virtual void PD(int delay) { }
		public virtual void PD() { }
		public virtual void PDTangent() { }

		//
		// Foot up/down
		//
		public virtual void FU() { }
		public virtual void FD() { }

		//
		// Foot Down with tool support
		//
		public virtual void FD(ToolType currentTool) { }

		//
		// Pen Offset
		//
		public virtual void PO(ToolType currentTool, int r) { }

		//
		// Pen Offset with sheet type
		//
		public virtual void PO(ToolType currentTool, int r, int subToolType) { }


		//
		// Auto speed enable/disable
		//
		public virtual void AS(int val) { }

		//
		// Auto mode enable/disable
		//
		public virtual void AM(int val) { }

		//
		// Motor Speed
		//
		public virtual void MS(int speed, int accel, int maxAccel ) { }

		//
		// Pen Speed
		//
		public virtual void PS(int speed, int accel, int maxAccel) { }

		//
		// Change output States
		//
		public virtual void CP(int output, int downDelay, int upDelay) { }
		public virtual void CF(int output, int downDelay, int upDelay) { }

		//
		// Flag to set tangent mode
		//
		public virtual void TN(bool tanMode) { }

  // 
		// Blade Slot
		//
		public virtual void BS(int val) { }

		//
		// Set Velocity Value
		//
        public virtual void VS(int val) { }

        public virtual void SET13(int val) { }

		/* 
		 * System Controllers
		 */
		public virtual void BEG() { }
		public virtual void END() { }


		//
		// Clamps
		//
    public virtual void CLAMP() { }
    public virtual void UNCLAMP() { }

		//
		// DelayCommand
		//
		public virtual void DELAY(int val) { }

        //
        // Call Context
        //
        public virtual void DC(int layer) { }

        //
        // No Context
        //
        public virtual void NC() { }


        ////// THESE ARE FOR GENERAL USE

		// Blade Type
		public virtual void BT() { }

		// No Blade
		public virtual void NT() { }

		// Insert Blade
		public virtual void IT() { }

		// Delete Blade
		public virtual void DT() { }

		#endregion	// virtual functions

    }



}
