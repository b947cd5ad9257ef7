/*
 * Holds the designer's preferences in memory, turns them into one DesignerSettings XML element and
 * back, and keeps a disk cache of recently cut designs. Length-like values sit in three-slot
 * arrays, one slot per unit of measure, and their properties read or write only the slot picked by
 * CoreGlobals.CurrentUnitOfMeasure; every other value is a plain field. Most setters and the
 * AddToRecent methods raise a shared changed flag, which Changed reports together with the pens'
 * own flags, and which ResetChanged or SaveDesignerSettings clear. Recent cuts are written to
 * ID-named files by AddNewTempFiles, and ManageTempFiles deletes any file in that folder whose
 * path holds no listed ID. ReadDesignerSettings and SaveDesignerSettings hand off to the base
 * class's Load and Save.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Linq;
using System.IO;

namespace Torriro.Designer.Business
{
	/// <summary>
	/// Designer preferences. Size-like values are kept separately for inches, centimeters and
	/// millimeters, and the current unit picks the slot.
	/// </summary>
	public class DesignerSettings : Settings
	{
		/// <summary>
		/// Length of templateSlotIds. The array initializer in SetToDefaults uses this constant as
		/// its size and lists six IDs, so the compiler rejects a change here unless that list
		/// changes to match. The XML reader also stops after this many Id elements.
		/// </summary>
		public const int TemplateSlotCount = 6;

		/// <summary>
		/// The slots of the per-unit arrays: the units' ordinals.
		/// </summary>
		private enum MasterType
		{
			/// <summary>
			/// Each member copies one unit's ordinal, and the XML writer and reader cast members to
			/// int to pick array slots. Every per-unit array has length 3, so these ordinals must
			/// fall in 0..2. GetSize and GetReveal treat MU_Inches through MU_Millimeters as the
			/// valid range.
			/// </summary>
			MU_Inches = (int)Types.UnitOfMeasure.Inches.ordinal,
			MU_Centimeters = (int)Types.UnitOfMeasure.Centimeters.ordinal,
			MU_Millimeters = (int)Types.UnitOfMeasure.Millimeters.ordinal
		}

		/// <summary>
		/// Allocates every per-unit array with three slots and reveals as 3 x 5. Values are filled
		/// later by SetToDefaults or the XML setter; until then they are zero.
		/// </summary>
		public DesignerSettings()
		{
			// Assigns the inherited masterType field, a base-class member that shares only its
			// name with the private MasterType enum of unit slots above.
			masterType = Types.SettingDefault.Store.Designer.instance;
			// Create arrays
			reveals = new float[3][];
			// Sixteen custom pen colors. The XML reader stores CustomPenColor values into this
			// array by position, starting at index 0, and the writer emits one element per slot.
			// With this array in place, a saved file therefore holds sixteen of them.
			customPenColors = new int[16];
			// Custom vinyl colors follow the same sixteen-slot, fill-by-position rule as the pen
			// colors.
			customVinylColors = new int[16];
			// Starts empty. SetToDefaults appends nine pens, and the XML reader clears the list
			// and then adds one pen for each Pen element.
			pens = new List<PenData>();
			// Thirty-two positional description slots. The writer emits one Description element
			// per slot in index order, and the reader puts them back by the same position.
			bladeDepthDesc = new string[32];
			// Holds TemplateSlotCount empty GUIDs until SetToDefaults swaps in a new array of
			// default template IDs, or until the XML reader overwrites slots from index 0.
			templateSlotIds = new Guid[TemplateSlotCount];
			// The three recent-size lists start empty. Each one is written as width-x-height
			// strings under RecentSizes. ConvertMeasurements rescales only the opening and outer
			// lists, not the sheet list.
			recentOpeningSizes = new List<SizeF>();
			recentOuterSizes = new List<SizeF>();
			recentSheetSizes = new List<SizeF>();
			// From here on, each per-unit array is written under three element names that end in
			// Inches, Centimeters and Millimeters, one element per slot.
			filletExposure = new float[3];
			filletOverageAllowance = new float[3];
			startMatWidth = new float[3];
			startMatHeight = new float[3];
			startOpeningWidth = new float[3];
			startOpeningHeight = new float[3];
			// Five reveal values per unit. The count 5 also appears in the writer's loops, in the
			// default setters and in the 0..4 bounds of GetReveal and SetReveal, so all of them
			// have to change together.
			for (int i = 0; i < 3; ++i)
				reveals[i] = new float[5];
			// The property getters index these arrays with CurrentUnitOfMeasure.Ordinal and do no
			// range check. An ordinal outside 0..2 therefore throws IndexOutOfRangeException on
			// the first read or write.
			topBorder = new float[3];
			leftBorder = new float[3];
			rightBorder = new float[3];
			bottomBorder = new float[3];
			boardWidth = new float[3];
			boardHeight = new float[3];
			tileSpacing = new float[3];
			daVinciPanelWidth = new float[3];
			daVinciPanelDistance = new float[3];
			daVinciCaptionHeight = new float[3];
			printingOverlapOut = new float[3];
			printingOverlapIn = new float[3];
			printingMarginLeft = new float[3];
			printingMarginBottom = new float[3];
			vgDistance = new float[3];
			horizSpacing = new float[3];
			vertSpacing = new float[3];
			horizSpacingMulti = new float[3];
			vertSpacingMulti = new float[3];
			letterWidth = new float[3];
			letterHeight = new float[3];
			kerning = new float[3];
			tracking = new float[3];
			daVinciPanelAttachDist = new float[3];
			boxThickness = new float[3];
			boxCreaseThreshold = new float[3];
			railDodgeOverride = new float[3];
			gridSize = new float[3];
			traceMargin = new float[3];
			// Assigned through the property, not the field, so its setter runs and sets changed to
			// true. A freshly built instance therefore reports Changed as true until ResetChanged
			// or SaveDesignerSettings runs.
			BrowseColumnWidths = new int[4];
			// Same camera values as the field initializers, repeated here.
			cameraConnectTimeout = 1500;
			cameraConnectRetries = 5;
			cameraInitTimeout = 5000;
			// Rectangle.Empty has zero position and size. The XML reader replaces it with a new
			// Rectangle built from the X, Y, Width and Height children.
			customerPreviewBounds = Rectangle.Empty;
			customCreatorColors = new int[16];
			// Custom creator colors start with all 16 slots set to the same value, so slots not
			// present in a loaded file keep it.
			for (int i = 0; i < 16; ++i)
				customCreatorColors[i] = 16777215;
		}

		#region Private vars

		/// <summary>
		/// Set by most setters, by SetReveal and by all four AddToRecent methods. Only ResetChanged
		/// and SaveDesignerSettings clear it. The XML setter and SetToDefaults assign fields
		/// directly, so neither loading a file nor restoring defaults sets it.
		/// </summary>
		private bool changed;
		private LayerDirection layerDir;
		/// <summary>
		/// Stored and serialized only; nothing in this class trims a list by this count.
		/// SetToDefaults gives it 20.
		/// </summary>
		private int maxRecentMatsCut;
		private bool useFilletExposure;
		private float[] filletExposure;
		private bool remLastFilletWidth;
		private bool filletSearchPOS;
		private bool visualizeFillet = false;
		private bool useFilletOverageAllowance;
		private float[] filletOverageAllowance;
		/// <summary>
		/// Held and written to the XML as plain element text, exactly as given. SetToDefaults sets
		/// both passwords to an empty string.
		/// </summary>
		private string defaultsPassword;
		private string configsPassword;
		/// <summary>
		/// The editor-settings and dynamic-outsides flags start false here, and SetToDefaults sets
		/// them false again.
		/// </summary>
		private bool remPrevEditorSettings = false;
		private bool dynamicOutsidesOn = false;
		private bool bordersActive;
		private bool guidesActive;
		private bool bottomLayerXY;
		private bool openingSizeFirst;
		/// <summary>
		/// The skip-openings and wink-camera flags likewise start false and are reset to false by
		/// SetToDefaults.
		/// </summary>
		private bool skipNewOpeningsScreen = false;
		private bool winkCameraOn = false;
		/// <summary>
		/// Written by enum member name. SetToDefaults picks BottomTopSides.
		/// </summary>
		private BordersOrder bordersOrdering;
		private bool autoLabelMultiOpenings;
		private bool autoAlignOpenings;
		/// <summary>
		/// Start mat size per unit. SetToDefaults gives 16 x 20 for inches, 24 x 30 for centimeters
		/// and 240 x 300 for millimeters.
		/// </summary>
		private float[] startMatWidth;
		private float[] startMatHeight;
		private bool cutTheOutside;
		/// <summary>
		/// Besides the properties, GetSize and SetSize also read and write this pair of
		/// start-opening arrays.
		/// </summary>
		private float[] startOpeningWidth;
		private float[] startOpeningHeight;
		private int startMatLayers;
		private int startFrameLayers;
		private bool enforceMinOpSize;
		/// <summary>
		/// Indexed as [unit slot][reveal 0..4]. The Reveals property hands out a whole row, while
		/// GetReveal and SetReveal reach single values.
		/// </summary>
		private float[][] reveals;
		private float[] topBorder;
		private float[] rightBorder;
		private float[] leftBorder;
		private float[] bottomBorder;
		private bool evenBorders;
		private bool lockBorders = false;
		/// <summary>
		/// Shares the PositioningLayer enum type with positioningLayer. Both are written by enum
		/// name, and SetToDefaults sets both to Mat1.
		/// </summary>
		private PositioningLayer applyBordersTo;
		private PositioningLayer positioningLayer;
		private string startLMText;
		private string startLMFont;
		private string startTTFText;
		private string startTTFont;
		private DisplayOption ttfAddButtonOption;
		/// <summary>
		/// Capped at 9 by its property. SetToDefaults and the XML reader both assign it through the
		/// property, so the cap applies on those paths too.
		/// </summary>
		private int penVisibleLimit;
		/// <summary>
		/// Each pen keeps its own change flag, which the Changed getter consults. PenColors and the
		/// XML writer both walk this list in order.
		/// </summary>
		private List<PenData> pens;
		private int[] customPenColors;
		/// <summary>
		/// Starts at 0, and SetToDefaults sets 0 again.
		/// </summary>
		private int vinylColor = 0;
		private int[] customVinylColors;
		private bool remPrevCutSettings;
		private bool useAutoOffset;
		private float[] railDodgeOverride;
		private bool continuousLayer = false;
		private bool cutFromFront = false;
		private bool use90DegOutsideCuts;
		private bool showPreviousCuts;
		/// <summary>
		/// SetToDefaults gives 6. The value is stored and serialized as a plain integer, with no
		/// range check here.
		/// </summary>
		private int tangentThreshold;
		private int maxNumCutLogs;
		private String[] bladeDepthDesc;
		/// <summary>
		/// Start blade depths for mat, VG and box cuts. SetToDefaults gives 10, 6 and 14.
		/// </summary>
		private int startMatBladeDepth;
		private int startVGBladeDepth;
		private int startBoxBladeDepth;
		/// <summary>
		/// Unlike most lengths, the two start thicknesses are single floats, not per-unit arrays,
		/// and ConvertMeasurements does not rescale them.
		/// </summary>
		private float startMatThickness;
		private float startVGThickness;
		private float[] boardWidth;
		private float[] boardHeight;
		private float[] tileSpacing;
		private string daVinciColorPalette;
		private float[] daVinciPanelWidth;
		private float[] daVinciPanelDistance;
		private string daVinciCaptionFont;
		private int daVinciCaptionColor;
		private CaptionAlignment daVinciCaptionAlignment;
		private float[] daVinciCaptionHeight;
		/// <summary>
		/// SetToDefaults gives 100. It is written and read as a plain integer.
		/// </summary>
		private int printingDPI;
		private float[] printingOverlapOut;
		private float[] printingOverlapIn;
		private bool printCropMarks;
		private bool printMargins;
		private float[] printingMarginLeft;
		private float[] printingMarginBottom;
		private bool printingCutFromFront;
		private bool hideDaVinci = false;
		/// <summary>
		/// SetToDefaults gives 100.
		/// </summary>
		private int denseSpeedPercentage;
		/// <summary>
		/// SetToDefaults sets fine to 1 and course to 10. Neither value has an element in the XML
		/// property, so only SetToDefaults or the setters change them.
		/// </summary>
		private int rotationAdjFine;
		private int rotationAdjCourse;
		/// <summary>
		/// Has no element in the XML property. Its value comes only from this initializer or from
		/// the setter.
		/// </summary>
		private bool useMatLibColors = false;
		/// <summary>
		/// Per-unit. SetToDefaults gives 0.0625, 0.1 and 1. No element in the XML property carries
		/// it.
		/// </summary>
		private float[] gridSize;
		/// <summary>
		/// Four column widths. The reader copies at most four Col values into this array.
		/// </summary>
		private int[] browseColumnWidths;
		private BrowseViewMode browseViewMode;
		private float[] letterWidth;
		private float[] letterHeight;
		private float[] kerning;
		private float[] tracking;
		private float[] vgDistance;
		private float[] horizSpacing;
		private float[] vertSpacing;
		private float[] horizSpacingMulti;
		private float[] vertSpacingMulti;
		private float[] daVinciPanelAttachDist;
		/// <summary>
		/// Has no element in the XML property and no default in SetToDefaults, so it holds only
		/// what a caller sets.
		/// </summary>
		private string matsFolder;
		private int whiteFieldStrength;
		private int currentLens;
		/// <summary>
		/// SetToDefaults gives the two spherical correction factors 30 and 10. Both are written
		/// with DoubleToSafeString.
		/// </summary>
		private double sphericalCorrectionFactor1;
		private double sphericalCorrectionFactor2;
		/// <summary>
		/// ConvertMeasurements divides this value by the unit factor, the opposite of the recent
		/// sizes, which are multiplied.
		/// </summary>
		private double imageScale;
		private bool getImageScaleOnFileLoad;
		/// <summary>
		/// Starts at 0,0 as the PointF default. SetToDefaults does not set it, and the XML stores X
		/// and Y as separate elements.
		/// </summary>
		private PointF imageOrigin;
		/// <summary>
		/// SetToDefaults does not touch the three camera timing values. They keep these initial
		/// values unless a file supplies others.
		/// </summary>
		private int cameraInitTimeout = 5000; // default in ms
		private int cameraConnectTimeout = 1500; // default in ms
		private int cameraConnectRetries = 5;
		/// <summary>
		/// Box thickness and crease threshold are per-unit. SetToDefaults gives 0.125, 0.3 and 3 to
		/// each.
		/// </summary>
		private float[] boxThickness;
		private float[] boxCreaseThreshold;
		/// <summary>
		/// Starts at 1. It has no element in the XML property, and SetToDefaults does not set it.
		/// </summary>
		private int boxLastUsedAddNewTab = 1;
		/// <summary>
		/// Guid.Empty until set. It is written with Guid.ToString and read back with
		/// Framework.ToGuid.
		/// </summary>
		private Guid boxDefaultTemplateID;
		private bool boxShowRulers;
		private bool autoLoginUser = true;
		/// <summary>
		/// SetToDefaults repeats both auto-login values, so they match this initial state.
		/// </summary>
		private Guid autoLoginUserID = Types.Employee.Administrator.guid;
		private Guid[] templateSlotIds;

		private List<SizeF> recentOpeningSizes;
		private List<SizeF> recentOuterSizes;
		private List<SizeF> recentSheetSizes;

		// Auto targeting
		private CMCBoardSize boardSize;

		/// <summary>
		/// SetToDefaults sets targeting off and both camera indexes to -1.
		/// </summary>
		private bool useTargeting = false;
		/// <summary>
		/// -1 means no camera has been chosen.
		/// </summary>
		private int targetingCameraIndex = -1;
		/// <summary>
		/// Starts at -1 like targetingCameraIndex, and SetToDefaults resets both to -1.
		/// </summary>
		private int targetingOverheadCameraIndex = -1;
		/// <summary>
		/// The targeting delay and the two offsets get values only from these initializers and from
		/// the XML. SetToDefaults leaves all three alone.
		/// </summary>
		private int targetingDelay = 2;
		private float targetingOffsetX = -0.997f;
		private float targetingOffsetY = 3.167f;

		// Customer preview on second monitor
		private Rectangle customerPreviewBounds = Rectangle.Empty;

		// Tracing settings
		private bool traceContinuousDrawing = true;
		/// <summary>
		/// All six trace flags start true, and SetToDefaults sets each one true again.
		/// </summary>
		private bool traceAutoAlignCircuits = true;
		private bool traceShowControlPoints = true;
		private bool traceShowStartPoints = true;
		private bool traceShowCutOrderNumbers = true;
		private bool traceShowRulers = true;
		/// <summary>
		/// Per-unit. SetToDefaults gives 1, 2.5 and 25.
		/// </summary>
		private float[] traceMargin;

		/// <summary>
		/// SetToDefaults turns remembering off and sets the category to an empty string.
		/// </summary>
		private bool remLastImportCategory = false;
		private string lastImportCategory;

		/// <summary>
		/// Starts at 0 and is not set by SetToDefaults. Ascending order starts true.
		/// </summary>
		private int browseSortBy;
		private bool browseSortAscending = true;

		/// <summary>
		/// The creator-mode flag and launchMode start at their type defaults, and SetToDefaults
		/// sets neither.
		/// </summary>
		private bool hideCreatorMode;
		private int[] customCreatorColors;
		private LaunchMode launchMode;

		/// <summary>
		/// Inside a static field initializer the current method is the type initializer, so
		/// DeclaringType resolves to DesignerSettings.
		/// </summary>
		private static readonly Logger logger = new Logger(MethodInfo.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// The XML reader assigns brand-new lists to these two fields. A reference taken earlier
		/// through RecentCutArt or RecentFonts then stops reflecting the settings.
		/// </summary>
		private List<AssetRec> recentCutArt = new List<AssetRec>();
		private List<AssetRec> recentFonts = new List<AssetRec>();

		/// <summary>
		/// Replaced by a new list on load as well, so a reference held from RecentTemplates goes
		/// stale in the same way.
		/// </summary>
		private List<Guid> recentTemplates = new List<Guid>();

		/// <summary>
		/// Unlike the lists above, the reader clears this one in place. A reference held from
		/// RecentCuts therefore stays current.
		/// </summary>
		private AssetList recentCuts = new AssetList();

		/// <summary>
		/// Four default widths, one per browse column, matching the length of BrowseColumnWidths.
		/// </summary>
		public static int[] BrowseColumnsDefaults = new int[4] { 300, 175, 130, 200 };

		/// <summary>
		/// A folder in the data folder, machine-wide application data, so all users of the machine
		/// share one recent-cuts cache.
		/// </summary>
		private string RecentFolderPath = Localization.GetWizPath() + "RecentCuts" + Path.DirectorySeparatorChar;

		#endregion Private vars
		/// <summary>
		/// True if any setter marked a change or any pen reports its own edit. Pen edits made
		/// through PenData do not pass through a setter here, so they must be checked separately.
		/// </summary>
		public bool Changed
		{
			get
			{
				// The pen loop runs only while the flag is clear, and the first pen that reports a
				// change ends it with true.
				if (!changed)
					foreach (PenData p in pens)
						if (p.Changed)
							return true;
				// Reached with changed false only when no pen reported a change, so in that case
				// the result is false.
				return changed;
			}
		}

		public LayerDirection LayerDir
		{
			get { return layerDir; }
			// Setters of this form set changed even when the new value equals the old one, so
			// assigning the same value still makes Changed true.
			set { layerDir = value; changed = true; }
		}

		public int MaxRecentMatsCut
		{
			get { return maxRecentMatsCut; }
			// The setter only stores and flags the value. Nothing here uses the number to limit a
			// list.
			set { maxRecentMatsCut = value; changed = true; }
		}

		public bool UseFilletExposure
		{
			get { return useFilletExposure; }
			set { useFilletExposure = value; changed = true; }
		}

		/// <summary>
		/// Every float[] setting holds one value per unit of measure, indexed by
		/// CoreGlobals.CurrentUnitOfMeasure.Ordinal. Reading or writing it touches only the slot
		/// for the current unit.
		/// </summary>
		public float FilletExposure
		{
			get { return filletExposure[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				// Example: with centimeters current, setting 1.5 changes only the centimeter slot.
				// After switching to inches, the getter reads the inch slot, which SetToDefaults
				// set to 0.5.
				filletExposure[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public bool RemLastFilletWidth
		{
			get { return remLastFilletWidth; }
			set { remLastFilletWidth = value; changed = true; }
		}

		public bool FilletSearchPOS
		{
			get { return filletSearchPOS; }
			set { filletSearchPOS = value; changed = true; }
		}

		public bool VisualizeFillet
		{
			get { return visualizeFillet; }
			set { visualizeFillet = value; changed = true; }
		}

		public bool UseFilletOverageAllowance
		{
			get { return useFilletOverageAllowance; }
			set { useFilletOverageAllowance = value; changed = true; }
		}

		public float FilletOverageAllowance
		{
			get { return filletOverageAllowance[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				filletOverageAllowance[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public string DefaultsPassword
		{
			// The getter returns the string exactly as stored; nothing here transforms it.
			get { return defaultsPassword; }
			set { defaultsPassword = value; changed = true; }
		}

		public string ConfigsPassword
		{
			get { return configsPassword; }
			set { configsPassword = value; changed = true; }
		}

		public bool RemPrevEditorSettings
		{
			get { return remPrevEditorSettings; }
			set { remPrevEditorSettings = value; changed = true; }
		}

		public bool DynamicOutsidesOn
		{
			get { return dynamicOutsidesOn; }
			// Saved under the element name DynamicOutsides, without the On suffix.
			set { dynamicOutsidesOn = value; changed = true; }
		}

		public bool BordersActive
		{
			get { return bordersActive; }
			set { bordersActive = value; changed = true; }
		}

		public bool GuidesActive
		{
			get { return guidesActive; }
			set { guidesActive = value; changed = true; }
		}

		public bool BottomLayerXY
		{
			get { return bottomLayerXY; }
			set { bottomLayerXY = value; changed = true; }
		}

		public bool OpeningSizeFirst
		{
			get { return openingSizeFirst; }
			set { openingSizeFirst = value; changed = true; }
		}

		public bool SkipNewOpeningsScreen
		{
			get { return skipNewOpeningsScreen; }
			set { skipNewOpeningsScreen = value; changed = true; }
		}

		public bool WinkCameraOn
		{
			get { return winkCameraOn; }
			set { winkCameraOn = value; changed = true; }
		}

		public BordersOrder BordersOrdering
		{
			get { return bordersOrdering; }
			// Written by enum name, so renaming a BordersOrder member makes older files fail to
			// match.
			set { bordersOrdering = value; changed = true; }
		}

		public bool AutoLabelMultiOpenings
		{
			get { return autoLabelMultiOpenings; }
			set { autoLabelMultiOpenings = value; changed = true; }
		}

		public bool AutoAlignOpenings
		{
			get { return autoAlignOpenings; }
			set { autoAlignOpenings = value; changed = true; }
		}

		public float StartMatWidth
		{
			// Example: a caller in millimeters reads 240 after SetToDefaults, while the same
			// property read in inches gives 16.
			get { return startMatWidth[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				startMatWidth[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float StartMatHeight
		{
			get { return startMatHeight[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				startMatHeight[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public bool CutTheOutside
		{
			get { return cutTheOutside; }
			set { cutTheOutside = value; changed = true; }
		}

		public float StartOpeningWidth
		{
			get { return startOpeningWidth[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				startOpeningWidth[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float StartOpeningHeight
		{
			get { return startOpeningHeight[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				startOpeningHeight[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public int StartMatLayers
		{
			get { return startMatLayers; }
			set { startMatLayers = value; changed = true; }
		}

		public int StartFrameLayers
		{
			get { return startFrameLayers; }
			set { startFrameLayers = value; changed = true; }
		}

		public bool EnforceMinOpSize
		{
			get { return enforceMinOpSize; }
			// Saved under the element name EnforceMinimumSizes.
			set { enforceMinOpSize = value; changed = true; }
		}

		/// <summary>
		/// Returns the live five-element reveal array for the current unit, not a copy. Writing
		/// into it bypasses the changed flag.
		/// </summary>
		public float[] Reveals
		{
			get { return reveals[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set 
			{
				// Replaces the whole row for the current unit with the caller's array, which is
				// used as given. The caller must pass five values, because the writer and
				// GetReveal index 0..4.
				reveals[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value; 
				changed = true;  
			}
		}

		public float TopBorder
		{
			get { return topBorder[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				topBorder[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true; 
			}
		}

		public float RightBorder
		{
			get { return rightBorder[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				rightBorder[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;  
			}
		}

		public float LeftBorder
		{
			get { return leftBorder[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				leftBorder[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;  
			}
		}

		public float BottomBorder
		{
			get { return bottomBorder[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				bottomBorder[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true; 
			}
		}

		public bool EvenBorders
		{
			get { return evenBorders; }
			set { evenBorders = value; changed = true; }
		}

		public bool LockBorders
		{
			get { return lockBorders; }
			// False both from the initializer and from SetToDefaults.
			set { lockBorders = value; changed = true; }
		}

		/// <summary>
		/// Unlike most setters, this one does not mark the settings changed.
		/// </summary>
		public PositioningLayer ApplyBordersTo
		{
			get { return applyBordersTo; }
			set { applyBordersTo = value; }
		}

		public PositioningLayer PositioningLayer
		{
			get { return positioningLayer; }
			// Written by enum name under PositioningLayer. SetToDefaults chooses Mat1.
			set { positioningLayer = value; changed = true; }
		}

		public string StartLMText
		{
			get { return startLMText; }
			set { startLMText = value; changed = true; }
		}

		public string StartLMFont
		{
			get { return startLMFont; }
			set { startLMFont = value; changed = true; }
		}

		public string StartTTFText
		{
			get { return startTTFText; }
			set { startTTFText = value; changed = true; }
		}

		public string StartTTFont
		{
			get { return startTTFont; }
			set { startTTFont = value; changed = true; }
		}

		public DisplayOption TtfAddButtonOption
		{
			get { return ttfAddButtonOption; }
			// Saved as TTFAddButtonOption. SetToDefaults chooses Disabled.
			set { ttfAddButtonOption = value; changed = true; }
		}

		public int PenVisibleLimit
		{
			get { return penVisibleLimit; }
			// Values above 9 are stored as 9. Lower values, including zero or negative ones, pass
			// unchanged. The changed flag is not set.
			set { penVisibleLimit = (value < 9) ? value : 9; }
		}

		public List<PenData> Pens
		{
			get { return pens; }
			// Replaces the whole list. The old pens' own change flags stop counting toward
			// Changed, but this assignment marks changed anyway.
			set { pens = value; changed = true; }
		}

		/// <summary>
		/// Builds a fresh array on every read, one color per pen in list order.
		/// </summary>
		public Color[] PenColors
		{
			get
			{
				// With no pens, the result is an empty array. Each color comes from
				// ColorUtil.FromInt applied to the pen's stored integer.
				Color[] cs = new Color[pens.Count];
				for (int i = 0; i < pens.Count; ++i)
					cs[i] = ColorUtil.FromInt(Pens[i].Color, false);
				return cs;
			}
		}

		public int[] CustomPenColors
		{
			get { return customPenColors; }
			// The getter returns the live array, so writing into its slots changes the settings
			// without setting changed.
			set { customPenColors = value; changed = true; }
		}

		public int VinylColor
		{
			get { return vinylColor; }
			// Written as a plain integer inside the Vinyl element.
			set { vinylColor = value; changed = true; }
		}

		public int[] CustomVinylColors
		{
			get { return customVinylColors; }
			set { customVinylColors = value; changed = true; }
		}

		public bool RemPrevCutSettings
		{
			get { return remPrevCutSettings; }
			set { remPrevCutSettings = value; changed = true; }
		}

		public bool UseAutoOffset
		{
			get { return useAutoOffset; }
			set { useAutoOffset = value; changed = true; }
		}

		public float RailDodge
		{
			// Per-unit, and saved under RailDodgeInches, RailDodgeCentimeters and
			// RailDodgeMillimeters.
			get { return railDodgeOverride[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				railDodgeOverride[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public bool ContinuousLayer
		{
			get { return continuousLayer; }
			set { continuousLayer = value; changed = true; }
		}

		public bool CutFromFront
		{
			get { return cutFromFront; }
			set { cutFromFront = value; changed = true; }
		}

		public bool Use90DegOutsideCuts
		{
			get { return use90DegOutsideCuts; }
			set { use90DegOutsideCuts = value; changed = true; }
		}

		public bool ShowPreviousCuts
		{
			get { return showPreviousCuts; }
			set { showPreviousCuts = value; changed = true; }
		}

		public int TangentThreshold
		{
			get { return tangentThreshold; }
			// Stored as given, with no range check.
			set { tangentThreshold = value; changed = true; }
		}

		public int MaxNumCutLogs
		{
			get { return maxNumCutLogs; }
			set { maxNumCutLogs = value; changed = true; }
		}

		public String[] BladeDepthDesc
		{
			get { return bladeDepthDesc; }
			// With a replacement array of another length, the writer's element count and the
			// reader's position limit both follow that new length.
			set { bladeDepthDesc = value; changed = true; }
		}

		public int StartMatBladeDepth
		{
			get { return startMatBladeDepth; }
			set { startMatBladeDepth = value; changed = true; }
		}

		public int StartVGBladeDepth
		{
			get { return startVGBladeDepth; }
			set { startVGBladeDepth = value; changed = true; }
		}
		public int StartBoxBladeDepth
		{
			get { return startBoxBladeDepth; }
			set { startBoxBladeDepth = value; changed = true; }
		}

		/// <summary>
		/// Thickness and the camera, box, targeting, tracing and browse properties below do not set
		/// changed. Callers that rely on Changed will not see edits to them.
		/// </summary>
		public float StartMatThickness
		{
			get { return startMatThickness; }
			set { startMatThickness = value; }
		}

		public float StartVGThickness
		{
			get { return startVGThickness; }
			set { startVGThickness = value; }
		}

		public float BoardWidth
		{
			get { return boardWidth[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				boardWidth[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float BoardHeight
		{
			get { return boardHeight[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				boardHeight[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float TileSpacing
		{
			get { return tileSpacing[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				tileSpacing[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				// SetToDefaults gives 0 in all three units.
				changed = true;
			}
		}

		public string DaVinciColorPalette
		{
			get { return daVinciColorPalette; }
			set { daVinciColorPalette = value; changed = true; }
		}

		public float DaVinciPanelWidth
		{
			get { return daVinciPanelWidth[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				daVinciPanelWidth[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float DaVinciPanelDistance
		{
			get { return daVinciPanelDistance[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				daVinciPanelDistance[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public string DaVinciCaptionFont
		{
			get { return daVinciCaptionFont; }
			set { daVinciCaptionFont = value; changed = true; }
		}

		public int DaVinciCaptionColor
		{
			get { return daVinciCaptionColor; }
			set { daVinciCaptionColor = value; changed = true; }
		}

		public CaptionAlignment DaVinciCaptionAlignment
		{
			get { return daVinciCaptionAlignment; }
			set { daVinciCaptionAlignment = value; changed = true; }
		}

		public float DaVinciCaptionHeight
		{
			get { return daVinciCaptionHeight[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				daVinciCaptionHeight[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public int PrintingDPI
		{
			get { return printingDPI; }
			// SetToDefaults gives 100.
			set { printingDPI = value; changed = true; }
		}

		public float PrintingOverlapOut
		{
			get { return printingOverlapOut[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				printingOverlapOut[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float PrintingOverlapIn
		{
			get { return printingOverlapIn[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				printingOverlapIn[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public bool PrintCropMarks
		{
			get { return printCropMarks; }
			set { printCropMarks = value; changed = true; }
		}

		public bool PrintMargins
		{
			get { return printMargins; }
			set { printMargins = value; changed = true; }
		}

		public float PrintingMarginLeft
		{
			get { return printingMarginLeft[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				printingMarginLeft[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float PrintingMarginBottom
		{
			get { return printingMarginBottom[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				printingMarginBottom[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public bool PrintingCutFromFront
		{
			get { return printingCutFromFront; }
			set { printingCutFromFront = value; changed = true; }
		}

		public bool HideDaVinci
		{
			get { return hideDaVinci; }
			// Has no element in the XML property. Its value comes from the initializer or this
			// setter only.
			set { hideDaVinci = value; changed = true; }
		}

		public int DenseSpeedPercentage
		{
			get { return denseSpeedPercentage; }
			// SetToDefaults gives 100.
			set { denseSpeedPercentage = value; changed = true; }
		}

		public int RotationAdjFine
		{
			get { return rotationAdjFine; }
			set { rotationAdjFine = value; changed = true; }
		}

		public int RotationAdjCourse
		{
			get { return rotationAdjCourse; }
			// Has no element in the XML property. SetToDefaults gives 10.
			set { rotationAdjCourse = value; changed = true; }
		}

		public bool UseMatLibColors
		{
			get { return useMatLibColors; }
			// Has no element in the XML property, and SetToDefaults does not set it.
			set { useMatLibColors = value; changed = true; }
		}

		public float GridSize
		{
			get { return gridSize[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				// Per-unit like the other length values, but never saved in the XML.
				gridSize[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public int[] BrowseColumnWidths
		{
			// The getter returns the live array. Writing single widths into it bypasses changed,
			// while the setter replaces the array and marks the change.
			get { return browseColumnWidths; }
			set { browseColumnWidths = value; changed = true; }
		}

		public BrowseViewMode BrowseViewMode
		{
			get { return browseViewMode; }
			// The reader turns the name back into a value with Enum.Parse, not the ParseType
			// helper the other enums use.
			set { browseViewMode = value; changed = true; }
		}

		public float LetterWidth
		{
			get { return letterWidth[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				letterWidth[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float LetterHeight
		{
			get { return letterHeight[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				letterHeight[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float Kerning
		{
			get { return kerning[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				kerning[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float Tracking
		{
			get { return tracking[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				tracking[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float VgDistance
		{
			get { return vgDistance[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				vgDistance[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float HorizSpacing
		{
			get { return horizSpacing[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				horizSpacing[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float VertSpacing
		{
			get { return vertSpacing[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				vertSpacing[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float HorizSpacingMulti
		{
			get { return horizSpacingMulti[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				horizSpacingMulti[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float VertSpacingMulti
		{
			get { return vertSpacingMulti[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				vertSpacingMulti[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public float DaVinciPanelAttachDist
		{
			get { return daVinciPanelAttachDist[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				daVinciPanelAttachDist[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public string MatsFolder
		{
			get { return matsFolder; }
			// Flags a change, but the folder has no element in the XML property.
			set { matsFolder = value; changed = true; }
		}

		public int WhiteFieldStrength
		{
			get { return whiteFieldStrength; }
			// SetToDefaults gives 50. The setter leaves changed alone.
			set { whiteFieldStrength = value; }
		}

		public int CurrentLens
		{
			get { return currentLens; }
			set { currentLens = value; }
		}

		public double SphericalCorrectionFactor1
		{
			get { return sphericalCorrectionFactor1; }
			set { sphericalCorrectionFactor1 = value; }
		}

		public double SphericalCorrectionFactor2
		{
			get { return sphericalCorrectionFactor2; }
			set { sphericalCorrectionFactor2 = value; }
		}

		public double ImageScale
		{
			get { return imageScale; }
			// SetToDefaults gives 72, and ConvertMeasurements divides it when the unit changes.
			set { imageScale = value; }
		}

		public bool GetImageScaleOnFileLoad
		{
			get { return getImageScaleOnFileLoad; }
			set { getImageScaleOnFileLoad = value; }
		}

		public PointF ImageOrigin
		{
			get { return imageOrigin; }
			// PointF is a struct, so callers receive a copy. Changing one coordinate therefore
			// means assigning a whole new PointF here.
			set { imageOrigin = value; }
		}

		public int CameraInitTimeout
		{
			get { return cameraInitTimeout; }
			// In milliseconds, according to the field's comment. Starts at 5000.
			set { cameraInitTimeout = value; }
		}

		public int CameraConnectTimeout
		{
			get { return cameraConnectTimeout; }
			set { cameraConnectTimeout = value; }
		}

		public int CameraConnectRetries
		{
			get { return cameraConnectRetries; }
			set { cameraConnectRetries = value; }
		}

		/// <summary>
		/// Per-unit like the others, but these setters do not mark the settings changed.
		/// </summary>
		public float BoxThickness
		{
			get { return boxThickness[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set { boxThickness[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value; }
		}

		public float BoxCreaseThreshold
		{
			get { return boxCreaseThreshold[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set { boxCreaseThreshold[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value; }
		}

		public Guid BoxDefaultTemplateID
		{
			get { return boxDefaultTemplateID; }
			set { boxDefaultTemplateID = value; }
		}

		public bool BoxShowRulers
		{
			get { return boxShowRulers; }
			set { boxShowRulers = value; }
		}

		public int BoxLastUsedAddNewTab
		{
			get { return boxLastUsedAddNewTab; }
			// Has no element in the XML property. It starts at 1.
			set { boxLastUsedAddNewTab = value; }
		}

		public bool AutoLoginUser
		{
			get { return autoLoginUser; }
			set { autoLoginUser = value; }
		}

		public Guid AutoLoginUserID
		{
			get { return autoLoginUserID; }
			// Written with Guid.ToString and read with Framework.ToGuid. SetToDefaults restores
			// the administrator ID.
			set { autoLoginUserID = value; }
		}

		public Guid[] TemplateSlotIds
		{
			get { return templateSlotIds; }
			// Replacing the array changes how many Id elements the writer emits and how many the
			// reader fills, since both follow its length.
			set { templateSlotIds = value; }
		}

		public List<SizeF> RecentOpeningSizes
		{
			get { return recentOpeningSizes; }
			// ConvertMeasurements rescales whatever opening list is held at the time of the call,
			// including one a caller assigned here.
			set { recentOpeningSizes = value; }
		}

		public List<SizeF> RecentOuterSizes
		{
			get { return recentOuterSizes; }
			set { recentOuterSizes = value; }
		}

		public List<SizeF> RecentSheetSizes
		{
			get { return recentSheetSizes; }
			set { recentSheetSizes = value; }
		}

		public CMCBoardSize BoardSize
		{
			get { return boardSize; }
			// Written by enum name. SetToDefaults chooses FullSize.
			set { boardSize = value; }
		}

		public bool UseTargeting
		{
			get { return useTargeting; }
			// Serialized, but the setter does not flag a change.
			set { useTargeting = value; }
		}

		public int TargetingCameraIndex
		{
			get { return targetingCameraIndex; }
			// A stored -1 is written as -1 and read back the same way.
			set { targetingCameraIndex = value; }
		}

		public int TargetingOverheadCameraIndex
		{
			get { return targetingOverheadCameraIndex; }
			set { targetingOverheadCameraIndex = value; }
		}

		public int TargetingDelay
		{
			get { return targetingDelay; }
			set { targetingDelay = value; }
		}

		public float TargetingOffsetX
		{
			get { return targetingOffsetX; }
			set { targetingOffsetX = value; }
		}

		public float TargetingOffsetY
		{
			get { return targetingOffsetY; }
			set { targetingOffsetY = value; }
		}

		public Rectangle CustomerPreviewBounds
		{
			get { return customerPreviewBounds; }
			// Saved as four child elements and rebuilt as a new Rectangle on load.
			set { customerPreviewBounds = value; }
		}

		public bool TraceContinuousDrawing
		{
			get { return traceContinuousDrawing; }
			set { traceContinuousDrawing = value; }
		}

		public bool TraceAutoAlignCircuits
		{
			get { return traceAutoAlignCircuits; }
			set { traceAutoAlignCircuits = value; }
		}

		public bool TraceShowControlPoints
		{
			get { return traceShowControlPoints; }
			set { traceShowControlPoints = value; }
		}

		public bool TraceShowStartPoints
		{
			get { return traceShowStartPoints; }
			set { traceShowStartPoints = value; }
		}

		public bool TraceShowCutOrderNumbers
		{
			get { return traceShowCutOrderNumbers; }
			set { traceShowCutOrderNumbers = value; }
		}

		public bool TraceShowRulers
		{
			get { return traceShowRulers; }
			set { traceShowRulers = value; }
		}

		/// <summary>
		/// Per-unit. Unlike the other tracing settings, this one marks the settings changed.
		/// </summary>
		public float TraceMargin
		{
			get { return traceMargin[CoreGlobals.CurrentUnitOfMeasure.Ordinal]; }
			set
			{
				traceMargin[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = value;
				changed = true;
			}
		}

		public bool RemLastImportCategory
		{
			get { return remLastImportCategory; }
			set { remLastImportCategory = value; }
		}

		public string LastImportCategory
		{
			get { return lastImportCategory; }
			// Written to the XML without ToString, unlike most other strings.
			set { lastImportCategory = value; }
		}

		public int BrowseSortBy
		{
			get { return browseSortBy; }
			// Stored and written as a plain integer.
			set { browseSortBy = value; }
		}

		public bool BrowseSortAscending
		{
			get { return browseSortAscending; }
			set { browseSortAscending = value; }
		}

		public bool HideCreatorMode
		{
			get { return hideCreatorMode; }
			set { hideCreatorMode = value; }
		}

		public int[] CustomCreatorColors
		{
			get { return customCreatorColors; }
			// The reader caps the number of colors it reads at this array's length, so a shorter
			// replacement array reads fewer colors.
			set { customCreatorColors = value; }
		}

		public LaunchMode LaunchMode
		{
			get { return launchMode; }
			// Written by enum name and parsed back with Framework.ParseType.
			set { launchMode = value; }
		}

		public List<AssetRec> RecentCutArt
		{
			// Read-only access to the live list. A load replaces the list object, so callers
			// should fetch it again afterwards.
			get { return recentCutArt; }
		}

		public List<AssetRec> RecentFonts
		{
			get { return recentFonts; }
		}

		public void AddToRecentCutArt(AssetRec asset)
		{
			// Cut art and fonts share AddToRecentAssetList and differ only in which list they
			// update.
			AddToRecentAssetList(asset, recentCutArt);
		}

		public void AddToRecentFonts(AssetRec asset)
		{
			AddToRecentAssetList(asset, recentFonts);
		}

		/// <summary>
		/// Moves asset to the front of recents and keeps at most MAX_RecentFiles entries. An
		/// existing entry counts as the same asset when it has the same ID, or the same FilePath
		/// and RepositoryID.
		/// </summary>
		private void AddToRecentAssetList(AssetRec asset, List<AssetRec> recents)
		{
			// The same asset can arrive with a new ID but the same file and repository, which
			// still counts as a repeat.
			if (recents.Exists(x => asset.ID == x.ID) ||
				recents.Exists(x => asset.FilePath == x.FilePath &&
				asset.RepositoryID == x.RepositoryID))
				recents.Remove(asset);
			// Inserting at index 0 keeps the list newest-first. The writer emits that order, and
			// the reader adds items back in file order, so the order survives a round trip, apart
			// from items that fail to load.
			recents.Insert(0, asset);
			// With 10 as the limit, an eleventh insert trims the list back to indexes 0..9,
			// dropping the oldest.
			if (recents.Count > MAX_RecentFiles)
				recents.RemoveRange(MAX_RecentFiles, recents.Count - MAX_RecentFiles);
			// Set on every call, including one that leaves the order unchanged.
			changed = true;
		}
		public List<Guid> RecentTemplates
		{
			// Returns the live list. A load replaces it with a new one.
			get { return recentTemplates; }
		}
		/// <summary>
		/// Same most-recent-first rule as the asset lists. A template already present moves to the
		/// front instead of appearing twice.
		/// </summary>
		public void AddToRecentTemplates(Guid templateID)
		{
			// Guid comparison is by value, so any copy of the same ID is found.
			if (recentTemplates.Contains(templateID))
				recentTemplates.Remove(templateID);
			recentTemplates.Insert(0, templateID);
			// Example: with ten IDs A through J held and K added, K goes to index 0, the list
			// briefly holds eleven, and J at index 10 is removed.
			if (recentTemplates.Count > MAX_RecentFiles)
				recentTemplates.RemoveRange(MAX_RecentFiles, recentTemplates.Count - MAX_RecentFiles);
			changed = true;
		}

		/// <summary>
		/// Returns the live list, which the reader clears and refills in place.
		/// </summary>
		public AssetList RecentCuts { get { return recentCuts; } }
		/// <summary>
		/// Cap for recent cuts, cut art, fonts and templates alike.
		/// </summary>
		private const int MAX_RecentFiles = 10;

		/// <summary>
		/// Adds to the front, keeps the newest MAX_RecentFiles, marks settings changed and then
		/// writes the on-disk cache. The cache write comes last so ManageTempFiles prunes against
		/// the already trimmed list.
		/// </summary>
		public void AddToRecentCuts(AssetRec asset)
		{
			// Duplicates are found by ID only here, unlike the path-and-repository rule for cut
			// art and fonts.
			if (recentCuts.Exists(x => asset.ID == x.ID))
				recentCuts.Remove(asset);
			recentCuts.Insert(0, asset);
			if (recentCuts.Count > MAX_RecentFiles)
				recentCuts.RemoveRange(MAX_RecentFiles, recentCuts.Count - MAX_RecentFiles);
			changed = true;
			// This call does disk work and catches nothing. Any exception it raises reaches the
			// caller after the list and the flag have already been updated.
			AddNewTempFiles(asset);
		}

		/// <summary>
		/// Writes the cache copy of a recent cut into RecentFolderPath as "&lt;asset
		/// ID&gt;&lt;extension&gt;", plus "&lt;asset ID&gt;.PNG" when the asset has an image. The
		/// ID-based name is what lets ManageTempFiles keep the file, and lets the XML reader find
		/// it again.
		/// </summary>
		private void AddNewTempFiles(AssetRec asset)
		{
			// Keeps the original reference, because the resolve calls below may replace asset with
			// null or with a different record.
			AssetRec sourceAsset = asset;
			// Created on demand, so the first cached cut also creates the folder.
			if (!Directory.Exists(RecentFolderPath))
			{
				Directory.CreateDirectory(RecentFolderPath);
			}

			// The asset type decides the cache format: project, box project or path, as the case
			// labels say. Other types get only the PNG written below.
			switch (asset.AssetTypeID.ToString())
			{
				case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": //Project
					// A plain AssetRec is resolved to its full project record first, because only
					// that record holds the design data to export.
					if (!(asset is TProjectRec))
						asset = AssetFactory.ResolveProjectFromAsset(asset);
					// Skips the export when the resolve finds nothing. The file name is the asset
					// ID plus .WZX, the same name the XML getter later stores as AssetPath.
					if (asset != null)
						ProjectExport.SaveWZX((asset as TProjectRec).Design, RecentFolderPath + asset.ID.Value.ToString() + ".WZX", asset.ID.Value);
					break;

				case "73b57357-3053-4a9d-92e4-b796572a86c4": //BoxProject
					if (!(asset is TBoxProjectRec))
						asset = AssetFactory.ResolveProjectFromAsset(asset);
					// Box projects are cached under "<ID>.WBX", the extension the XML getter pairs
					// with this type.
					if (asset != null)
						ProjectExport.SaveWBX(asset as TBoxProjectRec, RecentFolderPath + asset.ID.Value.ToString() + ".WBX");
					break;

				case "2b306c15-3061-42ed-8d2c-65a6a04a2448": //Path
					if (!(asset is PathProjectRec))
						asset = AssetFactory.ResolveProjectFromAsset(asset);
					// Path assets are cached as "<ID>.PATH", matching the extension chosen for
					// this type in the XML getter.
					if (asset != null)
						File.WriteAllText(RecentFolderPath + asset.ID.Value.ToString() + ".PATH", (asset as PathProjectRec).PathData);
					// Path assets are cached as their raw path text, not through a project export.
					break;
			}

			// The thumbnail is written for every type. A resolve that returned null falls back
			// to the asset that was passed in.
			if (asset == null)
				asset = sourceAsset;
			// Without an image no PNG is written, and the XML reader then loads the cut without a
			// thumbnail.
			if (asset.Image != null)
				asset.Image.Save(RecentFolderPath + asset.ID.Value.ToString() + ".PNG");
			// Pruning runs after the new files exist. The new asset's ID is already in recentCuts,
			// so its own files survive this pass.
			ManageTempFiles();
		}

		/// <summary>
		/// Deletes every file in the recent-cuts folder whose full path does not contain the ID of
		/// an entry now in recentCuts. A cut dropped from the list therefore loses both its project
		/// file and its PNG on the next pass.
		/// </summary>
		private void ManageTempFiles()
		{
			// With no folder there is nothing to prune. The check also keeps GetFiles from
			// throwing DirectoryNotFoundException.
			if (!Directory.Exists(RecentFolderPath))
				return;

			// GetFiles returns full paths of the folder's top-level files only, so subfolders are
			// never touched.
			List<string> filesInFolder = Directory.GetFiles(RecentFolderPath).ToList<string>();

			// Matching is by substring of the whole path. Any file whose name holds a kept ID
			// survives, whatever its extension.
			foreach (AssetRec rec in recentCuts)
				filesInFolder.RemoveAll(x => x.Contains(rec.ID.ToString()));

			// Files that cannot be deleted are skipped silently. They stay until a later pass
			// succeeds.
			foreach (string f in filesInFolder)
			{
				try
				{
					File.Delete(f);
				}
				catch (Exception)
				{ }
			}
		}

		/// <summary>
		/// Serializes every setting as one DesignerSettings element. Element names are the file
		/// format: the setter matches on them, so renaming one here without its case below makes
		/// old files lose that value.
		/// </summary>
		public override string XML
		{
			get
			{
				// The XmlWriter writes into this builder, and the using block disposes the writer
				// before the return reads sb, so all buffered output is flushed first.
				StringBuilder sb = new StringBuilder("");
				using (XmlWriter writer = XmlWriter.Create(sb, Xml.GetCommonSettings()))
				{
					// The reader matches top-level elements by name, not by position, so their
					// order here can change freely. Only the nested lists rely on child order.
					writer.WriteStartElement("DesignerSettings");
					// Enums go out by member name, and the matching reader cases parse the name
					// back. Renaming an enum member therefore breaks older files.
					writer.WriteElementString("LayerDirection", Enum.GetName(typeof(LayerDirection), layerDir));
					writer.WriteElementString("MaxRecentMatsCut", maxRecentMatsCut.ToString());
					// Booleans use bool.ToString, and the matching reader cases convert them back
					// with Framework.ToBoolean.
					writer.WriteElementString("UseFilletExposure", useFilletExposure.ToString());
					// These three use the literal indexes 0, 1 and 2 while the rest use the
					// MasterType values. They agree only while MU_Inches, MU_Centimeters and
					// MU_Millimeters are 0, 1 and 2.
					writer.WriteElementString("FilletExposureInches", filletExposure[0].FloatToSafeString());
					writer.WriteElementString("FilletExposureCentimeters", filletExposure[1].FloatToSafeString());
					writer.WriteElementString("FilletExposureMillimeters", filletExposure[2].FloatToSafeString());
					writer.WriteElementString("RemLastFilletWidth", remLastFilletWidth.ToString());
					writer.WriteElementString("FilletSearchPOS", filletSearchPOS.ToString());
					writer.WriteElementString("VisualizeFillet", visualizeFillet.ToString());
					writer.WriteElementString("UseFilletOverageAllowance", useFilletOverageAllowance.ToString());
					// The overage allowance uses the same literal 0, 1 and 2 indexes as the fillet
					// exposure lines above.
					writer.WriteElementString("FilletOverageAllowanceInches", filletOverageAllowance[0].FloatToSafeString());
					writer.WriteElementString("FilletOverageAllowanceCentimeters", filletOverageAllowance[1].FloatToSafeString());
					writer.WriteElementString("FilletOverageAllowanceMillimeters", filletOverageAllowance[2].FloatToSafeString());
					// Strings written with ToString must not be null here, or this getter throws
					// NullReferenceException. SetToDefaults gives the passwords, texts, fonts and
					// palette non-null values.
					writer.WriteElementString("DefaultsPassword", defaultsPassword.ToString());
					writer.WriteElementString("ConfigsPassword", configsPassword.ToString());
					writer.WriteElementString("RemPrevEditorSettings", remPrevEditorSettings.ToString());
					writer.WriteElementString("DynamicOutsides", dynamicOutsidesOn.ToString());
					writer.WriteElementString("BordersActive", bordersActive.ToString());
					writer.WriteElementString("GuidesActive", guidesActive.ToString());
					writer.WriteElementString("BottomLayerXY", bottomLayerXY.ToString());
					writer.WriteElementString("OpeningSizeFirst", openingSizeFirst.ToString());
					writer.WriteElementString("SkipNewOpeningsScreen", skipNewOpeningsScreen.ToString());
					writer.WriteElementString("WinkCameraOn", winkCameraOn.ToString());
					writer.WriteElementString("BordersOrdering", Enum.GetName(typeof(BordersOrder), bordersOrdering));
					writer.WriteElementString("AutoLabelMultiOpenings", autoLabelMultiOpenings.ToString());
					writer.WriteElementString("AutoAlignOpenings", autoAlignOpenings.ToString());
					writer.WriteElementString("HideCreatorMode", hideCreatorMode.ToString());
					writer.WriteElementString("LaunchMode", Enum.GetName(typeof(LaunchMode), launchMode));
					// From here on, per-unit values use MasterType members as indexes, one element
					// per unit.
					writer.WriteElementString("StartMatWidthInches", startMatWidth[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("StartMatWidthCentimeters", startMatWidth[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("StartMatWidthMillimeters", startMatWidth[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("StartMatHeightInches", startMatHeight[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("StartMatHeightCentimeters", startMatHeight[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("StartMatHeightMillimeters", startMatHeight[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("CutTheOutside", cutTheOutside.ToString());
					writer.WriteElementString("StartOpeningWidthInches", startOpeningWidth[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("StartOpeningWidthCentimeters", startOpeningWidth[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("StartOpeningWidthMillimeters", startOpeningWidth[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("StartOpeningHeightInches", startOpeningHeight[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("StartOpeningHeightCentimeters", startOpeningHeight[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("StartOpeningHeightMillimeters", startOpeningHeight[(int)MasterType.MU_Millimeters].FloatToSafeString());
					// The element name differs from the field name: StartOpeningLayers holds
					// startMatLayers. Keep the name for existing files.
					writer.WriteElementString("StartOpeningLayers", startMatLayers.ToString());
					writer.WriteElementString("StartFrameLayers", startFrameLayers.ToString());
					writer.WriteElementString("EnforceMinimumSizes", enforceMinOpSize.ToString());
					// Reveals nest one level deeper than other per-unit values: one element per
					// unit, each holding five StartReveal children in index order.
					writer.WriteStartElement("RevealsInches");
					for (int i = 0; i < 5; ++i)
						writer.WriteElementString("StartReveal", reveals[(int)MasterType.MU_Inches][i].FloatToSafeString());
					writer.WriteEndElement();
					writer.WriteStartElement("RevealsCentimeters");
					for (int i = 0; i < 5; ++i)
						writer.WriteElementString("StartReveal", reveals[(int)MasterType.MU_Centimeters][i].FloatToSafeString());
					writer.WriteEndElement();
					writer.WriteStartElement("RevealsMillimeters");
					for (int i = 0; i < 5; ++i)
						writer.WriteElementString("StartReveal", reveals[(int)MasterType.MU_Millimeters][i].FloatToSafeString());
					writer.WriteEndElement();
					writer.WriteElementString("TopBorderInches", topBorder[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("TopBorderCentimeters", topBorder[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("TopBorderMillimeters", topBorder[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("LeftBorderInches", leftBorder[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("LeftBorderCentimeters", leftBorder[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("LeftBorderMillimeters", leftBorder[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("RightBorderInches", rightBorder[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("RightBorderCentimeters", rightBorder[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("RightBorderMillimeters", rightBorder[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("BottomBorderInches", bottomBorder[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("BottomBorderCentimeters", bottomBorder[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("BottomBorderMillimeters", bottomBorder[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("EvenBorders", evenBorders.ToString());
					writer.WriteElementString("LockBorders", lockBorders.ToString());
					writer.WriteElementString("ApplyBordersTo", Enum.GetName(typeof(PositioningLayer), applyBordersTo));
					writer.WriteElementString("PositioningLayer", Enum.GetName(typeof(PositioningLayer), positioningLayer));
					writer.WriteElementString("StartLMText", startLMText.ToString());
					writer.WriteElementString("StartLMFont", startLMFont.ToString());
					// Written as StartTTText, not StartTTFText; the reader matches this spelling.
					writer.WriteElementString("StartTTText", startTTFText.ToString());
					writer.WriteElementString("StartTTFont", startTTFont.ToString());
					writer.WriteElementString("TTFAddButtonOption", Enum.GetName(typeof(DisplayOption), ttfAddButtonOption));
					// The Pens element groups the visible limit, one Pen per list entry and the
					// custom colors. The reader's Pens case tells them apart by child name.
					writer.WriteStartElement("Pens");
					writer.WriteElementString("PenVisibleLimit", penVisibleLimit.ToString());
					// The counter runs 1..Count, so the index is i - 1. Pens are written in list
					// order and read back in the same order.
					for (int i = 1; i <= pens.Count; ++i)
					{
						writer.WriteStartElement("Pen");
						writer.WriteElementString("PenLabel", pens[i - 1].Label);
						// Color and width are written as plain integers, and the label as text.
						writer.WriteElementString("PenColor", pens[i - 1].Color.ToString());
						writer.WriteElementString("PenWidth", pens[i - 1].Width.ToString());
						writer.WriteEndElement();
					}
					// All custom pen colors are written, and the reader stores them by position
					// into a 16-slot array. More than 16 would not fit on reading.
					for (int i = 0; i < customPenColors.Length; ++i)
					{
						writer.WriteElementString("CustomPenColor", customPenColors[i].ToString());
					}
					writer.WriteEndElement();
					// Vinyl has the same shape as Pens: one scalar first, then the custom colors
					// in slot order.
					writer.WriteStartElement("Vinyl");
					writer.WriteElementString("VinylColor", vinylColor.ToString());
					for (int i = 0; i < customVinylColors.Length; ++i)
					{
						writer.WriteElementString("CustomVinylColor", customVinylColors[i].ToString());
					}
					writer.WriteEndElement();
					writer.WriteElementString("RemPrevCutSettings", remPrevCutSettings.ToString());
					// UseRailDodge and the RailDodge elements hold useAutoOffset and
					// railDodgeOverride; the names differ from the fields.
					writer.WriteElementString("UseRailDodge", useAutoOffset.ToString());
					writer.WriteElementString("RailDodgeInches", railDodgeOverride[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("RailDodgeCentimeters", railDodgeOverride[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("RailDodgeMillimeters", railDodgeOverride[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("ContinuousLayer", continuousLayer.ToString());
					writer.WriteElementString("CutFromFront", cutFromFront.ToString());
					writer.WriteElementString("Use90DegOutsideCuts", use90DegOutsideCuts.ToString());
					writer.WriteElementString("ShowPreviousCuts", showPreviousCuts.ToString());
					writer.WriteElementString("TangentThreshold", tangentThreshold.ToString());
					writer.WriteElementString("MaxNumCutLogs", maxNumCutLogs.ToString());
					writer.WriteElementString("StartMatBladeDepth", startMatBladeDepth.ToString());
					writer.WriteElementString("StartVGBladeDepth", startVGBladeDepth.ToString());
					writer.WriteElementString("StartBoxBladeDepth", startBoxBladeDepth.ToString());
					// The two thicknesses are single values and carry no unit suffix in their
					// element names.
					writer.WriteElementString("StartMatThickness", startMatThickness.FloatToSafeString());
					writer.WriteElementString("StartVGThickness", startVGThickness.FloatToSafeString());
					writer.WriteElementString("BoardWidthInches", boardWidth[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("BoardWidthCentimeters", boardWidth[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("BoardWidthMillimeters", boardWidth[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("BoardHeightInches", boardHeight[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("BoardHeightCentimeters", boardHeight[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("BoardHeightMillimeters", boardHeight[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("TileSpacingInches", tileSpacing[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("TileSpacingCentimeters", tileSpacing[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("TileSpacingMillimeters", tileSpacing[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("BoardSize", Enum.GetName(typeof(CMCBoardSize), boardSize));
					writer.WriteElementString("UseTargeting", useTargeting.ToString());
					// Camera indexes are written as plain integers, -1 included.
					writer.WriteElementString("TargetingCameraIndex", targetingCameraIndex.ToString());
					writer.WriteElementString("TargetingOverheadCameraIndex", targetingOverheadCameraIndex.ToString());
					writer.WriteElementString("TargetingDelay", targetingDelay.ToString());
					writer.WriteElementString("TargetingOffsetX", targetingOffsetX.FloatToSafeString());
					writer.WriteElementString("TargetingOffsetY", targetingOffsetY.FloatToSafeString());
					writer.WriteElementString("TraceContinuousDrawing", traceContinuousDrawing.ToString());
					writer.WriteElementString("TraceAutoAlignCircuits", traceAutoAlignCircuits.ToString());
					writer.WriteElementString("TraceShowControlPoints", traceShowControlPoints.ToString());
					writer.WriteElementString("TraceShowStartPoints", traceShowStartPoints.ToString());
					writer.WriteElementString("TraceShowCutOrderNumbers", traceShowCutOrderNumbers.ToString());
					writer.WriteElementString("TraceShowRulers", traceShowRulers.ToString());
					writer.WriteElementString("TraceMarginInches", traceMargin[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("TraceMarginCentimeters", traceMargin[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("TraceMarginMillimeters", traceMargin[(int)MasterType.MU_Millimeters].FloatToSafeString());
					// The rectangle goes out as four child elements rather than one string, so the
					// reader can rebuild it field by field.
					writer.WriteStartElement("CustomerPreviewBounds");
					writer.WriteElementString("X", customerPreviewBounds.X.ToString());
					writer.WriteElementString("Y", customerPreviewBounds.Y.ToString());
					writer.WriteElementString("Width", customerPreviewBounds.Width.ToString());
					writer.WriteElementString("Height", customerPreviewBounds.Height.ToString());
					writer.WriteEndElement();
					writer.WriteElementString("DaVinciColorPalette", daVinciColorPalette.ToString());
					writer.WriteElementString("DaVinciPanelWidthInches", daVinciPanelWidth[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("DaVinciPanelWidthCentimeters", daVinciPanelWidth[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("DaVinciPanelWidthMillimeters", daVinciPanelWidth[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("DaVinciPanelDistanceInches", daVinciPanelDistance[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("DaVinciPanelDistanceCentimeters", daVinciPanelDistance[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("DaVinciPanelDistanceMillimeters", daVinciPanelDistance[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("DaVinciCaptionFont", daVinciCaptionFont.ToString());
					writer.WriteElementString("DaVinciCaptionColor", daVinciCaptionColor.ToString());
					writer.WriteElementString("DaVinciCaptionAlignment", Enum.GetName(typeof(CaptionAlignment), daVinciCaptionAlignment));
					writer.WriteElementString("DaVinciCaptionHeightInches", daVinciCaptionHeight[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("DaVinciCaptionHeightCentimeters", daVinciCaptionHeight[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("DaVinciCaptionHeightMillimeters", daVinciCaptionHeight[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("PrintingDPI", printingDPI.ToString());
					writer.WriteElementString("PrintingOverlapOutInches", printingOverlapOut[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("PrintingOverlapOutCentimeters", printingOverlapOut[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("PrintingOverlapOutMillimeters", printingOverlapOut[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("PrintingOverlapInInches", printingOverlapIn[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("PrintingOverlapInCentimeters", printingOverlapIn[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("PrintingOverlapInMillimeters", printingOverlapIn[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("PrintCropMarks", printCropMarks.ToString());
					writer.WriteElementString("PrintMargins", printMargins.ToString());
					writer.WriteElementString("PrintingMarginLeftInches", printingMarginLeft[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("PrintingMarginLeftCentimeters", printingMarginLeft[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("PrintingMarginLeftMillimeters", printingMarginLeft[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("PrintingMarginBottomInches", printingMarginBottom[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("PrintingMarginBottomCentimeters", printingMarginBottom[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("PrintingMarginBottomMillimeters", printingMarginBottom[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("PrintingCutFromFront", printingCutFromFront.ToString());
					writer.WriteElementString("VGDistanceInches", vgDistance[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("VGDistanceCentimeters", vgDistance[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("VGDistanceMillimeters", vgDistance[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("HorizSpacingInches", horizSpacing[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("HorizSpacingCentimeters", horizSpacing[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("HorizSpacingMillimeters", horizSpacing[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("VertSpacingInches", vertSpacing[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("VertSpacingCentimeters", vertSpacing[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("VertSpacingMillimeters", vertSpacing[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("HorizSpacingMultiInches", horizSpacingMulti[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("HorizSpacingMultiCentimeters", horizSpacingMulti[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("HorizSpacingMultiMillimeters", horizSpacingMulti[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("VertSpacingMultiInches", vertSpacingMulti[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("VertSpacingMultiCentimeters", vertSpacingMulti[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("VertSpacingMultiMillimeters", vertSpacingMulti[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("LetterWidthInches", letterWidth[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("LetterWidthCentimeters", letterWidth[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("LetterWidthMillimeters", letterWidth[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("LetterHeightInches", letterHeight[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("LetterHeightCentimeters", letterHeight[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("LetterHeightMillimeters", letterHeight[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("KerningInches", kerning[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("KerningCentimeters", kerning[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("KerningMillimeters", kerning[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("TrackingInches", tracking[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("TrackingCentimeters", tracking[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("TrackingMillimeters", tracking[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("DaVinciPanelAttachDistInches", daVinciPanelAttachDist[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("DaVinciPanelAttachDistCentimeters", daVinciPanelAttachDist[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("DaVinciPanelAttachDistMillimeters", daVinciPanelAttachDist[(int)MasterType.MU_Millimeters].FloatToSafeString());
					// One Description element per array slot, in index order, which the reader
					// refills by position.
					writer.WriteStartElement("BladeDepthDesc");
					foreach (String desc in bladeDepthDesc)
						writer.WriteElementString("Description", desc);
					writer.WriteEndElement();
					writer.WriteElementString("DenseSpeedPercentage", denseSpeedPercentage.ToString());
					writer.WriteElementString("WhiteFieldStrength", whiteFieldStrength.ToString());
					writer.WriteElementString("CurrentLens", currentLens.ToString());
					// Doubles use DoubleToSafeString, and floats elsewhere use FloatToSafeString.
					writer.WriteElementString("SphericalCorrectionFactor1", sphericalCorrectionFactor1.DoubleToSafeString());
					writer.WriteElementString("SphericalCorrectionFactor2", sphericalCorrectionFactor2.DoubleToSafeString());
					writer.WriteElementString("ImageScale", imageScale.DoubleToSafeString());
					writer.WriteElementString("GetImageScaleOnFileLoad", getImageScaleOnFileLoad.ToString());
					writer.WriteElementString("ImageOriginX", imageOrigin.X.FloatToSafeString());
					writer.WriteElementString("ImageOriginY", imageOrigin.Y.FloatToSafeString());
					writer.WriteElementString("CameraConnectTimeout", cameraConnectTimeout.ToString());
					writer.WriteElementString("CameraConnectRetries", cameraConnectRetries.ToString());
					writer.WriteElementString("CameraInitTimeout", cameraInitTimeout.ToString());
					writer.WriteElementString("BoxThicknessInches", boxThickness[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("BoxThicknessCentimeters", boxThickness[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("BoxThicknessMillimeters", boxThickness[(int)MasterType.MU_Millimeters].FloatToSafeString());
					writer.WriteElementString("BoxCreaseThresholdInches", boxCreaseThreshold[(int)MasterType.MU_Inches].FloatToSafeString());
					writer.WriteElementString("BoxCreaseThresholdCentimeters", boxCreaseThreshold[(int)MasterType.MU_Centimeters].FloatToSafeString());
					writer.WriteElementString("BoxCreaseThresholdMillimeters", boxCreaseThreshold[(int)MasterType.MU_Millimeters].FloatToSafeString());
					// Guids are written with Guid.ToString and read back with Framework.ToGuid.
					writer.WriteElementString("BoxDefaultTemplateID", boxDefaultTemplateID.ToString());
					writer.WriteElementString("BoxShowRulers", boxShowRulers.ToString());
					writer.WriteElementString("AutoLoginUser", autoLoginUser.ToString());
					writer.WriteElementString("AutoLoginUserID", autoLoginUserID.ToString());
					writer.WriteElementString("RemLastImportCategory", remLastImportCategory.ToString());
					writer.WriteElementString("LastImportCategory", lastImportCategory);
					writer.WriteElementString("BrowseSortBy", browseSortBy.ToString());
					writer.WriteElementString("BrowseSortAscending", browseSortAscending.ToString());
					// One Id per template slot, in slot order.
					writer.WriteStartElement("TemplateSlotIds");
					foreach (Guid guid in templateSlotIds)
						writer.WriteElementString("Id", guid.ToString());
					writer.WriteEndElement();
					writer.WriteStartElement("CustomCreatorColors");
					for (int i = 0; i < customCreatorColors.Length; ++i)
						writer.WriteElementString("Color", customCreatorColors[i].ToString());
					writer.WriteEndElement();
					// Each size is written as two FloatToSafeString results joined by a lowercase
					// x, and the reader splits at that x.
					writer.WriteStartElement("RecentSizes");
					writer.WriteStartElement("Opening");
					foreach (SizeF size in recentOpeningSizes)
						writer.WriteElementString("Size", size.Width.FloatToSafeString() + "x" + size.Height.FloatToSafeString());
					writer.WriteEndElement();
					writer.WriteStartElement("Outer");
					foreach (SizeF size in recentOuterSizes)
						writer.WriteElementString("Size", size.Width.FloatToSafeString() + "x" + size.Height.FloatToSafeString());
					writer.WriteEndElement();
					writer.WriteStartElement("Sheet");
					foreach (SizeF size in recentSheetSizes)
						writer.WriteElementString("Size", size.Width.FloatToSafeString() + "x" + size.Height.FloatToSafeString());
					writer.WriteEndElement();
					writer.WriteEndElement();
					writer.WriteStartElement("RecentCuts");
					foreach (AssetRec rec in RecentCuts)
					{
						string extension = string.Empty;
						// This switch mirrors the one in AddNewTempFiles. Each extension chosen
						// here must match the file written there for the same type, or the reload
						// cannot find the cached file.
						switch (rec.AssetTypeID.ToString())
						{
							case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": //Project
								extension = ".WZX";
								break;

							case "73b57357-3053-4a9d-92e4-b796572a86c4": //BoxProject
								extension = ".WBX";
								break;

							case "2b306c15-3061-42ed-8d2c-65a6a04a2448": //Path
								extension = ".PATH";
								break;
						}
						// An asset of any other type gets a path with no extension, which will not
						// name an existing file when read back.
						writer.WriteStartElement("RecentCutItem");
						// AssetID is what the reader passes to AssetRec.LoadAsset when it looks
						// the cut up in the repository.
						writer.WriteElementString("AssetID", rec.ID.ToString());
						// The stored path is rebuilt from the folder and ID, not taken from the
						// asset. It therefore always points at the file AddNewTempFiles wrote,
						// with the extension chosen by type above.
						writer.WriteElementString("AssetPath", RecentFolderPath + rec.ID.Value.ToString() + extension);
						writer.WriteEndElement();
						
					}
					writer.WriteEndElement();
					// Each width becomes one Col element, in column order.
					writer.WriteStartElement("BrowseColumnWidths");
					foreach (int i in browseColumnWidths)
						writer.WriteElementString("Col", i.ToString());
					writer.WriteEndElement();
					writer.WriteElementString("BrowseViewMode", Enum.GetName(typeof(BrowseViewMode), browseViewMode));
					// Template IDs are written most recent first, in list order.
					writer.WriteStartElement("RecentTemplates");
					foreach (Guid templateID in recentTemplates)
						writer.WriteElementString("ID", templateID.ToString());
					writer.WriteEndElement();
					// Cut art and fonts share the RecentItem format from WriteAssetXML. Recent
					// cuts use their own RecentCutItem format with rebuilt cache paths.
					WriteAssetXML(writer, "RecentCutArt", recentCutArt);
					WriteAssetXML(writer, "RecentFonts", recentFonts);

					// Closes the DesignerSettings root that was opened at the start.
					writer.WriteEndElement();
				}
				return sb.ToString();
			}
			set
			{
				// Null or empty input leaves every current value unchanged.
				if (string.IsNullOrEmpty(value))
					return;
				XmlDocument xmlDom = new XmlDocument();
				// Malformed XML throws here before any field is touched.
				xmlDom.LoadXml(value);
				// Only the root's direct children are examined. The root's own name is never
				// checked, so a document with any root element is accepted.
				XmlElement xmlRoot = xmlDom.DocumentElement;
				// One counter is shared by all list elements. Each list case resets it to 0 before
				// filling its array by position.
				int i = -1;
				// Elements are applied in document order. Unknown names are ignored and missing
				// ones keep their current values, so defaults must be set before this runs.
				foreach (XmlNode node in xmlRoot.ChildNodes)
				{
					switch (node.Name)
					{
						case "LayerDirection":
							// This is the only enum case that passes a third argument, true, to
							// ParseType; what that argument does is decided inside
							// Framework.ParseType.
							layerDir = (LayerDirection)Framework.ParseType(typeof(LayerDirection), Xml.GetXMLValue(node), true);
							break;

						case "MaxRecentMatsCut":
							// Scalar values go straight into fields, not through properties, so
							// changed is never set while loading. PenVisibleLimit is the one case
							// that calls a property, so its cap applies.
							maxRecentMatsCut = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "UseFilletExposure":
							useFilletExposure = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "FilletExposureInches":
							// Each per-unit case fills exactly one slot and leaves the other two
							// units alone. Example: a file with only FilletExposureInches changes
							// the inch slot and keeps the centimeter and millimeter values from
							// before.
							filletExposure[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "FilletExposureCentimeters":
							filletExposure[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "FilletExposureMillimeters":
							filletExposure[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "RemLastFilletWidth":
							remLastFilletWidth = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "FilletSearchPOS":
							filletSearchPOS = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "VisualizeFillet":
							visualizeFillet = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "UseFilletOverageAllowance":
							useFilletOverageAllowance = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "FilletOverageAllowanceInches":
							filletOverageAllowance[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "FilletOverageAllowanceCentimeters":
							filletOverageAllowance[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "FilletOverageAllowanceMillimeters":
							filletOverageAllowance[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "DefaultsPassword":
							// Passwords are taken as the raw element text.
							defaultsPassword = Xml.GetXMLValue(node);
							break;

						case "ConfigsPassword":
							configsPassword = Xml.GetXMLValue(node);
							break;

						case "RemPrevEditorSettings":
							remPrevEditorSettings = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "DynamicOutsides":
							dynamicOutsidesOn = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "BordersActive":
							bordersActive = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "GuidesActive":
							guidesActive = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "BottomLayerXY":
							bottomLayerXY = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "OpeningSizeFirst":
							openingSizeFirst = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "SkipNewOpeningsScreen":
							skipNewOpeningsScreen = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "WinkCameraOn":
							winkCameraOn = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "BordersOrdering":
							bordersOrdering = (BordersOrder)Framework.ParseType(typeof(BordersOrder), Xml.GetXMLValue(node));
							break;

						case "AutoLabelMultiOpenings":
							autoLabelMultiOpenings = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "AutoAlignOpenings":
							autoAlignOpenings = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "HideCreatorMode":
							hideCreatorMode = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "LaunchMode":
							launchMode = (LaunchMode)Framework.ParseType(typeof(LaunchMode), Xml.GetXMLValue(node));
							break;

						case "StartMatWidthInches":
							startMatWidth[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "StartMatWidthCentimeters":
							startMatWidth[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "StartMatWidthMillimeters":
							startMatWidth[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "StartMatHeightInches":
							startMatHeight[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "StartMatHeightCentimeters":
							startMatHeight[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "StartMatHeightMillimeters":
							startMatHeight[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "CutTheOutside":
							cutTheOutside = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "StartOpeningWidthInches":
							startOpeningWidth[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "StartOpeningWidthCentimeters":
							startOpeningWidth[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "StartOpeningWidthMillimeters":
							startOpeningWidth[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "StartOpeningHeightInches":
							startOpeningHeight[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "StartOpeningHeightCentimeters":
							startOpeningHeight[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "StartOpeningHeightMillimeters":
							startOpeningHeight[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "StartOpeningLayers":
							// Reads StartOpeningLayers into startMatLayers, the same pairing the
							// writer uses.
							startMatLayers = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "StartFrameLayers":
							startFrameLayers = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "EnforceMinimumSizes":
							enforceMinOpSize = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						// Fills the five reveal slots by position. A sixth StartReveal child would
						// run past the array.
						case "RevealsInches":
							{
								i = 0;
								foreach (XmlNode n2 in node.ChildNodes)
								{
									// i++ stores into slot i and then advances, so children land
									// in slots 0, 1, 2 and so on in document order.
									reveals[(int)MasterType.MU_Inches][i++] = Framework.ToFloat(Xml.GetXMLValue(n2));
								}
							}
							break;

						case "RevealsCentimeters":
							{
								i = 0;
								foreach (XmlNode n2 in node.ChildNodes)
								{
									reveals[(int)MasterType.MU_Centimeters][i++] = Framework.ToFloat(Xml.GetXMLValue(n2));
								}
							}
							break;

						case "RevealsMillimeters":
							{
								i = 0;
								foreach (XmlNode n2 in node.ChildNodes)
								{
									reveals[(int)MasterType.MU_Millimeters][i++] = Framework.ToFloat(Xml.GetXMLValue(n2));
								}
							}
							break;

						case "TopBorderInches":
							topBorder[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "TopBorderCentimeters":
							topBorder[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "TopBorderMillimeters":
							topBorder[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "LeftBorderInches":
							leftBorder[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "LeftBorderCentimeters":
							leftBorder[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "LeftBorderMillimeters":
							leftBorder[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "RightBorderInches":
							rightBorder[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "RightBorderCentimeters":
							rightBorder[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "RightBorderMillimeters":
							rightBorder[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BottomBorderInches":
							bottomBorder[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BottomBorderCentimeters":
							bottomBorder[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BottomBorderMillimeters":
							bottomBorder[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "EvenBorders":
							evenBorders = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "LockBorders":
							lockBorders = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "ApplyBordersTo":
							applyBordersTo = (PositioningLayer)Framework.ParseType(typeof(PositioningLayer), Xml.GetXMLValue(node));
							break;

						case "PositioningLayer":
							positioningLayer = (PositioningLayer)Framework.ParseType(typeof(PositioningLayer), Xml.GetXMLValue(node));
							break;

						case "StartLMText":
							startLMText = Xml.GetXMLValue(node);
							break;

						case "StartLMFont":
							startLMFont = Xml.GetXMLValue(node);
							break;

						case "StartTTText":
							startTTFText = Xml.GetXMLValue(node);
							break;

						case "StartTTFont":
							startTTFont = Xml.GetXMLValue(node);
							break;

						case "TTFAddButtonOption":
							ttfAddButtonOption = (DisplayOption)Framework.ParseType(typeof(DisplayOption), Xml.GetXMLValue(node));
							break;

						// The pen list is cleared and rebuilt from the file. Custom pen colors
						// instead overwrite slots from index 0 and leave later slots as they were.
						case "Pens":
							// i counts only CustomPenColor children. Pen and PenVisibleLimit
							// children do not advance it.
							i = 0;
							pens.Clear();
							foreach (XmlNode n2 in node.ChildNodes)
							{
								switch (n2.Name)
								{
									case "PenVisibleLimit":
										// Goes through the property so the stored limit is capped
										// at 9.
										PenVisibleLimit = Framework.ToInt(Xml.GetXMLValue(n2));
										break;

									case "Pen":
										{
											// Each pen starts from the constructor values
											// string.Empty, 0 and 1. Only the children that are
											// present overwrite Label, Color or Width.
											PenData newPen = new PenData(string.Empty, 0, 1);
											foreach (XmlNode n3 in n2.ChildNodes)
												if (n3.Name == "PenLabel")
													newPen.Label = Xml.GetXMLValue(n3);
												else if (n3.Name == "PenColor")
													newPen.Color = Framework.ToInt(Xml.GetXMLValue(n3));
												else if (n3.Name == "PenWidth")
													newPen.Width = Framework.ToInt(Xml.GetXMLValue(n3));
											// A pen filled from the file must not count as edited,
											// or Changed would report true right after loading.
											newPen.ResetChanged();
											// Pens are appended in document order, which matches
											// the order the writer used.
											pens.Add(newPen);
										}
										break;

									case "CustomPenColor":
										customPenColors[i++] = Framework.ToInt(Xml.GetXMLValue(n2));
										break;
								}
							}
							break;

						case "Vinyl":
							{
								i = 0;
								foreach (XmlNode n2 in node.ChildNodes)
								{
									switch (n2.Name)
									{
										case "VinylColor":
											// The single vinyl color is taken as a plain integer.
											vinylColor = Framework.ToInt(Xml.GetXMLValue(n2));
											break;

										case "CustomVinylColor":
											// Custom vinyl colors fill slots from 0 in document
											// order. Slots beyond those in the file keep their
											// previous values.
											customVinylColors[i++] = Framework.ToInt(Xml.GetXMLValue(n2));
											break;
									}
								}
							}
							break;

						case "RemPrevCutSettings":
							remPrevCutSettings = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "UseRailDodge":
							// UseRailDodge loads into useAutoOffset, mirroring the writer.
							useAutoOffset = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "RailDodgeInches":
							railDodgeOverride[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "RailDodgeCentimeters":
							railDodgeOverride[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "RailDodgeMillimeters":
							railDodgeOverride[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "ContinuousLayer":
							continuousLayer = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "CutFromFront":
							cutFromFront = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "Use90DegOutsideCuts":
							use90DegOutsideCuts = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "ShowPreviousCuts":
							showPreviousCuts = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "TangentThreshold":
							tangentThreshold = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "MaxNumCutLogs":
							maxNumCutLogs = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "StartMatBladeDepth":
							startMatBladeDepth = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "StartVGBladeDepth":
							startVGBladeDepth = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "StartBoxBladeDepth":
							startBoxBladeDepth = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "StartMatThickness":
							// Thicknesses load as single floats, not per-unit slots.
							startMatThickness = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "StartVGThickness":
							startVGThickness = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoardWidthInches":
							boardWidth[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoardWidthCentimeters":
							boardWidth[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoardWidthMillimeters":
							boardWidth[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoardHeightInches":
							boardHeight[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoardHeightCentimeters":
							boardHeight[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoardHeightMillimeters":
							boardHeight[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "TileSpacingInches":
							tileSpacing[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "TileSpacingCentimeters":
							tileSpacing[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "TileSpacingMillimeters":
							tileSpacing[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoardSize":
							boardSize = (CMCBoardSize)Framework.ParseType(typeof(CMCBoardSize), Xml.GetXMLValue(node));
							break;

						case "UseTargeting":
							useTargeting = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "TargetingCameraIndex":
							// A stored -1 comes back as -1.
							targetingCameraIndex = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "TargetingOverheadCameraIndex":
							targetingOverheadCameraIndex = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "TargetingDelay":
							targetingDelay = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "TargetingOffsetX":
							targetingOffsetX = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "TargetingOffsetY":
							targetingOffsetY = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "TraceContinuousDrawing":
							traceContinuousDrawing = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "TraceAutoAlignCircuits":
							traceAutoAlignCircuits = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "TraceShowControlPoints":
							traceShowControlPoints = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "TraceShowStartPoints":
							traceShowStartPoints = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "TraceShowCutOrderNumbers":
							traceShowCutOrderNumbers = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "TraceShowRulers":
							traceShowRulers = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "TraceMarginInches":
							traceMargin[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "TraceMarginCentimeters":
							traceMargin[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "TraceMarginMillimeters":
							traceMargin[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "CustomerPreviewBounds":
							{
								// A missing child leaves its coordinate at 0. Example: an element
								// with only Width 800 and Height 600 yields a rectangle at 0,0
								// sized 800 by 600.
								int x = 0;
								int y = 0;
								int w = 0;
								int h = 0;
								foreach (XmlNode n2 in node.ChildNodes)
								{
									switch (n2.Name)
									{
										case "X":
											x = Framework.ToInt(Xml.GetXMLValue(n2));
											break;

										case "Y":
											y = Framework.ToInt(Xml.GetXMLValue(n2));
											break;

										case "Width":
											w = Framework.ToInt(Xml.GetXMLValue(n2));
											break;

										case "Height":
											h = Framework.ToInt(Xml.GetXMLValue(n2));
											break;
									}
								}
								// A new rectangle replaces the old one as a whole, so nothing is
								// kept from earlier bounds.
								customerPreviewBounds = new Rectangle(x, y, w, h);
							}
							break;

						case "DaVinciColorPalette":
							daVinciColorPalette = Xml.GetXMLValue(node);
							break;

						case "DaVinciPanelWidthInches":
							daVinciPanelWidth[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "DaVinciPanelWidthCentimeters":
							daVinciPanelWidth[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "DaVinciPanelWidthMillimeters":
							daVinciPanelWidth[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "DaVinciPanelDistanceInches":
							daVinciPanelDistance[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "DaVinciPanelDistanceCentimeters":
							daVinciPanelDistance[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "DaVinciPanelDistanceMillimeters":
							daVinciPanelDistance[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "DaVinciCaptionFont":
							daVinciCaptionFont = Xml.GetXMLValue(node);
							break;

						case "DaVinciCaptionColor":
							daVinciCaptionColor = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "DaVinciCaptionAlignment":
							daVinciCaptionAlignment = (CaptionAlignment)Framework.ParseType(typeof(CaptionAlignment), Xml.GetXMLValue(node));
							break;

						case "DaVinciCaptionHeightInches":
							daVinciCaptionHeight[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "DaVinciCaptionHeightCentimeters":
							daVinciCaptionHeight[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "DaVinciCaptionHeightMillimeters":
							daVinciCaptionHeight[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintingDPI":
							printingDPI = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "PrintingOverlapOutInches":
							printingOverlapOut[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintingOverlapOutCentimeters":
							printingOverlapOut[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintingOverlapOutMillimeters":
							printingOverlapOut[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintingOverlapInInches":
							printingOverlapIn[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintingOverlapInCentimeters":
							printingOverlapIn[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintingOverlapInMillimeters":
							printingOverlapIn[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintCropMarks":
							printCropMarks = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "PrintMargins":
							printMargins = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "PrintingMarginLeftInches":
							printingMarginLeft[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintingMarginLeftCentimeters":
							printingMarginLeft[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintingMarginLeftMillimeters":
							printingMarginLeft[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintingMarginBottomInches":
							printingMarginBottom[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintingMarginBottomCentimeters":
							printingMarginBottom[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintingMarginBottomMillimeters":
							printingMarginBottom[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "PrintingCutFromFront":
							printingCutFromFront = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "VGDistanceInches":
							vgDistance[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "VGDistanceCentimeters":
							vgDistance[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "VGDistanceMillimeters":
							vgDistance[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "HorizSpacingInches":
							horizSpacing[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "HorizSpacingCentimeters":
							horizSpacing[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "HorizSpacingMillimeters":
							horizSpacing[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "VertSpacingInches":
							vertSpacing[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "VertSpacingCentimeters":
							vertSpacing[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "VertSpacingMillimeters":
							vertSpacing[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "HorizSpacingMultiInches":
							horizSpacingMulti[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "HorizSpacingMultiCentimeters":
							horizSpacingMulti[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "HorizSpacingMultiMillimeters":
							horizSpacingMulti[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "VertSpacingMultiInches":
							vertSpacingMulti[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "VertSpacingMultiCentimeters":
							vertSpacingMulti[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "VertSpacingMultiMillimeters":
							vertSpacingMulti[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "LetterWidthInches":
							letterWidth[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "LetterWidthCentimeters":
							letterWidth[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "LetterWidthMillimeters":
							letterWidth[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "LetterHeightInches":
							letterHeight[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "LetterHeightCentimeters":
							letterHeight[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "LetterHeightMillimeters":
							letterHeight[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "KerningInches":
							kerning[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "KerningCentimeters":
							kerning[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "KerningMillimeters":
							kerning[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "TrackingInches":
							tracking[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "TrackingCentimeters":
							tracking[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "TrackingMillimeters":
							tracking[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "DaVinciPanelAttachDistInches":
							daVinciPanelAttachDist[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "DaVinciPanelAttachDistCentimeters":
							daVinciPanelAttachDist[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "DaVinciPanelAttachDistMillimeters":
							daVinciPanelAttachDist[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						// Stops once i reaches Length - 1, so at most 31 of the 32 descriptions
						// are read. The last slot keeps its previous value.
						case "BladeDepthDesc":
							i = 0;
							foreach (XmlNode n2 in node.ChildNodes)
							{
								bladeDepthDesc[i++] = Xml.GetXMLValue(n2);
								if (i >= bladeDepthDesc.Length - 1)
									break;
							}
							break;

						case "DenseSpeedPercentage":
							denseSpeedPercentage = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "WhiteFieldStrength":
							whiteFieldStrength = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "CurrentLens":
							currentLens = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "SphericalCorrectionFactor1":
							sphericalCorrectionFactor1 = Framework.ToDouble(Xml.GetXMLValue(node));
							break;

						case "SphericalCorrectionFactor2":
							sphericalCorrectionFactor2 = Framework.ToDouble(Xml.GetXMLValue(node));
							break;

						case "ImageScale":
							imageScale = Framework.ToDouble(Xml.GetXMLValue(node));
							break;

						case "GetImageScaleOnFileLoad":
							getImageScaleOnFileLoad = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "ImageOriginX":
							// imageOrigin is a field, so its X and Y can be assigned in place.
							// Each element sets one coordinate and leaves the other unchanged.
							imageOrigin.X = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "ImageOriginY":
							imageOrigin.Y = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "CameraConnectTimeout":
							cameraConnectTimeout = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "CameraConnectRetries":
							cameraConnectRetries = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "CameraInitTimeout":
							cameraInitTimeout = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "BoxThicknessInches":
							boxThickness[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoxThicknessCentimeters":
							boxThickness[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoxThicknessMillimeters":
							boxThickness[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoxCreaseThresholdInches":
							boxCreaseThreshold[(int)MasterType.MU_Inches] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoxCreaseThresholdCentimeters":
							boxCreaseThreshold[(int)MasterType.MU_Centimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoxCreaseThresholdMillimeters":
							boxCreaseThreshold[(int)MasterType.MU_Millimeters] = Framework.ToFloat(Xml.GetXMLValue(node));
							break;

						case "BoxDefaultTemplateID":
							// The box template ID is read with Framework.ToGuid.
							boxDefaultTemplateID = Framework.ToGuid(Xml.GetXMLValue(node));
							break;

						case "BoxShowRulers":
							boxShowRulers = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "AutoLoginUser":
							autoLoginUser = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "AutoLoginUserID":
							// The auto-login user ID is read with Framework.ToGuid, like the other
							// stored GUIDs.
							autoLoginUserID = Framework.ToGuid(Xml.GetXMLValue(node));
							break;

						case "RemLastImportCategory":
							remLastImportCategory = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "LastImportCategory":
							lastImportCategory = Xml.GetXMLValue(node);
							break;

						case "BrowseSortBy":
							browseSortBy = Framework.ToInt(Xml.GetXMLValue(node));
							break;

						case "BrowseSortAscending":
							browseSortAscending = Framework.ToBoolean(Xml.GetXMLValue(node));
							break;

						case "TemplateSlotIds":
							{
								i = 0;
								foreach (XmlNode nd in node.ChildNodes)
								{
									// At most TemplateSlotCount IDs are read. Extra Id elements
									// are ignored, and slots beyond those in the file keep their
									// previous values.
									templateSlotIds[i++] = WizTemplates.IDToGuid(Xml.GetXMLValue(nd));
									if (i >= templateSlotIds.Length)
										break;
								}
							}
							break;

						case "CustomCreatorColors":
							i = 0;
							foreach (XmlNode nd in node.ChildNodes)
							{
								// At most 16 colors are read; later slots keep their current
								// value, white as set in the constructor.
								customCreatorColors[i++] = Framework.ToInt(Xml.GetXMLValue(nd));
								if (i >= customCreatorColors.Length)
									break;
							}
							break;

						case "RecentSizes":
							{
								// One split buffer is reused for every size in all three lists.
								string[] sizes = null;
								foreach (XmlNode n2 in node.ChildNodes)
								{
									switch (n2.Name)
									{
										case "Opening":
											// Each recent-size list is replaced, not merged. A
											// size without an 'x' throws on sizes[1], and that is
											// not caught here.
											recentOpeningSizes.Clear();
											foreach (XmlNode n3 in n2.ChildNodes)
											{
												// Split uses only the character x. Example: "4x5"
												// gives the parts 4 and 5; with more than one x,
												// only the first two parts are used.
												sizes = Xml.GetXMLValue(n3).Split("x".ToCharArray());
												recentOpeningSizes.Add(new SizeF(Framework.ToFloat(sizes[0]), Framework.ToFloat(sizes[1])));
											}
											break;

										case "Outer":
											recentOuterSizes.Clear();
											foreach (XmlNode n3 in n2.ChildNodes)
											{
												sizes = Xml.GetXMLValue(n3).Split("x".ToCharArray());
												recentOuterSizes.Add(new SizeF(Framework.ToFloat(sizes[0]), Framework.ToFloat(sizes[1])));
											}
											break;

										case "Sheet":
											recentSheetSizes.Clear();
											foreach (XmlNode n3 in n2.ChildNodes)
											{
												sizes = Xml.GetXMLValue(n3).Split("x".ToCharArray());
												recentSheetSizes.Add(new SizeF(Framework.ToFloat(sizes[0]), Framework.ToFloat(sizes[1])));
											}
											break;
									}
								}
							}
							break;
						// Rebuilds RecentCuts only from cache files that still exist. An entry
						// whose file is gone is dropped, not kept as a broken link.
						case "RecentCuts":
							{
								// Cleared in place, so references from RecentCuts stay valid. Only
								// entries whose cache file still exists are added back.
								RecentCuts.Clear();
								foreach (XmlNode rcNode in node.ChildNodes)
								{
									Guid id = Guid.Empty;
									string assetPath = string.Empty;
									foreach (XmlNode rc in rcNode.ChildNodes)
									{
										switch (rc.Name)
										{
											case "AssetID":
												id = Framework.ToGuid(Xml.GetXMLValue(rc));
												break;
											case "AssetPath":
												assetPath = Xml.GetXMLValue(rc);
												break;
										}
									}

									AssetRec cachedAsset = null;

									// Any failure while rebuilding one entry is swallowed, and
									// that entry is left out of RecentCuts.
									try
									{
										// A missing cache file skips the entry. The continue still
										// passes through the empty catch below without effect.
										if (!File.Exists(assetPath))
											continue;
										
										// The repository copy is preferred. The cached file is
										// used only when the repository has no asset with this ID.
										cachedAsset = AssetRec.LoadAsset(id);

										if (cachedAsset == null)
										{
											// The cached file is turned back into an asset when
											// the repository lookup returned null.
											cachedAsset = AssetFactory.CreateAssetFromFile(assetPath);

											// Assets created from a path file get the stored ID
											// back, so the entry keeps the same identity and file
											// name it was cached under.
											if (cachedAsset.AssetTypeID == Torriro.Common.Core.Types.Project.Path.guid)
												cachedAsset.ID = id;
										}

										// A file that produced no asset is skipped.
										if (cachedAsset == null)
											continue;
										// An asset with no ID or an empty one takes the ID from
										// the settings, so ManageTempFiles can still match its
										// files.
										if (!cachedAsset.ID.HasValue || cachedAsset.ID.Value == Guid.Empty)
											cachedAsset.ID = id;
										
										// The thumbnail path is the cut path cut off at its first
										// dot, plus ".png". It matches the "<ID>.PNG" written by
										// AddNewTempFiles only when nothing before the file name
										// contains a dot.
										if (File.Exists(assetPath.Split('.')[0] + ".png"))
										{
											// The bitmap is copied and the loaded one disposed at
											// once. A Bitmap built from a file keeps that file
											// open, so without the copy ManageTempFiles could not
											// delete or replace the PNG.
											var tmp = new Bitmap(assetPath.Split('.')[0] + ".png");
											cachedAsset.Image = new Bitmap((Image)tmp);
											tmp.Dispose();
										}

										AssetRec.LoadAsset(id);
										// Every reloaded recent cut points at its cache file, not
										// at a repository. Later opens therefore read the cached
										// copy.
										cachedAsset.RepositoryID = Guid.Empty;
										cachedAsset.FilePath = assetPath;

										// Entries are appended in file order, which is newest
										// first.
										RecentCuts.Add(cachedAsset);
									}
									catch (Exception)
									{ }
								}
								// Runs after the list is rebuilt, so cache files of entries that
								// failed to load or were skipped are removed now.
								ManageTempFiles();
							}
							break;

						case "BrowseColumnWidths":
							// The array is created only if missing. A file with fewer than four
							// Col elements leaves the remaining widths unchanged.
							if (browseColumnWidths == null)
								browseColumnWidths = new int[4];
							// Copies min(children, slots) widths. Example: six Col elements fill
							// all four widths and the last two are ignored.
							for (int count = 0; count < Math.Min(node.ChildNodes.Count, browseColumnWidths.Length); ++count)
								browseColumnWidths[count] = int.Parse(node.ChildNodes[count].InnerText);
							break;

						case "BrowseViewMode":
							// Enum.Parse throws on a name that is not a BrowseViewMode value.
							browseViewMode = (BrowseViewMode)Enum.Parse(typeof(BrowseViewMode),
								Xml.GetXMLValue(node));
							break;

						case "RecentTemplates":
							// The recent templates are replaced wholesale with the IDs in file
							// order, which is most recent first.
							recentTemplates = new List<Guid>();
							foreach (XmlNode templateNode in node.ChildNodes)
								recentTemplates.Add(Framework.ToGuid(Xml.GetXMLValue(templateNode)));
							break;						

						case "RecentCutArt":
							// A new list is built, and each RecentItem goes through
							// AddAssetFromXML, which skips items it cannot resolve.
							recentCutArt = new List<AssetRec>();
							foreach (XmlNode assetNode in node.ChildNodes)
								AddAssetFromXML(assetNode, recentCutArt);
							break;

						case "RecentFonts":
							recentFonts = new List<AssetRec>();
							foreach (XmlNode assetNode in node.ChildNodes)
								AddAssetFromXML(assetNode, recentFonts);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Writes one RecentItem per asset with ID first and FilePath second. AddAssetFromXML reads
		/// them back by that position.
		/// </summary>
		private void WriteAssetXML(System.Xml.XmlWriter writer, string section, List<AssetRec> assetList)
		{
			writer.WriteStartElement(section);
			foreach (AssetRec rec in assetList)
			{
				writer.WriteStartElement("RecentItem");
				// ID comes first and FilePath second. AddAssetFromXML reads the children by that
				// position.
				writer.WriteElementString("ID", rec.ID.ToString());
				writer.WriteElementString("FilePath", rec.FilePath);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Reads one RecentItem written by WriteAssetXML. It relies on ID being the first child and
		/// FilePath the second.
		/// </summary>
		private void AddAssetFromXML(XmlNode assetNode, List<AssetRec> assetList)
		{
			// One bad entry drops only itself, because any exception for this item is swallowed
			// below.
			try
			{
				// XmlNodeList returns null for an index past the end, so a missing child raises
				// NullReferenceException on InnerText, which the catch absorbs.
				Guid id = Framework.ToGuid(assetNode.ChildNodes[0].InnerText);
				string path = assetNode.ChildNodes[1].InnerText;

				// The lookup order is: repository by ID, then the file on disk by path, then an
				// installed font family of that name. The font case covers recent fonts that are
				// system fonts, not files.
				AssetRec rec = AssetRec.LoadAsset(id);
				// A repository hit wins at once, and the path is not consulted.
				if (rec != null)
				{
					assetList.Add(rec);
					return;
				}

				// When no file exists, the name is tested against installed font families instead.
				if (File.Exists(path))
				{
					rec = AssetRec.LoadAssetByFileName(path);

					if (rec != null)
						assetList.Add(rec);
				}
				else if (FontFamily.Families.Count(x => x.Name == path) > 0)
				{
					// The stand-alone record carries only the ID and the family name in FilePath.
					rec = new AssetRec();
					rec.ID = id;
					rec.FilePath = path;
					assetList.Add(rec);
				}
			}
			catch (Exception)
			{ }
		}

		#region State management

		/// <summary>
		/// Rescales the values that are kept in one unit only when the unit of measure changes.
		/// Per-unit arrays need no conversion because each unit has its own slot.
		/// </summary>
		public void ConvertMeasurements(Torriro.Common.Core.MasterType oldUOM, Torriro.Common.Core.MasterType newUOM)
		{
			// The factor converts from oldUOM to newUOM. For example, with a factor of 2.54, a
			// recent opening of 4 x 5 becomes 10.16 x 12.7.
			float adjustment = Torriro.Common.Core.CoreGlobals.GetUnitOfMeasureAdjustment(newUOM, oldUOM);
			
			// Recent sizes list
			for (int i = 0; i < recentOpeningSizes.Count; ++i)
				recentOpeningSizes[i] = new SizeF(recentOpeningSizes[i].Width * adjustment, recentOpeningSizes[i].Height * adjustment);
			// The recent sheet sizes are not rescaled and stay as stored.
			for (int i = 0; i < recentOuterSizes.Count; ++i)
				recentOuterSizes[i] = new SizeF(recentOuterSizes[i].Width * adjustment, recentOuterSizes[i].Height * adjustment);

			//image scale
			imageScale = imageScale / adjustment;
		}

		#endregion // State management

		/// <summary>
		/// Returns the start opening size for the given unit slot, or SizeF.Empty when the ordinal
		/// is outside the inch-to-millimeter range.
		/// </summary>
		public System.Drawing.SizeF GetSize(long ordinal)
		{
			// Example: an ordinal one past MU_Millimeters returns SizeF.Empty instead of throwing.
			if (ordinal < (long)MasterType.MU_Inches || ordinal > (long)MasterType.MU_Millimeters)
				return System.Drawing.SizeF.Empty;
			// The long ordinal indexes the arrays directly, since C# accepts long array indexes.
			return new System.Drawing.SizeF(startOpeningWidth[ordinal], startOpeningHeight[ordinal]);
		}
		/// <summary>
		/// Writes the current unit's start opening size without marking the settings changed.
		/// </summary>
		public void SetSize(float width, float height)
		{
			// Both slots come from the same current-unit ordinal, so width and height always land
			// in the same unit.
			startOpeningWidth[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = width;
			startOpeningHeight[CoreGlobals.CurrentUnitOfMeasure.Ordinal] = height;
		}

		/// <summary>
		/// Returns -1 for an ordinal outside the unit range or an index outside 0..4. A valid
		/// reveal could never be told apart from that if it were stored as -1.
		/// </summary>
		public float GetReveal(long ordinal, int index)
		{
			if (ordinal < (long)MasterType.MU_Inches || ordinal > (long)MasterType.MU_Millimeters || index < 0 || index > 4)
				return -1;
			// Reads one reveal from the given unit's row without going through the current unit.
			return reveals[ordinal][index];
		}

		/// <summary>
		/// Indexes outside 0..4 are ignored silently.
		/// </summary>
		public void SetReveal(int index, float value)
		{
			if (index < 0 || index > 4) return;
			// Only the current unit's row changes. Unlike SetSize, this method marks the settings
			// changed.
			reveals[CoreGlobals.CurrentUnitOfMeasure.Ordinal][index] = value;
			changed = true;
		}

		/// <summary>
		/// Clears only this object's flag. Pens keep their own change state, so Changed can still
		/// report true afterwards.
		/// </summary>
		public void ResetChanged()
		{
			changed = false;
		}

		/// <summary>
		/// Sets the non-unit defaults, then fills all three unit slots of every per-unit array. It
		/// does not clear recent lists.
		/// </summary>
		public override void SetToDefaults()
		{
			// Assigns fields directly; nothing in this method touches changed.
			layerDir = LayerDirection.TopDown;
			maxRecentMatsCut = 20;
			useFilletExposure = true;
			remLastFilletWidth = true;
			filletSearchPOS = true;
			visualizeFillet = false;
			useFilletOverageAllowance = true;
			defaultsPassword = string.Empty;
			configsPassword = string.Empty;
			remPrevEditorSettings = false;
			dynamicOutsidesOn = false;
			bordersActive = true;
			guidesActive = true;
			bottomLayerXY = true;
			openingSizeFirst = true;
			autoAlignOpenings = true;
			skipNewOpeningsScreen = false;
			winkCameraOn = false;
			bordersOrdering = BordersOrder.BottomTopSides;
			autoLabelMultiOpenings = true;
			cutTheOutside = true;
			startMatLayers = 2;
			startFrameLayers = 1;
			enforceMinOpSize = true;
			evenBorders = true;
			lockBorders = false;
			applyBordersTo = PositioningLayer.Mat1;
			positioningLayer = PositioningLayer.Mat1;
			startLMText = "ABC";
			startLMFont = "Default.lm2";
			startTTFText = "ABC";
			startTTFont = "Arial";
			ttfAddButtonOption = DisplayOption.Disabled;
			// Goes through the property. 9 is at the cap, so it is stored unchanged.
			PenVisibleLimit = 9;
			// Adds nine default pens to the current list; it does not clear it first.
			for (int i = 0; i < 9; ++i)
				pens.Add(new PenData("Pen " + (i + 1).ToString(), 0, 1));
			vinylColor = 0;
			remPrevCutSettings = true;
			useAutoOffset = true;
			continuousLayer = false;
			cutFromFront = false;
			use90DegOutsideCuts = true;
			showPreviousCuts = true;
			tangentThreshold = 6;
			maxNumCutLogs = 50;
			startMatBladeDepth = 10;
			startVGBladeDepth = 6;
			startBoxBladeDepth = 14;
			// Single-unit thicknesses, written as they are with no per-unit variants.
			startMatThickness = 0.055f;
			startVGThickness = 0.0277760f;
			rotationAdjCourse = 10;
			rotationAdjFine = 1;
			daVinciColorPalette = "Torriro.pal";
			daVinciCaptionFont = "Arial";
			daVinciCaptionColor = 0;
			daVinciCaptionAlignment = CaptionAlignment.Center;
			printingDPI = 100;
			printCropMarks = true;
			printMargins = true;
			printingCutFromFront = true;
			denseSpeedPercentage = 100;
			// Only these blade-depth slots get a description. The rest stay as they were, null
			// after construction.
			bladeDepthDesc[5] = Localization.GetLocaleString(1362); //"Photography, POP and Art Stencils";
			bladeDepthDesc[9] = Localization.GetLocaleString(1363); //"Lexan Clear Plastics";
			bladeDepthDesc[19] = Localization.GetLocaleString(2240); //"Cork, Balsa Wood, 1/8\" Balsa Wood";
			bladeDepthDesc[23] = Localization.GetLocaleString(2241); //"Foamcore-3/16\" Maximum";
			bladeDepthDesc[25] = Localization.GetLocaleString(2242); //"Foamcore-1/4\" Maximum";
			// SetToDefaults sets an image scale of 72, the value ConvertMeasurements later divides
			// by the unit factor.
			imageScale = 72;
			getImageScaleOnFileLoad = true;
			currentLens = 1;
			sphericalCorrectionFactor1 = 30;
			sphericalCorrectionFactor2 = 10;
			whiteFieldStrength = 50;
			autoLoginUser = true;
			autoLoginUserID = Types.Employee.Administrator.guid;
			// A new array replaces templateSlotIds, so a reference taken earlier through
			// TemplateSlotIds no longer tracks the settings.
			templateSlotIds = new Guid[TemplateSlotCount] 
			{
				WizTemplates.IDToGuid(101),  // Portrait 8 x 10, Matted to 11 x 14
				WizTemplates.IDToGuid(102),  // Landscape 10 x 8, Matted to 14 x 11
				WizTemplates.IDToGuid(106),  // 5 x 7 Single
				WizTemplates.IDToGuid(111),  // 8 x 10 Single
				WizTemplates.IDToGuid(407),  // 4 x 6, die Cut, 4 x 6 Horizontal
				WizTemplates.IDToGuid(112)	 // Portrait 11 x 14, Matted to 16 x 20
			};
			// The targeting values are reset here, but the delay and offsets keep their field
			// initializer values.
			boardSize = CMCBoardSize.FullSize;
			useTargeting = false;
			targetingCameraIndex = -1;
			targetingOverheadCameraIndex = -1;
			traceContinuousDrawing = true;
			traceAutoAlignCircuits = true;
			traceShowControlPoints = true;
			traceShowStartPoints = true;
			traceShowCutOrderNumbers = true;
			traceShowRulers = true;
			remLastImportCategory = false;
			lastImportCategory = string.Empty;
			boxShowRulers = true;
			// Each helper fills only its own unit slot, so the order of these three calls does not
			// matter.
			SetMeasurementDefaultsInches();
			SetMeasurementDefaultsCentimeters();
			SetMeasurementDefaultsMillimeters();
		}
		/// <summary>
		/// Inch defaults. The other units use rounded sizes, not exact conversions, except rail
		/// dodge: 1.5 in x 2.54 = 3.81 cm = 38.1 mm.
		/// </summary>
		private void SetMeasurementDefaultsInches()
		{
			int uom = (int)MasterType.MU_Inches;
			filletExposure[uom] = 0.5f;
			filletOverageAllowance[uom] = 2f;
			startMatWidth[uom] = 16f;
			startMatHeight[uom] = 20f;
			startOpeningWidth[uom] = 4f;
			startOpeningHeight[uom] = 5f;
			// All five reveals start equal: 0.25 in inches.
			for (int i = 0; i < 5; ++i)
				reveals[uom][i] = 0.25f;
			topBorder[uom] = 2f;
			leftBorder[uom] = 2f;
			rightBorder[uom] = 2f;
			bottomBorder[uom] = 2f;
			railDodgeOverride[uom] = 1.5f;
			boardWidth[uom] = 40f;
			boardHeight[uom] = 32f;
			tileSpacing[uom] = 0f;
			daVinciPanelWidth[uom] = 0.125f;
			daVinciPanelDistance[uom] = 0.125f;
			daVinciCaptionHeight[uom] = 3f;
			printingOverlapOut[uom] = 0.25f;
			printingOverlapIn[uom] = 0.25f;
			printingMarginLeft[uom] = 0.5f;
			printingMarginBottom[uom] = 0.5f;
			vgDistance[uom] = 1f;
			horizSpacing[uom] = 1f;
			vertSpacing[uom] = 1f;
			horizSpacingMulti[uom] = 1f;
			vertSpacingMulti[uom] = 1f;
			letterWidth[uom] = 2.5f;
			letterHeight[uom] = 2.5f;
			kerning[uom] = 0.5f;
			tracking[uom] = 1f;
			daVinciPanelAttachDist[uom] = 1f;
			boxThickness[uom] = 0.125f;
			boxCreaseThreshold[uom] = 0.125f;
			gridSize[uom] = 0.0625f;
			traceMargin[uom] = 1f;
		}
		private void SetMeasurementDefaultsCentimeters()
		{
			int uom = (int)MasterType.MU_Centimeters;
			// Centimeter defaults are rounded. Example: the start mat is 24 x 30 rather than 40.64
			// x 50.8, the exact conversion of 16 x 20 inches.
			filletExposure[uom] = 1f;
			filletOverageAllowance[uom] = 5f;
			startMatWidth[uom] = 24f;
			startMatHeight[uom] = 30f;
			startOpeningWidth[uom] = 12f;
			startOpeningHeight[uom] = 17f;
			for (int i = 0; i < 5; ++i)
				reveals[uom][i] = 0.5f;
			topBorder[uom] = 5f;
			leftBorder[uom] = 5f;
			rightBorder[uom] = 5f;
			bottomBorder[uom] = 5f;
			railDodgeOverride[uom] = 3.81f;
			boardWidth[uom] = 100f;
			boardHeight[uom] = 80f;
			tileSpacing[uom] = 0f;
			daVinciPanelWidth[uom] = 0.3f;
			daVinciPanelDistance[uom] = 0.3f;
			daVinciCaptionHeight[uom] = 5f;
			printingOverlapOut[uom] = 1f;
			printingOverlapIn[uom] = 1f;
			printingMarginLeft[uom] = 1f;
			printingMarginBottom[uom] = 1f;
			vgDistance[uom] = 2.5f;
			horizSpacing[uom] = 2.5f;
			vertSpacing[uom] = 2.5f;
			horizSpacingMulti[uom] = 2.5f;
			vertSpacingMulti[uom] = 2.5f;
			letterWidth[uom] = 5f;
			letterHeight[uom] = 6.5f;
			kerning[uom] = 1f;
			tracking[uom] = 2.5f;
			daVinciPanelAttachDist[uom] = 2.5f;
			boxThickness[uom] = 0.3f;
			boxCreaseThreshold[uom] = 0.3f;
			gridSize[uom] = 0.1f;
			traceMargin[uom] = 2.5f;
		}
		private void SetMeasurementDefaultsMillimeters()
		{
			// Each millimeter default is exactly ten times the centimeter default. Example: start
			// opening 12 x 17 cm becomes 120 x 170 mm, and grid size 0.1 becomes 1.
			int uom = (int)MasterType.MU_Millimeters;
			filletExposure[uom] = 10f;
			filletOverageAllowance[uom] = 50f;
			startMatWidth[uom] = 240f;
			startMatHeight[uom] = 300f;
			startOpeningWidth[uom] = 120f;
			startOpeningHeight[uom] = 170f;
			for (int i = 0; i < 5; ++i)
				reveals[uom][i] = 5f;
			topBorder[uom] = 50f;
			leftBorder[uom] = 50f;
			rightBorder[uom] = 50f;
			bottomBorder[uom] = 50f;
			railDodgeOverride[uom] = 38.1f;
			boardWidth[uom] = 1000f;
			boardHeight[uom] = 800f;
			tileSpacing[uom] = 0f;
			daVinciPanelWidth[uom] = 3f;
			daVinciPanelDistance[uom] = 3f;
			daVinciCaptionHeight[uom] = 50f;
			printingOverlapOut[uom] = 10f;
			printingOverlapIn[uom] = 10f;
			printingMarginLeft[uom] = 10f;
			printingMarginBottom[uom] = 10f;
			vgDistance[uom] = 25f;
			horizSpacing[uom] = 25f;
			vertSpacing[uom] = 25f;
			horizSpacingMulti[uom] = 25f;
			vertSpacingMulti[uom] = 25f;
			letterWidth[uom] = 50f;
			letterHeight[uom] = 65f;
			kerning[uom] = 10f;
			tracking[uom] = 25f;
			daVinciPanelAttachDist[uom] = 25f;
			boxThickness[uom] = 3f;
			boxCreaseThreshold[uom] = 3f;
			gridSize[uom] = 1f;
			traceMargin[uom] = 25f;
		}
		public bool ReadDesignerSettings()
		{
			// Returns whatever the base Load returns. This method adds nothing around it.
			return Load();
		}

		/// <summary>
		/// The cache is pruned after saving so the folder matches the list just written. The flag
		/// is cleared last, so a failed save leaves Changed true.
		/// </summary>
		public void SaveDesignerSettings()
		{
			Save();
			ManageTempFiles();
			changed = false;
		}
	};
}
