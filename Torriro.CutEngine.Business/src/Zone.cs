/*
 * Per-zone cutting state. A Zone ties a side and its CMC record to a nesting layout, a list of
 * per-layer command sets (CmcLayer) and conversion settings (ConvertConfig). ZoneState holds the
 * zone's status and options; most of its setters raise a convert-refresh flag that reads false
 * while refreshes are suspended. MakeLayerCurrent selects a sheet, optionally resets settings,
 * then writes mat size and origin into the configs in steps. FirstToolAndDepth scans a layer's
 * command strings for the first tool code and asks GetNewDialDepth for depth plus bias.
 * PowerCheckTimer_Tick polls the spooler for power and enable changes and drives the head and
 * clamp LEDs.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Products;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

using static Torriro.Common.Core.Types.CMC;

namespace Torriro.CutEngine.Business
{
	/// <summary>
	/// Zone timer events and toolpath logic.
	/// </summary>
	public class Zone
	{
		// zone
		private MasterType side = null;
        /// <summary>
        /// The CMC record passed in at construction; it has no setter.
        /// </summary>
        private CMCRec cmc = null;

		// layout
		private NestingLayout layout;
        /// <summary>
        /// Command sets for cut layers; ClearZone empties this list but keeps the same instance.
        /// </summary>
        private List<CmcLayer> cmcLayers;

        // state
        private ZoneState state;

        // current configs
        private ConvertConfig configs;
        /// <summary>
        /// Index into layout.Sheets, with -1 meaning no current layer. Members also treat an index
        /// past the sheet count as no layer.
        /// </summary>
        private int currentLayerIndex;
        /// <summary>
        /// One entry per layer, read by currentLayerIndex; the whole list is summed when
        /// configs.stacked is set.
        /// </summary>
        private List<int> layerCornerCounts; // how many corners in curLayer

		/// <summary>
		/// ZoneState's constructor reads ControllerGlobals.Spooler.Settings, so the spooler must
		/// exist before a Zone is built. The right-zone flag is a reference comparison against the
		/// Right singleton.
		/// </summary>
		public Zone( MasterType side, CMCRec cmc )
		{
            // zone
			this.side = side;
            this.cmc = cmc;
                        
            // state
            this.state = new ZoneState( this );
                        
            // layout
            this.cmcLayers = new List<CmcLayer>();

			// Starts at the origin; ClearSettings resets it here again.
			this.location = new PointF( 0, 0 );

            // configs
            this.configs = new ConvertConfig();
            this.layerCornerCounts = new List<int>();

			// set flags
			this.state.isRightZone = side == Torriro.Common.Core.Types.CMC.Zone.Right.instance;
		}

		#region Properties

		public MasterType Side
		{
			get { return this.side; }
			set { this.side = value; }
        }

        public CMCRec CMC
        {
            get { return this.cmc; }
        }

        public NestingLayout Layout
		{
            get { return this.layout; }
            set { this.layout = value; }
        }

		public List<CmcLayer> CmcLayers
		{
            get { return this.cmcLayers; }
            set { this.cmcLayers = value; }
        }

		public ZoneState State
		{
            get { return this.state; }
            set { this.state = value; }
        }

		public ConvertConfig Configs
		{
            get { return this.configs; }
            set { this.configs = value; }
        }

        /// <summary>
        /// Only the Left singleton selects the left spacing; any other side, including null, gets
        /// the right-zone value.
        /// </summary>
        public double TileSpacing
        {
            get // get rails parameters
            {
                if(this.side == Torriro.Common.Core.Types.CMC.Zone.Left.instance)
				    return ControllerGlobals.CMC.TileSpacingLeftZone;
                else
                    return ControllerGlobals.CMC.TileSpacingRightZone;
            }
        }

        public int CurrentLayerIndex
        {
            get { return this.currentLayerIndex; }
            set { this.currentLayerIndex = value; }
        }
        /// <summary>
        /// Looks up the mat by the current sheet's ProductID. The getter returns null, and the
        /// setter does nothing, when there is no layout or the index is -1 or past the last sheet.
        /// Setting null, or a product without an ID, stores Guid.Empty.
        /// </summary>
        public TProductRec CurrentMat
        {
            get // current matrec
            {
                if(layout == null || currentLayerIndex == -1 || currentLayerIndex >= layout.Sheets.Count)
                    return null;

                return ProductGlobals.Mats.GetProductByID(layout.Sheets[currentLayerIndex].ProductID);
            }
			
            set // set current matrec
            {
                if(layout == null || currentLayerIndex == -1 || currentLayerIndex >= layout.Sheets.Count)
                    return;

                layout.Sheets[currentLayerIndex].ProductID = value == null || !value.ID.HasValue ? Guid.Empty : value.ID.Value;
            }
        }
        /// <summary>
        /// Returns an empty string rather than null when no current mat resolves.
        /// </summary>
        public string CurrentSKU
        {
            get // current sku
            {
                var mat = CurrentMat;
                return mat == null ? string.Empty : mat.PrimarySKU;
            }
        }

        public List<int> LayerCornerCounts
        {
            get { return this.layerCornerCounts; }
            set { this.layerCornerCounts = value; }
        }

        /// <summary>
        /// With configs.stacked, every layer's count is returned as one sum. For example, counts
        /// [4, 8] at index 1 give 8 unstacked and 12 stacked. Null configs or an index outside the
        /// list give 0.
        /// </summary>
        public int CurrentLayerCornerCount()
        {
            if (this.configs == null || currentLayerIndex < 0 || currentLayerIndex >= this.layerCornerCounts.Count)
                return 0;

            return configs.stacked ? this.layerCornerCounts.Sum(): this.layerCornerCounts[currentLayerIndex];
        }
        /// <summary>
        /// Same total as the stacked case of CurrentLayerCornerCount, but it does not depend on the
        /// current index; a null or empty list gives 0.
        /// </summary>
        public int TotalCorners
        {
            get // total corners
            {
                if(this.layerCornerCounts == null || this.layerCornerCounts.Count == 0)
                    return 0;

				int corners = 0;
                foreach(int count in layerCornerCounts)
                    corners += count;

                return corners;
            }
        }

        public int LayerCount
        {
            get { return this.layout == null ? 0 : this.layout.Sheets.Count; }
        }

        public float SPI
        {
            get  // steps per inch
            {
                return ControllerGlobals.Spooler.BoardIni.StepsPerInch.ToFloat();
            }
        }
        /// <summary>
        /// Steps per unit of the current measure: steps per inch divided by the unit factor. For
        /// example, 1000 steps per inch with a factor of 25.4 gives about 39.37.
        /// </summary>
        public float SPU => SPI /  CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

        /// <summary>
        /// Location of left bottom corner of mat relative to left bottom corner of shuttle
        /// </summary>
		PointF location;
		/// <summary>
		/// MakeLayerCurrent uses Y as the base of configs.originY.
		/// </summary>
		public PointF Location
		{
			get { return this.location;}
			set { this.location = value; }
		}

		bool forceFrontCuts;
		public bool ForceFrontCuts
		{
			get {return this.forceFrontCuts;}
			set {this.forceFrontCuts = value;}
		}

		/// <summary>
		/// Passes straight through to the configs array. ClearSettings writes its first nine
		/// entries, so the array needs at least nine.
		/// </summary>
		public bool[] CutFromFront
		{
			get { return this.configs.cutFromFront; }
			set { this.configs.cutFromFront = value; }
		}

        /// <summary>
        /// Toggling this changes what CurrentLayerCornerCount returns.
        /// </summary>
        public bool CutStacked
        {
            get { return this.configs.stacked; }
            set { this.configs.stacked = value; }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Power is checked before the cutting check, so a loss of AC power resets the spooler even
        /// mid-cut. The enable handling runs only on Nimbus6x6 and CMC9000. IsEStopDown records the
        /// last seen state, so LEDs are sent only on a transition and not on every tick.
        /// </summary>
        public void PowerCheckTimer_Tick( Object sender, EventArgs e )
		{
			CMCSpooler spooler = ControllerGlobals.Spooler;

            // power seems to be off
			if(!spooler.HasACPower())
			{
                // reset heads
                spooler.Reset();
            }


            // nothing to do while cutting
            if(state.IsCutting)
                return;

            // only do this for nimbus and 9000
            if(spooler.HardwareFlavor != WizHardwareFlavor.Nimbus6x6 &&
                spooler.HardwareFlavor != WizHardwareFlavor.CMC9000)
                return;

            // we just turned off the Eestop button
            if(!state.IsEStopDown && !spooler.IsEnabled())
            {
                // we just disabled the machine
                state.IsEStopDown = true;

                // set lights to indicate
                spooler.SetZ1Z2HeadLed(LEDPattern.Blink, LEDColor.Red);
                // Clamp LEDs take colour before pattern, the reverse of the head LED call.
                spooler.SetZ1Z2ClampLEDs(LEDColor.Red, LEDPattern.Blink);
            }

            // we just turned on the estop button
			else if(state.IsEStopDown && spooler.IsEnabled())
			{
                // we just enabled the machine
                state.IsEStopDown = false;

                // clear the lights
                if(spooler.HardwareFlavor == WizHardwareFlavor.CMC9000)
                {
					// On the 9000, a green breathe means zone 2 motors are enabled and solid
					// yellow means they are not; the Nimbus below chooses by HasHomed instead.
					if(spooler.Z2MotorsEnabled())
						spooler.SetZ1Z2HeadLed(LEDPattern.Breathe, LEDColor.Green);
                    else
						spooler.SetZ1Z2HeadLed(LEDPattern.Solid, LEDColor.Yellow);
				}

                else if(spooler.HardwareFlavor == WizHardwareFlavor.Nimbus6x6)
                {
                    spooler.SetZ1Z2HeadLed(LEDPattern.Solid, spooler.HasHomed ? LEDColor.Green : LEDColor.Yellow);
                }

				// clear clamp lights
                spooler.SetZ1Z2ClampLEDs(LEDColor.Green, LEDPattern.Solid);
			}
        }

        /// <summary>
        /// Clears all views of this zone's static information
        /// </summary>
		public void ClearZone()
		{
            // clear sheet
            this.cmcLayers.Clear();

			// clear layout
            if(this.Layout != null)
				this.Layout.ClearRec();			

			// The CutQuantity setter clamps to at least 1 and raises needsConvertRefresh, so this
			// leaves the quantity at 1.
			this.state.CutQuantity = 0;
			
			// clear status
			this.state.Status = ZoneStatus.Empty.instance;
		}

		/// <summary>
		/// An invalid index, or a missing or empty layout, sets the index to -1 and returns without
		/// touching configs or location.
		/// </summary>
		public void MakeLayerCurrent(int index, bool initiateConvert)
		{
			if(this.layout == null || this.layout.Sheets.Count == 0 || index == -1 || index >= this.layout.Sheets.Count)
			{
				this.currentLayerIndex = -1;
				return;
			}

			// clear everything
			this.currentLayerIndex = index;
			// Every set of SuspendConvertRefresh, on or off, also clears the pending refresh flag.
			// Any refresh requested before this call, or by ClearSettings' own setters, is
			// therefore dropped.
			this.state.SuspendConvertRefresh = true;

			if(initiateConvert)	
				this.ClearSettings();
			
			state.SuspendConvertRefresh = false;

			// setup configs based on new layer
			this.AdjustConfigMatSize();

            // auto dodge
			float dodge = state.UseAutoOffset ? (state.RailDodgeApplied - 1.5f * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches) * SPU : 0;

			// With auto offset, the dodge is RailDodgeApplied minus 1.5 inches in current units,
			// converted to steps. For example, a dodge of 2 with factor 1 and SPU 1000 adds (2 −
			// 1.5) × 1000 = 500 to the origin Y.
			this.configs.originY = this.location.Y + dodge;
			
            // Raised after suspension is turned off, so NeedsConvertRefresh will read true.
            if(initiateConvert)
				state.NeedsConvertRefresh = true;
		}

        /// <summary>
		/// Gets depths for individual tooltype
        /// </summary>
        public void GetNewDialDepth(bool hasVGrooves, bool hasHinges, ToolType tool, int toolNumber, out int newDepth, out int depthBias)
		{
            // Both outputs are zeroed first, so a missing layer or configs returns 0 and 0. Base
            // depth takes the v-groove depth first, then hinge depth, then blade depth from the
            // current layer's mat thickness. For V60, the sum is halved and rounded up, e.g. 7
            // becomes 4. Tools not in the switch keep a bias of 0.
            depthBias = 0;
            newDepth = 0;

            // verify current layer index
            if(this.currentLayerIndex == -1 || this.configs == null)
                return;

            // get current depth            
            int depth = 0;

            // has vgrooves
            if(hasVGrooves)
                depth = this.configs.vGrooveDepth;

            // has hinges
            else if(hasHinges)
                depth = ControllerGlobals.CalcHingeDepth(this.configs.matThickness[this.currentLayerIndex]);

            // normal
            else
                depth = ControllerGlobals.CalcBladeDepth(this.configs.matThickness[this.currentLayerIndex]);

            // set depth based on tool
            switch(tool)
            {
                // Blade tools keep the base depth and add the bias from their own tool settings.
                case ToolType.Straight: depthBias = this.configs.bevel.master.depthBias; break;
                case ToolType.Straight45: depthBias = this.configs.front45.master.depthBias; break;
                case ToolType.Deep: depthBias = this.configs.deep.master.depthBias; break;
                case ToolType.Intricate: depthBias = this.configs.intricate.master.depthBias; break;
                case ToolType.Straight90: depthBias = this.configs.ninety.master.depthBias; break;
                // Crease, deboss and pen replace the depth with the per-tool setting. Their
                // toolNumber is 1-based, so tool 2 reads index 1.
                case ToolType.Crease: depth = this.configs.crease[toolNumber-1].depth; break;
                case ToolType.Deboss: depth = this.configs.deboss[toolNumber-1].depth; break;
                case ToolType.Pen: depth = this.configs.pen[toolNumber-1].depth; break;
                // The index expression subtracts a value from itself, so it is always entry 0
                // whatever toolNumber is.
                case ToolType.VinylCutterRC1: depth = this.configs.vinyl[(int)ToolType.VinylCutterRC1-(int)ToolType.VinylCutterRC1].depth; break;
            }

            // divide depth, why?
            if(tool == ToolType.V60)
                depth = (int)Math.Ceiling(depth / 2f);

            // calculate
            newDepth = depth + depthBias;
        }

		/// <summary>
		/// Commands are scanned in order and the loop stops at the first tool code. VG and HG
		/// therefore count only if they appear before it. With no tool code, the result is Straight
		/// with toolNumber 0.
		/// </summary>
		public void FirstToolAndDepth(List<string> commands, out ToolType tool, out int toolNumber, out int depth, out int bias)
		{
			// default
			tool = ToolType.Straight;
			depth = 10;
			toolNumber = 0;
			bool found = false;
			bool hasVGrooves = false;
			bool hasHinges = false;

			foreach(string command in commands)
			{
				// Fields are split on both commas and semicolons, so "CR,2" and "CR;2" both give
				// ["CR", "2"].
				var parts = command.Split(",;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				switch(parts[0])
				{
					case "VG": hasVGrooves = true; break;
					case "HG": hasHinges = true; break;
					case "HN": tool = ToolType.V60; found = true; break;
					case "NT": tool = ToolType.Straight90; found = true; break;
					// Crease, deboss, pen and vinyl read their tool number from the second field.
					// For example, "CR,2" gives Crease, which GetNewDialDepth then looks up in
					// crease[1].
					case "CR": tool = ToolType.Crease; found = true; toolNumber = parts[1].ToInt(); break;
					case "IT": tool = ToolType.Intricate; found = true; break;
					case "DT": tool = ToolType.Deep; found = true; break;
					case "BT": tool = ToolType.Straight; found = true; break;
					case "FT": tool = ToolType.Straight45; found = true; break;
					case "DB": tool = ToolType.Deboss; found = true; toolNumber = parts[1].ToInt(); break;
					case "PN": tool = ToolType.Pen; found = true; toolNumber = parts[1].ToInt(); break;
					case "VN": tool = ToolType.VinylCutterRC1; found = true; toolNumber = parts[1].ToInt(); break;
				}

				if(found)
					break;
			}
		
			// The depth of 10 set above is always overwritten, because this call assigns both out
			// values.
			this.GetNewDialDepth(hasVGrooves, hasHinges, tool, toolNumber, out depth, out bias);
		}

		/// <summary>
		/// Resets rotation, custom sheet size, origin, the first nine front-cut flags and location.
		/// Turning suspension off at the end also clears needsConvertRefresh, so the refresh raised
		/// by the Rotate90Degrees setter does not survive.
		/// </summary>
		private void ClearSettings()
		{
			// these suspend all convert refreshes
			state.SuspendConvertRefresh = true;
			state.Rotate90Degrees		= false;
			state.UseCustomSheetSize	= false;

			// change values
			this.configs.originX = 0;
			this.configs.originY = 0;

			for(int i=0; i<9; i++)
				this.configs.cutFromFront[i] = false;
			
            // reset location
            this.location = new PointF(0, 0);
			this.state.SuspendConvertRefresh = false;
		}

        /// <summary>
		/// Gets info about the current mat based on layerIdx
        /// </summary>
		/// <param name="layerIdx"></param>
		/// <returns></returns>
		public TProductRec GetProductInfo(int layerIdx)
		{
			// nothing
			if(this.layout == null || layerIdx < 0 || layerIdx >= this.layout.Sheets.Count)
				return null;

			// get mat size
			return ProductGlobals.GetProduct(this.layout.Sheets[layerIdx].ProductID);				
		}

		/// <summary>
		/// Uses the Bottom and Right edges, so the size includes the sheet's offset from the
		/// origin. For example, bounds at (1, 2) sized 10 × 8 give width 11 and height 10, each
		/// multiplied by SPU into steps.
		/// </summary>
		public void AdjustConfigMatSize()
		{
			// no layers of sheets
			if(this.layout == null || currentLayerIndex == -1 || currentLayerIndex >= this.layout.Sheets.Count)
				return;

			// get sheet from layout
			RectangleF rect = this.layout.Sheets[currentLayerIndex].Bounds;

            // cut from bottom left corner
            this.configs.matHeight = rect.Bottom * this.SPU;
            this.configs.matWidth = rect.Right * this.SPU;            
        }
        #endregion
    }

	/// <summary>
	/// Zone state flags and settings
	/// </summary>
	public class ZoneState
	{
		private Zone zone;
		private MasterType status;
		/// <summary>
		/// While true, NeedsConvertRefresh reads false regardless of needsConvertRefresh.
		/// </summary>
		private bool suspendConvertRefresh;
		private bool needsConvertRefresh;
		
        // flags
		private bool continuousLayer;
        internal bool isRightZone;
		private bool isEStopDown;
		private bool rotate90Degrees;
		private SizeF sheetSize;
		private bool useCustomSheetSize;
		private PointF railMin;
		/// <summary>
		/// Both quantities start at 1, and their setters keep them at 1 or more.
		/// </summary>
		private int cutQuantity = 1;
		private int sheetQuantity = 1;
		private bool countPlunges = true;
		private bool forceCutFromFront = false;
		private bool cutOutside = true;
		private bool ninetyOutside = false;
		private bool useAutoOffset = false;
		private float railDodgeApplied = 0;
		private bool mergeOpenings = false;

		private OutsideCutMode outsideMode = OutsideCutMode.Full;
		private OutsideCutPattern outsidePattern = OutsideCutPattern.Optimized;
		private OutsideRemanentTrim outsideTrim = OutsideRemanentTrim.Auto;
		private CutFromFrontUsage cutFrontUsage;

		/// <summary>
		/// The outside-cut mode, pattern, trim and front-cut usage start from the spooler's saved
		/// settings, not the field initialisers.
		/// </summary>
		public ZoneState(Zone zone)
		{
			this.zone = zone;
			this.status = ZoneStatus.Empty.instance;

            var settings = ControllerGlobals.Spooler.Settings;
			outsideMode = settings.OutsideMode;
			outsidePattern = settings.OutsidePattern;
            outsideTrim = settings.OutsideTrim;
			cutFrontUsage = settings.CutFrontUsage;
        }
		
        public MasterType Status
		{
			get { return this.status; }
			set
			{
				this.status = value;
			}
		}

		/// <summary>
		/// The status checks compare references against the ZoneStatus singletons.
		/// </summary>
		public bool IsReady
		{
			get { return this.status == ZoneStatus.Ready.instance; }
		}

		public bool IsCutting
		{
			get { return this.status == ZoneStatus.Cutting.instance; }
		}

		public bool IsPaused
		{
			get { return this.status == ZoneStatus.Paused.instance; }
		}	
		
		public bool IsEmpty
		{
			get { return this.status == ZoneStatus.Empty.instance; }
		}

		public bool IsConverted
		{
			get { return this.status == ZoneStatus.Converted.instance; }
		}

        /// <summary>
        /// Setting this in either direction discards any pending refresh. Changes made while
        /// suspended are therefore lost when suspension ends.
        /// </summary>
        public bool SuspendConvertRefresh
        {
            get { return this.suspendConvertRefresh; }
			set
			{
				this.suspendConvertRefresh = value;
				this.needsConvertRefresh = false;
			}
        }
		
		public bool NeedsConvertRefresh
        {
            get { return this.needsConvertRefresh && !this.suspendConvertRefresh; }
            set { this.needsConvertRefresh = value; }
        }

        /// <summary>
        /// Zero or negative values become 1, and the setter always requests a refresh.
        /// </summary>
        public int CutQuantity
        {
            get { return cutQuantity; }
			set
			{
				cutQuantity = Math.Max(value, 1);
				needsConvertRefresh = true;
			}
        }

		/// <summary>
		/// Clamped like CutQuantity but does not request a refresh.
		/// </summary>
		public int SheetQuantity
		{
			get {return sheetQuantity; }
			set {sheetQuantity = Math.Max(value, 1); }
		}

        public bool ContinuousLayer
        {
            get { return continuousLayer; }
            set { continuousLayer = value; }
        }

        public bool IsRightZone
        {
            get { return isRightZone; }
        }

        public bool IsEStopDown
        {
            get { return isEStopDown; }
            set { isEStopDown = value; }
        }

        public bool Rotate90Degrees
        {
            get { return rotate90Degrees; }
            set { rotate90Degrees = value;  needsConvertRefresh = true; }
        }

        public SizeF SheetSize
        {
            get { return sheetSize; }
            set { sheetSize = ConstrainSheetSize(value); needsConvertRefresh = true; }
        }

        /// <summary>
        /// Board size in steps is divided by steps per inch, then scaled into current units. Each
        /// side is capped at the board size and floored at 1 in the current unit. For example, a
        /// 40000-step board at 1000 steps per inch with factor 1 caps a width of 50 at 40, and
        /// raises 0.5 to 1.
        /// </summary>
        private SizeF ConstrainSheetSize(SizeF sheetSize)
		{
            var spooler = ControllerGlobals.Spooler;

            // parameters
            float boardWidth = (spooler.BoardIni.BoardWidth / spooler.BoardIni.StepsPerInch).ToFloat();
            float boardHeight = (spooler.BoardIni.BoardHeight / spooler.BoardIni.StepsPerInch).ToFloat();

            boardWidth *= CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            boardHeight *= CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            float w = sheetSize.Width < boardWidth ? sheetSize.Width : boardWidth;
			float h = sheetSize.Height < boardHeight ? sheetSize.Height : boardHeight;

			// limit min to 1 inch
			w = Math.Max(w, 1);
			h = Math.Max(h, 1);

            return new SizeF(w, h);
		}

        public bool UseCustomSheetSize
        {
            get { return useCustomSheetSize; }
            set { useCustomSheetSize = value; }
        }

        public PointF RailMin
        {
            get { return railMin; }
            set { railMin = value; needsConvertRefresh = true; }
        }

        public bool CountPlunges
        {
            get { return countPlunges; }
            set { countPlunges = value; needsConvertRefresh = true; }
        }

        public bool ForceCutFromFront
        {
            get { return forceCutFromFront; }
            set { forceCutFromFront = value; needsConvertRefresh = true; }
        }

        public bool CutOutside
        {
            get { return cutOutside; }
            set { cutOutside = value; needsConvertRefresh = true; }
        }

        /// <summary>
        /// NinetyOutside, RailDodgeApplied and MergeOpenings change without requesting a refresh.
        /// </summary>
        public bool NinetyOutside
        {
            get { return ninetyOutside; }
            set { ninetyOutside = value; }
        }

        public bool UseAutoOffset
        {
            get {return useAutoOffset; }
            set { useAutoOffset = value; needsConvertRefresh = true; }
        }
        /// <summary>
        /// MakeLayerCurrent reads this only when UseAutoOffset is on.
        /// </summary>
        public float RailDodgeApplied
        {
            get { return railDodgeApplied; }
            set { railDodgeApplied = value; }
        }

        public bool MergeOpenings
        {
            get { return mergeOpenings; }
            set { mergeOpenings = value; }
        }

        public OutsideCutMode OutsideMode
		{
			get { return outsideMode; }
			set { outsideMode = value; needsConvertRefresh = true; }
		}

        public OutsideCutPattern OutsidePattern
        {
            get { return outsidePattern; }
            set { outsidePattern = value; needsConvertRefresh = true; }
        }

        public OutsideRemanentTrim OutsideTrim
        {
            get { return outsideTrim; }
            set { outsideTrim = value; needsConvertRefresh = true; }
        }

        public CutFromFrontUsage CutFrontUsage
        {
            get { return cutFrontUsage; }
            set { cutFrontUsage = value; needsConvertRefresh = true; }
        }
    }

	/// <summary>
	/// An external cut layer
	/// </summary>
	public class CmcLayer
	{
		// the generated cmc commands for this layer
        private List<string> commands;
        /// <summary>
        /// Kept alongside commands; the file writers output only Commands.
        /// </summary>
        private List<string> previousCommands;
        private FlexLayerSetup layerSetup;
		private bool frontcuts;
		private bool forcefrontcuts;

        public List<string> Commands
        {
            get { return this.commands; }
            set { this.commands = value; }
        }
        public List<string> PreviousCommands
        {
            get { return this.previousCommands; }
            set { this.previousCommands = value; }
        }

		public FlexLayerSetup LayerSetup
		{
			get { return this.layerSetup; }
			set { this.layerSetup = value; }
		}

		public bool FrontCuts
		{
			get { return this.frontcuts; }
			set { this.frontcuts = value; }
		}

		public bool ForceFrontCuts
		{
			get { return this.forcefrontcuts; }
			set { this.forcefrontcuts = value; }
		}


		/// <summary>
		/// Both command lists start empty and LayerSetup starts null.
		/// </summary>
		public CmcLayer()
		{
			this.commands = new List<string>();
			this.previousCommands = new List<string>();
		}

		/// <summary>
		/// Builds the file name as path\side_tag.layer; for example, "out", "L", "cut" and 2 give
		/// out\L_cut.2.
		/// </summary>
		public void WriteFiles(string path, string side, string tag, int layer)
		{
            WriteFile(path + "\\" + side + "_" + tag + "." + layer.ToString(), this.commands);
		}

		private void WriteFile(string fileName, List<string> lines)
		{
			// A missing directory is created, and StreamWriter replaces any existing file of that
			// name.
			FileInfo fi = new FileInfo(fileName);
			if(!Directory.Exists(fi.DirectoryName))
				Directory.CreateDirectory(fi.DirectoryName);

			using(StreamWriter sw = new StreamWriter(fileName))
			{
				foreach(string line in lines)
					sw.WriteLine(line);
			}
		}

        /// <summary>
        /// Uses the same naming as WriteFiles but writes only part of the commands.
        /// </summary>
        public void WriteFilesLimited(string path, string side, string tag, int layer, bool mpOnly)
        {
            WriteFileLimited(path + "\\" + side + "_" + tag + "." + layer.ToString(), this.commands, mpOnly);
        }

        private void WriteFileLimited(string fileName, List<string> lines, bool mpOnly)
        {
            FileInfo fi = new FileInfo(fileName);
            if(!Directory.Exists(fi.DirectoryName))
                Directory.CreateDirectory(fi.DirectoryName);

            using(StreamWriter sw = new StreamWriter(fileName))
            {
                foreach(string line in lines)
                {
                    // mpOnly true keeps only lines starting with "MP", and false keeps every other
                    // line, so the two settings write complementary subsets.
                    bool mp = line.StartsWith("MP");
                    if((mp && mpOnly) || (!mp && !mpOnly))
                        sw.WriteLine(line);
                }
            }
        }
    }

}
